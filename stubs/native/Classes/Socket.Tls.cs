// Stand-in for the native library cyviLin-9_5_0: Socket's TLS details through SslStream: the
// server's certificate, client certificates both ways (presented when connecting; asked for when
// accepting with acceptable CA names, checked against them and kept), the return to plain text and the
// server's renegotiation for a client certificate.
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Socket : TlsRules.ISettings
{
    public string SslProtocol { get; set; } = "";
    public string SslAllowedCiphers { get; set; } = "";
    public string TlsPinSet { get; set; } = "";

    X509Certificate2 clientCert;
    List<string> acceptableCaDns = new();

    static Cert CertOf(X509Certificate c) => new() { ClassName = "Cert", X509 = X509CertificateLoader.LoadCertificate(c.GetRawCertData()) };

    /// <summary>The certificate the server showed (on a connection made with TLS).</summary>
    public Cert GetSslServerCert() => Stream is SslStream { IsServer: false, RemoteCertificate: { } c } ? CertOf(c) : Fail<Cert>("no TLS connection to a server");

    /// <summary>The certificate this side shows: the server's (InitSslServer), else the client's.</summary>
    public Cert GetMyCert() => (serverCert ?? clientCert) is { } c ? CertOf(c) : Fail<Cert>("no certificate was set");

    bool UseClientCert(X509Certificate2 c)
    {
        if (c?.HasPrivateKey != true) return Fail("the client certificate has no private key");
        clientCert = c;
        return true;
    }

    public bool SetSslClientCert(Cert cert) => cert?.X509 != null ? UseClientCert(cert.KeyedCert()) : Fail("no certificate was given");
    public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword) => UseClientCert(Http.PfxClientCert(pfxFilename, pfxPassword));

    /// <summary>PEM text (or a file of it) holding the certificate and its private key, encrypted when a password is given.</summary>
    public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword) =>
        Http.PemClientCert(pemDataOrFilename, pemPassword, out var why) is { } c ? UseClientCert(c) : Fail(why);

    // Accepting side: the certificates a client sent, kept when the issuer names allow them.
    public int NumReceivedClientCerts => C.ClientCerts.Count;
    public Cert GetReceivedClientCert(int index) => index >= 0 && index < C.ClientCerts.Count ? CertOf(C.ClientCerts[index]) : Fail<Cert>("no received client certificate " + index);

    /// <summary>Once names are added, an accepted client must show a certificate issued under one of them.</summary>
    public bool AddSslAcceptableClientCaDn(string certAuthDN)
    {
        acceptableCaDns.Add(new X500DistinguishedName(certAuthDN).Name);
        return true;
    }

    public int NumSslAcceptableClientCAs => acceptableCaDns.Count;
    public string GetSslAcceptableClientCaDn(int index) => index >= 0 && index < acceptableCaDns.Count ? acceptableCaDns[index] : Fail<string>("no acceptable CA name " + index);

    bool ClientCertOk(X509Certificate cert, X509Chain chain)
    {
        if (cert == null) return acceptableCaDns.Count == 0;
        var sent = new[] { X509CertificateLoader.LoadCertificate(cert.GetRawCertData()) }.Concat(chain?.ChainPolicy.ExtraStore ?? new X509Certificate2Collection()).ToList();
        if (acceptableCaDns.Count > 0 && !sent.Any(c => acceptableCaDns.Contains(c.IssuerName.Name))) return false;
        C.ClientCerts = sent;
        return true;
    }

    /// <summary>Ends TLS (both sides send close_notify) and goes on in plain text over the same connection.</summary>
    public bool ConvertFromSsl()
    {
        if (Stream is not SslStream ssl) return Fail("the connection does not use TLS");
        using var cts = Limit(MaxReadIdleMs);
        try
        {
            ssl.ShutdownAsync().WaitAsync(cts.Token).GetAwaiter().GetResult();
            // What the peer sent before its close_notify is kept; the close_notify ends its TLS data.
            var buf = new byte[16384];
            for (int n; (n = ssl.ReadAsync(buf, cts.Token).AsTask().GetAwaiter().GetResult()) > 0;) pending.AddRange(buf.AsSpan(0, n).ToArray());
        }
        catch (OperationCanceledException) { return Fail("the peer's close_notify did not arrive" + (Aborted ? "" : " within " + MaxReadIdleMs + " ms")); }
        ssl.Dispose();
        Stream = new NetworkStream(Sock, false);
        return true;
    }

    /// <summary>As the TLS server: asks the connected client for its certificate (a renegotiation, or
    /// post-handshake authentication in TLS 1.3). SslStream offers no renegotiation to a client.</summary>
    public bool TlsRenegotiate()
    {
        if (Stream is not SslStream ssl) return Fail("the connection does not use TLS");
        if (!ssl.IsServer) return Fail("SslStream can renegotiate only as the server, asking the client for its certificate");
        using var cts = Limit(MaxReadIdleMs);
        ssl.NegotiateClientCertificateAsync(cts.Token).GetAwaiter().GetResult();
        return true;
    }
}
