// Stand-in for the native library cyviLin-9_5_0: shared certificate and key plumbing for Cert, Pfx,
// Pem, CertStore, XmlCertVault, JavaKeyStore and the signature classes (PEM blocks, key import and
// export, PKCS#12, chain building), handed on to .NET and BouncyCastle.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace Native.Classes;

internal static class Pki
{
    static readonly Regex block = new(@"-----BEGIN ([A-Z0-9 ]+)-----(.*?)-----END \1-----", RegexOptions.Singleline);

    /// <summary>The PEM blocks of a text: label, DER, and the block's own text.</summary>
    public static List<(string Label, byte[] Der, string Text)> PemBlocks(string s)
    {
        var list = new List<(string, byte[], string)>();
        foreach (Match m in block.Matches(s ?? ""))
        {
            string body = m.Groups[2].Value;
            byte[] der = body.Contains("Proc-Type") ? null : Convert.FromBase64String(Regex.Replace(body, @"\s", ""));
            list.Add((m.Groups[1].Value, der, m.Value));
        }
        return list;
    }

    public static string ToPem(string label, byte[] der) => new string(PemEncoding.Write(label, der)) + "\r\n";

    /// <summary>A private key from unencrypted PKCS#8 DER, whatever its algorithm.</summary>
    public static AsymmetricAlgorithm KeyFromPkcs8(byte[] der)
    {
        foreach (var make in new Func<AsymmetricAlgorithm>[] { RSA.Create, ECDsa.Create, DSA.Create })
        {
            var k = make();
            try { k.ImportPkcs8PrivateKey(der, out _); return k; } catch (CryptographicException) { k.Dispose(); }
        }
        throw new CryptographicException("the private key's algorithm is not supported");
    }

    /// <summary>A public key from SubjectPublicKeyInfo DER.</summary>
    public static AsymmetricAlgorithm KeyFromSpki(byte[] der)
    {
        foreach (var make in new Func<AsymmetricAlgorithm>[] { RSA.Create, ECDsa.Create, DSA.Create })
        {
            var k = make();
            try { k.ImportSubjectPublicKeyInfo(der, out _); return k; } catch (CryptographicException) { k.Dispose(); }
        }
        throw new CryptographicException("the public key's algorithm is not supported");
    }

