// Stand-in for the native library cyviLin-9_5_0: Crypt2's hashing, HMAC, symmetric encryption and
// utilities (encodings, charsets, compression, CRC, PBKDF1/2, bcrypt, AES key wrap). .NET does the
// work; BouncyCastle adds the digests .NET lacks (MD2, MD4, RIPEMD), ChaCha20, bcrypt and key wrap.
// The PKCS#7 and certificate members live in another part of this class.
using System.IO.Compression;
using System.Security.Cryptography;
using Org.BouncyCastle.Security;

namespace Native.Classes;

public partial class Crypt2 : NObj
{
    public string CryptAlgorithm { get; set; } = "aes";
    public string CipherMode { get; set; } = "cbc";
    public int KeyLength { get; set; } = 256;
    public int PaddingScheme { get; set; }
    public string EncodingMode { get; set; } = "base64";
    public string Charset { get; set; } = "utf-8";
    public string HashAlgorithm { get; set; } = "sha1";
    public string MacAlgorithm { get; set; } = "hmac";
    public string CompressionAlgorithm { get; set; } = "deflate";
    public int BCryptWorkFactor { get; set; } = 10;
    public int InitialCount { get; set; }
    public byte[] IV { get; set; } = Array.Empty<byte>();
    public byte[] SecretKey { get; set; } = Array.Empty<byte>();
    public byte[] Salt { get; set; } = Array.Empty<byte>();
    public int BlockSize => Alg() switch { "aes" => 16, "3des" or "des" or "rc2" => 8, _ => 1 };

    byte[] hmacKey = Array.Empty<byte>(), macKey = Array.Empty<byte>(), aad = Array.Empty<byte>(), authTag = Array.Empty<byte>();

    string Enc(byte[] b) => EncodeAs(b, EncodingMode);
    byte[] Dec(string s) => DecodeAs(s, EncodingMode);
    byte[] Str(string s) => Codec.Charset(Charset).GetBytes(s ?? "");
    string Text(byte[] b) => Codec.Charset(Charset).GetString(b);
    static bool Out(ByteData o, byte[] b) { if (b == null) return false; o.Data = b; return true; }

    public void GetIV(ByteData o) => o.Data = IV;
    public void GetSecretKey(ByteData o) => o.Data = SecretKey;
    public void GetSalt(ByteData o) => o.Data = Salt;
    public void SetEncodedIV(string ivStr, string encoding) => IV = Codec.Decode(ivStr, encoding);
    public void SetEncodedKey(string keyStr, string encoding) => SecretKey = Codec.Decode(keyStr, encoding);
    public void SetEncodedSalt(string saltStr, string encoding) => Salt = Codec.Decode(saltStr, encoding);
    public string GetEncodedIV(string encoding) => Codec.Encode(IV, encoding);
    public string GetEncodedKey(string encoding) => Codec.Encode(SecretKey, encoding);
    public string GetEncodedSalt(string encoding) => Codec.Encode(Salt, encoding);
    public bool SetEncodedAad(string aadStr, string encoding) { aad = Codec.Decode(aadStr, encoding); return true; }
    public string GetEncodedAad(string encoding) => Codec.Encode(aad, encoding);
    public bool SetEncodedAuthTag(string authTagStr, string encoding) { authTag = Codec.Decode(authTagStr, encoding); return true; }
    public string GetEncodedAuthTag(string encoding) => Codec.Encode(authTag, encoding);
    public void RandomizeIV() => IV = RandomNumberGenerator.GetBytes(Math.Max(BlockSize, Mode() == "gcm" ? 12 : 8));
    public void RandomizeKey() => SecretKey = RandomNumberGenerator.GetBytes(KeyLength / 8);

    /// <summary>The key from a password: the SHA-256 of its bytes in Charset, cut or repeated to KeyLength.</summary>
    byte[] PasswordKey(string password)
    {
        var h = SHA256.HashData(Str(password));
        return Enumerable.Range(0, KeyLength / 8).Select(i => h[i % h.Length]).ToArray();
    }

    public void SetSecretKeyViaPassword(string password) => SecretKey = PasswordKey(password);
    public bool GenerateSecretKey(string password, ByteData outData) => Out(outData, PasswordKey(password));
    public string GenEncodedSecretKey(string password, string encoding) => Codec.Encode(PasswordKey(password), encoding);

