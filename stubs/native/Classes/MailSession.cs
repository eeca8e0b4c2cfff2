// Stand-in for the native library cyviLin-9_5_0: what MailMan and Imap share for their connections.
// The way to the server (an SSH tunnel through SSH.NET's direct-tcpip forwarding, a SOCKS4/5 or
// HTTP proxy through MailKit's proxy clients, or a direct TCP connection), TLS (SslStream here for
// POP3 and IMAP, so that raw commands can be written on the same stream as MailKit's; the server
// certificate and whether it verified, the version and cipher suite, client certificates), the
// session log (MailKit's protocol-logger hook) with the last command and its response, and the
// certificates that open received S/MIME mail.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using MailKit;
using MailKit.Net.Proxy;
using MailKit.Security;
using Renci.SshNet;

namespace Native.Classes;

public abstract class MailSession : NObj, TlsRules.ISettings
{
    public int ConnectTimeout { get; set; } = 30;
    public int ReadTimeout { get; set; } = 30;
    public bool RequireSslCertVerify { get; set; }
    public string SslProtocol { get; set; } = "";
    public string SslAllowedCiphers { get; set; } = "";
    public string TlsPinSet { get; set; } = "";
    public string SocksHostname { get; set; } = "";
    public int SocksPort { get; set; } = 1080;
    public string SocksUsername { get; set; } = "";
    public string SocksPassword { get; set; } = "";
    public int SocksVersion { get; set; }
    public string HttpProxyHostname { get; set; } = "";
    public int HttpProxyPort { get; set; } = 8080;
    public string HttpProxyUsername { get; set; } = "";
    public string HttpProxyPassword { get; set; } = "";
    public string HttpProxyAuthMethod { get; set; } = "";
    public string TlsVersion { get; protected set; } = "";
    public string TlsCipherSuite { get; protected set; } = "";

    /// <summary>0 success, 1 no host name, 2 DNS lookup failed, 6 connect timed out, 7 refused (also by
    /// the proxy or the SSH server), 103 TLS handshake failed.</summary>
    public int ConnectFailReason { get; protected set; }

    protected static readonly System.Text.Encoding Latin1 = System.Text.Encoding.Latin1;

    // ---- the way to the server ----

    readonly SshLogin sshLogin = new();
    SshClient ssh;
    bool ownSsh;

    public bool SshOpenTunnel(string sshHostname, int sshPort)
    {
        SshCloseTunnel();
        sshLogin.Probe(sshHostname, sshPort, ConnectTimeout * 1000);
        return true;
    }

    bool SshAuth(string user, string password, SshKey key)
    {
        ssh = sshLogin.Login(user, password, key, i => new SshClient(i), out var why);
        ownSsh = ssh != null;
        return ssh != null || Fail(why);
    }

    public bool SshAuthenticatePw(string sshLogin, string sshPassword) => SshAuth(sshLogin, sshPassword, null);
    public bool SshAuthenticatePk(string sshLogin, SshKey privateKey) => SshAuth(sshLogin, null, privateKey);

    public bool SshCloseTunnel()
    {
        CloseConnections();
        if (ownSsh) ssh?.Dispose();
        (ssh, ownSsh) = (null, false);
        return true;
    }

    /// <summary>Tunnels through the SSH connection of an Ssh or Socket object (its SSH.NET client).</summary>
    bool Use(NObj owner, SshClient client)
    {
        if (client?.IsConnected != true) return Fail("the " + owner?.ClassName + " object has no authenticated SSH connection");
        SshCloseTunnel();
        ssh = client;
        return true;
    }

    public bool UseSsh(Ssh ssh) => Use(ssh, ssh?.Client);
    public bool UseSshTunnel(Socket tunnel) => Use(tunnel, tunnel?.tunnel);

    /// <summary>Ends the class's own connections (those through a tunnel end with it).</summary>
    protected abstract void CloseConnections();

    /// <summary>Stops the forwarded port of a connection through the tunnel.</summary>
    protected void Unforward(ref ForwardedPortLocal fwd)
    {
        SshLogin.Unforward(ssh, fwd);
        fwd = null;
    }

    static NetworkCredential Cred(string user, string password) => string.IsNullOrEmpty(user) ? null : new NetworkCredential(user, password);

