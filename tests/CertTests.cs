/*
 * Builds a small RSA certificate hierarchy with .NET once per process: a CA, a leaf it signs (kept
 * with its key), an expired leaf from the same request, and an unrelated self-signed certificate.
 * It also writes the leaf and the CA into a password-protected PFX. The CertTests facts load that
 * shared material through Chilkat's Cert, CertChain, TrustedRoots, CertStore, XmlCertVault, Pfx,
 * Pem, Csr and JavaKeyStore classes. They compare what the library reads or writes against .NET's
 * view of the same bytes, and check that bad passwords or mismatched keys are refused. One fact
 * also runs a local OCSP responder built with BouncyCastle.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Test material made with .NET: a CA, a leaf it signed (with key), an expired leaf, and their files.</summary>
public static class Material
{
    /// <summary>
    /// Created once, when Material is first touched; the PFX and every file the tests write go
    /// here.
    /// </summary>
    public static readonly string Dir = Directory.CreateTempSubdirectory("certs").FullName;
    /// <summary>
    /// Stranger is self-signed under its own key and shares nothing with Ca, so it serves as a root
    /// that cannot anchor the test chain.
    /// </summary>
    public static readonly X509Certificate2 Ca, Leaf, Expired, Stranger;
    /// <summary>
    /// Field initializers run in textual order before the static constructor, so PfxPath already
    /// holds its value when the constructor writes the file; LeafPem and CaPem are assigned only at
    /// the constructor's end.
    /// </summary>
    public static readonly string PfxPath = Path.Combine(Dir, "leaf.pfx"), LeafPem, CaPem;
    public const string Pw = "pfx-pass";
    /// <summary>
    /// Resolves to a "data" folder beside this source file, because the compiler fills
    /// CallerFilePath with the path of the file that calls Here; the legacy PEM fixtures are
    /// therefore found whatever the working directory is.
    /// </summary>
    public static readonly string Data = Path.Combine(Here(), "data");
    static string Here([System.Runtime.CompilerServices.CallerFilePath] string path = "") => Path.GetDirectoryName(path);

    static Material()
    {
        // One timestamp anchors every validity window, so the relative dates below stay consistent
        // with each other.
        var now = DateTimeOffset.UtcNow;
        using var caKey = RSA.Create(2048);
        var caReq = new CertificateRequest("CN=Test Root CA, O=Testers", caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        // Marks the certificate as a CA with no path-length limit, as a critical extension;
        // together with KeyCertSign this lets it issue the leaves.
        caReq.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        caReq.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign, true));
        // Valid from three years back to five years ahead, which covers the expired leaf's window,
        // so chain checks on that leaf flag only the leaf as expired.
        Ca = caReq.CreateSelfSigned(now.AddYears(-3), now.AddYears(5));

        var leafKey = RSA.Create(2048);
        // The E= component is what SubjectE and FindCertByRfc822Name match on later.
        var req = new CertificateRequest("CN=leaf.test, O=Testers, E=leaf@test.example", leafKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
        // A non-critical EKU holding the server-authentication OID; it drives
        // ForServerAuthentication and the XML expected for extension 2.5.29.37.
        req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        // The serial bytes 01 23 45 67 come back from SerialNumber as the hex string "01234567".
        // The window starts a day early and ends inside the CA's window.
        Leaf = req.Create(Ca, now.AddDays(-1), now.AddYears(1), new byte[] { 0x01, 0x23, 0x45, 0x67 }).CopyWithPrivateKey(leafKey);
        // Same request and key with serial 02, but its window closed a year ago: its signature
        // still verifies against Ca while Expired is true, and no private key is attached.
        Expired = req.Create(Ca, now.AddYears(-2), now.AddYears(-1), new byte[] { 0x02 });

        using var otherKey = RSA.Create(2048);
        Stranger = new CertificateRequest("CN=Other CA", otherKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSelfSigned(now.AddDays(-1), now.AddYears(1));

        // Reloading the CA from RawData yields a copy without a private key, so the PFX holds two
        // certificates but only the leaf's key, which is what the tests count.
        File.WriteAllBytes(PfxPath, new X509Certificate2Collection { Leaf, X509CertificateLoader.LoadCertificate(Ca.RawData) }.Export(X509ContentType.Pkcs12, Pw));
        LeafPem = Leaf.ExportCertificatePem();
        CaPem = Ca.ExportCertificatePem();
    }

    /// <summary>
    /// Each call returns a fresh Cert read from the PFX. A failed load fails the calling test and
    /// shows the library's LastErrorText.
    /// </summary>
    public static Cert LoadLeaf()
    {
        var c = new Cert();
        Assert.True(c.LoadPfxFile(PfxPath, Pw), c.LastErrorText);
        return c;
    }

    /// <summary>The leaf's key, read by .NET from a PEM the library wrote, signs data that the leaf's certificate verifies.</summary>
    public static void AssertLeafKey(string privateKeyPem)
    {
        using var k = RSA.Create();
        k.ImportFromPem(privateKeyPem);
        // Signs fixed bytes with the imported key and verifies them with Leaf's public key, so any
        // other RSA key fails the assert.
        var sig = k.SignData(new byte[] { 1, 2, 3 }, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        Assert.True(Leaf.GetRSAPublicKey().VerifyData(new byte[] { 1, 2, 3 }, sig, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }
}

// Activates a process-wide TrustedRoots list: kept from running alongside the other class that does.
[Collection("Active TrustedRoots")]
public class CertTests
{
    [Fact]
    public void Cert_loads_pfx_and_pem_reads_fields_and_exports()
    {
        var c = Material.LoadLeaf();
        Assert.Equal("leaf.test", c.SubjectCN);
        Assert.Equal("Testers", c.SubjectO);
        Assert.Equal("leaf@test.example", c.SubjectE);
        Assert.Equal("Test Root CA", c.IssuerCN);
        // The serial is reported as uppercase hex of the bytes given at creation.
        Assert.Equal("01234567", c.SerialNumber);
        Assert.Equal(Material.Leaf.Thumbprint, c.Sha1Thumbprint);
        // ValidToStr is expected in RFC 1123 form ("r") of NotAfter in UTC.
        Assert.Equal(Material.Leaf.NotAfter.ToUniversalTime().ToString("r"), c.ValidToStr);
        Assert.False(c.Expired);
        Assert.False(c.IsRoot);
        Assert.True(c.ForServerAuthentication);
        Assert.False(c.ForCodeSigning);
        // The test expects the same number that .NET's KeyUsage flags give for DigitalSignature |
        // KeyEncipherment.
        Assert.Equal((uint)(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment), c.IntendedKeyUsage);
        Assert.Equal(Material.Leaf.RawData, X509Certificate2.CreateFromPem(c.ExportCertPem()).RawData);
        Assert.Equal(Material.Leaf.RawData, c.ExportCertDer());
        // The SPKI fingerprint is SHA-256 over the DER SubjectPublicKeyInfo, base64-encoded.
        Assert.Equal(Convert.ToBase64String(SHA256.HashData(Material.Leaf.PublicKey.ExportSubjectPublicKeyInfo())), c.GetSpkiFingerprint("sha256", "base64"));
        Assert.Equal("<sequence><oid>1.3.6.1.5.5.7.3.1</oid></sequence>", c.GetExtensionAsXml("2.5.29.37"));
        Assert.True(c.HasPrivateKey());
        Material.AssertLeafKey(c.GetPrivateKeyPem());
        Assert.True(c.VerifySignature());
        // The issuer is found because the CA was loaded from the same PFX as the leaf.
        Assert.Equal("Test Root CA", c.FindIssuer().SubjectCN);

        // From PEM there is no key; a key that is not the certificate's is refused.
        var p = new Cert();
        Assert.True(p.LoadPem(Material.LeafPem));
        Assert.False(p.HasPrivateKey());
        Assert.Null(p.ExportPrivateKey());
        // Accepted because this key pairs with the certificate's public key.
        Assert.True(p.SetPrivateKeyPem(c.GetPrivateKeyPem()));
        Assert.True(p.HasPrivateKey());
        var ca = new Cert();
        Assert.True(ca.LoadFromBinary(Material.Ca.RawData));
        Assert.True(ca.IsRoot);
        // The CA's public key differs from the leaf key, so attaching that key is refused.
        Assert.False(ca.SetPrivateKey(c.ExportPrivateKey()));

        // PFX out, read by .NET with its key.
        var pfx = X509CertificateLoader.LoadPkcs12Collection(c.ExportToPfxData("out", true), "out");
        Assert.Equal(2, pfx.Count);
        Assert.True(pfx.Single(x => x.Thumbprint == Material.Leaf.Thumbprint).HasPrivateKey);

        // Failure comes back as false rather than an exception.
        Assert.False(new Cert().LoadPfxFile(Material.PfxPath, "wrong"));
        Assert.False(new Cert().LoadPem("not a certificate"));
    }

    [Fact]
    public void CertChain_and_TrustedRoots_check_signatures_expiry_and_trust()
    {
        // Built from the PFX-loaded leaf, so the CA is known and sits at index 1.
        var chain = Material.LoadLeaf().GetCertChain();
        Assert.Equal(2, chain.NumCerts);
        Assert.Equal("Test Root CA", chain.GetCert(1).SubjectCN);
        Assert.True(chain.ReachesRoot);
        Assert.True(chain.VerifyCertSignatures());
        Assert.Equal(0, chain.NumExpiredCerts);

        // With system roots off, trust depends only on certificates added to this list.
        var roots = new TrustedRoots { TrustSystemCaRoots = false };
        Assert.False(chain.IsRootTrusted(roots));
        var caCert = new Cert();
        Assert.True(caCert.LoadPem(Material.CaPem));
        Assert.True(roots.AddCert(caCert));
        Assert.True(chain.IsRootTrusted(roots));

        // Alone, the leaf reaches no root; once the roots are activated, it does.
        var alone = new Cert();
        Assert.True(alone.LoadPem(Material.LeafPem));
        // A leaf loaded from PEM alone has no issuer available, so its chain stops short of a
        // root.
        Assert.False(alone.GetCertChain().ReachesRoot);
        // Activation is process-wide; this is why the class sits in its own collection and why
        // Deactivate runs in finally, so no other test sees this list.
        Assert.True(roots.Activate());
        try
        {
            Assert.True(alone.GetCertChain().IsRootTrusted(roots));
            // While the list is active, only the CA itself reports TrustedRoot.
            Assert.True(alone.TrustedRoot == false && caCert.TrustedRoot);
        }
        finally { roots.Deactivate(); }

        // An expired leaf, and a root that another list doesn't trust.
        var exp = new Cert();
        Assert.True(exp.LoadFromBinary(Material.Expired.RawData));
        Assert.True(exp.Expired);
        var vault = new XmlCertVault();
        Assert.True(vault.AddCert(caCert));
        // The vault supplies the CA so a chain can be built for a certificate loaded only from
        // DER.
        Assert.True(exp.UseCertVault(vault));
        var expChain = exp.GetCertChain();
        // Exactly one certificate is expired, the leaf; the CA is still within its window.
        Assert.Equal(1, expChain.NumExpiredCerts);
        Assert.True(expChain.VerifyCertSignatures());
        var other = new TrustedRoots { TrustSystemCaRoots = false };
        var stranger = new Cert();
        Assert.True(stranger.LoadFromBinary(Material.Stranger.RawData));
        // This list trusts only Stranger; the return value of AddCert is not checked here.
        other.AddCert(stranger);
        Assert.False(expChain.IsRootTrusted(other));
        Assert.Contains("not trusted", expChain.LastErrorText);
    }

    [Fact]
    public void Cert_CheckRevoked_asks_the_ocsp_responder_named_in_the_certificate()
    {
        // An OCSP responder on 127.0.0.1 (answers made with BouncyCastle, signed by the CA): serial 0x66 is revoked.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        var caBc = new Org.BouncyCastle.X509.X509Certificate(Material.Ca.RawData);
        // The CA key is handed to BouncyCastle as PKCS#8 so it can sign the OCSP responses.
        var caKey = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(Material.Ca.GetRSAPrivateKey().ExportPkcs8PrivateKey());
        var server = System.Threading.Tasks.Task.Run(() =>
        {
            // Serves exactly two connections, for the two CheckRevoked calls that reach a live
            // server; later calls find the listener stopped.
            for (int n = 0; n < 2; n++)
            {
                using var client = listener.AcceptTcpClient();
                var stream = client.GetStream();
                var head = new List<byte>();
                while (!Encoding.ASCII.GetString(head.ToArray()).EndsWith("\r\n\r\n")) head.Add((byte)stream.ReadByte());
                // The body length comes from Content-Length, matched case-insensitively.
                int len = int.Parse(System.Text.RegularExpressions.Regex.Match(Encoding.ASCII.GetString(head.ToArray()), @"Content-Length: (\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups[1].Value);
                var body = new byte[len];
                stream.ReadExactly(body);
                // Only the first CertID in the request is answered.
                var id = new Org.BouncyCastle.Ocsp.OcspReq(body).GetRequestList()[0].GetCertID();
                var gen = new Org.BouncyCastle.Ocsp.BasicOcspRespGenerator(caBc.GetPublicKey());
                // Serial 0x66 is answered as revoked a day ago with a revocation reason; every
                // other serial is Good.
                gen.AddResponse(id, id.SerialNumber.IntValue == 0x66 ? new Org.BouncyCastle.Ocsp.RevokedStatus(DateTime.UtcNow.AddDays(-1), 1) : Org.BouncyCastle.Ocsp.CertificateStatus.Good);
                var basic = gen.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WITHRSA", caKey), null, DateTime.UtcNow);
                var resp = new Org.BouncyCastle.Ocsp.OCSPRespGenerator().Generate(Org.BouncyCastle.Ocsp.OCSPRespGenerator.Successful, basic).GetEncoded();
                // Connection: close means one response per connection, matching one accept per
                // CheckRevoked.
                stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: application/ocsp-response\r\nContent-Length: {resp.Length}\r\nConnection: close\r\n\r\n"));
                stream.Write(resp);
            }
        });

        // Issues a CA-signed certificate whose AIA points at the local responder. The vault lets
        // the library find the issuer that an OCSP request has to identify.
        Cert Issue(byte serial)
        {
            using var k = RSA.Create(2048);
            var req = new CertificateRequest("CN=ocsp" + serial, k, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            req.CertificateExtensions.Add(new X509AuthorityInformationAccessExtension(new[] { $"http://127.0.0.1:{port}/" }, null));
            var x = req.Create(Material.Ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30), new[] { serial });
            var c = new Cert();
            Assert.True(c.LoadFromBinary(x.RawData));
            var v = new XmlCertVault();
            v.AddCertBinary(Material.Ca.RawData);
            c.UseCertVault(v);
            return c;
        }
        var revoked = Issue(0x66);
        Assert.Equal($"http://127.0.0.1:{port}/", revoked.OcspUrl);
        // 1 means revoked, 0 good; -1 comes back when the check cannot complete, either because
        // the responder is gone or because the certificate has no OCSP URL.
        Assert.Equal(1, revoked.CheckRevoked());
        Assert.True(revoked.Revoked);
        Assert.Equal(0, Issue(0x67).CheckRevoked());
        // Waits up to ten seconds for both answers to be sent before the listener is stopped.
        Assert.True(server.Wait(10000));
        listener.Stop();
        // Tuple elements are evaluated left to right, so Revoked is read after the failed check.
        Assert.Equal((-1, false), (revoked.CheckRevoked(), revoked.Revoked));
        Assert.Equal(-1, Material.LoadLeaf().CheckRevoked());
    }

    [Fact]
    public void CertStore_finds_certs_and_XmlCertVault_keeps_keys_for_a_cert()
    {
        var store = new CertStore();
        Assert.True(store.LoadPfxFile(Material.PfxPath, Material.Pw));
        Assert.Equal(2, store.NumCertificates);
        Assert.Equal(Material.Leaf.Thumbprint, store.FindCertBySubjectCN("leaf.test").Sha1Thumbprint);
        // A lowercase thumbprint still matches.
        Assert.Equal("Test Root CA", store.FindCertBySha1Thumbprint(Material.Ca.Thumbprint.ToLowerInvariant()).SubjectCN);
        Assert.Equal("leaf.test", store.FindCertBySerial("01234567").SubjectCN);
        // Matches although the leaf's subject also carries E=, which this string omits.
        Assert.Equal("leaf.test", store.FindCertBySubject("CN=leaf.test, O=Testers").SubjectCN);
        Assert.Equal("leaf.test", store.FindCertByRfc822Name("leaf@test.example").SubjectCN);
        Assert.Null(store.FindCertBySubjectCN("nobody"));
        Assert.False(store.LoadPfxFile(Material.PfxPath, "wrong"));

        // The vault's XML is protected with the master password; only a vault with the same
        // password can load it back.
        var vault = new XmlCertVault { MasterPassword = "master" };
        Assert.True(vault.AddPfxFile(Material.PfxPath, Material.Pw));
        var xml = vault.GetXml();
        var back = new XmlCertVault { MasterPassword = "master" };
        Assert.True(back.LoadXml(xml));
        Assert.False(new XmlCertVault { MasterPassword = "other" }.LoadXml(xml));

        var c = new Cert();
        Assert.True(c.LoadPem(Material.LeafPem));
        // A certificate read from PEM gains its private key and its issuer from the vault.
        Assert.True(c.UseCertVault(back));
        Assert.True(c.HasPrivateKey());
        Material.AssertLeafKey(c.GetPrivateKeyPem());
        Assert.True(c.GetCertChain().ReachesRoot);
    }

    [Fact]
    public void Pfx_loads_and_builds_a_pkcs12_that_dotnet_reads()
    {
        var pfx = new Pfx();
        Assert.True(pfx.LoadPfxFile(Material.PfxPath, Material.Pw));
        Assert.Equal(2, pfx.NumCerts);
        Assert.Equal(1, pfx.NumPrivateKeys);
        // Index 0 holds the leaf.
        Assert.Equal("leaf.test", pfx.GetCert(0).SubjectCN);
        var key = pfx.GetPrivateKey(0);

        var built = new Pfx();
        // The leaf's key goes in together with its chain, which comes from the PFX-loaded leaf.
        Assert.True(built.AddPrivateKey(key, Material.LoadLeaf().GetCertChain()));
        var path = Path.Combine(Material.Dir, "built.pfx");
        Assert.True(built.ToFile("new-pass", path));
        var read = X509CertificateLoader.LoadPkcs12CollectionFromFile(path, "new-pass");
        // Thumbprints are compared as sorted sets, so entry order in the file does not matter.
        Assert.Equal(new[] { Material.Ca.Thumbprint, Material.Leaf.Thumbprint }.Order(), read.Select(x => x.Thumbprint).Order());
        var leaf = read.Single(x => x.HasPrivateKey);
        Material.AssertLeafKey(leaf.GetRSAPrivateKey().ExportPkcs8PrivateKeyPem());

        // A key with another key's chain is refused; a wrong password fails.
        var caChain = new Cert();
        caChain.LoadFromBinary(Material.Ca.RawData);
        // A chain holding only the CA does not match the key, so it is refused.
        Assert.False(new Pfx().AddPrivateKey(key, caChain.GetCertChain()));
        // The file was written with "new-pass", so the original PFX password fails.
        Assert.False(new Pfx().LoadPfxFile(path, Material.Pw));
    }

    [Fact]
    public void Pem_reads_bundles_and_p7b_writes_encrypted_pem_and_converts_to_pfx()
    {
        var src = new Pfx();
        src.LoadPfxFile(Material.PfxPath, Material.Pw);
        var pem = new Pem();
        // An empty password is used because the source PEM is not encrypted.
        Assert.True(pem.LoadPem(src.ToPem(), ""));
        Assert.Equal(2, pem.NumCerts);
        Assert.Equal(1, pem.NumPrivateKeys);

        // Encrypted PKCS#8 out: .NET decrypts it with the password; a wrong password fails on the way back in.
        var enc = pem.ToPemEx(false, false, true, false, "aes256", "secret");
        Assert.DoesNotContain("CERTIFICATE", enc);
        using (var k = RSA.Create())
        {
            k.ImportFromEncryptedPem(enc, "secret");
            Material.AssertLeafKey(k.ExportPkcs8PrivateKeyPem());
        }
        Assert.True(new Pem().LoadPem(enc, "secret"));
        Assert.False(new Pem().LoadPem(enc, "wrong"));
        // This flag combination yields only the leaf certificate, with a subject= header line.
        var leafOnly = pem.ToPemEx(true, true, false, true, "", "");
        Assert.Contains("subject=CN=leaf.test", leafOnly);
        Assert.DoesNotContain("subject=CN=Test Root CA", leafOnly);

        // A traditional OpenSSL-encrypted key ("Proc-Type: 4,ENCRYPTED", made with openssl rsa -aes128 -traditional).
        var legacy = new Pem();
        // The fixture is a traditional encrypted RSA key; a wrong password makes the load return
        // false.
        Assert.False(legacy.LoadPemFile(Path.Combine(Material.Data, "legacy-rsa.pem"), "wrong"));
        Assert.True(legacy.LoadPemFile(Path.Combine(Material.Data, "legacy-rsa.pem"), "legacy-pw"));
        using (var k = RSA.Create())
        using (var pub = RSA.Create())
        {
            // After decryption, ToPem yields the key in clear; its public half must match the
            // separate public-key fixture.
            k.ImportFromPem(legacy.ToPem());
            pub.ImportFromPem(File.ReadAllText(Path.Combine(Material.Data, "legacy-rsa.pub.pem")));
            Assert.Equal(pub.ExportSubjectPublicKeyInfo(), k.ExportSubjectPublicKeyInfo());
        }

        // Conversion keeps the single private key; the PFX is then round-tripped through .NET with
        // password "p".
        var pfx = pem.ToPfx();
        Assert.Equal(1, pfx.NumPrivateKeys);
        var back = X509CertificateLoader.LoadPkcs12Collection(pfx.ToBinary("p"), "p");
        Assert.Contains(back, x => x.HasPrivateKey && x.Thumbprint == Material.Leaf.Thumbprint);

        var p7b = new Pem();
        var p7bPath = Path.Combine(Material.Dir, "bundle.p7b");
        // A PKCS#7 bundle written by .NET holding both certificates.
        File.WriteAllBytes(p7bPath, new X509Certificate2Collection { Material.Ca, Material.Leaf }.Export(X509ContentType.Pkcs7));
        Assert.True(p7b.LoadP7bFile(p7bPath));
        Assert.Equal(2, p7b.NumCerts);
        // Bytes that are not PKCS#7 are rejected.
        Assert.False(p7b.LoadP7b(new byte[] { 1, 2, 3 }));
    }

    [Fact]
    public void Csr_is_generated_signed_and_read_back()
    {
        // The CSR is signed with the leaf's key, so its public key must equal Leaf's.
        var key = Material.LoadLeaf().ExportPrivateKey();
        var csr = new Csr { CommonName = "www.example.test", Country = "DE", Company = "Example GmbH", EmailAddress = "admin@example.test" };
        // Adds a subject attribute by OID, encoded as a printable string.
        Assert.True(csr.SetSubjectField("2.5.4.5", "SN-42", "printable"));
        var pem = csr.GenCsrPem(key);

        // .NET parses the CSR with default options, which also check its signature.
        var req = CertificateRequest.LoadSigningRequestPem(pem, HashAlgorithmName.SHA256);
        Assert.Contains("CN=www.example.test", req.SubjectName.Name);
        Assert.Contains("O=Example GmbH", req.SubjectName.Name);
        Assert.Equal(Material.Leaf.PublicKey.ExportSubjectPublicKeyInfo(), req.PublicKey.ExportSubjectPublicKeyInfo());

        var bundle = new Pem();
        Assert.True(bundle.LoadPem(pem, ""));
        Assert.Equal(1, bundle.NumCsrs);
        // Drops the armor lines and decodes the base64 body to DER; Convert ignores any leftover
        // carriage returns.
        var csrDer = Convert.FromBase64String(string.Concat(pem.Split('\n').Where(l => !l.StartsWith("-----"))));
        Assert.Equal(Convert.ToBase64String(csrDer), bundle.GetEncodedItem("csr", "", "base64", 0));

        var read = new Csr();
        Assert.True(read.LoadCsrPem(pem));
        Assert.Equal("www.example.test", read.CommonName);
        Assert.Equal("SN-42", read.GetSubjectField("2.5.4.5"));
        Assert.Equal("admin@example.test", read.EmailAddress);

        // A changed byte breaks the signature or the encoding.
        var der = csrDer.ToArray();
        // XOR with 0xFF flips every bit of the tenth-from-last byte before the DER is rewrapped as
        // PEM.
        der[^10] ^= 0xFF;
        Assert.False(read.LoadCsrPem(PemEncoding.WriteString("CERTIFICATE REQUEST", der)));
        // A Csr with no subject fields set produces no PEM.
        Assert.Null(new Csr().GenCsrPem(key));
    }

    [Fact]
    public void JavaKeyStore_is_built_from_pfx_saved_and_read_back()
    {
        var pfx = new Pfx();
        pfx.LoadPfxFile(Material.PfxPath, Material.Pw);
        // "mykey" becomes the private-key entry's alias and "key-pass" protects that entry.
        var jks = pfx.ToJavaKeyStore("mykey", "key-pass");
        Assert.NotNull(jks);
        var ca = new Cert();
        ca.LoadFromBinary(Material.Ca.RawData);
        Assert.True(jks.AddTrustedCert(ca, "root"));
        var path = Path.Combine(Material.Dir, "store.jks");
        Assert.True(jks.ToFile("store-pass", path));

        // The file format checked on its own: magic, version 2, two entries, and the keyed SHA-1 trailer.
        var bytes = File.ReadAllBytes(path);
        // Big-endian ints: magic FEEDFEED, version 2, and an entry count of 2, one key entry and
        // one trusted-certificate entry.
        Assert.Equal(new byte[] { 0xFE, 0xED, 0xFE, 0xED, 0, 0, 0, 2, 0, 0, 0, 2 }, bytes[..12]);
        var pwBytes = System.Text.Encoding.BigEndianUnicode.GetBytes("store-pass");
        // The keystore password as UTF-16BE, then the fixed phrase the JKS format mixes in, then
        // every byte before the 20-byte trailer, hashed with SHA-1.
        var mac = SHA1.HashData(pwBytes.Concat(System.Text.Encoding.UTF8.GetBytes("Mighty Aphrodite")).Concat(bytes[..^20]).ToArray());
        Assert.Equal(mac, bytes[^20..]);

        var back = new JavaKeyStore();
        Assert.True(back.LoadFile("store-pass", path));
        Assert.Equal(1, back.NumPrivateKeys);
        Assert.Equal(1, back.NumTrustedCerts);
        Assert.Equal("mykey", back.GetPrivateKeyAlias(0));
        // The alias was stored as "root": with the flag false, "ROOT" still matches; with true it
        // does not.
        Assert.Equal("Test Root CA", back.FindTrustedCert("ROOT", false).SubjectCN);
        Assert.Null(back.FindTrustedCert("ROOT", true));
        Assert.Equal(2, back.GetCertChain(0).NumCerts);
        // A wrong key password yields null rather than an exception.
        Assert.Null(back.GetPrivateKey("wrong", 0));
        Assert.NotNull(back.GetPrivateKey("key-pass", 0));
        var pfx2 = back.ToPfx("key-pass");
        var read = X509CertificateLoader.LoadPkcs12Collection(pfx2.ToBinary("x"), "x");
        Material.AssertLeafKey(read.Single(x => x.HasPrivateKey).GetRSAPrivateKey().ExportPkcs8PrivateKeyPem());

        // JWK Set out (checked as JSON against the leaf), and back into a new keystore.
        var sb = new Chilkat.StringBuilder();
        Assert.True(back.ToJwkSet("key-pass", sb));
        var set = System.Text.Json.JsonDocument.Parse(sb.GetAsString()).RootElement.GetProperty("keys");
        Assert.Equal("mykey", set[0].GetProperty("kid").GetString());
        // n is the modulus in base64url without padding.
        Assert.Equal(Convert.ToBase64String(Material.Leaf.GetRSAPublicKey().ExportParameters(false).Modulus).TrimEnd('=').Replace('+', '-').Replace('/', '_'), set[0].GetProperty("n").GetString());
        Assert.Equal(2, set[0].GetProperty("x5c").GetArrayLength());
        var json = new Chilkat.JsonObject();
        Assert.True(json.Load(sb.GetAsString()));
        var fromJwk = new JavaKeyStore();
        // The set carries the root as a separate trusted entry, so the new keystore gets one key,
        // protected by "p2", and one trusted certificate.
        Assert.True(fromJwk.LoadJwkSet("p2", json));
        Assert.Equal(1, fromJwk.NumPrivateKeys);
        Assert.Equal(1, fromJwk.NumTrustedCerts);
        Assert.NotNull(fromJwk.GetPrivateKey("p2", 0));

        var roots = new TrustedRoots();
        Assert.True(roots.AddJavaKeyStore(back));
        // Only the trusted-certificate entry is taken, not the key entry's chain, so the count is
        // 1.
        Assert.Equal(1, roots.NumCerts);
        Assert.False(new JavaKeyStore().LoadFile("wrong", path));
    }
}
