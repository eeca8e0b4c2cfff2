// Stand-in for the native library cyviLin-9_5_0: Rest, requests to one connected HTTP(S) server
// over HttpClient. Connect opens the TCP connection that the client's first request then uses
// (UseConnection: a caller's connected Socket, so a SOCKS proxy or TLS it set up carries the
// requests); requests are one-shot (FullRequest...) or two-step (SendReq... then ReadResponseHeader
// and ReadResp...). A 101 reply leaves the raw connection for WebSocket.
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace Native.Classes;

public partial class Rest : NObj
{
    public string Host { get; set; } = "";
    /// <summary>
    /// "Basic" or "Bearer": only the credentials of that scheme (SetAuthBasic, or an auth provider's
    /// token) go in the Authorization header; "Bearer_QB" puts the token in the query instead, as the
    /// access_token parameter of RFC 6750; "" sends whichever is set.
    /// </summary>
    public string Authorization { get; set; } = "";
    /// <summary>How long to wait for the response (its header, then each read of its body), in milliseconds; 0: no limit.</summary>
    public int IdleTimeoutMs { get; set; } = 30000;
    /// <summary>A stream body goes with Content-Length instead of chunked.</summary>
    public bool StreamNonChunked { get; set; }
    public int ConnectFailReason { get; private set; }
    public int ResponseStatusCode { get; private set; }
    public string ResponseStatusText { get; private set; } = "";
    public string LastRequestStartLine { get; private set; } = "";
    public string LastRequestHeader { get; private set; } = "";
    public int NumResponseHeaders => respFields.Count;
    public string ResponseHeader => string.Concat(respFields.Select(f => f.Key + ": " + f.Value + "\r\n"));

    string scheme, hostname;
    int port;
    bool autoReconnect;
    HttpClient client;
    Stream preconnected;
    Uri lastUrl;
    string basicAuth;
    readonly List<KeyValuePair<string, string>> headers = new(), query = new(), pathParams = new();
    readonly List<KeyValuePair<string, string>> respFields = new();
    HttpResponseMessage pending;

    /// <summary>The connection left by a 101 Switching Protocols reply (read and write).</summary>
    internal Stream Upgraded;

    /// <summary>Hook for request signing (auth providers), called just before each request is sent.</summary>
    partial void SignRequest(HttpRequestMessage request, byte[] body);

    public bool Connect(string hostname, int port, bool tls, bool autoReconnect)
    {
        Disconnect(0);
        this.hostname = hostname; this.port = port; scheme = tls ? "https" : "http"; this.autoReconnect = autoReconnect;
        var s = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
        try { s.Connect(hostname, port); }
        catch (System.Net.Sockets.SocketException e)
        {
            s.Dispose();
            ConnectFailReason = e.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused ? 4 : e.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut ? 5 : 1;
            return Fail("connect to " + hostname + ":" + port + " failed: " + e.Message);
        }
        ConnectFailReason = 0;
        // Only the TCP connection is made here: with tls the handshake runs inside HttpClient on
        // the first request, so certificate and handshake errors show up in that SendReq...,
        // whereas the native Connect completes TLS before returning.
        preconnected = new System.Net.Sockets.NetworkStream(s, true);
        Open();
        return true;
    }

    /// <summary>Sends the requests over the caller's connected Socket (plain, TLS, or through its SOCKS proxy); no reconnect.</summary>
    public bool UseConnection(Socket connection, bool autoReconnect)
    {
        if (connection?.Stream == null || !connection.IsConnected) return Fail("the Socket is not connected");
        Disconnect(0);
        ((hostname, port), scheme, this.autoReconnect) = (connection.Peer, "http", false);
        preconnected = connection.Stream;
        Open();
        return true;
    }

    void Open()
    {
        var h = new SocketsHttpHandler
        {
            AllowAutoRedirect = false, UseCookies = false, MaxConnectionsPerServer = 1,
            // The first request uses the connection made here; later ones reconnect when allowed.
            ConnectCallback = async (ctx, ct) =>
            {
                var stream = Interlocked.Exchange(ref preconnected, null);
                if (stream != null) return stream;
                if (!autoReconnect) throw new IOException("the connection was closed and AutoReconnect is off");
                var sock = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                await sock.ConnectAsync(ctx.DnsEndPoint, ct);
                return new System.Net.Sockets.NetworkStream(sock, true);
            },
        };
        h.SslOptions.RemoteCertificateValidationCallback = (_, _, _, _) => true;
        client = new HttpClient(h) { Timeout = Timeout.InfiniteTimeSpan };
    }

    public bool Disconnect(int maxWaitMs)
    {
        // maxWaitMs is ignored and everything is disposed at once; the native call waits up to
        // that long for a graceful close.
        pending?.Dispose(); pending = null;
        Upgraded?.Dispose(); Upgraded = null;
        client?.Dispose(); client = null;
        Interlocked.Exchange(ref preconnected, null)?.Dispose();
        return true;
    }

