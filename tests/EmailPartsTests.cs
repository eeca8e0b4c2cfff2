using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Chilkat;
using Xunit;
using MK = MimeKit;

namespace Security.Tests;

// Email and Mime beyond the core calls: parts, attachments, reports, password and S/MIME options, XML.
public class EmailPartsTests
{
    static string Tmp()
    {
        var d = Path.Combine(Path.GetTempPath(), "parts-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    static MK.MimeMessage Parse(string mime) => MK.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(mime)));

    [Fact]
    public void Email_settings_shape_the_rendered_message_and_alternatives_are_read()
    {
        var e = new Email { Subject = "Hi {{name}}", From = "Ann <ann@example.test>", Charset = "iso-8859-1", Mailer = "Parts 1.0" };
        e.Sender = "Desk <desk@example.test>";
        e.ReturnReceipt = true;
        e.LocalDateStr = "Tue, 02 Jan 2024 05:04:05 +0200";
        e.AddHeaderField("X-Late", "1");
        e.PrependHeaders = true;
        e.AddHeaderField("X-First", "2");
        Assert.True(e.AddMultipleTo("Bob <bob@example.test>, carol@example.test"));
        Assert.False(e.AddMultipleCC("not, a list"));
        Assert.True(e.AddMultipleCC("\"Dee Dee\" <dee@example.test>"));
        Assert.Equal("Dee Dee", e.GetCcName(0));
        e.Body = "Grüße, {{name}}";
        Assert.True(e.AddHtmlAlternativeBody("<p>Grüße, {{name}}</p>"));
        Assert.True(e.AddiCalendarAlternativeBody("BEGIN:VCALENDAR\r\nEND:VCALENDAR\r\n", "REQUEST"));
        Assert.True(e.SetReplacePattern("{{name}}", "Bob"));
        Assert.Equal(1, e.NumReplacePatterns);
        Assert.Equal("Bob", e.GetReplaceString2("{{name}}"));

        var m = Parse(e.GetMime());
        Assert.Equal("X-First", m.Headers[0].Field);
        Assert.Equal("Parts 1.0", m.Headers["X-Mailer"]);
        Assert.Equal("desk@example.test", m.Sender.Address);
        Assert.Equal("ann@example.test", MK.MailboxAddress.Parse(m.Headers["Disposition-Notification-To"]).Address);
        Assert.Equal(new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero), m.Date.ToUniversalTime());
        var plain = m.BodyParts.OfType<MK.TextPart>().First(t => t.IsPlain);
        Assert.Equal("iso-8859-1", plain.ContentType.Charset);
        Assert.Equal("Grüße, Bob", plain.Text.TrimEnd());
        Assert.Equal("REQUEST", m.BodyParts.OfType<MK.TextPart>().Single(t => t.ContentType.MediaSubtype == "calendar").ContentType.Parameters["method"]);
        Assert.Equal("Grüße, {{name}}", e.GetPlainTextBody());
        Assert.Equal((int)(DateTimeOffset.Now - new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero)).TotalDays, e.NumDaysOld);
        Assert.Contains("X-Mailer: Parts 1.0", e.Header);

        var back = new Email();
        Assert.True(back.SetFromMimeText(e.GetMime()));
        Assert.Equal(3, back.NumAlternatives);
        Assert.Equal("text/html", back.GetAlternativeContentType(1));
        Assert.StartsWith("BEGIN:VCALENDAR", back.GetAlternativeBodyByContentType("text/calendar"));
        Assert.Contains("method=REQUEST", back.GetAltHeaderField(2, "Content-Type"));
        Assert.Equal("<p>Grüße, Bob</p>", back.GetAlternativeBody(1).TrimEnd());
        Assert.True(back.ReturnReceipt);
        Assert.Equal(Encoding.Latin1.GetBytes("Grüße, Bob"), back.GetMbPlainTextBody("iso-8859-1")[..10]);
        back.RemovePlainTextAlternative();
        Assert.Equal(2, back.NumAlternatives);
        Assert.Null(back.GetAlternativeBody(5));
        back.ClearTo();
        Assert.Equal(0, back.NumTo);
        Assert.True(back.HasHeaderMatching("x-mailer", "parts*", false));
        Assert.False(back.HasHeaderMatching("X-Mailer", "parts*", true));

        var mb = new Email();
        Assert.True(mb.SetMbHtmlBody("windows-1252", Encoding.Latin1.GetBytes("<b>café</b>")));
        Assert.Equal(Encoding.UTF8.GetBytes("<b>café</b>"), mb.GetMbHtmlBody("utf-8"));
        var words = new Email();
        Assert.True(words.SetFromMimeText("Subject: " + words.QEncodeString("Grüße an_alle?", "utf-8") + " " + words.BEncodeString("€ 5", "iso-8859-15") + "\r\n\r\nx\r\n"));
        Assert.Equal("Grüße an_alle?€ 5", words.Subject);
        var latin = new Email();
        Assert.True(latin.SetFromMimeBytes2(Encoding.Latin1.GetBytes("Subject: s\r\nContent-Type: text/plain\r\n\r\nna\u00efve\r\n"), "iso-8859-1"));
        Assert.Equal("naïve", latin.GetPlainTextBody());
    }

