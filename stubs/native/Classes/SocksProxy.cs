// Stand-in for the native library cyviLin-9_5_0: SocksProxy, a small SOCKS4/4a/5 proxy server
// written by hand (no package offers one). WaitForConnection reads one client's whole request; the
// caller then allows it (the proxy connects out and relays both ways in a tunnel) or rejects it.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Native.Classes;

public partial class SocksProxy : NObj
{
    TcpListener listener;
    TcpClient client;
    NetworkStream cs;
    readonly List<(TcpClient c, TcpClient s, System.Threading.Tasks.Task relay)> tunnels = new();

    public string ListenBindIpAddress { get; set; } = "";
    public string OutboundBindIpAddress { get; set; } = "";
    public int OutboundBindPort { get; set; }
    public bool AllowUnauthenticatedSocks5 { get; set; }

    public bool ConnectionPending { get; private set; }
    public bool AuthenticatedSocks5 { get; private set; }
    public int SocksVersion { get; private set; }
    public string ClientIp { get; private set; } = "";
    public int ClientPort { get; private set; }
    public string ServerIp { get; private set; } = "";
    public int ServerPort { get; private set; }
    public string Login { get; private set; } = "";
    public string Password { get; private set; } = "";

    /// <summary>Listens on ListenBindIpAddress, or 127.0.0.1 when it is empty.</summary>
    public bool Initialize(int port)
    {
        listener?.Stop();
        var ip = ListenBindIpAddress != "" ? IPAddress.Parse(ListenBindIpAddress) : IPAddress.Loopback;
        listener = new TcpListener(ip, port);
        try { listener.Start(); }
        catch (SocketException e) { listener = null; return Fail("cannot listen on " + ip + ":" + port + ": " + e.Message); }
        return true;
    }

    /// <summary>Accepts the next client and reads its request (SOCKS5: after the authentication).
    /// True with ConnectionPending false when none came in time or the client was turned away.</summary>
    public bool WaitForConnection(int maxWaitMs)
    {
        if (listener == null) return Fail("Initialize was not called");
        if (ConnectionPending) return Fail("a connection is still pending: allow or reject it first");
        Login = Password = ServerIp = ClientIp = "";
        ServerPort = ClientPort = SocksVersion = 0;
        AuthenticatedSocks5 = false;
        using var cts = new CancellationTokenSource(maxWaitMs > 0 ? maxWaitMs : Timeout.Infinite);
        try { client = listener.AcceptTcpClientAsync(cts.Token).AsTask().GetAwaiter().GetResult(); }
        catch (OperationCanceledException) { return true; }
        var ep = (IPEndPoint)client.Client.RemoteEndPoint;
        ClientIp = ep.Address.ToString();
        ClientPort = ep.Port;
        cs = client.GetStream();
        cs.ReadTimeout = 10000;
        try
        {
            SocksVersion = Read(1)[0];
            if (SocksVersion == 4) Socks4Request();
            else if (SocksVersion == 5)
            {
                if (!Socks5Auth()) { Drop(); return true; }
                Socks5Request();
            }
            else throw new IOException("not a SOCKS4 or SOCKS5 request (first byte " + SocksVersion + ")");
        }
        catch (IOException e) { Drop(); return Fail("bad request from " + ClientIp + ": " + e.Message); }
        ConnectionPending = true;
        return true;
    }

    void Socks4Request()
    {
        var h = Read(7);
        if (h[0] != 1) throw new IOException("only CONNECT is supported");
        ServerPort = h[1] << 8 | h[2];
        Login = ReadZ();
        // SOCKS4a: an address 0.0.0.x (x > 0) is followed by the host name.
        ServerIp = h[3] == 0 && h[4] == 0 && h[5] == 0 && h[6] != 0 ? ReadZ() : new IPAddress(h[3..7]).ToString();
    }

    // Picks username/password when offered, else no authentication when that is allowed; answers
    // the authentication (the caller may still reject after reading Login and Password).
    bool Socks5Auth()
    {
        var methods = Read(Read(1)[0]);
        if (methods.Contains((byte)2))
        {
            cs.Write(new byte[] { 5, 2 });
            if (Read(1)[0] != 1) throw new IOException("bad username/password subnegotiation");
            Login = Encoding.UTF8.GetString(Read(Read(1)[0]));
            Password = Encoding.UTF8.GetString(Read(Read(1)[0]));
            AuthenticatedSocks5 = true;
            cs.Write(new byte[] { 1, 0 });
            return true;
        }
        if (methods.Contains((byte)0) && AllowUnauthenticatedSocks5)
        {
            cs.Write(new byte[] { 5, 0 });
            return true;
        }
        cs.Write(new byte[] { 5, 0xFF });
        return false;
    }

