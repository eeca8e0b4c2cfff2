using System.Net;
using System.Net.Sockets;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SshTests
{
    internal const string User = "sectest", Pw = "sectest-pw";

    internal static Ssh Connected()
    {
        var ssh = new Ssh();
        Assert.True(ssh.Connect("127.0.0.1", 2222), ssh.LastErrorText);
        Assert.True(ssh.AuthenticatePw(User, Pw), ssh.LastErrorText);
        return ssh;
    }

    /// <summary>A one-connection echo server on 127.0.0.1 that prefixes what it returns.</summary>
    internal static int EchoServer(string prefix)
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            using var c = await l.AcceptTcpClientAsync();
            var s = c.GetStream();
            var buf = new byte[1024];
            int n = await s.ReadAsync(buf);
            await s.WriteAsync(System.Text.Encoding.ASCII.GetBytes(prefix).Concat(buf[..n]).ToArray());
            l.Stop();
        });
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    [Fact]
    public void Ssh_runs_commands_a_shell_and_a_direct_tcpip_channel()
    {
        var ssh = Connected();
        Assert.StartsWith("ssh-ed25519 SHA256:", ssh.HostKeyFingerprint);
        Assert.Equal("hello\n", ssh.QuickCommand("echo hello", "utf-8"));

        int ch = ssh.OpenSessionChannel();
        Assert.True(ssh.SendReqExec(ch, "echo out; echo err >&2; exit 3"));
        Assert.True(ssh.ChannelReceiveToClose(ch));
        Assert.True(ssh.ChannelReceivedExitStatus(ch));
        Assert.Equal(3, ssh.GetChannelExitStatus(ch));
        Assert.Equal("out\n", ssh.GetReceivedText(ch, "utf-8"));
        Assert.Equal("err\n", ssh.GetReceivedStderrText(ch, "utf-8"));
        ssh.ChannelRelease(ch);

        int sh = ssh.OpenSessionChannel();
        Assert.True(ssh.SendReqPty(sh, "dumb", 80, 24, 0, 0));
        Assert.True(ssh.SendReqShell(sh));
        Assert.True(ssh.ChannelSendString(sh, "echo $((6*7))-done\n", "utf-8"));
        Assert.True(ssh.ChannelReceiveUntilMatch(sh, "42-done", "utf-8", true), ssh.LastErrorText);
        ssh.ChannelRelease(sh);

        int port = EchoServer("echo:");
        int tc = ssh.OpenDirectTcpIpChannel("127.0.0.1", port);
        Assert.True(tc >= 0, ssh.LastErrorText);
        Assert.True(ssh.ChannelSendData(tc, new byte[] { 1, 2, 3 }));
        Assert.True(ssh.ChannelReadAndPoll(tc, 5000) > 0);
        Assert.Equal(new byte[] { (byte)'e', (byte)'c', (byte)'h', (byte)'o', (byte)':', 1, 2, 3 }, ssh.GetReceivedData(tc));
        ssh.Disconnect();
        Assert.False(ssh.IsConnected);
    }

    [Fact]
    public void Ssh_refuses_a_wrong_password_a_closed_port_and_a_refused_forward()
    {
        var ssh = new Ssh();
        Assert.True(ssh.Connect("127.0.0.1", 2222));
        Assert.False(ssh.AuthenticatePw(User, "wrong"));
        Assert.Contains("authentication failed", ssh.LastErrorText);

        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int closed = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        Assert.False(new Ssh().Connect("127.0.0.1", closed));

        var ok = Connected();
        Assert.Equal(-1, ok.OpenDirectTcpIpChannel("127.0.0.1", closed));
        Assert.False(ok.LastMethodSuccess);

        int sh = ok.OpenSessionChannel();
        ok.ReadTimeoutMs = 500;
        ok.SendReqShell(sh);
        Assert.False(ok.ChannelReceiveUntilMatch(sh, "never-printed", "utf-8", true));
        Assert.Contains("timed out", ok.LastErrorText);
    }
}

public class ScpAndTunnelTests
{
    internal static string RunDir()
    {
        var d = new DirectoryInfo(AppContext.BaseDirectory);
        while (d != null && !Directory.Exists(Path.Combine(d.FullName, "tests", "servers"))) d = d.Parent;
        return Path.Combine(d!.FullName, "tests", "servers", "run");
    }

