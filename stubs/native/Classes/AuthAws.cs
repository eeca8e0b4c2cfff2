// Stand-in for the native library cyviLin-9_5_0: AuthAws, the AWS credentials and settings that Rest
// signs its requests with, and the AWS Signature Version 4 signer that Rest and Http's S3 calls use.
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class AuthAws : NObj
{
    public string AccessKey { get; set; } = "";
    public string SecretKey { get; set; } = "";
    public string Region { get; set; } = "us-east-1";
    public string ServiceName { get; set; } = "s3";
    public int SignatureVersion { get; set; } = 4;
    public string PrecomputedSha256 { get; set; } = "";
    public string PrecomputedMd5 { get; set; } = "";
    public string CanonicalizedResourceV2 { get; set; } = "";
}

/// <summary>AWS Signature Version 4 over an HttpRequestMessage.</summary>
internal static class SigV4
{
    static string Hex(byte[] b) => Convert.ToHexString(b).ToLowerInvariant();

    /// <summary>RFC 3986 encoding as SigV4 wants it; '/' kept when encoding a path.</summary>
    public static string UriEncode(string s, bool path)
    {
        var sb = new System.Text.StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(s))
        {
            char c = (char)b;
            if (char.IsAsciiLetterOrDigit(c) || c is '-' or '.' or '_' or '~' || (path && c == '/')) sb.Append(c);
            else sb.Append('%').Append(b.ToString("X2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Adds x-amz-date, x-amz-content-sha256 (S3) and the Authorization header. payloadHash is the
    /// hex SHA-256 of the body, computed from body when null.
    /// </summary>
    public static void Sign(HttpRequestMessage req, byte[] body, string accessKey, string secretKey, string region, string service, string payloadHash = null)
    {
        var uri = req.RequestUri;
        var now = System.DateTime.UtcNow;
        string amzDate = now.ToString("yyyyMMdd'T'HHmmss'Z'"), day = now.ToString("yyyyMMdd");
        payloadHash = string.IsNullOrEmpty(payloadHash) ? Hex(SHA256.HashData(body ?? Array.Empty<byte>())) : payloadHash.ToLowerInvariant();
        req.Headers.Host = uri.IsDefaultPort ? uri.Host : uri.Host + ":" + uri.Port;
        req.Headers.Remove("x-amz-date");
        req.Headers.Remove("x-amz-content-sha256");
        req.Headers.Remove("Authorization");
        req.Headers.TryAddWithoutValidation("x-amz-date", amzDate);
        if (service == "s3") req.Headers.TryAddWithoutValidation("x-amz-content-sha256", payloadHash);

        var headers = new SortedDictionary<string, string>(StringComparer.Ordinal);
        void Take(System.Net.Http.Headers.HttpHeaders hs)
        {
            foreach (var h in hs)
            {
                string n = h.Key.ToLowerInvariant();
                if (n == "host" || n == "content-type" || n == "content-md5" || n.StartsWith("x-amz-"))
                    headers[n] = string.Join(",", h.Value.Select(v => string.Join(" ", v.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries))));
            }
        }
        Take(req.Headers);
        if (req.Content != null) Take(req.Content.Headers);
        string signedHeaders = string.Join(";", headers.Keys);
        string canonical = string.Join("\n",
            req.Method.Method,
            CanonicalPath(uri.AbsolutePath),
            CanonicalQuery(uri.Query),
            string.Concat(headers.Select(h => h.Key + ":" + h.Value + "\n")),
            signedHeaders,
            payloadHash);
        string scope = day + "/" + region + "/" + service + "/aws4_request";
        string toSign = "AWS4-HMAC-SHA256\n" + amzDate + "\n" + scope + "\n" + Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)));
        string sig = Hex(HMACSHA256.HashData(SigningKey(secretKey, day, region, service), Encoding.UTF8.GetBytes(toSign)));
        req.Headers.TryAddWithoutValidation("Authorization", "AWS4-HMAC-SHA256 Credential=" + accessKey + "/" + scope + ", SignedHeaders=" + signedHeaders + ", Signature=" + sig);
    }

    /// <summary>A presigned GET URL (query-string auth, host signed, payload unsigned) valid for secs seconds.</summary>
    public static string Presign(Uri url, string accessKey, string secretKey, string region, string service, int secs)
    {
        var now = System.DateTime.UtcNow;
        string amzDate = now.ToString("yyyyMMdd'T'HHmmss'Z'"), day = now.ToString("yyyyMMdd"), scope = day + "/" + region + "/" + service + "/aws4_request";
        string host = url.IsDefaultPort ? url.Host : url.Host + ":" + url.Port;
        string query = (url.Query.Length > 1 ? url.Query[1..] + "&" : "") + "X-Amz-Algorithm=AWS4-HMAC-SHA256&X-Amz-Credential=" + UriEncode(accessKey + "/" + scope, false)
            + "&X-Amz-Date=" + amzDate + "&X-Amz-Expires=" + secs + "&X-Amz-SignedHeaders=host";
        string canonical = string.Join("\n", "GET", CanonicalPath(url.AbsolutePath), CanonicalQuery(query), "host:" + host + "\n", "host", "UNSIGNED-PAYLOAD");
        string toSign = "AWS4-HMAC-SHA256\n" + amzDate + "\n" + scope + "\n" + Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)));
        string sig = Hex(HMACSHA256.HashData(SigningKey(secretKey, day, region, service), Encoding.UTF8.GetBytes(toSign)));
        return url.GetLeftPart(UriPartial.Path) + "?" + query + "&X-Amz-Signature=" + sig;
    }

    static byte[] SigningKey(string secretKey, string day, string region, string service)
    {
        byte[] k = Encoding.UTF8.GetBytes("AWS4" + secretKey);
        foreach (var part in new[] { day, region, service, "aws4_request" }) k = HMACSHA256.HashData(k, Encoding.UTF8.GetBytes(part));
        return k;
    }

    static string CanonicalPath(string absPath) =>
        string.Join("/", absPath.Split('/').Select(seg => UriEncode(Uri.UnescapeDataString(seg), false)));

    static string CanonicalQuery(string query) =>
        string.Join("&", query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
            .Select(p => { int eq = p.IndexOf('='); string k = eq < 0 ? p : p[..eq], v = eq < 0 ? "" : p[(eq + 1)..]; return (k: UriEncode(Uri.UnescapeDataString(k), false), v: UriEncode(Uri.UnescapeDataString(v.Replace('+', ' ')), false)); })
            .OrderBy(p => p.k, StringComparer.Ordinal).ThenBy(p => p.v, StringComparer.Ordinal).Select(p => p.k + "=" + p.v));
}