    IProxyClient Proxy()
    {
        if (SocksHostname.Length > 0 && SocksVersion is 4 or 5)
        {
            var (h, p, c) = (SocksHostname, SocksPort, Cred(SocksUsername, SocksPassword));
            if (SocksVersion == 5) return c == null ? new Socks5Client(h, p) : new Socks5Client(h, p, c);
            return c == null ? new Socks4Client(h, p) : new Socks4Client(h, p, c);
        }
        if (HttpProxyHostname.Length == 0) return null;
        if (HttpProxyAuthMethod.Length > 0 && !HttpProxyAuthMethod.Equals("Basic", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException("HTTP proxy authentication " + HttpProxyAuthMethod + " is not supported (Basic is)");
        var cred = Cred(HttpProxyUsername, HttpProxyPassword);
        return cred == null ? new HttpProxyClient(HttpProxyHostname, HttpProxyPort) : new HttpProxyClient(HttpProxyHostname, HttpProxyPort, cred);
    }

    /// <summary>A stream to host:port: through the SSH tunnel, the proxy, or directly.</summary>
    protected Stream Dial(string host, int port, ref ForwardedPortLocal fwd)
    {
        ConnectFailReason = 0;
        if (string.IsNullOrEmpty(host)) { ConnectFailReason = 1; throw new ArgumentException("no host name is set"); }
        using var cts = new CancellationTokenSource(ConnectTimeout > 0 ? ConnectTimeout * 1000 : Timeout.Infinite);
        try
        {
            if (ssh != null)
            {
                if (!ssh.IsConnected) throw new IOException("the SSH tunnel is closed");
                return (SshLogin.Forward(ssh, host, port, out fwd) ?? throw new IOException("the SSH server refused a channel to " + host + ":" + port)).GetStream();
            }
            if (Proxy() is { } proxy) return proxy.Connect(host, port, cts.Token);
            var tcp = new TcpClient();
            try { tcp.ConnectAsync(host, port, cts.Token).AsTask().GetAwaiter().GetResult(); }
            catch { tcp.Dispose(); throw; }
            return tcp.GetStream();
        }
        catch (Exception e) when (e is IOException or SocketException or OperationCanceledException or ProxyProtocolException)
        {
            ConnectFailReason = e is OperationCanceledException ? 6 : e is SocketException { SocketErrorCode: SocketError.HostNotFound or SocketError.NoData or SocketError.TryAgain } ? 2 : 7;
            throw new IOException("connect to " + host + ":" + port + (ConnectFailReason == 6 ? " timed out" : " failed: " + e.Message), e);
        }
    }

    /// <summary>The SASL mechanism a method names (LOGIN, PLAIN, CRAM-MD5, NTLM, XOAUTH2 with the token as password...), null for none.</summary>
    protected static SaslMechanism Sasl(string method, string user, string password, string domain, string authzId)
    {
        if (string.IsNullOrEmpty(method)) return null;
        var m = SaslMechanism.Create(method.ToUpperInvariant(), new NetworkCredential(user, password, domain ?? ""))
            ?? throw new NotSupportedException("the authentication method " + method + " is not supported");
        if (m is SaslMechanismPlain plain && !string.IsNullOrEmpty(authzId)) plain.AuthorizationId = authzId;
        return m;
    }

    // ---- TLS ----

    readonly X509CertificateCollection clientCerts = new();
    protected X509CertificateCollection ClientCerts => clientCerts;

    bool ClientCert(X509Certificate2 c)
    {
        if (c?.HasPrivateKey != true) return Fail("the client certificate has no private key");
        clientCerts.Clear();
        clientCerts.Add(c);
        return true;
    }

    public bool SetSslClientCert(Cert cert) => ClientCert(cert?.KeyedCert());
    public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword) => ClientCert(Http.PfxClientCert(pfxFilename, pfxPassword));
    public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword) =>
        Http.PemClientCert(pemDataOrFilename, pemPassword, out var why) is { } c ? ClientCert(c) : Fail(why);

    /// <summary>What a TLS handshake showed of the server.</summary>
    protected sealed class TlsResult
    {
        public X509Certificate2 Cert;
        public bool Verified;
        public Cert ToCert() => Cert == null ? null : new Cert { ClassName = "Cert", X509 = Cert };
    }

    /// <summary>Keeps the server's certificate and whether it verified; refuses it only when RequireSslCertVerify.</summary>
    protected RemoteCertificateValidationCallback Check(TlsResult r) => (_, cert, chain, errors) =>
    {
        r.Cert = cert == null ? null : X509CertificateLoader.LoadCertificate(cert.GetRawCertData());
        r.Verified = TrustedRoots.ValidateServer(cert, chain, errors);
        return TlsRules.Pinned(this, cert) && (r.Verified || !RequireSslCertVerify);
    };

