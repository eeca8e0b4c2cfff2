using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SocketTests
{
    // A wrapper listener on a free port of 127.0.0.1, a client connected to it, and the accepted side.
    static (Chilkat.Socket listener, Chilkat.Socket client, Chilkat.Socket accepted) Pair()
    {
        var listener = new Chilkat.Socket();
        Assert.True(listener.BindAndListen(0, 5), listener.LastErrorText);
        var client = new Chilkat.Socket();
        var connect = System.Threading.Tasks.Task.Run(() => client.Connect("127.0.0.1", listener.ListenPort, false, 5000));
        var accepted = listener.AcceptNextConnection(5000);
        Assert.True(connect.Result, client.LastErrorText);
        Assert.NotNull(accepted);
        return (listener, client, accepted);
    }

    internal static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void Text_and_bytes_sent_one_way_arrive_whole_the_other_way()
    {
        var (listener, client, accepted) = Pair();
        Assert.Equal(client.LocalPort, accepted.RemotePort);

        Assert.True(client.SendString("line one\r\nfield;tail"));
        Assert.Equal("line one\r\n", accepted.ReceiveToCRLF());
        Assert.Equal("field;", accepted.ReceiveUntilMatch(";"));
        Assert.Equal("tail", accepted.ReceiveString());

        var data = RandomNumberGenerator.GetBytes(200000);
        Assert.True(client.SendCount(data.Length));
        Assert.True(client.SendBytes(data));
        Assert.Equal(data.Length, accepted.ReceiveCount());
        Assert.Equal(data, accepted.ReceiveBytesN((uint)data.Length));

        accepted.StringCharset = client.StringCharset = "utf-8";
        Assert.True(accepted.SendString("réponse ✓"));
        Assert.Equal("réponse ✓", client.ReceiveString());
        Assert.True(accepted.SendBytes(new byte[] { 0, 1, 255 }));
        Assert.Equal(new byte[] { 0, 1, 255 }, client.ReceiveBytes());

        Assert.True(client.Close(1000));
        Assert.Null(accepted.ReceiveString());
        Assert.False(accepted.LastMethodSuccess);
        listener.Close(0);

        var ipv4 = Dns.GetHostAddresses("localhost").First(a => a.AddressFamily == AddressFamily.InterNetwork);
        Assert.Equal(ipv4.ToString(), new Chilkat.Socket().DnsLookup("localhost", 5000));
    }

    [Fact]
    public void Refused_connect_read_timeout_and_accept_timeout_fail()
    {
        var s = new Chilkat.Socket();
        Assert.False(s.Connect("127.0.0.1", FreePort(), false, 3000));
        Assert.Equal(7, s.ConnectFailReason);
        Assert.False(s.IsConnected);

        var (listener, client, accepted) = Pair();
        client.MaxReadIdleMs = 300;
        Assert.Null(client.ReceiveString());
        Assert.False(client.LastMethodSuccess);
        Assert.Contains("timed out", client.LastErrorText);
        Assert.Null(listener.AcceptNextConnection(200));
        Assert.False(listener.LastMethodSuccess);
        accepted.Close(0);
    }

    static X509Certificate2 SelfSigned()
    {
        using var key = RSA.Create(2048);
        var req = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
    }

    [Fact]
    public async System.Threading.Tasks.Task Tls_connect_and_ConvertToSsl_carry_data_both_ways()
    {
        var cert = SelfSigned();
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        // The .NET server answers each TLS session with its line reversed; the second session
        // starts plain and turns to TLS after "STARTTLS\r\n".
        var serve = System.Threading.Tasks.Task.Run(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                using var c = server.AcceptTcpClient();
                System.IO.Stream ns = c.GetStream();
                if (i == 1)
                {
                    Assert.Equal("STARTTLS", ReadLine(ns));
                }
                using var ssl = new SslStream(ns);
                ssl.AuthenticateAsServer(cert);
                var line = ReadLine(ssl);
                ssl.Write(Encoding.ASCII.GetBytes(new string(line.Reverse().ToArray()) + "\r\n"));
                ssl.Flush();
                ReadLine(ssl);
            }
        });

        var s = new Chilkat.Socket();
        Assert.True(s.Connect("localhost", port, true, 5000), s.LastErrorText);
        Assert.True(s.Ssl);
        Assert.True(s.SendString("abc123\r\n"));
        Assert.Equal("321cba\r\n", s.ReceiveToCRLF());
        s.Close(0);

        var p = new Chilkat.Socket();
        Assert.True(p.Connect("127.0.0.1", port, false, 5000), p.LastErrorText);
        Assert.True(p.SendString("STARTTLS\r\n"));
        Assert.False(p.Ssl);
        Assert.True(p.ConvertToSsl(), p.LastErrorText);
        Assert.True(p.Ssl);
        Assert.True(p.SendString("xyz\r\n"));
        Assert.Equal("zyx\r\n", p.ReceiveToCRLF());
        p.Close(0);
        await serve.WaitAsync(TimeSpan.FromSeconds(5));
        server.Stop();

        // A server whose certificate is not trusted is refused when verification is required.
        var v = new Chilkat.Socket { RequireSslCertVerify = true };
        var l2 = new TcpListener(IPAddress.Loopback, 0);
        l2.Start();
        var bad = System.Threading.Tasks.Task.Run(() =>
        {
            using var c = l2.AcceptTcpClient();
            using var ssl = new SslStream(c.GetStream());
            try { ssl.AuthenticateAsServer(cert); } catch (Exception) { }
        });
        Assert.False(v.Connect("localhost", ((IPEndPoint)l2.LocalEndpoint).Port, true, 5000));
        Assert.Equal(103, v.ConnectFailReason);
        await bad.WaitAsync(TimeSpan.FromSeconds(5));
        l2.Stop();
    }

    static string ReadLine(System.IO.Stream s)
    {
        var sb = new System.Text.StringBuilder();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n') if (b != '\r') sb.Append((char)b);
        return sb.ToString();
    }
}
