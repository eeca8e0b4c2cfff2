// Stand-in for the native library cyviLin-9_5_0: CertStore, an in-memory store of certificates
// loaded from PEM or PFX, searched by subject fields, serial number or thumbprint.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class CertStore : NObj
{
    public List<X509Certificate2> Certs = new();

    public int NumCertificates => Certs.Count;
    public Cert GetCertificate(int index) => index >= 0 && index < Certs.Count ? Cert.Of(Certs[index], Certs) : Fail<Cert>("index out of range");

    public bool LoadPemStr(string pemString)
    {
        var found = Pki.PemBlocks(pemString).Where(b => b.Label == "CERTIFICATE" || b.Label == "TRUSTED CERTIFICATE").ToList();
        if (found.Count == 0) return Fail("no certificates in the PEM");
        Certs.AddRange(found.Select(b => X509CertificateLoader.LoadCertificate(b.Der)));
        return true;
    }
    public bool LoadPemFile(string pemPath) => LoadPemStr(File.ReadAllText(pemPath));

    public bool LoadPfxData(byte[] pfxData, string password)
    {
        try { Certs.AddRange(Pki.LoadPfx(pfxData, password)); return true; }
        catch (CryptographicException e) { return Fail("the PFX could not be opened (wrong password?): " + e.Message); }
    }
    public bool LoadPfxFile(string pfxFilename, string password) => LoadPfxData(File.ReadAllBytes(pfxFilename), password);

    Cert Find(Func<Cert, bool> match, string what)
    {
        foreach (var c in Certs)
        {
            var w = Cert.Of(c, Certs);
            if (match(w)) return w;
        }
        return Fail<Cert>("no certificate matches " + what);
    }
    static bool Eq(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    public Cert FindCertBySubjectCN(string str) => Find(c => Eq(c.SubjectCN, str), "CN " + str);
    public Cert FindCertBySubjectE(string str) => Find(c => Eq(c.SubjectE, str), "E " + str);
    public Cert FindCertBySubjectO(string str) => Find(c => Eq(c.SubjectO, str), "O " + str);
    public Cert FindCertByRfc822Name(string name) => Find(c => Eq(c.Rfc822Name, name) || Eq(c.SubjectE, name), "email " + name);
    public Cert FindCertBySerial(string str) => Find(c => Eq(c.SerialNumber.TrimStart('0'), str.Replace(":", "").Replace(" ", "").TrimStart('0')), "serial " + str);
    public Cert FindCertBySha1Thumbprint(string str) => Find(c => Eq(c.Sha1Thumbprint, str.Replace(":", "").Replace(" ", "")), "thumbprint " + str);
    /// <summary>Matches the whole subject DN, or every "name=value" part given.</summary>
    public Cert FindCertBySubject(string str) => Find(c => Eq(c.SubjectDN, str) || SubjectHas(c.X509, str), "subject " + str);

    static bool SubjectHas(X509Certificate2 c, string dn)
    {
        var parts = dn.Split(',', ';').Select(p => p.Trim()).Where(p => p.Contains('=')).ToList();
        var have = c.Subject.Split(',').Select(p => p.Trim()).ToList();
        return parts.Count > 0 && parts.All(p => have.Any(h => Eq(h, p)));
    }
}
