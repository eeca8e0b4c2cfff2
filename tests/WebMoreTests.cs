using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using Chilkat;
using Stream = Chilkat.Stream;
using Xunit;

namespace Security.Tests;

/// <summary>Http, HttpRequest, Rest, Mht, Spider and Upload beyond the core calls: settings that change a request, proxies, caches, signatures.</summary>
public class WebMoreTests : IClassFixture<WebServer>
{
    readonly WebServer srv;
    public WebMoreTests(WebServer srv) => this.srv = srv;

    static JsonElement Json(string s) => JsonDocument.Parse(s).RootElement;
    static string Hdr(JsonElement echo, string name) => echo.GetProperty("headers").TryGetProperty(name, out var v) ? v.GetString() : null;
    static string Str(JsonElement e, string name) => e.GetProperty(name).GetString();
    static string Tmp() => Directory.CreateTempSubdirectory("webmore-").FullName;
    static string Enc(string s) => string.Concat(Encoding.UTF8.GetBytes(s).Select(b => char.IsAsciiLetterOrDigit((char)b) || "-._~".Contains((char)b) ? ((char)b).ToString() : "%" + b.ToString("X2")));

    static bool Until(Func<bool> done) => SpinWait.SpinUntil(done, 15000);

    [Fact]
    public void Http_background_requests_and_the_event_log()
    {
        srv.Page("/bg.txt", "text/plain", "in the background");
        var http = new Http { UseBgThread = true, KeepEventLog = true };
        Assert.Equal("", http.QuickGetStr(srv.Url + "/gate"));
        Assert.True(http.BgTaskRunning);
        Assert.False(http.BgTaskFinished);
        srv.Gate.Release();
        Assert.True(Until(() => http.BgTaskFinished));
        Assert.True(http.BgTaskSuccess, http.BgLastErrorText);
        Assert.Equal("gate open", http.BgResultString);

        Assert.True(http.QuickGet(srv.Url + "/bg.txt") is { Length: 0 });
        Assert.True(Until(() => http.BgTaskFinished));
        Assert.Equal("in the background", Encoding.UTF8.GetString(http.BgResultData));
        Assert.Equal(100, http.BgPercentDone);
        http.QuickGetObj(srv.Url + "/bg.txt");
        Assert.True(Until(() => http.BgTaskFinished));
        Assert.Equal(200, http.BgResponseObject().StatusCode);
        var names = Enumerable.Range(0, http.EventLogCount).Select(http.EventLogName).ToList();
        Assert.Equal(new[] { "HttpBeginSend", "HttpEndSend", "HttpBeginReceive", "HttpEndReceive" }, names.Take(4));
        Assert.Equal("1", http.EventLogValue(names.IndexOf("HttpEndReceive")));
        http.ClearBgEventLog();
        Assert.Equal(0, http.EventLogCount);

        // An abort stops a request that would never be answered; a missing page fails with the status.
        http.QuickGetStr(srv.Url + "/gate");
        Assert.True(http.BgTaskRunning);
        http.BgTaskAbort();
        Assert.True(Until(() => http.BgTaskFinished));
        Assert.False(http.BgTaskSuccess);
        http.QuickGetStr(srv.Url + "/none");
        Assert.True(Until(() => http.BgTaskFinished));
        Assert.Contains("404", http.BgLastErrorText);
    }

