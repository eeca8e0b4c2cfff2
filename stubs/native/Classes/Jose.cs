// Stand-in for the native library cyviLin-9_5_0: the JOSE plumbing shared by Jwt, Jws and Jwe —
// base64url, the JWS signature algorithms (HS*, RS*, PS*, ES*) and the JWE key management and
// content encryption algorithms, on .NET crypto (AES key wrap from BouncyCastle).
using System.Security.Cryptography;
using System.Text;
using Json = System.Text.Json.Nodes;

namespace Native.Classes;

internal static class Jose
{
    public static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    public static string B64(string s) => B64(Encoding.UTF8.GetBytes(s));
    public static byte[] Unb64(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
    }

    public static Json.JsonObject Parse(string json) => Json.JsonNode.Parse(json) as Json.JsonObject ?? throw new FormatException("not a JSON object");

    static HashAlgorithmName Hash(string alg) => alg[^3..] switch
    {
        "256" => HashAlgorithmName.SHA256,
        "384" => HashAlgorithmName.SHA384,
        "512" => HashAlgorithmName.SHA512,
        _ => throw new CryptographicException("unsupported alg " + alg),
    };

    /// <summary>Signs the JWS signing input with a MAC key (HS*) or a private key (RS*, PS*, ES*).</summary>
    public static byte[] Sign(string alg, byte[] input, byte[] macKey, AsymmetricAlgorithm key)
    {
        alg ??= "";
        if (alg.StartsWith("HS"))
        {
            if (macKey == null) throw new CryptographicException("alg " + alg + " needs a MAC key");
            return CryptographicOperations.HmacData(Hash(alg), macKey, input);
        }
        return (alg[..2], key) switch
        {
            ("RS", RSA r) => r.SignData(input, Hash(alg), RSASignaturePadding.Pkcs1),
            ("PS", RSA r) => r.SignData(input, Hash(alg), RSASignaturePadding.Pss),
            ("ES", ECDsa e) => e.SignData(input, Hash(alg)),
            _ => throw new CryptographicException("alg " + alg + " does not fit the key given"),
        };
    }

    public static bool Verify(string alg, byte[] input, byte[] sig, byte[] macKey, AsymmetricAlgorithm key)
    {
        alg ??= "";
        if (alg.StartsWith("HS"))
            return macKey != null && CryptographicOperations.FixedTimeEquals(CryptographicOperations.HmacData(Hash(alg), macKey, input), sig);
        return (alg[..2], key) switch
        {
            ("RS", RSA r) => r.VerifyData(input, sig, Hash(alg), RSASignaturePadding.Pkcs1),
            ("PS", RSA r) => r.VerifyData(input, sig, Hash(alg), RSASignaturePadding.Pss),
            ("ES", ECDsa e) => e.VerifyData(input, sig, Hash(alg)),
            _ => throw new CryptographicException("alg " + alg + " does not fit the key given"),
        };
    }

    // ---- JWE ----

    public static int CekBytes(string enc) => enc switch
    {
        "A128GCM" => 16, "A192GCM" => 24, "A256GCM" => 32,
        "A128CBC-HS256" => 32, "A192CBC-HS384" => 48, "A256CBC-HS512" => 64,
        _ => throw new CryptographicException("unsupported enc " + enc),
    };

    /// <summary>Content encryption: returns (iv, ciphertext, tag).</summary>
    public static (byte[] Iv, byte[] Ct, byte[] Tag) EncryptContent(string enc, byte[] cek, byte[] plain, byte[] aad)
    {
        if (enc.Contains("GCM"))
        {
            var iv = RandomNumberGenerator.GetBytes(12);
            var ct = new byte[plain.Length];
            var tag = new byte[16];
            using var g = new AesGcm(cek, 16);
            g.Encrypt(iv, plain, ct, tag, aad);
            return (iv, ct, tag);
        }
        var iv2 = RandomNumberGenerator.GetBytes(16);
        int half = cek.Length / 2;
        using var aes = Aes.Create();
        aes.Key = cek[half..];
        var ct2 = aes.EncryptCbc(plain, iv2);
        return (iv2, ct2, CbcTag(enc, cek[..half], aad, iv2, ct2));
    }

    public static byte[] DecryptContent(string enc, byte[] cek, byte[] iv, byte[] ct, byte[] tag, byte[] aad)
    {
        if (cek.Length != CekBytes(enc)) throw new CryptographicException("the content key has the wrong length");
        if (enc.Contains("GCM"))
        {
            var plain = new byte[ct.Length];
            using var g = new AesGcm(cek, 16);
            g.Decrypt(iv, ct, tag, plain, aad);
            return plain;
        }
        int half = cek.Length / 2;
        if (!CryptographicOperations.FixedTimeEquals(CbcTag(enc, cek[..half], aad, iv, ct), tag))
            throw new CryptographicException("the JWE authentication tag does not match");
        using var aes = Aes.Create();
        aes.Key = cek[half..];
        return aes.DecryptCbc(ct, iv);
    }