    /// <summary>A private key from one PEM block (PKCS#8, encrypted PKCS#8, PKCS#1, SEC1, or legacy OpenSSL encryption).</summary>
    public static AsymmetricAlgorithm PrivateFromPem(string label, byte[] der, string text, string password)
    {
        if (der == null)
        {
            // Legacy "Proc-Type: 4,ENCRYPTED" PEM: BouncyCastle decrypts it.
            var obj = new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(text), new Pw(password)).ReadObject();
            var priv = obj is Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair kp ? kp.Private : (Org.BouncyCastle.Crypto.AsymmetricKeyParameter)obj;
            return KeyFromPkcs8(Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(priv).GetDerEncoded());
        }
        switch (label)
        {
            case "RSA PRIVATE KEY": { var k = RSA.Create(); k.ImportRSAPrivateKey(der, out _); return k; }
            case "EC PRIVATE KEY": { var k = ECDsa.Create(); k.ImportECPrivateKey(der, out _); return k; }
            case "ENCRYPTED PRIVATE KEY":
                foreach (var make in new Func<AsymmetricAlgorithm>[] { RSA.Create, ECDsa.Create, DSA.Create })
                {
                    var k = make();
                    try { k.ImportEncryptedPkcs8PrivateKey(password ?? "", der, out _); return k; } catch (CryptographicException) { k.Dispose(); }
                }
                throw new CryptographicException("the encrypted private key could not be decrypted (wrong password?)");
            default: return KeyFromPkcs8(der);
        }
    }

    sealed class Pw(string p) : Org.BouncyCastle.OpenSsl.IPasswordFinder
    {
        public char[] GetPassword() => (p ?? "").ToCharArray();
    }

    /// <summary>A private key PEM in the given format: "pkcs1" (traditional) or PKCS#8, encrypted when a password is given.</summary>
    public static string PrivateKeyPem(AsymmetricAlgorithm k, string format, string password = null, string alg = null)
    {
        if (!string.IsNullOrEmpty(password))
        {
            var pbe = (alg ?? "").Contains("des", StringComparison.OrdinalIgnoreCase)
                ? new PbeParameters(PbeEncryptionAlgorithm.TripleDes3KeyPkcs12, HashAlgorithmName.SHA1, 2048)
                : new PbeParameters(alg?.Contains("128") == true ? PbeEncryptionAlgorithm.Aes128Cbc : alg?.Contains("192") == true ? PbeEncryptionAlgorithm.Aes192Cbc : PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048);
            return ToPem("ENCRYPTED PRIVATE KEY", k.ExportEncryptedPkcs8PrivateKey(password, pbe));
        }
        if ((format ?? "").StartsWith("pkcs1", StringComparison.OrdinalIgnoreCase) || (format ?? "").Equals("rsa", StringComparison.OrdinalIgnoreCase))
        {
            if (k is RSA r) return ToPem("RSA PRIVATE KEY", r.ExportRSAPrivateKey());
            if (k is ECDsa e) return ToPem("EC PRIVATE KEY", e.ExportECPrivateKey());
        }
        return ToPem("PRIVATE KEY", k.ExportPkcs8PrivateKey());
    }

    public static AsymmetricAlgorithm PublicOf(X509Certificate2 c) =>
        c.GetRSAPublicKey() ?? (AsymmetricAlgorithm)c.GetECDsaPublicKey() ?? c.GetDSAPublicKey();

    public static AsymmetricAlgorithm PrivateOf(X509Certificate2 c) =>
        !c.HasPrivateKey ? null : c.GetRSAPrivateKey() ?? (AsymmetricAlgorithm)c.GetECDsaPrivateKey() ?? c.GetDSAPrivateKey();

    /// <summary>True when the key is the private half of the certificate's public key.</summary>
    public static bool Matches(X509Certificate2 c, AsymmetricAlgorithm k) =>
        k != null && c.PublicKey.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(k.ExportSubjectPublicKeyInfo());

    /// <summary>The certificate with the key attached (a copy), or the certificate itself when the key does not fit.</summary>
    public static X509Certificate2 WithKey(X509Certificate2 c, AsymmetricAlgorithm k)
    {
        if (k == null || !Matches(c, k)) return c;
        var plain = X509CertificateLoader.LoadCertificate(c.RawData);
        return k switch
        {
            RSA r => plain.CopyWithPrivateKey(r),
            ECDsa e => plain.CopyWithPrivateKey(e),
            DSA d => plain.CopyWithPrivateKey(d),
            _ => c,
        };
    }

    /// <summary>A certificate from DER, PEM or Base64 bytes.</summary>
    public static X509Certificate2 LoadCert(byte[] data)
    {
        if (data.Length > 0 && data[0] == 0x30) return X509CertificateLoader.LoadCertificate(data);
        string s = Encoding.UTF8.GetString(data).Trim();
        var pem = PemBlocks(s).FirstOrDefault(b => b.Label.EndsWith("CERTIFICATE") && !b.Label.Contains("REQUEST"));
        if (pem.Der != null) return X509CertificateLoader.LoadCertificate(pem.Der);
        return X509CertificateLoader.LoadCertificate(Convert.FromBase64String(Regex.Replace(s, @"\s", "")));
    }

    /// <summary>The certificates of a PKCS#12 file, the ones with a private key first.</summary>
    public static List<X509Certificate2> LoadPfx(byte[] data, string password)
    {
        var col = X509CertificateLoader.LoadPkcs12Collection(data, password ?? "", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.EphemeralKeySet);
        return col.OrderBy(c => c.HasPrivateKey ? 0 : 1).ToList();
    }

    /// <summary>A PKCS#12 file holding the certificates, each with its private key when it has one.</summary>
    public static byte[] BuildPfx(IEnumerable<X509Certificate2> certs, string password)
    {
        var col = new X509Certificate2Collection();
        foreach (var c in certs) col.Add(c);
        return col.Export(X509ContentType.Pkcs12, password ?? "");
    }

    public static Org.BouncyCastle.X509.X509Certificate Bc(X509Certificate2 c) => new(c.RawData);

    /// <summary>True when issuer's key verifies the signature on c.</summary>
    public static bool SignedBy(X509Certificate2 c, X509Certificate2 issuer)
    {
        if (c.IssuerName.RawData.AsSpan().SequenceEqual(issuer.SubjectName.RawData) == false) return false;
        try { Bc(c).Verify(Bc(issuer).GetPublicKey()); return true; } catch (Exception) { return false; }
    }

    public static bool SelfSigned(X509Certificate2 c) => SignedBy(c, c);

    /// <summary>The system's CA roots (read once).</summary>
    public static List<X509Certificate2> SystemRoots => systemRoots.Value;
    static readonly Lazy<List<X509Certificate2>> systemRoots = new(() =>
    {
        try
        {
            using var st = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            st.Open(OpenFlags.ReadOnly);
            return st.Certificates.Cast<X509Certificate2>().ToList();
        }
        catch (Exception) { return new(); }
    });

    /// <summary>Walks from c up through the pool by issuer name and signature, to a self-signed root or as far as it gets.</summary>
    public static List<X509Certificate2> BuildChain(X509Certificate2 c, IEnumerable<X509Certificate2> pool)
    {
        var list = new List<X509Certificate2> { c };
        var candidates = pool.Where(p => p != null).ToList();
        while (list.Count < 16)
        {
            var cur = list[^1];
            if (SelfSigned(cur)) break;
            var issuer = candidates.FirstOrDefault(p => !list.Any(l => l.RawData.AsSpan().SequenceEqual(p.RawData)) && SignedBy(cur, p));
            if (issuer == null) break;
            list.Add(issuer);
        }
        return list;
    }
}
