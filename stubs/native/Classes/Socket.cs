// Stand-in for the native library cyviLin-9_5_0: Socket, a TCP connection (TLS or plain) or a
// listening socket. Connects directly, through a SOCKS4/4a/5 proxy (the client side of SOCKS is
// written by hand), through an HTTP proxy (CONNECT) or through an SSH tunnel, listens and accepts
// (TLS with the Cert given to InitSslServer), sends and receives bytes and text, and looks up host
// names. A socket set (TakeSocket) holds further connections; the Selector... indexes pick the one
// that the calls act on.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Native.Classes;

public partial class Socket : NObj
{
    /// <summary>One connection or listening socket and what has been read from it but not yet
    /// handed out (left over after a receive-until). Clones share it; the last Close ends it.</summary>
    sealed class Conn
    {
        public System.Net.Sockets.Socket Sock;
        public System.IO.Stream Stream;
        public readonly List<byte> Pending = new();
        public bool Listening;
        public string RemoteHost = "";
        public int RemoteHostPort;
        public int Users = 1;
        public List<X509Certificate2> ClientCerts = new();
        public (Renci.SshNet.SshClient client, Renci.SshNet.ForwardedPortLocal fwd) Forward;
    }

    Conn own = new();

    /// <summary>The connection the calls act on: this object's own, or one of its socket set.</summary>
    Conn C => Sel.own;

    /// <summary>The connected or listening .NET socket.</summary>
    public System.Net.Sockets.Socket Sock { get => C.Sock; set => C.Sock = value; }

    /// <summary>The data stream of a connection: a NetworkStream, or an SslStream over it.</summary>
    public System.IO.Stream Stream { get => C.Stream; set => C.Stream = value; }

    List<byte> pending => C.Pending;
    bool listening { get => C.Listening; set => C.Listening = value; }
    string remoteHost { get => C.RemoteHost; set => C.RemoteHost = value; }

    /// <summary>The host and port that Connect reached (also through a proxy or tunnel), else the peer's address.</summary>
    internal (string host, int port) Peer => remoteHost.Length > 0 ? (remoteHost, C.RemoteHostPort) : (RemoteIpAddress, RemotePort);

    X509Certificate2 serverCert;

    public int MaxReadIdleMs { get; set; }
    public int MaxSendIdleMs { get; set; }
    public string StringCharset { get; set; } = "ansi";
    public string ClientIpAddress { get; set; } = "";
    public string SocksHostname { get; set; } = "";
    public int SocksPort { get; set; } = 1080;
    public int SocksVersion { get; set; }
    public string SocksUsername { get; set; } = "";
    public string SocksPassword { get; set; } = "";
    public bool RequireSslCertVerify { get; set; }
    public string HttpProxyHostname { get; set; } = "";
    public int HttpProxyPort { get; set; }
    public string HttpProxyUsername { get; set; } = "";
    public string HttpProxyPassword { get; set; } = "";
    public string HttpProxyDomain { get; set; } = "";
    /// <summary>"Basic" (the default) or "NTLM".</summary>
    public string HttpProxyAuthMethod { get; set; } = "";
    /// <summary>Connect goes to the HTTP proxy itself (no CONNECT): the caller sends requests in the proxy's absolute form.</summary>
    public bool HttpProxyForHttp { get; set; }
    /// <summary>SendCount and ReceiveCount use big-endian counts (else little-endian).</summary>
    public bool BigEndian { get; set; } = true;
    public bool KeepAlive { get; set; } = true;
    public bool TcpNoDelay { get; set; }
    public bool SoReuseAddr { get; set; }
    /// <summary>BindAndListen binds ::1 instead of 127.0.0.1.</summary>
    public bool ListenIpv6 { get; set; }
    /// <summary>The most bytes taken from the connection by one read (0: 64 KB).</summary>
    public int ReceivePacketSize { get; set; }
    /// <summary>Sends go out in writes of at most this many bytes (0: one write).</summary>
    public int SendPacketSize { get; set; }

    /// <summary>0 success, 1 empty host name, 2 DNS lookup failed, 3 DNS timed out, 4 aborted, 6 connect timed
    /// out, 7 connection refused or rejected (also by the SOCKS, HTTP or SSH tunnel), 103 TLS handshake failed.</summary>
    public int ConnectFailReason { get; private set; }

