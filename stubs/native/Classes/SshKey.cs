// Stand-in for the native library cyviLin-9_5_0: SshKey, an SSH key pair (or public key) held as
// the .NET algorithm object, with its comment. SSH.NET reads OpenSSH and PuTTY private keys; the
// OpenSSH private key is written as the traditional PEM that OpenSSH reads (BouncyCastle encrypts
// it), and the public-key lines, PuTTY files and fingerprint are written here from the SSH blobs.
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Renci.SshNet;
using Renci.SshNet.Security;

namespace Native.Classes;

public partial class SshKey : NObj
{
    public AsymmetricAlgorithm Key;
    public string Comment { get; set; } = "";
    public string Password { get; set; } = "";

    public bool IsRsaKey => Key is RSA;
    public bool IsDsaKey => Key is DSA;
    public bool IsPrivateKey => Key != null && Keys.HasPrivate(Key);

    bool Has() => Key != null || Fail("no key is loaded");

    public string LoadText(string filename) => File.ReadAllText(filename);
    public bool SaveText(string strToSave, string filename) { File.WriteAllText(filename, strToSave); return true; }

    public bool GenerateRsaKey(int numBits, int exponent)
    {
        if (exponent == 65537 || exponent == 0) { Key = RSA.Create(numBits); return true; }
        var g = new Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator();
        g.Init(new Org.BouncyCastle.Crypto.Parameters.RsaKeyGenerationParameters(Org.BouncyCastle.Math.BigInteger.ValueOf(exponent), new SecureRandom(), numBits, 80));
        Key = Keys.FromPkcs8(Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(g.GenerateKeyPair().Private).GetDerEncoded());
        return true;
    }

    public bool GenerateDsaKey(int numBits) { Key = DSA.Create(numBits); return true; }

    public bool FromXml(string xmlKey) { Key = Keys.FromXml(xmlKey); return true; }
    public string ToXml() => Has() ? Keys.ToXml(Key, IsPrivateKey) : null;

    // ---- private keys ----

    public bool FromOpenSshPrivateKey(string keyStr) => FromSshNet(keyStr);
    public bool FromPuttyPrivateKey(string keyStr)
    {
        if (!FromSshNet(keyStr)) return false;
        var c = keyStr.Split('\n').FirstOrDefault(l => l.StartsWith("Comment:"));
        if (c != null) Comment = c[8..].Trim();
        return true;
    }

    bool FromSshNet(string text)
    {
        text = (text ?? "").Trim().Replace("\r\n", "\n");
        if (text.Contains("-----BEGIN DSA PRIVATE KEY-----")) { Key = Keys.PrivateFromPem(text, Password); return true; }
        PrivateKeyFile f;
        try { f = new PrivateKeyFile(new MemoryStream(Encoding.UTF8.GetBytes(text + "\n")), string.IsNullOrEmpty(Password) ? null : Password); }
        catch (Exception e) { return Fail("the key can't be read: " + e.Message); }
        switch (f.Key)
        {
            case RsaKey r:
                byte[] B(BigInteger v) => v.ToByteArray(true, true);
                Key = Keys.Rsa(B(r.Modulus), B(r.Exponent), B(r.D), B(r.P), B(r.Q), B(r.DP), B(r.DQ), B(r.InverseQ));
                return true;
            case EcdsaKey e:
                var ec = ECDsa.Create();
                ec.ImportParameters(e.Ecdsa.ExportParameters(true));
                Key = ec;
                return true;
        }
        return Fail("unsupported key type " + f.Key.GetType().Name);
    }

    public string ToOpenSshPrivateKey(bool bEncrypt)
    {
        if (!Has()) return null;
        if (!IsPrivateKey) return Fail<string>("the key has no private part");
        if (!bEncrypt) return Keys.Pem(Keys.Pkcs1Label(Key), Keys.Pkcs1(Key));
        var bc = PrivateKeyFactory.CreateKey(Key.ExportPkcs8PrivateKey());
        var sw = new StringWriter();
        var w = new PemWriter(sw);
        w.WriteObject(new MiscPemGenerator(bc, "AES-128-CBC", Password.ToCharArray(), new SecureRandom()));
        w.Writer.Flush();
        return sw.ToString();
    }