    [Fact]
    public void Ssh_logs_in_with_a_key_and_Scp_copies_files_and_memory_over_it()
    {
        var key = new SshKey();
        Assert.True(key.FromOpenSshPrivateKey(key.LoadText(Path.Combine(RunDir(), "id_rsa"))), key.LastErrorText);
        var ssh = new Ssh();
        Assert.True(ssh.Connect("127.0.0.1", 2222));
        Assert.True(ssh.AuthenticatePk(SshTests.User, key), ssh.LastErrorText);

        var scp = new Scp();
        Assert.True(scp.UseSsh(ssh));
        string name = "scp-" + Guid.NewGuid().ToString("N")[..8];
        var local = Path.GetTempFileName();
        var data = new byte[50_000];
        new Random(3).NextBytes(data);
        File.WriteAllBytes(local, data);
        Assert.True(scp.UploadFile(local, name + ".bin"), scp.LastErrorText);
        var back = Path.GetTempFileName();
        Assert.True(scp.DownloadFile(name + ".bin", back));
        Assert.Equal(data, File.ReadAllBytes(back));
        Assert.True(scp.UploadString(name + ".txt", "grüße", "utf-8"));
        Assert.Equal("grüße", scp.DownloadString(name + ".txt", "utf-8"));
        Assert.Equal("grüße\n", ssh.QuickCommand("cat " + name + ".txt; echo", "utf-8"));
        Assert.True(scp.UploadBinary(name + ".raw", new byte[] { 0, 255, 7 }));
        Assert.Equal(new byte[] { 0, 255, 7 }, scp.DownloadBinary(name + ".raw"));
        var task = scp.DownloadBinaryAsync(name + ".raw");
        Assert.True(task.RunSynchronously());
        Assert.Equal(new byte[] { 0, 255, 7 }, task.GetResultBytes());
        ssh.QuickCommand("rm -f " + name + ".*", "utf-8");

        Assert.False(scp.DownloadFile("no-such-file", back));
        Assert.False(scp.LastMethodSuccess);
        Assert.False(new Scp().UploadString("x", "y", "utf-8"));
    }

    [Fact]
    public void SshTunnel_forwards_a_local_port_and_acts_as_a_socks_proxy()
    {
        var tunnel = new SshTunnel();
        Assert.True(tunnel.Connect("127.0.0.1", 2222));
        Assert.True(tunnel.AuthenticatePw(SshTests.User, SshTests.Pw), tunnel.LastErrorText);
        tunnel.DestHostname = "127.0.0.1";
        tunnel.DestPort = SshTests.EchoServer("fwd:");
        Assert.True(tunnel.BeginAccepting(0), tunnel.LastErrorText);
        Assert.True(tunnel.IsAccepting);
        using (var c = new System.Net.Sockets.TcpClient("127.0.0.1", tunnel.ListenPort))
        {
            c.GetStream().Write(new byte[] { 9, 8, 7 });
            var buf = new byte[16];
            int n = 0;
            while (n < 7) n += c.GetStream().Read(buf, n, buf.Length - n);
            Assert.Equal("fwd:\t\b\a", System.Text.Encoding.ASCII.GetString(buf, 0, n));
        }
        Assert.True(tunnel.StopAccepting(true));
        Assert.False(tunnel.IsAccepting);

        tunnel.DynamicPortForwarding = true;
        Assert.True(tunnel.BeginAccepting(0));
        var sock = new Chilkat.Socket { SocksHostname = "127.0.0.1", SocksPort = tunnel.ListenPort, SocksVersion = 5 };
        Assert.True(sock.Connect("127.0.0.1", SshTests.EchoServer("socks:"), false, 5000), sock.LastErrorText);
        Assert.True(sock.SendString("hi"));
        Assert.Equal("socks:hi", sock.ReceiveString());
        sock.Close(1000);
        Assert.True(tunnel.CloseTunnel(true));

        var unauth = new SshTunnel();
        Assert.True(unauth.Connect("127.0.0.1", 2222));
        Assert.False(unauth.BeginAccepting(0));
        Assert.False(unauth.AuthenticatePw(SshTests.User, "wrong"));
    }
}