    /// <summary>0 success, 1 aborted, 2 timed out, 3 not connected, 4 socket or TLS error, 5 closed by the peer.</summary>
    public int ReceiveFailReason { get; private set; }
    /// <summary>As ReceiveFailReason, for sends.</summary>
    public int SendFailReason { get; private set; }
    /// <summary>0 success, 1 aborted, 2 timed out, 3 not listening, 4 socket error, 103 TLS handshake failed.</summary>
    public int AcceptFailReason { get; private set; }

    /// <summary>The value read by ReceiveInt32, ReceiveInt16 and ReceiveByte.</summary>
    public int ReceivedInt { get; set; }
    /// <summary>The count read by ReceiveCount.</summary>
    public int ReceivedCount { get; set; }

    public bool IsConnected => Sock != null && !listening && Sock.Connected;
    public bool Ssl => Stream is SslStream;
    public string TlsVersion => Stream is SslStream s ? s.SslProtocol.ToString() : "";
    public string TlsCipherSuite => Stream is SslStream s ? s.NegotiatedCipherSuite.ToString() : "";
    public int ListenPort => listening ? ((IPEndPoint)Sock.LocalEndPoint).Port : 0;
    public int LocalPort => (Sock?.LocalEndPoint as IPEndPoint)?.Port ?? 0;
    public string LocalIpAddress => (Sock?.LocalEndPoint as IPEndPoint)?.Address.ToString() ?? "";
    public int RemotePort => (Sock?.RemoteEndPoint as IPEndPoint)?.Port ?? 0;
    public string RemoteIpAddress => (Sock?.RemoteEndPoint as IPEndPoint)?.Address.ToString() ?? "";

    Encoding Enc => Codec.Charset(StringCharset);

    static int Wait(int ms) => ms > 0 ? ms : Timeout.Infinite;

    // The old-style Async... calls run their work with this token; their ...Abort cancels it.
    [ThreadStatic] static CancellationToken abortToken;
    static bool Aborted => abortToken.IsCancellationRequested;

    // While Connect talks to a proxy, its reads end with the connect's time limit.
    CancellationToken handshake;

    /// <summary>Cancels after ms (0: never), when the running Async... call is aborted or when the connect's time is up.</summary>
    CancellationTokenSource Limit(int ms)
    {
        var cts = CancellationTokenSource.CreateLinkedTokenSource(abortToken, handshake);
        if (ms > 0) cts.CancelAfter(ms);
        return cts;
    }

