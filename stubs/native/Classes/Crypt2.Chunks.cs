// Stand-in for the native library cyviLin-9_5_0: Crypt2's further symmetric work — encryption in
// chunks (FirstChunk/LastChunk: the cipher's state runs on from one call to the next), RC2 with its
// effective key length (BouncyCastle), the password-based PBES1/PBES2 of PKCS #5 (RFC 8018), the
// "uu" encoding, and MySQL's AES_ENCRYPT.
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace Native.Classes;

public partial class Crypt2
{
    public bool FirstChunk { get; set; } = true;
    public bool LastChunk { get; set; } = true;
    public int Rc2EffectiveKeyLength { get; set; } = 128;
    public string PbesAlgorithm { get; set; } = "aes";
    public string PbesPassword { get; set; } = "";
    public int IterationCount { get; set; } = 1000;
    public string UuMode { get; set; } = "644";
    public string UuFilename { get; set; } = "file.dat";

    // ---- chunks ----

    Func<byte[], bool, byte[]> chunks;

    /// <summary>One chunk: FirstChunk starts a new cipher, whose state (chaining, counter, buffered partial block) runs on until the LastChunk call.</summary>
    byte[] Chunk(byte[] data, bool encrypt)
    {
        if (FirstChunk || chunks == null) chunks = StartChunks(encrypt);
        var o = chunks(data, LastChunk);
        if (LastChunk) chunks = null;
        return o;
    }

    Func<byte[], bool, byte[]> StartChunks(bool encrypt)
    {
        string alg = Alg(), mode = Mode();
        if (alg == "none") return (d, _) => d.ToArray();
        if (alg == "chacha20")
        {
            var e = ChaChaEngine();
            return (d, _) => { var o = new byte[d.Length]; e.ProcessBytes(d, 0, d.Length, o, 0); return o; };
        }
        if (alg == "rc2" || mode is "ctr" or "gcm")
        {
            var c = Bc(encrypt);
            return (d, last) =>
            {
                if (!last) return c.ProcessBytes(d) ?? Array.Empty<byte>();
                if (mode == "gcm" && !encrypt) d = d.Concat(authTag).ToArray();
                var o = c.DoFinal(d);
                if (mode == "gcm" && encrypt) (o, authTag) = (o[..^16], o[^16..]);
                return o;
            };
        }
        if (alg is not ("aes" or "3des" or "des")) throw new CryptographicException("CryptAlgorithm " + CryptAlgorithm + " does not encrypt in chunks");
        // .NET's block modes: a CryptoStream keeps the partial block and the chaining state between calls.
        var sym = Cipher();
        sym.Mode = mode switch { "cbc" => System.Security.Cryptography.CipherMode.CBC, "ecb" => System.Security.Cryptography.CipherMode.ECB, "cfb" => System.Security.Cryptography.CipherMode.CFB, _ => throw new CryptographicException("unsupported CipherMode " + CipherMode) };
        sym.FeedbackSize = sym.BlockSize;
        sym.Padding = mode == "cfb" || PaddingScheme == 4 ? PaddingMode.None : Padding();
        if (mode != "ecb") sym.IV = Fit(IV, sym.BlockSize / 8);
        var ms = new MemoryStream();
        var cs = new CryptoStream(ms, encrypt ? sym.CreateEncryptor() : sym.CreateDecryptor(), CryptoStreamMode.Write, true);
        long total = 0;
        return (d, last) =>
        {
            cs.Write(d);
            total += d.Length;
            if (last && encrypt && PaddingScheme == 4) cs.Write(Enumerable.Repeat((byte)' ', (int)((sym.BlockSize / 8 - total % (sym.BlockSize / 8)) % (sym.BlockSize / 8))).ToArray());
            if (last) cs.FlushFinalBlock();
            var o = ms.ToArray();
            ms.SetLength(0);
            return o;
        };
    }

    /// <summary>A BouncyCastle cipher for what .NET lacks here: RC2 (with Rc2EffectiveKeyLength), and CTR and GCM fed in pieces.</summary>
    IBufferedCipher Bc(bool encrypt)
    {
        string alg = Alg(), mode = Mode();
        IBlockCipher engine = alg switch { "aes" => new AesEngine(), "3des" => new DesEdeEngine(), "des" => new DesEngine(), "rc2" => new RC2Engine(), _ => throw new CryptographicException("unsupported CryptAlgorithm " + CryptAlgorithm) };
        ICipherParameters key;
        if (alg == "rc2") key = new RC2Parameters(Fit(SecretKey, Math.Clamp(KeyLength / 8, 1, 128)), Rc2EffectiveKeyLength);
        else { using var c = Cipher(); key = new KeyParameter(c.Key); }
        int bs = engine.GetBlockSize();
        IBlockCipherPadding pad = PaddingScheme switch { 0 => new Pkcs7Padding(), 1 => new X923Padding(), 2 => new ISO10126d2Padding(), 3 => new ZeroBytePadding(), _ => null };
        IBufferedCipher cipher = mode switch
        {
            "gcm" => new BufferedAeadBlockCipher(new GcmBlockCipher(engine)),
            "ctr" => new BufferedBlockCipher(new SicBlockCipher(engine)),
            "cfb" => new BufferedBlockCipher(new CfbBlockCipher(engine, bs * 8)),
            "cbc" when pad != null => new PaddedBufferedBlockCipher(new CbcBlockCipher(engine), pad),
            "ecb" when pad != null => new PaddedBufferedBlockCipher(engine, pad),
            _ => throw new CryptographicException("CipherMode " + CipherMode + " with PaddingScheme " + PaddingScheme + " is not available for " + CryptAlgorithm),
        };
        cipher.Init(encrypt, mode switch
        {
            "gcm" => new AeadParameters((KeyParameter)key, 128, IV.Length == 0 ? new byte[12] : IV, aad),
            "ecb" => key,
            _ => new ParametersWithIV(key, Fit(IV, bs)),
        });
        return cipher;
    }

