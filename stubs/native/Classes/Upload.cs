// Stand-in for the native library cyviLin-9_5_0: Upload, a multipart/form-data POST of files and
// fields over HttpClient (directly or through an HTTP proxy), blocking or on a background thread,
// reporting progress while it sends and keeping the reply's status, header and body.
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace Native.Classes;

public partial class Upload : NObj, TlsRules.ISettings
{
    public string Hostname { get; set; } = "";
    public int Port { get; set; } = 80;
    public bool Ssl { get; set; }
    public string Path { get; set; } = "/";
    public string Login { get; set; } = "";
    public string Password { get; set; } = "";
    public int ChunkSize { get; set; } = 65536;
    public int IdleTimeoutMs { get; set; } = 30000;
    public new bool AbortCurrent { get; set; }
    public bool Expect100Continue { get; set; } = true;
    public string ProxyDomain { get; set; } = "";
    public int ProxyPort { get; set; }
    public string ProxyLogin { get; set; } = "";
    public string ProxyPassword { get; set; } = "";
    public string SslProtocol { get; set; } = "";
    public string SslAllowedCiphers { get; set; } = "";
    public string TlsPinSet { get; set; } = "";
    public int ResponseStatus { get; private set; }
    public string ResponseHeader { get; private set; } = "";
    public uint NumBytesSent => (uint)Interlocked.Read(ref sent);
    public uint TotalUploadSize { get; private set; }
    public uint PercentUploaded => TotalUploadSize == 0 ? 0 : (uint)(NumBytesSent * 100L / TotalUploadSize);
    public bool UploadInProgress => running;
    public bool UploadSuccess { get; private set; }

    readonly List<KeyValuePair<string, string>> pars = new(), files = new(), custom = new();
    byte[] responseBody = Array.Empty<byte>();
    long sent;
    volatile bool running;

    public void AddParam(string name, string value) => pars.Add(new(name, value));
    public void AddFileReference(string name, string filename) => files.Add(new(name, filename));
    public void AddCustomHeader(string name, string value) => custom.Add(new(name, value));
    public void ClearParams() => pars.Clear();
    public void ClearFileReferences() => files.Clear();
    public void AbortUpload() => AbortCurrent = true;
    public void SleepMs(int millisec) => Thread.Sleep(millisec);
    public void get_ResponseBody(ByteData outCkData) => outCkData.Data = responseBody.ToArray();

    /// <summary>Writes the body in ChunkSize pieces, counting what was sent and asking PercentDone.</summary>
    sealed class Progress(byte[] data, Upload up) : HttpContent
    {
        protected override void SerializeToStream(Stream stream, TransportContext context, CancellationToken ct)
        {
            for (int off = 0; off < data.Length; off += Math.Max(1, up.ChunkSize))
            {
                int n = Math.Min(Math.Max(1, up.ChunkSize), data.Length - off);
                stream.Write(data, off, n);
                Interlocked.Add(ref up.sent, n);
                if (up.PercentDone((int)up.PercentUploaded) || up.AbortCurrent) throw new OperationCanceledException("the upload was aborted");
            }
        }
        protected override System.Threading.Tasks.Task SerializeToStreamAsync(Stream stream, TransportContext context) =>
            System.Threading.Tasks.Task.Run(() => SerializeToStream(stream, context, default));
        protected override bool TryComputeLength(out long length) { length = data.Length; return true; }
    }

    public bool BlockingUpload()
    {
        // Started by BeginUpload, AbortCurrent was cleared there: an abort asked since then stops this upload.
        if (!running) AbortCurrent = false;
        running = true;
        UploadSuccess = false;
        Interlocked.Exchange(ref sent, 0);
        try
        {
            var form = new MultipartFormDataContent("------------" + Guid.NewGuid().ToString("N")[..24]);
            foreach (var kv in pars) form.Add(new StringContent(kv.Value ?? "", Encoding.UTF8) { Headers = { ContentType = null } }, kv.Key);
            foreach (var kv in files)
            {
                if (!File.Exists(kv.Value)) return Fail("file not found: " + kv.Value);
                var c = new ByteArrayContent(File.ReadAllBytes(kv.Value));
                c.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                form.Add(c, kv.Key, System.IO.Path.GetFileName(kv.Value));
            }
            var data = form.ReadAsByteArrayAsync().Result;
            TotalUploadSize = (uint)data.Length;
            var req = new HttpRequestMessage(HttpMethod.Post, (Ssl ? "https://" : "http://") + Hostname + ":" + Port + (Path.StartsWith('/') ? Path : "/" + Path))
            {
                Content = new Progress(data, this),
            };
            req.Content.Headers.ContentType = form.Headers.ContentType;
            foreach (var kv in custom) req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
            req.Headers.ExpectContinue = Expect100Continue;
            if (Login.Length > 0) req.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password)));
            var h = new SocketsHttpHandler { AllowAutoRedirect = false, UseCookies = false, Proxy = Http.Proxy("", 0, 0, "", "", ProxyDomain, ProxyPort, ProxyLogin, ProxyPassword) };
            h.UseProxy = h.Proxy != null;
            TlsRules.Apply(this, h.SslOptions).RemoteCertificateValidationCallback = (_, cert, _, _) => TlsRules.Pinned(this, cert);
            using var client = new HttpClient(h) { Timeout = IdleTimeoutMs > 0 ? TimeSpan.FromMilliseconds(IdleTimeoutMs) : Timeout.InfiniteTimeSpan };
            using var resp = client.Send(req);
            ResponseStatus = (int)resp.StatusCode;
            ResponseHeader = "HTTP/1.1 " + ResponseStatus + " " + resp.ReasonPhrase + "\r\n" +
                string.Concat(resp.Headers.Concat(resp.Content.Headers).Select(x => x.Key + ": " + string.Join(", ", x.Value) + "\r\n"));
            responseBody = resp.Content.ReadAsByteArrayAsync().Result;
            UploadSuccess = ResponseStatus is >= 200 and < 300;
            return UploadSuccess || Fail("the server answered " + ResponseStatus);
        }
        catch (Exception e) { return Fail("upload failed: " + (e is HttpRequestException { InnerException: { } ie } ? ie.Message : e.InnerException?.Message ?? e.Message)); }
        finally { running = false; }
    }

    /// <summary>Starts BlockingUpload on a background thread; poll UploadInProgress and UploadSuccess.</summary>
    public bool BeginUpload()
    {
        if (running) return Fail("an upload is already in progress");
        running = true;
        AbortCurrent = false;
        new Thread(() => BlockingUpload()) { IsBackground = true }.Start();
        return true;
    }

    /// <summary>Uploads like BlockingUpload and returns the reply's body.</summary>
    public bool UploadToMemory(ByteData outCkData)
    {
        bool ok = BlockingUpload();
        outCkData.Data = responseBody.ToArray();
        return ok;
    }
}