    [Fact]
    public void Email_attachments_and_related_items_are_edited_saved_zipped_and_unpacked()
    {
        var dir = Tmp();
        var png = new byte[] { 137, 80, 78, 71, 1, 2, 3 };
        var e = new Email { Subject = "files", From = "a@example.test" };
        Assert.True(e.AddStringAttachment2(@"C:\docs\note.txt", "héllo\nworld", "iso-8859-1"));
        var bd = new BinData();
        bd.AppendBinary(png);
        Assert.True(e.AddAttachmentBd("pic.png", bd, "image/png"));
        e.AddAttachmentHeader(1, "X-Tag", "7");
        Assert.True(e.SetAttachmentDisposition(1, "inline"));
        e.SetHtmlBody("<img src=\"logo.png\"><img src=\"cid:CID\"> <a href=\"https://Shop.example.test/x\">x</a>");
        e.AddRelatedString2("logo.png", "LOGO", "utf-8");
        var cid = e.AddRelatedString("dot.gif", "DOT", "us-ascii");
        e.SetHtmlBody(e.GetHtmlBody().Replace("CID", cid));
        Assert.Equal("logo.png", e.GetRelatedContentLocation(0));
        Assert.Equal("text/plain", e.GetAttachmentContentType(0));
        Assert.Equal(new[] { "shop.example.test" }, Items(e.GetLinkedDomains()));

        var back = new Email();
        Assert.True(back.SetFromMimeText(e.GetMime()));
        Assert.Equal("iso-8859-1", back.GetAttachmentAttr(0, "Content-Type", "charset"));
        Assert.Equal("héllo\r\nworld", back.GetAttachmentStringCrLf(0, "iso-8859-1"));
        Assert.Equal("7", back.GetAttachmentHeader(1, "X-Tag"));
        Assert.Equal(3, back.GetNumPartsOfType("image/*", true, false));
        Assert.Equal(2, back.GetNumPartsOfType("image/*", false, true));
        Assert.Equal(1, back.GetNumPartsOfType("text/*", true, false));
        Assert.Equal(png, back.GetNthBinaryPartOfType(1, "image/png", false, false));
        Assert.Equal("héllo\nworld", back.GetNthTextPartOfType(1, "text/*", false, false));
        Assert.Equal("DOT", back.GetRelatedString(1, "us-ascii"));
        back.RemoveAttachmentPaths();
        Assert.Equal("note.txt", back.GetAttachmentFilename(0));

        back.OverwriteExisting = false;
        Assert.True(back.SaveRelatedItem(0, dir));
        Assert.True(back.SaveRelatedItem(0, dir));
        Assert.Equal(2, Directory.GetFiles(dir, "logo*.png").Length);
        back.UnpackUseRelPaths = true;
        Assert.True(back.UnpackHtml(Path.Combine(dir, "web"), "index.html", "parts"));
        var html = File.ReadAllText(Path.Combine(dir, "web", "index.html"));
        Assert.Contains("src=\"parts/logo.png\"", html);
        Assert.Equal("DOT", File.ReadAllText(Path.Combine(dir, "web", "parts", "dot.gif")));
        back.UnpackUseRelPaths = false;
        Assert.True(back.UnpackHtml(Path.Combine(dir, "abs"), "index.html", "parts"));
        Assert.Contains("src=\"" + Path.Combine(dir, "abs", "parts", "logo.png") + "\"", File.ReadAllText(Path.Combine(dir, "abs", "index.html")));
        var mht = back.CreateTempMht(Guid.NewGuid().ToString("N") + ".html");
        Assert.True(new Mime().LoadMimeFile(mht));
        File.Delete(mht);

        Assert.True(back.ZipAttachments("all.zip"));
        Assert.Equal(1, back.NumAttachments);
        using (var zip = new ZipArchive(new MemoryStream(back.GetAttachmentData(0))))
        {
            Assert.Equal(new[] { "note.txt", "pic.png" }, zip.Entries.Select(z => z.FullName).ToArray());
            using var r = new BinaryReader(zip.GetEntry("pic.png").Open());
            Assert.Equal(png, r.ReadBytes(100));
        }
        Assert.True(back.UnzipAttachments());
        Assert.Equal(png, back.GetAttachmentData(1));
        Assert.True(back.SetAttachmentFilename(1, "renamed.png"));
        Assert.True(back.DropSingleAttachment(0));
        Assert.False(back.DropSingleAttachment(4));
        Assert.Equal("renamed.png", back.GetAttachmentFilename(0));

        var asp = back.AspUnpack2("m1_", Path.Combine(dir, "asp"), "/img", false);
        Assert.Contains("src=\"/img/m1_logo.png\"", Encoding.UTF8.GetString(asp));
        Assert.Equal("LOGO", File.ReadAllText(Path.Combine(dir, "asp", "m1_logo.png")));
        Assert.Equal(0, back.NumRelatedItems);
        back.DropAttachments();
        Assert.Equal(0, back.NumAttachments);
        Assert.True(back.SetBinaryBody(png, "image/png", "inline", "only.png"));
        var single = Assert.IsType<MK.MimePart>(Parse(back.GetMime()).Body);
        Assert.Equal(("image/png", "only.png", true), (single.ContentType.MimeType, single.FileName, single.ContentDisposition.Disposition == "inline"));
    }

