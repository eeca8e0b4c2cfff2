// Stand-in for the native library cyviLin-9_5_0: AuthAzureStorage, the Azure Storage account and
// key that Rest signs its requests with, and the Shared Key signer (HMAC-SHA256 over the request's
// canonical string, as the Azure Storage services define it).
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class AuthAzureStorage : NObj
{
    public string Account { get; set; } = "";
    public string AccessKey { get; set; } = "";
    public string Service { get; set; } = "Blob";
    public string Scheme { get; set; } = "SharedKey";
    public string XMsVersion { get; set; } = "2021-08-06";

    /// <summary>Adds x-ms-date, x-ms-version and the Shared Key Authorization header.</summary>
    internal void Sign(HttpRequestMessage req, byte[] body)
    {
        req.Headers.Remove("x-ms-date");
        req.Headers.Remove("Authorization");
        req.Headers.TryAddWithoutValidation("x-ms-date", System.DateTime.UtcNow.ToString("R"));
        if (!req.Headers.Contains("x-ms-version") && XMsVersion != "") req.Headers.TryAddWithoutValidation("x-ms-version", XMsVersion);
        string H(string name) =>
            req.Headers.TryGetValues(name, out var v) || (req.Content != null && req.Content.Headers.TryGetValues(name, out v)) ? string.Join(",", v) : "";
        long len = body?.Length ?? 0;
        var ms = req.Headers.Where(h => h.Key.StartsWith("x-ms-", StringComparison.OrdinalIgnoreCase))
            .Select(h => h.Key.ToLowerInvariant() + ":" + string.Join(",", h.Value).Trim()).OrderBy(s => s[..s.IndexOf(':')], StringComparer.Ordinal);
        var uri = req.RequestUri;
        var res = new System.Text.StringBuilder("/" + Account + uri.AbsolutePath);
        foreach (var g in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split('=', 2)).GroupBy(p => Uri.UnescapeDataString(p[0]).ToLowerInvariant()).OrderBy(g => g.Key, StringComparer.Ordinal))
            res.Append('\n').Append(g.Key).Append(':').Append(string.Join(",", g.Select(p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "").OrderBy(v => v, StringComparer.Ordinal)));
        bool lite = Scheme.Equals("SharedKeyLite", StringComparison.OrdinalIgnoreCase);
        string toSign = lite
            ? string.Join("\n", req.Method.Method, H("Content-MD5"), H("Content-Type"), H("Date")) + "\n" + string.Concat(ms.Select(s => s + "\n")) + res
            : string.Join("\n", req.Method.Method, H("Content-Encoding"), H("Content-Language"), len == 0 ? "" : len.ToString(), H("Content-MD5"), H("Content-Type"),
                H("Date"), H("If-Modified-Since"), H("If-Match"), H("If-None-Match"), H("If-Unmodified-Since"), H("Range")) + "\n" + string.Concat(ms.Select(s => s + "\n")) + res;
        var sig = Convert.ToBase64String(HMACSHA256.HashData(Convert.FromBase64String(AccessKey), Encoding.UTF8.GetBytes(toSign)));
        req.Headers.TryAddWithoutValidation("Authorization", (lite ? "SharedKeyLite " : "SharedKey ") + Account + ":" + sig);
    }
}
