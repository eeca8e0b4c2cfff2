/*
 * Checks less common options of Crypt2, XmlDSigGen, JavaKeyStore, Gzip and JsonObject. Most
 * outputs are compared with .NET, BouncyCastle or openssl, or the structures the library writes
 * are decoded. InChunks drives a Crypt2 object through FirstChunk/LastChunk pieces, and the cipher
 * tests compare its joined output with a one-shot result. Signing tests use the certificate and
 * PFX from Material, read CMS attributes with AsnReader and verify XML signatures with SignedXml.
 * The charset test changes process-wide Global settings, so it runs in a non-parallel collection
 * and restores them.
 */
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Chilkat;
using Org.BouncyCastle.Crypto.Parameters;
using Xunit;

namespace Security.Tests;

public class CryptoOptionsTests
{
    /// <summary>
    /// These are the same key and IV bytes as the Crypt2 tests; slices of Iv give the 12-byte
    /// nonces and 8-byte RC2 IVs below.
    /// </summary>
    static readonly byte[] Key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray(), Iv = Enumerable.Range(100, 16).Select(i => (byte)i).ToArray();
    /// <summary>
    /// Sample is deterministic, so every run works on the same 1000 bytes.
    /// </summary>
    static readonly byte[] Data = CompressionTests.Sample(1000);

    /// <summary>Runs data through the cipher in pieces of the given sizes (the rest in the last), FirstChunk and LastChunk set as a caller sets them.</summary>
    static byte[] InChunks(Crypt2 c, byte[] data, bool encrypt, params int[] sizes)
    {
        var o = new List<byte>();
        int at = 0;
        // The loop runs once per given size and once more for the remainder. Sizes 5, 40, 300 over
        // 1000 bytes give pieces of 5, 40, 300 and 655, with FirstChunk true only on the first and
        // LastChunk only on the last.
        for (int i = 0; i <= sizes.Length; i++)
        {
            int n = i < sizes.Length ? sizes[i] : data.Length - at;
            (c.FirstChunk, c.LastChunk) = (i == 0, i == sizes.Length);
            var piece = data[at..(at + n)];
            o.AddRange(encrypt ? c.EncryptBytes(piece) : c.DecryptBytes(piece));
            // Each piece is checked at once, with the library's error text as the failure message.
            Assert.True(c.LastMethodSuccess, c.LastErrorText);
            at += n;
        }
        (c.FirstChunk, c.LastChunk) = (true, true);
        // Both flags were set back to true just above, so a later plain call on the same object is
        // treated as a complete message.
        return o.ToArray();
    }

    [Fact]
    public void Crypt2_chunked_encryption_keeps_the_cipher_state_across_calls()
    {
        using var aes = Aes.Create();
        aes.Key = Key;
        var cbc = new Crypt2 { CryptAlgorithm = "aes", CipherMode = "cbc", KeyLength = 256, SecretKey = Key, IV = Iv };
        var enc = InChunks(cbc, Data, true, 5, 40, 300);
        // The 5-byte first piece is shorter than a block, so a match shows partial blocks are
        // carried across calls; the 1000 bytes pad to 1008.
        Assert.Equal(aes.EncryptCbc(Data, Iv), enc);                                      // .NET over the whole data
        // Decryption splits the 1008 ciphertext bytes into 7, 500 and 501.
        Assert.Equal(Data, InChunks(cbc, enc, false, 7, 500));

        // GCM uses the first 12 bytes of Iv as its nonce.
        var gcm = new Crypt2 { CryptAlgorithm = "aes", CipherMode = "gcm", KeyLength = 256, SecretKey = Key, IV = Iv[..12] };
        var gEnc = InChunks(gcm, Data, true, 33, 400);
        using var g = new AesGcm(Key, 16);
        var (ct, tag) = (new byte[Data.Length], new byte[16]);
        g.Encrypt(Iv[..12], Data, ct, tag);
        Assert.Equal(ct, gEnc);
        // The tag read after the chunked run must equal .NET's tag over the whole input, so the
        // authentication state also carries across calls.
        Assert.Equal(Convert.ToHexString(tag), gcm.GetEncodedAuthTag("hex"));
        Assert.Equal(Data, InChunks(gcm, gEnc, false, 1, 700));

        foreach (var (alg, mode) in new[] { ("aes", "ctr"), ("chacha20", "") })
        {
            // CTR takes the full 16-byte IV and ChaCha20 a 12-byte nonce. ChaCha20 uses no block
            // mode, hence the empty CipherMode.
            var c = new Crypt2 { CryptAlgorithm = alg, CipherMode = mode, KeyLength = 256, SecretKey = Key, IV = alg == "aes" ? Iv : Iv[..12] };
            // The one-shot encryption runs first, as the argument, and must match pieces of 17,
            // 16, 500 and the remaining 467 bytes.
            Assert.Equal(c.EncryptBytes(Data), InChunks(c, Data, true, 17, 16, 500));
        }
    }