    // ---- PBES1 / PBES2 (RFC 8018) ----

    /// <summary>
    /// CryptAlgorithm "pbes1": PBKDF1 (HashAlgorithm, Salt of 8 bytes, IterationCount) over PbesPassword gives a
    /// DES or RC2 key and IV for CBC. "pbes2": PBKDF2 with HMAC-HashAlgorithm gives a KeyLength-bit key for
    /// PbesAlgorithm in CipherMode, with the IV property.
    /// </summary>
    byte[] Pbes(byte[] data, bool encrypt)
    {
        var inner = new Crypt2 { ClassName = ClassName, CryptAlgorithm = PbesAlgorithm, CipherMode = CipherMode, KeyLength = KeyLength, PaddingScheme = PaddingScheme, IV = IV, Rc2EffectiveKeyLength = Rc2EffectiveKeyLength };
        byte[] pw = Str(PbesPassword);
        if (Alg() == "pbes1")
        {
            if (inner.Alg() is not ("des" or "rc2")) throw new CryptographicException("PBES1 is for DES or RC2 (PbesAlgorithm)");
            if (Salt.Length != 8) throw new CryptographicException("PBES1 needs an 8-byte Salt");
            var name = Keys.HashName(HashAlgorithm);
            var t = CryptographicOperations.HashData(name, pw.Concat(Salt).ToArray());
            for (int i = 1; i < IterationCount; i++) t = CryptographicOperations.HashData(name, t);
            (inner.CipherMode, inner.KeyLength, inner.Rc2EffectiveKeyLength, inner.PaddingScheme) = ("cbc", 64, 64, 0);
            (inner.SecretKey, inner.IV) = (t[..8], t[8..16]);
        }
        else inner.SecretKey = Rfc2898DeriveBytes.Pbkdf2(pw, Salt, IterationCount, Keys.HashName(HashAlgorithm), Math.Max(8, KeyLength / 8));
        return inner.Crypt(data, encrypt);
    }

    // ---- the "uu" encoding ----

    static bool IsUu(string encoding) => string.Equals((encoding ?? "").Trim(), "uu", StringComparison.OrdinalIgnoreCase);
    string EncodeAs(byte[] b, string encoding) => IsUu(encoding) ? UuEncode(b) : Codec.Encode(b, encoding);
    byte[] DecodeAs(string s, string encoding) => IsUu(encoding) ? UuDecode(s) : Codec.Decode(s, encoding);

    static char Uu(int six) => six == 0 ? '`' : (char)(six + 32);

    /// <summary>uuencode: a "begin UuMode UuFilename" line, lines of up to 45 bytes, a "`" line and "end".</summary>
    string UuEncode(byte[] data)
    {
        var sb = new System.Text.StringBuilder("begin " + UuMode + " " + UuFilename + "\n");
        for (int off = 0; off < data.Length; off += 45)
        {
            int n = Math.Min(45, data.Length - off);
            sb.Append(Uu(n));
            for (int i = 0; i < n; i += 3)
            {
                int v = data[off + i] << 16 | (i + 1 < n ? data[off + i + 1] << 8 : 0) | (i + 2 < n ? data[off + i + 2] : 0);
                for (int k = 18; k >= 0; k -= 6) sb.Append(Uu(v >> k & 63));
            }
            sb.Append('\n');
        }
        return sb.Append("`\nend\n").ToString();
    }

    /// <summary>Reads uuencoded text; the begin line's mode and name go to UuMode and UuFilename.</summary>
    byte[] UuDecode(string s)
    {
        var lines = (s ?? "").Replace("\r", "").Split('\n');
        int at = Array.FindIndex(lines, l => l.StartsWith("begin "));
        if (at < 0) throw new FormatException("no uuencode begin line");
        var head = lines[at].Split(' ', 3);
        (UuMode, UuFilename) = (head.Length > 1 ? head[1] : "", head.Length > 2 ? head[2] : "");
        var o = new List<byte>();
        foreach (var l in lines.Skip(at + 1).TakeWhile(l => l != "end"))
        {
            int n = l.Length == 0 ? 0 : (l[0] - 32) & 63;
            for (int i = 1, got = 0; got < n; i += 4)
            {
                int v = 0;
                for (int k = 0; k < 4; k++) v = v << 6 | (i + k < l.Length ? (l[i + k] - 32) & 63 : 0);
                for (int k = 16; k >= 0 && got < n; k -= 8, got++) o.Add((byte)(v >> k));
            }
        }
        return o.ToArray();
    }

    // ---- MySQL AES_ENCRYPT / AES_DECRYPT (AES-128-ECB, PKCS #7, the password XOR-folded into 16 bytes) ----

    byte[] MySqlKey(string password)
    {
        var key = new byte[16];
        var pw = Str(password);
        for (int i = 0; i < pw.Length; i++) key[i % 16] ^= pw[i];
        return key;
    }

    public string MySqlAesEncrypt(string strData, string strPassword)
    {
        using var aes = Aes.Create();
        aes.Key = MySqlKey(strPassword);
        return Convert.ToHexString(aes.EncryptEcb(Str(strData), PaddingMode.PKCS7));
    }

    public string MySqlAesDecrypt(string strEncryptedHex, string strPassword)
    {
        using var aes = Aes.Create();
        aes.Key = MySqlKey(strPassword);
        return Text(aes.DecryptEcb(Codec.Decode(strEncryptedHex, "hex"), PaddingMode.PKCS7));
    }
}
