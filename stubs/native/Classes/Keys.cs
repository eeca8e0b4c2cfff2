// Stand-in for the native library cyviLin-9_5_0: the key forms shared by PrivateKey, PublicKey,
// SshKey, Rsa, Dsa and Ecc (PEM, DER, XML and JWK reading and writing). .NET does the work; the
// PEM forms .NET can't read (legacy encrypted PEM, "DSA PRIVATE KEY") go through BouncyCastle.
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using JObj = System.Text.Json.Nodes.JsonObject;
using System.Xml.Linq;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Bc = Org.BouncyCastle.Crypto;

namespace Native.Classes;

public static class Keys
{
    const string OidRsa = "1.2.840.113549.1.1.1", OidEc = "1.2.840.10045.2.1", OidDsa = "1.2.840.10040.4.1";

    static readonly (string name, string jwk, string oid)[] Curves =
    {
        ("secp256r1", "P-256", "1.2.840.10045.3.1.7"),
        ("secp384r1", "P-384", "1.3.132.0.34"),
        ("secp521r1", "P-521", "1.3.132.0.35"),
        ("secp256k1", "secp256k1", "1.3.132.0.10"),
    };

    public static ECCurve Curve(string name)
    {
        string n = (name ?? "").Trim().ToLowerInvariant();
        n = n switch { "p-256" or "p256" or "prime256v1" or "nistp256" => "secp256r1", "p-384" or "p384" or "nistp384" => "secp384r1", "p-521" or "p521" or "nistp521" => "secp521r1", _ => n };
        foreach (var c in Curves) if (c.name == n) return ECCurve.CreateFromValue(c.oid);
        throw new ArgumentException("unsupported curve: " + name);
    }

    static (string name, string jwk, string oid) CurveOf(ECAlgorithm k)
    {
        var oid = k.ExportParameters(false).Curve.Oid;
        foreach (var c in Curves)
            if (c.oid == oid?.Value || string.Equals(oid?.FriendlyName, c.name, StringComparison.OrdinalIgnoreCase)
                || (oid?.FriendlyName ?? "").EndsWith(c.jwk.Replace("-", ""), StringComparison.OrdinalIgnoreCase)) return c;
        throw new NotSupportedException("unknown curve " + oid?.FriendlyName);
    }

    public static string CurveName(ECAlgorithm k) => CurveOf(k).name;

    public static string KeyType(AsymmetricAlgorithm k) => k switch { RSA => "rsa", ECAlgorithm => "ecc", DSA => "dsa", _ => "none" };

    // ---- DER and PEM ----

    static string AlgOid(byte[] der, bool priv)
    {
        var seq = new AsnReader(der, AsnEncodingRules.DER).ReadSequence();
        if (priv) seq.ReadInteger();
        return seq.ReadSequence().ReadObjectIdentifier();
    }

    static AsymmetricAlgorithm New(string oid) => oid switch
    {
        OidRsa => RSA.Create(),
        OidEc => ECDsa.Create(),
        OidDsa => DSA.Create(),
        _ => throw new NotSupportedException("unsupported key algorithm " + oid),
    };

    public static AsymmetricAlgorithm FromPkcs8(byte[] der)
    {
        var k = New(AlgOid(der, true));
        k.ImportPkcs8PrivateKey(der, out _);
        return k;
    }

    /// <summary>A private key in PKCS8, PKCS1 (RSA), SEC1 (EC) or OpenSSL DSA DER.</summary>
    public static AsymmetricAlgorithm PrivateFromDer(byte[] der)
    {
        try { return FromPkcs8(der); } catch (Exception e) when (e is CryptographicException or AsnContentException or NotSupportedException) { }
        try { var r = RSA.Create(); r.ImportRSAPrivateKey(der, out _); return r; } catch (CryptographicException) { }
        try { var ec = ECDsa.Create(); ec.ImportECPrivateKey(der, out _); return ec; } catch (CryptographicException) { }
        return DsaFromOpenSsl(der);
    }

    /// <summary>OpenSSL's "DSA PRIVATE KEY": SEQUENCE { 0, p, q, g, y, x }.</summary>
    static DSA DsaFromOpenSsl(byte[] der)
    {
        var seq = new AsnReader(der, AsnEncodingRules.DER).ReadSequence();
        var v = new List<byte[]>();
        while (seq.HasData) v.Add(seq.ReadIntegerBytes().ToArray());
        if (v.Count != 6) throw new CryptographicException("not a private key in a known DER form");
        byte[] Pad(byte[] b, int len) => b.Length >= len ? b : new byte[len - b.Length].Concat(b).ToArray();
        int pl = Unsigned(v[1]).Length, ql = Unsigned(v[2]).Length;
        var d = DSA.Create();
        d.ImportParameters(new DSAParameters { P = Unsigned(v[1]), Q = Unsigned(v[2]), G = Pad(Unsigned(v[3]), pl), Y = Pad(Unsigned(v[4]), pl), X = Pad(Unsigned(v[5]), ql) });
        return d;
    }