    [Fact]
    public void Crypt2_pbes_rc2_uu_and_mysql_aes_match_independent_implementations()
    {
        var salt = Convert.FromHexString("0011223344556677");
        var p2 = new Crypt2 { CryptAlgorithm = "pbes2", PbesAlgorithm = "aes", PbesPassword = "secret", HashAlgorithm = "sha256", KeyLength = 256, Salt = salt, IterationCount = 2048, IV = Iv };
        var e2 = p2.EncryptBytes(Data);
        using var aes = Aes.Create();
        // PBKDF2 with the same password, salt, hash and 2048 iterations gives the 32-byte key, and
        // .NET's CBC under it must equal Crypt2's PBES2 output.
        aes.Key = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes("secret"), salt, 2048, HashAlgorithmName.SHA256, 32);
        Assert.Equal(aes.EncryptCbc(Data, Iv), e2);
        p2.IterationCount = 1000;
        // A different iteration count derives a different key, so the ciphertext must change.
        Assert.NotEqual(e2, p2.EncryptBytes(Data));

        // PBES1 (PBKDF1-SHA1, DES-CBC) decrypted by BouncyCastle's PKCS #5 scheme 1 generator.
        var p1 = new Crypt2 { CryptAlgorithm = "pbes1", PbesAlgorithm = "des", PbesPassword = "secret", HashAlgorithm = "sha1", Salt = salt, IterationCount = 2048 };
        var gen = new Org.BouncyCastle.Crypto.Generators.Pkcs5S1ParametersGenerator(new Org.BouncyCastle.Crypto.Digests.Sha1Digest());
        gen.Init(Encoding.UTF8.GetBytes("secret"), salt, 2048);
        var des = Org.BouncyCastle.Security.CipherUtilities.GetCipher("DES/CBC/PKCS7Padding");
        // Both the DES key and the IV, 64 bits each, come from the derivation. Decryption succeeds
        // only if Crypt2 derived the same pair.
        des.Init(false, gen.GenerateDerivedParameters("DES", 64, 64));
        Assert.Equal(Data, des.DoFinal(p1.EncryptBytes(Data)));
        p1.Salt = salt[..4];
        // With a 4-byte salt, PBES1 encryption returns nothing and the error names the 8-byte
        // requirement.
        Assert.Empty(p1.EncryptBytes(Data));
        Assert.Contains("8-byte Salt", p1.LastErrorText);

        // RC2 with its effective key length, as openssl's legacy rc2-40-cbc and rc2-cbc (128) encrypt.
        var plain = Path.GetTempFileName();
        File.WriteAllBytes(plain, Data);
        foreach (var (bits, cipher) in new[] { (40, "rc2-40-cbc"), (128, "rc2-cbc") })
        {
            // KeyLength and the effective length both take bits, and the key slice is bits / 8
            // bytes: 5 for 40 and 16 for 128. RC2 has 8-byte blocks, so the IV is 8 bytes.
            var rc2 = new Crypt2 { CryptAlgorithm = "rc2", KeyLength = bits, Rc2EffectiveKeyLength = bits, SecretKey = Key[..(bits / 8)], IV = Iv[..8] };
            // openssl enc writes the raw ciphertext to standard output, which Tool returns. -K and
            // -iv take hex, and the legacy provider is loaded for RC2.
            var ossl = CompressionTests.Tool("openssl", "enc", "-" + cipher, "-provider", "legacy", "-provider", "default",
                "-K", Convert.ToHexString(Key[..(bits / 8)]), "-iv", Convert.ToHexString(Iv[..8]), "-in", plain);
            Assert.Equal(ossl, rc2.EncryptBytes(Data));
            rc2.Rc2EffectiveKeyLength = 64;
            // Changing only the effective key length changes the ciphertext, yet encryption and
            // decryption under the same setting still round-trip.
            Assert.NotEqual(ossl, rc2.EncryptBytes(Data));
            Assert.Equal(Data, rc2.DecryptBytes(rc2.EncryptBytes(Data)));
        }

