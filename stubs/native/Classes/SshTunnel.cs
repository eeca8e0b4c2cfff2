// Stand-in for the native library cyviLin-9_5_0: SshTunnel, local port forwarding (to DestHostname:
// DestPort) or dynamic forwarding (a local SOCKS4/4a/5 proxy, which asks for InboundSocksUsername/
// Password when they are set) through an SSH server reached with SSH.NET. The listener binds
// ListenBindIpAddress, else 127.0.0.1; each client it accepts is relayed over a direct-tcpip channel
// of its own (SshChannel). The connection to the server goes out from OutboundBindIpAddress/Port when
// set. Accept and tunnel events go to AcceptLog and TunnelLog (and their files) when kept.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Renci.SshNet;

namespace Native.Classes;

public partial class SshTunnel : NObj
{
    readonly SshLogin login = new();
    internal SshClient client;
    TcpListener listener;
    bool connected;
    readonly List<(TcpClient client, SshChannel ch)> tunnels = new();

    public int ConnectTimeoutMs { get; set; } = 30000;
    public string DestHostname { get; set; } = "";
    public int DestPort { get; set; }
    public bool DynamicPortForwarding { get; set; }
    public string ListenBindIpAddress { get; set; } = "";
    public int ListenPort { get; private set; }
    public bool IsAccepting => listener != null;
    public string HostKeyFingerprint => login.Fingerprint;
    public string InboundSocksUsername { get; set; } = "";
    public string InboundSocksPassword { get; set; } = "";
    public string OutboundBindIpAddress { get; set; } = "";
    public int OutboundBindPort { get; set; }
    public bool KeepAcceptLog { get; set; }
    public string AcceptLog { get; set; } = "";
    public string AcceptLogPath { get; set; } = "";
    public bool KeepTunnelLog { get; set; }
    public string TunnelLog { get; set; } = "";
    public string TunnelLogPath { get; set; } = "";

    public bool Connect(string hostname, int port)
    {
        CloseTunnel(true);
        login.Probe(hostname, port, ConnectTimeoutMs, this);
        return connected = true;
    }

    /// <summary>Reaches the SSH server through a direct-tcpip channel of ssh's connection.</summary>
    public bool ConnectThroughSsh(Ssh ssh, string hostname, int port)
    {
        CloseTunnel(true);
        login.Through(ssh?.Client, hostname, port, ConnectTimeoutMs, this);
        return connected = true;
    }

    bool Auth(string user, string password, SshKey key)
    {
        login.Bind = OutboundBindIpAddress.Length > 0 || OutboundBindPort != 0
            ? new IPEndPoint(IPAddress.Parse(OutboundBindIpAddress.Length > 0 ? OutboundBindIpAddress : "0.0.0.0"), OutboundBindPort) : null;
        client = login.Login(user, password, key, i => new SshClient(i), out var why);
        return client != null || Fail(why);
    }

