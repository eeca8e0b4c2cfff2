// Stand-in for the native library cyviLin-9_5_0: Ftp2, an FTP client handed on to FluentFTP. It
// connects directly, through an FTP proxy (the login sequence of ProxyMethod), SOCKS4/5 or an HTTP
// proxy (FluentFTP's proxy clients), with implicit or explicit TLS, and logs in; moves files and
// memory both ways (firing BeginUpload/EndUpload, BeginDownload/EndDownload, PercentDone and the
// rate events), lists the current remote directory and manages it, and keeps the session log.
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using FluentFTP;
using FluentFTP.Exceptions;
using FluentFTP.Proxy.SyncProxy;

namespace Native.Classes;

public partial class Ftp2 : NObj
{
    FtpClient client;
    FtpListItem[] listing;
    bool deferLogin, loggedIn, modeZ;
    FtpDataType dataType = FtpDataType.Binary;
    readonly System.Text.StringBuilder sessionLog = new();

    public string Hostname { get; set; } = "";
    public int Port { get; set; } = 21;
    public string Username { get; set; } = "anonymous";
    public string Password { get; set; } = "";
    public string Account { get; set; } = "";
    public bool Passive { get; set; } = true;
    public bool AuthTls { get; set; }
    public bool AuthSsl { get; set; }
    public bool Ssl { get; set; }
    /// <summary>"clear" sends PROT C (plain data connections); anything else PROT P once the control connection is TLS.</summary>
    public string DataProtection { get; set; } = "control";
    public int ConnectTimeout { get; set; } = 30;
    /// <summary>Seconds to wait for a reply on the control connection.</summary>
    public int ReadTimeout { get; set; } = 60;
    /// <summary>Milliseconds a data connection may stay silent.</summary>
    public int IdleTimeoutMs { get; set; } = 60000;
    public string CommandCharset { get; set; } = "utf-8";
    public string DirListingCharset { get; set; } = "";
    public bool UseEpsv { get; set; }
    public bool PassiveUseHostAddr { get; set; }
    public int ActivePortRangeStart { get; set; }
    public int ActivePortRangeEnd { get; set; }
    public string ForcePortIpAddress { get; set; } = "";
    public bool RestartNext { get; set; }
    public bool SkipFinalReply { get; set; }
    /// <summary>Line ends of ASCII-mode downloads: 0 as the server sent them, 1 CRLF, 2 LF, 3 CR.</summary>
    public int CrlfMode { get; set; }
    /// <summary>0 connects directly; 1-7 log in through the FTP proxy at ProxyHostname:ProxyPort (see LoginCommands).</summary>
    public int ProxyMethod { get; set; }
    public string ProxyHostname { get; set; } = "";
    public int ProxyPort { get; set; } = 21;
    public string ProxyUsername { get; set; } = "";
    public string ProxyPassword { get; set; } = "";
    public string SocksHostname { get; set; } = "";
    public int SocksPort { get; set; } = 1080;
    public int SocksVersion { get; set; }
    public string SocksUsername { get; set; } = "";
    public string SocksPassword { get; set; } = "";
    public string HttpProxyHostname { get; set; } = "";
    public int HttpProxyPort { get; set; }
    public string HttpProxyUsername { get; set; } = "";
    public string HttpProxyPassword { get; set; } = "";
    public bool KeepSessionLog { get; set; }
    public string ListPattern { get; set; } = "*";

    public string Greeting { get; private set; } = "";
    public string LastReply { get; private set; } = "";
    public bool IsConnected => client?.IsConnected == true;
    public bool LoginVerified => IsConnected && loggedIn;
    /// <summary>True once a server greeted us, even when the login then failed.</summary>
    public bool ConnectVerified { get; private set; }
    /// <summary>0 success, 1 empty host name, 2 DNS lookup failed, 5 failed after the greeting, 6 timed out, 7 refused (also by a
    /// proxy), 103 TLS failed, 200 no FTP greeting, 301 login refused.</summary>
    public int ConnectFailReason { get; private set; }
    public string SessionLog { get { lock (sessionLog) return sessionLog.ToString(); } }
    public void ClearSessionLog() { lock (sessionLog) sessionLog.Clear(); }
    public int NumFilesAndDirs => Listing().Length;
    public bool PartialTransfer { get; private set; }
    public int UploadTransferRate { get; private set; }
    public int DownloadTransferRate { get; private set; }

