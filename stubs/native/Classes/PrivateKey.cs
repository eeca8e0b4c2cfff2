// Stand-in for the native library cyviLin-9_5_0: PrivateKey, an RSA, EC or DSA private key held as
// the .NET algorithm object, loaded from and exported to PEM, DER, XML and JWK (forms in Keys.cs).
using System.Security.Cryptography;

namespace Native.Classes;

public partial class PrivateKey : NObj
{
    public AsymmetricAlgorithm Key;

    public string Pkcs8EncryptAlg { get; set; } = "aes256";
    public string KeyType => Key == null ? "none" : Keys.KeyType(Key);
    public int BitLength => Key?.KeySize ?? 0;

    bool Set(Func<AsymmetricAlgorithm> load)
    {
        // Exceptions from load pass straight out, so a file that can't be read throws from
        // File.ReadAllText or ReadAllBytes; the native class reports every failure as false with
        // LastErrorText instead of throwing.
        var k = load();
        if (!Keys.HasPrivate(k)) return Fail("the key holds no private part");
        Key = k;
        return true;
    }

    bool Has() => Key != null || Fail("no private key is loaded");

    public bool LoadPem(string str) => Set(() => Keys.PrivateFromPem(str, ""));
    public bool LoadPemFile(string path) => Set(() => Keys.PrivateFromPem(File.ReadAllText(path), ""));
    public bool LoadEncryptedPem(string pemStr, string password) => Set(() => Keys.PrivateFromPem(pemStr, password));
    public bool LoadEncryptedPemFile(string path, string password) => Set(() => Keys.PrivateFromPem(File.ReadAllText(path), password));
    public bool LoadPkcs8(byte[] data) => Set(() => Keys.FromPkcs8(data));
    public bool LoadPkcs8File(string path) => Set(() => Keys.FromPkcs8(File.ReadAllBytes(path)));
    public bool LoadPkcs1(byte[] data) => Set(() => Keys.PrivateFromDer(data));
    public bool LoadPkcs1File(string path) => Set(() => Keys.PrivateFromDer(File.ReadAllBytes(path)));
    public bool LoadRsaDer(byte[] data) => Set(() => Keys.PrivateFromDer(data));
    public bool LoadRsaDerFile(string path) => Set(() => Keys.PrivateFromDer(File.ReadAllBytes(path)));
    public bool LoadPkcs8Encrypted(byte[] data, string password) => Set(() => Keys.FromEncryptedPkcs8(data, password));
    public bool LoadPkcs8EncryptedFile(string path, string password) => Set(() => Keys.FromEncryptedPkcs8(File.ReadAllBytes(path), password));
    public bool LoadJwk(string jsonStr) => Set(() => Keys.FromJwk(jsonStr));
    public bool LoadXml(string xml) => Set(() => Keys.FromXml(xml));
    public bool LoadXmlFile(string path) => Set(() => Keys.FromXml(File.ReadAllText(path)));

    public bool GetPkcs1(ByteData outData) { if (!Has()) return false; outData.Data = Keys.Pkcs1(Key); return true; }
    public bool GetRsaDer(ByteData outData) => GetPkcs1(outData);
    public bool GetPkcs8(ByteData outData) { if (!Has()) return false; outData.Data = Key.ExportPkcs8PrivateKey(); return true; }
    public bool GetPkcs8Encrypted(string password, ByteData outData) { if (!Has()) return false; outData.Data = Keys.EncryptedPkcs8(Key, password, Pkcs8EncryptAlg); return true; }

    public string GetPkcs1ENC(string encoding) => Has() ? Codec.Encode(Keys.Pkcs1(Key), encoding) : null;
    public string GetPkcs8ENC(string encoding) => Has() ? Codec.Encode(Key.ExportPkcs8PrivateKey(), encoding) : null;
    public string GetPkcs8EncryptedENC(string encoding, string password) => Has() ? Codec.Encode(Keys.EncryptedPkcs8(Key, password, Pkcs8EncryptAlg), encoding) : null;
    public string GetPkcs1Pem() => Has() ? Keys.Pem(Keys.Pkcs1Label(Key), Keys.Pkcs1(Key)) : null;
    public string GetRsaPem() => GetPkcs1Pem();
    public string GetPkcs8Pem() => Has() ? Keys.Pem("PRIVATE KEY", Key.ExportPkcs8PrivateKey()) : null;
    public string GetPkcs8EncryptedPem(string password) => Has() ? Keys.Pem("ENCRYPTED PRIVATE KEY", Keys.EncryptedPkcs8(Key, password, Pkcs8EncryptAlg)) : null;
    public string GetXml() => Has() ? Keys.ToXml(Key, true) : null;
    public string GetJwk() => Has() ? Keys.ToJwk(Key, true) : null;
    public string GetJwkThumbprint(string hashAlg) => Has() ? Keys.JwkThumbprint(Key, hashAlg) : null;
    public PublicKey GetPublicKey() => Has() ? new PublicKey { Key = Keys.PublicOf(Key) } : null;

    /// <summary>
    /// A failed write throws out of the Save... methods here, rather than giving false as the
    /// native class does.
    /// </summary>
    bool Save(string path, byte[] data) { File.WriteAllBytes(path, data); return true; }
    bool Save(string path, string text) { if (text == null) return false; File.WriteAllText(path, text); return true; }

    public bool SavePemFile(string path) => Save(path, GetPkcs8Pem());
    public bool SavePkcs8PemFile(string path) => Save(path, GetPkcs8Pem());
    public bool SaveRsaPemFile(string path) => Save(path, GetPkcs1Pem());
    public bool SavePkcs8EncryptedPemFile(string password, string path) => Save(path, GetPkcs8EncryptedPem(password));
    public bool SaveXmlFile(string path) => Save(path, GetXml());
    public bool SavePkcs1File(string path) => Has() && Save(path, Keys.Pkcs1(Key));
    public bool SaveRsaDerFile(string path) => SavePkcs1File(path);
    public bool SavePkcs8File(string path) => Has() && Save(path, Key.ExportPkcs8PrivateKey());
    public bool SavePkcs8EncryptedFile(string password, string path) => Has() && Save(path, Keys.EncryptedPkcs8(Key, password, Pkcs8EncryptAlg));
}
