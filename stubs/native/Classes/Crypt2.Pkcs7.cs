// Stand-in for the native library cyviLin-9_5_0: Crypt2's PKCS#7 part — detached and opaque CMS
// signatures (SignedCms, with the CAdES-BES signing-certificate-v2 and signature-policy attributes
// when asked), their verification with the signer certificates, and certificate encryption and
// decryption into CMS EnvelopedData (.p7m), including CryptAlgorithm "pki".
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Crypt2 : NObj
{
    X509Certificate2 signCert;
    List<X509Certificate2> signChain = new();
    readonly List<X509Certificate2> encryptCerts = new(), decryptCerts = new();
    List<X509Certificate2> signerCerts = new();
    SignedCms lastSigned;
    XmlCertVault certVault;
    X509Certificate2 verifyCert, lastCert;
    System.Text.Json.Nodes.JsonObject lastJson = new();

    public string Pkcs7CryptAlg { get; set; } = "aes";
    public string SigningAlg { get; set; } = "pkcs1-v1_5";
    public bool OaepPadding { get; set; }
    public string OaepHash { get; set; } = "sha256";
    public int NumSignerCerts => signerCerts.Count;
    public bool IncludeCertChain { get; set; } = true;
    public bool CadesEnabled { get; set; }
    public string CadesSigPolicyId { get; set; } = "";
    public string CadesSigPolicyUri { get; set; } = "";
    /// <summary>The base64 hash of the policy document; its length names the hash (SHA-1, -256, -384 or -512).</summary>
    public string CadesSigPolicyHash { get; set; } = "";

    // ---- signing ----

    public bool SetSigningCert(Cert cert)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        var keyed = cert.KeyedCert();
        if (!keyed.HasPrivateKey) return Fail("the signing certificate has no private key");
        signCert = keyed;
        signChain = cert.Chain();
        return true;
    }

    public bool SetSigningCert2(Cert cert, PrivateKey privateKey)
    {
        if (cert?.X509 == null || privateKey?.Key == null) return Fail("a certificate and its private key are needed");
        if (!Pki.Matches(cert.X509, privateKey.Key)) return Fail("the private key does not belong to the certificate");
        signCert = Pki.WithKey(cert.X509, privateKey.Key);
        signChain = cert.Chain();
        return true;
    }

    static Oid DigestOid(string hash) => (hash ?? "").ToLowerInvariant().Replace("-", "") switch
    {
        "sha1" => new Oid("1.3.14.3.2.26"),
        "sha384" => new Oid("2.16.840.1.101.3.4.2.2"),
        "sha512" => new Oid("2.16.840.1.101.3.4.2.3"),
        _ => new Oid("2.16.840.1.101.3.4.2.1"),
    };

    byte[] Pkcs7Sign(byte[] data, bool detached)
    {
        if (signCert == null) return Fail<byte[]>("no signing certificate (SetSigningCert)");
        var key = Pki.PrivateOf(signCert);
        var signer = (SigningAlg ?? "").Contains("pss", StringComparison.OrdinalIgnoreCase) && key is RSA
            ? new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, signCert, (RSA)key, RSASignaturePadding.Pss)
            : new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, signCert, key);
        signer.DigestAlgorithm = DigestOid(HashAlgorithm);
        signer.IncludeOption = X509IncludeOption.EndCertOnly;
        if (IncludeCertChain) foreach (var c in signChain.Skip(1)) signer.Certificates.Add(c);
        signer.SignedAttributes.Add(new Pkcs9SigningTime(System.DateTime.UtcNow));
        if (CadesEnabled) foreach (var a in CadesAttributes()) signer.SignedAttributes.Add(a);
        var cms = new SignedCms(new ContentInfo(data ?? Array.Empty<byte>()), detached);
        cms.ComputeSignature(signer, true);
        Signed(cms);
        return cms.Encode();
    }

    /// <summary>
    /// CAdES-BES: signing-certificate-v2 (RFC 5035: the SHA-256 of the signing certificate with its
    /// issuer and serial), and with CadesSigPolicyId the signature-policy-identifier (policy OID, the
    /// policy's hash, and CadesSigPolicyUri as an SPuri qualifier).
    /// </summary>
    IEnumerable<AsnEncodedData> CadesAttributes()
    {
        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        using (w.PushSequence())
        using (w.PushSequence())
        {
            w.WriteOctetString(SHA256.HashData(signCert.RawData));
            using (w.PushSequence())
            {
                using (w.PushSequence())
                using (w.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 4)))
                    w.WriteEncodedValue(signCert.IssuerName.RawData);
                w.WriteInteger(signCert.SerialNumberBytes.Span);
            }
        }
        yield return new AsnEncodedData("1.2.840.113549.1.9.16.2.47", w.Encode());
        if (string.IsNullOrEmpty(CadesSigPolicyId)) yield break;
        var hash = Convert.FromBase64String(CadesSigPolicyHash ?? "");
        string hashOid = hash.Length switch { 20 => "1.3.14.3.2.26", 32 => "2.16.840.1.101.3.4.2.1", 48 => "2.16.840.1.101.3.4.2.2", 64 => "2.16.840.1.101.3.4.2.3", _ => throw new CryptographicException("CadesSigPolicyHash is not a base64 SHA-1 or SHA-2 hash") };
        w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            w.WriteObjectIdentifier(CadesSigPolicyId);
            using (w.PushSequence())
            {
                using (w.PushSequence()) w.WriteObjectIdentifier(hashOid);
                w.WriteOctetString(hash);
            }
            if (!string.IsNullOrEmpty(CadesSigPolicyUri))
                using (w.PushSequence())
                using (w.PushSequence())
                {
                    w.WriteObjectIdentifier("1.2.840.113549.1.9.16.5.1");
                    w.WriteCharacterString(UniversalTagNumber.IA5String, CadesSigPolicyUri);
                }
        }
        yield return new AsnEncodedData("1.2.840.113549.1.9.16.2.15", w.Encode());
    }

    /// <summary>Keeps the last signature made or verified: its signer for GetLastCert, its signers' details for LastJsonData.</summary>
    void Signed(SignedCms cms)
    {
        var signers = new System.Text.Json.Nodes.JsonArray();
        foreach (SignerInfo si in cms.SignerInfos)
        {
            var c = si.Certificate ?? verifyCert;
            signers.Add(new System.Text.Json.Nodes.JsonObject
            {
                ["subject"] = c?.Subject, ["issuer"] = c?.Issuer, ["serial"] = c?.SerialNumber,
                ["digestAlgorithm"] = si.DigestAlgorithm.FriendlyName ?? si.DigestAlgorithm.Value,
                ["signingTime"] = si.SignedAttributes.Cast<CryptographicAttributeObject>().Where(a => a.Oid.Value == "1.2.840.113549.1.9.5")
                    .Select(a => new Pkcs9SigningTime(a.Values[0].RawData).SigningTime.ToUniversalTime().ToString("r")).FirstOrDefault(),
            });
        }
        lastCert = cms.SignerInfos.Count > 0 ? cms.SignerInfos[0].Certificate ?? verifyCert : null;
        lastJson = new System.Text.Json.Nodes.JsonObject { ["signers"] = signers };
    }

    public Cert GetLastCert() => lastCert != null ? Cert.Of(lastCert) : Fail<Cert>("no signature was made or verified yet");
    public JsonObject LastJsonData() => new() { Obj = (System.Text.Json.Nodes.JsonObject)lastJson.DeepClone() };

    /// <summary>A certificate for verifying signatures that do not carry their signer's certificate.</summary>
    public bool SetVerifyCert(Cert cert)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        verifyCert = cert.X509;
        return true;
    }

    /// <summary>The messageDigest signed attribute of signer signerIndex of a PKCS#7 signature given in EncodingMode.</summary>
    public string Pkcs7ExtractDigest(int signerIndex, string pkcs7)
    {
        var cms = new SignedCms();
        cms.Decode(Dec(pkcs7));
        if (signerIndex < 0 || signerIndex >= cms.SignerInfos.Count) return Fail<string>("no signer " + signerIndex);
        foreach (var a in cms.SignerInfos[signerIndex].SignedAttributes)
            if (a.Oid.Value == "1.2.840.113549.1.9.4") return Enc(new AsnReader(a.Values[0].RawData, AsnEncodingRules.DER).ReadOctetString());
        return Fail<string>("signer " + signerIndex + " has no messageDigest attribute");
    }

    public bool SignBytes(byte[] data, ByteData outData) => Out(outData, Pkcs7Sign(data, true));
    public string SignBytesENC(byte[] data) => Pkcs7Sign(data, true) is { } s ? Enc(s) : null;
    public bool SignString(string str, ByteData outData) => Out(outData, Pkcs7Sign(Str(str), true));
    public string SignStringENC(string str) => Pkcs7Sign(Str(str), true) is { } s ? Enc(s) : null;
    public string SignBdENC(BinData dataToSign) => SignBytesENC(dataToSign.Data);
    public string SignSbENC(StringBuilder sb) => SignStringENC(sb.Text.ToString());
    public bool OpaqueSignBytes(byte[] data, ByteData outData) => Out(outData, Pkcs7Sign(data, false));
    public string OpaqueSignBytesENC(byte[] data) => Pkcs7Sign(data, false) is { } s ? Enc(s) : null;
    public bool OpaqueSignString(string str, ByteData outData) => Out(outData, Pkcs7Sign(Str(str), false));
    public string OpaqueSignStringENC(string str) => Pkcs7Sign(Str(str), false) is { } s ? Enc(s) : null;
    public bool OpaqueSignBd(BinData bd) { var s = Pkcs7Sign(bd.Data, false); if (s == null) return false; bd.Data = s; return true; }

    public bool CreateP7S(string inFilename, string p7sPath)
    {
        var s = Pkcs7Sign(File.ReadAllBytes(inFilename), true);
        if (s == null) return false;
        File.WriteAllBytes(p7sPath, s);
        return true;
    }
    public bool CreateDetachedSignature(string inFilePath, string sigFilePath) => CreateP7S(inFilePath, sigFilePath);

    /// <summary>A .p7m: opaque-signed when a signing certificate is set, else encrypted to the encryption certificates.</summary>
    public bool CreateP7M(string inFilename, string p7mPath)
    {
        var data = File.ReadAllBytes(inFilename);
        var o = signCert != null ? Pkcs7Sign(data, false) : Envelope(data);
        if (o == null) return false;
        File.WriteAllBytes(p7mPath, o);
        return true;
    }

    // ---- verifying ----

    /// <summary>Checks every signer's signature (not the chain's trust) and keeps the signer certificates.</summary>
    byte[] Pkcs7Verify(byte[] sig, byte[] detachedData)
    {
        signerCerts = new();
        var cms = detachedData != null ? new SignedCms(new ContentInfo(detachedData), true) : new SignedCms();
        try
        {
            cms.Decode(sig);
            cms.CheckSignature(verifyCert == null ? new X509Certificate2Collection() : new X509Certificate2Collection(verifyCert), true);
        }
        catch (CryptographicException e) { return Fail<byte[]>("the PKCS#7 signature does not verify: " + e.Message); }
        lastSigned = cms;
        Signed(cms);
        signerCerts = cms.SignerInfos.Cast<SignerInfo>().Select(s => s.Certificate ?? verifyCert).Where(c => c != null).ToList();
        return cms.ContentInfo.Content;
    }

    public bool VerifyBytes(byte[] data, byte[] sig) => Pkcs7Verify(sig, data ?? Array.Empty<byte>()) != null;
    public bool VerifyBytesENC(byte[] data, string encodedSig) => VerifyBytes(data, Dec(encodedSig));
    public bool VerifyString(string str, byte[] sig) => VerifyBytes(Str(str), sig);
    public bool VerifyStringENC(string str, string encodedSig) => VerifyBytes(Str(str), Dec(encodedSig));
    public bool VerifyBdENC(BinData data, string encodedSig) => VerifyBytes(data.Data, Dec(encodedSig));
    public bool VerifySbENC(StringBuilder sb, string encodedSig) => VerifyStringENC(sb.Text.ToString(), encodedSig);
    public bool VerifyP7S(string inFilename, string p7sFilename) => VerifyBytes(File.ReadAllBytes(inFilename), File.ReadAllBytes(p7sFilename));
    public bool VerifyDetachedSignature(string inFilename, string p7sFilename) => VerifyP7S(inFilename, p7sFilename);

    public bool OpaqueVerifyBytes(byte[] p7s, ByteData outData) => Out(outData, Pkcs7Verify(p7s, null));
    public bool OpaqueVerifyBytesENC(string p7s, ByteData outData) => Out(outData, Pkcs7Verify(Dec(p7s), null));
    public string OpaqueVerifyString(byte[] p7s) => Pkcs7Verify(p7s, null) is { } b ? Text(b) : null;
    public string OpaqueVerifyStringENC(string p7s) => Pkcs7Verify(Dec(p7s), null) is { } b ? Text(b) : null;
    public bool OpaqueVerifyBd(BinData bd) { var b = Pkcs7Verify(bd.Data, null); if (b == null) return false; bd.Data = b; return true; }

    /// <summary>A .p7m: signed data is verified and its content extracted; enveloped data is decrypted.</summary>
    public bool VerifyP7M(string p7mPath, string destPath)
    {
        var data = File.ReadAllBytes(p7mPath);
        var content = IsEnveloped(data) ? Unenvelope(data) : Pkcs7Verify(data, null);
        if (content == null) return false;
        File.WriteAllBytes(destPath, content);
        return true;
    }

    static bool IsEnveloped(byte[] data)
    {
        try { return new System.Formats.Asn1.AsnReader(data, System.Formats.Asn1.AsnEncodingRules.BER).ReadSequence().ReadObjectIdentifier() == "1.2.840.113549.1.7.3"; }
        catch (Exception) { return false; }
    }

    public Cert GetSignerCert(int index) =>
        index >= 0 && index < signerCerts.Count ? Cert.Of(signerCerts[index], lastSigned?.Certificates.Cast<X509Certificate2>()) : Fail<Cert>("no signer certificate " + index);

    public CertChain GetSignerCertChain(int index)
    {
        if (index < 0 || index >= signerCerts.Count) return Fail<CertChain>("no signer certificate " + index);
        var pool = lastSigned.Certificates.Cast<X509Certificate2>().Concat(certVault?.Certs ?? new()).Concat(TrustedRoots.ActiveCerts).Concat(Pki.SystemRoots);
        return new CertChain { Certs = Pki.BuildChain(signerCerts[index], pool) };
    }

    public bool HasSignatureSigningTime(int index) => SigningTime(index) != null;
    public string GetSignatureSigningTimeStr(int index) => SigningTime(index)?.ToString("r") ?? Fail<string>("no signing time for signer " + index);
    System.DateTime? SigningTime(int index)
    {
        if (lastSigned == null || index < 0 || index >= lastSigned.SignerInfos.Count) return null;
        foreach (var a in lastSigned.SignerInfos[index].SignedAttributes)
            if (a.Oid.Value == "1.2.840.113549.1.9.5") return new Pkcs9SigningTime(a.Values[0].RawData).SigningTime.ToUniversalTime();
        return null;
    }

    // ---- certificate encryption ----

    public bool SetEncryptCert(Cert cert)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        encryptCerts.Clear();
        encryptCerts.Add(cert.X509);
        return true;
    }
    public void AddEncryptCert(Cert cert) { if (cert?.X509 != null) encryptCerts.Add(cert.X509); }
    public void ClearEncryptCerts() => encryptCerts.Clear();

    public bool SetDecryptCert(Cert cert)
    {
        var keyed = cert?.KeyedCert();
        if (keyed == null || !keyed.HasPrivateKey) return Fail("the certificate has no private key");
        decryptCerts.Insert(0, keyed);
        return true;
    }
    public bool SetDecryptCert2(Cert cert, PrivateKey key)
    {
        if (cert?.X509 == null || key?.Key == null || !Pki.Matches(cert.X509, key.Key)) return Fail("the private key does not belong to the certificate");
        decryptCerts.Insert(0, Pki.WithKey(cert.X509, key.Key));
        return true;
    }
    public Cert GetDecryptCert() => decryptCerts.Count > 0 ? Cert.Of(decryptCerts[0]) : Fail<Cert>("no decryption certificate");

    public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
    {
        try { decryptCerts.AddRange(Pki.LoadPfx(pfxBytes, pfxPassword).Where(c => c.HasPrivateKey)); return true; }
        catch (CryptographicException e) { return Fail("the PFX could not be opened (wrong password?): " + e.Message); }
    }
    public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword) => AddPfxSourceData(File.ReadAllBytes(pfxFilePath), pfxPassword);
    public bool UseCertVault(XmlCertVault vault) { certVault = vault; return true; }

    Oid ContentCipher() => ((Pkcs7CryptAlg ?? "aes").ToLowerInvariant(), KeyLength) switch
    {
        ("3des" or "des3" or "tripledes", _) => new Oid("1.2.840.113549.3.7"),
        (_, 128) => new Oid("2.16.840.1.101.3.4.1.2"),
        (_, 192) => new Oid("2.16.840.1.101.3.4.1.22"),
        _ => new Oid("2.16.840.1.101.3.4.1.42"),
    };

    byte[] Envelope(byte[] data)
    {
        if (encryptCerts.Count == 0) return Fail<byte[]>("no encryption certificate (SetEncryptCert)");
        var env = new EnvelopedCms(new ContentInfo(data ?? Array.Empty<byte>()), new AlgorithmIdentifier(ContentCipher()));
        var padding = !OaepPadding ? RSAEncryptionPadding.Pkcs1
            : (OaepHash ?? "").Replace("-", "").ToLowerInvariant() switch { "sha1" => RSAEncryptionPadding.OaepSHA1, "sha384" => RSAEncryptionPadding.OaepSHA384, "sha512" => RSAEncryptionPadding.OaepSHA512, _ => RSAEncryptionPadding.OaepSHA256 };
        var recipients = new CmsRecipientCollection();
        foreach (var c in encryptCerts) recipients.Add(new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, c, padding));
        env.Encrypt(recipients);
        return env.Encode();
    }

    byte[] Unenvelope(byte[] data)
    {
        var env = new EnvelopedCms();
        try { env.Decode(data); }
        catch (CryptographicException e) { return Fail<byte[]>("not a PKCS#7 enveloped message: " + e.Message); }
        var keyed = decryptCerts.Concat(certVault?.Certs.Where(c => c.HasPrivateKey) ?? Enumerable.Empty<X509Certificate2>()).ToList();
        foreach (RecipientInfo ri in env.RecipientInfos)
        {
            if (ri.RecipientIdentifier.Value is not System.Security.Cryptography.Xml.X509IssuerSerial iss) continue;
            var cert = keyed.FirstOrDefault(c => c.IssuerName.Name == iss.IssuerName && string.Equals(c.SerialNumber, iss.SerialNumber, StringComparison.OrdinalIgnoreCase));
            if (cert == null) continue;
            try
            {
                env.Decrypt(ri, Pki.PrivateOf(cert));
                return env.ContentInfo.Content;
            }
            catch (CryptographicException e) { return Fail<byte[]>("decryption failed: " + e.Message); }
        }
        return Fail<byte[]>("no private key for any recipient of the message (SetDecryptCert2, AddPfxSourceFile or UseCertVault)");
    }

    /// <summary>CryptAlgorithm "pki": the data enveloped for the encryption certificates, or opened with a decryption key.</summary>
    byte[] Pkcs7Crypt(byte[] data, bool encrypt) => (encrypt ? Envelope(data) : Unenvelope(data)) ?? throw new CryptographicException(LastErrorText);
}