    // One client class per kind of connection; each hands FluentFTP's login step to Authenticate.
    sealed class Direct(Ftp2 o) : FtpClient
    {
        protected override void Authenticate(string u, string p, string a) => m_IsAuthenticated = o.Authenticate(this, HandshakeReply);
    }
    sealed class Socks4(Ftp2 o, FtpProxyProfile p) : FtpClientSocks4Proxy(p)
    {
        protected override void Authenticate(string u, string p, string a) => m_IsAuthenticated = o.Authenticate(this, HandshakeReply);
    }
    sealed class Socks4a(Ftp2 o, FtpProxyProfile p) : FtpClientSocks4aProxy(p)
    {
        protected override void Authenticate(string u, string p, string a) => m_IsAuthenticated = o.Authenticate(this, HandshakeReply);
    }
    sealed class Socks5(Ftp2 o, FtpProxyProfile p) : FtpClientSocks5Proxy(p)
    {
        protected override void Authenticate(string u, string p, string a) => m_IsAuthenticated = o.Authenticate(this, HandshakeReply);
    }
    sealed class Http(Ftp2 o, FtpProxyProfile p) : FtpClientHttp11Proxy(p)
    {
        protected override void Authenticate(string u, string p, string a) => m_IsAuthenticated = o.Authenticate(this, HandshakeReply);
    }

    FtpClient NewClient()
    {
        var creds = new NetworkCredential(Username, Password, Account);
        FtpProxyProfile Via(string host, int port, string user, string pw) => new()
        {
            ProxyHost = host, ProxyPort = port, ProxyCredentials = user != "" ? new NetworkCredential(user, pw) : null,
            FtpHost = Hostname, FtpPort = Port, FtpCredentials = creds,
        };
        var socks = Via(SocksHostname, SocksPort, SocksUsername, SocksPassword);
        // SOCKS4 names an address; SOCKS4a passes a host name on to the proxy.
        FtpClient c = SocksHostname != "" && SocksVersion == 4 ? (IPAddress.TryParse(Hostname, out _) ? new Socks4(this, socks) : new Socks4a(this, socks))
            : SocksHostname != "" && SocksVersion == 5 ? new Socks5(this, socks)
            : HttpProxyHostname != "" ? new Http(this, Via(HttpProxyHostname, HttpProxyPort, HttpProxyUsername, HttpProxyPassword))
            : new Direct(this) { Host = ProxyMethod > 0 ? ProxyHostname : Hostname, Port = ProxyMethod > 0 ? ProxyPort : Port, Credentials = creds };
        var cfg = c.Config;
        cfg.ConnectTimeout = ConnectTimeout * 1000;
        cfg.ReadTimeout = ReadTimeout * 1000;
        if (IdleTimeoutMs > 0) cfg.DataConnectionReadTimeout = cfg.DataConnectionWriteTimeout = IdleTimeoutMs;
        cfg.DataConnectionType = Passive ? (UseEpsv ? FtpDataConnectionType.EPSV : PassiveUseHostAddr ? FtpDataConnectionType.PASVEX : FtpDataConnectionType.PASVUSE)
            : UseEpsv ? FtpDataConnectionType.EPRT : FtpDataConnectionType.PORT;
        if (ActivePortRangeStart > 0 && ActivePortRangeEnd >= ActivePortRangeStart)
            cfg.ActivePorts = Enumerable.Range(ActivePortRangeStart, ActivePortRangeEnd - ActivePortRangeStart + 1);
        if (ForcePortIpAddress != "") cfg.AddressResolver = () => ForcePortIpAddress;
        // Explicit TLS and the data protection are done in Login, so that ConnectOnly can stop before them.
        cfg.EncryptionMode = Ssl ? FtpEncryptionMode.Implicit : FtpEncryptionMode.None;
        cfg.DataConnectionEncryption = false;
        TlsSetup(c);
        cfg.TimeConversion = FtpDate.UTC;
        cfg.LogHost = cfg.LogUserName = true;
        c.Encoding = Codec.Charset(CommandCharset);
        c.LegacyLogger = Log;
        return c;
    }

