// Stand-in for the native library cyviLin-9_5_0: SshTunnel, local port forwarding (to DestHostname:
// DestPort) or dynamic forwarding (a local SOCKS4/5 proxy) through an SSH server, handed on to
// SSH.NET's forwarded ports. The listener binds ListenBindIpAddress, else 127.0.0.1.
using Renci.SshNet;

namespace Native.Classes;

public partial class SshTunnel : NObj
{
    readonly SshLogin login = new();
    internal SshClient client;
    ForwardedPort forward;

    public int ConnectTimeoutMs { get; set; } = 30000;
    public string DestHostname { get; set; } = "";
    public int DestPort { get; set; }
    public bool DynamicPortForwarding { get; set; }
    public string ListenBindIpAddress { get; set; } = "";
    public int ListenPort { get; private set; }
    public bool IsAccepting => forward?.IsStarted == true;
    public string HostKeyFingerprint => login.Fingerprint;

    public bool Connect(string hostname, int port)
    {
        CloseTunnel(true);
        login.Probe(hostname, port, ConnectTimeoutMs);
        return true;
    }

    bool Auth(string user, string password, SshKey key)
    {
        client = login.Login(user, password, key, i => new SshClient(i), out var why);
        return client != null || Fail(why);
    }

    public bool AuthenticatePw(string login, string password) => Auth(login, password, null);
    public bool AuthenticatePk(string username, SshKey privateKey) => Auth(username, null, privateKey);
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey) => Auth(username, password, privateKey);
    public bool IsSshConnected() => client?.IsConnected == true;

    public bool BeginAccepting(int listenPort)
    {
        if (!IsSshConnected()) return Fail("not connected and authenticated");
        if (IsAccepting) return Fail("already accepting on port " + ListenPort);
        string bind = string.IsNullOrEmpty(ListenBindIpAddress) ? "127.0.0.1" : ListenBindIpAddress;
        if (DynamicPortForwarding) forward = new ForwardedPortDynamic(bind, (uint)listenPort);
        else if (DestHostname.Length == 0 || DestPort <= 0) return Fail("DestHostname and DestPort must be set for static port forwarding");
        else forward = new ForwardedPortLocal(bind, (uint)listenPort, DestHostname, (uint)DestPort);
        client.AddForwardedPort(forward);
        forward.Start();
        ListenPort = forward is ForwardedPortDynamic d ? (int)d.BoundPort : (int)((ForwardedPortLocal)forward).BoundPort;
        return true;
    }

    public bool StopAccepting(bool waitForThread)
    {
        if (forward == null) return true;
        forward.Stop();
        client?.RemoveForwardedPort(forward);
        forward = null;
        return true;
    }

    public bool DisconnectAllClients(bool waitForThreads) => true;

    public bool CloseTunnel(bool waitForThreads)
    {
        StopAccepting(waitForThreads);
        client?.Dispose();
        client = null;
        return true;
    }
}
