// Stand-in for the native library cyviLin-9_5_0: CertChain, a certificate chain from the leaf up to
// its root (as far as it was found), with signature, expiry and trust checks.
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class CertChain : NObj
{
    public List<X509Certificate2> Certs = new();

    public int NumCerts => Certs.Count;
    public int NumExpiredCerts => Certs.Count(c => c.NotAfter.ToUniversalTime() < System.DateTime.UtcNow || c.NotBefore.ToUniversalTime() > System.DateTime.UtcNow);
    public bool ReachesRoot => Certs.Count > 0 && Pki.SelfSigned(Certs[^1]);

    public Cert GetCert(int index) =>
        index >= 0 && index < Certs.Count ? Cert.Of(Certs[index], Certs) : Fail<Cert>("index out of range");

    public bool VerifyCertSignatures()
    {
        if (Certs.Count == 0) return Fail("the chain is empty");
        for (int i = 0; i < Certs.Count; i++)
        {
            var issuer = i + 1 < Certs.Count ? Certs[i + 1] : Certs[i];
            if (!Pki.SignedBy(Certs[i], issuer))
                return Fail(i + 1 < Certs.Count || !ReachesRoot ? $"the signature of certificate {i} ({Certs[i].Subject}) does not verify with its issuer's key, or its issuer is missing" : "the root's signature does not verify");
        }
        return true;
    }

    /// <summary>True when the chain reaches a root that the given list (or the system, where it says so) trusts, with every signature valid.</summary>
    public bool IsRootTrusted(TrustedRoots trustedRoots)
    {
        if (!ReachesRoot) return Fail("the chain does not reach a root certificate");
        if (!VerifyCertSignatures()) return false;
        var root = Certs[^1];
        bool trusted = trustedRoots != null
            ? trustedRoots.Certs.Any(c => c.RawData.AsSpan().SequenceEqual(root.RawData)) || (trustedRoots.TrustSystemCaRoots && Pki.SystemRoots.Any(c => c.Thumbprint == root.Thumbprint))
            : TrustedRoots.IsTrusted(root);
        return trusted || Fail("the root " + root.Subject + " is not trusted");
    }

    /// <summary>The chain from a JWK's x5c array (Base64 DER certificates, leaf first).</summary>
    public bool LoadX5C(JsonObject jwk)
    {
        if (jwk.Obj["x5c"] is not System.Text.Json.Nodes.JsonArray arr) return Fail("the JWK has no x5c member");
        Certs = arr.Select(n => X509CertificateLoader.LoadCertificate(Convert.FromBase64String((string)n))).ToList();
        return true;
    }
}
