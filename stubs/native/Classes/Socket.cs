// Stand-in for the native library cyviLin-9_5_0: Socket, a TCP connection (TLS or plain) or a
// listening socket. Connects directly or through a SOCKS4/4a/5 proxy (the client side of SOCKS is
// written by hand), listens and accepts (TLS with the Cert given to InitSslServer), sends and
// receives bytes and text, and looks up host names.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Native.Classes;

public partial class Socket : NObj
{
    /// <summary>The connected or listening .NET socket.</summary>
    public System.Net.Sockets.Socket Sock;

    /// <summary>The data stream of a connection: a NetworkStream, or an SslStream over it.</summary>
    public System.IO.Stream Stream;

    // Bytes already read from the stream but not yet handed out (left over after a receive-until).
    readonly List<byte> pending = new();
    X509Certificate2 serverCert;
    string remoteHost = "";
    bool listening;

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

    /// <summary>0 success, 1 empty host name, 2 DNS lookup failed, 3 DNS timed out, 6 connect timed
    /// out, 7 connection refused or rejected (also by the SOCKS proxy), 103 TLS handshake failed.</summary>
    public int ConnectFailReason { get; private set; }

    /// <summary>The value read by ReceiveInt32.</summary>
    public int ReceivedInt { get; set; }

    public bool IsConnected => Sock != null && !listening && Sock.Connected;
    public bool Ssl => Stream is SslStream;
    public string TlsVersion => Stream is SslStream s ? s.SslProtocol.ToString() : "";
    public int ListenPort => listening ? ((IPEndPoint)Sock.LocalEndPoint).Port : 0;
    public int LocalPort => (Sock?.LocalEndPoint as IPEndPoint)?.Port ?? 0;
    public string LocalIpAddress => (Sock?.LocalEndPoint as IPEndPoint)?.Address.ToString() ?? "";
    public int RemotePort => (Sock?.RemoteEndPoint as IPEndPoint)?.Port ?? 0;
    public string RemoteIpAddress => (Sock?.RemoteEndPoint as IPEndPoint)?.Address.ToString() ?? "";

    Encoding Enc => Codec.Charset(StringCharset);

    static int Wait(int ms) => ms > 0 ? ms : Timeout.Infinite;

    public bool Connect(string hostname, int port, bool ssl, int maxWaitMs)
    {
        Close(0);
        ConnectFailReason = 0;
        if (string.IsNullOrEmpty(hostname)) { ConnectFailReason = 1; return Fail("the host name is empty"); }
        bool socks = SocksHostname != "" && SocksVersion is 4 or 5;
        string host = socks ? SocksHostname : hostname;
        int p = socks ? SocksPort : port;
        using var cts = new CancellationTokenSource(Wait(maxWaitMs));
        IPAddress[] addrs;
        try { addrs = Resolve(host, cts.Token); }
        catch (OperationCanceledException) { ConnectFailReason = 3; return Fail("DNS lookup of " + host + " timed out"); }
        catch (SocketException e) { ConnectFailReason = 2; return Fail("DNS lookup of " + host + " failed: " + e.Message); }
        var s = new System.Net.Sockets.Socket(addrs[0].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try { s.ConnectAsync(addrs[0], p, cts.Token).AsTask().GetAwaiter().GetResult(); }
        catch (Exception e)
        {
            s.Dispose();
            ConnectFailReason = e is OperationCanceledException ? 6 : 7;
            return Fail("connect to " + host + ":" + p + (e is OperationCanceledException ? " timed out" : " failed: " + e.Message));
        }
        Sock = s;
        Stream = new NetworkStream(s, true);
        remoteHost = hostname;
        try
        {
            if (socks)
            {
                Stream.ReadTimeout = Wait(maxWaitMs);
                string why = SocksVersion == 4 ? Socks4(hostname, port) : Socks5(hostname, port);
                if (why != null) { Close(0); ConnectFailReason = 7; return Fail("SOCKS" + SocksVersion + " proxy: " + why); }
            }
            if (ssl && !StartTls(maxWaitMs)) { Close(0); ConnectFailReason = 103; return false; }
        }
        catch (Exception e) { Close(0); ConnectFailReason = 7; return Fail("SOCKS" + SocksVersion + " proxy: " + e.Message); }
        return true;
    }

    static IPAddress[] Resolve(string host, CancellationToken ct)
    {
        if (IPAddress.TryParse(host, out var ip)) return new[] { ip };
        var all = Dns.GetHostAddressesAsync(host, ct).GetAwaiter().GetResult();
        if (all.Length == 0) throw new SocketException((int)SocketError.HostNotFound);
        return all.OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).ToArray();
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
        var ssl = new SslStream(Stream, false, (_, cert, chain, errors) => !RequireSslCertVerify || TrustedRoots.ValidateServer(cert, chain, errors));
        try
        {
            using var cts = new CancellationTokenSource(Wait(maxWaitMs));
            ssl.AuthenticateAsClientAsync(new SslClientAuthenticationOptions { TargetHost = remoteHost }, cts.Token).GetAwaiter().GetResult();
        }
        catch (Exception e) { ssl.Dispose(); Stream = null; return Fail("TLS handshake failed: " + e.Message); }
        Stream = ssl;
        return true;
    }