    protected static string TlsName(SslProtocols p) => p switch
    {
        SslProtocols.Tls13 => "TLS 1.3", SslProtocols.Tls12 => "TLS 1.2", SslProtocols.Tls11 => "TLS 1.1", SslProtocols.Tls => "TLS 1.0", _ => p.ToString(),
    };

    /// <summary>TLS over s, with the client certificate when one is set.</summary>
    protected Stream Secure(Stream s, string host, TlsResult r)
    {
        var ssl = new SslStream(s, false, Check(r));
        try
        {
            ssl.AuthenticateAsClient(TlsRules.Apply(this, new SslClientAuthenticationOptions
            {
                TargetHost = host, ClientCertificates = clientCerts, CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
            }));
        }
        catch (Exception e) when (e is System.Security.Authentication.AuthenticationException or IOException)
        {
            ssl.Dispose();
            ConnectFailReason = 103;
            throw new IOException("the TLS handshake with " + host + " failed" + (r.Cert != null && !r.Verified ? " (the server certificate did not verify)" : "") + ": " + e.Message, e);
        }
        TlsVersion = TlsName(ssl.SslProtocol);
        TlsCipherSuite = ssl.NegotiatedCipherSuite.ToString();
        return ssl;
    }

    /// <summary>
    /// Connects MailKit's POP3 or IMAP client to host:port over a stream of ours (TLS from the start
    /// with ssl, or after the protocol's STARTTLS command), so that raw commands can share it.
    /// </summary>
    protected Stream Open(MailService client, string host, int port, bool ssl, bool startTls, string tag, string command, TlsResult r, LineLog log, ref ForwardedPortLocal fwd)
    {
        (TlsVersion, TlsCipherSuite) = ("", "");
        var s = Dial(host, port, ref fwd);
        try
        {
            if (ssl) s = Secure(s, host, r);
            else if (startTls) s = UpgradeTls(s, host, r, tag, command, log);
            client.Timeout = ReadTimeout > 0 ? ReadTimeout * 1000 : Timeout.Infinite;
            client.Connect(s, host, port, SecureSocketOptions.None);
            return s;
        }
        catch
        {
            s.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Upgrades a plain POP3 (STLS) or IMAP (tag "S1 ", STARTTLS) connection to TLS. MailKit then
    /// reads the greeting again, without a CAPABILITY code (the capabilities change with TLS).
    /// </summary>
    protected Stream UpgradeTls(Stream s, string host, TlsResult r, string tag, string command, LineLog log)
    {
        var greeting = ReadLine(s, null);
        Write(s, Latin1.GetBytes(tag + command + "\r\n"), log);
        string line;
        do line = ReadLine(s, log); while (!line.StartsWith(tag));
        if (!line.StartsWith(tag + (tag.Length > 0 ? "OK" : "+OK"))) throw new IOException("the server refused " + command + ": " + line.Trim());
        greeting = System.Text.RegularExpressions.Regex.Replace(greeting, @"\[CAPABILITY [^\]]*\] ?", "");
        return new Replay(Latin1.GetBytes(greeting), Secure(s, host, r));
    }

    /// <summary>A stream that first gives back bytes already read from it.</summary>
    sealed class Replay(byte[] head, Stream inner) : Stream
    {
        int pos;
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (pos >= head.Length) return inner.Read(buffer, offset, count);
            int n = Math.Min(count, head.Length - pos);
            Array.Copy(head, pos, buffer, offset, n);
            pos += n;
            return n;
        }
        public override void Write(byte[] buffer, int offset, int count) => inner.Write(buffer, offset, count);
        public override void Flush() => inner.Flush();
        public override bool CanRead => true;
        public override bool CanWrite => true;
        public override bool CanSeek => false;
        public override bool CanTimeout => inner.CanTimeout;
        public override int ReadTimeout { get => inner.ReadTimeout; set => inner.ReadTimeout = value; }
        public override int WriteTimeout { get => inner.WriteTimeout; set => inner.WriteTimeout = value; }
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }

    // ---- raw protocol lines, on the stream under MailKit while it waits for the next command ----

    protected static void Write(Stream s, byte[] data, LineLog log)
    {
        log.LogClient(data, 0, data.Length);
        s.Write(data);
        s.Flush();
    }

    protected static string ReadLine(Stream s, LineLog log)
    {
        var ms = new MemoryStream();
        int b;
        while ((b = s.ReadByte()) >= 0) { ms.WriteByte((byte)b); if (b == '\n') break; }
        if (ms.Length == 0) throw new IOException("the server closed the connection");
        log?.LogServer(ms.GetBuffer(), 0, (int)ms.Length);
        return Latin1.GetString(ms.GetBuffer(), 0, (int)ms.Length);
    }

    protected static string ReadBytes(Stream s, int n, LineLog log)
    {
        var buf = new byte[n];
        s.ReadExactly(buf);
        log.LogServer(buf, 0, n);
        return Latin1.GetString(buf);
    }

    // ---- certificates that open received S/MIME mail ----

    protected readonly List<X509Certificate2> DecryptCerts = new();
    XmlCertVault vault;

    public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword) { DecryptCerts.AddRange(Pki.LoadPfx(pfxBytes, pfxPassword)); return true; }
    public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword) =>
        File.Exists(pfxFilePath) ? AddPfxSourceData(File.ReadAllBytes(pfxFilePath), pfxPassword) : Fail("file not found: " + pfxFilePath);
    public bool SetDecryptCert(Cert cert) { DecryptCerts.Add(cert.KeyedCert()); return true; }
    public bool SetDecryptCert2(Cert cert, PrivateKey privateKey) { DecryptCerts.Add(Mime.WithKey(cert, privateKey)); return true; }
    public bool UseCertVault(XmlCertVault vault) { this.vault = vault; return true; }

    /// <summary>The certificates known from PFX sources, decrypt certificates and the vault.</summary>
    protected IEnumerable<X509Certificate2> KnownCerts => DecryptCerts.Concat(vault?.Certs ?? new());

    /// <summary>A new Email that decrypts with the known certificates.</summary>
    protected Email NewEmail()
    {
        var e = new Email { ClassName = "Email" };
        e.DecryptCerts.AddRange(KnownCerts.Where(c => c.HasPrivateKey));
        return e;
    }
}

