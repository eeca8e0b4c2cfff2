// Stand-in for the native library cyviLin-9_5_0: Jwe, JSON Web Encryption for one or more recipients
// (RSA1_5, RSA-OAEP(-256), AES key wrap, dir, PBES2) with AES-GCM or AES-CBC-HMAC content
// encryption, in compact, flattened or general JSON form.
using System.Security.Cryptography;
using System.Text;
using Json = System.Text.Json.Nodes;

namespace Native.Classes;

public partial class Jwe : NObj
{
    Json.JsonObject prot, unprot;
    readonly SortedDictionary<int, Jose.Recipient> recips = new();
    byte[] aad = Array.Empty<byte>();
    // The loaded JWE.
    string protB64;
    byte[] iv, ct, tag;

    public bool PreferCompact { get; set; } = true;
    public bool PreferFlattened { get; set; } = true;
    public int NumRecipients => recips.Count;

    Jose.Recipient R(int i) => recips.TryGetValue(i, out var r) ? r : recips[i] = new Jose.Recipient();

    public bool SetProtectedHeader(JsonObject json) { prot = (Json.JsonObject)json.Obj.DeepClone(); return true; }
    public bool SetUnprotectedHeader(JsonObject json) { unprot = (Json.JsonObject)json.Obj.DeepClone(); return true; }
    public bool SetRecipientHeader(int index, JsonObject json) { R(index).Header = (Json.JsonObject)json.Obj.DeepClone(); return true; }
    public bool SetPublicKey(int index, PublicKey pubKey) { if (pubKey?.Key == null) return Fail("no public key"); R(index).Public = pubKey.Key; return true; }
    public bool SetPrivateKey(int index, PrivateKey privKey) { if (privKey?.Key == null) return Fail("no private key"); R(index).Private = privKey.Key; return true; }
    public bool SetWrappingKey(int index, string encodedKey, string encoding) { R(index).WrapKey = Codec.Decode(encodedKey, encoding); return true; }
    public bool SetPassword(int index, string password) { R(index).Password = password; return true; }
    public bool SetAad(string aad, string charset) { this.aad = Codec.Charset(charset).GetBytes(aad ?? ""); return true; }
    public bool SetAadBd(BinData aad) { this.aad = aad.Data.ToArray(); return true; }

    byte[] ContentAad() => Encoding.ASCII.GetBytes(protB64 + (aad.Length > 0 ? "." + Jose.B64(aad) : ""));

    string Run(byte[] plain)
    {
        if (recips.Count == 0) return Fail<string>("no recipient is set up");
        bool compact = PreferCompact && recips.Count == 1 && unprot == null && recips.Values.First().Header == null && aad.Length == 0;
        var p = (Json.JsonObject)(prot?.DeepClone() ?? new Json.JsonObject());
        string enc = (string)Jose.Merge(p, unprot)["enc"] ?? throw new CryptographicException("no enc header");
        var algs = recips.Values.Select(r => (string)Jose.Merge(p, unprot, r.Header)["alg"] ?? throw new CryptographicException("no alg header")).ToList();
        var dir = recips.Values.Zip(algs).FirstOrDefault(x => x.Second == "dir").First;
        var cek = dir?.WrapKey ?? RandomNumberGenerator.GetBytes(Jose.CekBytes(enc));
        if (cek.Length != Jose.CekBytes(enc)) throw new CryptographicException("the direct key must be " + Jose.CekBytes(enc) + " bytes for " + enc);
        var headers = new List<Json.JsonObject>();
        int k = 0;
        foreach (var r in recips.Values)
        {
            var h = compact ? p : (Json.JsonObject)(r.Header?.DeepClone() ?? new Json.JsonObject());
            r.EncryptedKey = Jose.WrapCek(algs[k++], cek, r, h);
            headers.Add(h);
        }
        protB64 = Jose.B64(p.ToJsonString());
        (iv, ct, tag) = Jose.EncryptContent(enc, cek, plain, ContentAad());
        if (compact)
            return string.Join(".", protB64, Jose.B64(recips.Values.First().EncryptedKey), Jose.B64(iv), Jose.B64(ct), Jose.B64(tag));
        var o = new Json.JsonObject { ["protected"] = protB64 };
        if (unprot != null) o["unprotected"] = unprot.DeepClone();
        var rs = recips.Values.Zip(headers).Select(x =>
        {
            var e = new Json.JsonObject();
            if (x.Second.Count > 0) e["header"] = x.Second.DeepClone();
            if (x.First.EncryptedKey.Length > 0) e["encrypted_key"] = Jose.B64(x.First.EncryptedKey);
            return e;
        }).ToList();
        if (recips.Count == 1 && PreferFlattened) foreach (var kv in rs[0].ToList()) { rs[0].Remove(kv.Key); o[kv.Key] = kv.Value; }
        else o["recipients"] = new Json.JsonArray(rs.ToArray());
        if (aad.Length > 0) o["aad"] = Jose.B64(aad);
        o["iv"] = Jose.B64(iv);
        o["ciphertext"] = Jose.B64(ct);
        o["tag"] = Jose.B64(tag);
        return o.ToJsonString();
    }