    public string ToPuttyPrivateKey(bool bEncrypt)
    {
        if (!Has()) return null;
        if (!IsPrivateKey) return Fail<string>("the key has no private part");
        string alg = AlgName();
        byte[] pub = PublicBlob();
        var priv = new MemoryStream();
        switch (Key)
        {
            case RSA r:
                var p = r.ExportParameters(true);
                foreach (var v in new[] { p.D, p.P, p.Q, p.InverseQ }) Mpint(priv, v);
                break;
            case DSA d: Mpint(priv, d.ExportParameters(true).X); break;
            case ECDsa e: Mpint(priv, e.ExportParameters(true).D); break;
        }
        string enc = bEncrypt ? "aes256-cbc" : "none", pw = bEncrypt ? Password : "";
        byte[] plain = priv.ToArray();
        if (bEncrypt)
        {
            int pad = (16 - plain.Length % 16) % 16;
            plain = plain.Concat(SHA1.HashData(plain).Take(pad)).ToArray();
        }
        var macData = new MemoryStream();
        foreach (var s in new[] { Encoding.ASCII.GetBytes(alg), Encoding.ASCII.GetBytes(enc), Encoding.UTF8.GetBytes(Comment), pub, plain }) Str(macData, s);
        var macKey = SHA1.HashData(Encoding.UTF8.GetBytes("putty-private-key-file-mac-key" + pw));
        string mac = Convert.ToHexString(HMACSHA1.HashData(macKey, macData.ToArray())).ToLowerInvariant();
        byte[] stored = plain;
        if (bEncrypt)
        {
            var pwb = Encoding.UTF8.GetBytes(pw);
            var key = SHA1.HashData(new byte[] { 0, 0, 0, 0 }.Concat(pwb).ToArray()).Concat(SHA1.HashData(new byte[] { 0, 0, 0, 1 }.Concat(pwb).ToArray())).Take(32).ToArray();
            using var aes = Aes.Create();
            aes.Key = key;
            stored = aes.EncryptCbc(plain, new byte[16], PaddingMode.None);
        }
        var sb = new System.Text.StringBuilder();
        sb.Append("PuTTY-User-Key-File-2: ").Append(alg).Append("\r\nEncryption: ").Append(enc).Append("\r\nComment: ").Append(Comment).Append("\r\n");
        Lines(sb, "Public-Lines: ", pub);
        Lines(sb, "Private-Lines: ", stored);
        sb.Append("Private-MAC: ").Append(mac).Append("\r\n");
        return sb.ToString();
    }

    static void Lines(System.Text.StringBuilder sb, string head, byte[] data)
    {
        var b64 = Convert.ToBase64String(data);
        var lines = Enumerable.Range(0, (b64.Length + 63) / 64).Select(i => b64.Substring(i * 64, Math.Min(64, b64.Length - i * 64))).ToList();
        sb.Append(head).Append(lines.Count).Append("\r\n");
        foreach (var l in lines) sb.Append(l).Append("\r\n");
    }

    // ---- public keys ----

    string AlgName() => Key switch
    {
        RSA => "ssh-rsa",
        DSA => "ssh-dss",
        ECDsa e => "ecdsa-sha2-nistp" + Keys.CurveName(e)[4..7],
        _ => throw new NotSupportedException("unsupported key"),
    };

    static void Str(System.IO.Stream s, byte[] b)
    {
        s.Write(new[] { (byte)(b.Length >> 24), (byte)(b.Length >> 16), (byte)(b.Length >> 8), (byte)b.Length });
        s.Write(b);
    }

    static void Mpint(System.IO.Stream s, byte[] v)
    {
        int i = 0;
        while (i < v.Length && v[i] == 0) i++;
        var t = v[i..];
        Str(s, t.Length > 0 && t[0] >= 0x80 ? new byte[] { 0 }.Concat(t).ToArray() : t);
    }

    byte[] PublicBlob()
    {
        var m = new MemoryStream();
        Str(m, Encoding.ASCII.GetBytes(AlgName()));
        switch (Key)
        {
            case RSA r: var p = r.ExportParameters(false); Mpint(m, p.Exponent); Mpint(m, p.Modulus); break;
            case DSA d: var dp = d.ExportParameters(false); foreach (var v in new[] { dp.P, dp.Q, dp.G, dp.Y }) Mpint(m, v); break;
            case ECDsa e:
                var q = e.ExportParameters(false).Q;
                Str(m, Encoding.ASCII.GetBytes(AlgName()[11..]));
                Str(m, new byte[] { 4 }.Concat(q.X).Concat(q.Y).ToArray());
                break;
        }
        return m.ToArray();
    }

