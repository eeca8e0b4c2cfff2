// Stand-in for the native library cyviLin-9_5_0: Dsa, key generation (fresh or from given
// parameters), DER/PEM/XML import and export, explicit hex parts, and signing and verifying a
// precomputed hash. .NET does the work; BouncyCastle writes the legacy encrypted PEM.
using System.Formats.Asn1;
using System.Numerics;
using System.Security.Cryptography;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace Native.Classes;

public partial class Dsa : NObj
{
    DSA key;

    public int GroupSize { get; set; } = 160;
    public byte[] Hash { get; set; } = Array.Empty<byte>();
    public byte[] Signature { get; set; } = Array.Empty<byte>();

    public void GetHash(ByteData o) => o.Data = Hash;
    public void GetSignature(ByteData o) => o.Data = Signature;

    DSA Need(bool priv)
    {
        if (key == null) throw new CryptographicException("no DSA key is loaded");
        if (priv && !Keys.HasPrivate(key)) throw new CryptographicException("the loaded key is public only");
        return key;
    }

    DSAParameters Par(bool priv = false) => Need(priv).ExportParameters(priv);
    public string HexP => key == null ? "" : Convert.ToHexString(Par().P);
    public string HexQ => key == null ? "" : Convert.ToHexString(Par().Q);
    public string HexG => key == null ? "" : Convert.ToHexString(Par().G);
    public string HexY => key == null ? "" : Convert.ToHexString(Par().Y);
    public string HexX => key == null || !Keys.HasPrivate(key) ? "" : Convert.ToHexString(Par(true).X);

    bool Set(AsymmetricAlgorithm k, bool priv)
    {
        if (k is not DSA d) return Fail("not a DSA key");
        if (priv && !Keys.HasPrivate(d)) return Fail("the key holds no private part");
        key = d;
        GroupSize = d.ExportParameters(false).Q.Length * 8;
        return true;
    }

    public bool GenKey(int numBits) => Set(DSA.Create(numBits), true);
    public bool FromDer(byte[] derData) => Set(Keys.PrivateFromDer(derData), true);
    public bool FromDerFile(string path) => FromDer(File.ReadAllBytes(path));
    public bool FromPem(string pemData) => Set(Keys.PrivateFromPem(pemData, ""), true);
    public bool FromEncryptedPem(string password, string pemData) => Set(Keys.PrivateFromPem(pemData, password), true);
    public bool FromPublicDer(byte[] derData) => Set(Keys.PublicFromDer(derData), false);
    public bool FromPublicDerFile(string path) => FromPublicDer(File.ReadAllBytes(path));
    public bool FromPublicPem(string pemData) => Set(Keys.PublicFromPem(pemData), false);
    public bool FromXml(string xmlKey) => Set(Keys.FromXml(xmlKey), false);

    public bool ToDer(ByteData o) { o.Data = Keys.Pkcs1(Need(true)); return true; }
    public bool ToDerFile(string path) { File.WriteAllBytes(path, Keys.Pkcs1(Need(true))); return true; }
    public string ToPem() => Keys.Pem("DSA PRIVATE KEY", Keys.Pkcs1(Need(true)));
    public bool ToPublicDer(ByteData o) { o.Data = Need(false).ExportSubjectPublicKeyInfo(); return true; }
    public bool ToPublicDerFile(string path) { File.WriteAllBytes(path, Need(false).ExportSubjectPublicKeyInfo()); return true; }
    public string ToPublicPem() => Keys.Pem("PUBLIC KEY", Need(false).ExportSubjectPublicKeyInfo());
    public string ToXml(bool bPublicOnly) => Keys.ToXml(Need(!bPublicOnly), !bPublicOnly);

    public string ToEncryptedPem(string password)
    {
        var sw = new StringWriter();
        var w = new PemWriter(sw);
        w.WriteObject(new MiscPemGenerator(PrivateKeyFactory.CreateKey(Need(true).ExportPkcs8PrivateKey()), "AES-128-CBC", (password ?? "").ToCharArray(), new SecureRandom()));
        w.Writer.Flush();
        return sw.ToString();
    }

    static byte[] UnsignedBytes(BigInteger v) => v.ToByteArray(true, true);
    static BigInteger N(string hex) => new(Convert.FromHexString(hex.Trim()), true, true);
    static byte[] Pad(byte[] b, int len) => b.Length >= len ? b : new byte[len - b.Length].Concat(b).ToArray();

