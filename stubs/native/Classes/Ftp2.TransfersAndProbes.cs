// Stand-in for the native library cyviLin-9_5_0: the rest of Ftp2: appends, BinData and
// StringBuilder transfers, chunked large uploads, the background transfers of the old Async* calls
// (byte counts, percent done, log, abort), SetOption, SleepMs, and the probes DetermineSettings
// (which data connections work) and DetermineProxyMethod (which FTP proxy login works).
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using FluentFTP;

namespace Native.Classes;

public partial class Ftp2
{
    volatile bool asyncRunning, asyncAbort, asyncFinished = true, asyncSuccess;
    volatile int asyncPct;
    long asyncSent, asyncReceived;
    readonly System.Text.StringBuilder asyncLog = new();

    public bool AppendFile(string localFilePath, string remoteFilePath)
    {
        if (!File.Exists(localFilePath)) return Fail("local file not found: " + localFilePath);
        using var f = File.OpenRead(localFilePath);
        return Upload(f, remoteFilePath, localFilePath, true);
    }

    public bool AppendFileFromBinaryData(string remoteFilename, byte[] content) =>
        Upload(new MemoryStream(content ?? Array.Empty<byte>()), remoteFilename, remoteFilename, true);

    public bool AppendFileFromTextData(string remoteFilename, string textData, string charset) =>
        Upload(new MemoryStream(Codec.Charset(charset).GetBytes(textData ?? "")), remoteFilename, remoteFilename, true);

    public bool PutFileBd(BinData binData, string remoteFilePath) => Upload(new MemoryStream(binData.Data), remoteFilePath, remoteFilePath);

    public bool PutFileSb(StringBuilder sb, string charset, bool includeBom, string remoteFilePath) =>
        Upload(new MemoryStream((includeBom ? Codec.Bom(charset) : Array.Empty<byte>()).Concat(Codec.Charset(charset).GetBytes(sb.Text.ToString())).ToArray()), remoteFilePath, remoteFilePath);

    public bool GetFileBd(string remoteFilePath, BinData binData) => Download(remoteFilePath) is { } data && binData.AppendBinary(data);

    public bool GetFileSb(string remoteFilePath, string charset, StringBuilder sb)
    {
        var data = Download(remoteFilePath);
        if (data == null) return false;
        sb.Text.Append(Codec.Charset(charset).GetString(data));
        return true;
    }

    /// <summary>Uploads in chunks of chunkSize bytes, each on a data connection of its own (STOR, then APPE).</summary>
    public bool LargeFileUpload(string localPath, string remotePath, int chunkSize)
    {
        if (!File.Exists(localPath)) return Fail("local file not found: " + localPath);
        if (Fire("BeginUploadFile", localPath, false)) return Fail("the upload of " + localPath + " was skipped by the caller");
        using var f = File.OpenRead(localPath);
        long len = f.Length, chunk = chunkSize > 0 ? chunkSize : 1 << 20;
        listing = null;
        PartialTransfer = false;
        for (long off = 0; off == 0 || off < len; off += chunk)
        {
            var part = new byte[Math.Min(chunk, len - off)];
            f.ReadExactly(part);
            long at = off;
            Run(() =>
            {
                using (var w = at == 0 ? C.OpenWrite(remotePath, FtpDataType.Binary, false) : C.OpenAppend(remotePath, FtpDataType.Binary, -1))
                {
                    Pump(new MemoryStream(part), w, len, true, at);
                    EndTls(w);
                }
                return FinalReply();
            });
        }
        Fire("EndUploadFile", localPath, len);
        return true;
    }

    // ---- the old background transfers ----
    public bool AsyncFinished => asyncFinished;
    public bool AsyncSuccess => asyncSuccess;
    public string AsyncLog { get { lock (asyncLog) return asyncLog.ToString(); } }
    public long AsyncBytesSent64 => Interlocked.Read(ref asyncSent);
    public long AsyncBytesReceived64 => Interlocked.Read(ref asyncReceived);
    public uint AsyncBytesSent => (uint)Math.Min(uint.MaxValue, AsyncBytesSent64);
    public uint AsyncBytesReceived => (uint)Math.Min(uint.MaxValue, AsyncBytesReceived64);
    public int AsyncPercentDone => asyncPct;

    bool AsyncAborted => asyncRunning && asyncAbort;

