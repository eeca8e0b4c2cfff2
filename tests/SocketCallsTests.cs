/*
 * Exercises the library's Socket over loopback: TLS client-certificate requests and renegotiation,
 * TLS details compared with a .NET SslStream server, the typed send and receive calls, socket sets
 * and clones, the polling async calls, SSH tunnels, HTTP proxies, fail reason codes and listener
 * settings. Accept and Until are the shared helpers for connecting a pair and waiting on
 * background work. Issue mints RSA certificates and ServerCert hands one with its key to the
 * library. HttpProxy and ServeProxy run an in-process proxy, and TcpTimer reads the kernel's TCP
 * table to see keepalive.
 */
using System.Net;
using System.Net.Security;
using AddressFamily = System.Net.Sockets.AddressFamily;
using TcpClient = System.Net.Sockets.TcpClient;
using TcpListener = System.Net.Sockets.TcpListener;
using UdpClient = System.Net.Sockets.UdpClient;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Encoding = System.Text.Encoding;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SocketCallsTests
{
    // Connects client to listener (TLS when ssl) and returns the accepted side.
    static Socket Accept(Socket listener, Socket client, bool ssl)
    {
        // Connect does not return until the listener accepts, so it runs on a pool thread while
        // this thread accepts; both sides give up after 5 seconds.
        var connect = System.Threading.Tasks.Task.Run(() => client.Connect("localhost", listener.ListenPort, ssl, 5000));
        var accepted = listener.AcceptNextConnection(5000);
        Assert.True(connect.Result, client.LastErrorText);
        Assert.NotNull(accepted);
        return accepted;
    }

    static void Until(Func<bool> done)
    {
        var sw = System.Diagnostics.Stopwatch.StartNew();
        // Polls every 10 ms and fails the test after 10 seconds, for the Async* flags, which have
        // no blocking wait.
        while (!done()) { Assert.True(sw.ElapsedMilliseconds < 10000, "timed out"); Thread.Sleep(10); }
    }

    // A certificate with its key, issued by issuer (a CA when there is none).
    static X509Certificate2 Issue(string cn, X509Certificate2 issuer = null)
    {
        using var key = RSA.Create(2048);
        var req = new CertificateRequest("CN=" + cn, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        // Validity starts a day back, and a CA lasts two days while a leaf lasts one, because
        // CertificateRequest.Create refuses a leaf that outlives its issuer.
        var (from, to) = (DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(issuer == null ? 2 : 1));
        req.CertificateExtensions.Add(new X509BasicConstraintsExtension(issuer == null, false, 0, true));
        // Create returns a certificate without a key, so CopyWithPrivateKey attaches the generated
        // one; the serial is 8 random bytes.
        using var c = issuer == null ? req.CreateSelfSigned(from, to) : req.Create(issuer, from, to, RandomNumberGenerator.GetBytes(8)).CopyWithPrivateKey(key);
        // The PKCS#12 round trip under pw returns a certificate whose key comes from the export,
        // not from the RSA object disposed when this method returns.
        return X509CertificateLoader.LoadPkcs12(c.Export(X509ContentType.Pfx, "pw"), "pw");
    }

    static Cert ServerCert(X509Certificate2 x)
    {
        var c = new Cert();
        // Loading through PFX bytes brings the private key along, which InitSslServer needs.
        Assert.True(c.LoadPfxData(x.Export(X509ContentType.Pfx, "pw"), "pw"), c.LastErrorText);
        return c;
    }

    [Fact]
    public async System.Threading.Tasks.Task Client_certificates_are_asked_for_checked_against_the_CA_names_and_renegotiated()
    {
        var ca = Issue("Test Client CA");
        var clientX = Issue("Test Client", ca);
        var pfx = Path.GetTempFileName();
        File.WriteAllBytes(pfx, clientX.Export(X509ContentType.Pfx, "pw"));
        var serverX = SocketTests.SelfSigned();
        var listener = new Socket();
        Assert.True(listener.InitSslServer(ServerCert(serverX)));
        // The only CA name the server advertises; a client offering no certificate from it is
        // refused below.
        Assert.True(listener.AddSslAcceptableClientCaDn("CN=Test Client CA"));
        Assert.Equal((1, "CN=Test Client CA"), (listener.NumSslAcceptableClientCAs, listener.GetSslAcceptableClientCaDn(0)));
        Assert.True(listener.BindAndListen(0, 5));

        var client = new Socket();
        Assert.True(client.SetSslClientCertPfx(pfx, "pw"), client.LastErrorText);
        var accepted = Accept(listener, client, true);
        Assert.Equal(1, accepted.NumReceivedClientCerts);
        Assert.Equal(clientX.Thumbprint, accepted.GetReceivedClientCert(0).Sha1Thumbprint);
        Assert.Equal(serverX.Thumbprint, accepted.GetMyCert().Sha1Thumbprint);
        Assert.Equal(serverX.Thumbprint, client.GetSslServerCert().Sha1Thumbprint);
        Assert.Equal(clientX.Thumbprint, client.GetMyCert().Sha1Thumbprint);

        // A client without a certificate from those CAs is turned away.
        var bare = new Socket();
        // The bare client connects in the background while the server fails inside
        // AcceptNextConnection; only its return is awaited, not its result.
        var connect = System.Threading.Tasks.Task.Run(() => bare.Connect("localhost", listener.ListenPort, true, 5000));
        Assert.Null(listener.AcceptNextConnection(5000));
        Assert.Equal(103, listener.AcceptFailReason);
        // Waiting for the background connect before Close keeps that task from using bare after it
        // is closed.
        Assert.True(connect.Wait(8000), "bare connect");
        bare.Close(0);

        // With no CA names asked for, a client that showed none is asked for one later.
        var open = new Socket();
        Assert.True(open.InitSslServer(ServerCert(serverX)) && open.BindAndListen(0, 5));
        var late = new Socket();
        var acc2 = Accept(open, late, true);
        // With no CA names set, the server accepts a client that presented no certificate.
        Assert.Equal(0, acc2.NumReceivedClientCerts);
        acc2.MaxReadIdleMs = late.MaxReadIdleMs = 5000;
        // The certificate is set only after the handshake, so renegotiation is the only way it can
        // reach the server.
        Assert.True(late.SetSslClientCertPfx(pfx, "pw"));
        // The client's read runs in the background so the client is reading while the server
        // renegotiates; after arrives on that same read.
        var read = System.Threading.Tasks.Task.Run(() => late.ReceiveString());
        Assert.True(acc2.TlsRenegotiate(), acc2.LastErrorText);
        Assert.True(acc2.SendString("after"));
        Assert.Equal("after", await read);
        Assert.Equal(clientX.Thumbprint, acc2.GetReceivedClientCert(0).Sha1Thumbprint);
        // Renegotiation started from the client side of this connection returns false.
        Assert.False(late.TlsRenegotiate());
        File.Delete(pfx);
    }

    [Fact]
    public async System.Threading.Tasks.Task Tls_details_match_the_dotnet_server_and_ConvertFromSsl_goes_on_in_plain_text()
    {
        var serverX = SocketTests.SelfSigned();
        var clientX = Issue("Pem Client");
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        (string suite, string version, string clientThumb) seen = default;
        var serve = System.Threading.Tasks.Task.Run(async () =>
        {
            using var c = await l.AcceptTcpClientAsync();
            var ns = c.GetStream();
            // leaveInnerStreamOpen is true so ns survives the TLS shutdown, and the callback
            // accepts any client certificate, since this one has no trusted chain here.
            var ssl = new SslStream(ns, true, (_, _, _, _) => true);
            await ssl.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = serverX, ClientCertificateRequired = true });
            // seen is read only after serve has been awaited, so this write is visible to the
            // assertions.
            seen = (ssl.NegotiatedCipherSuite.ToString(), ssl.SslProtocol.ToString(), ssl.RemoteCertificate?.GetCertHashString());
            // The client's close_notify ends TLS; after ours, the same connection carries plain text.
            Assert.Equal(0, await ssl.ReadAsync(new byte[16]));
            await ssl.ShutdownAsync();
            var line = SocketTests.ReadLine(ns);
            // Echoes the line reversed, so plain comes back as nialp with CRLF.
            ns.Write(Encoding.ASCII.GetBytes(new string(line.Reverse().ToArray()) + "\r\n"));
        });

        // Encrypted PKCS#8 PEM with AES-256-CBC, SHA-256 and 1000 iterations, so
        // SetSslClientCertPem has to decrypt it with pem-pw.
        var key = clientX.GetRSAPrivateKey()!.ExportEncryptedPkcs8PrivateKeyPem("pem-pw", new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 1000));
        var client = new Socket();
        Assert.True(client.SetSslClientCertPem(clientX.ExportCertificatePem() + "\n" + key, "pem-pw"), client.LastErrorText);
        Assert.True(client.Connect("localhost", ((IPEndPoint)l.LocalEndpoint).Port, true, 5000), client.LastErrorText);
        // Suite and version are read before ConvertFromSsl, while the TLS session still exists.
        var (suite, version) = (client.TlsCipherSuite, client.TlsVersion);
        Assert.True(client.ConvertFromSsl(), client.LastErrorText);
        Assert.False(client.Ssl);
        Assert.True(client.SendString("plain\r\n"));
        Assert.Equal("nialp\r\n", client.ReceiveToCRLF());
        await serve.WaitAsync(TimeSpan.FromSeconds(10));
        // The library's suite and version strings must equal .NET's enum names, and the server
        // must have seen the client certificate issued above.
        Assert.Equal((seen.suite, seen.version, seen.clientThumb), (suite, version, clientX.Thumbprint));
        Assert.False(client.ConvertFromSsl());
        l.Stop();
    }

    [Fact]
    public void Receive_and_send_forms_carry_bytes_integers_and_text()
    {
        var (listener, client, accepted) = SocketTests.Pair();
        // The byte 0xFE read signed is -2, and read unsigned is 254.
        Assert.True(client.SendByte(0xFE) && client.SendByte(0xFE));
        Assert.True(accepted.ReceiveByte(false));
        Assert.Equal(-2, accepted.ReceivedInt);
        Assert.True(accepted.ReceiveByte(true));
        Assert.Equal(254, accepted.ReceivedInt);
        // -2 sent with true is read as unsigned big-endian 0xFFFE, while 0x1234 sent with false
        // arrives byte-swapped as 0x3412, so that flag picks the byte order.
        Assert.True(client.SendInt16(-2, true) && client.SendInt16(0x1234, false));
        Assert.True(accepted.ReceiveInt16(true, true));
        Assert.Equal(0xFFFE, accepted.ReceivedInt);
        Assert.True(accepted.ReceiveInt16(true, false));
        Assert.Equal(0x3412, accepted.ReceivedInt);
        // With BigEndian false, 0x01020304 goes out as bytes 04 03 02 01, which the receiver reads
        // back as 0x04030201.
        client.BigEndian = false;
        Assert.True(client.SendCount(0x01020304));
        Assert.Equal(0x04030201, accepted.ReceiveCount());
        Assert.Equal(0x04030201, accepted.ReceivedCount);

        var bd = new BinData();
        Assert.True(bd.AppendEncoded("00112233445566", "hex"));
        // Sends 3 bytes from offset 2 of 00 11 22 33 44 55 66, that is 22 33 44.
        Assert.True(client.SendBd(bd, 2, 3));
        var got = new BinData();
        Assert.True(accepted.ReceiveBdN(3, got));
        Assert.Equal("223344", got.GetEncoded("hex"));
        Assert.True(client.SendBytesENC(Convert.ToBase64String("Hello"u8), "base64"));
        Assert.Equal(Convert.ToHexString("Hello"u8), accepted.ReceiveNBytesENC(5, "hex"));
        var sb = new StringBuilder();
        sb.Append("key;value|tail");
        Assert.True(client.SendSb(sb));
        // ReceiveStringUntilByte consumes the semicolon but leaves it out of the result, while
        // ReceiveUntilByte keeps the bar.
        Assert.Equal("key", accepted.ReceiveStringUntilByte(';'));
        Assert.Equal("value|"u8.ToArray(), accepted.ReceiveUntilByte('|'));
        Assert.Equal("ta", accepted.ReceiveStringMaxN(2));
        var rest = new StringBuilder();
        Assert.True(accepted.ReceiveSb(rest));
        Assert.Equal("il", rest.GetAsString());

        // One read takes at most ReceivePacketSize bytes.
        accepted.ReceivePacketSize = 10;
        // With ReceivePacketSize 10, each read returns at most 10 of the 100 bytes: 0-9 here,
        // 10-19 and 20-29 to the file, then 30-39, which is 1E to 27 in hex.
        Assert.True(client.SendBytes(Enumerable.Range(0, 100).Select(i => (byte)i).ToArray()));
        Assert.Equal(1, accepted.SelectForReading(5000));
        Assert.True(accepted.PollDataAvailable());
        Assert.Equal(Enumerable.Range(0, 10).Select(i => (byte)i), accepted.ReceiveBytes());
        // GetTempFileName creates an empty file, so the 20 bytes found afterwards show that the
        // two calls append.
        var file = Path.GetTempFileName();
        Assert.True(accepted.ReceiveBytesToFile(file) && accepted.ReceiveBytesToFile(file));
        Assert.Equal(Enumerable.Range(10, 20).Select(i => (byte)i), File.ReadAllBytes(file));
        File.Delete(file);
        Assert.Equal("1E1F2021222324252627", accepted.ReceiveBytesENC("hex"));
        // A packet size of 0 lifts the cap, and the remaining 60 bytes, 40 to 99, come in one
        // read.
        accepted.ReceivePacketSize = 0;
        var tail = new BinData();
        Assert.True(accepted.ReceiveBd(tail));
        Assert.Equal(60, tail.NumBytes);

        client.KeepSessionLog = true;
        client.SessionLogEncoding = "hex";
        Assert.True(client.SendString("ok"));
        // The log shows sent bytes in the chosen hex encoding: ok is 6F 6B.
        Assert.Equal("Sent: 6F6B\r\n", client.SessionLog);
        client.ClearSessionLog();
        Assert.Equal("", client.SessionLog);
        listener.Close(0);
    }

    [Fact]
    public void A_socket_set_selects_the_ready_connection_and_clones_share_one()
    {
        var listener = new Socket();
        Assert.True(listener.BindAndListen(0, 5));
        Socket c1 = new(), c2 = new();
        Socket a1 = Accept(listener, c1, false), a2 = Accept(listener, c2, false);
        var set = new Socket();
        // TakeSocket moves each accepted connection into set, after which a1 itself reports not
        // connected.
        Assert.True(set.TakeSocket(a1) && set.TakeSocket(a2));
        Assert.Equal(2, set.NumSocketsInSet);
        Assert.False(a1.IsConnected);
        Assert.Equal(0, set.SelectForReading(100));

        Assert.True(c2.SendString("from two"));
        Assert.Equal(1, set.SelectForReading(5000));
        // SelectorReadIndex counts among the sockets found ready, not the set: index 0 is the only
        // ready one, a2, whose remote port is c2's local port.
        set.SelectorReadIndex = 0;
        Assert.Equal(c2.LocalPort, set.RemotePort);
        Assert.Equal("from two", set.ReceiveString());
        // -1 clears the read selection; SelectorIndex picks by position in the set instead, so 0
        // is a1, connected to c1.
        set.SelectorReadIndex = -1;
        Assert.Equal(2, set.SelectForWriting(1000));
        set.SelectorIndex = 0;
        Assert.True(set.SendString("to one"));
        Assert.Equal("to one", c1.ReceiveString());
        // The set holds two sockets, so index 2 is out of range and the send fails.
        set.SelectorIndex = 2;
        Assert.False(set.SendString("nowhere"));
        Assert.Contains("SelectorIndex", set.LastErrorText);

        // A clone shares the connection, which stays open until both have closed it.
        set.SelectorIndex = 0;
        // Closing c1 leaves the connection open while its clone remains, so the clone can still
        // write to a1.
        var clone = c1.CloneSocket();
        Assert.True(c1.Close(0));
        Assert.Equal(1, clone.CheckWriteable(1000));
        Assert.True(clone.SendString("clone"));
        Assert.Equal("clone", set.ReceiveString());
        Assert.False(set.PollDataAvailable());
        clone.Close(0);
        // Once the clone closes too, the receive fails with reason 5, the same code seen after a
        // peer closes in the fail-reason test.
        Assert.Null(set.ReceiveString());
        Assert.Equal(5, set.ReceiveFailReason);
        set.SelectorIndex = -1;
        // With SelectorIndex -1, Close acts on the whole set and empties it.
        Assert.True(set.Close(0));
        Assert.Equal(0, set.NumSocketsInSet);
        listener.Close(0);
    }

    [Fact]
    public void Old_style_async_calls_run_in_the_background_and_abort()
    {
        var listener = new Socket();
        Assert.True(listener.BindAndListen(0, 5));
        Assert.True(listener.AsyncAcceptStart(5000));
        var client = new Socket();
        Assert.True(client.AsyncConnectStart("127.0.0.1", listener.ListenPort, false, 5000));
        Until(() => client.AsyncConnectFinished && listener.AsyncAcceptFinished);
        Assert.True(client.AsyncConnectSuccess, client.AsyncConnectLog);
        Assert.True(listener.AsyncAcceptSuccess, listener.AsyncAcceptLog);
        var accepted = listener.AsyncAcceptSocket();
        Assert.Equal(client.LocalPort, accepted.RemotePort);
        // The accepted socket can be taken once; a second call gets null.
        Assert.Null(listener.AsyncAcceptSocket());

        Assert.True(accepted.AsyncReceiveToCRLF());
        // The CRLF read takes line plus CRLF and leaves more buffered, so the six-byte read gets
        // more followed by the bytes 1 and 2 sent later.
        Assert.True(client.AsyncSendString("line\r\nmore"));
        Until(() => accepted.AsyncReceiveFinished && client.AsyncSendFinished);
        Assert.True(client.AsyncSendSuccess);
        Assert.Equal("line\r\n", accepted.AsyncReceivedString);
        Assert.True(accepted.AsyncReceiveBytesN(6));
        Assert.True(client.AsyncSendBytes(new byte[] { 1, 2 }));
        Until(() => accepted.AsyncReceiveFinished);
        Assert.Equal("more\x01\x02"u8.ToArray(), accepted.AsyncReceivedBytes);

        Assert.True(accepted.AsyncReceiveString());
        // Aborting a pending receive finishes it as failed, with reason 1 and a log that mentions
        // the abort.
        accepted.AsyncReceiveAbort();
        Until(() => accepted.AsyncReceiveFinished);
        Assert.False(accepted.AsyncReceiveSuccess);
        Assert.Equal(1, accepted.ReceiveFailReason);
        Assert.Contains("aborted", accepted.AsyncReceiveLog);

        Assert.True(client.AsyncDnsStart("localhost", 5000));
        Until(() => client.AsyncDnsFinished);
        var ipv4 = Dns.GetHostAddresses("localhost").First(a => a.AddressFamily == AddressFamily.InterNetwork);
        Assert.Equal(ipv4.ToString(), client.AsyncDnsResult);
        listener.Close(0);
    }

    [Fact]
    public void Ssh_tunnel_and_a_callers_Ssh_reach_an_echo_server()
    {
        var s = new Socket();
        Assert.True(s.SshOpenTunnel("127.0.0.1", 2222), s.LastErrorText);
        Assert.False(s.SshAuthenticatePw(SshTests.User, "wrong"));
        Assert.True(s.SshAuthenticatePw(SshTests.User, SshTests.Pw), s.LastErrorText);
        // EchoServer's result is used as the port of an echo service that prefixes replies, so
        // each reply shows which path it came through.
        var ch = s.SshOpenChannel("127.0.0.1", SshTests.EchoServer("tunnel:"), false, 5000);
        Assert.NotNull(ch);
        Assert.True(ch.SendString("ping"));
        Assert.Equal("tunnel:ping", ch.ReceiveUntilMatch("ping"));
        Assert.Null(s.SshOpenChannel("127.0.0.1", SocketTests.FreePort(), false, 5000));
        // A TLS channel (here to the IMAPS server) follows the tunnel Socket's TLS settings.
        s.TlsPinSet = Convert.ToBase64String(new byte[32]);
        // A pin set that cannot match refuses the TLS channel, and the reason is in LastErrorText.
        Assert.Null(s.SshOpenChannel("127.0.0.1", 2993, true, 5000));
        Assert.Contains("is not in TlsPinSet", s.LastErrorText);
        (s.TlsPinSet, s.RequireSslCertVerify) = ("", true);
        // With the pin cleared but RequireSslCertVerify on, the channel is still refused.
        Assert.Null(s.SshOpenChannel("127.0.0.1", 2993, true, 5000)); // its certificate is not trusted here
        Assert.True(s.SshCloseTunnel());
        // No channel opens once the tunnel is closed.
        Assert.Null(s.SshOpenChannel("127.0.0.1", 22, false, 5000));

        var ssh = SshTests.Connected();
        var via = new Socket();
        Assert.True(via.UseSsh(ssh));
        Assert.True(via.Connect("127.0.0.1", SshTests.EchoServer("ssh:"), false, 5000), via.LastErrorText);
        Assert.True(via.SendString("pong"));
        Assert.Equal("ssh:pong", via.ReceiveUntilMatch("pong"));
        via.Close(0);
        ssh.Disconnect();
    }

    /// <summary>
    /// A tiny HTTP proxy on 127.0.0.1: it opens a CONNECT tunnel for alice / s3cret (Basic, or NTLM
    /// checked by the wrapper's Ntlm as the server; the NTLM domain seen is kept in domains) and
    /// answers 407 otherwise.
    /// </summary>
    static int HttpProxy(List<string> domains)
    {
        // Port 0 lets the OS pick the port returned to the caller; the accept loop never ends and
        // serves each client on its own task.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            while (true)
            {
                var c = await l.AcceptTcpClientAsync();
                _ = System.Threading.Tasks.Task.Run(() => ServeProxy(c, domains));
            }
        });
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    static void ServeProxy(TcpClient c, List<string> domains)
    {
        using var _ = c;
        var s = c.GetStream();
        // One Ntlm object per connection, so the Type 2 reply and the later Type 3 check of a
        // handshake use the same object.
        var ntlm = new Ntlm { Password = "s3cret" };
        // Loops so an NTLM client can send its next CONNECT on the same connection after the 407
        // challenge.
        while (true)
        {
            var head = new List<string>();
            for (string line; (line = SocketTests.ReadLine(s)) != "";) head.Add(line);
            // Skips the 21 characters of the header name, colon and space; a missing header gives
            // an empty string, which no check accepts.
            var auth = head.FirstOrDefault(h => h.StartsWith("Proxy-Authorization: "))?[21..] ?? "";
            bool ok = auth == "Basic " + Convert.ToBase64String("alice:s3cret"u8);
            // Byte 8 of an NTLM message, right after the 8-byte NTLMSSP signature, is the message
            // type; type 1 is the client's opening message and gets a 407 with a Type 2 challenge.
            if (auth.StartsWith("NTLM ") && Convert.FromBase64String(auth[5..])[8] == 1)
            {
                s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: NTLM " + ntlm.GenType2(auth[5..]) + "\r\nContent-Length: 0\r\n\r\n"));
                continue;
            }
            // The lock is needed because every client connection runs on its own task and may add
            // a domain at the same time.
            if (auth.StartsWith("NTLM ") && ntlm.LoadType3(auth[5..]) && ntlm.UserName == "alice") { ok = true; lock (domains) domains.Add(ntlm.Domain); }
            if (!ok)
            {
                // A refusal offers Basic, sends a 5-byte body and returns, which closes the
                // connection.
                s.Write("HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic\r\nContent-Length: 5\r\n\r\nnope!"u8);
                return;
            }
            var target = new TcpClient();
            // The request line reads CONNECT host:port HTTP/1.1; only the port is taken, and the
            // target is always loopback.
            target.Connect(IPAddress.Loopback, int.Parse(head[0].Split(' ')[1].Split(':')[1]));
            s.Write("HTTP/1.1 200 Connection established\r\n\r\n"u8);
            var ts = target.GetStream();
            // Pumps bytes both ways and stops as soon as either direction ends.
            System.Threading.Tasks.Task.WaitAny(s.CopyToAsync(ts), ts.CopyToAsync(s));
            target.Dispose();
            return;
        }
    }

    [Fact]
    public void Http_proxy_tunnels_with_basic_and_ntlm_and_carries_proxy_form_requests()
    {
        var domains = new List<string>();
        int proxy = HttpProxy(domains);
        var basic = new Socket { HttpProxyHostname = "127.0.0.1", HttpProxyPort = proxy, HttpProxyUsername = "alice", HttpProxyPassword = "s3cret" };
        Assert.True(basic.Connect("127.0.0.1", SshTests.EchoServer("via:"), false, 5000), basic.LastErrorText);
        Assert.True(basic.SendString("hi"));
        Assert.Equal("via:hi", basic.ReceiveUntilMatch("hi"));

        var ntlm = new Socket { HttpProxyHostname = "127.0.0.1", HttpProxyPort = proxy, HttpProxyUsername = "alice", HttpProxyPassword = "s3cret", HttpProxyAuthMethod = "NTLM", HttpProxyDomain = "CORP" };
        Assert.True(ntlm.Connect("127.0.0.1", SshTests.EchoServer("ntlm:"), false, 5000), ntlm.LastErrorText);
        Assert.True(ntlm.SendString("yo"));
        Assert.Equal("ntlm:yo", ntlm.ReceiveUntilMatch("yo"));
        // Only the NTLM connection records a domain, so exactly one entry shows that CORP was
        // sent.
        Assert.Equal(new[] { "CORP" }, domains);

        var wrong = new Socket { HttpProxyHostname = "127.0.0.1", HttpProxyPort = proxy, HttpProxyUsername = "alice", HttpProxyPassword = "guess" };
        // The proxy's 407 surfaces as connect fail reason 7, and port 9 is never reached.
        Assert.False(wrong.Connect("127.0.0.1", 9, false, 5000));
        Assert.Equal(7, wrong.ConnectFailReason);
        Assert.Contains("407", wrong.LastErrorText);

        // HttpProxyForHttp: the connection goes to the proxy itself, which gets requests in absolute form.
        var listener = new Socket();
        Assert.True(listener.BindAndListen(0, 5));
        // HttpProxyForHttp makes Connect open a plain connection to the proxy, here the listener,
        // instead of a CONNECT tunnel.
        var plain = new Socket { HttpProxyForHttp = true, HttpProxyHostname = "127.0.0.1", HttpProxyPort = listener.ListenPort, HttpProxyUsername = "alice", HttpProxyPassword = "s3cret" };
        Assert.True(plain.Connect("127.0.0.1", 9, false, 5000), plain.LastErrorText);
        var accepted = listener.AcceptNextConnection(5000);
        Assert.True(plain.SendString(plain.BuildHttpGetRequest("http://127.0.0.1:9/a?b=1")));
        var req = accepted.ReceiveUntilMatch("\r\n\r\n");
        // Through the proxy, the request line holds the absolute URL and a Basic
        // Proxy-Authorization header; without a proxy it holds the path /a?b=1.
        Assert.StartsWith("GET http://127.0.0.1:9/a?b=1 HTTP/1.1\r\nHost: 127.0.0.1:9\r\nProxy-Authorization: Basic " + Convert.ToBase64String("alice:s3cret"u8) + "\r\n", req);
        Assert.StartsWith("GET /a?b=1 HTTP/1.1\r\nHost: 127.0.0.1:9\r\n", new Socket().BuildHttpGetRequest("http://127.0.0.1:9/a?b=1"));
        listener.Close(0);
    }

    /// <summary>
    /// Reads the Linux TCP table: after the header row, field 1 is the local address ending in the
    /// port as four hex digits (5000 is 1388), and the first two characters of field 5 name the
    /// active timer.
    /// </summary>
    static string TcpTimer(int localPort) => File.ReadLines("/proc/net/tcp").Skip(1).Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        .First(f => f[1].EndsWith(":" + localPort.ToString("X4")))[5][..2];

    [Fact]
    public void Fail_reasons_and_the_settings_of_listening_and_connected_sockets()
    {
        var (listener, client, accepted) = SocketTests.Pair();
        client.MaxReadIdleMs = 200;
        // With MaxReadIdleMs 200 and nothing sent, the read times out with reason 2.
        Assert.Null(client.ReceiveString());
        Assert.Equal(2, client.ReceiveFailReason);
        Assert.True(client.LastMethodFailed);
        accepted.Close(0);
        Assert.Null(client.ReceiveString());
        Assert.Equal(5, client.ReceiveFailReason);
        bool sent = true;
        // The first sends after the peer closes can still be accepted locally, so it retries up to
        // 50 times, 10 ms apart, until one fails with reason 5.
        for (int i = 0; i < 50 && sent; i++) { sent = client.SendString("x"); Thread.Sleep(10); }
        Assert.False(sent);
        Assert.Equal(5, client.SendFailReason);
        client.Close(0);
        Assert.False(client.SendString("x"));
        Assert.Equal(3, client.SendFailReason);
        Assert.Null(client.ReceiveString());
        Assert.Equal(3, client.ReceiveFailReason);
        // With nothing pending, accept times out after 100 ms with reason 2; on the closed client,
        // which is not listening, it fails with reason 3.
        Assert.Null(listener.AcceptNextConnection(100));
        Assert.Equal(2, listener.AcceptFailReason);
        Assert.Null(client.AcceptNextConnection(100));
        Assert.Equal(3, client.AcceptFailReason);

        // The kernel shows a keepalive timer (2) only on the connection that has KeepAlive.
        var quiet = new Socket { KeepAlive = false };
        var keep = new Socket();
        // keep never sets KeepAlive yet shows the timer, so keepalive is on by default.
        Accept(listener, quiet, false);
        Accept(listener, keep, false);
        Assert.Equal(("00", "02"), (TcpTimer(quiet.LocalPort), TcpTimer(keep.LocalPort)));
        listener.Close(0);

        var taken = new TcpListener(IPAddress.Loopback, 0);
        taken.Start();
        int p = ((IPEndPoint)taken.LocalEndpoint).Port;
        var ranged = new Socket { SoReuseAddr = true };
        // A range holding only the taken port gives -1; the wider range binds some port from p+1
        // to p+20 and reports it as ListenPort.
        Assert.Equal(-1, ranged.BindAndListenPortRange(p, p, 5));
        int got = ranged.BindAndListenPortRange(p, p + 20, 5);
        Assert.InRange(got, p + 1, p + 20);
        Assert.True(ranged.LastMethodSuccess);
        Assert.Equal(got, ranged.ListenPort);
        taken.Stop();

        var shared = new Socket { SoReuseAddr = true };
        // With SoReuseAddr on both, a second listener binds the port ranged still holds, while a
        // default Socket is refused.
        Assert.True(shared.BindAndListen(got, 5), shared.LastErrorText);
        Assert.False(new Socket().BindAndListen(got, 5));
        ranged.Close(0);
        shared.Close(0);

        var v6 = new Socket { ListenIpv6 = true };
        Assert.True(v6.BindAndListen(0, 5), v6.LastErrorText);
        Assert.Equal("::1", v6.LocalIpAddress);
        using (var tc = new TcpClient(AddressFamily.InterNetworkV6))
        {
            tc.Connect(IPAddress.IPv6Loopback, v6.ListenPort);
            Assert.Equal("::1", v6.AcceptNextConnection(5000).RemoteIpAddress);
        }
        v6.Close(0);

        using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        udp.Client.ReceiveTimeout = 5000;
        var wol = new Socket();
        // A three-octet MAC is refused; a full one goes out as UDP to the given port.
        Assert.False(wol.SendWakeOnLan("01-23-45", 9, "127.0.0.1"));
        Assert.True(wol.SendWakeOnLan("01-23-45-67-89-AB", ((IPEndPoint)udp.Client.LocalEndPoint!).Port, "127.0.0.1"), wol.LastErrorText);
        IPEndPoint from = null;
        var mac = new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB };
        // The magic packet is 6 bytes of 0xFF followed by the MAC repeated 16 times, 102 bytes in
        // all.
        Assert.Equal(Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(m => m)), udp.Receive(ref from));

        wol.StartTiming();
        wol.SleepMs(1100);
        // ElapsedSeconds counts whole seconds, so 1100 ms gives 1.
        Assert.Equal(1, wol.ElapsedSeconds);
    }
}
