// Stand-in for the native library cyviLin-9_5_0: Pfx, the certificates and private keys of a
// PKCS#12 file (read and written with .NET), with PEM and JKS conversions.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Pfx : NObj
{
    /// <summary>The certificates, those with a private key attached first.</summary>
    public List<X509Certificate2> Certs = new();
    public XmlCertVault Vault;

    public int NumCerts => Certs.Count;
    public int NumPrivateKeys => Certs.Count(c => c.HasPrivateKey);

    public bool LoadPfxBytes(byte[] pfxData, string password)
    {
        try { Certs = Pki.LoadPfx(pfxData, password); return true; }
        catch (CryptographicException e) { return Fail("the PFX could not be opened (wrong password?): " + e.Message); }
    }
    public bool LoadPfxFile(string path, string password) => LoadPfxBytes(File.ReadAllBytes(path), password);
    public bool LoadPfxEncoded(string encodedData, string encoding, string password) => LoadPfxBytes(Codec.Decode(encodedData, encoding), password);

    public bool LoadPem(string pemStr, string password)
    {
        var pem = new Pem();
        if (!pem.LoadPem(pemStr, password)) return Fail(pem.LastErrorText);
        var p = pem.ToPfx();
        if (p == null) return Fail(pem.LastErrorText);
        Certs = p.Certs;
        return true;
    }

    public Cert GetCert(int index) => index >= 0 && index < Certs.Count ? Cert.Of(Certs[index], Certs) : Fail<Cert>("index out of range");
    public PrivateKey GetPrivateKey(int index)
    {
        var keyed = Certs.Where(c => c.HasPrivateKey).ToList();
        return index >= 0 && index < keyed.Count ? new PrivateKey { Key = Pki.PrivateOf(keyed[index]) } : Fail<PrivateKey>("index out of range");
    }

    void Add(X509Certificate2 c)
    {
        int i = Certs.FindIndex(o => o.Thumbprint == c.Thumbprint);
        if (i >= 0) { if (c.HasPrivateKey) Certs[i] = c; }
        else if (c.HasPrivateKey) Certs.Insert(Certs.Count(o => o.HasPrivateKey), c);
        else Certs.Add(c);
    }

    public bool AddPrivateKey(PrivateKey privKey, CertChain certChain)
    {
        if (privKey?.Key == null) return Fail("the key is empty");
        if (certChain == null || certChain.Certs.Count == 0 || !Pki.Matches(certChain.Certs[0], privKey.Key))
            return Fail("the chain's first certificate does not belong to the private key");
        Add(Pki.WithKey(certChain.Certs[0], privKey.Key));
        certChain.Certs.Skip(1).ToList().ForEach(Add);
        return true;
    }

    public bool AddCert(Cert cert, bool includeChain)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        var list = includeChain ? cert.Chain() : new() { cert.X509 };
        list[0] = cert.KeyedCert();
        list.ForEach(Add);
        return true;
    }

    public bool UseCertVault(XmlCertVault vault) { Vault = vault; return true; }

    byte[] Bytes(string password)
    {
        if (Certs.Count == 0) return Fail<byte[]>("the PFX is empty");
        // Complete the chains from the vault, where one is given.
        if (Vault != null)
            foreach (var c in Certs.ToList()) Pki.BuildChain(c, Vault.Certs).Skip(1).ToList().ForEach(Add);
        return Pki.BuildPfx(Certs, password);
    }
    public bool ToBinary(string password, ByteData outData) { var b = Bytes(password); if (b == null) return false; outData.Data = b; return true; }
    public string ToEncodedString(string password, string encoding) { var b = Bytes(password); return b == null ? null : Codec.Encode(b, encoding); }
    public bool ToFile(string password, string path) { var b = Bytes(password); if (b == null) return false; File.WriteAllBytes(path, b); return true; }

    Pem AsPem()
    {
        var pem = new Pem();
        pem.Certs.AddRange(Certs);
        pem.Keys.AddRange(Certs.Where(c => c.HasPrivateKey).Select(Pki.PrivateOf));
        return pem;
    }
    public string ToPem() => AsPem().ToPem();
    public string ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, string encryptAlg, string password) =>
        AsPem().ToPemEx(extendedAttrs, noKeys, noCerts, noCaCerts, encryptAlg, password);

    public JavaKeyStore ToJavaKeyStore(string alias, string password)
    {
        var jks = new JavaKeyStore();
        return jks.AddPfx(this, alias, password) ? jks : Fail<JavaKeyStore>(jks.LastErrorText);
    }
}
