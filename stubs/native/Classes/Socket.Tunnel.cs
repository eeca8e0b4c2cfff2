// Stand-in for the native library cyviLin-9_5_0: Socket's tunnels. An HTTP proxy's CONNECT (with
// Basic or NTLM proxy authentication), and SSH: an SSH connection of its own (SshOpenTunnel, then
// SshAuthenticate...) or a caller's Ssh (UseSsh), through whose direct-tcpip channels (SSH.NET, by
// way of SshLogin) Connect and SshOpenChannel reach their host.
using System.Text;
using Renci.SshNet;

namespace Native.Classes;

public partial class Socket
{
    string BasicAuth() => "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(HttpProxyUsername + ":" + HttpProxyPassword));

    /// <summary>Asks the HTTP proxy (connected to) for a tunnel to host:port; null when it opened one.</summary>
    string HttpConnect(string host, int port)
    {
        string target = (host.Contains(':') ? "[" + host + "]" : host) + ":" + port;
        bool ntlm = HttpProxyAuthMethod.Equals("ntlm", StringComparison.OrdinalIgnoreCase);
        var auth = ntlm ? new Ntlm { ClassName = "Ntlm", UserName = HttpProxyUsername, Password = HttpProxyPassword, Domain = HttpProxyDomain } : null;
        string credentials = HttpProxyUsername == "" ? null : ntlm ? "NTLM " + auth.GenType1() : BasicAuth();
        for (int round = 0; ; round++)
        {
            Stream.Write(Encoding.ASCII.GetBytes("CONNECT " + target + " HTTP/1.1\r\nHost: " + target + "\r\n"
                + (credentials == null ? "" : "Proxy-Authorization: " + credentials + "\r\n") + "\r\n"));
            var head = Until("\r\n\r\n"u8.ToArray()) ?? throw new IOException(LastErrorText);
            var lines = Encoding.Latin1.GetString(head).Split("\r\n");
            string code = lines[0].Split(' ').ElementAtOrDefault(1);
            if (code == "200") return null;
            string Header(string name) => lines.Skip(1).Select(l => l.Split(':', 2)).FirstOrDefault(h => h.Length == 2 && h[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase))?[1].Trim();
            if (int.TryParse(Header("Content-Length"), out int skip)) ReadExact(skip);
            // NTLM: the first 407 carries the proxy's challenge, answered on the same connection.
            string challenge = Header("Proxy-Authenticate");
            if (!ntlm || round > 0 || credentials == null || code != "407" || challenge?.StartsWith("NTLM ") != true) return "the proxy answered " + lines[0];
            credentials = "NTLM " + auth.GenType3(challenge[5..]);
        }
    }

    // The SSH connection that Connect goes through, and whether this object opened it.
    internal SshClient tunnel;
    bool ownsTunnel;
    SshLogin sshLogin;

    /// <summary>Connects to the SSH server; SshAuthenticatePw or SshAuthenticatePk then opens the tunnel.</summary>
    public bool SshOpenTunnel(string sshHostname, int sshPort)
    {
        SshCloseTunnel();
        sshLogin = new SshLogin();
        sshLogin.Probe(sshHostname, sshPort, MaxReadIdleMs > 0 ? MaxReadIdleMs : 30000);
        return true;
    }

    public bool SshAuthenticatePw(string sshLogin, string sshPassword) => SshAuth(sshLogin, sshPassword, null);
    public bool SshAuthenticatePk(string sshLogin, SshKey privateKey) => SshAuth(sshLogin, null, privateKey);

    bool SshAuth(string user, string password, SshKey key)
    {
        if (sshLogin == null) return Fail("SshOpenTunnel was not called");
        var c = sshLogin.Login(user, password, key, i => new SshClient(i), out var why);
        if (c == null) return Fail(why);
        (tunnel, ownsTunnel) = (c, true);
        return true;
    }

    /// <summary>Connect goes through direct-tcpip channels of the caller's connected Ssh.</summary>
    public bool UseSsh(Ssh ssh)
    {
        if (ssh?.Client?.IsConnected != true) return Fail("the Ssh object is not connected and authenticated");
        SshCloseTunnel();
        (tunnel, ownsTunnel) = (ssh.Client, false);
        return true;
    }

    /// <summary>A new Socket connected to hostname:port through the SSH tunnel.</summary>
    public Socket SshOpenChannel(string hostname, int port, bool ssl, int maxWaitMs)
    {
        if (tunnel == null) return Fail<Socket>("no SSH tunnel: call SshOpenTunnel and authenticate, or UseSsh");
        var r = Like();
        r.tunnel = tunnel;
        return r.Connect(hostname, port, ssl, maxWaitMs) ? r : Fail<Socket>(r.LastErrorText);
    }

    public bool SshCloseTunnel()
    {
        if (ownsTunnel) tunnel?.Dispose();
        (tunnel, ownsTunnel, sshLogin) = (null, false, null);
        return true;
    }
}