    public string Encrypt(string content, string charset) => Run(Codec.Charset(charset).GetBytes(content ?? ""));
    public bool EncryptSb(StringBuilder contentSb, string charset, StringBuilder jweSb) { var s = Encrypt(contentSb.Text.ToString(), charset); if (s == null) return false; jweSb.Text.Append(s); return true; }
    public bool EncryptBd(BinData contentBd, StringBuilder jweSb) { var s = Run(contentBd.Data); if (s == null) return false; jweSb.Text.Append(s); return true; }

    public bool LoadJwe(string jwe)
    {
        jwe = (jwe ?? "").Trim();
        recips.Clear();
        aad = Array.Empty<byte>();
        unprot = null;
        try
        {
            if (!jwe.StartsWith("{"))
            {
                var p = jwe.Split('.');
                if (p.Length != 5) return Fail("not a compact JWE");
                protB64 = p[0];
                R(0).EncryptedKey = Jose.Unb64(p[1]);
                (iv, ct, tag) = (Jose.Unb64(p[2]), Jose.Unb64(p[3]), Jose.Unb64(p[4]));
            }
            else
            {
                var o = Jose.Parse(jwe);
                protB64 = (string)o["protected"] ?? "";
                unprot = (Json.JsonObject)o["unprotected"]?.DeepClone();
                var list = o["recipients"] is Json.JsonArray a ? a.Cast<Json.JsonObject>().ToList() : new() { o };
                for (int i = 0; i < list.Count; i++)
                {
                    R(i).Header = (Json.JsonObject)list[i]["header"]?.DeepClone();
                    R(i).EncryptedKey = Jose.Unb64((string)list[i]["encrypted_key"] ?? "");
                }
                if (o["aad"] != null) aad = Jose.Unb64((string)o["aad"]);
                (iv, ct, tag) = (Jose.Unb64((string)o["iv"]), Jose.Unb64((string)o["ciphertext"]), Jose.Unb64((string)o["tag"]));
            }
            prot = protB64 == "" ? null : Jose.Parse(Encoding.UTF8.GetString(Jose.Unb64(protB64)));
        }
        catch (FormatException e) { return Fail("not a valid JWE: " + e.Message); }
        return true;
    }
    public bool LoadJweSb(StringBuilder sb) => LoadJwe(sb.Text.ToString());

    byte[] Open(int index)
    {
        if (ct == null) return Fail<byte[]>("no JWE is loaded");
        if (!recips.TryGetValue(index, out var r)) return Fail<byte[]>("no recipient at index " + index);
        var h = Jose.Merge(prot, unprot, r.Header);
        try
        {
            var cek = Jose.UnwrapCek((string)h["alg"], r, h);
            return Jose.DecryptContent((string)h["enc"], cek, iv, ct, tag, ContentAad());
        }
        catch (Exception e) when (e is CryptographicException or Org.BouncyCastle.Crypto.InvalidCipherTextException)
        {
            return Fail<byte[]>("the JWE could not be decrypted (wrong key or altered content): " + e.Message);
        }
    }

    public string Decrypt(int index, string charset) => Open(index) is { } b ? Codec.Charset(charset).GetString(b) : null;
    public bool DecryptSb(int index, string charset, StringBuilder contentSb) { var s = Decrypt(index, charset); if (s == null) return false; contentSb.Text.Append(s); return true; }
    public bool DecryptBd(int index, BinData bd) { var b = Open(index); if (b == null) return false; bd.Data = b; return true; }

    public int FindRecipient(string paramName, string paramValue, bool caseSensitive)
    {
        foreach (var (i, r) in recips)
            if (Jose.Merge(unprot, r.Header)[paramName]?.ToString() is string v && string.Equals(v, paramValue, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                return i;
        return -1;
    }
}
