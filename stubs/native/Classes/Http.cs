// Stand-in for the native library cyviLin-9_5_0: Http, GET and body-carrying requests over
// HttpClient, with Basic/Digest/NTLM/Negotiate auth, OAuth 1.0a signing, custom headers, cookies kept
// between calls (in memory or in CookieDir), redirects followed (or not) by hand so the HttpRedirect
// event fires, an HTTP or SOCKS proxy, a TLS client certificate, the response cache, and the Http events.
using System.Net;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class Http : NObj, TlsRules.ISettings
{
    public string Login { get; set; } = "";
    public string Password { get; set; } = "";
    public string LoginDomain { get; set; } = "";
    public bool BasicAuth { get; set; }
    public bool DigestAuth { get; set; }
    public bool NtlmAuth { get; set; }
    public bool NegotiateAuth { get; set; }
    public string AuthToken { get; set; } = "";
    public string UserAgent { get; set; } = "";
    public string Accept { get; set; } = "*/*";
    public string AcceptCharset { get; set; } = "";
    public string AcceptLanguage { get; set; } = "";
    public string Referer { get; set; } = "";
    public string Connection { get; set; } = "";
    public bool AllowGzip { get; set; } = true;
    public bool FollowRedirects { get; set; } = true;
    public string RedirectVerb { get; set; } = "GET";
    public bool SendCookies { get; set; } = true;
    public bool SaveCookies { get; set; } = true;
    public bool KeepResponseBody { get; set; }
    public bool RequireSslCertVerify { get; set; }
    public string SslProtocol { get; set; } = "";
    public string SslAllowedCiphers { get; set; } = "";
    public string TlsPinSet { get; set; } = "";
    public string RequiredContentType { get; set; } = "";
    public uint MaxResponseSize { get; set; }
    public int MaxUrlLen { get; set; } = 2000;
    public string StreamResponseBodyPath { get; set; } = "";
    public string SessionLogFilename { get; set; } = "";
    public int ConnectTimeout { get; set; } = 30;
    public int ReadTimeout { get; set; } = 20;
    public string ProxyDomain { get; set; } = "";
    public int ProxyPort { get; set; }
    public string ProxyLogin { get; set; } = "";
    public string ProxyPassword { get; set; } = "";
    public string ProxyLoginDomain { get; set; } = "";
    public string ProxyAuthMethod { get; set; } = "";
    public string SocksHostname { get; set; } = "";
    public int SocksPort { get; set; } = 1080;
    public string SocksUsername { get; set; } = "";
    public string SocksPassword { get; set; } = "";
    public int SocksVersion { get; set; }
    public int LastStatus { get; private set; }
    public string LastStatusText { get; private set; } = "";
    public string LastResponseHeader { get; private set; } = "";
    public string LastResponseBody { get; private set; } = "";
    public string LastHeader { get; private set; } = "";
    public string LastContentType { get; private set; } = "";
    public string LastModDate { get; private set; } = "";
    public string FinalRedirectUrl { get; private set; } = "";
    public bool WasRedirected { get; private set; }
    public int ConnectFailReason { get; private set; }
    public string TlsVersion { get; private set; } = "";
    public string TlsCipherSuite { get; private set; } = "";

    readonly List<KeyValuePair<string, string>> reqHeaders = new();
    readonly CookieContainer jar = new();

    public void SetRequestHeader(string headerFieldName, string headerFieldValue)
    {
        RemoveRequestHeader(headerFieldName);
        reqHeaders.Add(new(headerFieldName, headerFieldValue));
    }
    public void RemoveRequestHeader(string name) => reqHeaders.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
    public bool HasRequestHeader(string name) => reqHeaders.Any(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
    public string GetRequestHeader(string name) => reqHeaders.FirstOrDefault(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;
    public void ClearInMemoryCookies() { foreach (System.Net.Cookie c in jar.GetAllCookies()) c.Expired = true; }
    public bool CloseAllConnections() => true;

    /// <summary>The NTLM handshake is done here (with the Ntlm stand-in) when NtlmAuth, or no other scheme, is chosen.</summary>
    bool NtlmWanted => Login.Length > 0 && !BasicAuth && (NtlmAuth || !(DigestAuth || NegotiateAuth));

    /// <summary>The credentials that answer the server's challenge: the schemes DigestAuth and NegotiateAuth choose, else Basic and Digest.</summary>
    ICredentials Credentials(Uri url)
    {
        if (Login.Length == 0 || BasicAuth) return null;
        var nc = new NetworkCredential(Login, Password, LoginDomain);
        var site = new Uri(url.GetLeftPart(UriPartial.Authority));
        var cc = new CredentialCache();
        bool chosen = DigestAuth || NtlmAuth || NegotiateAuth;
        if (!chosen) cc.Add(site, "Basic", nc);
        if (DigestAuth || !chosen) cc.Add(site, "Digest", nc);
        if (NegotiateAuth) cc.Add(site, "Negotiate", nc);
        return cc;
    }

    /// <summary>The SOCKS proxy (SocksVersion 4 or 5) or else the HTTP proxy (ProxyDomain), with its login.</summary>
    internal static IWebProxy Proxy(string socksHost, int socksPort, int socksVersion, string socksUser, string socksPassword,
        string proxyHost, int proxyPort, string proxyUser, string proxyPassword, string proxyDomain = "", string proxyAuth = "")
    {
        if (socksHost.Length > 0 && socksVersion is 4 or 5)
            return new WebProxy("socks" + socksVersion + "://" + socksHost + ":" + socksPort) { Credentials = socksUser.Length > 0 ? new NetworkCredential(socksUser, socksPassword) : null };
        if (proxyHost.Length == 0) return null;
        var p = new WebProxy(proxyHost.Contains("://") ? proxyHost : "http://" + proxyHost + (proxyPort > 0 ? ":" + proxyPort : ""));
        if (proxyUser.Length == 0) return p;
        var nc = new NetworkCredential(proxyUser, proxyPassword, proxyDomain);
        p.Credentials = proxyAuth.Length > 0 ? new CredentialCache { { p.Address, proxyAuth, nc } } : nc;
        return p;
    }

    SslStream tls;

    HttpClient Client(Uri url)
    {
        var h = new SocketsHttpHandler { AllowAutoRedirect = false, UseCookies = false, AutomaticDecompression = AllowGzip ? DecompressionMethods.All : DecompressionMethods.None };
        if (ConnectTimeout > 0) h.ConnectTimeout = TimeSpan.FromSeconds(ConnectTimeout);
        tls = null;
        h.SslOptions.RemoteCertificateValidationCallback = (sender, cert, chain, errors) =>
        {
            tls = sender as SslStream;
            return TlsRules.Pinned(this, cert) && (!RequireSslCertVerify || TrustedRoots.ValidateServer(cert, chain, errors));
        };
        TlsRules.Apply(this, h.SslOptions);
        if (clientCert != null) h.SslOptions.ClientCertificates = new() { clientCert };
        h.Proxy = Proxy(SocksHostname, SocksPort, SocksVersion, SocksUsername, SocksPassword, ProxyDomain, ProxyPort, ProxyLogin, ProxyPassword, ProxyLoginDomain, ProxyAuthMethod);
        h.UseProxy = h.Proxy != null;
        h.Credentials = Credentials(url);
        return new HttpClient(h) { Timeout = ReadTimeout > 0 ? TimeSpan.FromSeconds(ReadTimeout + Math.Max(ConnectTimeout, 0)) : Timeout.InfiniteTimeSpan };
    }

    /// <summary>The request's headers from this object's settings (auth, headers, cookies), signed last when OAuth1 is on; returns the header as text.</summary>
    string Prepare(HttpRequestMessage request, byte[] body)
    {
        var url = request.RequestUri;
        void Add(string name, string value) { if (value.Length > 0 && !request.Headers.Contains(name)) request.Headers.TryAddWithoutValidation(name, value); }
        Add("User-Agent", UserAgent);
        Add("Accept", Accept);
        Add("Accept-Charset", AcceptCharset);
        Add("Accept-Language", AcceptLanguage);
        Add("Referer", Referer);
        Add("Connection", Connection);
        if (request.Headers.Authorization != null) { }
        else if (AuthToken.Length > 0) request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", AuthToken);
        else if (Login.Length > 0 && BasicAuth)
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password)));
        foreach (var kv in reqHeaders)
        {
            request.Headers.Remove(kv.Key);
            if (!request.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && request.Content != null)
            {
                request.Content.Headers.Remove(kv.Key);
                request.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
            }
        }
        LoadCookies(url);
        if (SendCookies && jar.GetCookieHeader(url) is { Length: > 0 } ck) request.Headers.TryAddWithoutValidation("Cookie", ck);
        if (OAuth1) SignOAuth1(request, body);
        return request.Method + " " + request.RequestUri.PathAndQuery + " HTTP/1.1\r\nHost: " + (request.Headers.Host ?? request.RequestUri.Authority) + "\r\n" + string.Concat(request.Headers.Where(h => h.Key != "Host").Concat(
            request.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()).Select(h => h.Key + ": " + string.Join(", ", h.Value) + "\r\n"));
    }

    /// <summary>A new message with the same verb, URL, headers and body (for the NTLM rounds and kept-body redirects).</summary>
    static HttpRequestMessage Copy(HttpRequestMessage r, HttpMethod verb, Uri url, byte[] body, List<KeyValuePair<string, IEnumerable<string>>> contentHeaders, bool headers)
    {
        var m = new HttpRequestMessage(verb, url);
        if (headers) foreach (var h in r.Headers) m.Headers.TryAddWithoutValidation(h.Key, h.Value);
        if (body == null) return m;
        m.Content = new ByteArrayContent(body);
        foreach (var h in contentHeaders) m.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
        return m;
    }

    /// <summary>Sends one request; a 401 that offers NTLM is answered here with the Type 1 and Type 3 messages over the same connection.</summary>
    HttpResponseMessage Exchange(HttpClient client, HttpRequestMessage request, byte[] body, List<KeyValuePair<string, IEnumerable<string>>> contentHeaders, CancellationToken ct)
    {
        var msg = client.Send(request, HttpCompletionOption.ResponseHeadersRead, ct);
        string Challenge() => msg.Headers.WwwAuthenticate.FirstOrDefault(a => a.Scheme.Equals("NTLM", StringComparison.OrdinalIgnoreCase))?.Parameter;
        if (msg.StatusCode != HttpStatusCode.Unauthorized || !NtlmWanted || !msg.Headers.WwwAuthenticate.Any(a => a.Scheme.Equals("NTLM", StringComparison.OrdinalIgnoreCase))) return msg;
        var ntlm = new Ntlm { ClassName = "Ntlm", UserName = Login, Password = Password, Domain = LoginDomain };
        string token = ntlm.GenType1();
        for (int round = 0; round < 2 && token != null; round++)
        {
            msg.Content.ReadAsByteArrayAsync(ct).GetAwaiter().GetResult();
            msg.Dispose();
            var again = Copy(request, request.Method, request.RequestUri, body, contentHeaders, true);
            again.Headers.Authorization = new AuthenticationHeaderValue("NTLM", token);
            msg = client.Send(again, HttpCompletionOption.ResponseHeadersRead, ct);
            if (round == 0) token = msg.StatusCode == HttpStatusCode.Unauthorized && Challenge() is { } type2 ? ntlm.GenType3(type2) : null;
        }
        return msg;
    }

    /// <summary>
    /// Sends the request with this object's settings (auth, headers, cookies), follows redirects as
    /// FollowRedirects says, fires the Http events and reads the whole body. A fresh cached copy is
    /// answered without a request when FetchFromCache is on. Returns null after Fail when the server
    /// can't be reached, the response breaks a limit or the caller aborts; any HTTP status is a response.
    /// </summary>
    internal HttpResponse Send(HttpRequestMessage request)
    {
        if (!ExpandUrl(request)) return null;
        LastFromCache = false;
        string key = request.RequestUri.AbsoluteUri;
        bool get = request.Method == HttpMethod.Get;
        if (FromCache(request) is { } cached) return cached;
        var body = request.Content?.ReadAsByteArrayAsync().Result;
        var contentHeaders = request.Content?.Headers.ToList();
        WasRedirected = false;
        using var client = Client(request.RequestUri);
        var abort = OnBg ? bgAbort.Token : CancellationToken.None;
        for (int hops = 0; ; hops++)
        {
            var url = request.RequestUri;
            LastHeader = Prepare(request, body);
            Event("HttpBeginSend");
            HttpResponseMessage msg;
            try { msg = Exchange(client, request, body, contentHeaders, abort); }
            catch (Exception e)
            {
                Event("HttpEndSend", 0);
                ConnectFailReason = e.InnerException is System.Net.Sockets.SocketException se
                    ? se.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused ? 4 : 5 : e is TaskCanceledException ? 5 : 99;
                return Fail<HttpResponse>("request to " + url + " failed: " + (e.InnerException?.Message ?? e.Message));
            }
            Event("HttpEndSend", 1);
            TlsVersion = tls?.SslProtocol.ToString() ?? "";
            TlsCipherSuite = tls?.NegotiatedCipherSuite.ToString() ?? "";
            var resp = new HttpResponse { ClassName = "HttpResponse", StatusCode = (int)msg.StatusCode, StatusText = msg.ReasonPhrase ?? "", Domain = url.Host };
            foreach (var h in msg.Headers.Concat(msg.Content.Headers))
                foreach (var v in h.Value) resp.Fields.Add(new(h.Key, v));
            if (msg.Headers.TryGetValues("Set-Cookie", out var setCookies))
            {
                foreach (var sc in setCookies)
                {
                    var one = new CookieContainer();
                    try { one.SetCookies(url, sc); } catch (CookieException) { continue; }
                    resp.Cookies.AddRange(one.GetAllCookies());
                    if (SaveCookies) jar.SetCookies(url, sc);
                }
                if (SaveCookies) SaveCookieDir(url.Host);
            }
            SessionLog(resp);
            if (Refused(resp, msg.Content.Headers.ContentLength) is { } why) { msg.Dispose(); return Fail<HttpResponse>(why); }
            Event("HttpBeginReceive");
            resp.Data = ReadBody(msg, abort, out string stop);
            Event("HttpEndReceive", stop == null ? 1 : 0);
            if (stop != null) return Fail<HttpResponse>(stop + " while receiving " + url);

            LastStatus = resp.StatusCode;
            LastStatusText = resp.StatusText;
            LastResponseHeader = resp.Header;
            LastContentType = resp.GetHeaderField("Content-Type") ?? "";
            LastModDate = resp.GetHeaderField("Last-Modified") ?? "";
            LastResponseBody = KeepResponseBody ? resp.BodyStr : "";
            FinalRedirectUrl = url.ToString();
            resp.FinalRedirectUrl = WasRedirected ? url.ToString() : "";

            var loc = msg.Headers.Location;
            if (resp.StatusCode is not (301 or 302 or 303 or 307 or 308) || loc == null || !FollowRedirects || hops >= 20) return ToCache(key, get, resp);
            var next = new Uri(url, loc);
            if (Event("HttpRedirect", url.ToString(), next.ToString(), false)) return resp;
            // 307/308 repeat the request; 303 turns it into a GET; 301/302 use RedirectVerb (the body goes along when that keeps the verb).
            var verb = resp.StatusCode is 307 or 308 || request.Method == HttpMethod.Head ? request.Method
                : resp.StatusCode == 303 ? HttpMethod.Get : new HttpMethod(RedirectVerb.Length > 0 ? RedirectVerb.ToUpperInvariant() : "GET");
            request = Copy(request, verb, next, verb == request.Method ? body : null, contentHeaders, false);
            WasRedirected = true;
        }
    }

    /// <summary>Why a response is refused before its body is read: RequiredContentType or MaxResponseSize.</summary>
    string Refused(HttpResponse resp, long? length)
    {
        var type = (resp.GetHeaderField("Content-Type") ?? "").Split(';')[0].Trim();
        if (RequiredContentType.Length > 0 && resp.StatusCode is >= 200 and < 300 && !type.Equals(RequiredContentType.Split(';')[0].Trim(), StringComparison.OrdinalIgnoreCase))
            return "the response's Content-Type " + type + " is not the RequiredContentType " + RequiredContentType;
        return MaxResponseSize > 0 && length > MaxResponseSize ? "the response of " + length + " bytes exceeds MaxResponseSize " + MaxResponseSize : null;
    }

    /// <summary>Appends the request header sent and the response header received to SessionLogFilename.</summary>
    void SessionLog(HttpResponse resp)
    {
        if (SessionLogFilename.Length > 0)
            File.AppendAllText(SessionLogFilename, "---- Sending ----\r\n" + LastHeader + "\r\n---- Received ----\r\n" + resp.StatusLine + "\r\n" + resp.Header + "\r\n");
    }

    /// <summary>
    /// Reads the response body in pieces, reporting PercentDone against Content-Length; to the file
    /// StreamResponseBodyPath (the body in memory then stays empty) when that is set. stop says why
    /// reading ended early: the caller aborted or MaxResponseSize was passed.
    /// </summary>
    byte[] ReadBody(HttpResponseMessage msg, CancellationToken ct, out string stop)
    {
        stop = null;
        long total = msg.Content.Headers.ContentLength ?? 0;
        using var s = msg.Content.ReadAsStream();
        using var file = StreamResponseBodyPath.Length > 0 ? File.Create(StreamResponseBodyPath) : null;
        var ms = new MemoryStream();
        var buf = new byte[16384];
        long got = 0;
        int n, last = -1;
        try
        {
            while ((n = s.ReadAsync(buf, ct).AsTask().GetAwaiter().GetResult()) > 0)
            {
                (file ?? (Stream)ms).Write(buf, 0, n);
                got += n;
                if (MaxResponseSize > 0 && got > MaxResponseSize) { stop = "the response passed MaxResponseSize " + MaxResponseSize; break; }
                if (total <= 0) continue;
                int pct = (int)(got * 100 / total);
                if (pct != last && Progress(last = pct)) { stop = "aborted by the caller"; break; }
            }
        }
        catch (OperationCanceledException) { stop = "aborted by the caller"; }
        return ms.ToArray();
    }

    HttpResponse Request(string verb, string url, byte[] data = null, string contentType = null, bool md5 = false, bool gzip = false)
    {
        var req = new HttpRequestMessage(new HttpMethod(verb), url);
        if (data != null)
        {
            if (gzip)
            {
                var ms = new MemoryStream();
                using (var gz = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionLevel.Optimal, true)) gz.Write(data);
                data = ms.ToArray();
            }
            req.Content = new ByteArrayContent(data);
            req.Content.Headers.TryAddWithoutValidation("Content-Type", string.IsNullOrEmpty(contentType) ? "application/octet-stream" : contentType);
            if (gzip) req.Content.Headers.ContentEncoding.Add("gzip");
            if (md5) req.Content.Headers.ContentMD5 = MD5.HashData(data);
        }
        // The quick headers go with the body-less calls (the Quick... and Download... requests).
        else foreach (var kv in quickHeaders) req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
        return Send(req);
    }

    /// <summary>A GET whose status must be a success; the failure text names the status.</summary>
    HttpResponse Get(string url, string verb = "GET")
    {
        var r = Request(verb, url);
        if (r == null) return null;
        return r.StatusCode is >= 200 and < 300 ? r : Fail<HttpResponse>("status " + r.StatusCode + " " + r.StatusText + " from " + url);
    }

    static string Ctype(string contentType, string charset) =>
        string.IsNullOrEmpty(charset) || contentType.Contains("charset=", StringComparison.OrdinalIgnoreCase) ? contentType : contentType + "; charset=" + charset;

    // GET forms. Each request call runs on a background thread when UseBgThread is on (see Bg).
    public string QuickGetStr(string url) => Bg(() => Get(url)?.BodyStr);
    public bool QuickGet(string url, ByteData outData)
    {
        // Started in the background, the bytes go to the Bg results only: the caller's buffer is freed when this call returns.
        var into = UseBgThread && !OnBg ? new ByteData() : outData;
        return Bg(() => Get(url) is { } r && (into.Data = r.Data) != null, into);
    }
    public HttpResponse QuickGetObj(string url) => Bg(() => Request("GET", url));
    public HttpResponse GetHead(string url) => Bg(() => Request("HEAD", url));
    public bool QuickGetSb(string url, StringBuilder sbContent) => Bg(() => Get(url) is { } r && sbContent.SetString(r.BodyStr));
    public bool QuickGetBd(string url, BinData binData) => Bg(() => Get(url) is { } r && binData.LoadBinary(r.Data));
    public bool DownloadBd(string url, BinData binData) => QuickGetBd(url, binData);
    public bool DownloadSb(string url, string charset, StringBuilder sb) => Bg(() => Get(url) is { } r && sb.SetString(Codec.Charset(charset).GetString(r.Data)));
    public bool Download(string url, string localFilePath) => Bg(() => Get(url) is { } r && r.SaveBodyBinary(localFilePath));

    public bool DownloadAppend(string url, string filename) => Bg(() =>
    {
        if (Get(url) is not { } r) return false;
        using var f = new FileStream(filename, FileMode.Append);
        f.Write(r.Data);
        return true;
    });

    /// <summary>Fetches what the local file lacks with a Range header and appends it.</summary>
    public bool ResumeDownload(string url, string targetFilename) => Bg(() =>
    {
        long have = File.Exists(targetFilename) ? new FileInfo(targetFilename).Length : 0;
        var req = new HttpRequestMessage(HttpMethod.Get, url);
        if (have > 0) req.Headers.Range = new RangeHeaderValue(have, null);
        if (Send(req) is not { } r) return false;
        if (r.StatusCode == 416) return true;
        if (r.StatusCode is not (200 or 206)) return Fail("status " + r.StatusCode + " from " + url);
        using var f = new FileStream(targetFilename, r.StatusCode == 206 ? FileMode.Append : FileMode.Create);
        f.Write(r.Data);
        return true;
    });

    public string DownloadHash(string url, string hashAlgorithm, string encoding) => Bg(() =>
    {
        if (Get(url) is not { } r) return null;
        byte[] h = hashAlgorithm.ToLowerInvariant().Replace("-", "") switch
        {
            "md5" => MD5.HashData(r.Data), "sha1" => SHA1.HashData(r.Data), "sha384" => SHA384.HashData(r.Data),
            "sha512" => SHA512.HashData(r.Data), "sha256" => SHA256.HashData(r.Data), _ => null,
        };
        return h == null ? Fail<string>("unsupported hash algorithm " + hashAlgorithm) : Codec.Encode(h, encoding);
    });

    // Requests with a body, returning the response object.
    public HttpResponse PBinary(string verb, string url, byte[] byteData, string contentType, bool md5, bool gzip) => Bg(() => Request(verb, url, byteData ?? Array.Empty<byte>(), contentType, md5, gzip));
    public HttpResponse PBinaryBd(string verb, string url, BinData data, string contentType, bool md5, bool gzip) => PBinary(verb, url, data.Data, contentType, md5, gzip);
    public HttpResponse PText(string verb, string url, string textData, string charset, string contentType, bool md5, bool gzip) =>
        Bg(() => Request(verb, url, Codec.Charset(string.IsNullOrEmpty(charset) ? "utf-8" : charset).GetBytes(textData ?? ""), Ctype(contentType, charset), md5, gzip));
    public HttpResponse PTextSb(string verb, string url, StringBuilder textData, string charset, string contentType, bool md5, bool gzip) =>
        PText(verb, url, textData.Text.ToString(), charset, contentType, md5, gzip);
    public HttpResponse PostJson(string url, string jsonText) => PostJson2(url, "application/json", jsonText);
    public HttpResponse PostJson2(string url, string contentType, string jsonText) => Bg(() => Request("POST", url, Encoding.UTF8.GetBytes(jsonText ?? ""), contentType));
    public HttpResponse PostJson3(string url, string contentType, JsonObject json) => PostJson2(url, contentType, json.Obj.ToJsonString());
    public HttpResponse PostXml(string endpointUrl, string xmlContent, string xmlCharset) => PText("POST", endpointUrl, xmlContent, xmlCharset, "application/xml", false, false);
    public HttpResponse PostUrlEncoded(string url, HttpRequest req) => Bg(() =>
    {
        var msg = req.ToMessage(url);
        var q = req.GetUrlEncodedParams();
        msg.Method = HttpMethod.Post;
        msg.RequestUri = new Uri(url);
        msg.Content = new ByteArrayContent(Encoding.ASCII.GetBytes(q));
        msg.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
        return Send(msg);
    });
    public HttpResponse SynchronousRequest(string domain, int port, bool ssl, HttpRequest req) =>
        Bg(() => Send(req.ToMessage((ssl ? "https://" : "http://") + (domain.Contains(':') && !domain.StartsWith('[') ? "[" + domain + "]" : domain) + ":" + port)));

    // Requests with a body, returning the response body as a string (null on a failure status).
    string Text(HttpResponse r) => r == null ? null : r.StatusCode < 400 ? r.BodyStr : Fail<string>("status " + r.StatusCode + " " + r.StatusText);
    public string PostBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip) => Bg(() => Text(PBinary("POST", url, byteData, contentType, md5, gzip)));
    public string PutBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip) => Bg(() => Text(PBinary("PUT", url, byteData, contentType, md5, gzip)));
    public string PutText(string url, string textData, string charset, string contentType, bool md5, bool gzip) => Bg(() => Text(PText("PUT", url, textData, charset, contentType, md5, gzip)));
    public string QuickPutStr(string url) => Bg(() => Text(Request("PUT", url)));
    public string QuickDeleteStr(string url) => Bg(() => Text(Request("DELETE", url)));
    public string XmlRpc(string urlEndpoint, string xmlIn) => Bg(() => Text(PText("POST", urlEndpoint, xmlIn, "utf-8", "text/xml", false, false)));
    public string XmlRpcPut(string urlEndpoint, string xmlIn) => Bg(() => Text(PText("PUT", urlEndpoint, xmlIn, "utf-8", "text/xml", false, false)));
}