    // The protocol lines of FluentFTP's log ("Command:  X", "Response: X [12ms]") as "> X" and "< X".
    void Log(FtpTraceLevel level, string msg)
    {
        string line = msg.StartsWith("Command:  ") ? "> " + msg[10..]
            : msg.StartsWith("Response: ") ? "< " + System.Text.RegularExpressions.Regex.Replace(msg[10..], @" \[[^\]]*\]$", "").Replace("\nResponse: ", "\r\n< ")
            : null;
        if (line == null) return;
        lock (sessionLog) if (KeepSessionLog) sessionLog.Append(line).Append("\r\n");
        AsyncLine(line);
    }

    public bool Connect() => Open(false);

    /// <summary>Opens the control connection and reads the server's greeting; LoginAfterConnectOnly logs in.</summary>
    public bool ConnectOnly() => Open(true);

    bool Open(bool onlyConnect)
    {
        Disconnect();
        ConnectFailReason = 0;
        ConnectVerified = false;
        Greeting = "";
        if (string.IsNullOrEmpty(Hostname)) { ConnectFailReason = 1; return Fail("the host name is empty"); }
        var c = NewClient();
        // FluentFTP tells a failed lookup and a refused connection alike; the lookup is tried first (a proxy looks up for itself).
        if (c is Direct)
            try { Dns.GetHostAddresses(c.Host); }
            catch (SocketException e) { ConnectFailReason = 2; return Fail("DNS lookup of " + c.Host + " failed: " + e.Message); }
        deferLogin = onlyConnect;
        try { c.Connect(); }
        // FluentFTP ends its connect with PWD, which a server refuses before the login.
        catch (FtpCommandException e) when (onlyConnect && ConnectVerified && e.CompletionCode == "530") { }
        catch (Exception e)
        {
            // No QUIT: a server or proxy that refused the login may have closed the connection already.
            c.Config.DisconnectWithQuit = false;
            c.Dispose();
            ConnectFailReason = FailReason(e);
            return Fail((ConnectFailReason == 301 ? "login failed: " : "connect to " + Hostname + ":" + Port + " failed: ") + Why(e));
        }
        client = c;
        loggedIn = !onlyConnect;
        LastReply = c.LastReply.Code + " " + c.LastReply.Message;
        listing = null;
        modeZ = false;
        dataType = FtpDataType.Binary;
        return true;
    }

    int FailReason(Exception e)
    {
        for (var x = e; x != null; x = x.InnerException)
            switch (x)
            {
                case FtpAuthenticationException: return 301;
                case AuthenticationException or FtpSecurityNotAvailableException or FtpInvalidCertificateException: return 103;
                case FtpProxyException: return 7;
                case SocketException s: return s.SocketErrorCode switch { SocketError.HostNotFound or SocketError.TryAgain or SocketError.NoData => 2, SocketError.TimedOut => 6, _ => 7 };
                case TimeoutException: return 6;
                case IOException when x.Message.StartsWith("Failed to connect"): return 7;
            }
        return ConnectVerified ? 5 : 200;
    }

    static string Why(Exception e) => e is FtpCommandException c ? c.CompletionCode + " " + c.Message : (e.InnerException ?? e).Message;

    /// <summary>FluentFTP's login step: notes the greeting, then logs in unless ConnectOnly asked to stop here.</summary>
    bool Authenticate(FtpClient c, FtpReply greeting)
    {
        Greeting = greeting.Code + " " + greeting.Message;
        ConnectVerified = true;
        if (deferLogin) return false;
        Login(c);
        return true;
    }