        // uuencode: the published "Cat" example, the begin line from UuMode/UuFilename, and back.
        var uu = new Crypt2 { EncodingMode = "uu", UuMode = "600", UuFilename = "cat.txt" };
        Assert.Equal("begin 600 cat.txt\n#0V%T\n`\nend\n", uu.EncodeString("Cat", "ascii", "uu"));
        var back = new Crypt2();
        Assert.Equal("Cat", back.DecodeString("begin 644 pet.txt\n#0V%T\n`\nend\n", "ascii", "uu"));
        // Decoding takes the mode and filename from the begin line into a fresh object.
        Assert.Equal(("644", "pet.txt"), (back.UuMode, back.UuFilename));
        // With EncodingMode "uu", the ENC methods produce and accept uuencoded text, so the round
        // trip passes through that encoding.
        Assert.Equal(Data, uu.DecryptBytesENC(uu.EncryptBytesENC(Data)));

        // MySQL's AES_ENCRYPT: AES-128-ECB under the password XOR-folded into 16 bytes.
        var pw = Encoding.UTF8.GetBytes("a password longer than sixteen");
        var k = new byte[16];
        // The 30 password bytes fold into 16: byte i is XORed into k[i % 16]. Bytes 16 to 29 land
        // on k[0] to k[13], while k[14] and k[15] each keep a single byte.
        for (int i = 0; i < pw.Length; i++) k[i % 16] ^= pw[i];
        using var ecb = Aes.Create();
        ecb.Key = k;
        var my = new Crypt2();
        var hex = my.MySqlAesEncrypt("row value", "a password longer than sixteen");
        // .NET's ECB with PKCS7 under the folded key must give the bytes Crypt2 returns as
        // uppercase hex.
        Assert.Equal(Convert.ToHexString(ecb.EncryptEcb(Encoding.UTF8.GetBytes("row value"), PaddingMode.PKCS7)), hex);
        Assert.Equal("row value", my.MySqlAesDecrypt(hex, "a password longer than sixteen"));
    }

    [Fact]
    public void Crypt2_cades_attributes_chain_and_verify_cert_as_dotnet_reads_them()
    {
        var policyHash = SHA256.HashData(Encoding.UTF8.GetBytes("the policy document"));
        // The policy hash is passed as base64 of the digest computed above, and the same bytes are
        // looked for in the attribute below.
        var crypt = new Crypt2 { HashAlgorithm = "sha256", CadesEnabled = true, CadesSigPolicyId = "1.3.6.1.4.1.99999.1.2", CadesSigPolicyUri = "urn:example:policy-1", CadesSigPolicyHash = Convert.ToBase64String(policyHash) };
        Assert.True(crypt.SetSigningCert(Material.LoadLeaf()));
        var sig = crypt.SignBytes(Data);
        // The second argument marks the content as detached, so Decode checks the signature
        // against the Data supplied here. CheckSignature(true) verifies the signature only, not a
        // chain.
        var cms = new SignedCms(new ContentInfo(Data), true);
        cms.Decode(sig);
        cms.CheckSignature(true);
        // Two certificates are embedded here; with IncludeCertChain set false below, only one
        // remains.
        Assert.Equal(2, cms.Certificates.Count);
        // Attr finds the one signed attribute with the given OID and opens its first value as DER.
        AsnReader Attr(string oid) => new(cms.SignerInfos[0].SignedAttributes.Cast<CryptographicAttributeObject>().Single(a => a.Oid.Value == oid).Values[0].RawData, AsnEncodingRules.DER);

        // signing-certificate-v2: the SHA-256 of the leaf, with its issuer and serial.
        var id = Attr("1.2.840.113549.1.9.16.2.47").ReadSequence().ReadSequence().ReadSequence();
        // The three ReadSequence calls step into the attribute, its certificate list and the first
        // entry. The hash algorithm field is omitted when it is the SHA-256 default, so the entry
        // starts with the certificate hash.
        Assert.Equal(SHA256.HashData(Material.Leaf.RawData), id.ReadOctetString());
        var issuerSerial = id.ReadSequence();
        // The issuer sits in a GeneralNames sequence as a directoryName with context tag 4; its
        // encoded value is the issuer Name bytes.
        Assert.Equal(Material.Leaf.IssuerName.RawData, issuerSerial.ReadSequence().ReadSequence(new Asn1Tag(TagClass.ContextSpecific, 4)).ReadEncodedValue().ToArray());
        Assert.Equal(Material.Leaf.SerialNumberBytes.ToArray(), issuerSerial.ReadIntegerBytes().ToArray());
        // signature-policy-identifier: the policy OID, its SHA-256 hash and the SPuri qualifier.
        var pol = Attr("1.2.840.113549.1.9.16.2.15").ReadSequence();
        // The policy sequence holds the OID, then the hash with its algorithm, then the
        // qualifiers.
        Assert.Equal("1.3.6.1.4.1.99999.1.2", pol.ReadObjectIdentifier());
        var hash = pol.ReadSequence();
        // The algorithm OID is SHA-256's, matching the digest given in CadesSigPolicyHash.
        Assert.Equal("2.16.840.1.101.3.4.2.1", hash.ReadSequence().ReadObjectIdentifier());
        Assert.Equal(policyHash, hash.ReadOctetString());
        // The qualifiers are a sequence of sequences, and the first one pairs the SPuri OID with
        // the URI as an IA5String.
        var q = pol.ReadSequence().ReadSequence();
        Assert.Equal(("1.2.840.113549.1.9.16.5.1", "urn:example:policy-1"), (q.ReadObjectIdentifier(), q.ReadCharacterString(UniversalTagNumber.IA5String)));
        // Signer 0's message digest, returned as base64, is the SHA-256 of the signed data.
        Assert.Equal(Convert.ToBase64String(SHA256.HashData(Data)), crypt.Pkcs7ExtractDigest(0, Convert.ToBase64String(sig)));
        Assert.Equal("leaf.test", crypt.GetLastCert().SubjectCN);

        crypt.IncludeCertChain = false;
        cms.Decode(crypt.SignBytes(Data));
        Assert.Equal(1, cms.Certificates.Count);

        // A .NET signature that carries no certificate verifies once SetVerifyCert names the signer.
        var bare = new SignedCms(new ContentInfo(Data), true);
        // IncludeOption None leaves the signer certificate out of the .NET signature entirely.
        bare.ComputeSignature(new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, Material.Leaf) { IncludeOption = X509IncludeOption.None });
        var v = new Crypt2();
        // With no certificate in the signature or on the object, verification fails.
        Assert.False(v.VerifyBytes(Data, bare.Encode()));
        var leaf = new Cert();
        Assert.True(leaf.LoadFromBinary(Material.Leaf.RawData));
        Assert.True(v.SetVerifyCert(leaf));
        Assert.True(v.VerifyBytes(Data, bare.Encode()), v.LastErrorText);
        Assert.Equal("leaf.test", v.GetLastCert().SubjectCN);
        var json = v.LastJsonData();
        // The JSON from the last verification reports the signer's serial and subject in the same
        // string forms .NET gives.
        Assert.Equal(Material.Leaf.SerialNumber, json.StringOf("signers[0].serial"));
        Assert.Equal(Material.Leaf.Subject, json.StringOf("signers[0].subject"));
    }

    /// <summary>
    /// The document has a default namespace, a prefixed namespace used only by the note element,
    /// and whitespace text between elements.
    /// </summary>
    const string Doc = "<order xmlns=\"urn:shop\" xmlns:my=\"urn:my\" id=\"o1\">\n  <item qty=\"2\">pen</item>\n  <my:note>x</my:note>\n</order>";

    static XmlDocument Load(string xml)
    {
        // Whitespace is preserved so the signed text is parsed unchanged; dropping it would alter
        // the canonical form and break the reference digest.
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(xml);
        return doc;
    }

    [Fact]
    public void XmlDSigGen_options_shape_the_signature_as_dotnet_verifies_it()
    {
        // The asserts below show each option's effect: indented output, the inc prefix on
        // InclusiveNamespaces, and the custom element inside KeyInfo.
        var gen = new XmlDSigGen { Behaviors = "IndentedSignature", IncNamespacePrefix = "inc", SignedInfoPrefixList = "my", CustomKeyInfoXml = "<my:Hint xmlns:my=\"urn:my\">key-7</my:Hint>" };
        // An empty URI references the whole document, digested with SHA-256 after exclusive
        // canonicalization with "my" as an inclusive prefix.
        Assert.True(gen.AddSameDocRef("", "sha256", "EXCL_C14N", "my", ""));
        Assert.True(gen.SetX509Cert(Material.LoadLeaf(), true));
        var signed = gen.CreateXmlDSig(Doc);
        Assert.True(signed != null, gen.LastErrorText);
        // Indentation puts Reference on its own line, four spaces in.
        Assert.Contains("\n    <ds:Reference URI=\"\">", signed);
        Assert.Contains("<inc:InclusiveNamespaces xmlns:inc=\"http://www.w3.org/2001/10/xml-exc-c14n#\" PrefixList=\"my\"", signed);
        var doc = Load(signed);
        var sx = new SignedXml(doc);
        sx.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
        // With true, SignedXml checks the signature value against the certificate's key without
        // building a chain.
        Assert.True(sx.CheckSignature(Material.Leaf, true));
        // The custom KeyInfo content comes back as the single KeyInfoNode.
        Assert.Equal("key-7", sx.KeyInfo.OfType<KeyInfoNode>().Single().Value.InnerText);

        // RSASSA-PSS over a compacted document: .NET canonicalizes SignedInfo and checks the PSS signature.
        var pss = new XmlDSigGen { SigningAlg = "RSASSA-PSS", Behaviors = "CompactSignedXml" };
        pss.AddSameDocRef("", "sha256", "EXCL_C14N", "", "");
        pss.SetX509Cert(Material.LoadLeaf(), true);
        var compact = pss.CreateXmlDSig(Doc);
        // No whitespace is left between elements, as the start of the compact output shows.
        Assert.StartsWith("<order xmlns=\"urn:shop\" xmlns:my=\"urn:my\" id=\"o1\"><item qty=\"2\">pen</item><my:note>", compact);
        var d2 = Load(compact);
        var ns = new XmlNamespaceManager(d2.NameTable);
        ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
        Assert.Equal("http://www.w3.org/2007/05/xmldsig-more#sha256-rsa-MGF1", d2.SelectSingleNode("//ds:SignatureMethod/@Algorithm", ns)!.Value);
        var c14n = new XmlDsigExcC14NTransform();
        var si = new XmlDocument { PreserveWhitespace = true };
        // SignedInfo is copied into its own document. Exclusive canonicalization emits only
        // namespaces in visible use, so the copy canonicalizes as it would in place.
        si.AppendChild(si.ImportNode(d2.SelectSingleNode("//ds:SignedInfo", ns)!, true));
        c14n.LoadInput(si);
        var canon = ((System.IO.Stream)c14n.GetOutput(typeof(System.IO.Stream)));
        var sigValue = Convert.FromBase64String(d2.SelectSingleNode("//ds:SignatureValue", ns)!.InnerText);
        // The canonical SignedInfo bytes are checked with the leaf's public key using RSA-PSS over
        // SHA-256, matching the MGF1 method URI above.
        Assert.True(Material.Leaf.GetRSAPublicKey()!.VerifyData(canon, sigValue, HashAlgorithmName.SHA256, RSASignaturePadding.Pss));
        var v = new XmlDSig();
        Assert.True(v.LoadSignature(compact));
        // Chilkat's own verifier must accept the same compact PSS signature.
        Assert.True(v.VerifySignature(true), v.LastErrorText);
    }

    [Fact]
    public void JavaKeyStore_VerifyKeyedDigest_decides_whether_a_wrong_store_password_opens_it()
    {
        var pfx = new Pfx();
        Assert.True(pfx.LoadPfxFile(Material.PfxPath, Material.Pw));
        // The PFX key and certificate become a JKS entry named mykey, protected by key-pass.
        var jks = pfx.ToJavaKeyStore("mykey", "key-pass");
        var path = Path.Combine(Material.Dir, "digest.jks");
        Assert.True(jks.ToFile("store-pass", path));
        var strict = new JavaKeyStore();
        // By default the keyed digest over the store is checked, so the wrong store password fails
        // the load.
        Assert.False(strict.LoadFile("wrong", path));
        var lax = new JavaKeyStore { VerifyKeyedDigest = false };
        // With the check off, the store loads under any password. Each private key still stays
        // under its own password, so only key-pass opens it.
        Assert.True(lax.LoadFile("wrong", path));
        Assert.Equal("mykey", lax.GetPrivateKeyAlias(0));
        Assert.NotNull(lax.GetPrivateKey("key-pass", 0));
        Assert.Null(lax.GetPrivateKey("wrong", 0));
    }

    [Fact]
    public void Gzip_extra_field_and_predefined_json_round_trip()
    {
        var gz = new Gzip { ExtraData = new byte[] { (byte)'A', (byte)'B', 2, 0, 7, 9 } };
        var packed = gz.CompressMemory(Data);
        // Byte 3 is the flags byte, and bit value 4 marks an extra field.
        Assert.Equal(4, packed[3] & 4);                                                  // FEXTRA, then XLEN and the field (RFC 1952)
        // Bytes 10 to 17 are the two-byte little-endian XLEN of 6 followed by the six field bytes
        // as given.
        Assert.Equal(new byte[] { 6, 0, (byte)'A', (byte)'B', 2, 0, 7, 9 }, packed[10..18]);
        var file = Path.GetTempFileName() + ".gz";
        File.WriteAllBytes(file, packed);
        Assert.Equal(Data, CompressionTests.Tool("gzip", "-dc", file));
        var back = new Gzip();
        Assert.Equal(Data, back.UncompressMemory(packed));
        // Decompression restores ExtraData from the header.
        Assert.Equal(gz.ExtraData, back.ExtraData);

        var j = new JsonObject();
        Assert.True(j.Load("{\"template\":{\"id\":0,\"tags\":[\"a\"]}}"));
        // The name includes the unique temp path so it does not clash with other names;
        // LoadPredefined on another object then gets the saved JSON.
        Assert.True(j.Predefine("order-" + file));
        var other = new JsonObject();
        Assert.True(other.LoadPredefined("order-" + file));
        Assert.Equal("a", other.StringOf("template.tags[0]"));
        // A name never passed to Predefine makes LoadPredefined fail.
        Assert.False(other.LoadPredefined("never-defined-" + file));
    }
}