    public bool AuthenticatePw(string login, string password) => Auth(login, password, null);
    public bool AuthenticatePk(string username, SshKey privateKey) => Auth(username, null, privateKey);
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey) => Auth(username, password, privateKey);
    public bool IsSshConnected() => client?.IsConnected == true;

    /// <summary>not-connected, awaiting-auth, idle (authenticated) or accepting.</summary>
    public string GetCurrentState() => IsAccepting ? "accepting" : IsSshConnected() ? "idle" : connected ? "awaiting-auth" : "not-connected";

    void Log(bool tunnel, string line)
    {
        lock (tunnels)
        {
            if (!(tunnel ? KeepTunnelLog : KeepAcceptLog)) return;
            line = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff ", System.Globalization.CultureInfo.InvariantCulture) + line + "\n";
            if (tunnel) TunnelLog += line;
            else AcceptLog += line;
            if ((tunnel ? TunnelLogPath : AcceptLogPath) is { Length: > 0 } path) File.AppendAllText(path, line);
        }
    }

    public bool BeginAccepting(int listenPort)
    {
        if (!IsSshConnected()) return Fail("not connected and authenticated");
        if (IsAccepting) return Fail("already accepting on port " + ListenPort);
        if (!DynamicPortForwarding && (DestHostname.Length == 0 || DestPort <= 0)) return Fail("DestHostname and DestPort must be set for static port forwarding");
        var l = new TcpListener(IPAddress.Parse(ListenBindIpAddress.Length > 0 ? ListenBindIpAddress : "127.0.0.1"), listenPort);
        try { l.Start(); }
        catch (SocketException e)
        {
            Log(false, "cannot listen on port " + listenPort + ": " + e.Message);
            return Fail("cannot listen on port " + listenPort + ": " + e.Message);
        }
        (listener, ListenPort) = (l, ((IPEndPoint)l.LocalEndpoint).Port);
        Log(false, "accepting on " + l.LocalEndpoint + (DynamicPortForwarding ? " as a SOCKS proxy" : " for " + DestHostname + ":" + DestPort));
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            while (true)
            {
                TcpClient c;
                try { c = await l.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                Log(false, "accepted a connection from " + c.Client.RemoteEndPoint);
                _ = System.Threading.Tasks.Task.Run(() => Serve(c));
            }
        });
        return true;
    }

    // Relays one client over a direct-tcpip channel to its destination until either side closes.
    void Serve(TcpClient c)
    {
        var s = c.GetStream();
        var from = (IPEndPoint)c.Client.RemoteEndPoint;
        string host;
        int port, socks;
        try { (host, port, socks) = DynamicPortForwarding ? Socks(s) : (DestHostname, DestPort, 0); }
        catch (Exception e)
        {
            Log(false, "refused " + from + ": " + e.Message);
            c.Dispose();
            return;
        }
        s.ReadTimeout = Timeout.Infinite;
        long up = 0, down = 0;
        var closed = new ManualResetEventSlim();
        void Wire(SshChannel raw)
        {
            raw.Data = d =>
            {
                Interlocked.Add(ref down, d.Length);
                try { s.Write(d); }
                catch (Exception) { }
            };
            raw.Eof = () => { try { c.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { } };
            raw.Closed = () => { closed.Set(); c.Close(); };
        }
        SshChannel ch;
        string reason;
        try { ch = SshChannel.Open(client, "direct-tcpip", o => { o.Put(host); o.Put((uint)port); o.Put(from.Address.ToString()); o.Put((uint)from.Port); }, Wire, out _, out reason); }
        catch (Exception e) { (ch, reason) = (null, e.Message); }
        if (socks != 0) s.Write(socks == 4 ? [0, (byte)(ch != null ? 0x5A : 0x5B), 0, 0, 0, 0, 0, 0] : [5, (byte)(ch != null ? 0 : 5), 0, 1, 0, 0, 0, 0, 0, 0]);
        if (ch == null)
        {
            Log(true, "no channel from " + from + " to " + host + ":" + port + ": " + reason);
            c.Dispose();
            return;
        }
        lock (tunnels) tunnels.Add((c, ch));
        Log(true, "tunnel from " + from + " to " + host + ":" + port + " opened");
        try
        {
            var buf = new byte[32768];
            for (int n; (n = s.Read(buf)) > 0; up += n) ch.Send(buf[..n]);
            ch.SendEof();
            closed.Wait(ConnectTimeoutMs);
        }
        catch (Exception) { }
        lock (tunnels) tunnels.Remove((c, ch));
        ch.Dispose();
        c.Dispose();
        Log(true, "tunnel from " + from + " to " + host + ":" + port + " closed: " + up + " bytes sent, " + Interlocked.Read(ref down) + " received");
    }

    // The destination of a SOCKS4/4a/5 CONNECT request and the version to answer in; throws when refused.
    (string, int, int) Socks(NetworkStream s)
    {
        byte[] Read(int n)
        {
            var b = new byte[n];
            s.ReadExactly(b);
            return b;
        }
        string ReadZ()
        {
            var b = new List<byte>();
            for (int x; (x = s.ReadByte()) > 0;) b.Add((byte)x);
            return Encoding.ASCII.GetString(b.ToArray());
        }
        s.ReadTimeout = ConnectTimeoutMs;
        int version = s.ReadByte();
        bool auth = InboundSocksUsername.Length > 0;
        if (version == 4)
        {
            var h = Read(7);
            string user = ReadZ();
            string host = h[3] == 0 && h[4] == 0 && h[5] == 0 && h[6] != 0 ? ReadZ() : new IPAddress(h[3..7]).ToString();
            if (h[0] != 1 || auth && (user != InboundSocksUsername || InboundSocksPassword.Length > 0))
            {
                s.Write([0, 0x5B, 0, 0, 0, 0, 0, 0]);
                throw new IOException(h[0] != 1 ? "only CONNECT is supported" : "SOCKS4 user \"" + user + "\" refused");
            }
            return (host, h[1] << 8 | h[2], 4);
        }
        if (version != 5) throw new IOException("not a SOCKS request");
        byte method = auth ? (byte)2 : (byte)0;
        if (!Read(Read(1)[0]).Contains(method))
        {
            s.Write([5, 0xFF]);
            throw new IOException(auth ? "the client offers no username/password login" : "the client offers no method without login");
        }
        s.Write([5, method]);
        if (auth)
        {
            Read(1);
            string user = Encoding.UTF8.GetString(Read(Read(1)[0])), password = Encoding.UTF8.GetString(Read(Read(1)[0]));
            bool ok = user == InboundSocksUsername && password == InboundSocksPassword;
            s.Write([1, (byte)(ok ? 0 : 1)]);
            if (!ok) throw new IOException("SOCKS5 login of \"" + user + "\" refused");
        }
        var r = Read(4);
        string dest = r[3] switch
        {
            1 => new IPAddress(Read(4)).ToString(),
            4 => new IPAddress(Read(16)).ToString(),
            3 => Encoding.ASCII.GetString(Read(Read(1)[0])),
            _ => throw new IOException("unknown address type " + r[3]),
        };
        var p = Read(2);
        if (r[1] != 1)
        {
            s.Write([5, 7, 0, 1, 0, 0, 0, 0, 0, 0]);
            throw new IOException("only CONNECT is supported");
        }
        return (dest, p[0] << 8 | p[1], 5);
    }

    /// <summary>
    /// In this stub waitForThread is ignored and the method returns at once, because stopping the
    /// listener only makes the background accept loop fail its pending accept and end by itself;
    /// the library's method waits for its background thread to exit when asked.
    /// </summary>
    public bool StopAccepting(bool waitForThread)
    {
        if (listener == null) return true;
        listener.Stop();
        listener = null;
        Log(false, "stopped accepting");
        return true;
    }

    /// <summary>
    /// In this stub waitForThreads is ignored: sockets and channels are closed and the method
    /// returns without waiting for the per-client relay tasks to finish, unlike the library, which
    /// can wait for its threads.
    /// </summary>
    public bool DisconnectAllClients(bool waitForThreads)
    {
        (TcpClient client, SshChannel ch)[] all;
        lock (tunnels) all = tunnels.ToArray();
        foreach (var t in all)
        {
            t.client.Close();
            t.ch.Dispose();
        }
        return true;
    }

    public bool CloseTunnel(bool waitForThreads)
    {
        StopAccepting(waitForThreads);
        DisconnectAllClients(waitForThreads);
        client?.Dispose();
        client = null;
        connected = false;
        return true;
    }

    public override void Released() => CloseTunnel(false);
}