    // ---- hashing ----

    string HashName() => (HashAlgorithm ?? "").Trim().ToLowerInvariant().Replace("-", "").Replace("_", "");

    /// <summary>The digest named by HashAlgorithm over the data, fed in pieces.</summary>
    Func<byte[], byte[]> Hasher(out Action<byte[]> more)
    {
        string n = HashName();
        if (n is "md2" or "md4" or "ripemd128" or "ripemd160" or "ripemd256" or "ripemd320")
        {
            var d = DigestUtilities.GetDigest(n.ToUpperInvariant());
            more = b => d.BlockUpdate(b, 0, b.Length);
            return _ => DigestUtilities.DoFinal(d);
        }
        var ih = IncrementalHash.CreateHash(Keys.HashName(n));
        more = ih.AppendData;
        return _ => ih.GetHashAndReset();
    }

    byte[] Hash(byte[] data) { var fin = Hasher(out var more); more(data); return fin(null); }

    public bool HashBytes(byte[] data, ByteData outData) => Out(outData, Hash(data));
    public string HashBytesENC(byte[] data) => Enc(Hash(data));
    public bool HashString(string str, ByteData outData) => Out(outData, Hash(Str(str)));
    public string HashStringENC(string str) => Enc(Hash(Str(str)));
    public string HashBdENC(BinData bd) => Enc(Hash(bd.Data));
    public bool HashFile(string path, ByteData outData) => Out(outData, HashOfFile(path));
    public string HashFileENC(string path) { var h = HashOfFile(path); return h == null ? null : Enc(h); }

    byte[] HashOfFile(string path)
    {
        if (!File.Exists(path)) return Fail<byte[]>("file not found: " + path);
        var fin = Hasher(out var more);
        using var f = File.OpenRead(path);
        long total = Math.Max(1, f.Length), done = 0;
        var buf = new byte[65536];
        int n;
        while ((n = f.Read(buf, 0, buf.Length)) > 0)
        {
            more(buf[..n]);
            done += n;
            if (PercentDone((int)(done * 100 / total))) return Fail<byte[]>("aborted by the caller");
        }
        return fin(null);
    }

    Func<byte[], byte[]> pendingFinal;
    Action<byte[]> pendingMore;

    public bool HashBeginBytes(byte[] data) { pendingFinal = Hasher(out pendingMore); pendingMore(data ?? Array.Empty<byte>()); return true; }
    public bool HashBeginString(string strData) => HashBeginBytes(Str(strData));
    public bool HashMoreBytes(byte[] data) { if (pendingMore == null) return Fail("HashBeginBytes was not called"); pendingMore(data ?? Array.Empty<byte>()); return true; }
    public bool HashMoreString(string strData) => HashMoreBytes(Str(strData));

    byte[] Final()
    {
        if (pendingFinal == null) return Fail<byte[]>("HashBeginBytes was not called");
        var h = pendingFinal(null);
        pendingFinal = null; pendingMore = null;
        return h;
    }

    public bool HashFinal(ByteData outData) => Out(outData, Final());
    public string HashFinalENC() { var h = Final(); return h == null ? null : Enc(h); }

    // ---- HMAC and MAC ----

    public void SetHmacKeyBytes(byte[] keyBytes) => hmacKey = keyBytes ?? Array.Empty<byte>();
    public void SetHmacKeyEncoded(string key, string encoding) => hmacKey = Codec.Decode(key, encoding);
    public void SetHmacKeyString(string key) => hmacKey = Str(key);

    byte[] Hmac(byte[] key, byte[] data)
    {
        using var h = IncrementalHash.CreateHMAC(Keys.HashName(HashName()), key);
        h.AppendData(data);
        return h.GetHashAndReset();
    }

    public bool HmacBytes(byte[] inBytes, ByteData outData) => Out(outData, Hmac(hmacKey, inBytes));
    public string HmacBytesENC(byte[] inBytes) => Enc(Hmac(hmacKey, inBytes));
    public bool HmacString(string inText, ByteData outData) => Out(outData, Hmac(hmacKey, Str(inText)));
    public string HmacStringENC(string inText) => Enc(Hmac(hmacKey, Str(inText)));

