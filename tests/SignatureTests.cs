using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SignatureTests
{
    static readonly byte[] Data = Encoding.UTF8.GetBytes("pay 100 to Bob");

    static string B64u(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    static byte[] Unb64u(string s) { s = s.Replace('-', '+').Replace('_', '/'); return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4)); }

    static Chilkat.JsonObject Json(string s)
    {
        var j = new Chilkat.JsonObject();
        Assert.True(j.Load(s));
        return j;
    }

    [Fact]
    public void Crypt2_pkcs7_signs_detached_and_opaque_and_verifies()
    {
        var crypt = new Crypt2 { HashAlgorithm = "sha256", EncodingMode = "base64" };
        Assert.False(crypt.SetSigningCert(CertOf(Material.LeafPem)));
        Assert.True(crypt.SetSigningCert(Material.LoadLeaf()));

        // Detached: .NET checks it over the data and names the leaf as signer.
        var sig = crypt.SignBytes(Data);
        var cms = new SignedCms(new ContentInfo(Data), true);
        cms.Decode(sig);
        cms.CheckSignature(true);
        Assert.Equal(Material.Leaf.Thumbprint, cms.SignerInfos[0].Certificate.Thumbprint);
        Assert.Equal("2.16.840.1.101.3.4.2.1", cms.SignerInfos[0].DigestAlgorithm.Value);

        var v = new Crypt2();
        Assert.True(v.VerifyBytes(Data, sig));
        Assert.Equal(1, v.NumSignerCerts);
        Assert.Equal("leaf.test", v.GetSignerCert(0).SubjectCN);
        Assert.True(v.GetSignerCertChain(0).ReachesRoot);
        Assert.False(v.VerifyBytes(Encoding.UTF8.GetBytes("pay 900 to Bob"), sig));

        // Opaque: .NET reads the content out; the library verifies and returns it.
        var opaque = crypt.OpaqueSignStringENC("hello");
        var cms2 = new SignedCms();
        cms2.Decode(Convert.FromBase64String(opaque));
        cms2.CheckSignature(true);
        Assert.Equal("hello", Encoding.UTF8.GetString(cms2.ContentInfo.Content));
        Assert.Equal("hello", new Crypt2().OpaqueVerifyStringENC(opaque));
        var bad = Convert.FromBase64String(opaque);
        bad[^5] ^= 1;
        Assert.Null(new Crypt2().OpaqueVerifyString(bad));
    }

    [Fact]
    public void Crypt2_encrypts_to_a_certificate_and_decrypts_with_its_key()
    {
        var enc = new Crypt2 { CryptAlgorithm = "pki" };
        Assert.True(enc.SetEncryptCert(CertOf(Material.LeafPem)));
        var p7m = enc.EncryptBytes(Data);
        var env = new EnvelopedCms();
        env.Decode(p7m);
        env.Decrypt(new X509Certificate2Collection(Material.Leaf));
        Assert.Equal(Data, env.ContentInfo.Content);

        var leaf = Material.LoadLeaf();
        var dec = new Crypt2 { CryptAlgorithm = "pki" };
        Assert.True(dec.SetDecryptCert2(leaf, leaf.ExportPrivateKey()));
        Assert.Equal(Data, dec.DecryptBytes(p7m));

        // A .p7m made by .NET, opened with a PFX source; a stranger's key can't open it.
        var netEnv = new EnvelopedCms(new ContentInfo(Data));
        netEnv.Encrypt(new CmsRecipient(Material.Leaf));
        var inPath = Path.Combine(Material.Dir, "msg.p7m");
        var outPath = Path.Combine(Material.Dir, "msg.txt");
        File.WriteAllBytes(inPath, netEnv.Encode());
        var fromPfx = new Crypt2();
        Assert.True(fromPfx.AddPfxSourceFile(Material.PfxPath, Material.Pw));
        Assert.True(fromPfx.VerifyP7M(inPath, outPath));
        Assert.Equal(Data, File.ReadAllBytes(outPath));

        var stranger = new Cert();
        Assert.True(stranger.LoadPfxData(Material.Ca.Export(X509ContentType.Pkcs12, "x"), "x"));
        var wrong = new Crypt2 { CryptAlgorithm = "pki" };
        Assert.True(wrong.SetDecryptCert(stranger));
        Assert.Empty(wrong.DecryptBytes(p7m));
        Assert.False(wrong.LastMethodSuccess);
        Assert.False(new Crypt2().AddPfxSourceFile(Material.PfxPath, "wrong"));
    }

    static Cert CertOf(string pem)
    {
        var c = new Cert();
        Assert.True(c.LoadPem(pem));
        return c;
    }

    [Fact]
    public void Jwt_is_created_and_verified_with_hmac_rsa_and_ecc()
    {
        var jwt = new Jwt();
        string payload = "{\"sub\":\"bob\",\"exp\":" + jwt.GenNumericDate(600) + "}";
        var token = jwt.CreateJwt("{\"alg\":\"HS256\",\"typ\":\"JWT\"}", payload, "secret");
        var p = token.Split('.');
        Assert.Equal(B64u(HMACSHA256.HashData(Encoding.UTF8.GetBytes("secret"), Encoding.ASCII.GetBytes(p[0] + "." + p[1]))), p[2]);
        Assert.True(jwt.VerifyJwt(token, "secret"));
        Assert.False(jwt.VerifyJwt(token, "other"));
        Assert.False(jwt.VerifyJwt(p[0] + "." + B64u(Encoding.UTF8.GetBytes("{\"sub\":\"eve\"}")) + "." + p[2], "secret"));
        Assert.Equal("bob", System.Text.Json.JsonDocument.Parse(jwt.GetPayload(token)).RootElement.GetProperty("sub").GetString());
        Assert.True(jwt.IsTimeValid(token, 0));
        var old = jwt.CreateJwt("{\"alg\":\"HS256\"}", "{\"exp\":" + jwt.GenNumericDate(-600) + "}", "secret");
        Assert.False(jwt.IsTimeValid(old, 60));
        Assert.True(jwt.IsTimeValid(old, 3600));

        var leaf = Material.LoadLeaf();
        var rs = jwt.CreateJwtPk("{\"alg\":\"RS256\"}", payload, leaf.ExportPrivateKey());
        var r = rs.Split('.');
        Assert.True(Material.Leaf.GetRSAPublicKey().VerifyData(Encoding.ASCII.GetBytes(r[0] + "." + r[1]), Unb64u(r[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        Assert.True(jwt.VerifyJwtPk(rs, leaf.ExportPublicKey()));
        Assert.False(jwt.VerifyJwt(rs, "secret"));

        using var ec = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var ecKey = new Chilkat.PrivateKey();
        Assert.True(ecKey.LoadPem(ec.ExportPkcs8PrivateKeyPem()));
        var es = jwt.CreateJwtPk("{\"alg\":\"ES256\"}", payload, ecKey).Split('.');
        Assert.True(ec.VerifyData(Encoding.ASCII.GetBytes(es[0] + "." + es[1]), Unb64u(es[2]), HashAlgorithmName.SHA256));
    }

    [Fact]
    public void Jws_signs_flattened_json_and_validates()
    {
        using var ec = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var key = new Chilkat.PrivateKey();
        Assert.True(key.LoadPem(ec.ExportPkcs8PrivateKeyPem()));
        var jws = new Jws { PreferCompact = false };
        Assert.True(jws.SetProtectedHeader(0, Json("{\"alg\":\"ES256\"}")));
        Assert.True(jws.SetUnprotectedHeader(0, Json("{\"kid\":\"k1\"}")));
        Assert.True(jws.SetPrivateKey(0, key));
        Assert.True(jws.SetPayload("In our village, folks say God crumbles up the old moon into stars.", "utf-8", false));
        var text = jws.CreateJws();

        var o = System.Text.Json.JsonDocument.Parse(text).RootElement;
        string prot = o.GetProperty("protected").GetString(), pay = o.GetProperty("payload").GetString();
        Assert.Equal("k1", o.GetProperty("header").GetProperty("kid").GetString());
        Assert.True(ec.VerifyData(Encoding.ASCII.GetBytes(prot + "." + pay), Unb64u(o.GetProperty("signature").GetString()), HashAlgorithmName.SHA256));

        var back = new Jws();
        Assert.True(back.LoadJws(text));
        Assert.Equal(1, back.NumSignatures);
        Assert.Equal("ES256", back.GetProtectedHeader(0).StringOf("alg"));
        Assert.Equal(-1, back.Validate(0));
        Assert.True(back.SetPublicKey(0, key.GetPublicKey()));
        Assert.Equal(1, back.Validate(0));
        Assert.StartsWith("In our village", back.GetPayload("utf-8"));

        var tampered = new Jws();
        Assert.True(tampered.LoadJws(text.Replace(pay, B64u(Encoding.UTF8.GetBytes("changed")))));
        tampered.SetPublicKey(0, key.GetPublicKey());
        Assert.Equal(0, tampered.Validate(0));
    }

    [Fact]
    public void Jwe_encrypts_for_rsa_and_decrypts_known_and_own_messages()
    {
        var leaf = Material.LoadLeaf();
        var jwe = new Jwe();
        Assert.True(jwe.SetProtectedHeader(Json("{\"alg\":\"RSA-OAEP\",\"enc\":\"A256GCM\"}")));
        Assert.True(jwe.SetPublicKey(0, leaf.ExportPublicKey()));
        var compact = jwe.Encrypt("secret message", "utf-8");

        // .NET opens it: RSA-OAEP unwraps the key, AES-GCM decrypts with the protected header as AAD.
        var p = compact.Split('.');
        Assert.Equal(5, p.Length);
        var cek = Material.Leaf.GetRSAPrivateKey().Decrypt(Unb64u(p[1]), RSAEncryptionPadding.OaepSHA1);
        var ct = Unb64u(p[3]);
        var plain = new byte[ct.Length];
        using (var gcm = new AesGcm(cek, 16)) gcm.Decrypt(Unb64u(p[2]), ct, Unb64u(p[4]), plain, Encoding.ASCII.GetBytes(p[0]));
        Assert.Equal("secret message", Encoding.UTF8.GetString(plain));

        var back = new Jwe();
        Assert.True(back.LoadJwe(compact));
        Assert.True(back.SetPrivateKey(0, leaf.ExportPrivateKey()));
        Assert.Equal("secret message", back.Decrypt(0, "utf-8"));

        // RFC 7516 appendix A.3: A128KW with A128CBC-HS256.
        var rfc = new Jwe();
        Assert.True(rfc.LoadJwe("eyJhbGciOiJBMTI4S1ciLCJlbmMiOiJBMTI4Q0JDLUhTMjU2In0.6KB707dM9YTIgHtLvtgWQ8mKwboJW3of9locizkDTHzBC2IlrT1oOQ.AxY8DCtDaGlsbGljb3RoZQ.KDlTtXchhZTGufMYmOYGS4HffxPSUrfmqCHXaI9wOGY.U0m_YmjN04DJvceFICbCVQ"));
        Assert.True(rfc.SetWrappingKey(0, "GawgguFyGrWKav7AX4VKUg", "base64url"));
        Assert.Equal("Live long and prosper.", rfc.Decrypt(0, "utf-8"));
        Assert.True(rfc.SetWrappingKey(0, B64u(new byte[16]), "base64url"));
        Assert.Null(rfc.Decrypt(0, "utf-8"));

        // Two recipients by password in general JSON; a changed tag is refused.
        var multi = new Jwe();
        multi.SetProtectedHeader(Json("{\"enc\":\"A128CBC-HS256\"}"));
        multi.SetRecipientHeader(0, Json("{\"alg\":\"PBES2-HS256+A128KW\",\"kid\":\"alice\"}"));
        multi.SetRecipientHeader(1, Json("{\"alg\":\"A256KW\",\"kid\":\"bob\"}"));
        multi.SetPassword(0, "alice-pw");
        multi.SetWrappingKey(1, B64u(Enumerable.Range(0, 32).Select(i => (byte)i).ToArray()), "base64url");
        var general = multi.Encrypt("to both", "utf-8");
        var m = new Jwe();
        Assert.True(m.LoadJwe(general), m.LastErrorText + general);
        Assert.Equal(2, m.NumRecipients);
        int bob = m.FindRecipient("kid", "bob", true);
        Assert.Equal(1, bob);
        m.SetWrappingKey(bob, B64u(Enumerable.Range(0, 32).Select(i => (byte)i).ToArray()), "base64url");
        Assert.Equal("to both", m.Decrypt(bob, "utf-8"));
        m.SetPassword(0, "alice-pw");
        Assert.Equal("to both", m.Decrypt(0, "utf-8"));
        var node = System.Text.Json.Nodes.JsonNode.Parse(general);
        node["tag"] = B64u(new byte[16]);
        Assert.True(m.LoadJwe(node.ToJsonString()));
        m.SetPassword(0, "alice-pw");
        Assert.Null(m.Decrypt(0, "utf-8"));
    }

    const string Doc = "<?xml version=\"1.0\"?>\n<order xmlns=\"urn:shop\" id=\"o1\">\n  <item qty=\"2\">pen</item>\n</order>";

    [Fact]
    public void XmlDSigGen_signs_enveloped_and_XmlDSig_verifies()
    {
        var gen = new XmlDSigGen { SignedInfoCanonAlg = "EXCL_C14N", SignedInfoDigestMethod = "sha256", KeyInfoType = "X509Data" };
        Assert.True(gen.AddSameDocRef("", "sha256", "EXCL_C14N", "", ""));
        Assert.True(gen.SetX509Cert(Material.LoadLeaf(), true));
        var signed = gen.CreateXmlDSig(Doc);
        Assert.True(signed != null, gen.LastErrorText);
        Assert.Contains("<ds:Signature", signed);

        // .NET's SignedXml checks the signature and the digest on its own.
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(signed);
        var sx = new SignedXml(doc);
        sx.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
        Assert.True(sx.CheckSignature(Material.Leaf, true));

        var v = new XmlDSig();
        Assert.True(v.LoadSignature(signed));
        Assert.Equal(1, v.NumSignatures);
        Assert.Equal("", v.ReferenceUri(0));
        Assert.True(v.VerifySignature(true), v.LastErrorText);
        Assert.Contains("X509Certificate", v.GetKeyInfo().GetXml());
        Assert.Equal("rsa", v.GetPublicKey().KeyType);

        // A changed element breaks the digest but not the SignatureValue.
        var t = new XmlDSig();
        Assert.True(t.LoadSignature(signed.Replace(">pen<", ">ink<")));
        Assert.False(t.VerifySignature(true));
        Assert.True(t.VerifySignature(false));
        Assert.False(t.VerifyReferenceDigest(0));
        // A changed digest in SignedInfo breaks the SignatureValue.
        var dv = System.Text.RegularExpressions.Regex.Match(signed, "DigestValue>([^<]+)<").Groups[1].Value;
        Assert.True(t.LoadSignature(signed.Replace(dv, Convert.ToBase64String(new byte[32]))));
        Assert.False(t.VerifySignature(false));
    }

    [Fact]
    public void XmlDSigGen_signs_with_hmac_an_enveloping_object_and_an_external_reference()
    {
        var key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef");
        var gen = new XmlDSigGen { SigLocation = "order", KeyInfoType = "None", SignedInfoCanonAlg = "C14N" };
        var content = new Chilkat.StringBuilder();
        content.Append("<note xmlns=\"urn:n\">signed inside</note>");
        Assert.True(gen.AddEnvelopedRef("obj1", content, "sha256", "C14N", ""));
        Assert.True(gen.SetHmacKey("0123456789abcdef0123456789abcdef", "ascii"));
        var signed = gen.CreateXmlDSig(Doc);
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(signed);
        var sx = new SignedXml(doc);
        sx.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
        Assert.True(sx.CheckSignature(new HMACSHA256(key)));

        var ext = new XmlDSigGen { KeyInfoType = "None" };
        var bd = new BinData();
        bd.AppendString("external bytes", "utf-8");
        Assert.True(ext.AddExternalBinaryRef("data.bin", bd, "sha256", ""));
        Assert.True(ext.SetHmacKey("0123456789abcdef0123456789abcdef", "ascii"));
        var v = new XmlDSig();
        Assert.True(v.LoadSignature(ext.CreateXmlDSig(Doc)));
        Assert.True(v.IsReferenceExternal(0));
        Assert.True(v.SetHmacKey("0123456789abcdef0123456789abcdef", "ascii"));
        Assert.False(v.VerifySignature(true));
        Assert.True(v.SetRefDataBd(0, bd));
        Assert.True(v.VerifySignature(true), v.LastErrorText);
        bd.AppendString("!", "utf-8");
        Assert.True(v.SetRefDataBd(0, bd));
        Assert.False(v.VerifySignature(true));
        Assert.True(v.SetHmacKey("wrong", "ascii"));
        Assert.False(v.VerifySignature(false));
    }

    [Fact]
    public void XmlDSig_verifies_a_dotnet_signature_by_id_and_canonicalizes()
    {
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(Doc);
        var sx = new SignedXml(doc) { SigningKey = Material.Leaf.GetRSAPrivateKey() };
        var r = new Reference("#o1") { DigestMethod = SignedXml.XmlDsigSHA256Url };
        r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        r.AddTransform(new XmlDsigC14NTransform());
        sx.AddReference(r);
        sx.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
        sx.KeyInfo = new KeyInfo();
        sx.KeyInfo.AddClause(new RSAKeyValue(Material.Leaf.GetRSAPublicKey()));
        sx.ComputeSignature();
        doc.DocumentElement.AppendChild(doc.ImportNode(sx.GetXml(), true));

        var v = new XmlDSig();
        Assert.True(v.LoadSignature(doc.OuterXml));
        Assert.Equal("#o1", v.ReferenceUri(0));
        Assert.False(v.IsReferenceExternal(0));
        Assert.True(v.VerifySignature(true), v.LastErrorText);
        var sig = doc.GetElementsByTagName("SignatureValue", SignedXml.XmlDsigNamespaceUrl)[0];
        sig.InnerText = Convert.ToBase64String(new byte[256]);
        Assert.True(v.LoadSignature(doc.OuterXml));
        Assert.False(v.VerifySignature(false));

        Assert.Equal("<a xmlns=\"urn:x\" a=\"1\" b=\"2\"><b></b></a>", v.CanonicalizeXml("<a b='2'  a='1' xmlns='urn:x'><b/><!--c--></a>", "C14N", false));
        Assert.Equal("<item xmlns=\"urn:shop\" id=\"i\">pen</item>", v.CanonicalizeFragment("<order xmlns='urn:shop' xmlns:u='urn:unused'><item id='i'>pen</item></order>", "i", "EXCL_C14N", "", false));
    }
}
