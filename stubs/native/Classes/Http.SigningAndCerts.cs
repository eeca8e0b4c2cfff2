// Stand-in for the native library cyviLin-9_5_0: Http's further calls: URL variables ({$name} in a
// URL), quick headers, OAuth 1.0a signing of every request (the OAuth1 stand-in computes it), the TLS
// client certificate and a server's certificate (SslStream), a Google service-account token (an RS256
// JWT assertion posted to the token URL AuthGoogle uses), and small URL and HTML helpers.
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using HtmlAgilityPack;

namespace Native.Classes;

public partial class Http : NObj
{
    readonly Dictionary<string, string> urlVars = new();
    readonly List<KeyValuePair<string, string>> quickHeaders = new();
    X509Certificate2 clientCert;
    PrivateKey oauthKey;

    public bool OAuth1 { get; set; }
    public string OAuthConsumerKey { get; set; } = "";
    public string OAuthConsumerSecret { get; set; } = "";
    public string OAuthToken { get; set; } = "";
    public string OAuthTokenSecret { get; set; } = "";
    public string OAuthRealm { get; set; } = "";
    public string OAuthCallback { get; set; } = "";
    public string OAuthVerifier { get; set; } = "";
    public string OAuthSigMethod { get; set; } = "HMAC-SHA1";

    public bool SetUrlVar(string name, string value) { urlVars[name] = value ?? ""; return true; }
    public void ClearUrlVars() => urlVars.Clear();

    /// <summary>Puts the URL variables (percent-encoded) in place of {$name}; fails when the URL is longer than MaxUrlLen.</summary>
    bool ExpandUrl(HttpRequestMessage request)
    {
        string url = request.RequestUri.OriginalString;
        foreach (var kv in urlVars) url = url.Replace("{$" + kv.Key + "}", Uri.EscapeDataString(kv.Value));
        if (MaxUrlLen > 0 && url.Length > MaxUrlLen) return Fail("the URL is " + url.Length + " characters long, more than MaxUrlLen " + MaxUrlLen);
        if (url != request.RequestUri.OriginalString) request.RequestUri = new Uri(url);
        return true;
    }

    public bool AddQuickHeader(string headerFieldName, string headerFieldValue)
    {
        RemoveQuickHeader(headerFieldName);
        quickHeaders.Add(new(headerFieldName, headerFieldValue));
        return true;
    }
    public bool RemoveQuickHeader(string headerFieldName)
    {
        quickHeaders.RemoveAll(kv => kv.Key.Equals(headerFieldName, StringComparison.OrdinalIgnoreCase));
        return true;
    }

    public bool SetOAuthRsaKey(PrivateKey privKey) => privKey?.Key is RSA ? (oauthKey = privKey) != null : Fail("SetOAuthRsaKey needs an RSA private key.");

    /// <summary>Signs the request with the OAuth... settings; oauth_callback and oauth_verifier go in the header too.</summary>
    void SignOAuth1(HttpRequestMessage request, byte[] body)
    {
        var o1 = new OAuth1 { ClassName = "OAuth1", ConsumerKey = OAuthConsumerKey, ConsumerSecret = OAuthConsumerSecret, Token = OAuthToken, TokenSecret = OAuthTokenSecret, Realm = OAuthRealm, SignatureMethod = OAuthSigMethod };
        if (oauthKey != null) o1.SetRsaKey(oauthKey);
        var extra = new[] { ("oauth_callback", OAuthCallback), ("oauth_verifier", OAuthVerifier) }.Where(p => p.Item2.Length > 0).Select(p => new KeyValuePair<string, string>(p.Item1, p.Item2)).ToList();
        foreach (var p in extra) o1.AddParam(p.Key, p.Value);
        SignOAuth1(o1, request, body, false, extra);
    }

