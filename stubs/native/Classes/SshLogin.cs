// Stand-in for the native library cyviLin-9_5_0: what Ssh, SFtp and SshTunnel share. Connect checks
// that an SSH server answers (directly, through the SOCKS or HTTP proxy that the caller's settings
// name, or through a direct-tcpip channel of another connection); an Authenticate... call then opens
// the SSH.NET session with the password and/or key the caller gives. The owner's settings HostKeyAlg,
// ForceCipher and KeepSessionLog shape that session; its banner, disconnect and log are kept here.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using Microsoft.Extensions.Logging;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Messages.Transport;

namespace Native.Classes;

internal sealed class SshLogin
{
    public string Host = "";
    public int Port = 22;
    public string ServerVersion = "";
    public string Fingerprint = "";
    public ConnectionInfo Info;
    /// <summary>The caller's object whose settings (proxy, HostKeyAlg, ForceCipher, KeepSessionLog) apply.</summary>
    public NObj Owner;
    /// <summary>The local address and port that the connection to the server goes out from (null: any).</summary>
    public IPEndPoint Bind;
    public string Banner = "";
    public int DisconnectCode;
    public string DisconnectReason = "";
    public bool PasswordChangeRequested;
    /// <summary>The session log, when the owner's KeepSessionLog was set at Connect.</summary>
    public System.Text.StringBuilder SessionLog;
    (SshClient via, ForwardedPortLocal fwd) jump;
    TcpListener relay;

    /// <summary>Opens a TCP connection and reads the server's SSH identification line.</summary>
    public void Probe(string host, int port, int timeoutMs) => Probe(host, port, timeoutMs, null);

    /// <summary>
    /// The same for owner: through the proxy that its settings name the probe is a real SSH
    /// connection (refused at the "none" login, which shows that the server answered).
    /// </summary>
    public void Probe(string host, int port, int timeoutMs, NObj owner)
    {
        Reset(owner);
        Note("connecting to " + host + ":" + port);
        string line;
        if (Proxy().type == ProxyTypes.None)
        {
            using var tcp = new TcpClient();
            if (!tcp.ConnectAsync(host, port).Wait(timeoutMs)) throw new IOException("timed out connecting to " + host + ":" + port);
            tcp.ReceiveTimeout = timeoutMs;
            line = new StreamReader(tcp.GetStream()).ReadLine() ?? "";
        }
        else
        {
            var info = NewInfo(host, port, "probe", [new NoneAuthenticationMethod("probe")]);
            info.Timeout = TimeSpan.FromMilliseconds(timeoutMs);
            using var c = new SshClient(info);
            try { c.Connect(); }
            catch (SshAuthenticationException) { }
            line = info.ServerVersion ?? "";
        }
        Answered(host, port, line);
    }

    /// <summary>Reaches host:port through a direct-tcpip channel of via (a jump host) and reads its identification.</summary>
    public void Through(SshClient via, string host, int port, int timeoutMs, NObj owner)
    {
        Reset(owner);
        if (via?.IsConnected != true) throw new InvalidOperationException("the Ssh object to go through is not connected and authenticated");
        Note("connecting to " + host + ":" + port + " through " + via.ConnectionInfo.Host + ":" + via.ConnectionInfo.Port);
        using var tcp = Forward(via, host, port, out var fwd) ?? throw new IOException("the SSH server refused the direct-tcpip channel to " + host + ":" + port);
        jump = (via, fwd);
        tcp.ReceiveTimeout = timeoutMs;
        Answered("127.0.0.1", (int)fwd.BoundPort, new StreamReader(tcp.GetStream()).ReadLine() ?? "");
    }

    void Answered(string host, int port, string line)
    {
        if (!line.StartsWith("SSH-")) throw new IOException("no SSH server at " + host + ":" + port);
        (Host, Port, ServerVersion) = (host, port, line);
        Note("server: " + line);
    }

    // Forgets the previous server (and stops its jump channel and relay); a new log starts when kept.
    void Reset(NObj owner)
    {
        Unforward(jump.via, jump.fwd);
        jump = default;
        relay?.Stop();
        relay = null;
        Owner = owner;
        (Host, ServerVersion, Fingerprint, Banner, DisconnectCode, DisconnectReason, PasswordChangeRequested) = ("", "", "", "", 0, "", false);
        SessionLog = Setting("KeepSessionLog") is "1" or "True" ? new System.Text.StringBuilder() : null;
    }

    /// <summary>The session log's text, "" when none is kept.</summary>
    public string LogText { get { if (SessionLog is not { } l) return ""; lock (l) return l.ToString(); } }