    // Called by Pump for each block moved.
    void Counted(bool up, int n, int pct)
    {
        if (!asyncRunning) return;
        Interlocked.Add(ref up ? ref asyncSent : ref asyncReceived, n);
        asyncPct = pct;
    }

    void AsyncLine(string line)
    {
        if (asyncRunning) lock (asyncLog) asyncLog.Append(line).Append("\r\n");
    }

    bool StartAsync(string what, Func<bool> op)
    {
        if (asyncRunning) return Fail("an asynchronous transfer is already running");
        if (!IsConnected) return Fail("not connected to an FTP server");
        lock (asyncLog) asyncLog.Clear();
        asyncSent = asyncReceived = 0;
        asyncPct = 0;
        asyncSuccess = asyncFinished = asyncAbort = false;
        asyncRunning = true;
        new Thread(() =>
        {
            bool ok;
            try { ok = op(); }
            catch (Exception e) { ok = Fail(e.Message); }
            AsyncLine(ok ? what + ": done" : what + ": " + LastErrorText);
            asyncRunning = false;
            asyncSuccess = ok;
            asyncFinished = true;
        }) { IsBackground = true }.Start();
        return true;
    }

    public bool AsyncGetFileStart(string remoteFilename, string localFilename) => StartAsync("download of " + remoteFilename, () => GetFile(remoteFilename, localFilename));
    public bool AsyncPutFileStart(string localFilename, string remoteFilename) => StartAsync("upload of " + localFilename, () => PutFile(localFilename, remoteFilename));
    public bool AsyncAppendFileStart(string localFilename, string remoteFilename) => StartAsync("append of " + localFilename, () => AppendFile(localFilename, remoteFilename));
    public void AsyncAbort() => asyncAbort = true;

    // ---- settings helpers ----
    /// <summary>Sets one of this object's settings from "Name=value" (a bare "Name" turns a true/false setting on).</summary>
    public bool SetOption(string option)
    {
        var parts = (option ?? "").Split('=', 2, StringSplitOptions.TrimEntries);
        string value = parts.Length == 2 ? parts[1] : "1";
        var pi = GetType().GetProperty(parts[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (pi?.SetMethod?.IsPublic != true || pi.DeclaringType != typeof(Ftp2)) return Fail("unknown option " + parts[0]);
        pi.SetValue(this, pi.PropertyType == typeof(bool) ? value.ToLowerInvariant() is "1" or "true" or "yes" or "on"
            : Convert.ChangeType(value, pi.PropertyType, CultureInfo.InvariantCulture));
        return true;
    }

    public void SleepMs(int millisec) => Thread.Sleep(Math.Max(0, millisec));

    /// <summary>The greeting, SYST, FEAT and TLS of the session, and which kinds of data connection
    /// work here (each tried with a listing of the current folder).</summary>
    public string DetermineSettings()
    {
        var cfg = C.Config;
        var keep = cfg.DataConnectionType;
        var data = new XElement("dataConnections");
        foreach (var (name, t) in new[] { ("PASV", FtpDataConnectionType.PASVUSE), ("EPSV", FtpDataConnectionType.EPSV), ("PORT", FtpDataConnectionType.PORT), ("EPRT", FtpDataConnectionType.EPRT) })
        {
            cfg.DataConnectionType = t;
            try { List(""); data.Add(new XElement(name, "ok")); }
            catch (IOException e) { data.Add(new XElement(name, e.Message)); }
        }
        cfg.DataConnectionType = keep;
        var feat = Feat().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !char.IsDigit(l[0]));
        return new XElement("ftpSettings", new XElement("greeting", Greeting), new XElement("syst", Syst()),
            new XElement("features", feat.Select(f => new XElement("feature", f))), new XElement("tls", TlsVersion), data).ToString();
    }

    /// <summary>Logs in through ProxyHostname with each FTP proxy method in turn: the first that works, or -1.</summary>
    public int DetermineProxyMethod()
    {
        if (ProxyHostname == "") { Fail("ProxyHostname is not set"); return -1; }
        int keep = ProxyMethod;
        try
        {
            for (int m = 1; m <= 7; m++)
            {
                ProxyMethod = m;
                if (!Open(false)) continue;
                Disconnect();
                LastErrorText = "";
                return m;
            }
        }
        finally { ProxyMethod = keep; }
        Fail("no proxy method logs in through " + ProxyHostname + ":" + ProxyPort);
        return -1;
    }
}