    /// <summary>
    /// Signs a request with o1 (its URL, verb and a form body's fields) and puts the oauth_* parameters
    /// in the Authorization header (with headerExtras) or in the query.
    /// </summary>
    internal static void SignOAuth1(OAuth1 o1, HttpRequestMessage request, byte[] body, bool inQuery, IEnumerable<KeyValuePair<string, string>> headerExtras = null)
    {
        o1.OauthUrl = request.RequestUri.AbsoluteUri;
        o1.OauthMethod = request.Method.Method;
        o1.GenNonce(16);
        o1.GenTimestamp();
        var form = request.Content?.Headers.ContentType?.MediaType == "application/x-www-form-urlencoded"
            ? TokenHttp.ParseForm(Encoding.UTF8.GetString(body)).ToList()
            : new List<KeyValuePair<string, string>>();
        if (!o1.Generate(form)) throw new InvalidOperationException(o1.LastErrorText);
        if (inQuery)
        {
            var q = string.Join("&", o1.OAuthParams.Select(p => Classes.OAuth1.Enc(p.Key) + "=" + Classes.OAuth1.Enc(p.Value)));
            request.RequestUri = new Uri(request.RequestUri.AbsoluteUri + (request.RequestUri.Query.Length > 1 ? "&" : "?") + q);
            return;
        }
        request.Headers.Remove("Authorization");
        request.Headers.TryAddWithoutValidation("Authorization", o1.AuthorizationHeader + string.Concat((headerExtras ?? []).Select(p => "," + p.Key + "=\"" + Classes.OAuth1.Enc(p.Value) + "\"")));
    }

    // TLS client certificate: the certificate with its private key, sent when a server asks for one (Socket's is loaded by the same helpers).
    bool ClientCert(X509Certificate2 c) => c?.HasPrivateKey == true ? (clientCert = c) != null : Fail("the certificate has no private key");
    public bool SetSslClientCert(Cert cert) => cert?.X509 == null ? Fail("no certificate was given") : ClientCert(cert.KeyedCert());
    public bool SetSslClientCertPfx(string pfxPath, string pfxPassword) => ClientCert(PfxClientCert(pfxPath, pfxPassword));
    public bool SetSslClientCertPem(string pemDataOrPath, string pemPassword) => PemClientCert(pemDataOrPath, pemPassword, out var why) is { } c ? ClientCert(c) : Fail(why);

    /// <summary>The first certificate with its private key in a PFX file (null when none has one).</summary>
    internal static X509Certificate2 PfxClientCert(string path, string password) => Pki.LoadPfx(File.ReadAllBytes(path), password).FirstOrDefault(c => c.HasPrivateKey);

    /// <summary>The certificate with its private key in PEM text or a file of it (the key encrypted when a password is given); null, with why, when there is none.</summary>
    internal static X509Certificate2 PemClientCert(string pemDataOrPath, string password, out string why)
    {
        var pfx = new Pfx { ClassName = "Pfx" };
        bool read = pfx.LoadPem(File.Exists(pemDataOrPath) ? File.ReadAllText(pemDataOrPath) : pemDataOrPath, password);
        var c = read ? pfx.Certs.FirstOrDefault(x => x.HasPrivateKey) : null;
        why = !read ? pfx.LastErrorText : c == null ? "the PEM holds no certificate with its private key" : null;
        return c;
    }

    /// <summary>The certificate a TLS server presents (not checked); TlsVersion and TlsCipherSuite tell the handshake.</summary>
    public Cert GetServerSslCert(string domain, int port)
    {
        using var cts = new CancellationTokenSource(ConnectTimeout > 0 ? ConnectTimeout * 1000 : Timeout.Infinite);
        using var tcp = new System.Net.Sockets.TcpClient();
        tcp.ConnectAsync(domain, port, cts.Token).AsTask().GetAwaiter().GetResult();
        using var ssl = new SslStream(tcp.GetStream(), false, (_, _, _, _) => true);
        ssl.AuthenticateAsClientAsync(TlsRules.Apply(this, new SslClientAuthenticationOptions { TargetHost = domain }), cts.Token).GetAwaiter().GetResult();
        (TlsVersion, TlsCipherSuite) = (ssl.SslProtocol.ToString(), ssl.NegotiatedCipherSuite.ToString());
        var c = Cert.Of(X509CertificateLoader.LoadCertificate(ssl.RemoteCertificate.GetRawCertData()));
        c.ClassName = "Cert";
        return c;
    }