    public void Note(string line)
    {
        if (SessionLog != null) lock (SessionLog) SessionLog.Append(System.DateTime.UtcNow.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append(' ').Append(line).Append('\n');
    }

    /// <summary>The owner's setting of that name (a property of its class, else a stored value); "" when unset.</summary>
    string Setting(string name) =>
        Owner == null ? "" : Convert.ToString(Dispatcher.Invoke(Owner, "get" + name, true, []), CultureInfo.InvariantCulture) ?? "";

    int Number(string name) => int.TryParse(Setting(name), out var n) ? n : 0;

    // The SOCKS4/5 proxy (SocksHostname, with SocksVersion 4 or 5; unset is 5) or HTTP proxy (HttpProxyHostname) to connect through.
    (ProxyTypes type, string host, int port, string user, string password) Proxy()
    {
        if (Setting("SocksHostname") is { Length: > 0 } socks && Number("SocksVersion") is 0 or 4 or 5)
            return (Number("SocksVersion") == 4 ? ProxyTypes.Socks4 : ProxyTypes.Socks5, socks, Number("SocksPort") is > 0 and var p ? p : 1080, Setting("SocksUsername"), Setting("SocksPassword"));
        if (Setting("HttpProxyHostname") is not { Length: > 0 } http) return (ProxyTypes.None, null, 0, null, null);
        if (Setting("HttpProxyAuthMethod") is { Length: > 0 } m && !m.Equals("Basic", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException("HTTP proxy authentication " + m + " is not supported (Basic is)");
        string user = Setting("HttpProxyUsername");
        if (user.Length > 0 && Setting("HttpProxyDomain") is { Length: > 0 } domain) user = domain + "\\" + user;
        return (ProxyTypes.Http, http, Number("HttpProxyPort") is > 0 and var hp ? hp : 8080, user, Setting("HttpProxyPassword"));
    }

    ConnectionInfo NewInfo(string host, int port, string user, AuthenticationMethod[] methods)
    {
        var (type, ph, pp, pu, pw) = Proxy();
        var info = new ConnectionInfo(host, port, user, type, ph, pp, pu is "" ? null : pu, pw is "" ? null : pw, methods);
        Only(info.HostKeyAlgorithms, Setting("HostKeyAlg"), "host key algorithm");
        Only(info.Encryptions, Setting("ForceCipher"), "cipher");
        if (SessionLog != null) info.LoggerFactory = new LogSink(this);
        info.AuthenticationBanner += (_, e) => Banner = e.BannerMessage;
        return info;
    }

    // Keeps only the algorithms the caller names (when it names one other than "any"): by the whole
    // name ("rsa-sha2-256") or by a family that is one of its dash-separated parts (SFtp's "rsa", "dss", "ecdsa").
    static void Only<V>(IOrderedDictionary<string, V> algorithms, string keep, string what)
    {
        if (keep.Length == 0 || keep.Equals("any", StringComparison.OrdinalIgnoreCase)) return;
        bool Named(string k) => k.Equals(keep, StringComparison.OrdinalIgnoreCase) || k.Split('-').Contains(keep, StringComparer.OrdinalIgnoreCase);
        if (!algorithms.Keys.Any(Named)) throw new NotSupportedException("the " + what + " " + keep + " is not supported");
        foreach (var k in algorithms.Keys.Where(k => !Named(k)).ToList()) algorithms.Remove(k);
    }

    /// <summary>Connects client as user with the password and/or key; null with the reason when refused.</summary>
    public T Login<T>(string user, string password, SshKey key, Func<ConnectionInfo, T> make, out string why) where T : BaseClient
    {
        var methods = new List<AuthenticationMethod>();
        if (key != null) methods.Add(new PrivateKeyAuthenticationMethod(user, KeyFile(key)));
        if (password != null)
        {
            var pw = new PasswordAuthenticationMethod(user, password);
            pw.PasswordExpired += (_, _) => PasswordChangeRequested = true;
            methods.Add(pw);
        }
        return Login(user, methods.ToArray(), make, out why);
    }

    /// <summary>Connects client as user with the given authentication methods; null with the reason when refused.</summary>
    public T Login<T>(string user, AuthenticationMethod[] methods, Func<ConnectionInfo, T> make, out string why) where T : BaseClient
    {
        why = null;
        if (Host.Length == 0) { why = "not connected: call Connect first"; return null; }
        try
        {
            var (host, port) = Bind != null ? Relay() : (Host, Port);
            Info = NewInfo(host, port, user, methods);
        }
        catch (Exception e) { why = e.Message; return null; }
        var client = make(Info);
        client.HostKeyReceived += (_, e) => Fingerprint = e.HostKeyName + " SHA256:" + e.FingerPrintSHA256;
        client.ErrorOccurred += (_, e) => Lost(e.Exception);
        try
        {
            client.Connect();
        }
        catch (Exception e)
        {
            Lost(e);
            client.Dispose();
            why = "authentication failed: " + e.Message;
            return null;
        }
        EventHandler<MessageEventArgs<DisconnectMessage>> h = (_, e) => (DisconnectCode, DisconnectReason) = ((int)e.Message.ReasonCode, e.Message.Description);
        typeof(Session).GetEvent("DisconnectReceived", BindingFlags.NonPublic | BindingFlags.Instance).GetAddMethod(true).Invoke(SshChannel.SessionOf(client), [h]);
        Note($"authenticated as {user}: kex {Info.CurrentKeyExchangeAlgorithm}, host key {Info.CurrentHostKeyAlgorithm}, cipher {Info.CurrentClientEncryption}, mac {Info.CurrentClientHmacAlgorithm}");
        return client;
    }

    /// <summary>Notes that the caller closes client's connection (SSH.NET's disconnect message says "by application", 11).</summary>
    public void Closing(BaseClient client)
    {
        if (client?.IsConnected != true) return;
        (DisconnectCode, DisconnectReason) = ((int)Renci.SshNet.Messages.Transport.DisconnectReason.ByApplication, "Connection terminated by the client.");
        Note("disconnect " + DisconnectCode + ": " + DisconnectReason);
    }

    // A connection that ended with a reason code (the server's disconnect message) keeps it.
    void Lost(Exception e)
    {
        Note("connection error: " + e.Message);
        if (e is SshConnectionException { DisconnectReason: not Renci.SshNet.Messages.Transport.DisconnectReason.None } c) (DisconnectCode, DisconnectReason) = ((int)c.DisconnectReason, c.Message);
    }

    // The connection goes to a local relay that connects to the server from Bind.
    (string, int) Relay()
    {
        var (host, port, from) = (Host, Port, Bind);
        relay?.Stop();
        var listener = relay = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            while (true)
            {
                var inner = await listener.AcceptTcpClientAsync();
                var outer = new TcpClient(AddressFamily.InterNetwork);
                try
                {
                    outer.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    outer.Client.Bind(from);
                    await outer.ConnectAsync(host, port);
                }
                catch (Exception e)
                {
                    Note("cannot connect from " + from + ": " + e.Message);
                    inner.Dispose();
                    outer.Dispose();
                    continue;
                }
                Note("connected from " + outer.Client.LocalEndPoint);
                _ = Pump(inner, outer);
            }
        });
        return ("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
    }

    // Copies both ways between two connections until either side ends, then closes both.
    static async System.Threading.Tasks.Task Pump(TcpClient a, TcpClient b)
    {
        using (a)
        using (b)
            await System.Threading.Tasks.Task.WhenAny(a.GetStream().CopyToAsync(b.GetStream()), b.GetStream().CopyToAsync(a.GetStream()));
    }

    /// <summary>A connection of another kind (SFTP, SCP) with the same login.</summary>
    public T Reuse<T>(Func<ConnectionInfo, T> make) where T : BaseClient
    {
        var client = make(Info);
        client.Connect();
        return client;
    }

    /// <summary>
    /// A local socket that reaches host:port through a direct-tcpip channel of client: a forwarded
    /// port of SSH.NET on 127.0.0.1 (stopped again with Unforward). Null when the server refuses the
    /// channel, which shows as the forwarded connection closing; a busy server may take a while to
    /// refuse, so it is given 2 s.
    /// </summary>
    public static System.Net.Sockets.TcpClient Forward(SshClient client, string host, int port, out ForwardedPortLocal fwd)
    {
        fwd = new ForwardedPortLocal("127.0.0.1", 0, host, (uint)port);
        client.AddForwardedPort(fwd);
        fwd.Start();
        var tcp = new System.Net.Sockets.TcpClient();
        tcp.Connect("127.0.0.1", (int)fwd.BoundPort);
        var s = tcp.Client;
        if (s.Poll(2_000_000, System.Net.Sockets.SelectMode.SelectRead) && s.Available == 0)
        {
            tcp.Dispose();
            Unforward(client, fwd);
            fwd = null;
            return null;
        }
        return tcp;
    }

    public static void Unforward(SshClient client, ForwardedPortLocal fwd)
    {
        if (fwd == null) return;
        fwd.Stop();
        if (client?.IsConnected == true) client.RemoveForwardedPort(fwd);
    }

    static PrivateKeyFile KeyFile(SshKey key)
    {
        string pem = key.Key switch
        {
            RSA r => r.ExportRSAPrivateKeyPem(),
            ECDsa e => e.ExportECPrivateKeyPem(),
            _ => throw new NotSupportedException("the key is not a private RSA or EC key"),
        };
        return new PrivateKeyFile(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(pem)));
    }

    // SSH.NET's own log lines (protocol steps and every message sent and received) go to the session log.
    sealed class LogSink(SshLogin login) : ILoggerFactory, ILogger
    {
        public ILogger CreateLogger(string categoryName) => this;
        public void AddProvider(ILoggerProvider provider) { }
        public void Dispose() { }
        public IDisposable BeginScope<TState>(TState state) => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
            login.Note(formatter(state, exception));
    }
}
