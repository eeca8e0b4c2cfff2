// Stand-in for the native library cyviLin-9_5_0: Prng, random bytes, integers, passwords, strings
// and Firebase push IDs from the system's cryptographic generator, plus an entropy pool that the
// caller can add to, export and import (it is mixed into every output through SHA-256).
using System.Security.Cryptography;

namespace Native.Classes;

public partial class Prng : NObj
{
    /// <summary>
    /// PrngName is never read: all output comes from the system cryptographic generator whatever it
    /// names, while the native class runs the generator the name selects (Fortuna by default).
    /// </summary>
    public string PrngName { get; set; } = "fortuna";
    byte[] pool = Array.Empty<byte>();
    long counter;

    /// <summary>System random bytes, XORed with a SHA-256 stream of the pool when entropy was added.</summary>
    public byte[] Bytes(int n)
    {
        // A negative count throws out of GenRandomBytes, GenRandom and GenRandomBd, where the
        // native methods give false or null instead.
        if (n < 0) throw new ArgumentException("the byte count is negative");
        var r = RandomNumberGenerator.GetBytes(n);
        if (pool.Length == 0) return r;
        for (int off = 0; off < n; off += 32)
        {
            var k = SHA256.HashData(pool.Concat(BitConverter.GetBytes(counter++)).ToArray());
            for (int i = 0; i < 32 && off + i < n; i++) r[off + i] ^= k[i];
        }
        return r;
    }

    public bool GenRandomBytes(int numBytes, ByteData outBytes) { outBytes.Data = Bytes(numBytes); return true; }
    public string GenRandom(int numBytes, string encoding) => Codec.Encode(Bytes(numBytes), encoding);
    public bool GenRandomBd(int numBytes, BinData bd) { bd.Data = bd.Data.Concat(Bytes(numBytes)).ToArray(); return true; }

    public int RandomInt(int low, int high)
    {
        if (high < low) { Fail("high is below low"); return 0; }
        return (int)(low + (long)(BitConverter.ToUInt64(Bytes(8)) % (ulong)((long)high - low + 1)));
    }

    char Pick(string set) => set[RandomInt(0, set.Length - 1)];

    const string Digits = "0123456789", Lower = "abcdefghijklmnopqrstuvwxyz", Upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

    public string RandomString(int length, bool bDigits, bool bLower, bool bUpper)
    {
        string set = (bDigits ? Digits : "") + (bLower ? Lower : "") + (bUpper ? Upper : "");
        if (set == "") return Fail<string>("no character class chosen");
        return new string(Enumerable.Range(0, length).Select(_ => Pick(set)).ToArray());
    }

    public string RandomPassword(int length, bool mustIncludeDigit, bool upperAndLowercase, string mustHaveOneOf, string excludeChars)
    {
        string ex = excludeChars ?? "";
        string F(string s) => new string(s.Where(c => !ex.Contains(c)).ToArray());
        string lower = F(Lower), upper = F(Upper), digits = F(Digits), special = F(mustHaveOneOf ?? "");
        var need = new List<string>();
        if (mustIncludeDigit) need.Add(digits);
        if (upperAndLowercase) { need.Add(lower); need.Add(upper); }
        if (special != "") need.Add(special);
        if (need.Any(s => s == "") || need.Count > length) return Fail<string>("the rules can't be met with this length and these exclusions");
        string all = lower + (upperAndLowercase ? upper : "") + (mustIncludeDigit ? digits : "") + special;
        var chars = need.Select(Pick).Concat(Enumerable.Range(0, length - need.Count).Select(_ => Pick(all))).ToArray();
        for (int i = chars.Length - 1; i > 0; i--) { int j = RandomInt(0, i); (chars[i], chars[j]) = (chars[j], chars[i]); }
        return new string(chars);
    }

    const string Push = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";
    long lastPush;
    int[] lastRand = new int[12];

    /// <summary>20 characters: 8 of the time in ms, then 12 random ones, counted up within one ms so IDs sort.</summary>
    public string FirebasePushId()
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        if (now == lastPush)
        {
            int i = 11;
            while (i >= 0 && lastRand[i] == 63) lastRand[i--] = 0;
            if (i >= 0) lastRand[i]++;
        }
        else for (int i = 0; i < 12; i++) lastRand[i] = RandomInt(0, 63);
        lastPush = now;
        var t = new char[8];
        for (int i = 7; i >= 0; i--) { t[i] = Push[(int)(now % 64)]; now /= 64; }
        return new string(t) + new string(lastRand.Select(v => Push[v]).ToArray());
    }

    public bool AddEntropy(string entropy, string encoding) => AddEntropyBytes(Codec.Decode(entropy, encoding));
    public bool AddEntropyBytes(byte[] entropy) { pool = SHA256.HashData(pool.Concat(entropy ?? Array.Empty<byte>()).ToArray()); return true; }
    public string ExportEntropy() => Convert.ToBase64String(pool.Length == 0 ? Bytes(32) : pool);
    public bool ImportEntropy(string entropy) { pool = Convert.FromBase64String(entropy.Trim()); return true; }
    public string GetEntropy(int numBytes, string encoding) => Codec.Encode(RandomNumberGenerator.GetBytes(numBytes), encoding);
    public bool GetEntropyBytes(int numBytes, ByteData outBytes) { outBytes.Data = RandomNumberGenerator.GetBytes(numBytes); return true; }
}