    static string[] Items(StringArray a) => Enumerable.Range(0, a.Count).Select(a.GetString).ToArray();

    [Fact]
    public void Dsn_and_mdn_are_built_as_reports_and_read_back()
    {
        var orig = new Email { Subject = "order 7", From = "shop@example.test", Body = "your order" };
        orig.AddTo("Bob", "bob@example.test");
        orig.ReturnReceipt = true;
        orig.AddHeaderField("Disposition-Notification-To", "receipts@example.test");
        var sent = new Email();
        Assert.True(sent.SetFromMimeText(orig.GetMime()));

        var dsn = sent.CreateDsn("Delivery failed.", "<status><Reporting-MTA>dns; mx.example.test</Reporting-MTA>" +
            "<recipient><Final-Recipient>rfc822; bob@example.test</Final-Recipient><Action>failed</Action><Status>5.1.1</Status></recipient>" +
            "<recipient><Final-Recipient>rfc822; eve@example.test</Final-Recipient><Action>delayed</Action><Status>4.4.1</Status></recipient></status>", false);
        Assert.NotNull(dsn);
        var m = Parse(dsn.GetMime());
        var report = Assert.IsType<MK.MultipartReport>(m.Body);
        Assert.Equal("delivery-status", report.ReportType);
        var status = Assert.IsType<MK.MessageDeliveryStatus>(report[1]);
        Assert.Equal("dns; mx.example.test", status.StatusGroups[0]["Reporting-MTA"]);
        Assert.Equal("4.4.1", status.StatusGroups[2]["Status"]);
        Assert.Equal("order 7", Assert.IsType<MK.MessagePart>(report[2]).Message.Subject);
        Assert.Equal("shop@example.test", m.To.Mailboxes.Single().Address);
        Assert.True(dsn.IsMultipartReport());
        Assert.Equal(new[] { "bob@example.test", "eve@example.test" }, Items(dsn.GetDsnFinalRecipients()));
        Assert.Equal("Delivery failed.", dsn.GetPlainTextBody().TrimEnd());

        var mdn = sent.CreateMdn("It was read.", "<fields><Reporting-UA>reader.example.test</Reporting-UA></fields>", true);
        var mm = Parse(mdn.GetMime());
        var r2 = Assert.IsType<MK.MultipartReport>(mm.Body);
        Assert.Equal("disposition-notification", r2.ReportType);
        var mdnPart = Assert.IsType<MK.MessageDispositionNotification>(r2[1]);
        Assert.Equal("<" + sent.GetHeaderField("Message-ID").Trim('<', '>', ' ') + ">", mdnPart.Fields["Original-Message-ID"]);
        Assert.Equal("rfc822; bob@example.test", mdnPart.Fields["Final-Recipient"]);
        Assert.Contains("displayed", mdnPart.Fields["Disposition"]);
        Assert.Equal("text/rfc822-headers", r2[2].ContentType.MimeType);
        Assert.Equal("receipts@example.test", mm.To.Mailboxes.Single().Address);
        Assert.Equal("bob@example.test", mm.From.Mailboxes.Single().Address);
        Assert.Equal("manual-action/MDN-sent-manually; displayed", mdn.GetDeliveryStatusInfo("Disposition"));
        Assert.True(mdn.IsMultipartReport());
        Assert.Null(mdn.GetDsnFinalRecipients());

        Assert.Null(sent.CreateDsn("x", "<status><Reporting-MTA>dns; a</Reporting-MTA></status>", false));
        Assert.False(sent.IsMultipartReport());
    }

