/*
 * Runs an in-process Kestrel server with three loopback listeners: plain HTTP, HTTPS using a
 * self-signed certificate made at construction, and HTTPS that takes any client certificate. The
 * constructor creates the certificate, starts the app synchronously and reads back the bound
 * addresses, so the URL fields are ready once it returns. Handle serves every request, checking in
 * order: the proxy rule, the WebSocket echo, test-registered Pages, the fixed routes, and finally
 * the JSON echo or a 404. Tests can change Pages, PageHeaders and Gate while requests are running;
 * Dispose stops the server.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Server.Kestrel.Https;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Ntlm = Chilkat.Ntlm;

namespace Security.Tests;

/// <summary>
/// The web server of the Web tests, in the test process on 127.0.0.1: plain HTTP and HTTPS (with a
/// certificate made here) on ports the system picks. It serves the pages the tests put in Pages,
/// echoes any /echo request as JSON, and has /redirect, /setcookie, /basic, /digest, /ntlm, /slow, /gate,
/// /upload and a /ws WebSocket echo. A third listener (ClientCertUrl) asks for a TLS client
/// certificate. A request in absolute form (sent to a proxy) is served too, once it has a
/// Proxy-Authorization header.
/// </summary>
public sealed class WebServer : IDisposable
{
    /// <summary>
    /// Keyed by the exact request path without the query string. An entry here wins over every
    /// fixed route except /ws, so a test can shadow /echo or /basic.
    /// </summary>
    public readonly ConcurrentDictionary<string, (string Type, byte[] Body)> Pages = new();
    /// <summary>
    /// Each string is split at its first colon and the value is trimmed, so values may contain
    /// colons: "Refresh: 0; url=/x" gives header Refresh with value "0; url=/x".
    /// </summary>
    public readonly ConcurrentDictionary<string, string[]> PageHeaders = new();
    public readonly string Url, TlsUrl, ClientCertUrl;
    public const string AuthPassword = "auth-pw";
    /// <summary>A /gate request is answered once the test releases this (or dropped when the client goes away).</summary>
    public readonly SemaphoreSlim Gate = new(0);
    /// <summary>
    /// One Ntlm object per connection id, so the Type 1 and Type 3 messages sent over one
    /// kept-alive connection share the same challenge state.
    /// </summary>
    readonly ConcurrentDictionary<string, Ntlm> ntlm = new();
    /// <summary>
    /// DER bytes of the server certificate, which tests can use to trust or pin it.
    /// </summary>
    public readonly byte[] CertDer;
    public readonly int Port;
    readonly WebApplication app;

    public WebServer()
    {
        using var rsa = RSA.Create(2048);
        var req = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var san = new SubjectAlternativeNameBuilder();
        san.AddIpAddress(IPAddress.Loopback);
        req.CertificateExtensions.Add(san.Build());
        // Validity runs from a day before to a day after now, so a small clock difference does not
        // make the certificate not yet valid.
        using var made = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        // Round-tripping through PKCS#12 gives a certificate whose private key can be used for the
        // TLS handshake.
        var cert = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
        CertDer = made.RawData;

        var b = WebApplication.CreateSlimBuilder();
        b.Logging.ClearProviders();
        b.WebHost.ConfigureKestrel(k =>
        {
            // Port 0 on each listener lets the operating system pick a free port.
            k.Listen(IPAddress.Loopback, 0);
            k.Listen(IPAddress.Loopback, 0, o => o.UseHttps(cert));
            // AllowCertificate makes the client certificate optional and the validator accepts any
            // certificate, so /echo reports either its thumbprint or null.
            k.Listen(IPAddress.Loopback, 0, o => o.UseHttps(new HttpsConnectionAdapterOptions
            {
                ServerCertificate = cert, ClientCertificateMode = ClientCertificateMode.AllowCertificate, ClientCertificateValidation = (_, _, _) => true,
            }));
        });
        app = b.Build();
        app.UseWebSockets();
        app.Run(Handle);
        // Blocks until the listeners are bound, because the addresses read below exist only after
        // start.
        app.StartAsync().GetAwaiter().GetResult();
        var addrs = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses;
        Url = addrs.First(a => a.StartsWith("http:"));
        TlsUrl = addrs.First(a => a.StartsWith("https:"));
        ClientCertUrl = addrs.Last(a => a.StartsWith("https:"));
        // Port belongs to the plain HTTP listener only.
        Port = new Uri(Url).Port;
    }

    /// <summary>
    /// Stores the text as UTF-8 bytes and replaces any earlier page at the same path.
    /// </summary>
    public void Page(string path, string type, string text) => Pages[path] = (type, System.Text.Encoding.UTF8.GetBytes(text));

    async Task Handle(HttpContext ctx)
    {
        var rq = ctx.Request;
        var rs = ctx.Response;
        var path = rq.Path.Value;
        string target = ctx.Features.Get<IHttpRequestFeature>().RawTarget;
        // Only the header's presence is checked, so any Proxy-Authorization value gets through to
        // normal routing.
        if (target.StartsWith("http://") && rq.Headers["Proxy-Authorization"].Count == 0)
        {
            rs.StatusCode = 407;
            rs.Headers["Proxy-Authenticate"] = "Basic realm=\"proxy\"";
            return;
        }
        if (path == "/ws" && ctx.WebSockets.IsWebSocketRequest)
        {
            using var ws = await ctx.WebSockets.AcceptWebSocketAsync();
            var buf = new byte[65536];
            while (true)
            {
                // Messages larger than 64 KiB arrive in several reads; each chunk is sent back
                // with its own EndOfMessage flag, so the client sees the same message boundaries
                // it sent.
                var r = await ws.ReceiveAsync(buf, default);
                if (r.MessageType == System.Net.WebSockets.WebSocketMessageType.Close)
                {
                    // Returns the client's close status and adds "bye " in front of its
                    // description, so a close with "done" comes back as "bye done".
                    await ws.CloseOutputAsync(r.CloseStatus ?? System.Net.WebSockets.WebSocketCloseStatus.NormalClosure, "bye " + r.CloseStatusDescription, default);
                    return;
                }
                await ws.SendAsync(buf.AsMemory(0, r.Count), r.MessageType, r.EndOfMessage, default);
            }
        }
        if (Pages.TryGetValue(path, out var page))
        {
            rs.ContentType = page.Type;
            foreach (var h in PageHeaders.GetValueOrDefault(path) ?? []) rs.Headers[h[..h.IndexOf(':')]] = h[(h.IndexOf(':') + 1)..].Trim();
            await rs.Body.WriteAsync(page.Body);
            return;
        }
        switch (path)
        {
            case "/redirect":
                // Redirect sends a 302 to whatever the "to" query value holds.
                rs.Redirect(rq.Query["to"]);
                return;
            case "/setcookie":
                rs.Cookies.Append(rq.Query["name"], rq.Query["value"]);
                return;
            // Only a missing Basic header gets the 401. Any Basic credentials, which are not
            // checked, fall out of the switch and are answered by the JSON echo below.
            case "/basic" when !rq.Headers.Authorization.ToString().StartsWith("Basic "):
                rs.StatusCode = 401;
                rs.Headers.WWWAuthenticate = "Basic realm=\"test\"";
                return;
            case "/gate":
                // Each Release lets one waiting request through. If the client disconnects,
                // WaitAsync throws on RequestAborted and the request ends without a body.
                await Gate.WaitAsync(ctx.RequestAborted);
                await rs.WriteAsync("gate open");
                return;
            case "/slow":
                await Task.Delay(int.Parse(rq.Query["ms"]));
                await rs.WriteAsync("slow done");
                return;
            case "/digest":
                if (DigestUser(rq) is { } user) { await rs.WriteAsJsonAsync(new { user }); return; }
                rs.StatusCode = 401;
                rs.Headers.WWWAuthenticate = "Digest realm=\"test\", nonce=\"" + Guid.NewGuid().ToString("N") + "\", qop=\"auth\", algorithm=MD5";
                return;
            case "/ntlm":
                // Type 1 gets a Type 2 challenge; a Type 3 is checked against AuthPassword (one handshake per connection).
                var auth = rq.Headers.Authorization.ToString();
                var n = ntlm.GetOrAdd(ctx.Connection.Id, _ => new Ntlm { Password = AuthPassword, ServerChallenge = "ASNFZ4mrze8=", TargetName = "TEST" });
                // Byte 8 is the message type that follows the 8-byte NTLM signature; a header
                // without the "NTLM " prefix counts as kind 0 and gets only the bare challenge.
                int kind = auth.StartsWith("NTLM ") ? Convert.FromBase64String(auth[5..])[8] : 0;
                if (kind == 3 && n.LoadType3(auth[5..])) { rs.ContentType = "text/html"; await rs.WriteAsync("<html><body>" + n.Domain + "\\" + n.UserName + "</body></html>"); return; }
                rs.StatusCode = 401;
                rs.Headers.WWWAuthenticate = kind == 1 ? "NTLM " + n.GenType2(auth[5..]) : "NTLM";
                return;
            case "/upload":
                var form = await rq.ReadFormAsync();
                var files = new List<object>();
                foreach (var f in form.Files)
                {
                    using var sr = new StreamReader(f.OpenReadStream());
                    files.Add(new { name = f.Name, fileName = f.FileName, text = await sr.ReadToEndAsync() });
                }
                // Repeated form fields are joined by StringValues.ToString, and the X-Custom
                // header is echoed back as an empty string when it is absent.
                await rs.WriteAsJsonAsync(new { fields = form.ToDictionary(kv => kv.Key, kv => kv.Value.ToString()), files, custom = rq.Headers["X-Custom"].ToString() });
                return;
        }
        // Matches any path starting with /echo, such as /echo/a, plus /basic requests that passed
        // the guard above.
        if (!path.StartsWith("/echo") && path != "/basic")
        {
            rs.StatusCode = 404;
            return;
        }
        var ms = new MemoryStream();
        await rq.Body.CopyToAsync(ms);
        var body = ms.ToArray();
        rs.ContentType = "application/json";
        // The body is sent both as UTF-8 text and as base64, so tests can check binary uploads
        // byte for byte.
        var json = JsonSerializer.SerializeToUtf8Bytes(new
        {
            method = rq.Method,
            url = rq.Path + rq.QueryString,
            target,
            clientCert = ctx.Connection.ClientCertificate?.Thumbprint,
            headers = rq.Headers.ToDictionary(h => h.Key.ToLowerInvariant(), h => h.Value.ToString()),
            body = System.Text.Encoding.UTF8.GetString(body),
            b64 = Convert.ToBase64String(body),
        });
        // Setting ContentLength before writing makes the response fixed-length instead of chunked.
        rs.ContentLength = json.Length;
        await rs.Body.WriteAsync(json);
    }

    /// <summary>The user of a Digest (RFC 7616, MD5, qop=auth) Authorization whose response fits AuthPassword.</summary>
    static string DigestUser(HttpRequest rq)
    {
        var a = rq.Headers.Authorization.ToString();
        if (!a.StartsWith("Digest ")) return null;
        // Collects key=value pairs, taking either a quoted value (group 2) or a bare value up to a
        // comma or space (group 3).
        var f = System.Text.RegularExpressions.Regex.Matches(a[7..], "(\\w+)=(?:\"([^\"]*)\"|([^,\\s]*))")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
        string H(string s) => Convert.ToHexString(MD5.HashData(System.Text.Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
        // HA1 uses realm "test", the same realm the 401 challenge announces; HA2 hashes the method
        // and the uri the client sent.
        string ha1 = H(f["username"] + ":test:" + AuthPassword), ha2 = H(rq.Method + ":" + f["uri"]);
        return f["response"] == H(ha1 + ":" + f["nonce"] + ":" + f["nc"] + ":" + f["cnonce"] + ":" + f["qop"] + ":" + ha2) ? f["username"] : null;
    }

    /// <summary>
    /// Blocks until the server has stopped and its listeners are released.
    /// </summary>
    public void Dispose() => app.DisposeAsync().AsTask().GetAwaiter().GetResult();
}