    public bool SetMacKeyBytes(byte[] keyBytes) { macKey = keyBytes ?? Array.Empty<byte>(); return true; }
    public bool SetMacKeyEncoded(string key, string encoding) { macKey = Codec.Decode(key, encoding); return true; }
    public bool SetMacKeyString(string key) { macKey = Str(key); return true; }

    byte[] Mac(byte[] data)
    {
        if (!string.Equals(MacAlgorithm, "hmac", StringComparison.OrdinalIgnoreCase)) return Fail<byte[]>("unsupported MacAlgorithm " + MacAlgorithm);
        return Hmac(macKey, data);
    }

    public bool MacBytes(byte[] inBytes, ByteData outData) => Out(outData, Mac(inBytes));
    public string MacBytesENC(byte[] inBytes) { var m = Mac(inBytes); return m == null ? null : Enc(m); }
    public bool MacString(string inText, ByteData outData) => Out(outData, Mac(Str(inText)));
    public string MacStringENC(string inText) { var m = Mac(Str(inText)); return m == null ? null : Enc(m); }
    public string MacBdENC(BinData bd) { var m = Mac(bd.Data); return m == null ? null : Enc(m); }

    // ---- symmetric encryption ----

    string Alg() => (CryptAlgorithm ?? "").Trim().ToLowerInvariant() switch { "rijndael" => "aes", "3des" or "tripledes" or "des3" => "3des", var a => a };
    string Mode() => (CipherMode ?? "").Trim().ToLowerInvariant();

    static byte[] Fit(byte[] b, int len) { var r = new byte[len]; Array.Copy(b, r, Math.Min(b.Length, len)); return r; }

    SymmetricAlgorithm Cipher()
    {
        SymmetricAlgorithm c;
        int keyBytes = KeyLength / 8;
        switch (Alg())
        {
            case "aes":
                if (keyBytes is not (16 or 24 or 32)) throw new CryptographicException("AES KeyLength must be 128, 192 or 256");
                c = Aes.Create();
                break;
            case "3des": c = TripleDES.Create(); keyBytes = KeyLength <= 128 ? 16 : 24; break;
            case "des": c = DES.Create(); keyBytes = 8; break;
            default: throw new CryptographicException("unsupported CryptAlgorithm " + CryptAlgorithm);
        }
        c.Key = Fit(SecretKey, keyBytes);
        return c;
    }

    PaddingMode Padding() => PaddingScheme switch
    {
        0 => PaddingMode.PKCS7,
        1 => PaddingMode.ANSIX923,
        2 => PaddingMode.ISO10126,
        3 => PaddingMode.Zeros,
        4 => PaddingMode.None,
        _ => throw new CryptographicException("unsupported PaddingScheme " + PaddingScheme),
    };

    byte[] Crypt(byte[] data, bool encrypt)
    {
        data ??= Array.Empty<byte>();
        if (Alg() == "none") return data.ToArray();
        if (Alg() == "pki") return Pkcs7Crypt(data, encrypt);
        if (Alg() is "pbes1" or "pbes2") return Pbes(data, encrypt);
        if (!FirstChunk || !LastChunk) return Chunk(data, encrypt);
        if (Alg() == "chacha20") return ChaCha(data);
        if (Alg() == "rc2") return Bc(encrypt).DoFinal(data);
        string mode = Mode();
        if (mode == "gcm") return Gcm(data, encrypt);
        using var c = Cipher();
        int bs = c.BlockSize / 8;
        var iv = Fit(IV, bs);
        if (mode == "ctr") return Ctr(c, iv, data);
        var pad = Padding();
        if (PaddingScheme == 4)
        {
            // Space padding: added on encrypt, trailing spaces kept on decrypt as the caller's data.
            if (encrypt) data = data.Concat(Enumerable.Repeat((byte)' ', (bs - data.Length % bs) % bs)).ToArray();
        }
        return (mode, encrypt) switch
        {
            ("cbc", true) => c.EncryptCbc(data, iv, pad),
            ("cbc", false) => c.DecryptCbc(data, iv, pad),
            ("ecb", true) => c.EncryptEcb(data, pad),
            ("ecb", false) => c.DecryptEcb(data, pad),
            ("cfb", true) => c.EncryptCfb(data, iv, PaddingMode.None, c.BlockSize),
            ("cfb", false) => c.DecryptCfb(data, iv, PaddingMode.None, c.BlockSize),
            _ => throw new CryptographicException("unsupported CipherMode " + CipherMode),
        };
    }

