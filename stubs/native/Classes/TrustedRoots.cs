// Stand-in for the native library cyviLin-9_5_0: TrustedRoots, a list of trusted CA roots. Once
// activated it is the process-wide set of roots for chain checks and for TLS server certificates
// (other stand-in classes call TrustedRoots.ValidateServer from their certificate callbacks).
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class TrustedRoots : NObj
{
    public List<X509Certificate2> Certs = new();
    public bool TrustSystemCaRoots { get; set; } = true;

    static TrustedRoots active;

    /// <summary>The roots of the activated list; empty when none is active.</summary>
    public static IEnumerable<X509Certificate2> ActiveCerts => active?.Certs ?? Enumerable.Empty<X509Certificate2>();

    /// <summary>Whether a root is trusted: by the active list (and the system, when it allows), else by the system.</summary>
    public static bool IsTrusted(X509Certificate2 root)
    {
        var a = active;
        if (a != null && a.Certs.Any(c => c.RawData.AsSpan().SequenceEqual(root.RawData))) return true;
        return (a == null || a.TrustSystemCaRoots) && Pki.SystemRoots.Any(c => c.Thumbprint == root.Thumbprint);
    }

    /// <summary>
    /// TLS server certificate check for the stand-in's connections: with no active list .NET's own
    /// verdict stands; with one, the chain must reach one of its roots (or a system root when
    /// TrustSystemCaRoots), every signature must hold, and the name must match.
    /// </summary>
    public static bool ValidateServer(X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
    {
        var a = active;
        if (a == null) return errors == SslPolicyErrors.None;
        if (cert == null || (errors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0) return false;
        var leaf = cert as X509Certificate2 ?? X509CertificateLoader.LoadCertificate(cert.GetRawCertData());
        var extra = chain?.ChainPolicy.ExtraStore.Cast<X509Certificate2>() ?? Enumerable.Empty<X509Certificate2>();
        var path = Pki.BuildChain(leaf, extra.Concat(a.Certs).Concat(a.TrustSystemCaRoots ? Pki.SystemRoots : new()));
        var cc = new CertChain { Certs = path };
        return cc.VerifyCertSignatures() && cc.NumExpiredCerts == 0 && cc.ReachesRoot && IsTrusted(path[^1]);
    }

    public int NumCerts => Certs.Count;
    public Cert GetCert(int index) => index >= 0 && index < Certs.Count ? Cert.Of(Certs[index]) : Fail<Cert>("index out of range");

    public bool AddCert(Cert cert)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        lock (Certs) Certs.Add(cert.X509);
        return true;
    }

    public bool LoadCaCertsPem(string path)
    {
        var certs = Pki.PemBlocks(File.ReadAllText(path)).Where(b => b.Label == "CERTIFICATE" || b.Label == "TRUSTED CERTIFICATE").ToList();
        if (certs.Count == 0) return Fail("no certificates in " + path);
        lock (Certs) Certs.AddRange(certs.Select(b => X509CertificateLoader.LoadCertificate(b.Der)));
        return true;
    }

    public bool AddJavaKeyStore(JavaKeyStore keystore)
    {
        var certs = keystore.TrustedCerts().ToList();
        lock (Certs) Certs.AddRange(certs);
        return true;
    }

    public bool Activate() { active = this; return true; }

    public bool Deactivate()
    {
        if (active == this) active = null;
        return true;
    }
}
