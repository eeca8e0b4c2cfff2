// Stand-in for the native library cyviLin-9_5_0: HttpRequest's further calls: header fields of one
// multipart part, a body streamed from a file (whole or a byte range) when the request is sent, the
// whole header as text, and the Amazon MWS signature (Signature Version 2 over the parameters).
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class HttpRequest : NObj
{
    readonly Dictionary<int, List<KeyValuePair<string, string>>> subHeaders = new();

    /// <summary>Every header field as "Name: value" lines; setting it replaces them.</summary>
    public string EntireHeader
    {
        get => string.Concat(headers.Select(h => h.Key + ": " + h.Value + "\r\n"));
        set
        {
            headers.Clear();
            foreach (var line in (value ?? "").Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Contains(':')))
                AddHeader(line[..line.IndexOf(':')].Trim(), line[(line.IndexOf(':') + 1)..].Trim());
        }
    }

    /// <summary>A header field of the multipart part at index (0-based: the parameters first, then the uploads).</summary>
    public bool AddSubHeader(int index, string name, string value)
    {
        if (index < 0) return Fail("no part " + index);
        if (!subHeaders.TryGetValue(index, out var list)) subHeaders[index] = list = new();
        Set(list, name, value);
        return true;
    }

    void SubHeaders(HttpContent part, int index)
    {
        foreach (var h in subHeaders.GetValueOrDefault(index) ?? new())
        {
            part.Headers.Remove(h.Key);
            part.Headers.TryAddWithoutValidation(h.Key, h.Value);
        }
    }

    public bool StreamBodyFromFile(string filePath) => StreamChunkFromFile(filePath, "0", "-1");

    /// <summary>The body will be numBytes of the file from offset (-1: to the end), read when the request is sent.</summary>
    public bool StreamChunkFromFile(string path, string offset, string numBytes)
    {
        if (!File.Exists(path)) return Fail("file not found: " + path);
        if (!long.TryParse(offset, out long off) || !long.TryParse(numBytes, out long n) || off < 0) return Fail("bad offset or byte count: " + offset + ", " + numBytes);
        (bodyFile, body) = ((path, off, n), null);
        return true;
    }

    static HttpContent FileBody(string path, long offset, long count)
    {
        var f = File.OpenRead(path);
        if (count < 0) { f.Position = offset; return new StreamContent(f); }
        using (f)
        {
            f.Position = offset;
            var buf = new byte[Math.Max(0, Math.Min(count, f.Length - offset))];
            f.ReadExactly(buf);
            return new ByteArrayContent(buf);
        }
    }

    public bool AddMwsSignature(string domain, string mwsSecretKey)
    {
        SignMws(pars, HttpVerb, domain, Path, mwsSecretKey);
        return true;
    }

    /// <summary>
    /// Amazon MWS Signature Version 2: adds SignatureMethod=HmacSHA256, SignatureVersion=2 and a
    /// Timestamp when missing, then Signature = Base64(HMAC-SHA256(secret, verb "\n" host "\n" path "\n"
    /// the parameters sorted by name, RFC 3986-encoded, joined with '&')).
    /// </summary>
    internal static void SignMws(List<KeyValuePair<string, string>> pars, string verb, string host, string path, string secret)
    {
        pars.RemoveAll(p => p.Key == "Signature");
        Set(pars, "SignatureMethod", "HmacSHA256");
        Set(pars, "SignatureVersion", "2");
        if (!pars.Any(p => p.Key == "Timestamp")) pars.Add(new("Timestamp", System.DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")));
        string query = string.Join("&", pars.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => OAuth1.Enc(p.Key) + "=" + OAuth1.Enc(p.Value)));
        string toSign = verb.ToUpperInvariant() + "\n" + host.ToLowerInvariant() + "\n" + (string.IsNullOrEmpty(path) ? "/" : path) + "\n" + query;
        pars.Add(new("Signature", Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret ?? ""), Encoding.UTF8.GetBytes(toSign)))));
    }
}
