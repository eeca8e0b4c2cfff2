// Stand-in for the native library cyviLin-9_5_0: Cache, a file-system cache of keyed items. Each item
// is one file under a cache root, named by the SHA-1 of its key (Level 1 or 2 adds hashed
// subdirectories), holding a short header (key, ETag, expiry) and then the item's bytes.
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class Cache : NObj
{
    const string Magic = "cache-item-1";
    readonly List<string> roots = new();

    public int Level { get; set; }
    public int NumRoots => roots.Count;
    public string LastEtagFetched { get; private set; } = "";
    public string LastKeyFetched { get; private set; } = "";
    public string LastExpirationFetchedStr { get; private set; } = "";
    public bool LastHitExpired { get; private set; }

    public void AddRoot(string path) { Directory.CreateDirectory(path); roots.Add(path); }
    public string GetRoot(int index) => index >= 0 && index < roots.Count ? roots[index] : Fail<string>("root " + index + " is out of range");

    record Item(string Key, string Etag, long ExpireTicks, byte[] Data)
    {
        public bool Expired => ExpireTicks != 0 && ExpireTicks < System.DateTime.UtcNow.Ticks;
    }

    public string GetFilename(string key)
    {
        if (roots.Count == 0) return Fail<string>("no cache root was added");
        var h = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(key ?? ""))).ToLowerInvariant();
        var root = roots[(int)(Convert.ToUInt32(h[..8], 16) % (uint)roots.Count)];
        var dir = Level switch { 1 => Path.Combine(root, h[..2]), >= 2 => Path.Combine(root, h[..2], h[2..4]), _ => root };
        return Path.Combine(dir, h + ".cache");
    }

    static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
    static string UnB64(string s) => Encoding.UTF8.GetString(Convert.FromBase64String(s));

    bool Write(string key, long expireTicks, string etag, byte[] data)
    {
        var path = GetFilename(key);
        if (path == null) return false;
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        var header = Encoding.ASCII.GetBytes(string.Join("\n", Magic, B64(key), B64(etag), expireTicks, "")); 
        File.WriteAllBytes(path, header.Concat(data ?? Array.Empty<byte>()).ToArray());
        return true;
    }

    static Item ReadFile(string path)
    {
        if (path == null || !File.Exists(path)) return null;
        var all = File.ReadAllBytes(path);
        int pos = 0;
        var f = new string[4];
        for (int i = 0; i < 4; i++)
        {
            int nl = Array.IndexOf(all, (byte)'\n', pos);
            if (nl < 0) return null;
            f[i] = Encoding.ASCII.GetString(all, pos, nl - pos);
            pos = nl + 1;
        }
        return f[0] == Magic ? new Item(UnB64(f[1]), UnB64(f[2]), long.Parse(f[3]), all[pos..]) : null;
    }

    Item Read(string key) => ReadFile(GetFilename(key));

    static long Ticks(string dateTimeStr)
    {
        if (string.IsNullOrWhiteSpace(dateTimeStr)) return 0;
        var dt = new DateTime();
        if (dt.SetFromRfc822(dateTimeStr) || dt.SetFromTimestamp(dateTimeStr)) return dt.Utc.Ticks;
        throw new FormatException("not a date/time: " + dateTimeStr);
    }

    // ---- save ----
    public bool SaveToCacheNoExpire(string key, string eTag, byte[] itemData) => Write(key, 0, eTag, itemData);
    public bool SaveToCacheStr(string key, string expireDateTime, string eTag, byte[] itemData) => Write(key, Ticks(expireDateTime), eTag, itemData);
    public bool SaveToCacheDt(string key, DateTime expireDateTime, string eTag, byte[] itemData) => Write(key, expireDateTime.Utc.Ticks, eTag, itemData);
    public bool SaveTextNoExpire(string key, string eTag, string itemTextData) => SaveToCacheNoExpire(key, eTag, Encoding.UTF8.GetBytes(itemTextData ?? ""));
    public bool SaveTextStr(string key, string expireDateTime, string eTag, string itemTextData) => SaveToCacheStr(key, expireDateTime, eTag, Encoding.UTF8.GetBytes(itemTextData ?? ""));
    public bool SaveTextDt(string key, DateTime expireDateTime, string eTag, string itemTextData) => SaveToCacheDt(key, expireDateTime, eTag, Encoding.UTF8.GetBytes(itemTextData ?? ""));

    // ---- read ----
    public bool IsCached(string key) => Read(key) != null;

    Item Fetch(string key)
    {
        var it = Read(key);
        if (it == null) return Fail<Item>("the key " + key + " is not in the cache");
        LastKeyFetched = it.Key;
        LastEtagFetched = it.Etag;
        LastHitExpired = it.Expired;
        LastExpirationFetchedStr = it.ExpireTicks == 0 ? "" : Rfc822(it.ExpireTicks);
        return it;
    }
    public bool FetchFromCache(string key, ByteData outBytes) { var it = Fetch(key); if (it == null) return false; outBytes.Data = it.Data; return true; }
    public string FetchText(string key) => Fetch(key) is Item it ? Encoding.UTF8.GetString(it.Data) : null;
    public string GetEtag(string key) => Read(key)?.Etag ?? Fail<string>("the key " + key + " is not in the cache");

    static string Rfc822(long ticks) => new DateTime { Utc = new System.DateTime(ticks, DateTimeKind.Utc) }.GetAsRfc822(false);
    public DateTime GetExpirationDt(string key) =>
        Read(key) is Item it ? new DateTime { Utc = it.ExpireTicks == 0 ? System.DateTime.SpecifyKind(System.DateTime.MaxValue, DateTimeKind.Utc) : new System.DateTime(it.ExpireTicks, DateTimeKind.Utc) }
            : Fail<DateTime>("the key " + key + " is not in the cache");
    public string GetExpirationStr(string url) => Read(url) is Item it ? (it.ExpireTicks == 0 ? "" : Rfc822(it.ExpireTicks)) : Fail<string>("the key " + url + " is not in the cache");

    // ---- expire and delete ----
    public bool UpdateExpirationDt(string key, DateTime expireDateTime) => Read(key) is Item it ? Write(key, expireDateTime.Utc.Ticks, it.Etag, it.Data) : Fail("the key " + key + " is not in the cache");
    public bool UpdateExpirationStr(string key, string expireDateTime) => Read(key) is Item it ? Write(key, Ticks(expireDateTime), it.Etag, it.Data) : Fail("the key " + key + " is not in the cache");
    public bool DeleteFromCache(string key)
    {
        var path = GetFilename(key);
        if (path == null || !File.Exists(path)) return Fail("the key " + key + " is not in the cache");
        File.Delete(path);
        return true;
    }

    int DeleteWhere(Func<string, Item, bool> pick)
    {
        int n = 0;
        foreach (var root in roots)
            foreach (var f in Directory.EnumerateFiles(root, "*.cache", SearchOption.AllDirectories).ToList())
                if (ReadFile(f) is Item it && pick(f, it)) { File.Delete(f); n++; }
        return n;
    }
    public int DeleteAll() => DeleteWhere((_, _) => true);
    public int DeleteAllExpired() => DeleteWhere((_, it) => it.Expired);
    /// <summary>Deletes the items last saved before the given time.</summary>
    public int DeleteOlderDt(DateTime dateTime) => DeleteWhere((f, _) => File.GetLastWriteTimeUtc(f) < dateTime.Utc);
    public int DeleteOlderStr(string dateTimeStr) => DeleteOlderDt(new DateTime { Utc = new System.DateTime(Ticks(dateTimeStr), DateTimeKind.Utc) });
}