    bool FromBlob(byte[] blob)
    {
        int pos = 0;
        byte[] Next()
        {
            int n = (blob[pos] << 24) | (blob[pos + 1] << 16) | (blob[pos + 2] << 8) | blob[pos + 3];
            if (n < 0 || pos + 4 + n > blob.Length) throw new FormatException("the SSH key blob is truncated");
            var r = blob.AsSpan(pos + 4, n).ToArray();
            pos += 4 + n;
            return r;
        }
        byte[] U(byte[] b) { int i = 0; while (i < b.Length - 1 && b[i] == 0) i++; return b[i..]; }
        string type = Encoding.ASCII.GetString(Next());
        switch (type)
        {
            case "ssh-rsa":
                var e = U(Next());
                var r = RSA.Create();
                r.ImportParameters(new RSAParameters { Exponent = e, Modulus = U(Next()) });
                Key = r;
                return true;
            case "ssh-dss":
                var p = U(Next()); var q = U(Next()); var g = U(Next()); var y = U(Next());
                var d = DSA.Create();
                int len = p.Length;
                byte[] Pad(byte[] b, int l) => b.Length >= l ? b : new byte[l - b.Length].Concat(b).ToArray();
                d.ImportParameters(new DSAParameters { P = p, Q = q, G = Pad(g, len), Y = Pad(y, len) });
                Key = d;
                return true;
            case var t when t.StartsWith("ecdsa-sha2-"):
                var curve = Encoding.ASCII.GetString(Next());
                var pt = Next();
                int h = (pt.Length - 1) / 2;
                Key = ECDsa.Create(new ECParameters { Curve = Keys.Curve(curve), Q = new ECPoint { X = pt[1..(1 + h)], Y = pt[(1 + h)..] } });
                return true;
        }
        return Fail("unsupported SSH key type " + type);
    }

    public string ToOpenSshPublicKey() => Has() ? AlgName() + " " + Convert.ToBase64String(PublicBlob()) + (Comment == "" ? "" : " " + Comment) + "\n" : null;

    public bool FromOpenSshPublicKey(string keyStr)
    {
        var parts = (keyStr ?? "").Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 2) return Fail("not an OpenSSH public key line");
        if (!FromBlob(Convert.FromBase64String(parts[1]))) return false;
        Comment = parts.Length > 2 ? parts[2] : "";
        return true;
    }

    public string ToRfc4716PublicKey()
    {
        if (!Has()) return null;
        var b64 = Convert.ToBase64String(PublicBlob());
        var sb = new System.Text.StringBuilder("---- BEGIN SSH2 PUBLIC KEY ----\r\n");
        if (Comment != "") sb.Append("Comment: \"").Append(Comment).Append("\"\r\n");
        for (int i = 0; i < b64.Length; i += 70) sb.Append(b64, i, Math.Min(70, b64.Length - i)).Append("\r\n");
        return sb.Append("---- END SSH2 PUBLIC KEY ----\r\n").ToString();
    }

    public bool FromRfc4716PublicKey(string keyStr)
    {
        var lines = (keyStr ?? "").Replace("\r", "").Split('\n').Select(l => l.Trim()).ToList();
        int a = lines.FindIndex(l => l.StartsWith("---- BEGIN SSH2 PUBLIC KEY")), z = lines.FindIndex(l => l.StartsWith("---- END SSH2 PUBLIC KEY"));
        if (a < 0 || z < a) return Fail("not an RFC 4716 public key");
        var body = new System.Text.StringBuilder();
        string comment = "";
        for (int i = a + 1; i < z; i++)
        {
            var l = lines[i];
            // Header lines ("Tag: value") may continue with a trailing backslash.
            if (l.Contains(':'))
            {
                if (l.StartsWith("Comment:", StringComparison.OrdinalIgnoreCase)) comment = l[8..].Trim().Trim('"');
                while (l.EndsWith('\\') && i + 1 < z) l = lines[++i];
                continue;
            }
            body.Append(l);
        }
        if (!FromBlob(Convert.FromBase64String(body.ToString()))) return false;
        Comment = comment;
        return true;
    }

    /// <summary>The key type, its size and the MD5 of the public blob, as ssh-keygen -E md5 shows it.</summary>
    public string GenFingerprint() => Has() ? AlgName() + " " + Key.KeySize + " " + string.Join(":", MD5.HashData(PublicBlob()).Select(b => b.ToString("x2"))) : null;
}