    public static AsymmetricAlgorithm PublicFromDer(byte[] der)
    {
        try
        {
            var k = New(AlgOid(der, false));
            k.ImportSubjectPublicKeyInfo(der, out _);
            return k;
        }
        catch (Exception e) when (e is CryptographicException or AsnContentException)
        {
            var r = RSA.Create();
            r.ImportRSAPublicKey(der, out _);
            return r;
        }
    }

    public static string Pem(string label, byte[] der) => new string(PemEncoding.Write(label, der)) + "\n";

    static (string label, byte[] der) FirstPem(string pem)
    {
        if (!PemEncoding.TryFind(pem, out var f)) throw new CryptographicException("no PEM block found");
        return (pem[f.Label].ToString(), Convert.FromBase64String(pem[f.Base64Data].ToString()));
    }

    class Pw(string pw) : IPasswordFinder { public char[] GetPassword() => (pw ?? "").ToCharArray(); }

    /// <summary>A private key from PEM text: PKCS8 (plain or encrypted), RSA, EC or DSA (plain or legacy-encrypted).</summary>
    public static AsymmetricAlgorithm PrivateFromPem(string pem, string password)
    {
        if (!pem.Contains("Proc-Type:"))
        {
            // RFC 7468 PEM (no headers): .NET reads it.
            var (label, der) = FirstPem(pem);
            if (label == "ENCRYPTED PRIVATE KEY") return FromEncryptedPkcs8(der, password);
            if (label.EndsWith("PRIVATE KEY")) return PrivateFromDer(der);
        }
        object o = new PemReader(new StringReader(pem), new Pw(password)).ReadObject();
        var p = o switch
        {
            Bc.AsymmetricCipherKeyPair kp => kp.Private,
            Bc.AsymmetricKeyParameter kpar when kpar.IsPrivate => kpar,
            _ => throw new CryptographicException("the PEM holds no private key"),
        };
        return FromPkcs8(PrivateKeyInfoFactory.CreatePrivateKeyInfo(p).GetDerEncoded());
    }

    public static AsymmetricAlgorithm FromEncryptedPkcs8(byte[] der, string password)
    {
        foreach (var k in new AsymmetricAlgorithm[] { RSA.Create(), ECDsa.Create(), DSA.Create() })
            try { k.ImportEncryptedPkcs8PrivateKey(password ?? "", der, out _); return k; } catch (CryptographicException) { }
        throw new CryptographicException("the encrypted key can't be decrypted with this password");
    }

    /// <summary>A public key from PEM text (SubjectPublicKeyInfo or PKCS1 RSA).</summary>
    public static AsymmetricAlgorithm PublicFromPem(string pem)
    {
        var (label, der) = FirstPem(pem);
        if (label.EndsWith("PRIVATE KEY")) return PublicOf(PrivateFromPem(pem, ""));
        return PublicFromDer(der);
    }

    public static AsymmetricAlgorithm PublicOf(AsymmetricAlgorithm k)
    {
        var p = New(k switch { RSA => OidRsa, ECAlgorithm => OidEc, DSA => OidDsa, _ => "" });
        p.ImportSubjectPublicKeyInfo(k.ExportSubjectPublicKeyInfo(), out _);
        return p;
    }

    public static bool HasPrivate(AsymmetricAlgorithm k)
    {
        try
        {
            switch (k)
            {
                case RSA r: r.ExportParameters(true); return true;
                case ECAlgorithm e: return e.ExportParameters(true).D != null;
                case DSA d: d.ExportParameters(true); return true;
            }
        }
        catch (CryptographicException) { }
        return false;
    }

    /// <summary>PKCS1 for RSA, SEC1 for EC, the OpenSSL form for DSA.</summary>
    public static byte[] Pkcs1(AsymmetricAlgorithm k)
    {
        switch (k)
        {
            case RSA r: return r.ExportRSAPrivateKey();
            case ECAlgorithm e: return e.ExportECPrivateKey();
            case DSA d:
                var p = d.ExportParameters(true);
                var w = new AsnWriter(AsnEncodingRules.DER);
                using (w.PushSequence())
                {
                    w.WriteInteger(0);
                    // .NET pads G, Y and X to their group's length; DER wants them without leading zeros.
                    foreach (var v in new[] { p.P, p.Q, p.G, p.Y, p.X }) w.WriteIntegerUnsigned(Unsigned(v));
                }
                return w.Encode();
        }
        throw new NotSupportedException("no key");
    }

