// Stand-in for the native library cyviLin-9_5_0: what Ssh, SFtp and SshTunnel share. Connect checks
// that an SSH server answers; an Authenticate... call then opens the SSH.NET session with the
// password and/or key the caller gives.
using System.Security.Cryptography;
using Renci.SshNet;

namespace Native.Classes;

internal sealed class SshLogin
{
    public string Host = "";
    public int Port = 22;
    public string ServerVersion = "";
    public string Fingerprint = "";
    public ConnectionInfo Info;

    /// <summary>Opens a TCP connection and reads the server's SSH identification line.</summary>
    public void Probe(string host, int port, int timeoutMs)
    {
        using var tcp = new System.Net.Sockets.TcpClient();
        if (!tcp.ConnectAsync(host, port).Wait(timeoutMs)) throw new IOException("timed out connecting to " + host + ":" + port);
        tcp.ReceiveTimeout = timeoutMs;
        var line = new StreamReader(tcp.GetStream()).ReadLine() ?? "";
        if (!line.StartsWith("SSH-")) throw new IOException("no SSH server at " + host + ":" + port);
        (Host, Port, ServerVersion) = (host, port, line);
    }

    /// <summary>Connects client as user with the password and/or key; false with the reason when refused.</summary>
    public T Login<T>(string user, string password, SshKey key, Func<ConnectionInfo, T> make, out string why) where T : BaseClient
    {
        why = null;
        if (Host.Length == 0) { why = "not connected: call Connect first"; return null; }
        var methods = new List<AuthenticationMethod>();
        if (key != null) methods.Add(new PrivateKeyAuthenticationMethod(user, KeyFile(key)));
        if (password != null) methods.Add(new PasswordAuthenticationMethod(user, password));
        Info = new ConnectionInfo(Host, Port, user, methods.ToArray());
        var client = make(Info);
        client.HostKeyReceived += (_, e) => Fingerprint = e.HostKeyName + " SHA256:" + e.FingerPrintSHA256;
        try
        {
            client.Connect();
            return client;
        }
        catch (Exception e)
        {
            client.Dispose();
            why = "authentication failed: " + e.Message;
            return null;
        }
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
    /// refuse (300 ms was once too short), so it is given 2 s.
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
}
