// Stand-in for the native library cyviLin-9_5_0: PublicKey, an RSA, EC or DSA public key held as
// the .NET algorithm object, loaded from and exported to PEM, DER, XML and JWK (forms in Keys.cs).
using System.Security.Cryptography;

namespace Native.Classes;

public partial class PublicKey : NObj
{
    public AsymmetricAlgorithm Key;

    public string KeyType => Key == null ? "none" : Keys.KeyType(Key);
    public int KeySize => Key?.KeySize ?? 0;

    bool Set(Func<AsymmetricAlgorithm> load)
    {
        var k = load();
        Key = Keys.HasPrivate(k) ? Keys.PublicOf(k) : k;
        // Every load counts as a success once load returns, and a failed File.ReadAllText or
        // ReadAllBytes throws; the native class returns false with LastErrorText for such input.
        return true;
    }

    bool Has() => Key != null || Fail("no public key is loaded");

    public bool LoadFromString(string keyString) => Set(() => Keys.FromText(keyString, false));
    public bool LoadBase64(string keyStr) => Set(() => Keys.PublicFromDer(Convert.FromBase64String(keyStr.Trim())));
    public bool LoadFromBinary(byte[] keyBytes) => Set(() => Keys.PublicFromDer(keyBytes));
    public bool LoadFromFile(string path) => Set(() => Keys.FromFile(path, false));
    public bool LoadOpenSslDer(byte[] data) => Set(() => Keys.PublicFromDer(data));
    public bool LoadOpenSslDerFile(string path) => Set(() => Keys.PublicFromDer(File.ReadAllBytes(path)));
    public bool LoadOpenSslPem(string str) => Set(() => Keys.PublicFromPem(str));
    public bool LoadOpenSslPemFile(string path) => Set(() => Keys.PublicFromPem(File.ReadAllText(path)));
    public bool LoadPkcs1Pem(string str) => Set(() => Keys.PublicFromPem(str));
    public bool LoadRsaDer(byte[] data) => Set(() => Keys.PublicFromDer(data));
    public bool LoadRsaDerFile(string path) => Set(() => Keys.PublicFromDer(File.ReadAllBytes(path)));
    public bool LoadXml(string xml) => Set(() => Keys.FromXml(xml));
    public bool LoadXmlFile(string path) => Set(() => Keys.FromXml(File.ReadAllText(path)));

    byte[] Der(bool preferPkcs1) => preferPkcs1 && Key is RSA r ? r.ExportRSAPublicKey() : Key.ExportSubjectPublicKeyInfo();

    public bool GetDer(bool preferPkcs1, ByteData outData) { if (!Has()) return false; outData.Data = Der(preferPkcs1); return true; }
    public bool GetOpenSslDer(ByteData outData) => GetDer(false, outData);
    public bool GetRsaDer(ByteData outData) => GetDer(true, outData);
    public string GetEncoded(bool preferPkcs1, string encoding) => Has() ? Codec.Encode(Der(preferPkcs1), encoding) : null;
    public string GetPkcs1ENC(string encoding) => GetEncoded(true, encoding);
    public string GetPkcs8ENC(string encoding) => GetEncoded(false, encoding);
    public string GetPem(bool preferPkcs1) => Has() ? Keys.Pem(preferPkcs1 && Key is RSA ? "RSA PUBLIC KEY" : "PUBLIC KEY", Der(preferPkcs1)) : null;
    public string GetOpenSslPem() => GetPem(false);
    public string GetXml() => Has() ? Keys.ToXml(Key, false) : null;
    public string GetJwk() => Has() ? Keys.ToJwk(Key, false) : null;
    public string GetJwkThumbprint(string hashAlg) => Has() ? Keys.JwkThumbprint(Key, hashAlg) : null;

    bool Save(string path, byte[] data) { if (data == null) return false; File.WriteAllBytes(path, data); return true; }

    public bool SavePemFile(bool preferPkcs1, string path) { var s = GetPem(preferPkcs1); if (s == null) return false; File.WriteAllText(path, s); return true; }
    public bool SaveOpenSslPemFile(string path) => SavePemFile(false, path);
    public bool SaveXmlFile(string path) { var s = GetXml(); if (s == null) return false; File.WriteAllText(path, s); return true; }
    public bool SaveDerFile(bool preferPkcs1, string path) => Has() && Save(path, Der(preferPkcs1));
    public bool SaveOpenSslDerFile(string path) => SaveDerFile(false, path);
    public bool SaveRsaDerFile(string path) => SaveDerFile(true, path);
}