    [Fact]
    public void Aes_body_round_trip_keys_digests_and_spam_tags()
    {
        var e = new Email { Subject = "***SPAM*** [spam] cheap", From = "x@example.test", Body = "plain secret" };
        e.SetHtmlBody("<b>html secret</b>");
        e.AddHeaderField("X-Spam-Status", "Yes, score=9");
        Assert.True(e.AesEncrypt("pw1"));
        Assert.DoesNotContain("secret", e.GetMime());
        Assert.False(e.AesDecrypt("wrong"));
        Assert.True(e.AesDecrypt("pw1"), e.LastErrorText);
        Assert.Equal("plain secret", e.GetPlainTextBody());
        Assert.Equal("<b>html secret</b>", e.GetHtmlBody());
        e.UnSpamify();
        Assert.Equal("cheap", e.Subject);
        Assert.Equal("", e.GetHeaderField("X-Spam-Status"));

        var k1 = e.ComputeGlobalKey("hex", false);
        Assert.Equal(32, k1.Length);
        Assert.Equal(16, e.ComputeGlobalKey("hex", true).Length);
        var copy = new Email();
        Assert.True(copy.SetFromMimeText(e.GetMime().Replace(e.GetHeaderField("Message-ID"), "<new@example.test>")));
        Assert.NotEqual(k1, copy.ComputeGlobalKey("hex", false));
        Assert.Equal(e.ComputeGlobalKey2("base64", false), copy.ComputeGlobalKey2("base64", false));
        Assert.EndsWith(".eml", e.GenerateFilename());

        const string digest = "Subject: weekly\r\nContent-Type: multipart/mixed; boundary=o\r\n\r\n--o\r\nContent-Type: text/plain\r\n\r\nintro\r\n" +
            "--o\r\nContent-Type: multipart/digest; boundary=d\r\n\r\n--d\r\n\r\nSubject: first\r\n\r\none\r\n--d\r\n\r\nSubject: second\r\n\r\ntwo\r\n--d--\r\n" +
            "--o\r\nContent-Type: message/rfc822; name=\"fwd.eml\"\r\nContent-Disposition: attachment; filename=\"fwd.eml\"\r\n\r\nSubject: fwd\r\n\r\nfwd body\r\n--o--\r\n";
        var d = new Email();
        Assert.True(d.SetFromMimeText(digest));
        Assert.Equal(2, d.NumDigests);
        Assert.Equal("two", d.GetDigest(1).GetPlainTextBody().TrimEnd());
        Assert.Equal("fwd.eml", d.GetAttachedMessageFilename(0));
        Assert.Equal("fwd.eml", d.GetAttachedMessageAttr(0, "Content-Type", "name"));
        d.RemoveAttachedMessage(0);
        Assert.Equal(0, d.NumAttachedMessages);
        var again = new Email();
        Assert.True(again.SetFromMimeText(d.GetMime()));
        Assert.Equal(2, again.NumDigests);
    }

