using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class KeyTests
{
    static string B64u(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    [Fact]
    public void PrivateKey_loads_and_exports_every_form_as_dotnet_reads_it()
    {
        using var rsa = RSA.Create(2048);
        var p = rsa.ExportParameters(true);
        var key = new PrivateKey();
        Assert.True(key.LoadPem(rsa.ExportPkcs8PrivateKeyPem()));
        Assert.Equal("rsa", key.KeyType);
        Assert.Equal(2048, key.BitLength);
        Assert.Equal(rsa.ExportRSAPrivateKey(), key.GetRsaDer());
        Assert.Equal(rsa.ExportPkcs8PrivateKey(), key.GetPkcs8());
        Assert.Equal(rsa.ExportRSAPrivateKeyPem().Trim(), key.GetPkcs1Pem().Trim());

        // Encrypted PKCS8: .NET decrypts it; a wrong password is refused.
        var enc = key.GetPkcs8EncryptedPem("s3cret");
        using (var back = RSA.Create()) { back.ImportFromEncryptedPem(enc, "s3cret"); Assert.Equal(p.Modulus, back.ExportParameters(false).Modulus); }
        Assert.True(new PrivateKey().LoadEncryptedPem(enc, "s3cret"));
        Assert.False(new PrivateKey().LoadEncryptedPem(enc, "wrong"));

        // JWK and its RFC 7638 thumbprint, XML.
        var jwk = JsonNode.Parse(key.GetJwk())!;
        Assert.Equal(B64u(p.Modulus!), (string)jwk["n"]!);
        Assert.Equal(B64u(p.D!), (string)jwk["d"]!);
        var canon = $"{{\"e\":\"{B64u(p.Exponent!)}\",\"kty\":\"RSA\",\"n\":\"{B64u(p.Modulus!)}\"}}";
        Assert.Equal(B64u(SHA256.HashData(Encoding.UTF8.GetBytes(canon))), key.GetJwkThumbprint("sha256"));
        var fromXml = new PrivateKey();
        Assert.True(fromXml.LoadXml(key.GetXml()));
        Assert.Equal(key.GetPkcs8Pem(), fromXml.GetPkcs8Pem());

        // The public half, as SubjectPublicKeyInfo and PKCS1.
        var pub = key.GetPublicKey();
        Assert.Equal(rsa.ExportSubjectPublicKeyInfoPem().Trim(), pub.GetPem(false).Trim());
        Assert.Equal(rsa.ExportRSAPublicKey(), pub.GetDer(true));
        var pub2 = new Chilkat.PublicKey();
        Assert.True(pub2.LoadFromString(pub.GetXml()));
        Assert.Equal(2048, pub2.KeySize);
        Assert.Equal(rsa.ExportSubjectPublicKeyInfo(), pub2.GetDer(false));

        Assert.False(key.LoadPem("-----BEGIN PRIVATE KEY-----\nAAAA\n-----END PRIVATE KEY-----\n"));
        Assert.False(key.LastMethodSuccess);
        Assert.False(new Chilkat.PublicKey().LoadFromString("not a key"));
    }

    [Fact]
    public void Ec_and_dsa_keys_round_trip_through_jwk_pem_and_files()
    {
        using var ec = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var ep = ec.ExportParameters(true);
        var jwk = $"{{\"kty\":\"EC\",\"crv\":\"P-256\",\"x\":\"{B64u(ep.Q.X!)}\",\"y\":\"{B64u(ep.Q.Y!)}\",\"d\":\"{B64u(ep.D!)}\"}}";
        var key = new PrivateKey();
        Assert.True(key.LoadJwk(jwk));
        Assert.Equal("ecc", key.KeyType);
        Assert.Equal(ec.ExportECPrivateKey(), key.GetPkcs1());
        var path = Path.GetTempFileName();
        Assert.True(key.SavePemFile(path));
        using (var back = ECDsa.Create()) { back.ImportFromPem(File.ReadAllText(path)); Assert.Equal(ep.D, back.ExportParameters(true).D); }
        var pub = new Chilkat.PublicKey();
        Assert.True(pub.LoadFromFile(path));
        Assert.Equal(ec.ExportSubjectPublicKeyInfo(), pub.GetDer(false));

        using var dsa = DSA.Create(2048);
        var k2 = new PrivateKey();
        Assert.True(k2.LoadPkcs8(dsa.ExportPkcs8PrivateKey()));
        Assert.Equal("dsa", k2.KeyType);
        Assert.True(k2.LoadPem(k2.GetPkcs1Pem()));
        Assert.Equal(dsa.ExportPkcs8PrivateKey(), k2.GetPkcs8());
    }

    static byte[] Blob(RSAParameters p)
    {
        var m = new MemoryStream();
        void Str(byte[] b) { m.Write(new[] { (byte)(b.Length >> 24), (byte)(b.Length >> 16), (byte)(b.Length >> 8), (byte)b.Length }); m.Write(b); }
        Str(Encoding.ASCII.GetBytes("ssh-rsa"));
        Str(p.Exponent!);
        Str(new byte[] { 0 }.Concat(p.Modulus!).ToArray());
        return m.ToArray();
    }

    [Fact]
    public void SshKey_generates_and_writes_openssh_putty_and_rfc4716_forms()
    {
        var key = new SshKey();
        Assert.True(key.GenerateRsaKey(2048, 65537));
        key.Comment = "me@host";
        using var rsa = RSA.Create();
        rsa.ImportFromPem(key.ToOpenSshPrivateKey(false));
        var blob = Blob(rsa.ExportParameters(false));
        Assert.Equal("ssh-rsa " + Convert.ToBase64String(blob) + " me@host", key.ToOpenSshPublicKey().Trim());
        Assert.Equal("ssh-rsa 2048 " + string.Join(":", MD5.HashData(blob).Select(b => b.ToString("x2"))), key.GenFingerprint());

        var rfc = new SshKey();
        Assert.True(rfc.FromRfc4716PublicKey(key.ToRfc4716PublicKey()));
        Assert.Equal("me@host", rfc.Comment);
        Assert.False(rfc.IsPrivateKey);
        Assert.Equal(key.ToOpenSshPublicKey(), rfc.ToOpenSshPublicKey());

        key.Password = "pw1";
        foreach (var (text, putty) in new[] { (key.ToPuttyPrivateKey(true), true), (key.ToOpenSshPrivateKey(true), false) })
        {
            var back = new SshKey { Password = "pw1" };
            Assert.True(putty ? back.FromPuttyPrivateKey(text) : back.FromOpenSshPrivateKey(text));
            Assert.True(back.IsPrivateKey && back.IsRsaKey);
            Assert.Equal(key.GenFingerprint(), back.GenFingerprint());
            var wrong = new SshKey { Password = "nope" };
            Assert.False(putty ? wrong.FromPuttyPrivateKey(text) : wrong.FromOpenSshPrivateKey(text));
        }
        Assert.False(new SshKey().FromOpenSshPublicKey("ssh-rsa"));
    }
}
