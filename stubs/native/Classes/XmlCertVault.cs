// Stand-in for the native library cyviLin-9_5_0: XmlCertVault, certificates and their private keys
// kept as XML. Certificates are stored as Base64 DER; a certificate with a key is stored as a PKCS#12
// protected by the MasterPassword. Classes given the vault by UseCertVault look in Certs.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace Native.Classes;

public partial class XmlCertVault : NObj
{
    public List<X509Certificate2> Certs = new();
    public string MasterPassword { get; set; } = "";

    void Add(X509Certificate2 c)
    {
        int i = Certs.FindIndex(o => o.Thumbprint == c.Thumbprint);
        if (i < 0) Certs.Add(c);
        else if (c.HasPrivateKey) Certs[i] = c;
    }

    public bool AddCert(Cert cert) { if (cert?.X509 == null) return Fail("the certificate is empty"); Add(cert.KeyedCert()); return true; }
    public bool AddCertBinary(byte[] certBytes) { Add(Pki.LoadCert(certBytes)); return true; }
    public bool AddCertString(string certData) => AddCertBinary(System.Text.Encoding.UTF8.GetBytes(certData));
    public bool AddCertEncoded(string encodedBytes, string encoding) => AddCertBinary(Codec.Decode(encodedBytes, encoding));
    public bool AddCertFile(string path) => AddCertBinary(File.ReadAllBytes(path));
    public bool AddCertChain(CertChain certChain) { certChain.Certs.ForEach(Add); return true; }
    public bool AddPfx(Pfx pfx) { pfx.Certs.ForEach(Add); return true; }

    public bool AddPfxBinary(byte[] pfxBytes, string password)
    {
        try { Pki.LoadPfx(pfxBytes, password).ForEach(Add); return true; }
        catch (CryptographicException e) { return Fail("the PFX could not be opened (wrong password?): " + e.Message); }
    }
    public bool AddPfxEncoded(string encodedBytes, string encoding, string password) => AddPfxBinary(Codec.Decode(encodedBytes, encoding), password);
    public bool AddPfxFile(string path, string password) => AddPfxBinary(File.ReadAllBytes(path), password);

    public bool AddPemFile(string path, string password)
    {
        var pem = new Pem();
        if (!pem.LoadPem(File.ReadAllText(path), password)) return Fail(pem.LastErrorText);
        pem.Pairs().ForEach(Add);
        return true;
    }

    public string GetXml()
    {
        var root = new XElement("xmlCertVault");
        foreach (var c in Certs)
            root.Add(c.HasPrivateKey
                ? new XElement("pfx", new XAttribute("thumbprint", c.Thumbprint), Convert.ToBase64String(Pki.BuildPfx(new[] { c }, MasterPassword)))
                : new XElement("cert", new XAttribute("thumbprint", c.Thumbprint), Convert.ToBase64String(c.RawData)));
        return root.ToString();
    }
    public bool SaveXml(string path) { File.WriteAllText(path, GetXml()); return true; }

    public bool LoadXml(string xml)
    {
        var root = XElement.Parse(xml);
        var list = new List<X509Certificate2>();
        try
        {
            foreach (var e in root.Elements())
                if (e.Name.LocalName == "cert") list.Add(X509CertificateLoader.LoadCertificate(Convert.FromBase64String(e.Value)));
                else if (e.Name.LocalName == "pfx") list.AddRange(Pki.LoadPfx(Convert.FromBase64String(e.Value), MasterPassword));
        }
        catch (CryptographicException e) { return Fail("the vault could not be opened with the MasterPassword: " + e.Message); }
        list.ForEach(Add);
        return true;
    }
    public bool LoadXmlFile(string path) => LoadXml(File.ReadAllText(path));
}