    static void Put(List<KeyValuePair<string, string>> list, string name, string value)
    {
        list.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        list.Add(new(name, value));
    }

    // The header calls act on the part PartSelector names, or on the request itself when it is "".
    public bool AddHeader(string name, string value) { Put(Selected, name, value); return true; }
    public bool RemoveHeader(string name) { Selected.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)); return true; }
    public bool ClearAllHeaders() { Selected.Clear(); return true; }
    public bool AddQueryParam(string name, string value) { query.RemoveAll(kv => kv.Key == name); query.Add(new(name, value)); return true; }
    public bool AddQueryParamSb(string name, StringBuilder value) => AddQueryParam(name, value.Text.ToString());
    public bool RemoveQueryParam(string name) { query.RemoveAll(kv => kv.Key == name); return true; }
    public bool ClearAllQueryParams() { query.Clear(); return true; }

    public bool AddQueryParams(string queryString)
    {
        foreach (var p in queryString.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = p.Split('=', 2);
            AddQueryParam(Uri.UnescapeDataString(kv[0]), kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "");
        }
        return true;
    }

    public bool AddPathParam(string name, string value) { Put(pathParams, name, value); return true; }
    public bool ClearAllPathParams() { pathParams.Clear(); return true; }
    public bool SetAuthBasic(string username, string password) { basicAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password)); return true; }
    public bool ClearAuth() { basicAuth = null; authProvider = null; return true; }

    string Query() => string.Join("&", query.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? "")));

    /// <summary>A body sent with chunked transfer encoding (no length given).</summary>
    sealed class Chunked(byte[] data) : HttpContent
    {
        protected override void SerializeToStream(Stream stream, TransportContext context, CancellationToken ct) => stream.Write(data);
        protected override System.Threading.Tasks.Task SerializeToStreamAsync(Stream stream, TransportContext context) => stream.WriteAsync(data).AsTask();
        protected override bool TryComputeLength(out long length) { length = 0; return false; }
    }

    /// <summary>Keeps only the credentials of the scheme that Authorization names (for Basic, SetAuthBasic's whatever provider is set), in the header or (_QB) the query.</summary>
    bool AuthorizeAs(HttpRequestMessage req)
    {
        bool inQuery = Authorization.EndsWith("_QB", StringComparison.OrdinalIgnoreCase);
        string scheme = inQuery ? Authorization[..^3] : Authorization;
        bool basic = scheme.Equals("Basic", StringComparison.OrdinalIgnoreCase);
        if (!basic && !scheme.Equals("Bearer", StringComparison.OrdinalIgnoreCase))
            return Fail("Authorization must be Basic, Bearer, Basic_QB or Bearer_QB, not " + Authorization);
        if (basic && inQuery) return Fail("Basic credentials have no query-parameter form (RFC 6750 defines access_token for bearer tokens only)");
        var a = req.Headers.Authorization;
        if (basicAuth != null && basic && a?.Scheme != "Basic") a = new AuthenticationHeaderValue("Basic", basicAuth);
        if (a != null && !a.Scheme.Equals(scheme, StringComparison.OrdinalIgnoreCase)) a = null;
        req.Headers.Authorization = a;
        if (!inQuery || a == null) return true;
        req.Headers.Authorization = null;
        req.RequestUri = new Uri(req.RequestUri + (req.RequestUri.Query.Length > 0 ? "&" : "?") + "access_token=" + Uri.EscapeDataString(a.Parameter));
        return true;
    }

    /// <summary>Builds, signs and sends one request, keeping the response for the ReadResp... calls.</summary>
    bool Send(string verb, string path, byte[] body, bool chunked = false, string contentType = null)
    {
        if (client == null) return Fail("not connected: call Connect first");
        pending?.Dispose(); pending = null;
        foreach (var kv in pathParams) path = path.Replace("{$" + kv.Key + "}", Uri.EscapeDataString(kv.Value)).Replace("{" + kv.Key + "}", Uri.EscapeDataString(kv.Value));
        if (query.Count > 0) path += (path.Contains('?') ? "&" : "?") + Query();
        var req = new HttpRequestMessage(new HttpMethod(verb), scheme + "://" + (hostname.Contains(':') ? "[" + hostname + "]" : hostname) + ":" + port + path);
        if (body != null) req.Content = chunked ? new Chunked(body) : new ByteArrayContent(body);
        req.Headers.TransferEncodingChunked = chunked ? true : null;
        foreach (var kv in headers)
            if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value))
            {
                req.Content ??= new ByteArrayContent(Array.Empty<byte>());
                req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
            }
        if (contentType != null) { req.Content.Headers.Remove("Content-Type"); req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType); }
        if (Host.Length > 0) req.Headers.Host = Host;
        if (basicAuth != null && req.Headers.Authorization == null) req.Headers.Authorization = new AuthenticationHeaderValue("Basic", basicAuth);
        SignRequest(req, body ?? Array.Empty<byte>());
        if (Authorization.Length > 0 && !AuthorizeAs(req)) return false;
        LastRequestStartLine = verb + " " + req.RequestUri.PathAndQuery + " HTTP/1.1";
        LastRequestHeader = "Host: " + (req.Headers.Host ?? req.RequestUri.Authority) + "\r\n" + string.Concat(req.Headers.Where(h => h.Key != "Host")
            .Concat(req.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()).Select(h => h.Key + ": " + string.Join(", ", h.Value) + "\r\n"));
        lastUrl = req.RequestUri;
        using var idle = Idle();
        try { pending = client.Send(req, HttpCompletionOption.ResponseHeadersRead, idle.Token); }
        catch (Exception e) when (e is TaskCanceledException && idle.IsCancellationRequested) { return Fail("no response within IdleTimeoutMs (" + IdleTimeoutMs + " ms)"); }
        catch (Exception e) { return Fail("request failed: " + (e.InnerException?.Message ?? e.Message)); }
        respFields.Clear();
        foreach (var h in pending.Headers.Concat(pending.Content.Headers))
            foreach (var v in h.Value) respFields.Add(new(h.Key, v));
        ResponseStatusCode = (int)pending.StatusCode;
        ResponseStatusText = pending.ReasonPhrase ?? "";
        if (ResponseStatusCode == 101) { Upgraded = pending.Content.ReadAsStream(); pending = null; }
        return true;
    }

    /// <summary>The status of the response to the last SendReq..., or -1 when there is none.</summary>
    public int ReadResponseHeader() => pending == null && ResponseStatusCode != 101 ? -1 : ResponseStatusCode;

    CancellationTokenSource Idle() => new(IdleTimeoutMs > 0 ? IdleTimeoutMs : Timeout.Infinite);

    /// <summary>Reads the waiting response's body (to the response body stream when its status was expected: the body read is then empty).</summary>
    byte[] Body()
    {
        if (pending == null) return Fail<byte[]>("no response body is waiting to be read");
        var s = pending.Content.ReadAsStream();
        var sink = respStream != null && respStreamStatus == ResponseStatusCode ? respStream : null;
        var ms = new MemoryStream();
        var buf = new byte[16384];
        long total = pending.Content.Headers.ContentLength ?? 0, got = 0;
        string stop = null;
        try
        {
            for (int n; stop == null; )
            {
                using (var idle = Idle()) n = s.ReadAsync(buf, idle.Token).AsTask().GetAwaiter().GetResult();
                if (n == 0) break;
                if (sink != null) sink.WriteToSink(buf[..n]); else ms.Write(buf, 0, n);
                got += n;
                if (total > 0 && PercentDone((int)(got * 100 / total))) stop = "aborted by the caller";
            }
        }
        catch (OperationCanceledException) { stop = "no data within IdleTimeoutMs (" + IdleTimeoutMs + " ms)"; }
        sink?.CloseSink();
        pending.Dispose(); pending = null;
        return stop == null ? ms.ToArray() : Fail<byte[]>(stop);
    }

    /// <summary>
    /// The body is always decoded as UTF-8, whatever charset the response's Content-Type names; the
    /// native class decodes by that charset.
    /// </summary>
    string BodyText() => Body() is { } b ? Encoding.UTF8.GetString(b) : null;

    public string ReadRespBodyString() => BodyText();
    public bool ReadRespBodyBinary(ByteData outData) => Body() is { } b && (outData.Data = b) != null;
    public bool ReadRespBd(BinData responseBody) => Body() is { } b && responseBody.LoadBinary(b);
    public bool ReadRespSb(StringBuilder responseBody) => BodyText() is { } s && responseBody.SetString(s);

    static byte[] Utf8(string s) => Encoding.UTF8.GetBytes(s ?? "");

    public bool SendReqNoBody(string httpVerb, string uriPath) => Send(httpVerb, uriPath, null);
    public bool SendReqStringBody(string httpVerb, string uriPath, string bodyText) => Send(httpVerb, uriPath, Utf8(bodyText));
    public bool SendReqBinaryBody(string httpVerb, string uriPath, byte[] body) => Send(httpVerb, uriPath, body ?? Array.Empty<byte>());
    public bool SendReqBd(string httpVerb, string uriPath, BinData body) => Send(httpVerb, uriPath, body.Data);
    public bool SendReqSb(string httpVerb, string uriPath, StringBuilder bodySb) => Send(httpVerb, uriPath, Utf8(bodySb.Text.ToString()));

    /// <summary>Sends the query parameters as an application/x-www-form-urlencoded body.</summary>
    public bool SendReqFormUrlEncoded(string httpVerb, string uriPath)
    {
        var form = Utf8(Query());
        var saved = query.ToList();
        query.Clear();
        if (!headers.Any(kv => kv.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))) AddHeader("Content-Type", "application/x-www-form-urlencoded");
        try { return Send(httpVerb, uriPath, form); }
        finally { query.AddRange(saved); }
    }

    // One-shot: send, then read the whole response body.
    string Full(bool sent) => sent ? (ResponseStatusCode == 101 ? "" : BodyText()) : null;
    public string FullRequestNoBody(string httpVerb, string uriPath) => Full(SendReqNoBody(httpVerb, uriPath));
    public string FullRequestString(string httpVerb, string uriPath, string bodyText) => Full(SendReqStringBody(httpVerb, uriPath, bodyText));
    public string FullRequestBinary(string httpVerb, string uriPath, byte[] bodyBytes) => Full(SendReqBinaryBody(httpVerb, uriPath, bodyBytes));
    public string FullRequestFormUrlEncoded(string httpVerb, string uriPath) => Full(SendReqFormUrlEncoded(httpVerb, uriPath));
    /// <summary>
    /// The stream's whole source is read into memory before the request starts, where the native
    /// class sends it as it reads.
    /// </summary>
    public bool SendReqStreamBody(string httpVerb, string uriPath, CkStream stream) => Send(httpVerb, uriPath, stream.ReadAllSource(), !StreamNonChunked);
    public string FullRequestStream(string httpVerb, string uriPath, CkStream stream) => Full(SendReqStreamBody(httpVerb, uriPath, stream));

    /// <summary>The response body, to the stream's sink.</summary>
    public bool ReadRespBodyStream(CkStream stream, bool autoSetStreamCharset)
    {
        // autoSetStreamCharset, here and in SetResponseBodyStream, is ignored; in the native class
        // it sets the stream's charset from the response's Content-Type.
        if (Body() is not { } b) return false;
        stream.WriteToSink(b);
        stream.CloseSink();
        return true;
    }
    public bool FullRequestSb(string httpVerb, string uriPath, StringBuilder requestBody, StringBuilder responseBody) =>
        SendReqSb(httpVerb, uriPath, requestBody) && ReadRespSb(responseBody);
    public bool FullRequestBd(string httpVerb, string uriPath, BinData binData, StringBuilder responseBody) =>
        SendReqBd(httpVerb, uriPath, binData) && ReadRespSb(responseBody);
    public bool FullRequestNoBodySb(string httpVerb, string uriPath, StringBuilder sb) => SendReqNoBody(httpVerb, uriPath) && ReadRespSb(sb);
    public bool FullRequestNoBodyBd(string httpVerb, string uriPath, BinData binData) => SendReqNoBody(httpVerb, uriPath) && ReadRespBd(binData);

    CkStream respStream;
    int respStreamStatus;

    /// <summary>A response with the expected status will have its body written to the stream's sink.</summary>
    public bool SetResponseBodyStream(int expectedStatus, bool autoSetStreamCharset, CkStream responseStream)
    {
        (respStreamStatus, respStream) = (expectedStatus, responseStream);
        return true;
    }
    public void ClearResponseBodyStream() => respStream = null;

    /// <summary>The absolute URL a redirect response (3xx with Location) points to.</summary>
    public Url RedirectUrl()
    {
        var loc = respFields.FirstOrDefault(f => f.Key.Equals("Location", StringComparison.OrdinalIgnoreCase)).Value;
        if (ResponseStatusCode is < 300 or >= 400 || lastUrl == null || loc == null) return Fail<Url>("the last response is not a redirect");
        var url = new Url { ClassName = "Url" };
        return url.ParseUrl(new Uri(lastUrl, loc).AbsoluteUri) ? url : Fail<Url>(url.LastErrorText);
    }

    /// <summary>Signs the query parameters with the Amazon MWS Signature Version 2 (see HttpRequest.SignMws).</summary>
    public bool AddMwsSignature(string httpVerb, string uriPath, string domain, string mwsSecretKey)
    {
        HttpRequest.SignMws(query, httpVerb, domain, uriPath, mwsSecretKey);
        return true;
    }

    public string ResponseHdrByName(string name) =>
        respFields.Where(f => f.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Select(f => f.Value).FirstOrDefault() ?? Fail<string>("no response header " + name);
    public string ResponseHdrName(int index) => index >= 0 && index < respFields.Count ? respFields[index].Key : Fail<string>("no response header " + index);
    public string ResponseHdrValue(int index) => index >= 0 && index < respFields.Count ? respFields[index].Value : Fail<string>("no response header " + index);
}