    // The login sequences of the FTP proxy methods; "" lines (a proxy login without a proxy user) are left out.
    IEnumerable<string> LoginCommands()
    {
        string site = Hostname + (Port != 21 ? ":" + Port : ""), pu = ProxyUsername, pp = ProxyPassword, u = Username, p = Password;
        string[] proxyLogin = pu != "" ? new[] { "USER " + pu, "PASS " + pp } : Array.Empty<string>();
        return ProxyMethod switch
        {
            0 => new[] { "USER " + u, "PASS " + p },
            1 => proxyLogin.Concat(new[] { "SITE " + site, "USER " + u, "PASS " + p }),
            2 => new[] { "USER " + u + "@" + site, "PASS " + p },
            3 => proxyLogin.Concat(new[] { "USER " + u + "@" + site, "PASS " + p }),
            4 => proxyLogin.Concat(new[] { "OPEN " + site, "USER " + u, "PASS " + p }),
            5 => new[] { "USER " + u + "@" + pu + "@" + site, "PASS " + p + "@" + pp },
            6 => new[] { "USER " + pu + "@" + site, "PASS " + pp, "USER " + u, "PASS " + p },
            7 => new[] { "USER " + u + "@" + site + " " + pu, "PASS " + p, "ACCT " + pp },
            _ => throw new FtpAuthenticationException("0", "unknown ProxyMethod " + ProxyMethod),
        };
    }

    void Login(FtpClient c)
    {
        if ((AuthTls || AuthSsl) && !c.IsEncrypted) StartTls(c, AuthSsl ? "AUTH SSL" : "AUTH TLS");
        FtpReply r = default;
        foreach (var cmd in LoginCommands())
        {
            if (cmd.StartsWith("PASS ") && r.Code == "230") continue;
            r = c.Execute(cmd);
            if (!r.Success) throw new FtpAuthenticationException(r);
        }
        if (r.Code == "332" && (r = c.Execute("ACCT " + Account)).Success == false) throw new FtpAuthenticationException(r);
        if (r.Type != FtpResponseType.PositiveCompletion) throw new FtpAuthenticationException(r);
        Protect(c);
    }

    public bool LoginAfterConnectOnly()
    {
        if (client == null) return Connect();
        if (loggedIn) return Fail("already logged in");
        try { Login(client); }
        catch (Exception e) when (e is FtpException or IOException or AuthenticationException)
        {
            ConnectFailReason = FailReason(e);
            return Fail("login failed: " + Why(e));
        }
        client.Status.AllowCheckStaleData = true;
        loggedIn = true;
        LastReply = client.LastReply.Code + " " + client.LastReply.Message;
        return true;
    }

    public bool Disconnect()
    {
        client?.Dispose();
        client = null;
        listing = null;
        loggedIn = false;
        return true;
    }

    FtpClient C => client ?? throw new InvalidOperationException("not connected to an FTP server");

    T Run<T>(Func<T> f)
    {
        try
        {
            var r = f();
            LastReply = C.LastReply.Code + " " + C.LastReply.Message;
            return r;
        }
        catch (Exception e) when (e is FtpException or IOException or TimeoutException)
        {
            LastReply = client?.LastReply.Code + " " + client?.LastReply.Message;
            throw new IOException((e.InnerException ?? e).Message);
        }
    }

    // The end of a transfer: the server's final reply, unless SkipFinalReply says not to wait for it.
    bool FinalReply()
    {
        if (SkipFinalReply) return true;
        var reply = C.GetReply();
        return reply.Success ? true : throw new IOException(reply.Code + " " + reply.Message);
    }

