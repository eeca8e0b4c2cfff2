// Stand-in for the native library cyviLin-9_5_0: Rsa, key generation and import/export, PKCS#1 v1.5
// and OAEP encryption, signatures over data and hashes, and OpenSSL-style raw signing. .NET does the
// work; BouncyCastle does the private-key "encrypt" and public-key "decrypt" (PKCS#1 type 1) that
// .NET has no call for.
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;

namespace Native.Classes;

public partial class Rsa : NObj
{
    RSA key;

    public string Charset { get; set; } = "utf-8";
    public string EncodingMode { get; set; } = "base64";
    public bool LittleEndian { get; set; }
    public bool NoUnpad { get; set; }
    public bool OaepPadding { get; set; }
    public string OaepHash { get; set; } = "sha1";
    public int NumBits => key?.KeySize ?? 0;

    string Enc(byte[] b) => b == null ? null : Codec.Encode(b, EncodingMode);
    byte[] Dec(string s) => Codec.Decode(s, EncodingMode);
    byte[] Str(string s) => Codec.Charset(Charset).GetBytes(s ?? "");
    string Text(byte[] b) => b == null ? null : Codec.Charset(Charset).GetString(b);
    static bool Out(ByteData o, byte[] b) { if (b == null) return false; o.Data = b; return true; }
    byte[] Order(byte[] b) => b != null && LittleEndian ? b.Reverse().ToArray() : b;

    RSA Need(bool priv)
    {
        if (key == null) throw new CryptographicException("no RSA key is loaded");
        if (priv && !Keys.HasPrivate(key)) throw new CryptographicException("the loaded key is public only");
        return key;
    }

    public bool GenerateKey(int numBits) { key = RSA.Create(numBits); return true; }

    bool Import(AsymmetricAlgorithm k, bool priv)
    {
        if (k is not RSA r) return Fail("not an RSA key");
        if (priv && !Keys.HasPrivate(r)) return Fail("the key holds no private part");
        key = priv ? r : (RSA)Keys.PublicOf(r);
        return true;
    }

    public bool ImportPublicKey(string xmlKey) => Import(Keys.FromText(xmlKey, false), false);
    public bool ImportPrivateKey(string xmlKey) => Import(Keys.FromText(xmlKey, true), true);
    public bool ImportPublicKeyObj(PublicKey key) => Import(key?.Key, false);
    public bool ImportPrivateKeyObj(PrivateKey key) => Import(key?.Key, true);
    public string ExportPublicKey() => Keys.ToXml(Need(false), false);
    public string ExportPrivateKey() => Keys.ToXml(Need(true), true);
    public PublicKey ExportPublicKeyObj() => new PublicKey { Key = Keys.PublicOf(Need(false)) };
    public PrivateKey ExportPrivateKeyObj() => new PrivateKey { Key = Keys.FromPkcs8(Need(true).ExportPkcs8PrivateKey()) };

    public bool VerifyPrivateKey(string xml)
    {
        var r = (RSA)Keys.FromXml(xml);
        var p = r.ExportParameters(true);
        var n = new System.Numerics.BigInteger(p.Modulus, true, true);
        var pq = new System.Numerics.BigInteger(p.P, true, true) * new System.Numerics.BigInteger(p.Q, true, true);
        return n == pq || Fail("the modulus is not the product of the primes");
    }

    /// <summary>A .snk file (a CryptoAPI private key blob) as RSA key XML.</summary>
    public string SnkToXml(string filename)
    {
        using var csp = new RSACryptoServiceProvider();
        csp.ImportCspBlob(File.ReadAllBytes(filename));
        return csp.ToXmlString(true);
    }

    // ---- encryption ----

    RSAEncryptionPadding Padding() => OaepPadding ? RSAEncryptionPadding.CreateOaep(Keys.HashName(OaepHash)) : RSAEncryptionPadding.Pkcs1;

    /// <summary>PKCS#1 type 1 with the private key, or its reverse with the public key.</summary>
    byte[] Type1(byte[] data, bool encrypt)
    {
        var e = new Pkcs1Encoding(new RsaEngine());
        var bc = encrypt ? PrivateKeyFactory.CreateKey(Need(true).ExportPkcs8PrivateKey()) : PublicKeyFactory.CreateKey(Need(false).ExportSubjectPublicKeyInfo());
        e.Init(encrypt, bc);
        try { return e.ProcessBlock(data, 0, data.Length); }
        catch (Org.BouncyCastle.Crypto.InvalidCipherTextException x) { throw new CryptographicException(x.Message); }
    }

    byte[] Encrypt(byte[] data, bool usePriv) => Order(usePriv ? Type1(data, true) : Need(false).Encrypt(data, Padding()));
    byte[] Decrypt(byte[] data, bool usePriv) { data = Order(data); return usePriv ? Need(true).Decrypt(data, Padding()) : Type1(data, false); }

