// Stand-in for the native library cyviLin-9_5_0: Ecc, EC key generation on a named curve (from the
// caller's Prng or a given K), ECDH shared secrets and ECDSA signatures of a precomputed hash, all
// done by .NET.
using System.Security.Cryptography;

namespace Native.Classes;

public partial class Ecc : NObj
{
    /// <summary>A key whose private scalar comes from the Prng, drawn until it lies in [1, n-1].</summary>
    public PrivateKey GenEccKey(string curveName, Prng prng)
    {
        var curve = Keys.Curve(curveName);
        using var probe = ECDsa.Create(curve);
        int len = probe.ExportParameters(false).Q.X.Length;
        for (int i = 0; i < 100; i++)
        {
            var d = prng != null ? prng.Bytes(len) : RandomNumberGenerator.GetBytes(len);
            if (curveName.Contains("521", StringComparison.Ordinal)) d[0] &= 1;
            try { return new PrivateKey { Key = FromD(curve, d) }; } catch (CryptographicException) { }
        }
        return Fail<PrivateKey>("no valid private key could be drawn");
    }

    public PrivateKey GenEccKey2(string curveName, string encodedK, string encoding)
    {
        var curve = Keys.Curve(curveName);
        using var probe = ECDsa.Create(curve);
        int len = probe.ExportParameters(false).Q.X.Length;
        var k = Codec.Decode(encodedK, encoding);
        int skip = 0;
        while (k.Length - skip > len && k[skip] == 0) skip++;
        k = k[skip..];
        if (k.Length > len) return Fail<PrivateKey>("K is longer than the curve's order");
        return new PrivateKey { Key = FromD(curve, new byte[len - k.Length].Concat(k).ToArray()) };
    }

    /// <summary>.NET derives the public point from the private scalar alone.</summary>
    static ECDsa FromD(ECCurve curve, byte[] d)
    {
        var e = ECDsa.Create();
        e.ImportParameters(new ECParameters { Curve = curve, D = d });
        return e;
    }

    public string SharedSecretENC(PrivateKey privKey, PublicKey pubKey, string encoding)
    {
        if (privKey?.Key is not ECAlgorithm priv || pubKey?.Key is not ECAlgorithm pub) return Fail<string>("ECDH needs an EC private key and an EC public key");
        using var a = ECDiffieHellman.Create(priv.ExportParameters(true));
        using var b = ECDiffieHellman.Create(pub.ExportParameters(false));
        return Codec.Encode(a.DeriveRawSecretAgreement(b.PublicKey), encoding);
    }

    public string SignHashENC(string encodedHash, string encoding, PrivateKey privkey, Prng prng)
    {
        if (privkey?.Key is not ECDsa k) return Fail<string>("an EC private key is needed");
        return Codec.Encode(k.SignHash(Codec.Decode(encodedHash, encoding), DSASignatureFormat.Rfc3279DerSequence), encoding);
    }

    /// <summary>1 when the signature (DER, or r||s) verifies, 0 when not, -1 on bad input.</summary>
    public int VerifyHashENC(string encodedHash, string encodedSig, string encoding, PublicKey pubkey)
    {
        if (pubkey?.Key is not ECDsa k) { Fail("an EC public key is needed"); return -1; }
        byte[] hash, sig;
        try { hash = Codec.Decode(encodedHash, encoding); sig = Codec.Decode(encodedSig, encoding); }
        catch (FormatException e) { Fail(e.Message); return -1; }
        // DER, or r||s, whose first byte may also be 0x30.
        bool Try(DSASignatureFormat f) { try { return k.VerifyHash(hash, sig, f); } catch (CryptographicException) { return false; } }
        bool ok = (sig.Length > 0 && sig[0] == 0x30 && Try(DSASignatureFormat.Rfc3279DerSequence)) || Try(DSASignatureFormat.IeeeP1363FixedFieldConcatenation);
        if (!ok) Fail("the signature does not verify");
        return ok ? 1 : 0;
    }
}