    /// <summary>Copies src to dst, reporting PercentDone (of already + what is copied, against total),
    /// the byte counts and the rate; an abort by the caller or AsyncAbort stops it.</summary>
    void Pump(Stream src, Stream dst, long total, bool up, long already = 0)
    {
        var buf = new byte[65536];
        var sw = Stopwatch.StartNew();
        long done = 0, lastRate = 0;
        int last = -1, n;
        try
        {
            while ((n = src.Read(buf, 0, buf.Length)) > 0)
            {
                dst.Write(buf, 0, n);
                done += n;
                int pct = total > 0 ? (int)Math.Min(100, (already + done) * 100 / total) : 0;
                Counted(up, n, pct);
                if (pct != last && PercentDone(pct) || AsyncAborted) throw new OperationCanceledException("aborted by the caller");
                last = pct;
                if (sw.ElapsedMilliseconds - lastRate >= 1000) { lastRate = sw.ElapsedMilliseconds; Rate(up, done, sw); }
            }
        }
        catch { PartialTransfer = true; throw; }
        Rate(up, done, sw);
    }

    void Rate(bool up, long done, Stopwatch sw)
    {
        int rate = (int)Math.Min(int.MaxValue, done / Math.Max(sw.Elapsed.TotalSeconds, 0.001));
        if (up) UploadTransferRate = rate; else DownloadTransferRate = rate;
        Fire(up ? "UploadRate" : "DownloadRate", done, (uint)rate);
    }

    // ASCII uploads go out with CRLF line ends (the server stores them its own way); ASCII downloads get CrlfMode's.
    static byte[] LineEnds(byte[] data, string eol)
    {
        var s = System.Text.Encoding.Latin1.GetString(data).Replace("\r\n", "\n").Replace('\r', '\n');
        return System.Text.Encoding.Latin1.GetBytes(eol == "\n" ? s : s.Replace("\n", eol));
    }

    bool Upload(Stream src, string remotePath, string eventPath, bool append = false) =>
        Fire("BeginUploadFile", eventPath, false) ? Fail("the upload of " + eventPath + " was skipped by the caller") : Send(src, remotePath, eventPath, append);

    /// <summary>Stores src as remotePath (appends with APPE; with RestartNext, sends only what the remote file lacks).</summary>
    bool Send(Stream src, string remotePath, string eventPath, bool append)
    {
        listing = null;
        PartialTransfer = false;
        if (dataType == FtpDataType.ASCII)
        {
            var all = new MemoryStream();
            src.CopyTo(all);
            src = new MemoryStream(LineEnds(all.ToArray(), "\r\n"));
        }
        if (RestartNext && !append)
        {
            RestartNext = false;
            long have = Run(() => C.GetFileSize(remotePath, 0));
            if (have > 0 && have <= src.Length) { src.Position = have; append = true; }
        }
        long total = src.Length - src.Position;
        Run(() =>
        {
            using (var w = append ? C.OpenAppend(remotePath, dataType, -1) : C.OpenWrite(remotePath, dataType, false))
            {
                using (var z = modeZ ? new ZLibStream(w, CompressionLevel.Optimal, true) : null)
                    Pump(src, (Stream)z ?? w, total, true);
                EndTls(w);
            }
            return FinalReply();
        });
        Fire("EndUploadFile", eventPath, total);
        return true;
    }

    byte[] Download(string remotePath, long from = 0) =>
        Fire("BeginDownloadFile", remotePath, false) ? Fail<byte[]>("the download of " + remotePath + " was skipped by the caller") : Fetch(remotePath, from);