    /// <summary>CTR: the IV is the whole first counter block, counted up big-endian.</summary>
    static byte[] Ctr(SymmetricAlgorithm c, byte[] counter, byte[] data)
    {
        int bs = counter.Length;
        var ctr = counter.ToArray();
        var stream = new byte[(data.Length + bs - 1) / bs * bs];
        for (int off = 0; off < stream.Length; off += bs)
        {
            Array.Copy(ctr, 0, stream, off, bs);
            for (int i = bs - 1; i >= 0 && ++ctr[i] == 0; i--) { }
        }
        var ks = c.EncryptEcb(stream, PaddingMode.None);
        var o = new byte[data.Length];
        for (int i = 0; i < o.Length; i++) o[i] = (byte)(data[i] ^ ks[i]);
        return o;
    }

    byte[] Gcm(byte[] data, bool encrypt)
    {
        if (Alg() != "aes") throw new CryptographicException("GCM is for AES");
        using var c = Cipher();
        using var g = new AesGcm(c.Key, 16);
        var iv = IV.Length == 0 ? new byte[12] : IV;
        var o = new byte[data.Length];
        if (encrypt)
        {
            authTag = new byte[16];
            g.Encrypt(iv, data, o, authTag, aad);
        }
        else g.Decrypt(iv, data, authTag, o, aad);
        return o;
    }