    // Google service-account access token: claims iss, scope and sub (or the Hashtable's), aud the token URL.
    public string G_SvcOauthAccessToken(string iss, string scope, string subEmail, int numSec, Cert cert)
    {
        var claims = new System.Text.Json.Nodes.JsonObject { ["iss"] = iss, ["scope"] = scope };
        if (!string.IsNullOrEmpty(subEmail)) claims["sub"] = subEmail;
        return SvcToken(claims, numSec, cert);
    }

    public string G_SvcOauthAccessToken2(Hashtable claimParams, int numSec, Cert cert)
    {
        var claims = new System.Text.Json.Nodes.JsonObject();
        foreach (var kv in claimParams.Map) claims[kv.Key] = kv.Value;
        return SvcToken(claims, numSec, cert);
    }

    string SvcToken(System.Text.Json.Nodes.JsonObject claims, int numSec, Cert cert)
    {
        var rsa = cert?.X509 == null ? null : cert.KeyedCert().GetRSAPrivateKey();
        if (rsa == null) return Fail<string>("the certificate has no RSA private key");
        string url = TokenHttp.Setting("SECURITY_STANDIN_GOOGLE_TOKEN_URL", "https://oauth2.googleapis.com/token");
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        claims["aud"] ??= url;
        claims["iat"] = now;
        claims["exp"] = now + numSec;
        string input = Jose.B64("{\"alg\":\"RS256\",\"typ\":\"JWT\"}") + "." + Jose.B64(claims.ToJsonString());
        string jwt = input + "." + Jose.B64(rsa.SignData(Encoding.ASCII.GetBytes(input), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        var form = TokenHttp.Form(new[] { ("grant_type", "urn:ietf:params:oauth:grant-type:jwt-bearer"), ("assertion", jwt) });
        var r = Request("POST", url, Encoding.ASCII.GetBytes(form), "application/x-www-form-urlencoded");
        if (r == null) return null;
        JsonNode json = null;
        try { json = JsonNode.Parse(r.BodyStr); } catch (System.Text.Json.JsonException) { }
        return r.StatusCode == 200 && json?["access_token"] is JsonNode t ? (string)t : Fail<string>("the token endpoint answered " + r.StatusCode + ": " + r.BodyStr);
    }

    // Helpers.
    public string UrlEncode(string str) => Uri.EscapeDataString(str ?? "");
    public string UrlDecode(string str) => Uri.UnescapeDataString((str ?? "").Replace('+', ' '));
    /// <summary>The current time as an HTTP date (RFC 1123, GMT).</summary>
    public string GenTimeStamp() => System.DateTime.UtcNow.ToString("r");
    public string GetDomain(string url) => Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.Host : Fail<string>("not a URL: " + url);
    public string GetUrlPath(string url) => Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.AbsolutePath : Fail<string>("not a URL: " + url);
    public void SleepMs(int millisec) => Thread.Sleep(millisec);
    /// <summary>Nothing to clear: the stand-in keeps no DNS cache, each connection asks the system resolver.</summary>
    public void DnsCacheClear() { }

    /// <summary>The URL of a &lt;meta http-equiv="refresh" content="N; url=..."&gt; tag.</summary>
    public string ExtractMetaRefreshUrl(string htmlContent)
    {
        var doc = new HtmlDocument();
        doc.LoadHtml(htmlContent ?? "");
        var content = doc.DocumentNode.SelectNodes("//meta[@http-equiv and @content]")?
            .FirstOrDefault(m => m.GetAttributeValue("http-equiv", "").Equals("refresh", StringComparison.OrdinalIgnoreCase))?.GetAttributeValue("content", "");
        int at = content?.IndexOf("url=", StringComparison.OrdinalIgnoreCase) ?? -1;
        return at < 0 ? Fail<string>("the HTML has no meta refresh URL") : HtmlEntity.DeEntitize(content[(at + 4)..]).Trim().Trim('\'', '"');
    }

    /// <summary>The GET request that QuickGet would send to url, as text; nothing is sent.</summary>
    public string RenderGet(string url)
    {
        var req = new HttpRequestMessage(HttpMethod.Get, url);
        foreach (var kv in quickHeaders) req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
        return ExpandUrl(req) ? Prepare(req, null) + "\r\n" : null;
    }
}
