// Stand-in for the native library cyviLin-9_5_0: OAuth1, an OAuth 1.0a request signer (RFC 5849):
// the signature base string, an HMAC or RSA signature, the Authorization header and a signed URL.
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class OAuth1 : NObj
{
    readonly List<KeyValuePair<string, string>> extra = new();
    RSA rsaKey;

    public string ConsumerKey { get; set; } = "";
    public string ConsumerSecret { get; set; } = "";
    public string Token { get; set; } = "";
    public string TokenSecret { get; set; } = "";
    public string OauthUrl { get; set; } = "";
    public string OauthMethod { get; set; } = "GET";
    public string OauthVersion { get; set; } = "1.0";
    public string SignatureMethod { get; set; } = "HMAC-SHA1";
    public string Realm { get; set; } = "";
    public string Nonce { get; set; } = "";
    public string Timestamp { get; set; } = "";
    public string AuthorizationHeader { get; private set; } = "";
    public string BaseString { get; private set; } = "";
    public string Signature { get; private set; } = "";
    public string EncodedSignature { get; private set; } = "";
    public string QueryString { get; private set; } = "";
    public string GeneratedUrl { get; private set; } = "";
    public string HmacKey => Enc(ConsumerSecret) + "&" + Enc(TokenSecret);

    /// <summary>RFC 3986 percent-encoding of everything but the unreserved characters.</summary>
    public static string Enc(string s)
    {
        var sb = new System.Text.StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(s ?? ""))
        {
            char c = (char)b;
            if (char.IsAsciiLetterOrDigit(c) || c is '-' or '.' or '_' or '~') sb.Append(c);
            else sb.Append('%').Append(b.ToString("X2"));
        }
        return sb.ToString();
    }

    public bool AddParam(string name, string value)
    {
        extra.Add(new(name, value));
        return true;
    }

    public bool RemoveParam(string name) => extra.RemoveAll(p => p.Key == name) > 0;

    /// <summary>Drops the extra parameters (Rest sets those of each request anew).</summary>
    internal void ClearParams() => extra.Clear();

    public bool GenNonce(int numBytes)
    {
        Nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(numBytes)).ToLowerInvariant();
        return true;
    }

    public bool GenTimestamp()
    {
        Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        return true;
    }

    public bool SetRsaKey(PrivateKey privKey)
    {
        if (privKey?.Key is not RSA rsa) return Fail("SetRsaKey needs an RSA private key.");
        rsaKey = rsa;
        return true;
    }

    /// <summary>The oauth_* parameters of the last Generate, the signature last (Rest puts them in the query).</summary>
    internal List<KeyValuePair<string, string>> OAuthParams = new();

    public bool Generate() => Generate(Array.Empty<KeyValuePair<string, string>>());

    /// <summary>Signs with the extra parameters plus formParams (a form-urlencoded body's fields).</summary>
    internal bool Generate(IEnumerable<KeyValuePair<string, string>> formParams)
    {
        if (OauthUrl == "") return Fail("OauthUrl is not set.");
        if (Nonce == "") GenNonce(16);
        if (Timestamp == "") GenTimestamp();
        var uri = new Uri(OauthUrl);
        var oauth = new List<KeyValuePair<string, string>> { new("oauth_consumer_key", ConsumerKey), new("oauth_nonce", Nonce), new("oauth_signature_method", SignatureMethod), new("oauth_timestamp", Timestamp) };
        if (Token != "") oauth.Add(new("oauth_token", Token));
        if (OauthVersion != "") oauth.Add(new("oauth_version", OauthVersion));
        var all = new List<KeyValuePair<string, string>>(oauth);
        all.AddRange(extra);
        all.AddRange(formParams);
        foreach (var part in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = part.IndexOf('=');
            all.Add(new(Uri.UnescapeDataString(eq < 0 ? part : part[..eq]), eq < 0 ? "" : Uri.UnescapeDataString(part[(eq + 1)..].Replace('+', ' '))));
        }
        string norm = string.Join("&", all.Select(p => (k: Enc(p.Key), v: Enc(p.Value))).OrderBy(p => p.k, StringComparer.Ordinal).ThenBy(p => p.v, StringComparer.Ordinal).Select(p => p.k + "=" + p.v));
        string baseUrl = uri.Scheme.ToLowerInvariant() + "://" + uri.Host.ToLowerInvariant() + (uri.IsDefaultPort ? "" : ":" + uri.Port) + uri.AbsolutePath;
        BaseString = OauthMethod.ToUpperInvariant() + "&" + Enc(baseUrl) + "&" + Enc(norm);
        byte[] data = Encoding.UTF8.GetBytes(BaseString), key = Encoding.ASCII.GetBytes(HmacKey);
        byte[] sig = SignatureMethod.ToUpperInvariant() switch
        {
            "HMAC-SHA1" => HMACSHA1.HashData(key, data),
            "HMAC-SHA256" => HMACSHA256.HashData(key, data),
            "RSA-SHA1" => rsaKey?.SignData(data, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1),
            "RSA-SHA256" => rsaKey?.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1),
            _ => null,
        };
        if (sig == null) return Fail(SignatureMethod.StartsWith("RSA", StringComparison.OrdinalIgnoreCase) ? "No RSA key: call SetRsaKey first." : "Unsupported SignatureMethod " + SignatureMethod);
        Signature = Convert.ToBase64String(sig);
        EncodedSignature = Enc(Signature);
        oauth.Add(new("oauth_signature", Signature));
        OAuthParams = oauth;
        AuthorizationHeader = "OAuth " + (Realm != "" ? "realm=\"" + Enc(Realm) + "\"," : "") + string.Join(",", oauth.Select(p => p.Key + "=\"" + Enc(p.Value) + "\""));
        QueryString = string.Join("&", oauth.Concat(extra).Select(p => Enc(p.Key) + "=" + Enc(p.Value)));
        GeneratedUrl = baseUrl + "?" + (uri.Query.Length > 1 ? uri.Query[1..] + "&" : "") + QueryString;
        return true;
    }
}
