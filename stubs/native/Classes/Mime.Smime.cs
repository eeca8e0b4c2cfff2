// Stand-in for the native library cyviLin-9_5_0: S/MIME for Mime and Email. Signing and checking
// (multipart/signed or opaque signed-data) and encrypting and decrypting (enveloped-data) are handed
// on to .NET's SignedCms and EnvelopedCms; MimeKit carries the parts.
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using MimeKit;
using System.Security.Cryptography.Xml;
using ApplicationPkcs7Mime = MimeKit.Cryptography.ApplicationPkcs7Mime;
using ApplicationPkcs7Signature = MimeKit.Cryptography.ApplicationPkcs7Signature;
using SecureMimeType = MimeKit.Cryptography.SecureMimeType;

namespace Native.Classes;

public partial class Mime
{
    readonly List<X509Certificate2> encryptCerts = new(), decryptCerts = new(), signerCerts = new();
    readonly List<System.DateTime?> signingTimes = new();

    public string Pkcs7CryptAlg { get; set; } = "aes";
    public int Pkcs7KeyLength { get; set; } = 128;
    public string SigningHashAlg { get; set; } = "sha256";
    public int NumEncryptCerts => encryptCerts.Count;
    public int NumSignerCerts => signerCerts.Count;

    /// <summary>The bytes that are signed or encrypted (7-bit, CRLF) and the entity parsed back from them.</summary>
    static MimeEntity Canonical(MimeEntity e, out byte[] bytes)
    {
        e.Prepare(EncodingConstraint.SevenBit);
        using var ms = new MemoryStream();
        e.WriteTo(Email.Crlf, ms);
        bytes = ms.ToArray();
        return MimeEntity.Load(new MemoryStream(bytes));
    }

    static byte[] Decoded(MimePart p)
    {
        using var ms = new MemoryStream();
        p.Content.DecodeTo(ms);
        return ms.ToArray();
    }

    static Oid HashOid(string alg) => (alg ?? "").Replace("-", "").ToLowerInvariant() switch
    {
        "sha1" => new Oid("1.3.14.3.2.26"), "sha384" => new Oid("2.16.840.1.101.3.4.2.2"), "sha512" => new Oid("2.16.840.1.101.3.4.2.3"),
        _ => new Oid("2.16.840.1.101.3.4.2.1"),
    };