    public bool EncryptBytes(byte[] binaryData, bool usePrivateKey, ByteData outData) => Out(outData, Encrypt(binaryData, usePrivateKey));
    public string EncryptBytesENC(byte[] data, bool bUsePrivateKey) => Enc(Encrypt(data, bUsePrivateKey));
    public bool EncryptString(string stringToEncrypt, bool usePrivateKey, ByteData outData) => Out(outData, Encrypt(Str(stringToEncrypt), usePrivateKey));
    public string EncryptStringENC(string str, bool bUsePrivateKey) => Enc(Encrypt(Str(str), bUsePrivateKey));
    public bool DecryptBytes(byte[] inData, bool usePrivateKey, ByteData outData) => Out(outData, Decrypt(inData, usePrivateKey));
    public bool DecryptBytesENC(string str, bool bUsePrivateKey, ByteData outData) => Out(outData, Decrypt(Dec(str), bUsePrivateKey));
    public string DecryptString(byte[] binarySig, bool usePrivateKey) => Text(Decrypt(binarySig, usePrivateKey));
    public string DecryptStringENC(string encodedSig, bool usePrivateKey) => Text(Decrypt(Dec(encodedSig), usePrivateKey));

    // ---- signatures ----

    byte[] SignData(byte[] data, string alg) => Order(Need(true).SignData(data, Keys.HashName(alg), RSASignaturePadding.Pkcs1));
    byte[] SignHashed(byte[] hash, string alg) => Order(Need(true).SignHash(hash, Keys.HashName(alg), RSASignaturePadding.Pkcs1));
    bool VerifyData(byte[] data, string alg, byte[] sig) => Need(false).VerifyData(data, Order(sig), Keys.HashName(alg), RSASignaturePadding.Pkcs1) || Fail("the signature does not verify");
    bool VerifyHashed(byte[] hash, string alg, byte[] sig) => Need(false).VerifyHash(hash, Order(sig), Keys.HashName(alg), RSASignaturePadding.Pkcs1) || Fail("the signature does not verify");

    public bool SignBytes(byte[] binaryData, string hashAlgorithm, ByteData outData) => Out(outData, SignData(binaryData, hashAlgorithm));
    public string SignBytesENC(byte[] binaryData, string hashAlgorithm) => Enc(SignData(binaryData, hashAlgorithm));
    public bool SignString(string strToBeHashed, string hashAlgorithm, ByteData outData) => Out(outData, SignData(Str(strToBeHashed), hashAlgorithm));
    public string SignStringENC(string strToBeHashed, string hashAlgorithm) => Enc(SignData(Str(strToBeHashed), hashAlgorithm));
    public bool SignHash(byte[] hashBytes, string hashAlg, ByteData outData) => Out(outData, SignHashed(hashBytes, hashAlg));
    public string SignHashENC(string encodedHash, string hashAlg) => Enc(SignHashed(Dec(encodedHash), hashAlg));
    public bool VerifyBytes(byte[] originalData, string hashAlgorithm, byte[] signatureBytes) => VerifyData(originalData, hashAlgorithm, signatureBytes);
    public bool VerifyBytesENC(byte[] originalData, string hashAlgorithm, string encodedSig) => VerifyData(originalData, hashAlgorithm, Dec(encodedSig));
    public bool VerifyString(string originalString, string hashAlgorithm, byte[] binarySig) => VerifyData(Str(originalString), hashAlgorithm, binarySig);
    public bool VerifyStringENC(string originalString, string hashAlgorithm, string encodedSig) => VerifyData(Str(originalString), hashAlgorithm, Dec(encodedSig));
    public bool VerifyHash(byte[] hashBytes, string hashAlg, byte[] sigBytes) => VerifyHashed(hashBytes, hashAlg, sigBytes);
    public bool VerifyHashENC(string encodedHash, string hashAlg, string encodedSig) => VerifyHashed(Dec(encodedHash), hashAlg, Dec(encodedSig));

    // OpenSSL rsautl -sign / -verify: PKCS#1 type 1 over the raw data, no DigestInfo.
    public bool OpenSslSignBytes(byte[] data, ByteData outData) => Out(outData, Encrypt(data, true));
    public string OpenSslSignBytesENC(byte[] data) => Enc(Encrypt(data, true));
    public bool OpenSslSignString(string str, ByteData outData) => Out(outData, Encrypt(Str(str), true));
    public string OpenSslSignStringENC(string str) => Enc(Encrypt(Str(str), true));
    public bool OpenSslVerifyBytes(byte[] signature, ByteData outData) => Out(outData, Decrypt(signature, false));
    public bool OpenSslVerifyBytesENC(string str, ByteData outData) => Out(outData, Decrypt(Dec(str), false));
    public string OpenSslVerifyString(byte[] data) => Text(Decrypt(data, false));
    public string OpenSslVerifyStringENC(string str) => Text(Decrypt(Dec(str), false));
}
