// Stand-in for the native library cyviLin-9_5_0: Http, GET and body-carrying requests over
// HttpClient, with Basic/challenge auth, custom headers, cookies kept between calls, redirects
// followed (or not) by hand so the HttpRedirect event fires, and the Http events.
using System.Net;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class Http : NObj
{
    public string Login { get; set; } = "";
    public string Password { get; set; } = "";
    public bool BasicAuth { get; set; }
    public string AuthToken { get; set; } = "";
    public string UserAgent { get; set; } = "";
    public string Accept { get; set; } = "*/*";
    public bool FollowRedirects { get; set; } = true;
    public bool SendCookies { get; set; } = true;
    public bool SaveCookies { get; set; } = true;
    public bool KeepResponseBody { get; set; }
    public bool RequireSslCertVerify { get; set; }
    public int ConnectTimeout { get; set; } = 30;
    public int ReadTimeout { get; set; } = 20;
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

    HttpClient Client()
    {
        var h = new SocketsHttpHandler { AllowAutoRedirect = false, UseCookies = false, AutomaticDecompression = DecompressionMethods.All };
        if (ConnectTimeout > 0) h.ConnectTimeout = TimeSpan.FromSeconds(ConnectTimeout);
        h.SslOptions.RemoteCertificateValidationCallback = (_, cert, chain, errors) => !RequireSslCertVerify || TrustedRoots.ValidateServer(cert, chain, errors);
        if (Login.Length > 0 && !BasicAuth) h.Credentials = new NetworkCredential(Login, Password);
        return new HttpClient(h) { Timeout = ReadTimeout > 0 ? TimeSpan.FromSeconds(ReadTimeout + Math.Max(ConnectTimeout, 0)) : Timeout.InfiniteTimeSpan };
    }

    /// <summary>
    /// Sends the request with this object's settings (auth, headers, cookies), follows redirects as
    /// FollowRedirects says, fires the Http events and reads the whole body. Returns null after Fail
    /// when the server can't be reached or the caller aborts; any HTTP status is a response.
    /// </summary>
    internal HttpResponse Send(HttpRequestMessage request)
    {
        var body = request.Content?.ReadAsByteArrayAsync().Result;
        var contentHeaders = request.Content?.Headers.ToList();
        WasRedirected = false;
        using var client = Client();
        for (int hops = 0; ; hops++)
        {
            var url = request.RequestUri;
            if (!request.Headers.Contains("User-Agent") && UserAgent.Length > 0) request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
            if (!request.Headers.Contains("Accept") && Accept.Length > 0) request.Headers.TryAddWithoutValidation("Accept", Accept);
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
            if (SendCookies && jar.GetCookieHeader(url) is { Length: > 0 } ck) request.Headers.TryAddWithoutValidation("Cookie", ck);
            LastHeader = request.Method + " " + url.PathAndQuery + " HTTP/1.1\r\n" + string.Concat(request.Headers.Concat(
                request.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()).Select(h => h.Key + ": " + string.Join(", ", h.Value) + "\r\n"));

            Fire("HttpBeginSend");
            HttpResponseMessage msg;
            try { msg = client.Send(request, HttpCompletionOption.ResponseHeadersRead); }
            catch (Exception e)
            {
                Fire("HttpEndSend", 0);
                ConnectFailReason = e.InnerException is System.Net.Sockets.SocketException se
                    ? se.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused ? 4 : 5 : e is TaskCanceledException ? 5 : 99;
                return Fail<HttpResponse>("request to " + url + " failed: " + (e.InnerException?.Message ?? e.Message));
            }
            Fire("HttpEndSend", 1);
            var resp = new HttpResponse { ClassName = "HttpResponse", StatusCode = (int)msg.StatusCode, StatusText = msg.ReasonPhrase ?? "", Domain = url.Host };
            foreach (var h in msg.Headers.Concat(msg.Content.Headers))
                foreach (var v in h.Value) resp.Fields.Add(new(h.Key, v));
            if (msg.Headers.TryGetValues("Set-Cookie", out var setCookies))
                foreach (var sc in setCookies)
                {
                    var one = new CookieContainer();
                    try { one.SetCookies(url, sc); } catch (CookieException) { continue; }
                    resp.Cookies.AddRange(one.GetAllCookies());
                    if (SaveCookies) jar.SetCookies(url, sc);
                }
            Fire("HttpBeginReceive");
            resp.Data = ReadBody(msg, out bool aborted);
            Fire("HttpEndReceive", aborted ? 0 : 1);
            if (aborted) return Fail<HttpResponse>("aborted by the caller while receiving " + url);

            LastStatus = resp.StatusCode;
            LastStatusText = resp.StatusText;
            LastResponseHeader = resp.Header;
            LastContentType = resp.GetHeaderField("Content-Type") ?? "";
            LastModDate = resp.GetHeaderField("Last-Modified") ?? "";
            LastResponseBody = KeepResponseBody ? resp.BodyStr : "";
            FinalRedirectUrl = url.ToString();
            resp.FinalRedirectUrl = WasRedirected ? url.ToString() : "";

            var loc = msg.Headers.Location;
            if (resp.StatusCode is not (301 or 302 or 303 or 307 or 308) || loc == null || !FollowRedirects || hops >= 20) return resp;
            var next = new Uri(url, loc);
            if (Fire("HttpRedirect", url.ToString(), next.ToString(), false)) return resp;
            bool keepBody = resp.StatusCode is 307 or 308;
            request = new HttpRequestMessage(keepBody ? request.Method : request.Method == HttpMethod.Head ? HttpMethod.Head : HttpMethod.Get, next);
            if (keepBody && body != null)
            {
                request.Content = new ByteArrayContent(body);
                foreach (var h in contentHeaders) request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            WasRedirected = true;
        }
    }

    /// <summary>Reads the response body in pieces, reporting PercentDone against Content-Length.</summary>
    byte[] ReadBody(HttpResponseMessage msg, out bool aborted)
    {
        aborted = false;
        long total = msg.Content.Headers.ContentLength ?? 0;
        using var s = msg.Content.ReadAsStream();
        var ms = new MemoryStream();
        var buf = new byte[16384];
        int n, last = -1;
        while ((n = s.Read(buf)) > 0)
        {
            ms.Write(buf, 0, n);
            if (total <= 0) continue;
            int pct = (int)(ms.Length * 100 / total);
            if (pct != last && (aborted = PercentDone(last = pct))) break;
        }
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

    // GET forms.
    public string QuickGetStr(string url) => Get(url)?.BodyStr;
    public bool QuickGet(string url, ByteData outData) => Get(url) is { } r && (outData.Data = r.Data) != null;
    public HttpResponse QuickGetObj(string url) => Request("GET", url);
    public HttpResponse GetHead(string url) => Request("HEAD", url);
    public bool QuickGetSb(string url, StringBuilder sbContent) => Get(url) is { } r && sbContent.SetString(r.BodyStr);
    public bool QuickGetBd(string url, BinData binData) => Get(url) is { } r && binData.LoadBinary(r.Data);
    public bool DownloadBd(string url, BinData binData) => QuickGetBd(url, binData);
    public bool DownloadSb(string url, string charset, StringBuilder sb) => Get(url) is { } r && sb.SetString(Codec.Charset(charset).GetString(r.Data));
    public bool Download(string url, string localFilePath) => Get(url) is { } r && r.SaveBodyBinary(localFilePath);

    public bool DownloadAppend(string url, string filename)
    {
        if (Get(url) is not { } r) return false;
        using var f = new FileStream(filename, FileMode.Append);
        f.Write(r.Data);
        return true;
    }

    /// <summary>Fetches what the local file lacks with a Range header and appends it.</summary>
    public bool ResumeDownload(string url, string targetFilename)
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
    }

    public string DownloadHash(string url, string hashAlgorithm, string encoding)
    {
        if (Get(url) is not { } r) return null;
        byte[] h = hashAlgorithm.ToLowerInvariant().Replace("-", "") switch
        {
            "md5" => MD5.HashData(r.Data), "sha1" => SHA1.HashData(r.Data), "sha384" => SHA384.HashData(r.Data),
            "sha512" => SHA512.HashData(r.Data), "sha256" => SHA256.HashData(r.Data), _ => null,
        };
        return h == null ? Fail<string>("unsupported hash algorithm " + hashAlgorithm) : Codec.Encode(h, encoding);
    }

    // Requests with a body, returning the response object.
    public HttpResponse PBinary(string verb, string url, byte[] byteData, string contentType, bool md5, bool gzip) => Request(verb, url, byteData ?? Array.Empty<byte>(), contentType, md5, gzip);
    public HttpResponse PBinaryBd(string verb, string url, BinData data, string contentType, bool md5, bool gzip) => PBinary(verb, url, data.Data, contentType, md5, gzip);
    public HttpResponse PText(string verb, string url, string textData, string charset, string contentType, bool md5, bool gzip) =>
        Request(verb, url, Codec.Charset(string.IsNullOrEmpty(charset) ? "utf-8" : charset).GetBytes(textData ?? ""), Ctype(contentType, charset), md5, gzip);
    public HttpResponse PTextSb(string verb, string url, StringBuilder textData, string charset, string contentType, bool md5, bool gzip) =>
        PText(verb, url, textData.Text.ToString(), charset, contentType, md5, gzip);
    public HttpResponse PostJson(string url, string jsonText) => PostJson2(url, "application/json", jsonText);
    public HttpResponse PostJson2(string url, string contentType, string jsonText) => Request("POST", url, Encoding.UTF8.GetBytes(jsonText ?? ""), contentType);
    public HttpResponse PostJson3(string url, string contentType, JsonObject json) => PostJson2(url, contentType, json.Obj.ToJsonString());
    public HttpResponse PostXml(string endpointUrl, string xmlContent, string xmlCharset) => PText("POST", endpointUrl, xmlContent, xmlCharset, "application/xml", false, false);
    public HttpResponse PostUrlEncoded(string url, HttpRequest req)
    {
        var msg = req.ToMessage(url);
        var q = req.GetUrlEncodedParams();
        msg.Method = HttpMethod.Post;
        msg.RequestUri = new Uri(url);
        msg.Content = new ByteArrayContent(Encoding.ASCII.GetBytes(q));
        msg.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
        return Send(msg);
    }
    public HttpResponse SynchronousRequest(string domain, int port, bool ssl, HttpRequest req) =>
        Send(req.ToMessage((ssl ? "https://" : "http://") + (domain.Contains(':') && !domain.StartsWith('[') ? "[" + domain + "]" : domain) + ":" + port));

    // Requests with a body, returning the response body as a string (null on a failure status).
    string Text(HttpResponse r) => r == null ? null : r.StatusCode < 400 ? r.BodyStr : Fail<string>("status " + r.StatusCode + " " + r.StatusText);
    public string PostBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip) => Text(PBinary("POST", url, byteData, contentType, md5, gzip));
    public string PutBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip) => Text(PBinary("PUT", url, byteData, contentType, md5, gzip));
    public string PutText(string url, string textData, string charset, string contentType, bool md5, bool gzip) => Text(PText("PUT", url, textData, charset, contentType, md5, gzip));
    public string QuickPutStr(string url) => Text(Request("PUT", url));
    public string QuickDeleteStr(string url) => Text(Request("DELETE", url));
    public string XmlRpc(string urlEndpoint, string xmlIn) => Text(PText("POST", urlEndpoint, xmlIn, "utf-8", "text/xml", false, false));
    public string XmlRpcPut(string urlEndpoint, string xmlIn) => Text(PText("PUT", urlEndpoint, xmlIn, "utf-8", "text/xml", false, false));
}