    Org.BouncyCastle.Crypto.Engines.ChaCha7539Engine ChaChaEngine()
    {
        var e = new Org.BouncyCastle.Crypto.Engines.ChaCha7539Engine();
        e.Init(true, new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(Fit(SecretKey, 32)), Fit(IV, 12)));
        // The keystream starts at block InitialCount.
        var skip = new byte[Math.Max(0, InitialCount) * 64];
        e.ProcessBytes(skip, 0, skip.Length, skip, 0);
        return e;
    }

    byte[] ChaCha(byte[] data)
    {
        var e = ChaChaEngine();
        var o = new byte[data.Length];
        e.ProcessBytes(data, 0, data.Length, o, 0);
        return o;
    }

    byte[] Encrypt(byte[] d) => Crypt(d, true);
    byte[] Decrypt(byte[] d) => Crypt(d, false);

    public bool EncryptBytes(byte[] data, ByteData outData) => Out(outData, Encrypt(data));
    public string EncryptBytesENC(byte[] data) => Enc(Encrypt(data));
    public bool EncryptString(string str, ByteData outData) => Out(outData, Encrypt(Str(str)));
    public string EncryptStringENC(string str) => Enc(Encrypt(Str(str)));
    public string EncryptEncoded(string str) => Enc(Encrypt(Dec(str)));
    public bool EncryptBd(BinData bd) { bd.Data = Encrypt(bd.Data); return true; }
    public bool EncryptSb(StringBuilder sbIn, BinData bdOut) { bdOut.Data = Encrypt(Str(sbIn.Text.ToString())); return true; }
    public bool DecryptBytes(byte[] data, ByteData outData) => Out(outData, Decrypt(data));

    /// <summary>The stream's whole source, encrypted (or decrypted), to its sink.</summary>
    public bool EncryptStream(CkStream strm) => ToSink(strm, Encrypt(strm.ReadAllSource()));
    public bool DecryptStream(CkStream strm) => ToSink(strm, Decrypt(strm.ReadAllSource()));

    static bool ToSink(CkStream strm, byte[] data)
    {
        strm.WriteToSink(data);
        strm.CloseSink();
        return true;
    }
    public bool DecryptBytesENC(string str, ByteData outData) => Out(outData, Decrypt(Dec(str)));
    public string DecryptString(byte[] data) => Text(Decrypt(data));
    public string DecryptStringENC(string str) => Text(Decrypt(Dec(str)));
    public string DecryptEncoded(string encodedEncryptedData) => Enc(Decrypt(Dec(encodedEncryptedData)));
    public bool DecryptBd(BinData bd) { bd.Data = Decrypt(bd.Data); return true; }
    public bool DecryptSb(BinData bdIn, StringBuilder sbOut) { sbOut.Text.Append(Text(Decrypt(bdIn.Data))); return true; }

    public bool CkEncryptFile(string srcFile, string destFile) => CryptFile(srcFile, destFile, true);
    public bool CkDecryptFile(string srcFile, string destFile) => CryptFile(srcFile, destFile, false);

    bool CryptFile(string src, string dest, bool encrypt)
    {
        if (!File.Exists(src)) return Fail("file not found: " + src);
        var data = File.ReadAllBytes(src);
        if (AbortCheck()) return Fail("aborted by the caller");
        var o = Crypt(data, encrypt);
        if (PercentDone(100)) return Fail("aborted by the caller");
        File.WriteAllBytes(dest, o);
        return true;
    }

    // ---- utilities ----

    public string Encode(byte[] byteData, string encoding) => EncodeAs(byteData, encoding);
    public bool Decode(string str, string encoding, ByteData outData) => Out(outData, DecodeAs(str, encoding));
    public string EncodeString(string strToEncode, string charsetName, string toEncodingName) => EncodeAs(Codec.Charset(charsetName).GetBytes(strToEncode ?? ""), toEncodingName);
    public string DecodeString(string inStr, string charset, string encoding) => Codec.Charset(charset).GetString(DecodeAs(inStr, encoding));
    public string ReEncode(string encodedData, string fromEncoding, string toEncoding) => EncodeAs(DecodeAs(encodedData, fromEncoding), toEncoding);
    public bool StringToBytes(string inStr, string charset, ByteData outData) => Out(outData, Codec.Charset(charset).GetBytes(inStr ?? ""));
    public string BytesToString(byte[] inData, string charset) => Codec.Charset(charset).GetString(inData);
    public string TrimEndingWith(string inStr, string ending) => inStr != null && ending != "" && inStr.EndsWith(ending) ? inStr[..^ending.Length] : inStr;
    public bool ByteSwap4321(byte[] data, ByteData outData)
    {
        var o = data.ToArray();
        for (int i = 0; i + 3 < o.Length; i += 4) Array.Reverse(o, i, 4);
        return Out(outData, o);
    }

    public string GenRandomBytesENC(int numBytes) => Enc(RandomNumberGenerator.GetBytes(numBytes));
    public string GenerateUuid() => Guid.NewGuid().ToString();
    public bool ReadFile(string filename, ByteData outData) => File.Exists(filename) ? Out(outData, File.ReadAllBytes(filename)) : Fail("file not found: " + filename);
    public bool WriteFile(string filename, byte[] fileData) { File.WriteAllBytes(filename, fileData ?? Array.Empty<byte>()); return true; }

    byte[] Compress(byte[] data)
    {
        var m = new MemoryStream();
        using (var z = Deflater(m, true)) z.Write(data);
        return m.ToArray();
    }

    byte[] Inflate(byte[] data)
    {
        var m = new MemoryStream();
        using (var z = Deflater(new MemoryStream(data), false)) z.CopyTo(m);
        return m.ToArray();
    }

    System.IO.Stream Deflater(System.IO.Stream s, bool compress)
    {
        var mode = compress ? CompressionMode.Compress : CompressionMode.Decompress;
        return (CompressionAlgorithm ?? "").ToLowerInvariant() switch
        {
            "zlib" => compress ? new ZLibStream(s, CompressionLevel.Optimal) : new ZLibStream(s, mode),
            "gzip" => compress ? new GZipStream(s, CompressionLevel.Optimal) : new GZipStream(s, mode),
            "deflate" or "" => compress ? new DeflateStream(s, CompressionLevel.Optimal) : new DeflateStream(s, mode),
            _ => throw new NotSupportedException("unsupported CompressionAlgorithm " + CompressionAlgorithm),
        };
    }

    public bool CompressBytes(byte[] data, ByteData outData) => Out(outData, Compress(data));
    public string CompressBytesENC(byte[] data) => Enc(Compress(data));
    public bool CompressString(string str, ByteData outData) => Out(outData, Compress(Str(str)));
    public string CompressStringENC(string str) => Enc(Compress(Str(str)));
    public bool InflateBytes(byte[] data, ByteData outData) => Out(outData, Inflate(data));
    public bool InflateBytesENC(string str, ByteData outData) => Out(outData, Inflate(Dec(str)));
    public string InflateString(byte[] data) => Text(Inflate(data));
    public string InflateStringENC(string str) => Text(Inflate(Dec(str)));

    static readonly uint[] CrcTable = Enumerable.Range(0, 256).Select(n =>
    {
        uint c = (uint)n;
        for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
        return c;
    }).ToArray();

    uint Crc(string alg, byte[] data)
    {
        switch ((alg ?? "").ToLowerInvariant().Replace("-", ""))
        {
            case "crc32":
                uint c = 0xFFFFFFFF;
                foreach (var b in data) c = CrcTable[(c ^ b) & 0xFF] ^ (c >> 8);
                return ~c;
            case "crc8":
                byte r = 0;
                foreach (var b in data) { r ^= b; for (int k = 0; k < 8; k++) r = (byte)((r & 0x80) != 0 ? (r << 1) ^ 0x07 : r << 1); }
                return r;
        }
        Fail("unsupported CRC algorithm " + alg);
        return 0;
    }

    public uint CrcBytes(string crcAlg, byte[] byteData) => Crc(crcAlg, byteData ?? Array.Empty<byte>());
    public uint CrcFile(string crcAlg, string path) => File.Exists(path) ? Crc(crcAlg, File.ReadAllBytes(path)) : (Fail("file not found: " + path) ? 0u : 0u);

    public string Pbkdf2(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding) =>
        Codec.Encode(Rfc2898DeriveBytes.Pbkdf2(Codec.Charset(charset).GetBytes(password ?? ""), Codec.Decode(salt, encoding), iterationCount, Keys.HashName(hashAlg), outputKeyBitLen / 8), encoding);

    /// <summary>PBKDF1 (RFC 8018 5.1): the hash of password and salt, hashed again iterationCount - 1 times.</summary>
    public string Pbkdf1(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
    {
        var name = Keys.HashName(hashAlg);
        var t = CryptographicOperations.HashData(name, Codec.Charset(charset).GetBytes(password ?? "").Concat(Codec.Decode(salt, encoding)).ToArray());
        for (int i = 1; i < iterationCount; i++) t = CryptographicOperations.HashData(name, t);
        if (outputKeyBitLen / 8 > t.Length) return Fail<string>("PBKDF1 can't give more bytes than the hash has");
        return Codec.Encode(t[..(outputKeyBitLen / 8)], encoding);
    }

    public string BCryptHash(string password) =>
        Org.BouncyCastle.Crypto.Generators.OpenBsdBCrypt.Generate("2a", (password ?? "").ToCharArray(), RandomNumberGenerator.GetBytes(16), BCryptWorkFactor);

    public bool BCryptVerify(string password, string bcryptHash)
    {
        try { return Org.BouncyCastle.Crypto.Generators.OpenBsdBCrypt.CheckPassword(bcryptHash, (password ?? "").ToCharArray()) || Fail("the password does not match"); }
        catch (ArgumentException e) { return Fail("not a bcrypt hash: " + e.Message); }
    }

    /// <summary>RFC 3394 AES key wrap; the KEK and key are given and returned in the encoding named.</summary>
    public string AesKeyWrap(string kek, string keyData, string encoding) => KeyWrap(kek, keyData, encoding, true);
    public string AesKeyUnwrap(string kek, string wrappedKeyData, string encoding) => KeyWrap(kek, wrappedKeyData, encoding, false);

    string KeyWrap(string kek, string data, string encoding, bool wrap)
    {
        var w = new Org.BouncyCastle.Crypto.Engines.AesWrapEngine();
        w.Init(wrap, new Org.BouncyCastle.Crypto.Parameters.KeyParameter(Codec.Decode(kek, encoding)));
        var d = Codec.Decode(data, encoding);
        try { return Codec.Encode(wrap ? w.Wrap(d, 0, d.Length) : w.Unwrap(d, 0, d.Length), encoding); }
        catch (Org.BouncyCastle.Crypto.InvalidCipherTextException e) { return Fail<string>("key unwrap failed: " + e.Message); }
    }
}