    /// <summary>Starts TLS (as the client) on a connection that is plain so far.</summary>
    public bool ConvertToSsl()
    {
        if (Stream == null) return Fail("not connected");
        if (Stream is SslStream) return Fail("the connection already uses TLS");
        pending.Clear();
        if (StartTls(MaxReadIdleMs)) return true;
        Close(0);
        return false;
    }

    /// <summary>Accepted connections will do TLS as the server with this certificate and its key.</summary>
    public bool InitSslServer(Cert cert)
    {
        if (cert?.X509 == null) return Fail("no certificate was given");
        if (!cert.X509.HasPrivateKey) return Fail("the certificate has no private key");
        serverCert = cert.X509;
        return true;
    }

    /// <summary>Listens on ClientIpAddress when set, else on 127.0.0.1; port 0 takes a free port (see ListenPort).</summary>
    public bool BindAndListen(int port, int backLog)
    {
        Close(0);
        var ip = ClientIpAddress != "" ? IPAddress.Parse(ClientIpAddress) : IPAddress.Loopback;
        var s = new System.Net.Sockets.Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            s.Bind(new IPEndPoint(ip, port));
            s.Listen(backLog > 0 ? backLog : 5);
        }
        catch (SocketException e) { s.Dispose(); return Fail("cannot listen on " + ip + ":" + port + ": " + e.Message); }
        Sock = s;
        listening = true;
        return true;
    }

    public Socket AcceptNextConnection(int maxWaitMs)
    {
        if (!listening) return Fail<Socket>("BindAndListen was not called");
        using var cts = new CancellationTokenSource(Wait(maxWaitMs));
        System.Net.Sockets.Socket c;
        try { c = Sock.AcceptAsync(cts.Token).AsTask().GetAwaiter().GetResult(); }
        catch (OperationCanceledException) { return Fail<Socket>("no connection arrived within " + maxWaitMs + " ms"); }
        var r = new Socket { ClassName = ClassName, Sock = c, Stream = new NetworkStream(c, true), MaxReadIdleMs = MaxReadIdleMs, MaxSendIdleMs = MaxSendIdleMs, StringCharset = StringCharset };
        if (serverCert == null) return r;
        var ssl = new SslStream(r.Stream, false);
        try { ssl.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = serverCert }, cts.Token).GetAwaiter().GetResult(); }
        catch (Exception e) { ssl.Dispose(); c.Dispose(); return Fail<Socket>("TLS handshake with the client failed: " + e.Message); }
        r.Stream = ssl;
        return r;
    }

    public string DnsLookup(string hostname, int maxWaitMs)
    {
        using var cts = new CancellationTokenSource(Wait(maxWaitMs));
        try { return Resolve(hostname, cts.Token)[0].ToString(); }
        catch (OperationCanceledException) { return Fail<string>("DNS lookup of " + hostname + " timed out"); }
        catch (SocketException e) { return Fail<string>("DNS lookup of " + hostname + " failed: " + e.Message); }
    }

    public bool Close(int maxWaitMs)
    {
        Stream?.Dispose();
        Sock?.Dispose();
        Stream = null;
        Sock = null;
        listening = false;
        pending.Clear();
        return true;
    }

    public override void Released() => Close(0);

    // Sending.
    bool Send(byte[] data)
    {
        if (Stream == null) return Fail("not connected");
        Stream.WriteTimeout = Wait(MaxSendIdleMs);
        Stream.Write(data);
        Stream.Flush();
        return true;
    }

    public bool SendString(string stringToSend) => Send(Enc.GetBytes(stringToSend ?? ""));
    public bool SendBytes(byte[] data) => Send(data ?? Array.Empty<byte>());

    /// <summary>A 4-byte big-endian count.</summary>
    public bool SendCount(int byteCount) => Send(new[] { (byte)(byteCount >> 24), (byte)(byteCount >> 16), (byte)(byteCount >> 8), (byte)byteCount });

    public bool SendInt32(int value, bool bigEndian)
    {
        var b = BitConverter.GetBytes(value);
        if (BitConverter.IsLittleEndian == bigEndian) Array.Reverse(b);
        return Send(b);
    }

    // Receiving: every read waits at most MaxReadIdleMs (0 = no limit) for data.
    bool Fill()
    {
        if (Stream == null) return Fail("not connected");
        if (AbortCheck()) return Fail("the receive was aborted");
        var buf = new byte[65536];
        int n;
        Stream.ReadTimeout = Wait(MaxReadIdleMs);
        try { n = Stream.Read(buf, 0, buf.Length); }
        catch (IOException e)
        {
            for (Exception x = e; x != null; x = x.InnerException)
                if (x is SocketException { SocketErrorCode: SocketError.TimedOut })
                    return Fail("no data arrived within " + MaxReadIdleMs + " ms (read timed out)");
            return Fail("receive failed: " + e.Message);
        }
        if (n == 0) return Fail("the peer closed the connection");
        pending.AddRange(buf.AsSpan(0, n).ToArray());
        return true;
    }

    byte[] Take(int n)
    {
        var r = pending.GetRange(0, n).ToArray();
        pending.RemoveRange(0, n);
        return r;
    }

    byte[] ReadExact(int n)
    {
        while (pending.Count < n)
            if (!Fill()) throw new IOException(LastErrorText);
        return Take(n);
    }

    byte[] ReceiveSome() => pending.Count > 0 || Fill() ? Take(pending.Count) : null;

    public bool ReceiveBytes(ByteData outBytes)
    {
        var b = ReceiveSome();
        if (b == null) return false;
        outBytes.Data = b;
        return true;
    }

    public bool ReceiveBytesN(uint numBytes, ByteData outBytes)
    {
        while (pending.Count < numBytes)
            if (!Fill()) return false;
        outBytes.Data = Take((int)numBytes);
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
        var m = Enc.GetBytes(matchStr);
        int from = 0;
        while (true)
        {
            int i = pending.ToArray().AsSpan(from).IndexOf(m);
            if (i >= 0) return Enc.GetString(Take(from + i + m.Length));
            from = Math.Max(0, pending.Count - m.Length + 1);
            if (!Fill()) return null;
        }
    }

    public string ReceiveToCRLF() => ReceiveUntilMatch("\r\n");

    /// <summary>A 4-byte big-endian count, as SendCount sends it; -1 on failure.</summary>
    public int ReceiveCount()
    {
        while (pending.Count < 4)
            if (!Fill()) return -1;
        var b = Take(4);
        return b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3];
    }

    public bool ReceiveInt32(bool bigEndian)
    {
        while (pending.Count < 4)
            if (!Fill()) return false;
        var b = Take(4);
        if (BitConverter.IsLittleEndian == bigEndian) Array.Reverse(b);
        ReceivedInt = BitConverter.ToInt32(b);
        return true;
    }
}
