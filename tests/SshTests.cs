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