    [Fact]
    public void Http_url_variables_headers_helpers_and_redirect_verb()
    {
        var http = new Http { Referer = "http://127.0.0.1/from", AcceptCharset = "utf-8", AcceptLanguage = "de", Connection = "close", AllowGzip = false };
        Assert.True(http.SetUrlVar("id", "a b/c"));
        Assert.True(http.AddQuickHeader("X-Quick", "q1"));
        var echo = Json(http.QuickGetStr(srv.Url + "/echo/{$id}?x={$id}"));
        Assert.Equal("/echo/a%20b%2Fc?x=a%20b%2Fc", Str(echo, "url"));
        Assert.Equal(("http://127.0.0.1/from", "utf-8", "de", "close", "q1"), (Hdr(echo, "referer"), Hdr(echo, "accept-charset"), Hdr(echo, "accept-language"), Hdr(echo, "connection"), Hdr(echo, "x-quick")));
        Assert.Null(Hdr(echo, "accept-encoding"));
        Assert.Null(Hdr(Json(http.PostJson(srv.Url + "/echo/p", "{}").BodyStr), "x-quick"));
        Assert.Contains("GET /echo/a%20b%2Fc HTTP/1.1\r\n", http.RenderGet(srv.Url + "/echo/{$id}"));
        Assert.Contains("X-Quick: q1\r\n", http.RenderGet(srv.Url + "/"));
        Assert.True(http.RemoveQuickHeader("X-Quick"));
        http.ClearUrlVars();
        echo = Json(http.QuickGetStr(srv.Url + "/echo/{$id}"));
        Assert.Equal("/echo/%7B$id%7D", Str(echo, "url"));
        Assert.Null(Hdr(echo, "x-quick"));
        Assert.NotNull(Hdr(Json(new Http().QuickGetStr(srv.Url + "/echo/gz")), "accept-encoding"));

        // A 302 after a POST: GET by default, RedirectVerb POST repeats the body.
        Assert.Equal(("GET", ""), (Str(Json(http.PostJson(srv.Url + "/redirect?to=/echo/r", "{\"k\":1}").BodyStr), "method"), Str(Json(http.PostJson(srv.Url + "/redirect?to=/echo/r", "{\"k\":1}").BodyStr), "body")));
        http.RedirectVerb = "POST";
        echo = Json(http.PostJson(srv.Url + "/redirect?to=/echo/r", "{\"k\":1}").BodyStr);
        Assert.Equal(("POST", "{\"k\":1}"), (Str(echo, "method"), Str(echo, "body")));

        Assert.Equal("a%20b%26c%3D%C3%A9", http.UrlEncode("a b&c=é"));
        Assert.Equal("a b&c=é", http.UrlDecode("a+b%26c%3D%C3%A9"));
        Assert.InRange(DateTime.UtcNow - DateTime.Parse(http.GenTimeStamp()).ToUniversalTime(), TimeSpan.FromSeconds(-2), TimeSpan.FromMinutes(1));
        Assert.Equal("http://127.0.0.1/next.html", http.ExtractMetaRefreshUrl("<html><head><META HTTP-EQUIV=\"Refresh\" CONTENT=\"5; URL='http://127.0.0.1/next.html'\"></head></html>"));
        Assert.Null(http.ExtractMetaRefreshUrl("<html></html>"));
        Assert.Equal(("127.0.0.1", "/a/b.html"), (http.GetDomain("http://127.0.0.1:81/a/b.html?q=1"), http.GetUrlPath("http://127.0.0.1:81/a/b.html?q=1")));
    }

    [Fact]
    public void Http_response_limits_and_where_the_body_and_session_go()
    {
        srv.Page("/big.txt", "text/plain", new string('z', 5000));
        var dir = Tmp();
        var http = new Http { MaxResponseSize = 1000 };
        Assert.Null(http.QuickGetStr(srv.Url + "/big.txt"));
        Assert.Contains("MaxResponseSize", http.LastErrorText);
        http.MaxResponseSize = 0;
        http.RequiredContentType = "application/json";
        Assert.Null(http.QuickGetStr(srv.Url + "/big.txt"));
        Assert.Contains("text/plain", http.LastErrorText);
        Assert.NotNull(http.QuickGetStr(srv.Url + "/echo/json"));
        http.RequiredContentType = "";
        http.MaxUrlLen = 40;
        Assert.Null(http.QuickGetStr(srv.Url + "/echo/" + new string('u', 40)));
        Assert.Contains("MaxUrlLen", http.LastErrorText);

        http.MaxUrlLen = 2000;
        http.StreamResponseBodyPath = Path.Combine(dir, "body.txt");
        http.SessionLogFilename = Path.Combine(dir, "session.log");
        Assert.Equal("", http.QuickGetStr(srv.Url + "/big.txt"));
        Assert.Equal(new string('z', 5000), File.ReadAllText(http.StreamResponseBodyPath));
        var log = File.ReadAllText(http.SessionLogFilename);
        Assert.Contains("GET /big.txt HTTP/1.1", log);
        Assert.Contains("HTTP/1.1 200 OK", log);
    }

    [Fact]
    public void Http_cookies_persist_as_xml_and_in_CookieDir()
    {
        var dir = Tmp();
        var a = new Http { CookieDir = dir };
        Assert.Equal(200, a.QuickGetObj(srv.Url + "/setcookie?name=sid&value=v42").StatusCode);
        var file = XElement.Load(Path.Combine(dir, "127.0.0.1.xml"));
        Assert.Equal(("sid", "v42"), ((string)file.Element("cookie").Attribute("name"), file.Element("cookie").Value));
        // Another object reading the same CookieDir sends the cookie.
        Assert.Equal("sid=v42", Hdr(Json(new Http { CookieDir = dir }.QuickGetStr(srv.Url + "/echo/c")), "cookie"));

        var xml = XElement.Parse(a.GetCookieXml("127.0.0.1"));
        Assert.Equal("v42", xml.Elements("cookie").Single(c => (string)c.Attribute("name") == "sid").Value);
        var b = new Http();
        Assert.True(b.SetCookieXml("127.0.0.1", "<cookies><cookie name=\"lang\" path=\"/\" domain=\"127.0.0.1\">fr</cookie></cookies>"));
        Assert.Equal("lang=fr", Hdr(Json(b.QuickGetStr(srv.Url + "/echo/c")), "cookie"));
        Assert.Contains("lang", b.GetCookieXml("127.0.0.1"));
        Assert.False(b.SetCookieXml("127.0.0.1", "not xml"));
    }

