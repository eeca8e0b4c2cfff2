// Stand-in for the native library cyviLin-9_5_0: Http's response cache. GET responses are kept as
// Cache items (<sha1-of-url>.cache under the cache roots, through the Cache stand-in) with an expiry
// from Cache-Control max-age, Expires, or the freshness settings (Last-Modified times LMFactor, or
// DefaultFreshPeriod, bounded by MinFreshPeriod and MaxFreshPeriod, in minutes). A fresh copy is
// answered without a request; a stale one with an ETag is revalidated with If-None-Match.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Native.Classes;

public partial class Http : NObj
{
    readonly List<string> cacheRoots = new();
    HttpResponse staleHit;

    public bool FetchFromCache { get; set; }
    public bool UpdateCache { get; set; }
    public int NumCacheLevels { get; set; }
    public int DefaultFreshPeriod { get; set; } = 600;
    public int MinFreshPeriod { get; set; } = 30;
    public int MaxFreshPeriod { get; set; } = 10080;
    /// <summary>0: Last-Modified times LMFactor percent where the page has it; 1: DefaultFreshPeriod.</summary>
    public int FreshnessAlgorithm { get; set; }
    public int LMFactor { get; set; } = 25;
    public bool IgnoreNoCache { get; set; }
    public bool IgnoreMustRevalidate { get; set; }
    public int NumCacheRoots => cacheRoots.Count;
    /// <summary>True when the last response came from the cache (read by Spider).</summary>
    internal bool LastFromCache { get; private set; }

    public void AddCacheRoot(string dir) { Directory.CreateDirectory(dir); cacheRoots.Add(dir); }
    public string GetCacheRoot(int index) => index >= 0 && index < cacheRoots.Count ? cacheRoots[index] : Fail<string>("no cache root " + index);

    Cache Store()
    {
        var c = new Cache { ClassName = "Cache", Level = NumCacheLevels };
        foreach (var r in cacheRoots) c.AddRoot(r);
        return c;
    }

    /// <summary>A fresh cached response to a GET, or null (a stale one with an ETag is then asked for with If-None-Match).</summary>
    HttpResponse FromCache(HttpRequestMessage request)
    {
        staleHit = null;
        if (!FetchFromCache || cacheRoots.Count == 0 || request.Method != HttpMethod.Get) return null;
        var c = Store();
        var item = new ByteData();
        if (!c.FetchFromCache(request.RequestUri.AbsoluteUri, item)) return null;
        var hit = Parse(item.Data, request.RequestUri.Host);
        if (!c.LastHitExpired) return Hit(hit);
        if (c.LastEtagFetched.Length > 0)
        {
            request.Headers.TryAddWithoutValidation("If-None-Match", c.LastEtagFetched);
            staleHit = hit;
        }
        return null;
    }

    HttpResponse Hit(HttpResponse r)
    {
        LastFromCache = true;
        LastStatus = r.StatusCode;
        LastResponseHeader = r.Header;
        LastContentType = r.GetHeaderField("Content-Type") ?? "";
        return r;
    }

    /// <summary>Keeps a 200 response to a GET when UpdateCache is on; a 304 to a revalidation answers with the cached copy.</summary>
    HttpResponse ToCache(string key, bool get, HttpResponse resp)
    {
        var stale = staleHit;
        staleHit = null;
        if (!get || cacheRoots.Count == 0 || StreamResponseBodyPath.Length > 0) return resp;
        if (resp.StatusCode == 304 && stale != null) resp = Hit(stale);
        else if (resp.StatusCode != 200) return resp;
        if (UpdateCache && FreshUntil(resp) is { } until)
            Store().SaveToCacheDt(key, new DateTime { Utc = until }, resp.GetHeaderField("ETag") ?? "", Encoding.UTF8.GetBytes(resp.StatusLine + "\r\n" + resp.Header + "\r\n").Concat(resp.Data).ToArray());
        return resp;
    }

    static HttpResponse Parse(byte[] item, string host)
    {
        int end = item.AsSpan().IndexOf("\r\n\r\n"u8);
        var lines = Encoding.UTF8.GetString(item, 0, end).Split("\r\n");
        var status = lines[0].Split(' ', 3);
        var r = new HttpResponse { ClassName = "HttpResponse", StatusCode = int.Parse(status[1]), StatusText = status.Length > 2 ? status[2] : "", Domain = host, Data = item[(end + 4)..] };
        foreach (var l in lines.Skip(1)) { int c = l.IndexOf(':'); r.Fields.Add(new(l[..c], l[(c + 1)..].Trim())); }
        return r;
    }

    /// <summary>Until when a response stays fresh; null when it must not be kept (no-store, or no-cache unless IgnoreNoCache).</summary>
    System.DateTime? FreshUntil(HttpResponse r)
    {
        string cc = (r.GetHeaderField("Cache-Control") ?? "").ToLowerInvariant();
        var now = System.DateTime.UtcNow;
        if (cc.Contains("no-store") || !IgnoreNoCache && (cc.Contains("no-cache") || (r.GetHeaderField("Pragma") ?? "").Contains("no-cache", StringComparison.OrdinalIgnoreCase))) return null;
        // must-revalidate: kept, but asked for again (with its ETag) before each use.
        if (!IgnoreMustRevalidate && cc.Contains("must-revalidate")) return now;
        var m = Regex.Match(cc, @"max-age\s*=\s*(\d+)");
        if (m.Success) return now.AddSeconds(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture));
        if (DateTimeOffset.TryParse(r.GetHeaderField("Expires"), CultureInfo.InvariantCulture, out var exp)) return exp.UtcDateTime;
        double minutes = DefaultFreshPeriod;
        if (FreshnessAlgorithm == 0 && DateTimeOffset.TryParse(r.GetHeaderField("Last-Modified"), CultureInfo.InvariantCulture, out var lm))
            minutes = (now - lm.UtcDateTime).TotalMinutes * LMFactor / 100.0;
        return now.AddMinutes(Math.Min(Math.Max(minutes, MinFreshPeriod), Math.Max(MinFreshPeriod, MaxFreshPeriod)));
    }
}
