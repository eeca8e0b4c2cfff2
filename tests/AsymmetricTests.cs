/*
 * Checks Chilkat's asymmetric and random-number classes against .NET's cryptography. RSA, DSA and
 * ECC signatures and ciphertexts made on one side are verified or decrypted on the other, and two
 * Diffie-Hellman objects must reach the same secret. Prng output is checked for length, range and
 * character rules. Each test ends with inputs the classes are expected to refuse.
 */
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class AsymmetricTests
{
    [Fact]
    public void Rsa_encrypts_and_signs_as_dotnet_verifies()
    {
        using var net = RSA.Create(2048);
        var rsa = new Rsa { EncodingMode = "base64", Charset = "utf-8" };
        // The full XML export, private parts included, gives both sides the same key pair.
        Assert.True(rsa.ImportPrivateKey(net.ToXmlString(true)));
        Assert.Equal(2048, rsa.NumBits);

        var sig = rsa.SignStringENC("signed text", "sha256");
        Assert.True(net.VerifyData(Encoding.UTF8.GetBytes("signed text"), Convert.FromBase64String(sig), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        var hash = SHA384.HashData(Encoding.UTF8.GetBytes("x"));
        // Here .NET signs the hash with PKCS#1 v1.5 and Chilkat verifies it, the reverse of the
        // string signature above.
        Assert.True(rsa.VerifyHash(hash, "sha384", net.SignHash(hash, HashAlgorithmName.SHA384, RSASignaturePadding.Pkcs1)));

        // Encrypt with the public key only; .NET decrypts (PKCS#1 v1.5 and OAEP-SHA256).
        var pub = new Rsa { EncodingMode = "hex" };
        // pub holds only the public half, so its ciphertexts can be opened only by the private key
        // held in net.
        Assert.True(pub.ImportPublicKey(rsa.ExportPublicKey()));
        Assert.Equal(Encoding.UTF8.GetBytes("secret"), net.Decrypt(pub.EncryptString("secret", false), RSAEncryptionPadding.Pkcs1));
        // OAEP with SHA-256 is set on both objects: on pub for encrypting, and on rsa for
        // decrypting what .NET encrypts.
        pub.OaepPadding = true;
        pub.OaepHash = "sha256";
        rsa.OaepPadding = true;
        rsa.OaepHash = "sha256";
        Assert.Equal("secret", rsa.DecryptString(net.Encrypt(Encoding.UTF8.GetBytes("secret"), RSAEncryptionPadding.OaepSHA256), true));
        var ct = pub.EncryptStringENC("secret", false);
        Assert.Equal("secret", Encoding.UTF8.GetString(net.Decrypt(Convert.FromHexString(ct), RSAEncryptionPadding.OaepSHA256)));

        // OpenSSL-style raw signing recovers the data with the public key.
        Assert.Equal("raw data", pub.OpenSslVerifyString(rsa.OpenSslSignString("raw data")));

        // Tampered signature, public-only key asked to sign, wrong key to decrypt.
        var bad = Convert.FromBase64String(sig);
        // Flipping every bit of byte 10 alters the signature, so PKCS#1 verification must fail.
        bad[10] ^= 0xFF;
        Assert.False(pub.VerifyString("signed text", "sha256", bad));
        Assert.Empty(pub.SignString("x", "sha256"));
        Assert.False(pub.LastMethodSuccess);
        var other = new Rsa();
        other.GenerateKey(2048);
        other.OaepPadding = true;
        other.OaepHash = "sha256";
        // other holds an unrelated, freshly generated key, so decrypting ct with it gives null
        // rather than some wrong text.
        Assert.Null(other.DecryptStringENC(ct, true));
        Assert.False(rsa.ImportPrivateKey(pub.ExportPublicKey()));
    }

    [Fact]
    public void Dsa_signs_a_hash_that_dotnet_verifies()
    {
        var dsa = new Dsa();
        Assert.True(dsa.GenKey(2048));
        var hash = SHA256.HashData(Encoding.UTF8.GetBytes("message"));
        Assert.True(dsa.SetEncodedHash("hex", Convert.ToHexString(hash)));
        Assert.True(dsa.SignHash());
        using var net = DSA.Create();
        net.ImportFromPem(dsa.ToPublicPem());
        // dsa.Signature is a DER sequence of r and s, the format .NET is told to expect.
        Assert.True(net.VerifySignature(hash, dsa.Signature, DSASignatureFormat.Rfc3279DerSequence));

        // A verifier from the explicit public parts; r and s from .NET; a changed hash fails.
        var v = new Dsa();
        Assert.True(v.SetPubKeyExplicit(32, dsa.HexP, dsa.HexQ, dsa.HexG, dsa.HexY));
        Assert.True(v.SetEncodedHash("hex", Convert.ToHexString(hash)));
        Assert.False(v.Verify());
        using var signer = DSA.Create();
        signer.FromXmlString(dsa.ToXml(false));
        var sig = signer.CreateSignature(hash, DSASignatureFormat.IeeeP1363FixedFieldConcatenation);
        // The fixed-field format concatenates r and s at equal width. The split assumes 64 bytes,
        // with r in the first 32 and s in the last 32.
        Assert.True(v.SetEncodedSignatureRS("hex", Convert.ToHexString(sig[..32]), Convert.ToHexString(sig[32..])));
        Assert.True(v.Verify());
        v.SetEncodedHash("hex", Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("other"))));
        Assert.False(v.Verify());

        var enc = new Dsa();
        Assert.True(enc.FromEncryptedPem("pw", dsa.ToEncryptedPem("pw")), enc.LastErrorText);
        Assert.Equal(dsa.HexX, enc.HexX);
        Assert.False(new Dsa().FromEncryptedPem("wrong", dsa.ToEncryptedPem("pw")));
        Assert.True(enc.VerifyKey());
        Assert.False(v.SignHash());
    }

    [Fact]
    public void Ecc_shares_secrets_and_signs_as_dotnet_checks()
    {
        var ecc = new Ecc();
        var prng = new Prng();
        var alice = ecc.GenEccKey("secp256r1", prng);
        Assert.Equal("ecc", alice.KeyType);
        using var bob = ECDiffieHellman.Create(ECCurve.NamedCurves.nistP256);
        var bobPub = new PublicKey();
        Assert.True(bobPub.LoadFromString(bob.ExportSubjectPublicKeyInfoPem()));
        using var alicePubNet = ECDiffieHellman.Create();
        alicePubNet.ImportFromPem(alice.GetPublicKey().GetPem(false));
        // Each side combines its own private key with the other's public key. Convert.ToHexString
        // gives uppercase, so SharedSecretENC's hex must use the same case.
        Assert.Equal(Convert.ToHexString(bob.DeriveRawSecretAgreement(alicePubNet.PublicKey)), ecc.SharedSecretENC(alice, bobPub, "hex"));

        // A key from a known K: the public point matches .NET's.
        var k = "C9AFA9D845BA75166B5C215767B1D6934E50C3DB36E89B127B8A622B120F6721";
        var key2 = ecc.GenEccKey2("P-256", k, "hex");
        // Given only the curve and D, .NET derives the public point itself, so comparing the
        // SubjectPublicKeyInfo DER checks Chilkat's point arithmetic.
        using var netKey = ECDsa.Create(new ECParameters { Curve = ECCurve.NamedCurves.nistP256, D = Convert.FromHexString(k) });
        Assert.Equal(netKey.ExportSubjectPublicKeyInfo(), key2.GetPublicKey().GetDer(false));

        var hash = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes("sample")));
        var sig = ecc.SignHashENC(hash, "base64", key2, prng);
        Assert.True(netKey.VerifyHash(Convert.FromBase64String(hash), Convert.FromBase64String(sig), DSASignatureFormat.Rfc3279DerSequence));
        var pub = key2.GetPublicKey();
        // VerifyHashENC returns 1 for a valid signature, 0 for one that decodes but does not
        // match, and -1 for one that cannot be decoded at all.
        Assert.Equal(1, ecc.VerifyHashENC(hash, sig, "base64", pub));
        // .NET's SignHash defaults to the IEEE P1363 concatenated form, so VerifyHashENC must
        // accept that form as well as DER.
        var p1363 = Convert.ToBase64String(netKey.SignHash(Convert.FromBase64String(hash)));
        Assert.Equal(1, ecc.VerifyHashENC(hash, p1363, "base64", pub));
        Assert.Equal(0, ecc.VerifyHashENC(Convert.ToBase64String(new byte[32]), sig, "base64", pub));
        Assert.Equal(-1, ecc.VerifyHashENC(hash, "%%%", "base64", pub));
        Assert.Null(ecc.GenEccKey("nosuchcurve", prng));
    }

    [Fact]
    public void Dh_both_sides_find_the_same_secret()
    {
        var a = new Dh();
        var b = new Dh();
        a.UseKnownPrime(14);
        Assert.Equal(2, a.G);
        Assert.True(b.SetPG(a.P, a.G));
        var ea = a.CreateE(256);
        var eb = b.CreateE(256);
        // Each side raises the other's E to its own secret exponent modulo the shared prime, so
        // a.FindK(eb) and b.FindK(ea) agree.
        var k = a.FindK(eb);
        Assert.Equal(k, b.FindK(ea));
        // The leading "0" keeps BigInteger.Parse from reading a hex string that starts with a
        // digit of 8 or above as negative.
        Assert.True(BigInteger.Parse("0" + k, System.Globalization.NumberStyles.HexNumber) > 1);
        Assert.Null(a.FindK("01"));
        // The assertion holds if either call fails, and && skips the second call when the first
        // returns false.
        Assert.False(a.SetPG("0F", 2) && a.SetPG("10", 2));

        var g = new Dh();
        Assert.True(g.GenPG(256, 2));
        var p = BigInteger.Parse("0" + g.P, System.Globalization.NumberStyles.HexNumber);
        Assert.Equal(256, (int)p.GetBitLength());
        // For a prime p not dividing 3, Fermat's little theorem gives 3^(p-1) mod p = 1, a quick
        // primality check on the generated P.
        Assert.Equal(BigInteger.One, BigInteger.ModPow(3, p - 1, p));
    }

    [Fact]
    public void Prng_gives_bytes_ranges_passwords_and_ids()
    {
        var prng = new Prng();
        Assert.Equal(32, prng.GenRandomBytes(32).Length);
        Assert.Equal(32, Convert.FromHexString(prng.GenRandom(16, "hex")).Length * 2);
        Assert.NotEqual(prng.GenRandom(16, "hex"), prng.GenRandom(16, "hex"));
        // RandomInt includes both bounds. Over 500 draws, each of 3, 4, 5 and 6 turns up with near
        // certainty.
        var ints = Enumerable.Range(0, 500).Select(_ => prng.RandomInt(3, 6)).ToHashSet();
        Assert.Equal(new HashSet<int> { 3, 4, 5, 6 }, ints);
        Assert.True(prng.AddEntropy("deadbeef", "hex"));
        var pw = prng.RandomPassword(12, true, true, "!@#", "0Oo");
        Assert.Equal(12, pw.Length);
        Assert.Contains(pw, char.IsDigit);
        Assert.Contains(pw, char.IsUpper);
        Assert.Contains(pw, char.IsLower);
        Assert.Contains(pw, c => "!@#".Contains(c));
        Assert.DoesNotContain(pw, c => "0Oo".Contains(c));
        Assert.Matches("^[0-9]{10}$", prng.RandomString(10, true, false, false));
        var ids = new[] { prng.FirebasePushId(), prng.FirebasePushId() };
        Assert.All(ids, id => Assert.Equal(20, id.Length));
        Assert.True(string.CompareOrdinal(ids[0], ids[1]) < 0);
        // Two characters cannot hold a digit, an uppercase letter, a lowercase letter and "!", so
        // RandomPassword returns null. RandomString with no character class allowed returns null
        // too.
        Assert.Null(prng.RandomPassword(2, true, true, "!", ""));
        Assert.Null(prng.RandomString(5, false, false, false));
    }
}
