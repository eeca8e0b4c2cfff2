// Stand-in for the native library cyviLin-9_5_0: Ftp2's TLS, handed on to FluentFTP and SslStream:
// explicit TLS (AUTH TLS or AUTH SSL, also later by ConvertToTls), the data protection (PBSZ/PROT),
// client certificates, the server certificate with its checks and readings, and the return to a
// plain control connection (CCC).
using System.Security.Cryptography.X509Certificates;
using FluentFTP;
using FluentFTP.Client.BaseClient;
using FluentFTP.Exceptions;

namespace Native.Classes;

public partial class Ftp2 : TlsRules.ISettings
{
    X509Certificate2 clientCert, serverCert;
    readonly Dictionary<string, string> certRequirements = new(StringComparer.OrdinalIgnoreCase);

    public bool RequireSslCertVerify { get; set; }
    public string SslProtocol { get; set; } = "";
    public string SslAllowedCiphers { get; set; } = "";
    public string TlsPinSet { get; set; } = "";
    /// <summary>Whether the server's certificate chain reached a trusted root (TrustedRoots or the system's).</summary>
    public bool SslServerCertVerified { get; private set; }
    public string TlsVersion => Tls?.IsEncrypted == true ? Tls.SslProtocol.ToString() : "";
    // FluentFTP shows the suite only in its description of the stream: "Tls13 (Aes256, TLS_AES_256_GCM_SHA384, None, 0)".
    public string TlsCipherSuite => Tls?.IsEncrypted == true ? System.Text.RegularExpressions.Regex.Match(Tls.SslCipherSuite, @"TLS_\w+").Value : "";

    FtpSocketStream Tls => client?.IsConnected == true ? ((IInternalFtpClient)client).GetBaseStream() : null;

    void TlsSetup(FtpClient c)
    {
        serverCert = null;
        SslServerCertVerified = false;
        c.Config.ValidateAnyCertificate = false;
        if (clientCert != null) c.Config.ClientCertificates.Add(clientCert);
        c.ValidateCertificate += Validate;
        c.ConfigureAuthentication += (_, e) => TlsRules.Apply(this, e.Options);
    }

    // The control connection's certificate (FluentFTP accepts the same one again on data connections),
    // kept as a copy: FluentFTP's own is disposed with the connection.
    void Validate(BaseFtpClient _, FtpSslValidationEventArgs e)
    {
        if (e.Certificate == null) { e.Accept = false; return; }
        var cert = X509CertificateLoader.LoadCertificate(e.Certificate.GetRawCertData());
        bool verified = TrustedRoots.ValidateServer(cert, e.Chain, e.PolicyErrors);
        if (!e.IsDataConnection) (serverCert, SslServerCertVerified) = (cert, verified);
        e.Accept = TlsRules.Pinned(this, cert) && (verified || !RequireSslCertVerify) && certRequirements.All(r => Meets(cert, r.Key, r.Value));
    }

    /// <summary>The server certificate must have this value (wildcards * and ?) in SubjectDN, SubjectCN,
    /// IssuerDN, IssuerCN or SAN (one of its DNS names or addresses).</summary>
    public void SetSslCertRequirement(string reqName, string reqValue) => certRequirements[reqName ?? ""] = reqValue ?? "";

    static bool Meets(X509Certificate2 c, string name, string value) => name.ToLowerInvariant() switch
    {
        "subjectdn" => Like(c.Subject, value),
        "subjectcn" => Like(c.GetNameInfo(X509NameType.SimpleName, false), value),
        "issuerdn" => Like(c.Issuer, value),
        "issuercn" => Like(c.GetNameInfo(X509NameType.SimpleName, true), value),
        "san" => c.Extensions.OfType<X509SubjectAlternativeNameExtension>()
            .Any(s => s.EnumerateDnsNames().Concat(s.EnumerateIPAddresses().Select(a => a.ToString())).Any(n => Like(n, value))),
        _ => false,
    };

    public Cert GetSslServerCert()
    {
        if (serverCert == null) return Fail<Cert>("no TLS server certificate was received");
        var c = Cert.Of(serverCert);
        c.ClassName = "Cert";
        return c;
    }

    public bool SetSslClientCert(Cert cert) => UseClientCert(cert?.KeyedCert());
    public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword) =>
        Native.Classes.Http.PemClientCert(pemDataOrFilename, pemPassword, out var why) is { } c ? UseClientCert(c) : Fail(why);
    public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword) => UseClientCert(Native.Classes.Http.PfxClientCert(pfxFilename, pfxPassword));

    bool UseClientCert(X509Certificate2 c)
    {
        if (c?.HasPrivateKey != true) return Fail("the client certificate needs its private key");
        clientCert = c;
        return true;
    }

    void StartTls(FtpClient c, string cmd)
    {
        var r = c.Execute(cmd);
        if (r.Code is not ("234" or "334")) throw new FtpSecurityNotAvailableException(cmd + " refused: " + r.Code + " " + r.Message);
        ((IInternalFtpClient)c).GetBaseStream().ActivateEncryption(c.Host, c.Config.ClientCertificates.Count > 0 ? c.Config.ClientCertificates : null, c.Config.SslProtocols);
        c.Config.EncryptionMode = FtpEncryptionMode.Explicit;
    }

    // Over TLS: PBSZ 0 and PROT P (TLS data connections), or PROT C when DataProtection is "clear".
    void Protect(FtpClient c)
    {
        if (!c.IsEncrypted) return;
        bool clear = DataProtection.Equals("clear", StringComparison.OrdinalIgnoreCase);
        foreach (var cmd in new[] { "PBSZ 0", clear ? "PROT C" : "PROT P" })
        {
            var r = c.Execute(cmd);
            if (!r.Success) throw new FtpCommandException(r);
        }
        c.Config.DataConnectionEncryption = !clear;
    }

    // The end of an upload's TLS data connection. A TLS 1.3 server's session tickets wait unread on it, and a socket
    // closed with unread bytes is reset, which can drop the end of the upload at the server: close_notify goes
    // first, then what the server still sends is read until it closes its side.
    static void EndTls(Stream w)
    {
        if (w is not FtpDataStream { IsEncrypted: true } d) return;
        d.DeActivateEncryptionAsync().AsTask().GetAwaiter().GetResult();
        d.CopyTo(Stream.Null);
    }

    /// <summary>AUTH TLS on a plain connection (servers take it before the login, after ConnectOnly).</summary>
    public bool ConvertToTls()
    {
        if (C.IsEncrypted) return Fail("the control connection already uses TLS");
        return Run(() =>
        {
            StartTls(C, "AUTH TLS");
            if (loggedIn) Protect(C);
            return true;
        });
    }

    /// <summary>CCC: the control connection goes back to plain text; the data protection stays as it was.</summary>
    public bool ClearControlChannel()
    {
        if (!C.IsEncrypted) return Fail("the control connection is not encrypted");
        Command("CCC");
        ((IInternalFtpClient)C).GetBaseStream().DeActivateEncryptionAsync().AsTask().GetAwaiter().GetResult();
        return true;
    }
}