    // RFC 7518 5.2.2: HMAC over AAD || IV || ciphertext || AL (AAD bit length, 64-bit big-endian), cut in half.
    static byte[] CbcTag(string enc, byte[] macKey, byte[] aad, byte[] iv, byte[] ct)
    {
        var al = BitConverter.GetBytes((ulong)aad.Length * 8);
        if (BitConverter.IsLittleEndian) Array.Reverse(al);
        var mac = CryptographicOperations.HmacData(Hash(enc), macKey, aad.Concat(iv).Concat(ct).Concat(al).ToArray());
        return mac[..macKey.Length];
    }

    public static byte[] AesKw(byte[] kek, byte[] data, bool wrap)
    {
        var e = new Org.BouncyCastle.Crypto.Engines.AesWrapEngine();
        e.Init(wrap, new Org.BouncyCastle.Crypto.Parameters.KeyParameter(kek));
        return wrap ? e.Wrap(data, 0, data.Length) : e.Unwrap(data, 0, data.Length);
    }

    static byte[] Pbes2Kek(string alg, string password, byte[] p2s, int p2c)
    {
        // alg "PBES2-HS256+A128KW": salt = UTF8(alg) || 0x00 || p2s.
        var salt = Encoding.UTF8.GetBytes(alg).Append((byte)0).Concat(p2s).ToArray();
        int bits = int.Parse(alg[^5..^2]);
        return Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, p2c, Hash(alg[..11]), bits / 8);
    }

    /// <summary>Recipient key material: a public/private key, a wrapping key, or a password.</summary>
    public sealed class Recipient
    {
        public AsymmetricAlgorithm Public, Private;
        public byte[] WrapKey;
        public string Password;
        public Json.JsonObject Header;
        public byte[] EncryptedKey = Array.Empty<byte>();
    }

    /// <summary>Wraps the CEK for one recipient; header gets p2s/p2c for PBES2. Null for "dir".</summary>
    public static byte[] WrapCek(string alg, byte[] cek, Recipient r, Json.JsonObject header)
    {
        switch (alg)
        {
            case "dir": return Array.Empty<byte>();
            case "RSA1_5": return Rsa(r.Public).Encrypt(cek, RSAEncryptionPadding.Pkcs1);
            case "RSA-OAEP": return Rsa(r.Public).Encrypt(cek, RSAEncryptionPadding.OaepSHA1);
            case "RSA-OAEP-256": return Rsa(r.Public).Encrypt(cek, RSAEncryptionPadding.OaepSHA256);
            case "A128KW" or "A192KW" or "A256KW": return AesKw(Need(r.WrapKey, alg), cek, true);
        }
        if (alg.StartsWith("PBES2-"))
        {
            var p2s = RandomNumberGenerator.GetBytes(16);
            header["p2s"] = B64(p2s);
            header["p2c"] = 2048;
            return AesKw(Pbes2Kek(alg, r.Password ?? throw new CryptographicException("alg " + alg + " needs a password"), p2s, 2048), cek, true);
        }
        throw new CryptographicException("unsupported alg " + alg);
    }

    public static byte[] UnwrapCek(string alg, Recipient r, Json.JsonObject header)
    {
        var ek = r.EncryptedKey;
        switch (alg)
        {
            case "dir": return Need(r.WrapKey, alg);
            case "RSA1_5": return Rsa(r.Private).Decrypt(ek, RSAEncryptionPadding.Pkcs1);
            case "RSA-OAEP": return Rsa(r.Private).Decrypt(ek, RSAEncryptionPadding.OaepSHA1);
            case "RSA-OAEP-256": return Rsa(r.Private).Decrypt(ek, RSAEncryptionPadding.OaepSHA256);
            case "A128KW" or "A192KW" or "A256KW": return AesKw(Need(r.WrapKey, alg), ek, false);
        }
        if (alg.StartsWith("PBES2-"))
            return AesKw(Pbes2Kek(alg, r.Password ?? throw new CryptographicException("alg " + alg + " needs a password"), Unb64((string)header["p2s"]), (int)header["p2c"]), ek, false);
        throw new CryptographicException("unsupported alg " + alg);
    }

    static RSA Rsa(AsymmetricAlgorithm k) => k as RSA ?? throw new CryptographicException("an RSA key is needed for this recipient");
    static byte[] Need(byte[] k, string alg) => k ?? throw new CryptographicException("alg " + alg + " needs a wrapping key");

    /// <summary>The headers merged: protected, then shared unprotected, then the recipient's own.</summary>
    public static Json.JsonObject Merge(params Json.JsonObject[] hs)
    {
        var m = new Json.JsonObject();
        foreach (var h in hs)
            if (h != null)
                foreach (var kv in h) m[kv.Key] = kv.Value?.DeepClone();
        return m;
    }
}