/// <summary>
/// A session log through MailKit's protocol-logger hook: the lines sent ("C: ") and received ("S: "),
/// authentication secrets masked. With Tagged (IMAP) it also keeps the last command, the server's
/// lines up to its tagged status, the last continuation ("+") line and that status word.
/// </summary>
public sealed class LineLog : IProtocolLogger
{
    readonly System.Text.StringBuilder text = new();
    string lastPrefix = "", partial = "", tag = "";
    bool atStart = true, pending;
    public bool Keep = true, Tagged;
    public string LastCommand = "", LastResponse = "", LastIntermediate = "", LastCode = "";
    public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

    public string Text { get { lock (text) return text.ToString(); } }
    public void Clear() { lock (text) text.Clear(); }

    void Add(string prefix, string s)
    {
        lock (text)
        {
            if (!Keep) return;
            for (int i = 0; i < s.Length;)
            {
                if (prefix != lastPrefix && !atStart) text.Append("\r\n");
                if (atStart || prefix != lastPrefix) text.Append(prefix);
                int nl = s.IndexOf('\n', i), end = nl < 0 ? s.Length : nl + 1;
                text.Append(s, i, end - i);
                (atStart, lastPrefix, i) = (nl >= 0, prefix, end);
            }
        }
    }

    public void LogConnect(Uri uri) => Add("", "Connected to " + uri + "\r\n");

    public void LogClient(byte[] buffer, int offset, int count)
    {
        var b = buffer.AsSpan(offset, count).ToArray();
        foreach (var secret in AuthenticationSecretDetector?.DetectSecrets(buffer, offset, count) ?? Array.Empty<AuthenticationSecret>())
            b.AsSpan(secret.StartIndex - offset, secret.Length).Fill((byte)'*');
        var s = System.Text.Encoding.Latin1.GetString(b);
        Add("C: ", s);
        if (!Tagged || pending) return;
        pending = true;
        LastCommand = s.Split('\n')[0].TrimEnd('\r');
        tag = LastCommand.Split(' ')[0] + " ";
        LastResponse = LastIntermediate = LastCode = partial = "";
    }

    public void LogServer(byte[] buffer, int offset, int count)
    {
        var s = System.Text.Encoding.Latin1.GetString(buffer, offset, count);
        Add("S: ", s);
        if (!pending) return;
        LastResponse += s;
        var lines = (partial + s).Split('\n');
        partial = lines[^1];
        foreach (var line in lines[..^1].Select(l => l.TrimEnd('\r')))
        {
            if (line.StartsWith('+')) LastIntermediate = line;
            else if (line.StartsWith(tag)) { LastCode = line[tag.Length..].Split(' ')[0]; pending = false; }
        }
    }

    public void Dispose() { }
}