    public static MimeEntity Sign(MimeEntity content, X509Certificate2 cert, string hashAlg, bool opaque, IEnumerable<X509Certificate2> chain = null)
    {
        if (cert?.HasPrivateKey != true) throw new CryptographicException("the signing certificate has no private key");
        var inner = Canonical(content, out var bytes);
        var cms = new SignedCms(new ContentInfo(bytes), !opaque);
        var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, cert) { DigestAlgorithm = HashOid(hashAlg), IncludeOption = X509IncludeOption.EndCertOnly };
        signer.SignedAttributes.Add(new Pkcs9SigningTime());
        if (chain != null) signer.Certificates.AddRange(chain.ToArray());
        cms.ComputeSignature(signer);
        if (opaque) return new ApplicationPkcs7Mime(SecureMimeType.SignedData, new MemoryStream(cms.Encode()));
        var signed = new Multipart("signed") { inner, new ApplicationPkcs7Signature(new MemoryStream(cms.Encode())) };
        signed.ContentType.Parameters["protocol"] = "application/pkcs7-signature";
        signed.ContentType.Parameters["micalg"] = (hashAlg ?? "sha256").ToLowerInvariant().Replace("sha", "sha-").Replace("--", "-");
        return signed;
    }

    public static bool IsSignedEntity(MimeEntity e) =>
        e.ContentType.IsMimeType("multipart", "signed") || e is ApplicationPkcs7Mime { SecureMimeType: SecureMimeType.SignedData or SecureMimeType.CompressedData };

    public static bool IsEncryptedEntity(MimeEntity e) => e is ApplicationPkcs7Mime { SecureMimeType: SecureMimeType.EnvelopedData };

    /// <summary>Checks a signed entity: the content inside, its signers, and whether every signature holds.</summary>
    public static MimeEntity CheckSigned(MimeEntity e, List<X509Certificate2> signers, out bool valid, List<System.DateTime?> times = null)
    {
        SignedCms cms;
        MimeEntity content;
        if (e is Multipart mp && mp.Count == 2 && mp[1] is MimePart sig)
        {
            using var ms = new MemoryStream();
            mp[0].WriteTo(Email.Crlf, ms);
            cms = new SignedCms(new ContentInfo(ms.ToArray()), true);
            cms.Decode(Decoded(sig));
            content = mp[0];
        }
        else
        {
            cms = new SignedCms();
            cms.Decode(Decoded((MimePart)e));
            content = MimeEntity.Load(new MemoryStream(cms.ContentInfo.Content));
        }
        foreach (var si in cms.SignerInfos.Cast<SignerInfo>().Where(si => si.Certificate != null))
        {
            signers.Add(si.Certificate);
            times?.Add(si.SignedAttributes.Cast<CryptographicAttributeObject>().SelectMany(a => a.Values.Cast<AsnEncodedData>())
                .OfType<Pkcs9SigningTime>().Select(t => (System.DateTime?)t.SigningTime.ToUniversalTime()).FirstOrDefault());
        }
        try { cms.CheckSignature(true); valid = true; }
        catch (CryptographicException) { valid = false; }
        return content;
    }

    static Oid CipherOid(string alg, int keyLength) => (alg ?? "aes").ToLowerInvariant() switch
    {
        "3des" or "des3" or "des-ede3" => new Oid("1.2.840.113549.3.7"),
        _ => new Oid(keyLength switch { 256 => "2.16.840.1.101.3.4.1.42", 192 => "2.16.840.1.101.3.4.1.22", _ => "2.16.840.1.101.3.4.1.2" }),
    };

    public static MimeEntity Encrypt(MimeEntity content, IEnumerable<X509Certificate2> certs, string alg, int keyLength)
    {
        var recipients = new CmsRecipientCollection();
        foreach (var c in certs) recipients.Add(new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, c));
        if (recipients.Count == 0) throw new CryptographicException("no encryption certificate was given");
        Canonical(content, out var bytes);
        var env = new EnvelopedCms(new ContentInfo(bytes), new AlgorithmIdentifier(CipherOid(alg, keyLength)));
        env.Encrypt(recipients);
        return new ApplicationPkcs7Mime(SecureMimeType.EnvelopedData, new MemoryStream(env.Encode()));
    }

    /// <summary>The decrypted content, or null when none of the certificates is a recipient.</summary>
    public static MimeEntity Decrypt(MimeEntity e, IEnumerable<X509Certificate2> certs, out X509Certificate2 usedCert)
    {
        var env = new EnvelopedCms();
        env.Decode(Decoded((MimePart)e));
        var withKeys = certs.Where(c => c.HasPrivateKey).ToList();
        usedCert = withKeys.FirstOrDefault(c => env.RecipientInfos.Cast<RecipientInfo>().Any(r =>
            r.RecipientIdentifier.Value is X509IssuerSerial s && s.SerialNumber.Equals(c.SerialNumber, StringComparison.OrdinalIgnoreCase)));
        if (usedCert == null) return null;
        env.Decrypt(new X509Certificate2Collection(usedCert));
        return MimeEntity.Load(new MemoryStream(env.ContentInfo.Content));
    }

    public static List<X509Certificate2> LoadPfx(byte[] data, string password)
    {
        var all = X509CertificateLoader.LoadPkcs12Collection(data, password, X509KeyStorageFlags.Exportable);
        return all.Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToList();
    }

    public static X509Certificate2 WithKey(Cert cert, PrivateKey key) => key?.Key switch
    {
        RSA rsa => cert.X509.CopyWithPrivateKey(rsa),
        ECDsa ec => cert.X509.CopyWithPrivateKey(ec),
        _ => cert.X509,
    };

    /// <summary>Replaces this entity by f(content), the outer entity keeping the non-content headers.</summary>
    bool Wrap(Func<MimeEntity, MimeEntity> f)
    {
        var content = MimeEntity.Load(new MemoryStream(Bytes()));
        foreach (var h in content.Headers.Where(h => !h.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase)).ToList()) content.Headers.Remove(h);
        Replace(f(content));
        return true;
    }

    bool Unwrapped(MimeEntity inner)
    {
        Replace(inner);
        return true;
    }

    public bool AddDetachedSignature(Cert cert) => Wrap(c => Sign(c, cert.X509, SigningHashAlg, false));
    public bool AddDetachedSignature2(Cert cert, bool transferHeaderFields) => AddDetachedSignature(cert);
    public bool AddDetachedSignaturePk(Cert cert, PrivateKey privateKey) => Wrap(c => Sign(c, WithKey(cert, privateKey), SigningHashAlg, false));
    public bool AddDetachedSignaturePk2(Cert cert, PrivateKey privateKey, bool transferHeaderFields) => AddDetachedSignaturePk(cert, privateKey);
    public bool ConvertToSigned(Cert cert) => Wrap(c => Sign(c, cert.X509, SigningHashAlg, true));
    public bool ConvertToSignedPk(Cert cert, PrivateKey privateKey) => Wrap(c => Sign(c, WithKey(cert, privateKey), SigningHashAlg, true));

    public bool IsSigned() => IsSignedEntity(Ent);
    public bool IsEncrypted() => IsEncryptedEntity(Ent);
    public bool ContainsSignedParts() => Leaves(Ent).Append(Ent).Any(IsSignedEntity) || (Ent is Multipart mp && mp.Any(IsSignedEntity));
    public bool ContainsEncryptedParts() => Leaves(Ent).Any(IsEncryptedEntity);

    /// <summary>Checks the signature and unwraps the signed content; false when it does not hold.</summary>
    public bool Verify()
    {
        if (!IsSigned()) return Fail("the MIME is not signed");
        signerCerts.Clear();
        signingTimes.Clear();
        var content = CheckSigned(Ent, signerCerts, out var valid, signingTimes);
        Unwrapped(content);
        return valid || Fail("the signature does not match the content");
    }

    public Cert GetSignerCert(int index) =>
        index >= 0 && index < signerCerts.Count ? new Cert { ClassName = "Cert", X509 = signerCerts[index] } : Fail<Cert>("no signer certificate " + index);

    public CertChain GetSignerCertChain(int index) => GetSignerCert(index)?.GetCertChain();
    public bool HasSignatureSigningTime(int index) => index >= 0 && index < signingTimes.Count && signingTimes[index] != null;
    public string GetSignatureSigningTimeStr(int index) =>
        HasSignatureSigningTime(index) ? MimeKit.Utils.DateUtils.FormatDate(new DateTimeOffset(signingTimes[index].Value)) : Fail<string>("signature " + index + " has no signing time");

    public bool Encrypt(Cert cert) => Wrap(c => Encrypt(c, new[] { cert.X509 }, Pkcs7CryptAlg, Pkcs7KeyLength));
    public bool AddEncryptCert(Cert cert) { encryptCerts.Add(cert.X509); return true; }
    public void ClearEncryptCerts() => encryptCerts.Clear();
    public bool EncryptN() => Wrap(c => Encrypt(c, encryptCerts, Pkcs7CryptAlg, Pkcs7KeyLength));

    public bool AddDecryptCert(Cert cert) { decryptCerts.Add(cert.X509); return true; }
    public bool AddPfxSourceData(byte[] pfxFileData, string pfxPassword) { decryptCerts.AddRange(LoadPfx(pfxFileData, pfxPassword)); return true; }
    public bool AddPfxSourceFile(string pfxFilePath, string password) =>
        File.Exists(pfxFilePath) ? AddPfxSourceData(File.ReadAllBytes(pfxFilePath), password) : Fail("file not found: " + pfxFilePath);

    bool DecryptWith(IEnumerable<X509Certificate2> certs)
    {
        if (!IsEncrypted()) return Fail("the MIME is not encrypted");
        var inner = Decrypt(Ent, certs, out _);
        return inner == null ? Fail("none of the certificates given is a recipient of the encrypted MIME") : Unwrapped(inner);
    }

    public bool Decrypt() => DecryptWith(decryptCerts);
    public bool DecryptUsingCert(Cert cert) => DecryptWith(new[] { cert.X509 });
    public bool Decrypt2(Cert cert, PrivateKey privateKey) => DecryptWith(new[] { WithKey(cert, privateKey) });
    public bool DecryptUsingPfxData(byte[] pfxData, string password) => DecryptWith(LoadPfx(pfxData, password));
    public bool DecryptUsingPfxFile(string pfxFilePath, string pfxPassword) =>
        File.Exists(pfxFilePath) ? DecryptUsingPfxData(File.ReadAllBytes(pfxFilePath), pfxPassword) : Fail("file not found: " + pfxFilePath);

    /// <summary>Decrypts and checks every layer it can; false when a layer cannot be opened or a signature fails.</summary>
    public bool UnwrapSecurity()
    {
        signerCerts.Clear();
        signingTimes.Clear();
        bool ok = true;
        while (IsSigned() || IsEncrypted())
        {
            if (IsEncrypted()) { if (!DecryptWith(decryptCerts)) return false; continue; }
            Unwrapped(CheckSigned(Ent, signerCerts, out var valid, signingTimes));
            ok &= valid;
        }
        return ok || Fail("a signature does not match its content");
    }
}
