// Stand-in for the native library cyviLin-9_5_0: Pem, a bundle of certificates, private and public
// keys and CSRs read from PEM text or a PKCS#7 (.p7b) certificate bundle, written back as PEM
// (optionally encrypted) or converted to PFX and JKS.
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Pem : NObj
{
    public List<X509Certificate2> Certs = new();
    public List<AsymmetricAlgorithm> Keys = new();
    public List<AsymmetricAlgorithm> PubKeys = new();
    public List<byte[]> Csrs = new();

    public string PrivateKeyFormat { get; set; } = "pkcs8";
    public string PublicKeyFormat { get; set; } = "pkcs8";
    public bool AppendMode { get; set; }

    public int NumCerts => Certs.Count;
    public int NumPrivateKeys => Keys.Count;
    public int NumPublicKeys => PubKeys.Count;
    public int NumCsrs => Csrs.Count;

    /// <summary>The certificates, each with its private key attached when the bundle holds it.</summary>
    public List<X509Certificate2> Pairs() =>
        Certs.Select(c => Pki.WithKey(c, Keys.FirstOrDefault(k => Pki.Matches(c, k)))).ToList();

    public bool Clear() { Certs.Clear(); Keys.Clear(); PubKeys.Clear(); Csrs.Clear(); return true; }

    public bool LoadPem(string pemContent, string password)
    {
        if (!AppendMode) Clear();
        var blocks = Pki.PemBlocks(pemContent);
        if (blocks.Count == 0) return Fail("no PEM blocks found");
        foreach (var (label, der, text) in blocks)
        {
            try
            {
                if (label.Contains("CERTIFICATE REQUEST")) Csrs.Add(der);
                else if (label == "CERTIFICATE" || label == "TRUSTED CERTIFICATE" || label == "X509 CERTIFICATE") Certs.Add(X509CertificateLoader.LoadCertificate(der));
                else if (label.Contains("PRIVATE KEY")) Keys.Add(Pki.PrivateFromPem(label, der, text, password));
                else if (label == "PUBLIC KEY") PubKeys.Add(Pki.KeyFromSpki(der));
                else if (label == "RSA PUBLIC KEY") { var r = RSA.Create(); r.ImportRSAPublicKey(der, out _); PubKeys.Add(r); }
                else if (label == "PKCS7" && !AddP7b(der)) return false;
            }
            catch (Exception e) when (e is CryptographicException or Org.BouncyCastle.Security.PasswordException or Org.BouncyCastle.Crypto.InvalidCipherTextException or IOException)
            {
                return Fail($"the {label} could not be read (wrong password?): {e.Message}");
            }
        }
        return true;
    }
    public bool LoadPemFile(string path, string password) => LoadPem(File.ReadAllText(path), password);

    public bool LoadP7b(byte[] p7bData)
    {
        if (!AppendMode) Clear();
        return AddP7b(p7bData);
    }

    bool AddP7b(byte[] p7bData)
    {
        if (p7bData.Length > 0 && p7bData[0] != 0x30)
        {
            var b = Pki.PemBlocks(System.Text.Encoding.UTF8.GetString(p7bData)).FirstOrDefault(x => x.Label == "PKCS7");
            if (b.Der == null) return Fail("not a PKCS#7 certificate bundle");
            p7bData = b.Der;
        }
        var cms = new SignedCms();
        try { cms.Decode(p7bData); }
        catch (CryptographicException e) { return Fail("not a PKCS#7 certificate bundle: " + e.Message); }
        Certs.AddRange(cms.Certificates.Cast<X509Certificate2>());
        return true;
    }
    public bool LoadP7bFile(string path) => LoadP7b(File.ReadAllBytes(path));

    public Cert GetCert(int index) => index >= 0 && index < Certs.Count ? Cert.Of(Pairs()[index], Certs) : Fail<Cert>("index out of range");
    public PrivateKey GetPrivateKey(int index) => index >= 0 && index < Keys.Count ? new PrivateKey { Key = Keys[index] } : Fail<PrivateKey>("index out of range");
    public PublicKey GetPublicKey(int index) => index >= 0 && index < PubKeys.Count ? new PublicKey { Key = PubKeys[index] } : Fail<PublicKey>("index out of range");
    public bool RemoveCert(int index) { if (index < 0 || index >= Certs.Count) return Fail("index out of range"); Certs.RemoveAt(index); return true; }
    public bool RemovePrivateKey(int index) { if (index < 0 || index >= Keys.Count) return Fail("index out of range"); Keys.RemoveAt(index); return true; }

    /// <summary>One item as DER encoded in the given encoding, or as a PEM block for "pem".</summary>
    public string GetEncodedItem(string itemType, string itemSubType, string encoding, int index)
    {
        string t = itemType.ToLowerInvariant();
        (string label, byte[] der) item = t switch
        {
            "csr" when index < Csrs.Count => ("CERTIFICATE REQUEST", Csrs[index]),
            "certificate" or "cert" when index < Certs.Count => ("CERTIFICATE", Certs[index].RawData),
            "privatekey" or "private_key" when index < Keys.Count => ("PRIVATE KEY", Keys[index].ExportPkcs8PrivateKey()),
            "publickey" or "public_key" when index < PubKeys.Count => ("PUBLIC KEY", PubKeys[index].ExportSubjectPublicKeyInfo()),
            _ => (null, null),
        };
        if (item.der == null || index < 0) return Fail<string>($"no {itemType} item at index {index}");
        return encoding.Equals("pem", StringComparison.OrdinalIgnoreCase) ? Pki.ToPem(item.label, item.der) : Codec.Encode(item.der, encoding);
    }

    public bool AddCert(Cert cert, bool includeChain)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        var list = includeChain ? cert.Chain() : new() { cert.X509 };
        foreach (var c in list)
            if (!Certs.Any(o => o.Thumbprint == c.Thumbprint)) Certs.Add(c);
        return true;
    }
    public bool AddPrivateKey(PrivateKey privateKey) { if (privateKey?.Key == null) return Fail("the key is empty"); Keys.Add(privateKey.Key); return true; }
    public bool AddPrivateKey2(PrivateKey privKey, CertChain certChain)
    {
        if (!AddPrivateKey(privKey)) return false;
        foreach (var c in certChain.Certs)
            if (!Certs.Any(o => o.Thumbprint == c.Thumbprint)) Certs.Add(c);
        return true;
    }
    public bool AddPublicKey(PublicKey pubkey) { if (pubkey?.Key == null) return Fail("the key is empty"); PubKeys.Add(pubkey.Key); return true; }

    public bool AddItem(string itemType, string encoding, string itemData)
    {
        byte[] der = encoding.Equals("pem", StringComparison.OrdinalIgnoreCase) ? Pki.PemBlocks(itemData).FirstOrDefault().Der : Codec.Decode(itemData, encoding);
        if (der == null) return Fail("no item data");
        switch (itemType.ToLowerInvariant())
        {
            case "certificate": case "cert": Certs.Add(X509CertificateLoader.LoadCertificate(der)); return true;
            case "privatekey": case "private_key": Keys.Add(Pki.KeyFromPkcs8(der)); return true;
            case "publickey": case "public_key": PubKeys.Add(Pki.KeyFromSpki(der)); return true;
            case "csr": Csrs.Add(der); return true;
            default: return Fail("unknown item type " + itemType);
        }
    }

    public string ToPem() => ToPemEx(false, false, false, false, "", "");

    public string ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, string encryptAlg, string password)
    {
        var sb = new System.Text.StringBuilder();
        if (!noKeys)
            foreach (var k in Keys) sb.Append(Pki.PrivateKeyPem(k, PrivateKeyFormat, password, encryptAlg));
        foreach (var k in PubKeys)
            sb.Append(k is RSA r && PublicKeyFormat.StartsWith("pkcs1", StringComparison.OrdinalIgnoreCase) ? Pki.ToPem("RSA PUBLIC KEY", r.ExportRSAPublicKey()) : Pki.ToPem("PUBLIC KEY", k.ExportSubjectPublicKeyInfo()));
        foreach (var c in Csrs) sb.Append(Pki.ToPem("CERTIFICATE REQUEST", c));
        if (!noCerts)
            foreach (var c in Certs)
            {
                if (noCaCerts && (c.Extensions.OfType<X509BasicConstraintsExtension>().FirstOrDefault()?.CertificateAuthority == true || Pki.SelfSigned(c))) continue;
                if (extendedAttrs) sb.Append("subject=").Append(c.Subject).Append("\r\nissuer=").Append(c.Issuer).Append("\r\n");
                sb.Append(Pki.ToPem("CERTIFICATE", c.RawData));
            }
        return sb.ToString();
    }

    public Pfx ToPfx()
    {
        var pairs = Pairs();
        if (!pairs.Any(c => c.HasPrivateKey) && Keys.Count > 0) return Fail<Pfx>("no certificate fits the private key");
        return new Pfx { Certs = pairs.OrderBy(c => c.HasPrivateKey ? 0 : 1).ToList() };
    }

    public JavaKeyStore ToJks(string alias, string password)
    {
        var pfx = ToPfx();
        if (pfx == null) return null;
        return pfx.ToJavaKeyStore(alias, password);
    }
}