    /// <summary>Takes s as the current connection, with the socket options set here.</summary>
    void Attach(System.Net.Sockets.Socket s)
    {
        s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, KeepAlive);
        s.NoDelay = TcpNoDelay;
        Sock = s;
        Stream = new NetworkStream(s, false);
    }

    bool ConnFail(int reason, string why)
    {
        Drop();
        ConnectFailReason = reason;
        return Fail(why);
    }

    public bool Connect(string hostname, int port, bool ssl, int maxWaitMs)
    {
        Drop();
        ConnectFailReason = 0;
        if (string.IsNullOrEmpty(hostname)) { ConnectFailReason = 1; return Fail("the host name is empty"); }
        using var cts = Limit(maxWaitMs);
        if (tunnel != null)
        {
            var tcp = SshLogin.Forward(tunnel, hostname, port, out var fwd);
            if (tcp == null) return ConnFail(7, "the SSH server refused the channel to " + hostname + ":" + port);
            Attach(tcp.Client);
            C.Forward = (tunnel, fwd);
        }
        else
        {
            bool socks = SocksHostname != "" && SocksVersion is 4 or 5, http = !socks && HttpProxyHostname != "";
            string host = socks ? SocksHostname : http ? HttpProxyHostname : hostname;
            int p = socks ? SocksPort : http ? HttpProxyPort : port;
            IPAddress[] addrs;
            try { addrs = Resolve(host, cts.Token); }
            catch (OperationCanceledException) { return ConnFail(Aborted ? 4 : 3, "DNS lookup of " + host + (Aborted ? " was aborted" : " timed out")); }
            catch (SocketException e) { return ConnFail(2, "DNS lookup of " + host + " failed: " + e.Message); }
            var s = new System.Net.Sockets.Socket(addrs[0].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try { s.ConnectAsync(addrs[0], p, cts.Token).AsTask().GetAwaiter().GetResult(); }
            catch (Exception e)
            {
                s.Dispose();
                return e is OperationCanceledException ? ConnFail(Aborted ? 4 : 6, "connect to " + host + ":" + p + (Aborted ? " was aborted" : " timed out"))
                    : ConnFail(7, "connect to " + host + ":" + p + " failed: " + e.Message);
            }
            Attach(s);
            string via = socks ? "SOCKS" + SocksVersion + " proxy: " : "HTTP proxy: ";
            try
            {
                handshake = cts.Token;
                string why = socks ? (SocksVersion == 4 ? Socks4(hostname, port) : Socks5(hostname, port))
                    : http && !HttpProxyForHttp ? HttpConnect(hostname, port) : null;
                if (why != null) return ConnFail(7, via + why);
            }
            catch (Exception e) { return ConnFail(7, via + e.Message); }
            finally { handshake = default; }
        }
        (remoteHost, C.RemoteHostPort) = (hostname, port);
        if (ssl && !StartTls(maxWaitMs)) { ConnectFailReason = 103; return false; }
        return true;
    }

    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, IPAddress[]> dnsCache = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Forgets the addresses of the host names looked up so far.</summary>
    public void DnsCacheClear() => dnsCache.Clear();

    static IPAddress[] Resolve(string host, CancellationToken ct)
    {
        if (IPAddress.TryParse(host, out var ip)) return new[] { ip };
        if (dnsCache.TryGetValue(host, out var known)) return known;
        var all = Dns.GetHostAddressesAsync(host, ct).GetAwaiter().GetResult();
        if (all.Length == 0) throw new SocketException((int)SocketError.HostNotFound);
        return dnsCache[host] = all.OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).ToArray();
    }

    // SOCKS4, or SOCKS4a when the host is a name: returns null when the proxy grants the request.
    string Socks4(string host, int port)
    {
        var req = new List<byte> { 4, 1, (byte)(port >> 8), (byte)port };
        bool ip4 = IPAddress.TryParse(host, out var ip) && ip.AddressFamily == AddressFamily.InterNetwork;
        req.AddRange(ip4 ? ip.GetAddressBytes() : new byte[] { 0, 0, 0, 1 });
        req.AddRange(Encoding.ASCII.GetBytes(SocksUsername));
        req.Add(0);
        if (!ip4) { req.AddRange(Encoding.ASCII.GetBytes(host)); req.Add(0); }
        Stream.Write(req.ToArray());
        var rep = ReadExact(8);
        return rep[1] == 0x5A ? null : "request rejected (code " + rep[1] + ")";
    }

    // SOCKS5 (RFC 1928) with no authentication or username/password (RFC 1929).
    string Socks5(string host, int port)
    {
        bool user = SocksUsername != "";
        Stream.Write(user ? new byte[] { 5, 2, 0, 2 } : new byte[] { 5, 1, 0 });
        var m = ReadExact(2);
        if (m[1] == 2)
        {
            var u = Encoding.UTF8.GetBytes(SocksUsername);
            var pw = Encoding.UTF8.GetBytes(SocksPassword);
            Stream.Write(new[] { (byte)1, (byte)u.Length }.Concat(u).Append((byte)pw.Length).Concat(pw).ToArray());
            if (ReadExact(2)[1] != 0) return "username/password authentication failed";
        }
        else if (m[1] != 0) return "no acceptable authentication method";
        var req = new List<byte> { 5, 1, 0 };
        if (IPAddress.TryParse(host, out var ip))
        {
            req.Add((byte)(ip.AddressFamily == AddressFamily.InterNetwork ? 1 : 4));
            req.AddRange(ip.GetAddressBytes());
        }
        else
        {
            var name = Encoding.ASCII.GetBytes(host);
            req.Add(3);
            req.Add((byte)name.Length);
            req.AddRange(name);
        }
        req.Add((byte)(port >> 8));
        req.Add((byte)port);
        Stream.Write(req.ToArray());
        var rep = ReadExact(4);
        ReadExact(rep[3] switch { 1 => 4, 4 => 16, _ => ReadExact(1)[0] } + 2);
        return rep[1] == 0 ? null : "request rejected (reply " + rep[1] + ")";
    }

    bool StartTls(int maxWaitMs)
    {
        var ssl = new SslStream(Stream, false, (_, cert, chain, errors) => TlsRules.Pinned(this, cert) && (!RequireSslCertVerify || TrustedRoots.ValidateServer(cert, chain, errors)),
            (_, _, _, _, _) => clientCert);
        try
        {
            using var cts = Limit(maxWaitMs);
            ssl.AuthenticateAsClientAsync(TlsRules.Apply(this, new SslClientAuthenticationOptions { TargetHost = remoteHost }), cts.Token).GetAwaiter().GetResult();
        }
        catch (Exception e) { ssl.Dispose(); Drop(); return Fail("TLS handshake failed: " + e.Message); }
        Stream = ssl;
        return true;
    }

    /// <summary>Starts TLS (as the client) on a connection that is plain so far.</summary>
    public bool ConvertToSsl()
    {
        if (Stream == null) return Fail("not connected");
        if (Stream is SslStream) return Fail("the connection already uses TLS");
        pending.Clear();
        return StartTls(MaxReadIdleMs);
    }

    /// <summary>Accepted connections will do TLS as the server with this certificate and its key.</summary>
    public bool InitSslServer(Cert cert)
    {
        if (cert?.X509 == null) return Fail("no certificate was given");
        if (!cert.X509.HasPrivateKey) return Fail("the certificate has no private key");
        serverCert = cert.X509;
        return true;
    }

    /// <summary>Listens on ::1 when ListenIpv6 is set, else on ClientIpAddress when set, else on
    /// 127.0.0.1; port 0 takes a free port (see ListenPort).</summary>
    public bool BindAndListen(int port, int backLog) => Listen(port, backLog) is not { } why || Fail(why);

    /// <summary>Listens on the first free port of the range; the port, or -1 when none was free.</summary>
    public int BindAndListenPortRange(int beginPort, int endPort, int backLog)
    {
        for (int p = beginPort; p <= endPort; p++)
            if (Listen(p, backLog) == null) return p;
        Fail("no port from " + beginPort + " to " + endPort + " was free to listen on");
        return -1;
    }

    // Null when listening, else why not.
    string Listen(int port, int backLog)
    {
        Drop();
        var ip = ListenIpv6 ? IPAddress.IPv6Loopback : ClientIpAddress != "" ? IPAddress.Parse(ClientIpAddress) : IPAddress.Loopback;
        var s = new System.Net.Sockets.Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            if (SoReuseAddr) s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            s.Bind(new IPEndPoint(ip, port));
            s.Listen(backLog > 0 ? backLog : 5);
        }
        catch (SocketException e) { s.Dispose(); return "cannot listen on " + ip + ":" + port + ": " + e.Message; }
        Sock = s;
        listening = true;
        return null;
    }

    Socket AcceptFail(int reason, string why)
    {
        AcceptFailReason = reason;
        return Fail<Socket>(why);
    }

    public Socket AcceptNextConnection(int maxWaitMs)
    {
        AcceptFailReason = 0;
        if (!listening) return AcceptFail(3, "BindAndListen was not called");
        using var cts = Limit(maxWaitMs);
        System.Net.Sockets.Socket c;
        try { c = Sock.AcceptAsync(cts.Token).AsTask().GetAwaiter().GetResult(); }
        catch (OperationCanceledException) { return Aborted ? AcceptFail(1, "the accept was aborted") : AcceptFail(2, "no connection arrived within " + maxWaitMs + " ms"); }
        catch (SocketException e) { return AcceptFail(4, "accept failed: " + e.Message); }
        var r = Like();
        r.Attach(c);
        if (serverCert == null) return r;
        r.serverCert = serverCert;
        var ssl = new SslStream(r.Stream, false, (_, cert, chain, _) => r.ClientCertOk(cert, chain));
        try
        {
            // A client certificate is asked for when CA names demand one; else TlsRenegotiate may ask later
            // (a client that was asked in the handshake is not asked again by SslStream).
            var opts = new SslServerAuthenticationOptions { ServerCertificate = serverCert, ClientCertificateRequired = acceptableCaDns.Count > 0 };
            ssl.AuthenticateAsServerAsync(opts, cts.Token).GetAwaiter().GetResult();
        }
        catch (Exception e) { ssl.Dispose(); r.Close(0); return AcceptFail(103, "TLS handshake with the client failed: " + e.Message); }
        r.Stream = ssl;
        return r;
    }

    /// <summary>A new Socket with the settings of this one and no connection.</summary>
    Socket Like() => new()
    {
        ClassName = ClassName, MaxReadIdleMs = MaxReadIdleMs, MaxSendIdleMs = MaxSendIdleMs, StringCharset = StringCharset, BigEndian = BigEndian,
        KeepAlive = KeepAlive, TcpNoDelay = TcpNoDelay, ReceivePacketSize = ReceivePacketSize, SendPacketSize = SendPacketSize,
        acceptableCaDns = acceptableCaDns, clientCert = clientCert, SslProtocol = SslProtocol, SslAllowedCiphers = SslAllowedCiphers, TlsPinSet = TlsPinSet,
        RequireSslCertVerify = RequireSslCertVerify,
    };

    public string DnsLookup(string hostname, int maxWaitMs)
    {
        using var cts = Limit(maxWaitMs);
        try { return Resolve(hostname, cts.Token)[0].ToString(); }
        catch (OperationCanceledException) { return Fail<string>("DNS lookup of " + hostname + (Aborted ? " was aborted" : " timed out")); }
        catch (SocketException e) { return Fail<string>("DNS lookup of " + hostname + " failed: " + e.Message); }
    }

    /// <summary>Closes the connection the calls act on; on the set's owner, also every socket of the set.</summary>
    public bool Close(int maxWaitMs)
    {
        if (Sel == this)
        {
            foreach (var s in set) s.Close(0);
            set.Clear();
            readReady.Clear();
            writeReady.Clear();
        }
        Drop();
        return true;
    }

    /// <summary>Lets go of the current connection; the last of its clones to let go closes it.</summary>
    void Drop()
    {
        var sel = Sel;
        var c = sel.own;
        sel.own = new Conn();
        if (Interlocked.Decrement(ref c.Users) > 0) return;
        c.Stream?.Dispose();
        c.Sock?.Dispose();
        try { SshLogin.Unforward(c.Forward.client, c.Forward.fwd); } catch (Exception) { }
    }

    public override void Released()
    {
        foreach (var op in new[] { connectOp, acceptOp, dnsOp, receiveOp, sendOp }) op.Abort?.Cancel();
        SelectorIndex = SelectorReadIndex = SelectorWriteIndex = -1;
        Close(0);
        SshCloseTunnel();
    }

    bool SendFail(int reason, string why)
    {
        SendFailReason = reason;
        return Fail(why);
    }

    // Sending: each write of at most SendPacketSize bytes waits at most MaxSendIdleMs (0 = no limit).
    bool Send(byte[] data)
    {
        if (Stream == null) return SendFail(3, "not connected");
        int chunk = SendPacketSize > 0 ? SendPacketSize : Math.Max(1, data.Length);
        using var cts = Limit(0);
        try
        {
            for (int i = 0; i < data.Length; i += chunk)
            {
                if (AbortCheck()) return SendFail(1, "the send was aborted");
                cts.CancelAfter(Wait(MaxSendIdleMs));
                Stream.WriteAsync(data.AsMemory(i, Math.Min(chunk, data.Length - i)), cts.Token).AsTask().GetAwaiter().GetResult();
            }
            Stream.Flush();
        }
        catch (OperationCanceledException) { return Aborted ? SendFail(1, "the send was aborted") : SendFail(2, "the send timed out after " + MaxSendIdleMs + " ms"); }
        catch (IOException e) { return SendFail(ClosedByPeer(e) ? 5 : 4, "send failed: " + e.Message); }
        SendFailReason = 0;
        Log("Sent", data);
        return true;
    }

    // The peer reset or closed the connection.
    static bool ClosedByPeer(Exception e)
    {
        for (var x = e; x != null; x = x.InnerException)
            if (x is SocketException { SocketErrorCode: SocketError.ConnectionReset or SocketError.Shutdown or SocketError.ConnectionAborted }) return true;
        return false;
    }

    public bool SendString(string stringToSend) => Send(Enc.GetBytes(stringToSend ?? ""));
    public bool SendBytes(byte[] data) => Send(data ?? Array.Empty<byte>());

    /// <summary>A 4-byte count, big-endian unless BigEndian is false.</summary>
    public bool SendCount(int byteCount) => SendInt32(byteCount, BigEndian);

    public bool SendInt32(int value, bool bigEndian)
    {
        var b = BitConverter.GetBytes(value);
        if (BitConverter.IsLittleEndian == bigEndian) Array.Reverse(b);
        return Send(b);
    }

    bool RecvFail(int reason, string why)
    {
        ReceiveFailReason = reason;
        return Fail(why);
    }

    // Receiving: every read takes at most ReceivePacketSize bytes and waits at most MaxReadIdleMs (0 = no limit) for data.
    bool Fill()
    {
        if (Stream == null) return RecvFail(3, "not connected");
        if (AbortCheck()) return RecvFail(1, "the receive was aborted");
        var buf = new byte[ReceivePacketSize > 0 ? ReceivePacketSize : 65536];
        int n;
        using var cts = Limit(MaxReadIdleMs);
        try { n = Stream.ReadAsync(buf, cts.Token).AsTask().GetAwaiter().GetResult(); }
        catch (OperationCanceledException)
        {
            return Aborted ? RecvFail(1, "the receive was aborted") : RecvFail(2, "no data arrived within " + MaxReadIdleMs + " ms (read timed out)");
        }
        catch (IOException e) { return RecvFail(ClosedByPeer(e) ? 5 : 4, "receive failed: " + e.Message); }
        if (n == 0) return RecvFail(5, "the peer closed the connection");
        var got = buf[..n];
        pending.AddRange(got);
        Log("Received", got);
        return true;
    }

    byte[] Take(int n)
    {
        var r = pending.GetRange(0, n).ToArray();
        pending.RemoveRange(0, n);
        ReceiveFailReason = 0;
        return r;
    }

    /// <summary>Exactly n bytes; null when the connection failed first.</summary>
    byte[] ReadN(int n)
    {
        while (pending.Count < n)
            if (!Fill()) return null;
        return Take(n);
    }

    byte[] ReadExact(int n) => ReadN(n) ?? throw new IOException(LastErrorText);

    byte[] ReceiveSome() => pending.Count > 0 || Fill() ? Take(pending.Count) : null;

    /// <summary>The bytes up to and including the first occurrence of m.</summary>
    byte[] Until(byte[] m)
    {
        int from = 0;
        while (true)
        {
            int i = pending.ToArray().AsSpan(from).IndexOf(m);
            if (i >= 0) return Take(from + i + m.Length);
            from = Math.Max(0, pending.Count - m.Length + 1);
            if (!Fill()) return null;
        }
    }

    public bool ReceiveBytes(ByteData outBytes)
    {
        var b = ReceiveSome();
        if (b == null) return false;
        outBytes.Data = b;
        return true;
    }

    public bool ReceiveBytesN(uint numBytes, ByteData outBytes)
    {
        var b = ReadN((int)numBytes);
        if (b == null) return false;
        outBytes.Data = b;
        return true;
    }

    public string ReceiveString()
    {
        var b = ReceiveSome();
        return b == null ? null : Enc.GetString(b);
    }

    /// <summary>The text up to and including the first occurrence of matchStr.</summary>
    public string ReceiveUntilMatch(string matchStr)
    {
        if (string.IsNullOrEmpty(matchStr)) return Fail<string>("the match string is empty");
        return Until(Enc.GetBytes(matchStr)) is { } b ? Enc.GetString(b) : null;
    }

    public string ReceiveToCRLF() => ReceiveUntilMatch("\r\n");

    /// <summary>A 4-byte count as SendCount sends it (see BigEndian); -1 on failure.</summary>
    public int ReceiveCount()
    {
        if (!ReceiveInt32(BigEndian)) return -1;
        return ReceivedCount = ReceivedInt;
    }

    public bool ReceiveInt32(bool bigEndian)
    {
        var b = ReadN(4);
        if (b == null) return false;
        if (BitConverter.IsLittleEndian == bigEndian) Array.Reverse(b);
        ReceivedInt = BitConverter.ToInt32(b);
        return true;
    }
}
