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
    readonly List<X509Certificate2> encryptCerts = new(), decryptCerts = new(), signerCerts = new(), seenCerts = new(), verifyCerts = new();
    readonly List<System.DateTime?> signingTimes = new();
    XmlCertVault vault;
    System.Text.Json.Nodes.JsonObject lastJson;

    public string Pkcs7CryptAlg { get; set; } = "aes";
    public int Pkcs7KeyLength { get; set; } = 128;
    public string SigningHashAlg { get; set; } = "sha256";
    public string SigningAlg { get; set; } = "PKCS1-v1_5";
    public string OaepHash { get; set; } = "sha256";
    public bool OaepPadding { get; set; }
    public bool UseXPkcs7 { get; set; }
    /// <summary>UnwrapSecurity also opens the signed and encrypted parts nested inside multiparts, not only the outer layers.</summary>
    public bool UnwrapExtras { get; set; }
    public int NumEncryptCerts => encryptCerts.Count;
    public int NumSignerCerts => signerCerts.Count;
    // The micalg and protocol parameters of a multipart/signed Content-Type.
    public string Micalg { get => Ent.ContentType.Parameters["micalg"] ?? ""; set => Ent.ContentType.Parameters["micalg"] = value; }
    public string Protocol { get => Ent.ContentType.Parameters["protocol"] ?? ""; set => Ent.ContentType.Parameters["protocol"] = value; }

    SmimeOptions Opts => new(SigningAlg, OaepPadding, OaepHash, UseXPkcs7);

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

    /// <summary>
    /// The S/MIME settings of a caller: SigningAlg "pss" (RSASSA-PSS) or else PKCS#1 v1.5 signatures,
    /// RSA-OAEP key transport with OaepHash when OaepPadding (else PKCS#1 v1.5), and the older
    /// application/x-pkcs7-* media types when XPkcs7.
    /// </summary>
    public record SmimeOptions(string SigningAlg, bool OaepPadding, string OaepHash, bool XPkcs7 = false)
    {
        public bool Pss => (SigningAlg ?? "").Contains("pss", StringComparison.OrdinalIgnoreCase);
        public RSAEncryptionPadding Padding => !OaepPadding ? RSAEncryptionPadding.Pkcs1 : (OaepHash ?? "").Replace("-", "").ToLowerInvariant() switch
        {
            "sha1" => RSAEncryptionPadding.OaepSHA1, "sha384" => RSAEncryptionPadding.OaepSHA384, "sha512" => RSAEncryptionPadding.OaepSHA512, _ => RSAEncryptionPadding.OaepSHA256,
        };
        public T Typed<T>(T part) where T : MimeEntity
        {
            if (XPkcs7) part.ContentType.MediaSubtype = "x-" + part.ContentType.MediaSubtype;
            return part;
        }
    }

    public static MimeEntity Sign(MimeEntity content, X509Certificate2 cert, string hashAlg, bool opaque, SmimeOptions o = null, IEnumerable<X509Certificate2> chain = null)
    {
        if (cert?.HasPrivateKey != true) throw new CryptographicException("the signing certificate has no private key");
        o ??= new(null, false, null);
        var inner = Canonical(content, out var bytes);
        var cms = new SignedCms(new ContentInfo(bytes), !opaque);
        var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, cert) { DigestAlgorithm = HashOid(hashAlg), IncludeOption = X509IncludeOption.EndCertOnly };
        if (o.Pss && cert.GetRSAPublicKey() != null) signer.SignaturePadding = RSASignaturePadding.Pss;
        signer.SignedAttributes.Add(new Pkcs9SigningTime());
        if (chain != null) signer.Certificates.AddRange(chain.ToArray());
        cms.ComputeSignature(signer);
        if (opaque) return o.Typed(new ApplicationPkcs7Mime(SecureMimeType.SignedData, new MemoryStream(cms.Encode())));
        var sig = o.Typed(new ApplicationPkcs7Signature(new MemoryStream(cms.Encode())));
        var signed = new Multipart("signed") { inner, sig };
        signed.ContentType.Parameters["protocol"] = sig.ContentType.MimeType;
        signed.ContentType.Parameters["micalg"] = (hashAlg ?? "sha256").ToLowerInvariant().Replace("sha", "sha-").Replace("--", "-");
        return signed;
    }

    public static bool IsSignedEntity(MimeEntity e) =>
        e.ContentType.IsMimeType("multipart", "signed") || e is ApplicationPkcs7Mime { SecureMimeType: SecureMimeType.SignedData or SecureMimeType.CompressedData };

    public static bool IsEncryptedEntity(MimeEntity e) => e is ApplicationPkcs7Mime { SecureMimeType: SecureMimeType.EnvelopedData };

    /// <summary>Checks a signed entity: the content inside, its signers, and whether every signature holds.</summary>
    public static MimeEntity CheckSigned(MimeEntity e, List<X509Certificate2> signers, out bool valid, List<System.DateTime?> times = null,
        List<X509Certificate2> seen = null, IEnumerable<X509Certificate2> extra = null)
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
        // A signature that carries no certificate is checked against the certificates given (SetVerifyCert).
        var extraStore = new X509Certificate2Collection((extra ?? Enumerable.Empty<X509Certificate2>()).ToArray());
        seen?.AddRange(cms.Certificates.Cast<X509Certificate2>());
        foreach (var si in cms.SignerInfos.Cast<SignerInfo>())
        {
            var c = si.Certificate ?? extraStore.Cast<X509Certificate2>().FirstOrDefault(x => si.SignerIdentifier.Value is X509IssuerSerial s
                ? s.SerialNumber.Equals(x.SerialNumber, StringComparison.OrdinalIgnoreCase) : si.SignerIdentifier.Value is string ski && ski == SubjectKeyId(x));
            if (c == null) continue;
            signers.Add(c);
            times?.Add(si.SignedAttributes.Cast<CryptographicAttributeObject>().SelectMany(a => a.Values.Cast<AsnEncodedData>())
                .OfType<Pkcs9SigningTime>().Select(t => (System.DateTime?)t.SigningTime.ToUniversalTime()).FirstOrDefault());
        }
        try { cms.CheckSignature(extraStore, true); valid = true; }
        catch (CryptographicException) { valid = false; }
        return content;
    }

    static Oid CipherOid(string alg, int keyLength) => (alg ?? "aes").ToLowerInvariant() switch
    {
        "3des" or "des3" or "des-ede3" => new Oid("1.2.840.113549.3.7"),
        _ => new Oid(keyLength switch { 256 => "2.16.840.1.101.3.4.1.42", 192 => "2.16.840.1.101.3.4.1.22", _ => "2.16.840.1.101.3.4.1.2" }),
    };

    static string SubjectKeyId(X509Certificate2 c) => c.Extensions.OfType<X509SubjectKeyIdentifierExtension>().FirstOrDefault()?.SubjectKeyIdentifier;

    public static MimeEntity Encrypt(MimeEntity content, IEnumerable<X509Certificate2> certs, string alg, int keyLength, SmimeOptions o = null)
    {
        o ??= new(null, false, null);
        var recipients = new CmsRecipientCollection();
        foreach (var c in certs)
            recipients.Add(c.GetRSAPublicKey() != null ? new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, c, o.Padding) : new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, c));
        if (recipients.Count == 0) throw new CryptographicException("no encryption certificate was given");
        Canonical(content, out var bytes);
        var env = new EnvelopedCms(new ContentInfo(bytes), new AlgorithmIdentifier(CipherOid(alg, keyLength)));
        env.Encrypt(recipients);
        return o.Typed(new ApplicationPkcs7Mime(SecureMimeType.EnvelopedData, new MemoryStream(env.Encode())));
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

    public static X509Certificate2 WithKey(Cert cert, PrivateKey key) => Pki.WithKey(cert.X509, key?.Key);

    /// <summary>
    /// Replaces this entity by f(content), the non-content headers moved to the outer entity (transferHeaders)
    /// or left in the content, the outer entity then keeping only MIME-Version of them.
    /// </summary>
    bool Wrap(Func<MimeEntity, MimeEntity> f, bool transferHeaders = true)
    {
        var content = MimeEntity.Load(new MemoryStream(Bytes()));
        if (transferHeaders) foreach (var h in content.Headers.Where(h => !h.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase)).ToList()) content.Headers.Remove(h);
        Replace(f(content));
        if (!transferHeaders) foreach (var h in Ent.Headers.Where(h => !h.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) && h.Id != HeaderId.MimeVersion).ToList()) Ent.Headers.Remove(h);
        return true;
    }

    bool Unwrapped(MimeEntity inner)
    {
        Replace(inner);
        return true;
    }

    public bool AddDetachedSignature(Cert cert) => Wrap(c => Sign(c, cert.X509, SigningHashAlg, false, Opts));
    public bool AddDetachedSignature2(Cert cert, bool transferHeaderFields) => Wrap(c => Sign(c, cert.X509, SigningHashAlg, false, Opts), transferHeaderFields);
    public bool AddDetachedSignaturePk(Cert cert, PrivateKey privateKey) => Wrap(c => Sign(c, WithKey(cert, privateKey), SigningHashAlg, false, Opts));
    public bool AddDetachedSignaturePk2(Cert cert, PrivateKey privateKey, bool transferHeaderFields) => Wrap(c => Sign(c, WithKey(cert, privateKey), SigningHashAlg, false, Opts), transferHeaderFields);
    public bool ConvertToSigned(Cert cert) => Wrap(c => Sign(c, cert.X509, SigningHashAlg, true, Opts));
    public bool ConvertToSignedPk(Cert cert, PrivateKey privateKey) => Wrap(c => Sign(c, WithKey(cert, privateKey), SigningHashAlg, true, Opts));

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
        var content = Checked(Ent, out var valid);
        Unwrapped(content);
        return valid || Fail("the signature does not match the content");
    }

    /// <summary>Checks one signed entity, keeping its signers and their details for LastJsonData.</summary>
    MimeEntity Checked(MimeEntity e, out bool valid)
    {
        var content = CheckSigned(e, signerCerts, out valid, signingTimes, seenCerts, verifyCerts.Concat(vault?.Certs ?? new()));
        var signers = new System.Text.Json.Nodes.JsonArray();
        for (int i = 0; i < signerCerts.Count; i++)
            signers.Add(new System.Text.Json.Nodes.JsonObject
            {
                ["subject"] = signerCerts[i].Subject, ["issuer"] = signerCerts[i].Issuer, ["serial"] = signerCerts[i].SerialNumber,
                ["signingTime"] = signingTimes[i]?.ToString("o"),
            });
        lastJson = new() { ["signatureValid"] = valid, ["signers"] = signers };
        return content;
    }

    public JsonObject LastJsonData() => lastJson == null ? Fail<JsonObject>("no method has left JSON details yet") : new JsonObject { Obj = (System.Text.Json.Nodes.JsonObject)lastJson.DeepClone() };

    public bool SetVerifyCert(Cert cert) { verifyCerts.Add(cert.X509); return true; }
    public bool UseCertVault(XmlCertVault v) { vault = v; return true; }
    public Cert GetEncryptCert(int index) => index >= 0 && index < encryptCerts.Count ? new Cert { ClassName = "Cert", X509 = encryptCerts[index] } : Fail<Cert>("no encryption certificate " + index);

    /// <summary>The issuer of cert among the certificates this object has seen, its vault and the trusted roots.</summary>
    public Cert FindIssuer(Cert cert) => Issuer(cert, signerCerts.Concat(seenCerts).Concat(encryptCerts).Concat(decryptCerts).Concat(verifyCerts), vault, this);

    public static Cert Issuer(Cert cert, IEnumerable<X509Certificate2> known, XmlCertVault vault, NObj caller)
    {
        var c = Cert.Of(cert.X509, known);
        c.Vault = vault ?? cert.Vault;
        var issuer = c.FindIssuer();
        if (issuer == null) caller.LastErrorText = caller.ClassName + ": " + c.LastErrorText;
        else issuer.ClassName = "Cert";
        return issuer;
    }

    public Cert GetSignerCert(int index) =>
        index >= 0 && index < signerCerts.Count ? new Cert { ClassName = "Cert", X509 = signerCerts[index] } : Fail<Cert>("no signer certificate " + index);

    public CertChain GetSignerCertChain(int index) => GetSignerCert(index)?.GetCertChain();
    public bool HasSignatureSigningTime(int index) => index >= 0 && index < signingTimes.Count && signingTimes[index] != null;
    public string GetSignatureSigningTimeStr(int index) =>
        HasSignatureSigningTime(index) ? MimeKit.Utils.DateUtils.FormatDate(new DateTimeOffset(signingTimes[index].Value)) : Fail<string>("signature " + index + " has no signing time");

    public bool Encrypt(Cert cert) => Wrap(c => Encrypt(c, new[] { cert.X509 }, Pkcs7CryptAlg, Pkcs7KeyLength, Opts));
    public bool AddEncryptCert(Cert cert) { encryptCerts.Add(cert.X509); return true; }
    public void ClearEncryptCerts() => encryptCerts.Clear();
    public bool EncryptN() => Wrap(c => Encrypt(c, encryptCerts, Pkcs7CryptAlg, Pkcs7KeyLength, Opts));

    public bool AddDecryptCert(Cert cert) { decryptCerts.Add(cert.X509); return true; }
    public bool AddPfxSourceData(byte[] pfxFileData, string pfxPassword) { decryptCerts.AddRange(LoadPfx(pfxFileData, pfxPassword)); return true; }
    public bool AddPfxSourceFile(string pfxFilePath, string password) =>
        File.Exists(pfxFilePath) ? AddPfxSourceData(File.ReadAllBytes(pfxFilePath), password) : Fail("file not found: " + pfxFilePath);

    bool DecryptWith(IEnumerable<X509Certificate2> certs)
    {
        if (!IsEncrypted()) return Fail("the MIME is not encrypted");
        var inner = Decrypt(Ent, certs.Concat(vault?.Certs ?? new()), out _);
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
        return Open(this, ref ok) && (ok || Fail("a signature does not match its content"));
    }

    /// <summary>Opens the layers of m, and with UnwrapExtras the parts inside it, in place; false when one can't be decrypted.</summary>
    bool Open(Mime m, ref bool ok)
    {
        while (m.IsSigned() || m.IsEncrypted())
        {
            if (m.IsEncrypted())
            {
                m.vault = vault;
                if (!m.DecryptWith(decryptCerts)) { LastErrorText = m.LastErrorText; return false; }
                continue;
            }
            m.Unwrapped(Checked(m.Ent, out var valid));
            ok &= valid;
        }
        if (UnwrapExtras && m.Ent is Multipart mp)
            for (int i = 0; i < mp.Count; i++)
                if (!Open(new Mime { ClassName = "Mime", Ent = mp[i], Parent = mp }, ref ok)) return false;
        return true;
    }
}