    static string CacheFile(string root, string url) => Path.Combine(root, Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(url))).ToLowerInvariant() + ".cache");

    [Fact]
    public void Http_and_Mht_cache_roots_and_freshness()
    {
        var (root, other) = (Tmp(), Tmp());
        srv.Page("/c/max.txt", "text/plain", "first");
        srv.PageHeaders["/c/max.txt"] = new[] { "Cache-Control: max-age=600" };
        srv.Page("/c/nocache.txt", "text/plain", "one");
        srv.PageHeaders["/c/nocache.txt"] = new[] { "Cache-Control: no-cache" };
        srv.Page("/c/old.txt", "text/plain", "old");
        srv.PageHeaders["/c/old.txt"] = new[] { "Last-Modified: " + DateTime.UtcNow.AddDays(-10).ToString("r") };
        var http = new Http { FetchFromCache = true, UpdateCache = true };
        http.AddCacheRoot(root);
        http.AddCacheRoot(other);
        Assert.Equal((2, other), (http.NumCacheRoots, http.GetCacheRoot(1)));
        Assert.Equal("first", http.QuickGetStr(srv.Url + "/c/max.txt"));
        // The roots share the items: an item goes under the root its key's SHA-1 (first 32 bits) picks, modulo the number of roots.
        var (at, notAt) = Convert.ToUInt32(CacheFile("", srv.Url + "/c/max.txt")[..8], 16) % 2 == 0 ? (root, other) : (other, root);
        Assert.Equal((true, false), (File.Exists(CacheFile(at, srv.Url + "/c/max.txt")), File.Exists(CacheFile(notAt, srv.Url + "/c/max.txt"))));
        srv.Page("/c/max.txt", "text/plain", "second");
        Assert.Equal("first", http.QuickGetStr(srv.Url + "/c/max.txt"));
        Assert.Equal("second", new Http().QuickGetStr(srv.Url + "/c/max.txt"));

        Assert.Equal("one", http.QuickGetStr(srv.Url + "/c/nocache.txt"));
        srv.Page("/c/nocache.txt", "text/plain", "two");
        Assert.Equal("two", http.QuickGetStr(srv.Url + "/c/nocache.txt"));
        http.IgnoreNoCache = true;
        http.QuickGetStr(srv.Url + "/c/nocache.txt");
        srv.Page("/c/nocache.txt", "text/plain", "three");
        Assert.Equal("two", http.QuickGetStr(srv.Url + "/c/nocache.txt"));

        // Ten days since Last-Modified at LMFactor 10 is one day, held to MaxFreshPeriod (60 minutes).
        http.LMFactor = 10;
        http.MaxFreshPeriod = 60;
        http.QuickGetStr(srv.Url + "/c/old.txt");
        var cache = new Cache();
        cache.AddRoot(root);
        cache.AddRoot(other);
        var until = DateTime.Parse(cache.GetExpirationStr(srv.Url + "/c/old.txt")).ToUniversalTime();
        Assert.InRange(until, DateTime.UtcNow.AddMinutes(58), DateTime.UtcNow.AddMinutes(61));

        // Mht keeps the page in its cache root and reads it back from there.
        srv.Page("/c/page.html", "text/html", "<html><body><p>cached page</p></body></html>");
        var mroot = Tmp();
        var mht = new Mht { UpdateCache = true, FetchFromCache = true };
        mht.AddCacheRoot(mroot);
        Assert.Equal((1, mroot), (mht.NumCacheRoots, mht.GetCacheRoot(0)));
        Assert.Contains("cached page", mht.GetMHT(srv.Url + "/c/page.html"));
        Assert.True(File.Exists(CacheFile(mroot, srv.Url + "/c/page.html")));
        srv.Page("/c/page.html", "text/html", "<html><body><p>changed</p></body></html>");
        Assert.Contains("cached page", mht.GetMHT(srv.Url + "/c/page.html"));
    }

    [Fact]
    public void Http_and_Mht_digest_and_ntlm_answered_and_checked_by_the_server()
    {
        var http = new Http { Login = "dora", Password = WebServer.AuthPassword, DigestAuth = true };
        Assert.Equal("dora", Str(Json(http.QuickGetStr(srv.Url + "/digest")), "user"));
        Assert.Equal(401, http.QuickGetObj(srv.Url + "/basic").StatusCode);
        http.Password = "wrong";
        Assert.Equal(401, http.QuickGetObj(srv.Url + "/digest").StatusCode);

        var ntlm = new Http { Login = "nick", Password = WebServer.AuthPassword, LoginDomain = "CORP", NtlmAuth = true };
        Assert.Contains("CORP\\nick", ntlm.QuickGetStr(srv.Url + "/ntlm"));
        ntlm.Password = "wrong";
        Assert.Equal(401, ntlm.QuickGetObj(srv.Url + "/ntlm").StatusCode);

        var mht = new Mht { NtlmAuth = true, WebSiteLogin = "mia", WebSitePassword = WebServer.AuthPassword, WebSiteLoginDomain = "HOME" };
        Assert.Contains("HOME\\mia", mht.GetMHT(srv.Url + "/ntlm"));
    }

    [Fact]
    public void Http_oauth1_signed_with_hmac_by_the_service_and_rsa_by_the_test()
    {
        string key = "ck-" + Guid.NewGuid().ToString("N")[..8];
        AuthTests.Register("oauth1", key, "cs&ts");
        var http = new Http { OAuth1 = true, OAuthConsumerKey = key, OAuthConsumerSecret = "cs", OAuthToken = "tok", OAuthTokenSecret = "ts" };
        Assert.Equal(key, Str(Json(http.QuickGetStr(AuthTests.Svc + "/api/items?q=a b")), "who"));
        var form = new HttpRequest();
        form.AddParam("status", "hello world");
        var r = http.PostUrlEncoded(AuthTests.Svc + "/api/post", form);
        Assert.Equal((200, "POST"), (r.StatusCode, Str(Json(r.BodyStr), "method")));
        http.OAuthConsumerSecret = "wrong";
        Assert.Equal(401, http.QuickGetObj(AuthTests.Svc + "/api/items").StatusCode);

        // RSA-SHA1 over the base string that the test rebuilds from what the echo server received.
        using var rsa = RSA.Create(2048);
        var pk = new PrivateKey();
        Assert.True(pk.LoadPem(rsa.ExportPkcs8PrivateKeyPem()));
        var signer = new Http { OAuth1 = true, OAuthConsumerKey = "rk", OAuthSigMethod = "RSA-SHA1", OAuthCallback = "oob" };
        Assert.True(signer.SetOAuthRsaKey(pk));
        var echo = Json(signer.QuickGetStr(srv.Url + "/echo/rsa?b=2&a=1"));
        var p = Hdr(echo, "authorization")[6..].Split(',').Select(x => x.Split('=', 2)).ToDictionary(x => x[0].Trim(), x => Uri.UnescapeDataString(x[1].Trim('"')));
        Assert.Equal(("RSA-SHA1", "oob"), (p["oauth_signature_method"], p["oauth_callback"]));
        var all = p.Where(x => x.Key != "oauth_signature").Append(new("a", "1")).Append(new("b", "2")).Select(x => Enc(x.Key) + "=" + Enc(x.Value)).Order(StringComparer.Ordinal);
        var baseString = "GET&" + Enc(srv.Url + "/echo/rsa") + "&" + Enc(string.Join("&", all));
        Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(baseString), Convert.FromBase64String(p["oauth_signature"]), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
    }

    static Cert KeyedCert(RSA rsa, out byte[] pfx)
    {
        var req = new CertificateRequest("CN=client", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var made = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        pfx = made.Export(X509ContentType.Pkcs12, "pw");
        var c = new Cert();
        Assert.True(c.LoadPfxData(pfx, "pw"));
        return c;
    }

    [Fact]
    public void Http_google_service_account_token_from_a_certificate()
    {
        using var rsa = RSA.Create(2048);
        string email = "svc-" + Guid.NewGuid().ToString("N")[..8] + "@project.iam.gserviceaccount.com";
        AuthTests.Register("google", email, rsa.ExportSubjectPublicKeyInfoPem());
        Assert.Equal(0, AuthTests.SetEnv("SECURITY_STANDIN_GOOGLE_TOKEN_URL", AuthTests.Svc + "/google/token", 1));
        var cert = KeyedCert(rsa, out _);
        var http = new Http();
        string token = http.G_SvcOauthAccessToken(email, "https://www.googleapis.com/auth/drive", "", 600, cert);
        Assert.NotNull(token);
        Assert.Contains(email, new Http { AuthToken = token }.QuickGetStr(AuthTests.Svc + "/api/whoami"));
        var claims = new Hashtable();
        claims.AddStr("iss", email);
        claims.AddStr("scope", "s2");
        Assert.Contains(email + " s2", new Http { AuthToken = http.G_SvcOauthAccessToken2(claims, 300, cert) }.QuickGetStr(AuthTests.Svc + "/api/whoami"));

        using var other = RSA.Create(2048);
        Assert.Null(http.G_SvcOauthAccessToken(email, "s", "", 600, KeyedCert(other, out _)));
        Assert.Contains("Invalid JWT Signature", http.LastErrorText);
    }

    [Fact]
    public void Http_tls_details_server_certificate_and_client_certificates()
    {
        var http = new Http();
        var port = new Uri(srv.TlsUrl).Port;
        var server = http.GetServerSslCert("127.0.0.1", port);
        Assert.Equal(srv.CertDer, server.ExportCertDer());
        Assert.StartsWith("Tls1", http.TlsVersion);

        Assert.Equal(JsonValueKind.Null, Json(http.QuickGetStr(srv.ClientCertUrl + "/echo/none")).GetProperty("clientCert").ValueKind);
        Assert.StartsWith("TLS_", http.TlsCipherSuite);
        using var rsa = RSA.Create(2048);
        var cert = KeyedCert(rsa, out var pfx);
        var thumb = X509CertificateLoader.LoadPkcs12(pfx, "pw").Thumbprint;
        Assert.True(http.SetSslClientCert(cert));
        Assert.Equal(thumb, Str(Json(http.QuickGetStr(srv.ClientCertUrl + "/echo/cert")), "clientCert"));
        var pfxPath = Path.Combine(Tmp(), "client.pfx");
        File.WriteAllBytes(pfxPath, pfx);
        var byPfx = new Http();
        Assert.True(byPfx.SetSslClientCertPfx(pfxPath, "pw"));
        Assert.Equal(thumb, Str(Json(byPfx.QuickGetStr(srv.ClientCertUrl + "/echo/pfx")), "clientCert"));
        var byPem = new Http();
        Assert.True(byPem.SetSslClientCertPem(cert.ExportCertPem() + rsa.ExportPkcs8PrivateKeyPem(), ""));
        Assert.Equal(thumb, Str(Json(byPem.QuickGetStr(srv.ClientCertUrl + "/echo/pem")), "clientCert"));
        Assert.False(new Http().SetSslClientCert(server));
    }

    [Fact]
    public async System.Threading.Tasks.Task Http_Mht_Upload_and_Spider_go_through_socks_and_http_proxies()
    {
        using var stop = new CancellationTokenSource();
        var (_, socksPort, seen, _) = SocksProxyTests.Allowing(stop.Token);
        try
        {
            var http = new Http { SocksHostname = "127.0.0.1", SocksPort = socksPort, SocksVersion = 5, SocksUsername = "sam", SocksPassword = "pw5" };
            var echo = Json(await System.Threading.Tasks.Task.Run(() => http.QuickGetStr(srv.Url + "/echo/socks")));
            Assert.Equal("/echo/socks", Str(echo, "url"));
            lock (seen) Assert.Equal(new[] { "5 sam:pw5@127.0.0.1:" + srv.Port }, seen);
        }
        finally { stop.Cancel(); }

        // The web server stands as the HTTP proxy; the targets' port is closed, so only the proxy can answer.
        string far = "http://127.0.0.1:" + WebTests.ClosedPort(), basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("pete:ppw"));
        var viaHttp = new Http { ProxyDomain = "127.0.0.1", ProxyPort = srv.Port, ProxyLogin = "pete", ProxyPassword = "ppw" };
        var e = Json(viaHttp.QuickGetStr(far + "/echo/hp"));
        Assert.Equal((far + "/echo/hp", basic), (Str(e, "target"), Hdr(e, "proxy-authorization")));
        Assert.Null(new Http { ProxyDomain = "127.0.0.1", ProxyPort = srv.Port }.QuickGetStr(far + "/echo/hp"));

        srv.Page("/px/page.html", "text/html", "<html><body><img src=\"dot.png\"></body></html>");
        srv.Page("/px/dot.png", "image/png", "PNGDATA");
        var mht = new Mht { Proxy = "127.0.0.1:" + srv.Port, ProxyLogin = "pete", ProxyPassword = "ppw" };
        var m = new Mime();
        Assert.True(m.LoadMime(mht.GetMHT(far + "/px/page.html")), mht.LastErrorText);
        Assert.Equal("PNGDATA", Encoding.UTF8.GetString(m.GetPart(1).GetBodyBinary()));

        var file = Path.Combine(Tmp(), "u.txt");
        File.WriteAllText(file, "uploaded via proxy");
        var far2 = new Uri(far);
        var up = new Upload { Hostname = "127.0.0.1", Port = far2.Port, Path = "/upload", ProxyDomain = "127.0.0.1", ProxyPort = srv.Port, ProxyLogin = "pete", ProxyPassword = "ppw" };
        up.AddFileReference("f", file);
        Assert.True(up.BlockingUpload(), up.LastErrorText);
        Assert.Equal("uploaded via proxy", Json(Encoding.UTF8.GetString(up.ResponseBody)).GetProperty("files")[0].GetProperty("text").GetString());

        srv.Page("/px/index.html", "text/html", "<title>Proxied</title>");
        var sp = new Spider { ProxyDomain = "127.0.0.1", ProxyPort = srv.Port, ProxyLogin = "pete", ProxyPassword = "ppw" };
        sp.Initialize("127.0.0.1:" + far2.Port);
        sp.AddUnspidered(far + "/px/index.html");
        Assert.True(sp.CrawlNext(), sp.LastErrorText);
        Assert.Equal("Proxied", sp.LastHtmlTitle);
    }

    [Fact]
    public void Rest_multipart_chunked_streams_redirects_and_idle_timeout()
    {
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", srv.Port, false, true));
        rest.AddHeader("Content-Type", "multipart/form-data");
        rest.PartSelector = "1";
        rest.AddHeader("Content-Disposition", "form-data; name=\"title\"");
        Assert.True(rest.SetMultipartBodyString("Quarterly"));
        rest.PartSelector = "2";
        rest.AddHeader("Content-Disposition", "form-data; name=\"doc\"; filename=\"q.txt\"");
        rest.AddHeader("Content-Type", "text/plain");
        Assert.True(rest.SetMultipartBodyStream(new Stream { SourceFile = WriteTemp("numbers: 1 2 3") }));
        rest.PartSelector = "";
        var form = Json(rest.FullRequestMultipart("POST", "/upload"));
        Assert.Equal("Quarterly", form.GetProperty("fields").GetProperty("title").GetString());
        var f = form.GetProperty("files")[0];
        Assert.Equal(("doc", "q.txt", "numbers: 1 2 3"), (Str(f, "name"), Str(f, "fileName"), Str(f, "text")));
        Assert.True(rest.ClearAllParts());
        Assert.False(rest.SendReqMultipart("POST", "/upload"));
        rest.RemoveHeader("Content-Type");

        // A stream body goes chunked unless StreamNonChunked; Authorization picks the scheme and where it goes.
        var oauth = new OAuth2 { AccessToken = "t-1" };
        Assert.True(rest.SetAuthOAuth2(oauth));
        rest.Authorization = "Bearer_QB";
        var echo = Json(rest.FullRequestStream("POST", "/echo/s", new Stream { SourceFile = WriteTemp("abcd") }));
        Assert.Equal(("chunked", null, "abcd", null, "/echo/s?access_token=t-1"), (Hdr(echo, "transfer-encoding"), Hdr(echo, "content-length"), Str(echo, "body"), Hdr(echo, "authorization"), Str(echo, "url")));
        rest.Authorization = "Basic";
        Assert.Null(Hdr(Json(rest.FullRequestNoBody("GET", "/echo/b")), "authorization"));
        rest.Authorization = "Basic_QB";
        Assert.Null(rest.FullRequestNoBody("GET", "/echo/b"));
        rest.Authorization = "Bearer";
        Assert.Equal("Bearer t-1", Hdr(Json(rest.FullRequestNoBody("GET", "/echo/b")), "authorization"));
        Assert.True(rest.ClearAuth());
        rest.Authorization = "";
        rest.StreamNonChunked = true;
        echo = Json(rest.FullRequestStream("POST", "/echo/s", new Stream { SourceFile = WriteTemp("abcd") }));
        Assert.Equal((null, "4"), (Hdr(echo, "transfer-encoding"), Hdr(echo, "content-length")));

        rest.FullRequestNoBody("GET", "/redirect?to=/echo/next");
        var to = rest.RedirectUrl();
        Assert.Equal((302, srv.Port, "/echo/next"), (rest.ResponseStatusCode, to.Port, to.PathWithQueryParams));
        var sink = Path.Combine(Tmp(), "sink.json");
        Assert.True(rest.SetResponseBodyStream(200, true, new Stream { SinkFile = sink }));
        Assert.Equal("", rest.FullRequestNoBody("GET", "/echo/tosink"));
        Assert.Equal("/echo/tosink", Str(Json(File.ReadAllText(sink)), "url"));
        rest.ClearResponseBodyStream();
        Assert.Null(rest.RedirectUrl());

        rest.IdleTimeoutMs = 300;
        Assert.Null(rest.FullRequestNoBody("GET", "/slow?ms=3000"));
        Assert.Contains("IdleTimeoutMs", rest.LastErrorText);
    }

    [Fact]
    public void Rest_Authorization_picks_its_scheme_with_both_basic_and_a_provider_set()
    {
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", srv.Port, false, true));
        Assert.True(rest.SetAuthBasic("ann", "pw"));
        Assert.True(rest.SetAuthOAuth2(new OAuth2 { AccessToken = "t-2" }));
        rest.Authorization = "Basic";
        Assert.Equal("Basic " + Convert.ToBase64String("ann:pw"u8), Hdr(Json(rest.FullRequestNoBody("GET", "/echo/a")), "authorization"));
        rest.Authorization = "Bearer";
        Assert.Equal("Bearer t-2", Hdr(Json(rest.FullRequestNoBody("GET", "/echo/a")), "authorization"));
        rest.Authorization = "Basic_QB";
        Assert.Null(rest.FullRequestNoBody("GET", "/echo/a"));
        Assert.Contains("no query-parameter form", rest.LastErrorText);
    }

    static string WriteTemp(string text)
    {
        var p = Path.GetTempFileName();
        File.WriteAllText(p, text);
        return p;
    }

    [Fact]
    public async System.Threading.Tasks.Task Rest_over_a_Socket_connected_through_the_SocksProxy()
    {
        using var stop = new CancellationTokenSource();
        var (proxy, socksPort, seen, _) = SocksProxyTests.Allowing(stop.Token);
        try
        {
            var sock = new Socket { SocksHostname = "127.0.0.1", SocksPort = socksPort, SocksVersion = 5, SocksUsername = "rita", SocksPassword = "pw" };
            Assert.True(await System.Threading.Tasks.Task.Run(() => sock.Connect("127.0.0.1", srv.Port, false, 5000)), sock.LastErrorText);
            var rest = new Rest();
            Assert.True(rest.UseConnection(sock, false));
            var echo = Json(rest.FullRequestString("PUT", "/echo/over-socks", "via the socket"));
            Assert.Equal(("/echo/over-socks", "via the socket", "127.0.0.1:" + srv.Port), (Str(echo, "url"), Str(echo, "body"), Hdr(echo, "host")));
            lock (seen) Assert.Equal(new[] { "5 rita:pw@127.0.0.1:" + srv.Port }, seen);
            Assert.Contains("serverPort=\"" + srv.Port + "\"", proxy.GetTunnelsXml());
            Assert.Equal("/echo/again", Str(Json(rest.FullRequestNoBody("GET", "/echo/again")), "url"));
        }
        finally { stop.Cancel(); }
        Assert.False(new Rest().UseConnection(new Socket(), false));
    }

    [Fact]
    public void Mws_signature_and_S3_v2_url_from_their_specifications()
    {
        var secret = "mws-secret";
        string Expected(string verb, string host, string path, IEnumerable<(string k, string v)> ps) =>
            Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(verb + "\n" + host + "\n" + path + "\n" +
                string.Join("&", ps.OrderBy(p => p.k, StringComparer.Ordinal).Select(p => Enc(p.k) + "=" + Enc(p.v))))));
        var fixedPs = new[] { ("AWSAccessKeyId", "AKID"), ("Action", "ListOrders"), ("SellerId", "S 1"), ("Timestamp", "2024-01-02T03:04:05Z") };
        var signed = fixedPs.Append(("SignatureMethod", "HmacSHA256")).Append(("SignatureVersion", "2"));

        var req = new HttpRequest { HttpVerb = "POST", Path = "/Orders/2013-09-01" };
        foreach (var (k, v) in fixedPs) req.AddParam(k, v);
        Assert.True(req.AddMwsSignature("mws.example.com", secret));
        Assert.Equal(Expected("POST", "mws.example.com", "/Orders/2013-09-01", signed), req.GetParam("Signature"));

        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", srv.Port, false, true));
        foreach (var (k, v) in fixedPs) rest.AddQueryParam(k, v);
        Assert.True(rest.AddMwsSignature("GET", "/echo/mws", "127.0.0.1", secret));
        var url = Str(Json(rest.FullRequestNoBody("GET", "/echo/mws")), "url");
        Assert.Contains("Signature=" + Uri.EscapeDataString(Expected("GET", "127.0.0.1", "/echo/mws", signed)), url);

        // The published example of S3 query-string authentication (bucket johnsmith, Expires 1175139620).
        var http = new Http { AwsAccessKey = "AKIAIOSFODNN7EXAMPLE", AwsSecretKey = "wJalrXUtnFEMI/K7MDENG/bPxRfiCYEXAMPLEKEY", AwsEndpoint = "127.0.0.1:9000", S3Ssl = false };
        var expire = new CkDateTime();
        Assert.True(expire.SetFromUnixTime(false, 1175139620));
        Assert.Equal("http://127.0.0.1:9000/johnsmith/photos/puppy.jpg?AWSAccessKeyId=AKIAIOSFODNN7EXAMPLE&Expires=1175139620&Signature=NpgCjnDzrM%2BWFzoENXmpNDUsSn8%3D",
            http.S3_GenerateUrl("johnsmith", "photos/puppy.jpg", expire));
        Assert.Null(new Http().S3_GenerateUrl("b", "k", expire));
    }

    [Fact]
    public void HttpRequest_sub_headers_file_bodies_and_whole_header()
    {
        var http = new Http();
        var file = WriteTemp("0123456789");
        var req = new HttpRequest { HttpVerb = "PUT", Path = "/echo/file" };
        Assert.True(req.StreamBodyFromFile(file));
        Assert.Equal("0123456789", Str(Json(http.SynchronousRequest("127.0.0.1", srv.Port, false, req).BodyStr), "body"));
        Assert.True(req.StreamChunkFromFile(file, "3", "4"));
        Assert.Equal("3456", Str(Json(http.SynchronousRequest("127.0.0.1", srv.Port, false, req).BodyStr), "body"));
        Assert.False(req.StreamBodyFromFile(file + ".missing"));

        req.EntireHeader = "X-One: 1\r\nX-Two: 2\r\n";
        Assert.Equal((2, "2"), (req.NumHeaderFields, req.GetHeaderField("X-Two")));
        Assert.Equal("X-One: 1\r\nX-Two: 2\r\n", req.EntireHeader);

        var mp = new HttpRequest { Path = "/echo/parts" };
        mp.UsePostMultipartForm();
        mp.AddParam("a", "1");
        Assert.True(mp.AddStringForUpload("f", "f.txt", "file text", "utf-8"));
        Assert.True(mp.AddSubHeader(1, "X-Part", "second"));
        var body = Str(Json(http.SynchronousRequest("127.0.0.1", srv.Port, false, mp).BodyStr), "body");
        var parts = body.Split("\r\n--");
        Assert.DoesNotContain("X-Part", parts[0]);
        Assert.Contains("X-Part: second\r\n", parts[1]);
        Assert.Contains("file text", parts[1]);
    }

    [Fact]
    public void Mht_style_sheets_local_only_parts_debug_html_and_defaults()
    {
        var dir = Tmp();
        srv.Page("/m/site.css", "text/css", "body{color:red}");
        srv.Page("/m/web.png", "image/png", "WEBPNG");
        srv.Page("/m/app.js", "application/javascript", "var x=1;");
        File.WriteAllText(Path.Combine(dir, "local.png"), "LOCALPNG");
        var html = $"<html><head><title>T</title><script src=\"{srv.Url}/m/app.js\"></script></head><body><img src=\"local.png\"><img src=\"{srv.Url}/m/web.png\"></body></html>";
        File.WriteAllText(Path.Combine(dir, "p.html"), html);
        var mht = new Mht { EmbedLocalOnly = true, DebugTagCleaning = true, DebugHtmlBefore = "<meta name=\"dbg\" content=\"1\">", DebugHtmlAfter = "<base target=\"_self\">" };
        mht.AddExternalStyleSheet(srv.Url + "/m/site.css");
        var m = new Mime();
        Assert.True(m.LoadMime(mht.GetMHT(Path.Combine(dir, "p.html"))));
        // Script and CSS cleaned out; the file and the loopback server's image are both local, so embedded.
        Assert.Equal(new[] { "LOCALPNG", "WEBPNG" }, Enumerable.Range(1, m.NumParts - 1).Select(i => Encoding.UTF8.GetString(m.GetPart(i).GetBodyBinary())).Order());
        var page = m.GetPart(0).GetBodyDecoded();
        Assert.Contains("<head><meta name=\"dbg\" content=\"1\"><title>T</title><base target=\"_self\"></head>", page);
        Assert.DoesNotContain("app.js", page);
        Assert.DoesNotContain("site.css", page);

        // Defaults back: web resources and the style sheet list; scripts stay out when PreferMHTScripts is off.
        mht.RestoreDefaults();
        Assert.False(mht.EmbedLocalOnly);
        mht.PreferMHTScripts = false;
        mht.AddExternalStyleSheet(srv.Url + "/m/site.css");
        Assert.True(m.LoadMime(mht.GetMHT(Path.Combine(dir, "p.html"))));
        var bodies = Enumerable.Range(1, m.NumParts - 1).Select(i => Encoding.UTF8.GetString(m.GetPart(i).GetBodyBinary())).ToList();
        Assert.Equal(new[] { "body{color:red}", "LOCALPNG", "WEBPNG" }, bodies.Order());

        // EML parts without Content-Disposition and without file names.
        var plain = new Mht { UseInline = false, UseFilename = false };
        Assert.True(m.LoadMime(plain.GetEML(Path.Combine(dir, "p.html"))));
        var part = m.GetPart(1);
        Assert.Equal("", part.Disposition);
        Assert.Equal("", part.Filename);
        Assert.NotEqual("", part.GetHeaderField("Content-ID"));

        // The timeouts are in milliseconds: a page slower than them fails.
        Assert.Null(new Mht { ConnectTimeout = 500, ReadTimeout = 500 }.GetMHT(srv.Url + "/slow?ms=8000"));
    }

    [Fact]
    public void Spider_caches_in_CacheDir_limits_size_and_winds_down()
    {
        var cache = Tmp();
        srv.Page("/sp/index.html", "text/html", "<title>Start</title><a href=\"a.html\">a</a><a href=\"big.html\">big</a>");
        srv.Page("/sp/a.html", "text/html", "<title>A</title>");
        srv.Page("/sp/big.html", "text/html", "<title>Big</title>" + new string('x', 4000));
        var sp = new Spider { CacheDir = cache, MaxResponseSize = 1000 };
        sp.Initialize("127.0.0.1:" + srv.Port);
        sp.AddUnspidered(srv.Url + "/sp/index.html");
        Assert.True(sp.CrawlNext());
        Assert.False(sp.LastFromCache);
        while (sp.NumUnspidered > 0) sp.CrawlNext();
        Assert.Equal(new[] { srv.Url + "/sp/big.html" }, Enumerable.Range(0, sp.NumFailed).Select(sp.GetFailedUrl));
        Assert.True(File.Exists(CacheFile(cache, srv.Url + "/sp/index.html")));

        // Read back from the cache; after WindDownCount pages no more links are queued.
        srv.Page("/sp/index.html", "text/html", "<title>Changed</title>");
        var again = new Spider { CacheDir = cache, WindDownCount = 1 };
        again.Initialize("127.0.0.1:" + srv.Port);
        again.AddUnspidered(srv.Url + "/sp/index.html");
        Assert.True(again.CrawlNext());
        Assert.True(again.LastFromCache);
        Assert.Equal("Start", again.LastHtmlTitle);
        Assert.Equal(0, again.NumUnspidered);
        again.FetchFromCache = false;
        Assert.True(again.RecrawlLast());
        Assert.Equal(("Changed", false), (again.LastHtmlTitle, again.LastFromCache));
    }
}