    bool Explicit(string pHex, string qHex, string gHex, string xHex, string yHex)
    {
        BigInteger p = N(pHex), q = N(qHex), g = N(gHex);
        var x = xHex == null ? BigInteger.Zero : N(xHex);
        var y = xHex == null ? N(yHex) : BigInteger.ModPow(g, x, p);
        int pl = UnsignedBytes(p).Length, ql = UnsignedBytes(q).Length;
        var d = DSA.Create();
        d.ImportParameters(new DSAParameters { P = UnsignedBytes(p), Q = UnsignedBytes(q), G = Pad(UnsignedBytes(g), pl), Y = Pad(UnsignedBytes(y), pl), X = xHex == null ? null : Pad(UnsignedBytes(x), ql) });
        return Set(d, xHex != null);
    }

    public bool SetKeyExplicit(int groupSizeInBytes, string pHex, string qHex, string gHex, string xHex) => Explicit(pHex, qHex, gHex, xHex, null);
    public bool SetPubKeyExplicit(int groupSizeInBytes, string pHex, string qHex, string gHex, string yHex) => Explicit(pHex, qHex, gHex, null, yHex);

    /// <summary>A new key in the group of a DER "Dss-Parms" (SEQUENCE of p, q, g).</summary>
    public bool GenKeyFromParamsDer(byte[] derBytes)
    {
        var seq = new AsnReader(derBytes, AsnEncodingRules.DER).ReadSequence();
        BigInteger p = new(seq.ReadIntegerBytes().Span, true, true), q = new(seq.ReadIntegerBytes().Span, true, true), g = new(seq.ReadIntegerBytes().Span, true, true);
        BigInteger x;
        do x = new BigInteger(RandomNumberGenerator.GetBytes(UnsignedBytes(q).Length), true, true) % q; while (x < 1);
        return Explicit(Convert.ToHexString(UnsignedBytes(p)), Convert.ToHexString(UnsignedBytes(q)), Convert.ToHexString(UnsignedBytes(g)), Convert.ToHexString(UnsignedBytes(x)), null);
    }

    public bool GenKeyFromParamsDerFile(string path) => GenKeyFromParamsDer(File.ReadAllBytes(path));
    public bool GenKeyFromParamsPem(string pem) => GenKeyFromParamsDer(PemEncoding.TryFind(pem, out var f) ? Convert.FromBase64String(pem[f.Base64Data]) : throw new CryptographicException("no PEM block found"));
    public bool GenKeyFromParamsPemFile(string path) => GenKeyFromParamsPem(File.ReadAllText(path));

    public bool SetEncodedHash(string encoding, string encodedHash) { Hash = Codec.Decode(encodedHash, encoding); return true; }
    public string GetEncodedHash(string encoding) => Codec.Encode(Hash, encoding);
    public bool SetEncodedSignature(string encoding, string encodedSig) { Signature = Codec.Decode(encodedSig, encoding); return true; }
    public string GetEncodedSignature(string encoding) => Codec.Encode(Signature, encoding);

    public bool SetEncodedSignatureRS(string encoding, string encodedR, string encodedS)
    {
        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            w.WriteIntegerUnsigned(Keys.Unsigned(Codec.Decode(encodedR, encoding)));
            w.WriteIntegerUnsigned(Keys.Unsigned(Codec.Decode(encodedS, encoding)));
        }
        Signature = w.Encode();
        return true;
    }

    /// <summary>Signs Hash (cut to the size of Q, as FIPS 186 does) into a DER signature.</summary>
    public bool SignHash()
    {
        if (Hash.Length == 0) return Fail("no hash is set");
        Signature = Need(true).CreateSignature(Fit(Hash), DSASignatureFormat.Rfc3279DerSequence);
        return true;
    }

    byte[] Fit(byte[] h) { int q = Par().Q.Length; return h.Length > q ? h[..q] : h; }

    public bool Verify()
    {
        if (Hash.Length == 0 || Signature.Length == 0) return Fail("the hash or the signature is not set");
        return Need(false).VerifySignature(Fit(Hash), Signature, DSASignatureFormat.Rfc3279DerSequence) || Fail("the signature does not verify");
    }

    public bool VerifyKey()
    {
        var p = Par(Keys.HasPrivate(Need(false)));
        BigInteger P = new(p.P, true, true), Q = new(p.Q, true, true), G = new(p.G, true, true), Y = new(p.Y, true, true);
        if ((P - 1) % Q != 0 || BigInteger.ModPow(G, Q, P) != 1 || BigInteger.ModPow(Y, Q, P) != 1) return Fail("the key's group is inconsistent");
        if (p.X != null && BigInteger.ModPow(G, new BigInteger(p.X, true, true), P) != Y) return Fail("Y does not match X");
        return true;
    }

    public string LoadText(string path) => File.ReadAllText(path);
    public bool SaveText(string strToSave, string path) { File.WriteAllText(path, strToSave); return true; }
}
