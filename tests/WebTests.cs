/*
 * Integration tests that drive the library's HTTP, REST, WebSocket, multipart upload, web crawler
 * and RSS clients against a local WebServer fixture. Each test either registers a fixed page with
 * srv.Page or calls an echo or upload endpoint. Those endpoints reply with JSON describing what
 * they received, and the test then checks the client's wire output against that JSON. The fixture
 * is shared by every test in the class, so pages added by one test stay visible to the others. One
 * test activates process-wide trusted roots, which is why the class joins a named collection.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Chilkat;
using Xunit;

namespace Security.Tests;

// Activates a process-wide TrustedRoots list: kept from running alongside the other class that does.
[Collection("Active TrustedRoots")]
public class WebTests : IClassFixture<WebServer>
{
    /// <summary>
    /// Fixture injected by xUnit once per class; it exposes Url, TlsUrl, Port and CertDer, and Page
    /// registers a path with its content type and body.
    /// </summary>
    readonly WebServer srv;
    public WebTests(WebServer srv) => this.srv = srv;

    /// <summary>
    /// Parses the JSON the echo and upload endpoints return.
    /// </summary>
    static JsonElement Json(string s) => JsonDocument.Parse(s).RootElement;
    /// <summary>
    /// Looks a header up by the exact name given, which is always lower-case in these tests.
    /// Returns null when the header is absent, so a test can assert that a header was not sent, as
    /// with the cookie check below.
    /// </summary>
    static string Hdr(JsonElement echo, string name) => echo.GetProperty("headers").TryGetProperty(name, out var v) ? v.GetString() : null;

    /// <summary>A port on 127.0.0.1 where nothing listens.</summary>
    internal static int ClosedPort()
    {
        // Port 0 lets the operating system choose a free loopback port.
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int p = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        // Stopping the listener releases the port, so a later connect to it is refused, which the
        // callers assert.
        l.Stop();
        return p;
    }

    /// <summary>
    /// Reads one UTF-8 page through every GET form the client offers and expects the same text or
    /// bytes from each. The non-ASCII letter checks that the declared charset is honoured.
    /// </summary>
    [Fact]
    public void Http_get_to_string_bytes_file_and_response()
    {
        var text = "line one\nλ two\n";
        srv.Page("/get.txt", "text/plain; charset=utf-8", text);
        var http = new Http();
        var url = srv.Url + "/get.txt";
        Assert.Equal(text, http.QuickGetStr(url));
        Assert.Equal(Encoding.UTF8.GetBytes(text), http.QuickGet(url));
        var path = Path.GetTempFileName();
        Assert.True(http.Download(url, path));
        Assert.Equal(text, File.ReadAllText(path));
        var sb = new Chilkat.StringBuilder();
        Assert.True(http.QuickGetSb(url, sb));
        Assert.Equal(text, sb.GetAsString());
        // The final true makes the comparison ignore case, since Convert.ToHexString gives
        // upper-case hex and the library's casing is not assumed.
        Assert.Equal(Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))), http.DownloadHash(url, "sha256", "hex"), true);

        var resp = http.QuickGetObj(url);
        Assert.Equal(200, resp.StatusCode);
        Assert.Equal("text/plain; charset=utf-8", resp.GetHeaderField("Content-Type"));
        Assert.Equal("utf-8", resp.Charset);
        Assert.Equal(text, resp.BodyStr);
        // Body.Length counts bytes, so the two-byte UTF-8 letter makes it one more than the
        // string's character count.
        Assert.Equal(Encoding.UTF8.GetByteCount(text), resp.Body.Length);
        Assert.Equal(200, http.LastStatus);

        // The async call only builds a task. Run starts it, Wait blocks for up to 10 seconds, and
        // LoadTaskResult copies the finished response into a new object.
        var task = http.QuickGetObjAsync(url);
        Assert.True(task.Run());
        Assert.True(task.Wait(10000));
        var fromTask = new HttpResponse();
        Assert.True(fromTask.LoadTaskResult(task));
        Assert.Equal(text, fromTask.BodyStr);
    }
    /// <summary>
    /// One client sends several requests in turn, so its settings carry over between them:
    /// credentials, the X-Trace header, callbacks and cookies.
    /// </summary>
    [Fact]
    public void Http_requests_send_bodies_auth_headers_and_keep_cookies()
    {
        // With BasicAuth set, the Authorization header goes out on the first request without
        // waiting for a 401, as the echo check below shows.
        var http = new Http { Login = "ann", Password = "s3cret", BasicAuth = true };
        http.SetRequestHeader("X-Trace", "t1");
        int begins = 0, ends = 0;
        var pcts = new List<int>();
        // Each callback fires once per request, so after the single PostJson both counters read 1
        // and the last progress value is 100.
        Http.HttpBeginSend onBegin = () => begins++;
        Http.HttpEndReceive onEnd = ok => { if (ok) ends++; };
        Http.PercentDone onPct = (int p, out bool abort) => { pcts.Add(p); abort = false; };
        http.setHttpBeginSendCb(onBegin);
        http.setHttpEndReceiveCb(onEnd);
        http.setPercentDoneCb(onPct);

        var echo = Json(http.PostJson(srv.Url + "/echo/json", "{\"a\":1}").BodyStr);
        Assert.Equal("POST", echo.GetProperty("method").GetString());
        Assert.Equal("{\"a\":1}", echo.GetProperty("body").GetString());
        Assert.Equal("application/json", Hdr(echo, "content-type"));
        Assert.Equal("t1", Hdr(echo, "x-trace"));
        Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("ann:s3cret")), Hdr(echo, "authorization"));
        Assert.Equal(1, begins);
        Assert.Equal(1, ends);
        Assert.Equal(100, pcts.Last());

        // PText with Content-MD5 and a gzip body, PBinary, XML.
        var resp = http.PText("PUT", srv.Url + "/echo/t", "héllo", "utf-8", "text/plain", true, true);
        // The echo endpoint returns the raw body bytes base64-encoded in "b64", so the client's
        // compression can be undone and checked here.
        echo = Json(resp.BodyStr);
        var sent = Convert.FromBase64String(echo.GetProperty("b64").GetString());
        using (var gz = new System.IO.Compression.GZipStream(new MemoryStream(sent), System.IO.Compression.CompressionMode.Decompress))
        using (var sr = new StreamReader(gz)) Assert.Equal("héllo", sr.ReadToEnd());
        Assert.Equal("gzip", Hdr(echo, "content-encoding"));
        // The Content-MD5 is compared with the hash of the bytes actually sent, which are the
        // compressed bytes rather than the original text.
        Assert.Equal(Convert.ToBase64String(MD5.HashData(sent)), Hdr(echo, "content-md5"));
        Assert.Equal("text/plain; charset=utf-8", Hdr(echo, "content-type"));
        echo = Json(http.PBinary("PATCH", srv.Url + "/echo/b", new byte[] { 0, 1, 255 }, "application/x-bin", false, false).BodyStr);
        // Comparing tuples checks the method and the base64 echo of the three raw bytes in one
        // assertion.
        Assert.Equal(("PATCH", "AAH/"), (echo.GetProperty("method").GetString(), echo.GetProperty("b64").GetString()));
        Assert.Equal("<r/>", Json(http.PostXml(srv.Url + "/echo/x", "<r/>", "utf-8").BodyStr).GetProperty("body").GetString());

        // HttpRequest: url-encoded form, then a GET with parameters in the query.
        var req = new HttpRequest();
        // A space is encoded as %20 and the ampersand as %26, so "a b&c" becomes "a%20b%26c". The
        // parameters keep the order in which they were added.
        req.AddParam("q", "a b&c");
        req.AddParam("n", "2");
        echo = Json(http.PostUrlEncoded(srv.Url + "/echo/form", req).BodyStr);
        Assert.Equal("q=a%20b%26c&n=2", echo.GetProperty("body").GetString());
        Assert.Equal("application/x-www-form-urlencoded", Hdr(echo, "content-type"));
        // After UseGet the same parameters move from the body into the query string, as the url
        // assertion shows. Path takes only the path, because the host and port are passed to
        // SynchronousRequest separately.
        req.UseGet();
        req.Path = "/echo/sync";
        req.AddHeader("X-Req", "r1");
        resp = http.SynchronousRequest("127.0.0.1", srv.Port, false, req);
        echo = Json(resp.BodyStr);
        Assert.Equal("/echo/sync?q=a%20b%26c&n=2", echo.GetProperty("url").GetString());
        Assert.Equal("r1", Hdr(echo, "x-req"));
        var up = new HttpRequest();
        up.UsePostMultipartForm();
        up.Path = "/upload";
        up.AddParam("kind", "notes");
        Assert.True(up.AddStringForUpload("file", "n.txt", "some notes", "utf-8"));
        // The upload endpoint answers with the parsed multipart form: named fields under "fields"
        // and parts with a file name under "files".
        var form = Json(http.SynchronousRequest("127.0.0.1", srv.Port, false, up).BodyStr);
        Assert.Equal("notes", form.GetProperty("fields").GetProperty("kind").GetString());
        Assert.Equal(("n.txt", "some notes"), (form.GetProperty("files")[0].GetProperty("fileName").GetString(), form.GetProperty("files")[0].GetProperty("text").GetString()));

        // Cookies the server sets are read from the response and sent back on the next call.
        resp = http.QuickGetObj(srv.Url + "/setcookie?name=sid&value=abc123");
        // The cookie's domain is taken from the host that set it, here 127.0.0.1.
        Assert.Equal(1, resp.NumCookies);
        Assert.Equal(("sid", "abc123", "127.0.0.1"), (resp.GetCookieName(0), resp.GetCookieValue(0), resp.GetCookieDomain(0)));
        // The cookie comes back automatically only on the client that received it; the fresh
        // client on the next line sends no Cookie header.
        Assert.Equal("sid=abc123", Hdr(Json(http.QuickGetStr(srv.Url + "/echo/c")), "cookie"));
        Assert.Null(Hdr(Json(new Http().QuickGetStr(srv.Url + "/echo/c")), "cookie"));
    }

    [Fact]
    public void Http_challenge_auth_404_refused_and_redirects()
    {
        // Without BasicAuth the credentials answer the server's 401 challenge.
        var http = new Http { Login = "bob", Password = "pw" };
        // The /basic endpoint echoes the request once it is authorised, and an Http with no
        // credentials gets the 401 itself.
        Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("bob:pw")), Hdr(Json(http.QuickGetStr(srv.Url + "/basic")), "authorization"));
        Assert.Equal(401, new Http().QuickGetObj(srv.Url + "/basic").StatusCode);

        // A 404 makes the string and download helpers fail, returning null or false. LastStatus
        // and LastErrorText still record the status.
        Assert.Null(http.QuickGetStr(srv.Url + "/missing"));
        Assert.Equal(404, http.LastStatus);
        Assert.Contains("404", http.LastErrorText);
        Assert.False(http.Download(srv.Url + "/missing", Path.GetTempFileName()));
        var resp = http.QuickGetObj(srv.Url + "/missing");
        // QuickGetObj counts any HTTP response as success and hands back the 404 response object;
        // only a transport failure makes it return null.
        Assert.True(http.LastMethodSuccess);
        Assert.Equal(404, resp.StatusCode);

        // A port with no listener gives null, and the error text mentions the refused connection.
        Assert.Null(http.QuickGetObj("http://127.0.0.1:" + ClosedPort() + "/"));
        Assert.False(http.LastMethodSuccess);
        Assert.Contains("refused", http.LastErrorText, StringComparison.OrdinalIgnoreCase);

        srv.Page("/target.txt", "text/plain", "landed");
        var hops = new List<string>();
        // The callback receives absolute URLs: the relative Location "/target.txt" has been
        // resolved against the server URL. Setting abort to false lets the redirect go ahead.
        Http.HttpRedirect onRedirect = (string from, string to, out bool abort) => { hops.Add(from + " -> " + to); abort = false; };
        http.setHttpRedirectCb(onRedirect);
        Assert.Equal("landed", http.QuickGetStr(srv.Url + "/redirect?to=/target.txt"));
        Assert.True(http.WasRedirected);
        Assert.Equal(srv.Url + "/target.txt", http.FinalRedirectUrl);
        Assert.Equal(new[] { srv.Url + "/redirect?to=/target.txt -> " + srv.Url + "/target.txt" }, hops);

        // With redirects off, the 302 comes back as the response. QuickGetStr returns null for it
        // as it does for the 404, and the redirect callback is not called again, so hops still has
        // one entry.
        http.FollowRedirects = false;
        resp = http.QuickGetObj(srv.Url + "/redirect?to=/target.txt");
        Assert.Equal(302, resp.StatusCode);
        Assert.Equal("/target.txt", resp.GetHeaderField("Location"));
        Assert.Null(http.QuickGetStr(srv.Url + "/redirect?to=/target.txt"));
        Assert.Single(hops);
    }

    [Fact]
    public void Https_with_the_test_certificate()
    {
        srv.Page("/tls.txt", "text/plain", "secure");
        var http = new Http();
        // A default client accepts the test certificate without verifying it. Turning on
        // RequireSslCertVerify makes the same request fail, because the certificate is not yet
        // trusted.
        Assert.Equal("secure", http.QuickGetStr(srv.TlsUrl + "/tls.txt"));
        http.RequireSslCertVerify = true;
        Assert.Null(http.QuickGetStr(srv.TlsUrl + "/tls.txt"));

        // Trusted once its certificate is an active trusted root.
        var root = new Cert();
        Assert.True(root.LoadFromBinary(srv.CertDer));
        var roots = new TrustedRoots();
        Assert.True(roots.AddCert(root));
        // Activation is process-wide, so the finally block deactivates the roots even when the
        // assertion fails. Otherwise later TLS tests would run with this root trusted.
        Assert.True(roots.Activate());
        try { Assert.Equal("secure", http.QuickGetStr(srv.TlsUrl + "/tls.txt")); }
        finally { roots.Deactivate(); }
        // A server whose key is not in TlsPinSet is refused; SslProtocol picks the version.
        var pinned = new Http { TlsPinSet = Convert.ToBase64String(new byte[32]) };
        Assert.Null(pinned.QuickGetStr(srv.TlsUrl + "/tls.txt"));
        Assert.Contains("is not in TlsPinSet", pinned.LastErrorText);
        var tls12 = new Http { SslProtocol = "TLS 1.2" };
        // TlsVersion reports the version that was negotiated, checked in the same tuple as the
        // page text.
        Assert.Equal(("secure", "Tls12"), (tls12.QuickGetStr(srv.TlsUrl + "/tls.txt"), tls12.TlsVersion));
    }

    [Fact]
    public void Rest_full_and_two_step_requests()
    {
        // A Rest object keeps one connection plus its headers and query parameters, and these
        // apply to every request until they are cleared or removed.
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", srv.Port, false, true));
        rest.AddHeader("Content-Type", "application/json");
        rest.AddHeader("X-Api", "k1");
        rest.AddQueryParam("page", "2 of 3");
        var echo = Json(rest.FullRequestString("POST", "/echo/items", "{\"x\":true}"));
        Assert.Equal(200, rest.ResponseStatusCode);
        Assert.Equal("application/json", rest.ResponseHdrByName("content-type"));
        // Query parameters go through the same %20 encoding, so "2 of 3" becomes "2%20of%203".
        Assert.Equal("/echo/items?page=2%20of%203", echo.GetProperty("url").GetString());
        Assert.Equal("{\"x\":true}", echo.GetProperty("body").GetString());
        Assert.Equal(("application/json", "k1"), (Hdr(echo, "content-type"), Hdr(echo, "x-api")));

        rest.ClearAllQueryParams();
        rest.RemoveHeader("Content-Type");
        Assert.True(rest.SetAuthBasic("u", "p"));
        // The two-step form must run in this order. Send the request, read the header, which
        // returns the status code, and only then read the body.
        Assert.True(rest.SendReqBinaryBody("PUT", "/echo/bin", new byte[] { 9, 8, 7 }));
        Assert.Equal(200, rest.ReadResponseHeader());
        echo = Json(Encoding.UTF8.GetString(rest.ReadRespBodyBinary()));
        Assert.Equal(("PUT", "CQgH"), (echo.GetProperty("method").GetString(), echo.GetProperty("b64").GetString()));
        Assert.Equal("Basic dTpw", Hdr(echo, "authorization"));

        // A Stream's source as the request body, the response body to a Stream's sink.
        var src = Path.GetTempFileName();
        File.WriteAllBytes(src, new byte[] { 1, 2, 3, 4 });
        var sink = Path.GetTempFileName();
        Assert.True(rest.SendReqStreamBody("POST", "/echo/stream", new Chilkat.Stream { SourceFile = src }));
        Assert.True(rest.ReadRespBodyStream(new Chilkat.Stream { SinkFile = sink }, false));
        // The sink file receives the echo JSON, whose "b64" holds the four bytes streamed from the
        // source file.
        Assert.Equal("AQIDBA==", Json(File.ReadAllText(sink)).GetProperty("b64").GetString());

        var sb = new Chilkat.StringBuilder();
        Assert.True(rest.FullRequestNoBodySb("GET", "/missing", sb));
        Assert.Equal(404, rest.ResponseStatusCode);
        // FullRequestNoBodySb has already read the whole response, so no response is pending and
        // ReadResponseHeader returns -1.
        Assert.Equal(-1, rest.ReadResponseHeader());

        srv.Page("/tls.txt", "text/plain", "secure");
        // Connect reuses the same Rest object on a new TLS connection; the third argument turns
        // TLS on.
        Assert.True(rest.Connect("127.0.0.1", new Uri(srv.TlsUrl).Port, true, false));
        Assert.Equal("secure", rest.FullRequestNoBody("GET", "/tls.txt"));
        Assert.True(rest.Disconnect(100));

        // The numeric reason and the null result of the next request are checked only as observed
        // values.
        Assert.False(rest.Connect("127.0.0.1", ClosedPort(), false, false));
        Assert.Equal(4, rest.ConnectFailReason);
        Assert.Null(rest.FullRequestNoBody("GET", "/"));
    }
    [Fact]
    public void WebSocket_over_Rest_text_binary_ping_and_close()
    {
        var rest = new Rest();
        // The connection is opened by Rest and then taken over by WebSocket. UseConnection and
        // AddClientHeaders must come before the upgrade GET, and ValidateServerHandshake must come
        // after its 101 reply.
        Assert.True(rest.Connect("127.0.0.1", srv.Port, false, false));
        var ws = new WebSocket();
        Assert.True(ws.UseConnection(rest));
        Assert.True(ws.AddClientHeaders());
        rest.FullRequestNoBody("GET", "/ws");
        Assert.Equal(101, rest.ResponseStatusCode);
        Assert.True(ws.ValidateServerHandshake());

        // The text is sent as two frames, the first not final. The loop reads frames until
        // FinalFrame and appends each payload to the same builder, rebuilding "héllo world".
        Assert.True(ws.SendFrame("héllo ", false));
        Assert.True(ws.SendFrame("world", true));
        var got = new Chilkat.StringBuilder();
        do
        {
            Assert.True(ws.ReadFrame());
            Assert.True(ws.GetFrameDataSb(got));
        } while (!ws.FinalFrame);
        Assert.Equal("héllo world", got.GetAsString());

        var bd = new BinData();
        // Casting 0..299 to byte wraps at 256, giving 300 bytes that repeat 0..255 and then 0..43.
        bd.AppendBinary(Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
        // Nothing is pending before the send. SpinUntil then waits up to 5 seconds for the
        // server's echo to arrive.
        Assert.False(ws.PollDataAvailable());
        Assert.True(ws.SendFrameBd(bd, true));
        Assert.True(SpinWait.SpinUntil(ws.PollDataAvailable, 5000));
        Assert.True(ws.ReadFrame());
        Assert.Equal(("Binary", 300), (ws.FrameOpcode, ws.FrameDataLen));
        var back = new BinData();
        Assert.True(ws.GetFrameDataBd(back));
        Assert.True(back.ContentsEqual(bd));

        Assert.True(ws.SendPing("p1"));
        Assert.True(ws.ReadFrame());
        // The server answers the ping with a pong that carries the same payload.
        Assert.Equal(("Pong", "p1"), (ws.FrameOpcode, ws.GetFrameData()));

        Assert.True(ws.SendClose(true, 1000, "done"));
        Assert.True(ws.ReadFrame());
        Assert.True(ws.CloseReceived);
        // The server's close reply is read as a frame, and its reason starts with "bye " in front
        // of the reason sent. After the close, ReadFrame fails; the fail reason is checked only as
        // an observed value.
        Assert.Equal((1000, "bye done"), (ws.CloseStatusCode, ws.CloseReason));
        Assert.False(ws.ReadFrame());
        Assert.Equal(2, ws.ReadFrameFailReason);

        // A plain page gives no 101, so the handshake is refused.
        Assert.True(rest.Connect("127.0.0.1", srv.Port, false, false));
        ws.UseConnection(rest);
        ws.AddClientHeaders();
        rest.FullRequestNoBody("GET", "/echo/notws");
        Assert.False(ws.ValidateServerHandshake());
    }

    [Fact]
    public void Upload_files_fields_and_headers_as_multipart()
    {
        // A unique name is used because the file name itself is checked against what the server
        // received.
        var file = Path.Combine(Path.GetTempPath(), "up-" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllText(file, new string('x', 200000) + "end");
        // The file holds 200003 bytes. At 50000 bytes per chunk the file data alone fills more
        // than four chunks, which matches the assertion below that expects at least four progress
        // reports ending at 100.
        var up = new Upload { Hostname = "127.0.0.1", Port = srv.Port, Path = "/upload", ChunkSize = 50000 };
        up.AddFileReference("doc", file);
        up.AddParam("title", "Report 1");
        up.AddCustomHeader("X-Custom", "c1");
        var pcts = new List<int>();
        Upload.PercentDone onPct = (int p, out bool abort) => { pcts.Add(p); abort = false; };
        up.setPercentDoneCb(onPct);
        Assert.True(up.BlockingUpload());
        Assert.Equal(200, up.ResponseStatus);
        Assert.True(up.UploadSuccess);
        Assert.Contains("application/json", up.ResponseHeader);
        var r = Json(Encoding.UTF8.GetString(up.ResponseBody));
        Assert.Equal("Report 1", r.GetProperty("fields").GetProperty("title").GetString());
        Assert.Equal("c1", r.GetProperty("custom").GetString());
        var f = r.GetProperty("files")[0];
        Assert.Equal(("doc", Path.GetFileName(file), File.ReadAllText(file)), (f.GetProperty("name").GetString(), f.GetProperty("fileName").GetString(), f.GetProperty("text").GetString()));
        Assert.True(pcts.Count >= 4);
        Assert.Equal(100, pcts.Last());
        // Every byte of the request counted in TotalUploadSize must have been sent.
        Assert.Equal(up.TotalUploadSize, up.NumBytesSent);

        up.ClearFileReferences();
        // With no file references left, UploadToMemory still sends the title field and returns the
        // server's reply body.
        Assert.Equal("Report 1", Json(Encoding.UTF8.GetString(up.UploadToMemory())).GetProperty("fields").GetProperty("title").GetString());
        // Pointing at the TLS port with Ssl set makes the pin set apply. The server's key does not
        // match it, so the upload fails with the pin error.
        var pinned = new Upload { Hostname = "127.0.0.1", Port = new Uri(srv.TlsUrl).Port, Ssl = true, Path = "/upload", TlsPinSet = Convert.ToBase64String(new byte[32]) };
        Assert.False(pinned.BlockingUpload());
        Assert.Contains("is not in TlsPinSet", pinned.LastErrorText);
        // Its key is RSA: an ECDSA suite alone can't agree.
        (pinned.TlsPinSet, pinned.SslAllowedCiphers) = ("", "TLS_ECDHE_ECDSA_WITH_AES_128_GCM_SHA256");
        pinned.AddParam("title", "Report 3");
        Assert.False(pinned.BlockingUpload());

        // Aborting from PercentDone fails the upload; a missing file or a refused port fails it too.
        onPct = (int p, out bool abort) => abort = true;
        up.setPercentDoneCb(onPct);
        up.AddFileReference("doc", file);
        Assert.False(up.BlockingUpload());
        Assert.Contains("abort", up.LastErrorText);
        // The new reference to a file that does not exist is added on top of the first one, and
        // the upload fails.
        up.AddFileReference("other", file + ".missing");
        Assert.False(up.BlockingUpload());
        var refused = new Upload { Hostname = "127.0.0.1", Port = ClosedPort(), Path = "/upload" };
        // BeginUpload only starts a background upload and returns true. The refused connection
        // shows up later, as UploadSuccess being false once UploadInProgress clears.
        Assert.True(refused.BeginUpload());
        while (refused.UploadInProgress) Thread.Sleep(10);
        Assert.False(refused.UploadSuccess);
    }

    [Fact]
    public void Upload_aborted_in_the_background_leaves_no_abort_to_stop_the_next_upload()
    {
        // The test checks that an abort only stops the upload it was aimed at. The next blocking
        // upload and the next background upload must still succeed.
        var up = new Upload { Hostname = "127.0.0.1", Port = srv.Port, Path = "/upload" };
        up.AddParam("title", "Report 2");
        // The upload waits in PercentDone until the abort was asked.
        using var asked = new ManualResetEventSlim();
        // The callback blocks until the event is set, which keeps the background upload running
        // while AbortUpload is called.
        Upload.PercentDone onPct = (int p, out bool abort) => { asked.Wait(); abort = false; };
        up.setPercentDoneCb(onPct);
        Assert.True(up.BeginUpload());
        // The abort is requested while the upload is known to be in progress; only then is the
        // callback released.
        up.AbortUpload();
        asked.Set();
        while (up.UploadInProgress) Thread.Sleep(10);
        Assert.Contains("aborted", up.LastErrorText);
        Assert.True(up.BlockingUpload(), up.LastErrorText);
        // AbortUpload is called while no upload is running, and the background upload that follows
        // must still succeed.
        up.AbortUpload();
        Assert.True(up.BeginUpload());
        while (up.UploadInProgress) Thread.Sleep(10);
        Assert.True(up.UploadSuccess, up.LastErrorText);
        // Keeps the delegate reachable until every upload that uses it has finished.
        GC.KeepAlive(onPct);
    }

    [Fact]
    public void Spider_crawls_the_site_and_keeps_outbound_and_failed_links()
    {
        // The robots file forbids /private, so the /private link is never crawled. The *.pdf avoid
        // pattern skips the pdf link the same way.
        srv.Page("/robots.txt", "text/plain", "User-agent: *\nDisallow: /private\n");
        srv.Page("/site/index.html", "text/html", "<html><head><title>Home &amp; more</title><meta name=\"Description\" content=\"start page\"></head><body>" +
            "<a href=\"a.html\">A</a> <a href=\"/site/b.html#top\">B</a> <a href=\"http://example.com/x\">out</a> <a href=\"/private/p.html\">p</a>" +
            " <a href=\"/site/skip.pdf\">pdf</a> <a href=\"mailto:me@example.com\">m</a></body></html>");
        // gone.html has no registered page, so it ends up in the failed list. The off-site links
        // are recorded as outbound links and are not crawled.
        srv.Page("/site/a.html", "text/html", "<a href=\"index.html\">home</a><a href=\"gone.html\">gone</a><a href=\"https://other.example.org/\">o</a>");
        srv.Page("/site/b.html", "text/html", "<title>B</title><a href=\"http://example.com/x\">dup</a>");
        var sp = new Spider();
        // The crawl is limited to this host and port; links to any other host are treated as
        // outbound.
        sp.Initialize("127.0.0.1:" + srv.Port);
        sp.AddUnspidered(srv.Url + "/site/index.html");
        sp.AddAvoidPattern("*.pdf");
        Assert.Contains("Disallow: /private", sp.FetchRobotsText());
        Assert.True(sp.CrawlNext());
        // The title's &amp; is decoded to "&", and the description comes from the meta tag.
        Assert.Equal(("Home & more", "start page"), (sp.LastHtmlTitle, sp.LastHtmlDescription));
        while (sp.NumUnspidered > 0) sp.CrawlNext();

        string[] List(int n, Func<int, string> get) => Enumerable.Range(0, n).Select(get).ToArray();
        // URLs are crawled in the order they were found. "/site/b.html#top" loses its fragment and
        // counts as b.html. index.html, linked again from a.html, is not crawled twice.
        Assert.Equal(new[] { "/site/index.html", "/site/a.html", "/site/b.html" }.Select(p => srv.Url + p), List(sp.NumSpidered, sp.GetSpideredUrl));
        Assert.Equal(new[] { srv.Url + "/site/gone.html" }, List(sp.NumFailed, sp.GetFailedUrl));
        // example.com/x is linked twice but listed once. The mailto link appears in neither list.
        Assert.Equal(new[] { "http://example.com/x", "https://other.example.org/" }, List(sp.NumOutboundLinks, sp.GetOutboundLink));
        Assert.False(sp.CrawlNext());

        // Canonicalizing lower-cases the scheme and host, drops the default port 80, resolves
        // "b/.." and drops the fragment. The query is kept.
        Assert.Equal("http://www.example.com/a/c?q=1", sp.CanonicalizeUrl("HTTP://WWW.Example.com:80/a/b/../c?q=1#frag"));
        Assert.Equal("www.example.com", sp.GetUrlDomain("https://www.example.com/x"));
        Assert.Equal(("example.com", "example.co.uk"), (sp.GetBaseDomain("a.b.example.com"), sp.GetBaseDomain("www.example.co.uk")));
        Assert.Equal("abc.de", sp.GetBaseDomain("www.abc.de"));
    }

    [Fact]
    public void Rss_download_read_build_and_emit()
    {
        srv.Page("/feed.xml", "application/rss+xml", "<?xml version=\"1.0\"?><rss version=\"2.0\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><channel>" +
            "<title>News</title><ttl>60</ttl><image><url>http://x/logo.png</url></image>" +
            "<item><title>First</title><pubDate>Tue, 10 Jun 2003 04:00:00 GMT</pubDate><dc:creator>Ann</dc:creator><category>a</category><category>b</category>" +
            "<enclosure url=\"http://x/a.mp3\" length=\"12\" type=\"audio/mpeg\"/></item><item><title>Second</title></item></channel></rss>");
        var rss = new Rss();
        // The feed has one channel with two items, and the first item uses a dc: namespaced
        // element, a repeated category and an enclosure with attributes.
        Assert.True(rss.DownloadRss(srv.Url + "/feed.xml"));
        Assert.Equal(1, rss.NumChannels);
        var ch = rss.GetChannel(0);
        Assert.Equal(("News", 60, 2), (ch.GetString("title"), ch.GetInt("ttl"), ch.NumItems));
        Assert.Equal("http://x/logo.png", ch.GetImage().GetString("url"));
        var item = ch.GetItem(0);
        // GetDateStr returns the date in RFC 1123 form, the same form .NET's "r" format produces
        // for the same UTC instant.
        Assert.Equal(DateTimeOffset.Parse("2003-06-10T04:00:00Z").UtcDateTime.ToString("r"), item.GetDateStr("pubDate"));
        // The M-prefixed getters take an index among repeated elements: category 1 is the second
        // one, "b".
        Assert.Equal(("Ann", 2, "b"), (item.GetString("dc:creator"), item.GetCount("category"), item.MGetString("category", 1)));
        Assert.Equal(("audio/mpeg", "12"), (item.GetAttr("enclosure", "type"), item.MGetAttr("enclosure", 0, "length")));
        // An item index past the end returns null. A missing feed and XML that is not RSS both
        // load as false.
        Assert.Null(ch.GetItem(5));
        Assert.False(rss.DownloadRss(srv.Url + "/missing.xml"));
        Assert.False(rss.LoadRssString("<feed/>"));

        var doc = new Rss();
        // NewRss starts an empty document, which ToXmlString later writes with version 2.0 on the
        // root.
        doc.NewRss();
        var c = doc.AddNewChannel();
        c.SetString("title", "Built");
        c.SetInt("ttl", 5);
        var it = c.AddNewItem();
        it.SetString("title", "T & 1");
        it.SetAttr("guid", "isPermaLink", "false");
        it.SetDateNow("pubDate");
        it.SetString("tmp", "x");
        // The element added just above is removed, and the check below expects no tmp element in
        // the output.
        it.Remove("tmp");
        // Index 0 replaces the first title rather than adding a second one. The output must escape
        // the ampersand so that XDocument reads "T & 2" back.
        Assert.True(it.MSetString("title", 0, "T & 2"));
        var x = System.Xml.Linq.XDocument.Parse(doc.ToXmlString()).Root;
        Assert.Equal("2.0", x.Attribute("version").Value);
        var xi = x.Element("channel").Element("item");
        Assert.Equal(("Built", "5"), (x.Element("channel").Element("title").Value, x.Element("channel").Element("ttl").Value));
        Assert.Equal(("T & 2", "false", null), (xi.Element("title").Value, xi.Element("guid").Attribute("isPermaLink").Value, xi.Element("tmp")));
        // SetDateNow writes the current time, so the parsed pubDate must lie within two minutes of
        // the clock.
        Assert.True(Math.Abs((DateTime.UtcNow - DateTime.Parse(xi.Element("pubDate").Value).ToUniversalTime()).TotalMinutes) < 2);
    }
}
