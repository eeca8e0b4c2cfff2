// Stand-in for the native library cyviLin-9_5_0: Csr, a PKCS#10 certificate signing request built
// from subject fields and signed with a private key (.NET CertificateRequest), or loaded and read.
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Csr : NObj
{
    // Subject fields in the order they are written: (oid, value, ASN.1 string type).
    readonly List<(string Oid, string Value, string Type)> fields = new();

    const string CN = "2.5.4.3", C = "2.5.4.6", ST = "2.5.4.8", L = "2.5.4.7", O = "2.5.4.10", OU = "2.5.4.11", E = "1.2.840.113549.1.9.1";

    string Get(string oid) => fields.FirstOrDefault(f => f.Oid == oid).Value ?? "";
    void Put(string oid, string value, string type)
    {
        fields.RemoveAll(f => f.Oid == oid);
        if (!string.IsNullOrEmpty(value)) fields.Add((oid, value, type));
    }

    public string CommonName { get => Get(CN); set => Put(CN, value, "utf8"); }
    public string Country { get => Get(C); set => Put(C, value, "printable"); }
    public string State { get => Get(ST); set => Put(ST, value, "utf8"); }
    public string Locality { get => Get(L); set => Put(L, value, "utf8"); }
    public string Company { get => Get(O); set => Put(O, value, "utf8"); }
    public string CompanyDivision { get => Get(OU); set => Put(OU, value, "utf8"); }
    public string EmailAddress { get => Get(E); set => Put(E, value, "ia5"); }

    public bool SetSubjectField(string oid, string value, string asnType) { Put(oid, value, asnType); return true; }
    public string GetSubjectField(string oid) => Get(oid);

    static UniversalTagNumber Tag(string t) => (t ?? "").ToLowerInvariant() switch
    {
        "printable" or "printablestring" => UniversalTagNumber.PrintableString,
        "ia5" or "ia5string" => UniversalTagNumber.IA5String,
        "t61" or "teletex" => UniversalTagNumber.T61String,
        "bmp" or "bmpstring" => UniversalTagNumber.BMPString,
        _ => UniversalTagNumber.UTF8String,
    };

    byte[] Der(PrivateKey privKey)
    {
        if (privKey?.Key == null) return Fail<byte[]>("no private key");
        if (fields.Count == 0) return Fail<byte[]>("no subject fields are set");
        // X500DistinguishedNameBuilder writes the RDNs in the order added; Country first is customary.
        var b = new X500DistinguishedNameBuilder();
        foreach (var f in fields.OrderBy(f => Array.IndexOf(new[] { C, ST, L, O, OU, CN, E }, f.Oid) is var i && i < 0 ? 99 : i))
            b.Add(f.Oid, f.Value, Tag(f.Type));
        var name = b.Build();
        var req = privKey.Key switch
        {
            RSA r => new CertificateRequest(name, r, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1),
            ECDsa e => new CertificateRequest(name, e, HashAlgorithmName.SHA256),
            _ => null,
        };
        return req == null ? Fail<byte[]>("only RSA and ECDSA keys can sign a CSR") : req.CreateSigningRequest();
    }

    public string GenCsrPem(PrivateKey privKey) => Der(privKey) is { } d ? Pki.ToPem("CERTIFICATE REQUEST", d) : null;
    public bool GenCsrBd(PrivateKey privKey, BinData csrData)
    {
        var d = Der(privKey);
        if (d == null) return false;
        csrData.Data = d;
        return true;
    }

    /// <summary>Loads a CSR (its signature is checked) and takes its subject fields.</summary>
    public bool LoadCsrPem(string csrPemStr)
    {
        CertificateRequest req;
        try { req = CertificateRequest.LoadSigningRequestPem(csrPemStr, HashAlgorithmName.SHA256, CertificateRequestLoadOptions.UnsafeLoadCertificateExtensions); }
        catch (CryptographicException e) { return Fail("not a valid CSR: " + e.Message); }
        fields.Clear();
        foreach (var rdn in req.SubjectName.EnumerateRelativeDistinguishedNames())
            if (!rdn.HasMultipleElements) fields.Add((rdn.GetSingleElementType().Value, rdn.GetSingleElementValue(), "utf8"));
        return true;
    }
}
