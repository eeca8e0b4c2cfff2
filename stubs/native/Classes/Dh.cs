// Stand-in for the native library cyviLin-9_5_0: Dh, Diffie-Hellman over a known group (the RFC 2409
// and RFC 3526 primes that BouncyCastle holds), a given P and G, or a generated safe prime; E and K
// are big-endian hex.
using System.Numerics;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Agreement;

namespace Native.Classes;

public partial class Dh : NObj
{
    BigInteger p, x;
    public int G { get; set; } = 2;
    public string P => p.IsZero ? "" : Hex(p);

    static string Hex(BigInteger v) => Convert.ToHexString(v.ToByteArray(true, true));
    static BigInteger FromHex(string h) => new(Convert.FromHexString(h.Trim()), true, true);

    public void UseKnownPrime(int index)
    {
        var grp = index switch
        {
            1 => DHStandardGroups.rfc2409_768,
            2 => DHStandardGroups.rfc2409_1024,
            5 => DHStandardGroups.rfc3526_1536,
            14 => DHStandardGroups.rfc3526_2048,
            15 => DHStandardGroups.rfc3526_3072,
            16 => DHStandardGroups.rfc3526_4096,
            17 => DHStandardGroups.rfc3526_6144,
            18 => DHStandardGroups.rfc3526_8192,
            _ => null,
        };
        if (grp == null) { Fail("no known prime with index " + index); return; }
        p = new BigInteger(grp.P.ToByteArrayUnsigned(), true, true);
        G = grp.G.IntValue;
        LastMethodSuccess = true;
    }

    public bool SetPG(string p, int g)
    {
        var v = FromHex(p);
        if (v < 5 || v.IsEven) return Fail("P is not an odd prime");
        if (g < 2 || g >= v) return Fail("G is out of range");
        this.p = v; G = g;
        return true;
    }

    public bool GenPG(int numBits, int G)
    {
        var gen = new Org.BouncyCastle.Crypto.Generators.DHParametersGenerator();
        gen.Init(numBits, 20, new Org.BouncyCastle.Security.SecureRandom());
        p = new BigInteger(gen.GenerateParameters().P.ToByteArrayUnsigned(), true, true);
        this.G = G;
        return true;
    }

    public string CreateE(int numBits)
    {
        if (p.IsZero) return Fail<string>("P and G are not set");
        int bits = numBits <= 0 ? (int)p.GetBitLength() - 1 : Math.Min(numBits, (int)p.GetBitLength() - 1);
        var b = RandomNumberGenerator.GetBytes((bits + 7) / 8);
        if (bits % 8 != 0) b[0] &= (byte)((1 << (bits % 8)) - 1);
        x = new BigInteger(b, true, true);
        if (x < 2) x += 2;
        return Hex(BigInteger.ModPow(G, x, p));
    }

    public string FindK(string E)
    {
        if (x.IsZero) return Fail<string>("CreateE was not called");
        var e = FromHex(E);
        if (e <= 1 || e >= p - 1) return Fail<string>("E is out of range");
        return Hex(BigInteger.ModPow(e, x, p));
    }
}