    /// <summary>The bytes of remotePath from offset from on (REST), with ASCII line ends as CrlfMode says.</summary>
    byte[] Fetch(string remotePath, long from)
    {
        var ms = new MemoryStream();
        PartialTransfer = false;
        Run(() =>
        {
            long size = C.GetFileSize(remotePath, -1);
            if (size < 0) throw new IOException("remote file not found: " + remotePath);
            using (var r = C.OpenRead(remotePath, dataType, from, -1))
            {
                // FluentFTP's SOCKS4(a) clients leave the last 6 bytes of the proxy's reply on each data connection.
                if (C is FtpClientSocks4Proxy or FtpClientSocks4aProxy) r.ReadExactly(new byte[6]);
                using var z = modeZ ? new ZLibStream(r, CompressionMode.Decompress, true) : null;
                Pump((Stream)z ?? r, ms, size - from, false);
            }
            return FinalReply();
        });
        var data = ms.ToArray();
        if (dataType == FtpDataType.ASCII && CrlfMode is >= 1 and <= 3) data = LineEnds(data, CrlfMode == 1 ? "\r\n" : CrlfMode == 2 ? "\n" : "\r");
        Fire("EndDownloadFile", remotePath, (long)data.Length);
        return data;
    }

    public bool PutFile(string localPath, string remotePath)
    {
        if (!File.Exists(localPath)) return Fail("local file not found: " + localPath);
        using var f = File.OpenRead(localPath);
        return Upload(f, remotePath, localPath);
    }

    public bool PutFileFromBinaryData(string remotePath, byte[] content) => Upload(new MemoryStream(content ?? Array.Empty<byte>()), remotePath, remotePath);

    public bool PutFileFromTextData(string remotePath, string textData, string charset) =>
        Upload(new MemoryStream(Codec.Charset(charset).GetBytes(textData ?? "")), remotePath, remotePath);

    /// <summary>With RestartNext and a shorter local file, fetches only the rest and appends it.</summary>
    public bool GetFile(string remotePath, string localPath)
    {
        long have = RestartNext && File.Exists(localPath) ? new FileInfo(localPath).Length : 0;
        RestartNext = false;
        var data = Download(remotePath, have);
        if (data == null) return false;
        using (var f = new FileStream(localPath, have > 0 ? FileMode.Append : FileMode.Create)) f.Write(data);
        return true;
    }

    public bool GetFileToStream(string remoteFilePath, CkStream toStream)
    {
        var data = Download(remoteFilePath);
        if (data == null) return false;
        toStream.WriteToSink(data);
        toStream.CloseSink();
        return true;
    }

    public bool GetRemoteFileBinaryData(string remotePath, ByteData outData)
    {
        var data = Download(remotePath);
        if (data == null) return false;
        outData.Data = data;
        return true;
    }

    public string GetRemoteFileTextData(string remotePath) => GetRemoteFileTextC(remotePath, "utf-8");

    public string GetRemoteFileTextC(string remotePath, string charset)
    {
        var data = Download(remotePath);
        return data == null ? null : Codec.Charset(charset).GetString(data);
    }

    public int GetDirCount() => Listing().Length;

    FtpListItem Entry(int index)
    {
        var l = Listing();
        return index >= 0 && index < l.Length ? l[index] : throw new ArgumentOutOfRangeException(nameof(index), "index " + index + " is outside the " + l.Length + " entries");
    }

    public string GetFilename(int index) => Entry(index).Name;
    public long GetSize64(int index) => Entry(index).Size;
    public int GetSize(int index) => (int)Entry(index).Size;
    public bool GetIsDirectory(int index) => Entry(index).Type == FtpObjectType.Directory;
    public string GetCurrentRemoteDir() => Run(() => C.GetWorkingDirectory());

    bool Change(Action a)
    {
        Run(() => { a(); return true; });
        listing = null;
        return true;
    }

    bool Command(string cmd) => Change(() =>
    {
        var reply = C.Execute(cmd);
        if (!reply.Success) throw new IOException(reply.Code + " " + reply.Message);
    });

    public bool ChangeRemoteDir(string remoteDirPath) => Command("CWD " + remoteDirPath);
    public bool CreateRemoteDir(string dir) => Command("MKD " + dir);
    public bool RemoveRemoteDir(string dir) => Command("RMD " + dir);

    public bool DeleteRemoteFile(string filename) => Change(() => C.DeleteFile(filename));
    public bool RenameRemoteFile(string existingFilename, string newFilename) => Change(() => C.Rename(existingFilename, newFilename));
}