    void Socks5Request()
    {
        var h = Read(4);
        if (h[1] != 1) { Reply5(7); throw new IOException("only CONNECT is supported"); }
        ServerIp = h[3] switch
        {
            1 => new IPAddress(Read(4)).ToString(),
            4 => new IPAddress(Read(16)).ToString(),
            3 => Encoding.ASCII.GetString(Read(Read(1)[0])),
            _ => throw new IOException("unknown address type " + h[3]),
        };
        var p = Read(2);
        ServerPort = p[0] << 8 | p[1];
    }

    public bool AllowConnection()
    {
        if (!ConnectionPending) return Fail("no connection is pending");
        ConnectionPending = false;
        var server = new TcpClient(AddressFamily.InterNetwork);
        try
        {
            if (OutboundBindIpAddress != "" || OutboundBindPort != 0)
                server.Client.Bind(new IPEndPoint(OutboundBindIpAddress != "" ? IPAddress.Parse(OutboundBindIpAddress) : IPAddress.Any, OutboundBindPort));
            using var cts = new CancellationTokenSource(30000);
            server.ConnectAsync(ServerIp, ServerPort, cts.Token).AsTask().GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            server.Dispose();
            Answer(false, 5);
            Drop();
            return Fail("cannot connect to " + ServerIp + ":" + ServerPort + ": " + e.Message);
        }
        Answer(true, 0);
        cs.ReadTimeout = Timeout.Infinite;
        var c = client;
        var ss = server.GetStream();
        // Each direction runs until its sender closes, then passes the close on.
        var up = cs.CopyToAsync(ss).ContinueWith(_ => Shut(server));
        var down = ss.CopyToAsync(cs).ContinueWith(_ => Shut(c));
        var relay = System.Threading.Tasks.Task.WhenAll(up, down).ContinueWith(_ => { c.Dispose(); server.Dispose(); });
        lock (tunnels) tunnels.Add((c, server, relay));
        client = null;
        cs = null;
        return true;
    }

    /// <summary>The same as AllowConnection (the authentication was already answered).</summary>
    public bool ProceedSocks5() => SocksVersion == 5 || !ConnectionPending ? AllowConnection() : Fail("the pending request is SOCKS" + SocksVersion);

    public bool RejectConnection()
    {
        if (!ConnectionPending) return Fail("no connection is pending");
        ConnectionPending = false;
        Answer(false, 2);
        Drop();
        return true;
    }

    // SOCKS4: 0x5A granted, 0x5B rejected. SOCKS5: 0 success, else the reply code given.
    void Answer(bool ok, byte code)
    {
        try
        {
            if (SocksVersion == 4) cs.Write(new byte[] { 0, (byte)(ok ? 0x5A : 0x5B), 0, 0, 0, 0, 0, 0 });
            else Reply5(ok ? (byte)0 : code);
        }
        catch (IOException) { }
    }

    void Reply5(byte code) => cs.Write(new byte[] { 5, code, 0, 1, 0, 0, 0, 0, 0, 0 });

    static void Shut(TcpClient t)
    {
        try { t.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { }
    }

    void Drop()
    {
        client?.Dispose();
        client = null;
        cs = null;
    }

    public string GetTunnelsXml()
    {
        var sb = new System.Text.StringBuilder("<tunnels>");
        lock (tunnels)
            foreach (var t in tunnels.Where(t => !t.relay.IsCompleted))
            {
                var (c, s) = ((IPEndPoint)t.c.Client.RemoteEndPoint, (IPEndPoint)t.s.Client.RemoteEndPoint);
                sb.Append($"<tunnel clientIp=\"{c.Address}\" clientPort=\"{c.Port}\" serverIp=\"{s.Address}\" serverPort=\"{s.Port}\" />");
            }
        return sb.Append("</tunnels>").ToString();
    }

    public bool StopAllTunnels(int maxWaitMs)
    {
        (TcpClient c, TcpClient s, System.Threading.Tasks.Task relay)[] all;
        lock (tunnels) { all = tunnels.ToArray(); tunnels.Clear(); }
        foreach (var t in all) { t.c.Dispose(); t.s.Dispose(); }
        return System.Threading.Tasks.Task.WaitAll(all.Select(t => t.relay).ToArray(), maxWaitMs > 0 ? maxWaitMs : Timeout.Infinite)
            || Fail("the tunnels did not stop within " + maxWaitMs + " ms");
    }

    public override void Released()
    {
        StopAllTunnels(1000);
        Drop();
        listener?.Stop();
    }

    byte[] Read(int n)
    {
        var b = new byte[n];
        cs.ReadExactly(b);
        return b;
    }

    string ReadZ()
    {
        var sb = new List<byte>();
        for (byte b; (b = Read(1)[0]) != 0;) sb.Add(b);
        return Encoding.ASCII.GetString(sb.ToArray());
    }
}
