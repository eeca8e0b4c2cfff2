/*
 * Tests the project's SocksProxy with Chilkat sockets acting as SOCKS clients. StartProxy
 * initializes a proxy on a port from SocketTests.FreePort; each test then runs the client's
 * blocking Connect on a task while the test thread waits for the request with WaitForConnection,
 * checks what the client asked for and answers with ProceedSocks5, AllowConnection or
 * RejectConnection. Allowing runs that answering loop on its own task for other test classes,
 * allowing every request.
 */
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SocksProxyTests
{
    static (SocksProxy proxy, int port) StartProxy()
    {
        var proxy = new SocksProxy();
        int port = SocketTests.FreePort();
        Assert.True(proxy.Initialize(port), proxy.LastErrorText);
        return (proxy, port);
    }

    /// <summary>
    /// The project's SocksProxy on 127.0.0.1 allowing every request until stop is canceled (then loop
    /// ends); each is noted in seen as "version login:password@server:port".
    /// </summary>
    internal static (SocksProxy proxy, int port, List<string> seen, System.Threading.Tasks.Task loop) Allowing(CancellationToken stop)
    {
        var (proxy, port) = StartProxy();
        var seen = new List<string>();
        var loop = System.Threading.Tasks.Task.Run(() =>
        {
            // Polling WaitForConnection in 200 ms steps lets the loop see cancellation within
            // about that time; only a pending request is recorded and allowed, and the lock guards
            // seen because this task writes to it.
            while (!stop.IsCancellationRequested)
                if (proxy.WaitForConnection(200) && proxy.ConnectionPending)
                {
                    lock (seen) seen.Add($"{proxy.SocksVersion} {proxy.Login}:{proxy.Password}@{proxy.ServerIp}:{proxy.ServerPort}");
                    proxy.AllowConnection();
                }
        });
        return (proxy, port, seen, loop);
    }

    [Fact]
    public async System.Threading.Tasks.Task Socket_reaches_a_server_through_the_socks5_proxy()
    {
        var target = new Chilkat.Socket();
        Assert.True(target.BindAndListen(0, 5));
        var (proxy, proxyPort) = StartProxy();

        // SOCKS5 with a username and password; Connect blocks until the proxy has answered, so it
        // runs on a task.
        var client = new Chilkat.Socket { SocksHostname = "127.0.0.1", SocksPort = proxyPort, SocksVersion = 5, SocksUsername = "alice", SocksPassword = "s3cret" };
        var connect = System.Threading.Tasks.Task.Run(() => client.Connect("127.0.0.1", target.ListenPort, false, 5000));
        // The request stays pending until the test answers it, so its version, credentials and
        // destination can be checked first.
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        Assert.True(proxy.ConnectionPending);
        Assert.Equal(5, proxy.SocksVersion);
        Assert.True(proxy.AuthenticatedSocks5);
        Assert.Equal(("alice", "s3cret"), (proxy.Login, proxy.Password));
        Assert.Equal(("127.0.0.1", target.ListenPort), (proxy.ServerIp, proxy.ServerPort));
        // ProceedSocks5 lets the request through and the proxy connects on to the target, which is
        // why the accept below succeeds.
        Assert.True(proxy.ProceedSocks5(), proxy.LastErrorText);
        var accepted = target.AcceptNextConnection(5000);
        Assert.NotNull(accepted);
        Assert.True(await connect, client.LastErrorText);

        var data = System.Security.Cryptography.RandomNumberGenerator.GetBytes(100000);
        Assert.True(client.SendBytes(data));
        Assert.Equal(data, accepted.ReceiveBytesN((uint)data.Length));
        Assert.True(accepted.SendString("pong\r\n"));
        Assert.Equal("pong\r\n", client.ReceiveToCRLF());
        // While the tunnel is open, GetTunnelsXml lists it with the destination port.
        Assert.Contains("serverPort=\"" + target.ListenPort + "\"", proxy.GetTunnelsXml());

        // Stopping all tunnels closes the client's connection, so its read returns null and the
        // XML no longer lists a tunnel.
        Assert.True(proxy.StopAllTunnels(2000));
        Assert.Null(client.ReceiveString());
        Assert.DoesNotContain("<tunnel ", proxy.GetTunnelsXml());
    }

    [Fact]
    public async System.Threading.Tasks.Task Rejected_and_unauthenticated_requests_fail_the_client_connect()
    {
        var (proxy, proxyPort) = StartProxy();

        // SOCKS4a names the host; the proxy rejects the request.
        var c4 = new Chilkat.Socket { SocksHostname = "127.0.0.1", SocksPort = proxyPort, SocksVersion = 4, SocksUsername = "bob" };
        // The destination is given as the name "localhost", so ServerIp holds that name rather
        // than an address.
        var connect = System.Threading.Tasks.Task.Run(() => c4.Connect("localhost", 4321, false, 5000));
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        Assert.Equal((4, "bob", "localhost", 4321), (proxy.SocksVersion, proxy.Login, proxy.ServerIp, proxy.ServerPort));
        // After the reject the client fails and nothing is left pending, so AllowConnection
        // returns false.
        Assert.True(proxy.RejectConnection());
        Assert.False(await connect);
        Assert.Equal(7, c4.ConnectFailReason);
        Assert.Contains("rejected", c4.LastErrorText);
        Assert.False(proxy.AllowConnection());

        // SOCKS5 without credentials is turned away unless AllowUnauthenticatedSocks5 is set.
        var c5 = new Chilkat.Socket { SocksHostname = "127.0.0.1", SocksPort = proxyPort, SocksVersion = 5 };
        connect = System.Threading.Tasks.Task.Run(() => c5.Connect("127.0.0.1", 4321, false, 5000));
        // The request still wakes WaitForConnection, but the proxy has already turned it away, so
        // nothing is pending.
        Assert.True(proxy.WaitForConnection(5000));
        Assert.False(proxy.ConnectionPending);
        Assert.False(await connect);
        Assert.Contains("authentication", c5.LastErrorText);

        // Allowed, but nothing listens at the destination: the proxy answers with a failure.
        proxy.AllowUnauthenticatedSocks5 = true;
        // The same c5 object is reused after its failed connect, now aimed at a port with no
        // listener.
        connect = System.Threading.Tasks.Task.Run(() => c5.Connect("127.0.0.1", SocketTests.FreePort(), false, 5000));
        Assert.True(proxy.WaitForConnection(5000));
        Assert.False(proxy.AuthenticatedSocks5);
        // AllowConnection returns false because the proxy cannot reach the destination, and the
        // client's connect fails in turn.
        Assert.False(proxy.AllowConnection());
        Assert.False(await connect);
        Assert.Equal(7, c5.ConnectFailReason);
    }
}