/// <summary>
/// Setting DisableParallelization on the collection definition is what keeps other test collections
/// from running at the same time.
/// </summary>
[CollectionDefinition("process-wide charset", DisableParallelization = true)]
public class ProcessCharsetCollection { }

// Global's charset settings hold for the whole process: this runs with nothing beside it.
[Collection("process-wide charset")]
public class GlobalCharsetTests
{
    [Fact]
    public void Global_AnsiCodePage_and_DefaultUtf8_choose_the_charsets_of_ansi_and_unnamed()
    {
        // Registering the code pages provider makes Encoding.GetEncoding(1251) and (1252)
        // available.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var g = new Global();
        var c = new Crypt2();
        // The finally block puts back 1252 and DefaultUtf8 true, so later tests see the defaults
        // the first assertion expects.
        try
        {
            Assert.Equal(Convert.ToHexString(Encoding.GetEncoding(1252).GetBytes("é")), c.EncodeString("é", "ansi", "hex"));
            g.AnsiCodePage = 1251;
            Assert.Equal(Convert.ToHexString(Encoding.GetEncoding(1251).GetBytes("ж")), c.EncodeString("ж", "ansi", "hex"));
            // An empty charset still gives the two UTF-8 bytes of ж while DefaultUtf8 is on.
            Assert.Equal("D0B6", c.EncodeString("ж", "", "hex"));
            // With DefaultUtf8 off, an unnamed charset follows the ANSI code page, 1251, as the
            // last assertion checks.
            g.DefaultUtf8 = false;
            Assert.Equal(1251, new Global().AnsiCodePage);
            Assert.Equal(Convert.ToHexString(Encoding.GetEncoding(1251).GetBytes("ж")), c.EncodeString("ж", "", "hex"));
        }
        finally { (g.AnsiCodePage, g.DefaultUtf8) = (1252, true); }
    }
}
