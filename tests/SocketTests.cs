/*
 * Exercises the Chilkat Socket over loopback: text, byte, counted and integer transfers, failures
 * on refused connects and timeouts, TLS as server and as client with version, cipher and pin
 * rules, and upgrading a plain connection with ConvertToSsl. Pair and FreePort give tests a
 * connected trio of sockets and a port with no listener, and SocksProxyTests and SshChannelTests
 * reuse FreePort. TLS peers are either a Chilkat listener or a .NET TcpListener wrapped in
 * SslStream, with one side of each exchange run on a task so the blocking Chilkat calls and the
 * other side can proceed together. SelfSigned supplies the server certificate, and ReadLine reads
 * the .NET server's plain lines.
 */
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
    internal static (Chilkat.Socket listener, Chilkat.Socket client, Chilkat.Socket accepted) Pair()
    {
        // Port 0 asks the system for a free port, which ListenPort then reports to the client.
        var listener = new Chilkat.Socket();
        Assert.True(listener.BindAndListen(0, 5), listener.LastErrorText);
        var client = new Chilkat.Socket();
        // Connect runs on a pool task while this thread blocks in AcceptNextConnection, so both
        // ends proceed together; connect.Result then waits for the task's outcome.
        var connect = System.Threading.Tasks.Task.Run(() => client.Connect("127.0.0.1", listener.ListenPort, false, 5000));
        var accepted = listener.AcceptNextConnection(5000);
        Assert.True(connect.Result, client.LastErrorText);
        Assert.NotNull(accepted);
        return (listener, client, accepted);
    }

    /// <summary>
    /// Binds a .NET listener to port 0 on loopback, reads the port the system assigned and stops
    /// listening, so nothing listens on the number returned; callers use it both for connects that
    /// must be refused and as a port to bind.
    /// </summary>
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
        // Both objects are ends of the same TCP connection, so the client's local port is the
        // accepted socket's remote port.
        Assert.Equal(client.LocalPort, accepted.RemotePort);

        // One send carries the whole string and the three reads below split it: ReceiveToCRLF
        // keeps the CRLF, ReceiveUntilMatch keeps the ";" it stopped at, and ReceiveString returns
        // the "tail" that is left.
        Assert.True(client.SendString("line one\r\nfield;tail"));
        Assert.Equal("line one\r\n", accepted.ReceiveToCRLF());
        Assert.Equal("field;", accepted.ReceiveUntilMatch(";"));
        Assert.Equal("tail", accepted.ReceiveString());

        var data = RandomNumberGenerator.GetBytes(200000);
        // SendCount writes the length ahead of the data; ReceiveCount reads back 200000, and
        // ReceiveBytesN then takes exactly that many bytes.
        Assert.True(client.SendCount(data.Length));
        Assert.True(client.SendBytes(data));
        Assert.Equal(data.Length, accepted.ReceiveCount());
        Assert.Equal(data, accepted.ReceiveBytesN((uint)data.Length));

        // Little-endian out, read as big-endian: the bytes come back reversed.
        Assert.True(client.SendInt32(0x01020304, false));
        // 0x01020304 goes out as the bytes 04 03 02 01, which read as big-endian make 0x04030201.
        Assert.True(accepted.ReceiveInt32(true));
        Assert.Equal(0x04030201, accepted.ReceivedInt);

        // Both ends switch to utf-8, so "é" and "✓" are encoded and decoded the same way on each
        // side.
        accepted.StringCharset = client.StringCharset = "utf-8";
        Assert.True(accepted.SendString("réponse ✓"));
        Assert.Equal("réponse ✓", client.ReceiveString());
        Assert.True(accepted.SendBytes(new byte[] { 0, 1, 255 }));
        Assert.Equal(new byte[] { 0, 1, 255 }, client.ReceiveBytes());

        // Once the client has closed, a read on the accepted side returns null and sets
        // LastMethodSuccess to false rather than throwing.
        Assert.True(client.Close(1000));
        Assert.Null(accepted.ReceiveString());
        Assert.False(accepted.LastMethodSuccess);
        listener.Close(0);

        // DnsLookup must give the first IPv4 address that .NET itself resolves for "localhost".
        var ipv4 = Dns.GetHostAddresses("localhost").First(a => a.AddressFamily == AddressFamily.InterNetwork);
        Assert.Equal(ipv4.ToString(), new Chilkat.Socket().DnsLookup("localhost", 5000));
    }

    [Fact]
    public void Refused_connect_read_timeout_and_accept_timeout_fail()
    {
        var s = new Chilkat.Socket();
        // Nothing listens on the FreePort number, so the connect is refused; the test expects
        // ConnectFailReason 7 and an unconnected socket.
        Assert.False(s.Connect("127.0.0.1", FreePort(), false, 3000));
        Assert.Equal(7, s.ConnectFailReason);
        Assert.False(s.IsConnected);

        var (listener, client, accepted) = Pair();
        // No data is ever sent on this pair, so the read waits MaxReadIdleMs (300 ms) and gives up
        // with null and a "timed out" error.
        client.MaxReadIdleMs = 300;
        Assert.Null(client.ReceiveString());
        Assert.False(client.LastMethodSuccess);
        Assert.Contains("timed out", client.LastErrorText);
        // No second client exists, so accepting with a 200 ms limit returns null.
        Assert.Null(listener.AcceptNextConnection(200));
        Assert.False(listener.LastMethodSuccess);
        accepted.Close(0);
    }

    /// <summary>
    /// Builds a 2048-bit RSA certificate for CN=localhost, valid from one day before now to one day
    /// after, and reloads it from a password-protected PKCS#12 export so the returned certificate
    /// carries its private key; the CN matches the "localhost" name the TLS clients connect to.
    /// </summary>
    internal static X509Certificate2 SelfSigned()
    {
        using var key = RSA.Create(2048);
        var req = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx, "pw"), "pw");
    }

    [Fact]
    public async System.Threading.Tasks.Task Tls_server_and_client_carry_data_both_ways()
    {
        var x509 = SelfSigned();
        // RawData is the DER certificate alone, so this Cert has no private key and InitSslServer
        // refuses it; the PFX load below includes the key and succeeds.
        var noKey = new Cert();
        Assert.True(noKey.LoadFromBinary(x509.RawData));
        var listener = new Chilkat.Socket();
        Assert.False(listener.InitSslServer(noKey));
        var cert = new Cert();
        Assert.True(cert.LoadPfxData(x509.Export(X509ContentType.Pfx, "pw"), "pw"), cert.LastErrorText);
        Assert.True(listener.InitSslServer(cert), listener.LastErrorText);
        Assert.True(listener.BindAndListen(0, 5));

        var client = new Chilkat.Socket();
        // The TLS connect runs on a task so its handshake and the accept on this thread can
        // proceed together.
        var connect = System.Threading.Tasks.Task.Run(() => client.Connect("localhost", listener.ListenPort, true, 5000));
        var accepted = listener.AcceptNextConnection(5000);
        Assert.True(await connect, client.LastErrorText);
        Assert.NotNull(accepted);
        Assert.True(client.Ssl && accepted.Ssl);
        // TlsVersion values start with "Tls", as "Tls12" in the next test shows.
        Assert.StartsWith("Tls", client.TlsVersion);
        var data = RandomNumberGenerator.GetBytes(50000);
        Assert.True(client.SendBytes(data));
        Assert.Equal(data, accepted.ReceiveBytesN((uint)data.Length));
        Assert.True(accepted.SendString("done\r\n"));
        Assert.Equal("done\r\n", client.ReceiveToCRLF());
        client.Close(0);

        // The self-signed server is refused when the client requires a verified certificate.
        var strict = new Chilkat.Socket { RequireSslCertVerify = true };
        connect = System.Threading.Tasks.Task.Run(() => strict.Connect("localhost", listener.ListenPort, true, 5000));
        // The server side is accepted and closed at once, and ?. covers an accept that returns
        // null. The default client above took the same self-signed certificate; only the strict
        // one fails, with ConnectFailReason 103.
        listener.AcceptNextConnection(5000)?.Close(0);
        Assert.False(await connect);
        Assert.Equal(103, strict.ConnectFailReason);
        listener.Close(0);
    }

    [Fact]
    public void Tls_rules_choose_the_version_the_cipher_suites_and_the_pinned_server_key()
    {
        var x509 = SelfSigned();
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        // A .NET server that takes TLS 1.2 only, with an RSA key.
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            // Accepts forever; a failed handshake is caught so the server is still there for the
            // next attempt, and each connection is disposed after its handshake.
            while (true)
            {
                using var c = await server.AcceptTcpClientAsync();
                using var ssl = new SslStream(c.GetStream());
                try { await ssl.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = x509, EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12 }); }
                catch (Exception) { }
            }
        });
        // Builds a fresh socket from a protocol rule, an allowed cipher list and a pin set and
        // connects with TLS to the .NET server; the socket is handed out so a failed attempt's
        // error text can be checked.
        bool Connects(string protocol, string ciphers, string pins, out Chilkat.Socket s)
        {
            s = new Chilkat.Socket { SslProtocol = protocol, SslAllowedCiphers = ciphers, TlsPinSet = pins };
            return s.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, true, 5000);
        }

        // The server offers only TLS 1.2, so a client restricted to TLS 1.3 fails; naming a TLS
        // 1.2 suite while allowing only TLS 1.3 fails with an error that the list has no suite of
        // the allowed versions.
        Assert.False(Connects("TLS 1.3", "", "", out _));
        Assert.False(Connects("TLS 1.3", "TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256", "", out var s));
        Assert.Contains("names no cipher suite of the versions", s.LastErrorText);
        // With "TLS 1.2 or higher" the same suite is negotiated, and TlsVersion and TlsCipherSuite
        // report it.
        Assert.True(Connects("TLS 1.2 or higher", "TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256", "", out s), s.LastErrorText);
        Assert.Equal(("Tls12", "TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256"), (s.TlsVersion, s.TlsCipherSuite));
        // An ECDSA-only suite cannot be used with the server's RSA key, so this connect fails.
        Assert.False(Connects("", "TLS_ECDHE_ECDSA_WITH_AES_128_GCM_SHA256", "", out _));
        // A pin set holding only a value that is not the server key's hash fails with "is not in
        // TlsPinSet".
        Assert.False(Connects("", "", Convert.ToBase64String(new byte[32]), out s));
        Assert.Contains("is not in TlsPinSet", s.LastErrorText);
        // A pin is the base64 SHA-256 hash of the server's DER SubjectPublicKeyInfo; the set is a
        // comma-separated list, and placing the right pin after the wrong one lets the connect
        // succeed, so one match is enough.
        var pin = Convert.ToBase64String(SHA256.HashData(x509.PublicKey.ExportSubjectPublicKeyInfo()));
        Assert.True(Connects("", "", Convert.ToBase64String(new byte[32]) + ", " + pin, out s), s.LastErrorText);
        server.Stop();
    }

    [Fact]
    public async System.Threading.Tasks.Task ConvertToSsl_turns_a_plain_connection_to_tls()
    {
        var cert = SelfSigned();
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        // The .NET server reads "STARTTLS", then answers the line sent over TLS reversed.
        var serve = System.Threading.Tasks.Task.Run(() =>
        {
            // ReadLine takes one byte at a time, so nothing after "STARTTLS\r\n" is consumed and
            // the client's handshake bytes reach SslStream intact.
            using var c = server.AcceptTcpClient();
            Assert.Equal("STARTTLS", ReadLine(c.GetStream()));
            using var ssl = new SslStream(c.GetStream());
            ssl.AuthenticateAsServer(cert);
            var line = ReadLine(ssl);
            // The line comes back reversed with CRLF appended: "xyz" is answered as "zyx\r\n".
            ssl.Write(Encoding.ASCII.GetBytes(new string(line.Reverse().ToArray()) + "\r\n"));
            ssl.Flush();
            // This last read holds the TLS stream open until the client closes the connection.
            ReadLine(ssl);
        });

        var p = new Chilkat.Socket();
        Assert.True(p.Connect("localhost", ((IPEndPoint)server.LocalEndpoint).Port, false, 5000), p.LastErrorText);
        Assert.True(p.SendString("STARTTLS\r\n"));
        // Ssl stays false until ConvertToSsl runs the client handshake over the same connection,
        // which the server's SslStream is waiting for.
        Assert.False(p.Ssl);
        Assert.True(p.ConvertToSsl(), p.LastErrorText);
        Assert.True(p.Ssl);
        Assert.True(p.SendString("xyz\r\n"));
        Assert.Equal("zyx\r\n", p.ReceiveToCRLF());
        // A second ConvertToSsl on a connection that already uses TLS returns false.
        Assert.False(p.ConvertToSsl());
        p.Close(0);
        // WaitAsync fails the test if the server task has not finished within 5 seconds, and an
        // Assert failure inside that task surfaces here.
        await serve.WaitAsync(TimeSpan.FromSeconds(5));
        server.Stop();
    }

    /// <summary>
    /// Reads single bytes until '\n' or the end of the stream (ReadByte returning -1), drops every
    /// '\r' and maps each byte straight to a char, so it suits ASCII lines; at end of stream it
    /// returns whatever it has, possibly "".
    /// </summary>
    internal static string ReadLine(System.IO.Stream s)
    {
        var sb = new System.Text.StringBuilder();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n') if (b != '\r') sb.Append((char)b);
        return sb.ToString();
    }
}
