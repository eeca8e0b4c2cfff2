// Stand-in for the native library cyviLin-9_5_0: Cert, an X.509 certificate, with its private key
// attached when one is known. Loading, inspection, export and checks are handed on to .NET
// (X509Certificate2) and BouncyCastle (signature checks).
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Cert : NObj
{
    public X509Certificate2 X509;
    /// <summary>Certificates that came with this one (the rest of a PFX or PEM), used to build its chain.</summary>
    public List<X509Certificate2> Companions = new();
    public XmlCertVault Vault;

    public static Cert Of(X509Certificate2 c, IEnumerable<X509Certificate2> companions = null) =>
        new() { X509 = c, Companions = companions?.Where(o => o != c).ToList() ?? new() };

    bool Set(X509Certificate2 c, IEnumerable<X509Certificate2> companions = null)
    {
        X509 = c;
        Companions = companions?.Where(o => o != c).ToList() ?? new();
        return true;
    }

    bool Need() => X509 != null || Fail("no certificate is loaded");

    // Loading
    public bool LoadFromBinary(byte[] data) => Set(Pki.LoadCert(data));
    public bool LoadFromBd(BinData certBytes) => LoadFromBinary(certBytes.Data);
    public bool LoadFromFile(string path)
    {
        var data = File.ReadAllBytes(path);
        if (data.Length > 0 && data[0] == 0x30)
        {
            try { return Set(X509CertificateLoader.LoadCertificate(data)); }
            catch (CryptographicException) { return LoadPfxData(data, ""); }
        }
        return LoadFromBinary(data);
    }
    public bool LoadPem(string strPem) => LoadFromBinary(System.Text.Encoding.UTF8.GetBytes(strPem ?? ""));
    public bool LoadFromBase64(string encodedCert) => LoadPem(encodedCert);
    public bool SetFromEncoded(string encodedCert) => LoadPem(encodedCert);
    public bool LoadPfxData(byte[] pfxData, string password)
    {
        List<X509Certificate2> all;
        try { all = Pki.LoadPfx(pfxData, password); }
        catch (CryptographicException e) { return Fail("the PFX could not be opened (wrong password?): " + e.Message); }
        if (all.Count == 0) return Fail("the PFX holds no certificate");
        return Set(all[0], all);
    }
    public bool LoadPfxBd(BinData pfxData, string password) => LoadPfxData(pfxData.Data, password);
    public bool LoadPfxFile(string pfxPath, string password) => LoadPfxData(File.ReadAllBytes(pfxPath), password);

    bool LoadFromStore(Func<X509Certificate2, bool> match)
    {
        foreach (var (name, loc) in new[] { (StoreName.My, StoreLocation.CurrentUser), (StoreName.Root, StoreLocation.CurrentUser), (StoreName.Root, StoreLocation.LocalMachine) })
        {
            try
            {
                using var st = new X509Store(name, loc);
                st.Open(OpenFlags.ReadOnly);
                var c = st.Certificates.Cast<X509Certificate2>().FirstOrDefault(match);
                if (c != null) return Set(c);
            }
            catch (CryptographicException) { }
        }
        return Fail("no matching certificate in the certificate stores");
    }
    public bool LoadByCommonName(string cn) => LoadFromStore(c => c.GetNameInfo(X509NameType.SimpleName, false) == cn);
    public bool LoadByEmailAddress(string emailAddress) => LoadFromStore(c => string.Equals(c.GetNameInfo(X509NameType.EmailName, false), emailAddress, StringComparison.OrdinalIgnoreCase));
    public bool LoadByIssuerAndSerialNumber(string issuerCN, string serialNumber) =>
        LoadFromStore(c => c.GetNameInfo(X509NameType.SimpleName, true) == issuerCN && string.Equals(c.SerialNumber, serialNumber, StringComparison.OrdinalIgnoreCase));

    // Names
    static string Part(X500DistinguishedName dn, string oid)
    {
        foreach (var rdn in dn.EnumerateRelativeDistinguishedNames())
            if (!rdn.HasMultipleElements && rdn.GetSingleElementType().Value == oid) return rdn.GetSingleElementValue();
        return "";
    }
    public string SubjectDN => X509?.Subject ?? "";
    public string SubjectCN => X509 == null ? "" : Part(X509.SubjectName, "2.5.4.3");
    public string SubjectC => X509 == null ? "" : Part(X509.SubjectName, "2.5.4.6");
    public string SubjectS => X509 == null ? "" : Part(X509.SubjectName, "2.5.4.8");
    public string SubjectL => X509 == null ? "" : Part(X509.SubjectName, "2.5.4.7");
    public string SubjectO => X509 == null ? "" : Part(X509.SubjectName, "2.5.4.10");
    public string SubjectOU => X509 == null ? "" : Part(X509.SubjectName, "2.5.4.11");
    public string SubjectE => X509 == null ? "" : Part(X509.SubjectName, "1.2.840.113549.1.9.1");
    public string IssuerDN => X509?.Issuer ?? "";
    public string IssuerCN => X509 == null ? "" : Part(X509.IssuerName, "2.5.4.3");
    public string IssuerC => X509 == null ? "" : Part(X509.IssuerName, "2.5.4.6");
    public string IssuerS => X509 == null ? "" : Part(X509.IssuerName, "2.5.4.8");
    public string IssuerL => X509 == null ? "" : Part(X509.IssuerName, "2.5.4.7");
    public string IssuerO => X509 == null ? "" : Part(X509.IssuerName, "2.5.4.10");
    public string IssuerOU => X509 == null ? "" : Part(X509.IssuerName, "2.5.4.11");
    public string IssuerE => X509 == null ? "" : Part(X509.IssuerName, "1.2.840.113549.1.9.1");
    public string Rfc822Name => X509?.GetNameInfo(X509NameType.EmailName, false) ?? "";

    // Other fields
    public string SerialNumber => X509?.SerialNumber ?? "";
    public string Sha1Thumbprint => X509?.Thumbprint ?? "";
    public int CertVersion => X509?.Version ?? 0;
    public string ValidFromStr => X509?.NotBefore.ToUniversalTime().ToString("r") ?? "";
    public string ValidToStr => X509?.NotAfter.ToUniversalTime().ToString("r") ?? "";
    public bool Expired => X509 != null && X509.NotAfter.ToUniversalTime() < System.DateTime.UtcNow;
    public bool SelfSigned => X509 != null && Pki.SelfSigned(X509);
    public bool IsRoot => SelfSigned;
    public bool SignatureVerified => VerifySignature();
    public bool TrustedRoot => X509 != null && TrustedRoots.IsTrusted(X509);
    public uint IntendedKeyUsage => (uint)(X509?.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault()?.KeyUsages ?? 0);
    public string SubjectKeyId => X509?.Extensions.OfType<X509SubjectKeyIdentifierExtension>().FirstOrDefault()?.SubjectKeyIdentifier ?? "";
    public string AuthorityKeyId => X509?.Extensions.OfType<X509AuthorityKeyIdentifierExtension>().FirstOrDefault()?.KeyIdentifier is { } k ? Convert.ToHexString(k.Span) : "";
    bool Eku(string oid) => X509?.Extensions.OfType<X509EnhancedKeyUsageExtension>().FirstOrDefault()?.EnhancedKeyUsages.Cast<Oid>().Any(o => o.Value == oid) == true;
    public bool ForServerAuthentication => Eku("1.3.6.1.5.5.7.3.1");
    public bool ForClientAuthentication => Eku("1.3.6.1.5.5.7.3.2");
    public bool ForCodeSigning => Eku("1.3.6.1.5.5.7.3.3");
    public bool ForSecureEmail => Eku("1.3.6.1.5.5.7.3.4");
    public bool ForTimeStamping => Eku("1.3.6.1.5.5.7.3.8");

    public DateTime GetValidToDt() => X509 == null ? Fail<DateTime>("no certificate is loaded") : new DateTime { Utc = X509.NotAfter.ToUniversalTime() };
    public DateTime GetValidFromDt() => X509 == null ? Fail<DateTime>("no certificate is loaded") : new DateTime { Utc = X509.NotBefore.ToUniversalTime() };

    public string GetSpkiFingerprint(string hashAlg, string encoding)
    {
        if (!Need()) return null;
        using var h = IncrementalHash.CreateHash(new HashAlgorithmName(hashAlg.Replace("-", "").ToUpperInvariant()));
        h.AppendData(X509.PublicKey.ExportSubjectPublicKeyInfo());
        return Codec.Encode(h.GetHashAndReset(), encoding);
    }

    /// <summary>The extension's DER value as an XML tree of its ASN.1 (universal tags by name).</summary>
    public string GetExtensionAsXml(string oid)
    {
        if (!Need()) return null;
        var ext = X509.Extensions[oid];
        if (ext == null) return Fail<string>("the certificate has no extension " + oid);
        var sb = new System.Text.StringBuilder();
        AsnXml(new AsnReader(ext.RawData, AsnEncodingRules.DER), sb);
        return sb.ToString();
    }

    static void AsnXml(AsnReader r, System.Text.StringBuilder sb)
    {
        while (r.HasData)
        {
            var tag = r.PeekTag();
            string name = tag.TagClass != TagClass.Universal ? "contextSpecific" : (UniversalTagNumber)tag.TagValue switch
            {
                UniversalTagNumber.Sequence => "sequence", UniversalTagNumber.SetOf => "set", UniversalTagNumber.ObjectIdentifier => "oid",
                UniversalTagNumber.Integer => "int", UniversalTagNumber.Boolean => "bool", UniversalTagNumber.OctetString => "octets",
                UniversalTagNumber.BitString => "bits", UniversalTagNumber.UTF8String => "utf8", UniversalTagNumber.IA5String => "ia5",
                UniversalTagNumber.PrintableString => "printable", _ => "universal",
            };
            if (tag.IsConstructed)
            {
                sb.Append('<').Append(name).Append(tag.TagClass != TagClass.Universal ? $" tag=\"{tag.TagValue}\"" : "").Append('>');
                AsnXml(new AsnReader(r.ReadEncodedValue(), AsnEncodingRules.BER).ReadSequence(tag), sb);
                sb.Append("</").Append(name).Append('>');
                continue;
            }
            string v = name switch
            {
                "oid" => r.ReadObjectIdentifier(),
                "bool" => r.ReadBoolean() ? "1" : "0",
                "utf8" or "ia5" or "printable" => System.Security.SecurityElement.Escape(r.ReadCharacterString((UniversalTagNumber)tag.TagValue)),
                _ => Convert.ToHexString(Contents(r.ReadEncodedValue())),
            };
            sb.Append('<').Append(name).Append(tag.TagClass != TagClass.Universal ? $" tag=\"{tag.TagValue}\"" : "").Append('>').Append(v).Append("</").Append(name).Append('>');
        }
    }

    static byte[] Contents(ReadOnlyMemory<byte> tlv)
    {
        AsnDecoder.ReadEncodedValue(tlv.Span, AsnEncodingRules.BER, out int off, out int len, out _);
        return tlv.Span.Slice(off, len).ToArray();
    }

    // Export
    public string ExportCertPem() => Need() ? Pki.ToPem("CERTIFICATE", X509.RawData) : null;
    public string GetEncoded() => Need() ? Convert.ToBase64String(X509.RawData) : null;
    public bool ExportCertDer(ByteData outData) { if (!Need()) return false; outData.Data = X509.RawData; return true; }
    public bool ExportCertDerBd(BinData cerData) { if (!Need()) return false; cerData.Data = X509.RawData; return true; }
    public bool ExportCertDerFile(string path) { if (!Need()) return false; File.WriteAllBytes(path, X509.RawData); return true; }
    public bool ExportCertPemFile(string path) { if (!Need()) return false; File.WriteAllText(path, ExportCertPem()); return true; }
    public bool SaveToFile(string path) => ExportCertDerFile(path);
    public string ExportCertXml() => Need() ? "<X509Certificate>" + GetEncoded() + "</X509Certificate>" : null;

    public bool PemFileToDerFile(string fromPath, string toPath)
    {
        var c = Pki.LoadCert(File.ReadAllBytes(fromPath));
        File.WriteAllBytes(toPath, c.RawData);
        return true;
    }

    public bool ExportToPfxData(string password, bool includeCertChain, ByteData outData)
    {
        var pfx = PfxBytes(password, includeCertChain);
        if (pfx == null) return false;
        outData.Data = pfx;
        return true;
    }
    public bool ExportToPfxBd(string password, bool includeCertChain, BinData pfxData)
    {
        var pfx = PfxBytes(password, includeCertChain);
        if (pfx == null) return false;
        pfxData.Data = pfx;
        return true;
    }
    byte[] PfxBytes(string password, bool chain)
    {
        if (!Need()) return null;
        var withKey = KeyedCert();
        if (!withKey.HasPrivateKey) return Fail<byte[]>("the certificate has no private key");
        var list = chain ? Chain() : new List<X509Certificate2> { X509 };
        list[0] = withKey;
        return Pki.BuildPfx(list, password);
    }

    // Keys
    /// <summary>The certificate with its private key, from itself or from the cert vault.</summary>
    public X509Certificate2 KeyedCert()
    {
        if (X509 == null || X509.HasPrivateKey || Vault == null) return X509;
        return Vault.Certs.FirstOrDefault(v => v.HasPrivateKey && v.Thumbprint == X509.Thumbprint) ?? X509;
    }
    public bool HasPrivateKey() => X509 != null && KeyedCert().HasPrivateKey;
    public PrivateKey ExportPrivateKey()
    {
        if (!Need()) return null;
        var k = Pki.PrivateOf(KeyedCert());
        return k == null ? Fail<PrivateKey>("the certificate has no private key") : new PrivateKey { Key = k };
    }
    public PublicKey ExportPublicKey() => Need() ? new PublicKey { Key = Pki.PublicOf(X509) } : null;
    public string GetPrivateKeyPem()
    {
        if (!Need()) return null;
        var k = Pki.PrivateOf(KeyedCert());
        return k == null ? Fail<string>("the certificate has no private key") : Pki.PrivateKeyPem(k, "pkcs8");
    }
    public bool SetPrivateKey(PrivateKey privKey)
    {
        if (!Need()) return false;
        if (privKey?.Key == null || !Pki.Matches(X509, privKey.Key)) return Fail("the private key does not belong to this certificate");
        X509 = Pki.WithKey(X509, privKey.Key);
        return true;
    }
    public bool SetPrivateKeyPem(string privKeyPem)
    {
        var b = Pki.PemBlocks(privKeyPem).FirstOrDefault(x => x.Label.Contains("PRIVATE KEY"));
        if (b.Label == null) return Fail("no private key in the PEM");
        return SetPrivateKey(new PrivateKey { Key = Pki.PrivateFromPem(b.Label, b.Der, b.Text, "") });
    }

    // Checks
    /// <summary>Every certificate that may serve as an issuer of this one.</summary>
    public IEnumerable<X509Certificate2> Pool() =>
        Companions.Concat(Vault?.Certs ?? new()).Concat(TrustedRoots.ActiveCerts).Concat(Pki.SystemRoots);

    public List<X509Certificate2> Chain() => Pki.BuildChain(X509, Pool());

    public bool VerifySignature()
    {
        if (!Need()) return false;
        var chain = Chain();
        var issuer = chain.Count > 1 ? chain[1] : chain[0];
        return Pki.SignedBy(X509, issuer) || Fail("the certificate's signature could not be verified (issuer not found or signature invalid)");
    }

    public Cert FindIssuer()
    {
        if (!Need()) return null;
        var chain = Chain();
        if (chain.Count > 1) return Of(chain[1], Companions);
        return SelfSigned ? Of(X509, Companions) : Fail<Cert>("the issuer certificate was not found");
    }

    public CertChain GetCertChain() => Need() ? new CertChain { Certs = Chain() } : null;

    public bool UseCertVault(XmlCertVault vault) { Vault = vault; return true; }

    /// <summary>What the last CheckRevoked learnt from the OCSP responder: true only when it answered "revoked".</summary>
    public bool Revoked { get; internal set; }

    /// <summary>OCSP check: -1 when the certificate names no responder or the responder gives no answer.</summary>
    [MinusOneOnFailure] public int CheckRevoked()
    {
        if (!Need()) return -1;
        Revoked = false;
        return Ocsp.Check(this);
    }
    public string OcspUrl => X509?.Extensions["1.3.6.1.5.5.7.1.1"] is X509AuthorityInformationAccessExtension aia ? aia.EnumerateOcspUris().FirstOrDefault() ?? "" : "";
}