    public static string Pkcs1Label(AsymmetricAlgorithm k) => k switch { RSA => "RSA PRIVATE KEY", ECAlgorithm => "EC PRIVATE KEY", _ => "DSA PRIVATE KEY" };

    public static byte[] EncryptedPkcs8(AsymmetricAlgorithm k, string password, string alg)
    {
        var pbe = (alg ?? "").ToLowerInvariant() switch
        {
            "3des" or "des3" or "des-ede3-cbc" => new PbeParameters(PbeEncryptionAlgorithm.TripleDes3KeyPkcs12, HashAlgorithmName.SHA1, 2048),
            "aes128" or "aes128-cbc" => new PbeParameters(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA256, 2048),
            "aes192" or "aes192-cbc" => new PbeParameters(PbeEncryptionAlgorithm.Aes192Cbc, HashAlgorithmName.SHA256, 2048),
            _ => new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048),
        };
        return k.ExportEncryptedPkcs8PrivateKey(password, pbe);
    }

    /// <summary>Any key form in text: PEM, XML, JWK or base64 DER.</summary>
    public static AsymmetricAlgorithm FromText(string s, bool priv, string password = "")
    {
        s = (s ?? "").Trim();
        if (s.StartsWith("-----")) return priv ? PrivateFromPem(s, password) : PublicFromPem(s);
        if (s.StartsWith("<")) return FromXml(s);
        if (s.StartsWith("{")) return FromJwk(s);
        var der = Convert.FromBase64String(s);
        return priv ? PrivateFromDer(der) : PublicFromDer(der);
    }

    /// <summary>File contents as text when they look like text, else as DER.</summary>
    public static AsymmetricAlgorithm FromFile(string path, bool priv, string password = "")
    {
        var b = File.ReadAllBytes(path);
        if (b.Length > 0 && b[0] == 0x30) return priv ? PrivateFromDer(b) : PublicFromDer(b);
        return FromText(Encoding.UTF8.GetString(b), priv, password);
    }

    // ---- XML ----

    static string B64(byte[] b) => Convert.ToBase64String(b);
    internal static byte[] Unsigned(byte[] b) { int i = 0; while (i < b.Length - 1 && b[i] == 0) i++; return b[i..]; }

    public static string ToXml(AsymmetricAlgorithm k, bool priv)
    {
        switch (k)
        {
            case RSA r:
                var x = r.ToXmlString(priv);
                return priv ? x : x.Replace("RSAKeyValue>", "RSAPublicKey>");
            case DSA d: return d.ToXmlString(priv);
            case ECAlgorithm e:
                var c = CurveOf(e);
                var q = e.ExportParameters(false).Q;
                return priv
                    ? new XElement("ECCKeyValue", new XAttribute("curve", c.name), B64(e.ExportECPrivateKey())).ToString(SaveOptions.DisableFormatting)
                    : new XElement("ECCPublicKey", new XAttribute("curve", c.name), new XAttribute("x", Convert.ToHexString(q.X)),
                        new XAttribute("y", Convert.ToHexString(q.Y)), B64(e.ExportSubjectPublicKeyInfo())).ToString(SaveOptions.DisableFormatting);
        }
        throw new NotSupportedException("no key");
    }

    public static AsymmetricAlgorithm FromXml(string xml)
    {
        var root = XElement.Parse(xml.Trim());
        switch (root.Name.LocalName)
        {
            case "RSAKeyValue":
            case "RSAPublicKey":
                var r = RSA.Create();
                r.FromXmlString(xml.Replace("RSAPublicKey>", "RSAKeyValue>"));
                return r;
            case "DSAKeyValue":
            case "DSAPublicKey":
                var d = DSA.Create();
                d.FromXmlString(xml.Replace("DSAPublicKey>", "DSAKeyValue>"));
                return d;
            case "ECCKeyValue":
                var e = ECDsa.Create();
                e.ImportECPrivateKey(Convert.FromBase64String(root.Value.Trim()), out _);
                return e;
            case "ECCPublicKey":
                var ep = ECDsa.Create();
                ep.ImportSubjectPublicKeyInfo(Convert.FromBase64String(root.Value.Trim()), out _);
                return ep;
        }
        throw new CryptographicException("unknown key XML " + root.Name.LocalName);
    }

    // ---- JWK ----

    static string B64Url(byte[] b) => Codec.Encode(b, "base64url");
    static byte[] FromB64Url(JsonNode n) => n == null ? null : Codec.Decode((string)n, "base64url");

    public static string ToJwk(AsymmetricAlgorithm k, bool priv)
    {
        var o = new JObj();
        switch (k)
        {
            case RSA r:
                var p = r.ExportParameters(priv);
                o["kty"] = "RSA"; o["n"] = B64Url(p.Modulus); o["e"] = B64Url(p.Exponent);
                if (priv) { o["d"] = B64Url(p.D); o["p"] = B64Url(p.P); o["q"] = B64Url(p.Q); o["dp"] = B64Url(p.DP); o["dq"] = B64Url(p.DQ); o["qi"] = B64Url(p.InverseQ); }
                break;
            case ECAlgorithm e:
                var ep = e.ExportParameters(priv);
                o["kty"] = "EC"; o["crv"] = CurveOf(e).jwk; o["x"] = B64Url(ep.Q.X); o["y"] = B64Url(ep.Q.Y);
                if (priv) o["d"] = B64Url(ep.D);
                break;
            default: throw new NotSupportedException("JWK is for RSA and EC keys");
        }
        return o.ToJsonString();
    }

    public static AsymmetricAlgorithm FromJwk(string json)
    {
        var o = JsonNode.Parse(json).AsObject();
        switch ((string)o["kty"])
        {
            case "RSA":
                var rp = new RSAParameters { Modulus = Unsigned(FromB64Url(o["n"])), Exponent = Unsigned(FromB64Url(o["e"])) };
                if (o["d"] == null) { var r = RSA.Create(); r.ImportParameters(rp); return r; }
                return Rsa(rp.Modulus, rp.Exponent, FromB64Url(o["d"]), FromB64Url(o["p"]), FromB64Url(o["q"]), FromB64Url(o["dp"]), FromB64Url(o["dq"]), FromB64Url(o["qi"]));
            case "EC":
                return ECDsa.Create(new ECParameters { Curve = Curve((string)o["crv"]), Q = new ECPoint { X = FromB64Url(o["x"]), Y = FromB64Url(o["y"]) }, D = FromB64Url(o["d"]) });
        }
        throw new CryptographicException("unsupported JWK kty " + (string)o["kty"]);
    }

    /// <summary>An RSA private key from its big-endian parts, padded as .NET wants them.</summary>
    public static RSA Rsa(byte[] n, byte[] e, byte[] d, byte[] p, byte[] q, byte[] dp, byte[] dq, byte[] qi)
    {
        n = Unsigned(n);
        int len = n.Length, h = (len + 1) / 2;
        byte[] Pad(byte[] b, int l) { b = Unsigned(b); return b.Length >= l ? b : new byte[l - b.Length].Concat(b).ToArray(); }
        var r = RSA.Create();
        r.ImportParameters(new RSAParameters { Modulus = n, Exponent = Unsigned(e), D = Pad(d, len), P = Pad(p, h), Q = Pad(q, h), DP = Pad(dp, h), DQ = Pad(dq, h), InverseQ = Pad(qi, h) });
        return r;
    }

    /// <summary>RFC 7638: the hash of the required members in lexical order, base64url.</summary>
    public static string JwkThumbprint(AsymmetricAlgorithm k, string hashAlg)
    {
        var j = JsonNode.Parse(ToJwk(k, false)).AsObject();
        string canon = j["kty"].ToString() == "RSA"
            ? $"{{\"e\":\"{j["e"]}\",\"kty\":\"RSA\",\"n\":\"{j["n"]}\"}}"
            : $"{{\"crv\":\"{j["crv"]}\",\"kty\":\"EC\",\"x\":\"{j["x"]}\",\"y\":\"{j["y"]}\"}}";
        return B64Url(Hash(hashAlg, Encoding.UTF8.GetBytes(canon)));
    }

    public static HashAlgorithmName HashName(string alg) => (alg ?? "").Trim().ToLowerInvariant().Replace("-", "") switch
    {
        "sha1" or "sha" => HashAlgorithmName.SHA1,
        "sha384" => HashAlgorithmName.SHA384,
        "sha512" => HashAlgorithmName.SHA512,
        "md5" => HashAlgorithmName.MD5,
        "sha256" or "" => HashAlgorithmName.SHA256,
        "sha3256" => HashAlgorithmName.SHA3_256,
        "sha3384" => HashAlgorithmName.SHA3_384,
        "sha3512" => HashAlgorithmName.SHA3_512,
        _ => throw new NotSupportedException("unsupported hash algorithm " + alg),
    };

    public static byte[] Hash(string alg, byte[] data) => CryptographicOperations.HashData(HashName(alg), data);
}