    static (X509Certificate2 ca, X509Certificate2 leaf) Certs()
    {
        var caKey = RSA.Create(2048);
        var caReq = new CertificateRequest("CN=Parts CA", caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        caReq.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        var ca = caReq.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
        var key = RSA.Create(2048);
        var req = new CertificateRequest("CN=Parts Signer", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var leaf = req.Create(ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(20), new byte[] { 1, 2, 3, 4 }).CopyWithPrivateKey(key);
        return (ca, leaf);
    }

    static Cert ToCert(X509Certificate2 x)
    {
        var c = new Cert();
        Assert.True(c.LoadPfxData(x.Export(X509ContentType.Pfx, "pw"), "pw"), c.LastErrorText);
        return c;
    }

    [Fact]
    public void Smime_options_are_honoured_as_dotnet_reads_them()
    {
        var (caX, leafX) = Certs();
        var leaf = ToCert(leafX);
        var e = new Email { Subject = "opts", From = "s@example.test", Body = "options", SigningAlg = "RSASSA-PSS", OaepPadding = true, OaepHash = "sha384" };
        Assert.True(e.SetSigningCert(leaf));
        Assert.True(e.SetEncryptCert(leaf));
        Assert.Equal(leafX.Thumbprint, e.GetEncryptCert().Sha1Thumbprint, true);
        e.SendSigned = true;
        var signedMime = Parse(new MailMan().RenderToMime(e));
        var sig = (MK.MimePart)((MK.Multipart)signedMime.Body)[1];
        var cms = new SignedCms();
        using (var s = new MemoryStream()) { sig.Content.DecodeTo(s); cms.Decode(s.ToArray()); }
        Assert.Equal("1.2.840.113549.1.1.10", cms.SignerInfos[0].SignatureAlgorithm.Value);
        e.SendSigned = false;
        e.SendEncrypted = true;
        var encMime = Parse(new MailMan().RenderToMime(e));
        var env = new EnvelopedCms();
        using (var s = new MemoryStream()) { ((MK.MimePart)encMime.Body).Content.DecodeTo(s); env.Decode(s.ToArray()); }
        var ri = (KeyTransRecipientInfo)env.RecipientInfos[0];
        Assert.Equal("1.2.840.113549.1.1.7", ri.KeyEncryptionAlgorithm.Oid.Value);
        Assert.True(IndexOf(ri.KeyEncryptionAlgorithm.Parameters, new byte[] { 6, 9, 0x60, 0x86, 0x48, 1, 0x65, 3, 4, 2, 2 }) > 0, "OAEP with SHA-384");
        env.Decrypt(new X509Certificate2Collection(leafX));
        Assert.Contains("options", Encoding.UTF8.GetString(env.ContentInfo.Content));

        var m = new Mime { UseXPkcs7 = true };
        Assert.True(m.SetBodyFromPlainText("x-types"));
        Assert.True(m.AddDetachedSignature(leaf));
        Assert.Equal("application/x-pkcs7-signature", m.Protocol);
        Assert.Equal("sha-256", m.Micalg);
        Assert.True(m.Encrypt(leaf));
        Assert.Equal("application/x-pkcs7-mime", m.ContentType);
        var got = new Mime();
        Assert.True(got.LoadMime(m.GetMime()));
        got.AddDecryptCert(leaf);
        Assert.True(got.UnwrapSecurity(), got.LastErrorText);
        Assert.Equal("x-types", got.GetBodyDecoded().TrimEnd());
        Assert.Equal("CN=Parts Signer", got.LastJsonData().StringOf("signers[0].subject"));

        // A signature that carries no certificate checks with SetVerifyCert; a nested signed part opens with UnwrapExtras.
        var content = Encoding.ASCII.GetBytes("Content-Type: text/plain\r\n\r\nbare");
        var bare = new SignedCms(new ContentInfo(content), true);
        bare.ComputeSignature(new CmsSigner(leafX) { IncludeOption = X509IncludeOption.None });
        var signed = "Content-Type: multipart/signed; protocol=\"application/pkcs7-signature\"; micalg=sha-256; boundary=s\r\n\r\n--s\r\n" +
            Encoding.ASCII.GetString(content) + "\r\n--s\r\nContent-Type: application/pkcs7-signature\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
            Convert.ToBase64String(bare.Encode()) + "\r\n--s--\r\n";
        var outer = new Mime();
        Assert.True(outer.LoadMime("Content-Type: multipart/mixed; boundary=o\r\n\r\n--o\r\n" + signed + "--o--\r\n"));
        Assert.True(outer.UnwrapSecurity());
        Assert.Equal(0, outer.NumSignerCerts);
        outer.UnwrapExtras = true;
        Assert.True(outer.SetVerifyCert(leaf));
        Assert.True(outer.UnwrapSecurity(), outer.LastErrorText);
        Assert.Equal(1, outer.NumSignerCerts);
        Assert.Equal("bare", outer.GetPart(0).GetBodyDecoded().TrimEnd());

        var vault = new XmlCertVault();
        Assert.True(vault.AddCert(ToCertNoKey(caX)));
        Assert.Null(outer.FindIssuer(leaf));
        Assert.True(outer.UseCertVault(vault));
        Assert.Equal(caX.Thumbprint, outer.FindIssuer(leaf).Sha1Thumbprint, true);
        Assert.True(e.UseCertVault(vault));
        Assert.Equal("Parts CA", e.FindIssuer(leaf).SubjectCN);
    }

    [Fact]
    public void Mime_detached_signature_moves_the_header_fields_to_the_top_only_when_asked()
    {
        var leaf = ToCert(Certs().leaf);
        var m = new Mime();
        Assert.True(m.SetBodyFromPlainText("kept"));
        Assert.True(m.SetHeaderField("Subject", "placed"));
        Assert.True(m.AddDetachedSignature2(leaf, false));
        var top = MK.MimeEntity.Load(new MemoryStream(Encoding.UTF8.GetBytes(m.GetMime())));
        Assert.Equal((null, "placed"), (top.Headers["Subject"], ((MK.Multipart)top)[0].Headers["Subject"]));
        var t = new Mime();
        Assert.True(t.SetBodyFromPlainText("kept"));
        Assert.True(t.SetHeaderField("Subject", "placed"));
        Assert.True(t.AddDetachedSignaturePk2(leaf, leaf.ExportPrivateKey(), true));
        top = MK.MimeEntity.Load(new MemoryStream(Encoding.UTF8.GetBytes(t.GetMime())));
        Assert.Equal(("placed", null), (top.Headers["Subject"], ((MK.Multipart)top)[0].Headers["Subject"]));
        Assert.True(m.Verify(), m.LastErrorText);
    }

    static Cert ToCertNoKey(X509Certificate2 x)
    {
        var c = new Cert();
        Assert.True(c.LoadFromBinary(x.RawData));
        return c;
    }

    static int IndexOf(byte[] hay, byte[] needle)
    {
        for (int i = 0; i + needle.Length <= hay.Length; i++)
            if (hay.AsSpan(i, needle.Length).SequenceEqual(needle)) return i;
        return -1;
    }

    [Fact]
    public void Mime_xml_structure_and_whole_entity_conversions()
    {
        var m = new Mime();
        Assert.True(m.LoadMime("Subject: conv\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: 8bit\r\n\r\nGrüße\r\n"));
        m.Convert8Bit();
        Assert.Contains(m.Encoding, new[] { "quoted-printable", "base64" });
        Assert.True(m.ConvertToMultipartMixed());
        Assert.True(m.IsMultipartMixed());
        Assert.Equal("conv", m.GetHeaderField("Subject"));
        var der = new Mime();
        var asn = new System.Formats.Asn1.AsnWriter(System.Formats.Asn1.AsnEncodingRules.DER);
        using (asn.PushSequence()) { asn.WriteObjectIdentifier("1.2.840.113549.1.1.1"); asn.WriteInteger(5); }
        Assert.True(der.SetBodyFromBinary(asn.Encode()));
        Assert.Contains("<oid>1.2.840.113549.1.1.1</oid>", der.AsnBodyToXml());
        Assert.True(m.AppendPart(der));
        Assert.True(m.ConvertToMultipartAlt());
        Assert.Equal("multipart/alternative\r\n    multipart/mixed\r\n        text/plain\r\n        application/octet-stream\r\n", m.GetStructure("text"));
        Assert.Null(m.GetStructure("yaml"));

        var xml = m.GetXml();
        var x = System.Xml.Linq.XElement.Parse(xml);
        Assert.Equal(3, x.Descendants("mime").Count());
        var back = new Mime();
        Assert.True(back.LoadXml(xml), back.LastErrorText);
        Assert.Equal("Grüße", back.GetPart(0).GetPart(0).GetBodyDecoded().TrimEnd());
        Assert.Equal(asn.Encode(), back.GetPart(0).GetPart(1).GetBodyBinary());
        Assert.Equal("conv", back.GetHeaderField("Subject"));
        Assert.False(back.LoadXml("<other/>"));

        back.AddContentLength();
        var leafPart = back.GetPart(0).GetPart(1);
        var leafMime = leafPart.GetMime();
        Assert.Equal(leafMime.Length - leafMime.IndexOf("\r\n\r\n") - 4, int.Parse(leafPart.GetHeaderField("Content-Length")));
        var form = new Mime();
        Assert.True(form.SetBodyFromPlainText("a b&c=ü"));
        form.UrlEncodeBody("utf-8");
        Assert.Equal("a%20b%26c%3D%C3%BC", form.GetBodyDecoded());
        Assert.InRange(DateTimeOffset.Parse(form.CurrentDateTime), DateTimeOffset.Now.AddMinutes(-1), DateTimeOffset.Now.AddMinutes(1));
    }
}
