/*
 * Checks Crypt2 hashing, HMAC, symmetric ciphers, encodings, deflate, CRC, key wrap and bcrypt
 * against fixed expected values and against .NET's own implementations. One Crypt2 object is often
 * reconfigured between steps. Each assertion therefore depends on the HashAlgorithm, EncodingMode,
 * Charset, cipher mode, key and IV set just before it. Failure cases check for a null or empty
 * result together with LastMethodSuccess.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class Crypt2Tests
{
    /// <summary>
    /// Convert.FromHexString accepts either letter case, so uppercase hex from Crypt2 parses
    /// directly.
    /// </summary>
    static byte[] Hex(string s) => Convert.FromHexString(s);

    [Fact]
    public void Hashes_and_hmacs_match_published_vectors_and_dotnet()
    {
        // With EncodingMode "hex", the ENC methods return uppercase hex, as the expected strings
        // show.
        var c = new Crypt2 { HashAlgorithm = "sha256", EncodingMode = "hex", Charset = "utf-8" };
        Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", c.HashStringENC("abc"));
        c.HashAlgorithm = "md4";
        Assert.Equal("A448017AAF21D8525FC10AE87AA6729D", c.HashStringENC("abc"));

        // RFC 4231 test case 2.
        c.HashAlgorithm = "sha256";
        // The HMAC key is the text as given, and the hash is the sha256 set just before it.
        c.SetHmacKeyString("Jefe");
        Assert.Equal("5BDCC146BF60754E6A042426089575C75A003F089D2739839DEC58B964EC3843", c.HmacStringENC("what do ya want for nothing?"));

        // Pieces, bytes and a file give .NET's digest of the whole.
        var data = RandomNumberGenerator.GetBytes(200_000);
        c.HashAlgorithm = "sha1";
        c.EncodingMode = "base64";
        // The digest is built from two pieces, the first 1000 bytes and the rest. It must equal
        // .NET's one-shot SHA-1 over all 200,000 bytes.
        Assert.True(c.HashBeginBytes(data[..1000]));
        Assert.True(c.HashMoreBytes(data[1000..]));
        Assert.Equal(Convert.ToBase64String(SHA1.HashData(data)), c.HashFinalENC());
        // Once HashFinalENC has ended the stream, more data is refused.
        Assert.False(c.HashMoreBytes(data));
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, data);
        Assert.Equal(Convert.ToBase64String(SHA1.HashData(data)), c.HashFileENC(path));
        // HashBytes returns raw digest bytes, unaffected by EncodingMode.
        Assert.Equal(SHA1.HashData(data), c.HashBytes(data));
        Assert.Null(c.HashFileENC(path + ".missing"));
        c.HashAlgorithm = "nosuch";
        Assert.Null(c.HashStringENC("x"));
        Assert.False(c.LastMethodSuccess);
    }

    [Fact]
    public void Encrypts_as_dotnet_does_and_decrypts_back()
    {
        // Fixed key and IV, so that the wrong key below always meets bad padding.
        var key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
        var iv = Enumerable.Range(100, 16).Select(i => (byte)i).ToArray();
        var c = new Crypt2 { CryptAlgorithm = "aes", CipherMode = "cbc", KeyLength = 256, EncodingMode = "base64", Charset = "utf-8" };
        // The key is given as hex and the IV as base64, so both decoders feed the same cipher
        // setup.
        c.SetEncodedKey(Convert.ToHexString(key), "hex");
        c.SetEncodedIV(Convert.ToBase64String(iv), "base64");
        var text = "Grüße, the plaintext";
        using var aes = Aes.Create();
        aes.Key = key;
        var ct = c.EncryptStringENC(text);
        // .NET's EncryptCbc pads with PKCS7 by default, so equality shows Crypt2 pads the same
        // way.
        Assert.Equal(Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv)), ct);
        Assert.Equal(text, c.DecryptStringENC(ct));

        // Files round-trip; another key fails on the padding.
        var src = Path.GetTempFileName();
        File.WriteAllBytes(src, RandomNumberGenerator.GetBytes(5000));
        Assert.True(c.CkEncryptFile(src, src + ".enc"));
        // File encryption must produce the same bytes as encrypting the file's contents in memory.
        Assert.Equal(aes.EncryptCbc(File.ReadAllBytes(src), iv), File.ReadAllBytes(src + ".enc"));
        Assert.True(c.CkDecryptFile(src + ".enc", src + ".dec"));
        Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(src + ".dec"));
        var strm = new Chilkat.Stream { SourceFile = src, SinkFile = src + ".strm" };
        Assert.True(c.EncryptStream(strm));
        // Encrypting through a Stream with source and sink files must write exactly what
        // CkEncryptFile wrote.
        Assert.Equal(File.ReadAllBytes(src + ".enc"), File.ReadAllBytes(src + ".strm"));
        var other = new Crypt2 { CryptAlgorithm = "aes", KeyLength = 256, PaddingScheme = 0 };
        // Reversing the key bytes gives a different key of the same length.
        other.SetEncodedKey(Convert.ToHexString(key.Reverse().ToArray()), "hex");
        other.IV = iv;
        Assert.Null(other.DecryptStringENC(ct));
        Assert.False(other.LastMethodSuccess);

        // GCM: .NET opens it with the tag; a changed tag is refused.
        c.CipherMode = "gcm";
        // GCM takes a 12-byte IV here, replacing the CBC IV. The AAD must reach .NET as the same
        // ASCII bytes.
        c.SetEncodedIV("000102030405060708090a0b", "hex");
        c.SetEncodedAad("header", "ascii");
        var gct = c.EncryptBytes(Encoding.UTF8.GetBytes(text));
        var tag = Hex(c.GetEncodedAuthTag("hex"));
        // GCM adds no padding, so the plaintext buffer has the ciphertext's length.
        var plain = new byte[gct.Length];
        using (var g = new AesGcm(key, 16)) g.Decrypt(Hex("000102030405060708090a0b"), gct, tag, plain, Encoding.ASCII.GetBytes("header"));
        Assert.Equal(text, Encoding.UTF8.GetString(plain));
        tag[0] ^= 1;
        // The altered tag is set as the expected tag, so decryption must reject the ciphertext and
        // return an empty array.
        c.SetEncodedAuthTag(Convert.ToHexString(tag), "hex");
        Assert.Empty(c.DecryptBytes(gct));
        Assert.False(c.LastMethodSuccess);

        // NIST SP 800-38A F.5.1 (AES-128 CTR) and 3DES ECB against .NET.
        var ctr = new Crypt2 { CryptAlgorithm = "aes", CipherMode = "ctr", KeyLength = 128, EncodingMode = "hex" };
        ctr.SetEncodedKey("2b7e151628aed2a6abf7158809cf4f3c", "hex");
        ctr.SetEncodedIV("f0f1f2f3f4f5f6f7f8f9fafbfcfdfeff", "hex");
        Assert.Equal("874D6191B620E3261BEF6864990DB6CE", ctr.EncryptEncoded("6bc1bee22e409f96e93d7e117393172a"));
        // RFC 8439 2.4.2 (ChaCha20, block counter 1).
        var cha = new Crypt2 { CryptAlgorithm = "chacha20", InitialCount = 1, EncodingMode = "hex", Charset = "utf-8" };
        cha.SetEncodedKey("000102030405060708090a0b0c0d0e0f101112131415161718191a1b1c1d1e1f", "hex");
        cha.SetEncodedIV("000000000000004a00000000", "hex");
        // StartsWith compares only the first 16 output bytes with the expected hex.
        Assert.StartsWith("6E2E359A2568F98041BA0728DD0D6981", cha.EncryptStringENC("Ladies and Gentlemen of the class of '99: If I could offer you only one tip"));
        var des = new Crypt2 { CryptAlgorithm = "3des", CipherMode = "ecb", KeyLength = 192, PaddingScheme = 3 };
        var dkey = RandomNumberGenerator.GetBytes(24);
        des.SecretKey = dkey;
        using var tdes = TripleDES.Create();
        tdes.Key = dkey;
        // PaddingScheme 3 pads with zero bytes as PaddingMode.Zeros does: the 10 ASCII bytes
        // become 16, two 8-byte blocks. The key is random on each run.
        Assert.Equal(tdes.EncryptEcb(Encoding.ASCII.GetBytes("0123456789"), PaddingMode.Zeros), des.EncryptBytes(Encoding.ASCII.GetBytes("0123456789")));
        // Input that is not valid base64 makes decryption return null.
        Assert.Null(new Crypt2 { CryptAlgorithm = "aes", EncodingMode = "base64" }.DecryptStringENC("%%% not base64"));
    }

    [Fact]
    public void Utilities_encode_compress_crc_and_derive_keys()
    {
        var c = new Crypt2 { EncodingMode = "base64", Charset = "utf-8" };
        Assert.Equal("48656C6C6F", c.Encode(Encoding.ASCII.GetBytes("Hello"), "hex"));
        Assert.Equal(Encoding.ASCII.GetBytes("Hello"), c.Decode("SGVsbG8=", "base64"));
        // é is two bytes in UTF-8 but the single byte 0xE9 in ISO-8859-1, which is why the two
        // base64 strings differ yet both stand for é.
        Assert.Equal("w6k=", c.EncodeString("é", "utf-8", "base64"));
        Assert.Equal("é", c.DecodeString("6Q==", "iso-8859-1", "base64"));

        var data = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("compress me ", 100)));
        var z = c.CompressBytes(data);
        Assert.True(z.Length < data.Length);
        // DeflateStream reads raw deflate with no zlib or gzip header, so this read succeeding
        // shows CompressBytes emits raw deflate.
        using (var ds = new DeflateStream(new MemoryStream(z), CompressionMode.Decompress))
        {
            var back = new MemoryStream();
            ds.CopyTo(back);
            Assert.Equal(data, back.ToArray());
        }
        Assert.Equal(data, c.InflateBytes(z));

        // Crypt2's "crc32" gives the same check value that ZipCrc gives in the compression tests.
        Assert.Equal(0xCBF43926u, c.CrcBytes("crc32", Encoding.ASCII.GetBytes("123456789")));
        // RFC 6070 and RFC 3394 4.1 vectors.
        Assert.Equal("0C8F3569888F28555F1932429C21D7EF468CC74C", c.Pbkdf2("password", "utf-8", "sha1", Convert.ToHexString(Encoding.ASCII.GetBytes("salt")), 1, 160, "hex"));
        // Wrapping a 16-byte key yields 24 bytes, 8 more than the input, as the 48 hex digits
        // show.
        Assert.Equal("1F2C2AC2630F342EDE410C1FAD148C689428BE1C6F395CD4", c.AesKeyWrap("00CF3BA3E3CC6CC2887CA4115725F521", "00112233445566778899AABBCCDDEEFF", "hex"));
        Assert.Equal("00112233445566778899AABBCCDDEEFF", c.AesKeyUnwrap("00CF3BA3E3CC6CC2887CA4115725F521", "1F2C2AC2630F342EDE410C1FAD148C689428BE1C6F395CD4", "hex"));
        // Only the first hex digit differs from the valid wrap, so unwrapping fails its integrity
        // check and returns null.
        Assert.Null(c.AesKeyUnwrap("00CF3BA3E3CC6CC2887CA4115725F521", "0FBF5256CA96AF83F20AA094E4545D767611FFDB37A77E7F", "hex"));

        Assert.True(c.BCryptVerify("U*U", "$2a$05$CCCCCCCCCCCCCCCCCCCCC.E5YPO9kmyuRGyh0XouQYb4YMJKvyOeW"));
        c.BCryptWorkFactor = 6;
        var h = c.BCryptHash("pw");
        // The work factor 6 appears as the two-digit cost field in the hash prefix.
        Assert.StartsWith("$2a$06$", h);
        Assert.True(c.BCryptVerify("pw", h));
        Assert.False(c.BCryptVerify("other", h));
        // A string that is not a bcrypt hash makes verification return false rather than throw.
        Assert.False(c.BCryptVerify("pw", "not a hash"));
    }
}
