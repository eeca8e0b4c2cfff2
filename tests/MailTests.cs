/*
 * Checks the mail library's message handling end to end: composing and reparsing Email and Mime
 * objects, bundles and mbox files, bounce classification, MHT page packing, and S/MIME signing and
 * encryption checked against the openssl command line. Each MailTests fact works in its own fresh
 * directory from Tmp, and FreePort supplies a loopback port for an in-process HTTP server.
 * MailServerTests talks to local SMTP, POP3 and IMAP servers. Its mailbox counts hold only because
 * each fact first drains or sets up the state it then counts.
 */
using System.Net;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class MailTests
{
    /// <summary>
    /// Creates a uniquely named directory under the system temp path, using a GUID in "N" form, so
    /// repeated or parallel runs do not share files. Nothing here deletes it afterward.
    /// </summary>
    static string Tmp()
    {
        var d = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void Email_composes_saves_and_parses_back_its_parts()
    {
        var dir = Tmp();
        // Arbitrary bytes, including 0 and 255, show that attachment data survives the transfer
        // encoding byte for byte.
        var pdf = new byte[] { 37, 80, 68, 70, 0, 1, 2, 255 };
        File.WriteAllBytes(Path.Combine(dir, "report.pdf"), pdf);
        File.WriteAllBytes(Path.Combine(dir, "logo.png"), new byte[] { 137, 80, 78, 71, 9 });

        var e = new Email { Subject = "Quarterly report", From = "Ann <ann@example.test>" };
        Assert.True(e.AddTo("Bob", "bob@example.test"));
        // An empty friendly name is accepted. The malformed address on the next line is rejected,
        // and NumTo of 1 after reloading shows it was not added.
        Assert.True(e.AddCC("", "carol@example.test"));
        Assert.False(e.AddTo("Nobody", "not an address"));
        // Returns the content ID that the HTML refers to through a cid: URL. Related items are
        // counted apart from attachments: one related item against two attachments after
        // reloading.
        var cid = e.AddRelatedFile(Path.Combine(dir, "logo.png"));
        e.SetHtmlBody("<p>See <img src=\"cid:" + cid + "\"></p>");
        Assert.True(e.AddPlainTextAlternativeBody("See the report."));
        // The returned content type is inferred from the .pdf extension.
        Assert.Equal("application/pdf", e.AddFileAttachment(Path.Combine(dir, "report.pdf")));
        Assert.True(e.AddDataAttachment("notes.txt", Encoding.UTF8.GetBytes("ünïcode notes")));
        e.AddHeaderField("X-Ref", "42");
        // The Date header carries a +0200 offset. The expected Unix seconds are built in UTC two
        // hours earlier, so 05:04:05 at +0200 must read back as 03:04:05 UTC.
        e.AddHeaderField("Date", "Tue, 02 Jan 2024 05:04:05 +0200");
        Assert.True(e.SaveEml(Path.Combine(dir, "m.eml")));

        var back = new Email();
        Assert.True(back.LoadEml(Path.Combine(dir, "m.eml")));
        Assert.Equal("Quarterly report", back.Subject);
        // FromAddress yields only the address, with the friendly name stripped.
        Assert.Equal("ann@example.test", back.FromAddress);
        Assert.Equal(1, back.NumTo);
        Assert.Equal("bob@example.test", back.GetToAddr(0));
        Assert.Equal("carol@example.test", back.GetCcAddr(0));
        Assert.Equal("See the report.", back.GetPlainTextBody());
        Assert.Contains("cid:" + cid, back.GetHtmlBody());
        Assert.Equal("42", back.GetHeaderField("X-Ref"));
        Assert.Equal(new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero).ToUnixTimeSeconds(), back.GetDt().GetAsUnixTime64(false));
        // Attachments keep their insertion order: index 0 is the file and index 1 is the data
        // attachment.
        Assert.Equal(2, back.NumAttachments);
        Assert.Equal("report.pdf", back.GetAttachmentFilename(0));
        Assert.Equal(pdf, back.GetAttachmentData(0));
        Assert.Equal("ünïcode notes", Encoding.UTF8.GetString(back.GetAttachmentData(1)));
        Assert.Equal(1, back.NumRelatedItems);
        Assert.Equal(new byte[] { 137, 80, 78, 71, 9 }, back.GetRelatedData(0));
        // The out subdirectory does not exist yet, so SaveAllAttachments must create it and write
        // each attachment under its own filename.
        Assert.True(back.SaveAllAttachments(Path.Combine(dir, "out")));
        Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(dir, "out", "report.pdf")));

        var fromXml = new Email();
        // The XML form carries attachment bytes intact. Truncated XML makes SetFromXmlText return
        // false.
        Assert.True(fromXml.SetFromXmlText(back.GetXml()));
        Assert.Equal(pdf, fromXml.GetAttachmentData(0));
        Assert.False(fromXml.SetFromXmlText("<email"));
        // A reply prefixes "Re: ", is addressed to the original sender, sets In-Reply-To to the
        // original Message-ID and quotes the plain body with "> ".
        var reply = back.CreateReply();
        Assert.Equal("Re: Quarterly report", reply.Subject);
        Assert.Equal("ann@example.test", reply.GetToAddr(0));
        Assert.Equal(back.GetHeaderField("Message-ID"), reply.GetHeaderField("In-Reply-To"));
        Assert.Equal("> See the report.", reply.GetPlainTextBody());
        // A forward has no recipients but keeps the original attachments.
        var fwd = back.CreateForward();
        Assert.Equal("Fwd: Quarterly report", fwd.Subject);
        Assert.Equal(0, fwd.NumTo);
        Assert.Equal(pdf, fwd.GetAttachmentData(0));

        // An out-of-range index returns an empty array instead of throwing. The failure shows only
        // through LastMethodSuccess.
        Assert.Empty(back.GetAttachmentData(5));
        Assert.False(back.LastMethodSuccess);
        Assert.False(new Email().SetFromMimeText("this is not a MIME message"));
        Assert.False(new Email().LoadEml(Path.Combine(dir, "missing.eml")));
    }

    [Fact]
    public void Mime_builds_multipart_and_walks_the_parsed_parts()
    {
        var bin = new byte[300];
        // The fixed seed makes the 300-byte payload the same on every run.
        new Random(7).NextBytes(bin);
        var text = new Mime();
        Assert.True(text.SetBodyFromPlainText("Grüße aus Köln"));
        var data = new Mime();
        Assert.True(data.SetBodyFromBinary(bin));
        data.ContentType = "application/octet-stream";
        Assert.True(data.SetHeaderField("Content-Disposition", "attachment; filename=\"blob.bin\""));

        var top = new Mime();
        // AppendPart fails until the object has been made multipart, so NewMultipartMixed must
        // come first.
        Assert.False(top.AppendPart(text));
        Assert.True(top.NewMultipartMixed());
        Assert.True(top.SetHeaderField("Subject", "parts"));
        Assert.True(top.AppendPart(text));
        Assert.True(top.AppendPart(data));
        // GetMime serializes the whole part tree, which is then parsed back into a separate
        // object.
        var mime = top.GetMime();

        var parsed = new Mime();
        Assert.True(parsed.LoadMime(mime));
        Assert.True(parsed.IsMultipartMixed());
        Assert.Equal("parts", parsed.GetHeaderField("Subject"));
        Assert.Equal(2, parsed.NumParts);
        Assert.Equal("Grüße aus Köln", parsed.GetPart(0).GetBodyDecoded());
        Assert.True(parsed.GetPart(0).IsPlainText());
        var p1 = parsed.GetPart(1);
        Assert.Equal(bin, p1.GetBodyBinary());
        // The library chose base64 for the binary body when it serialized the message.
        Assert.Equal("base64", p1.Encoding);
        Assert.Equal("blob.bin", p1.Filename);
        // An index past the last part returns null.
        Assert.Null(parsed.GetPart(2));
        // Only the part with a filename is written out, so one path comes back, and its file holds
        // the original bytes.
        var files = parsed.ExtractPartsToFiles(Tmp());
        Assert.Equal(1, files.Count);
        Assert.Equal(bin, File.ReadAllBytes(files.GetString(0)));

        // A part taken from the parent stays tied to it.
        Assert.True(parsed.GetPart(0).SetBodyFromHtml("<b>x</b>"));
        // The second GetPart(0) call sees the HTML body set through the first.
        Assert.True(parsed.GetPart(0).IsHtml());

        // Text without headers is rejected, and so is a multipart whose boundary is never closed.
        Assert.False(new Mime().LoadMime("no headers here"));
        Assert.False(new Mime().LoadMime("Content-Type: multipart/mixed\r\n\r\n--x\r\n"));
    }

    [Fact]
    public void EmailBundle_sorts_finds_removes_and_round_trips_xml()
    {
        var b = new EmailBundle();
        // Subject, sender and X-Fruit all come from the same name, so sort results are
        // predictable. Ascending subject puts apple first, and descending sender puts pear first.
        foreach (var s in new[] { "pear", "apple", "fig" })
        {
            var e = new Email { Subject = s, From = s + "@example.test", Body = "body of " + s };
            e.AddHeaderField("X-Fruit", s);
            Assert.True(b.AddEmail(e));
        }
        b.SortBySubject(true);
        Assert.Equal("apple", b.GetEmail(0).Subject);
        b.SortBySender(false);
        Assert.Equal("pear", b.GetEmail(0).Subject);
        // FindByHeader matches on header name and value and returns null when nothing matches.
        Assert.Equal("body of fig", b.FindByHeader("X-Fruit", "fig").GetPlainTextBody());
        Assert.Null(b.FindByHeader("X-Fruit", "kiwi"));

        var copy = new EmailBundle();
        // The XML round trip keeps the sorted order, so pear is still first.
        Assert.True(copy.LoadXmlString(b.GetXml()));
        Assert.Equal(3, copy.MessageCount);
        Assert.Equal("pear", copy.GetEmail(0).Subject);
        // Removing by index and then by object leaves one message. Index 3 is out of range and
        // returns false.
        Assert.True(copy.RemoveEmailByIndex(0));
        Assert.True(copy.RemoveEmail(copy.GetEmail(0)));
        Assert.Equal(1, copy.MessageCount);
        Assert.False(copy.RemoveEmailByIndex(3));
        // XML with the wrong root element is refused, and the bundle's existing content is left as
        // it was.
        Assert.False(copy.LoadXmlString("<other/>"));
        Assert.Equal(1, copy.MessageCount);

        var mbx = Path.Combine(Tmp(), "in.mbx");
        // In mbox form each message begins with a "From " separator line, which gives two messages
        // here.
        File.WriteAllText(mbx, "From a@example.test Mon Jan  1 00:00:00 2024\nSubject: one\n\nfirst\n\nFrom b@example.test Mon Jan  1 00:00:01 2024\nSubject: two\n\nsecond\n");
        var box = new MailMan().LoadMbx(mbx);
        Assert.Equal(2, box.MessageCount);
        Assert.Equal("two", box.GetEmail(1).Subject);
    }

    [Fact]
    public void Bounce_classifies_reports_and_daemon_mail()
    {
        // A delivery status notification in multipart/report form. Its message/delivery-status
        // part carries the per-recipient fields Final-Recipient, Status and Diagnostic-Code that
        // both Bounce and Email read.
        const string dsn = "From: MAILER-DAEMON@mx.example.test\r\nSubject: Undelivered Mail\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: multipart/report; report-type=delivery-status; boundary=\"b\"\r\n\r\n" +
            "--b\r\nContent-Type: text/plain\r\n\r\nYour message could not be delivered.\r\n" +
            "--b\r\nContent-Type: message/delivery-status\r\n\r\nReporting-MTA: dns; mx.example.test\r\n\r\n" +
            "Final-Recipient: rfc822; gone@example.test\r\nAction: failed\r\nStatus: 5.1.1\r\n" +
            "Diagnostic-Code: smtp; 550 5.1.1 user unknown\r\n\r\n--b--\r\n";
        var b = new Bounce();
        Assert.True(b.ExamineMime(dsn));
        // This report yields BounceType 1, the delayed daemon message yields 2 and an ordinary
        // message yields 0.
        Assert.Equal(1, b.BounceType);
        Assert.Equal("gone@example.test", b.BounceAddress);
        Assert.Contains("user unknown", b.BounceData);
        var report = new Email();
        Assert.True(report.SetFromMimeText(dsn));
        // GetDeliveryStatusInfo looks a field up by name and returns the text after its colon, as
        // with "dns; mx.example.test".
        Assert.Equal(1, report.NumReports);
        Assert.Equal("5.1.1", report.GetDeliveryStatusInfo("Status"));
        Assert.Equal("dns; mx.example.test", report.GetDeliveryStatusInfo("Reporting-MTA"));

        // This message has no report structure, so its classification and address come from the
        // sender and the body text alone. The address is the one inside angle brackets.
        var soft = new Email { From = "Mail Delivery System <postmaster@mx.example.test>", Subject = "Delivery delayed" };
        soft.Body = "Delivery to <full@example.test> is delayed: mailbox full, will try again.";
        Assert.True(b.ExamineEmail(soft));
        Assert.Equal(2, b.BounceType);
        Assert.Equal("full@example.test", b.BounceAddress);

        // The same Bounce object is reused. An ordinary message still examines successfully but
        // resets the type to 0 and the address to empty, while non-MIME input returns false.
        Assert.True(b.ExamineMime("From: friend@example.test\r\nSubject: lunch?\r\n\r\nnoon?\r\n"));
        Assert.Equal(0, b.BounceType);
        Assert.Equal("", b.BounceAddress);
        Assert.False(b.ExamineMime("not mime"));
    }

    [Fact]
    public async System.Threading.Tasks.Task Mht_packs_a_local_file_and_a_served_page_and_unpacks()
    {
        var dir = Tmp();
        var png = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 1, 2, 3 };
        File.WriteAllBytes(Path.Combine(dir, "pic.png"), png);
        // The page has a script, one image that exists and one that does not, which covers
        // stripping, embedding and unresolved references.
        File.WriteAllText(Path.Combine(dir, "page.html"), "<html><head><title>Local page</title><script src=\"x.js\"></script></head><body><img src=\"pic.png\"><img src=\"gone.png\"></body></html>");

        // NoScripts removes script elements from the packed HTML.
        var mht = new Mht { NoScripts = true };
        var text = mht.GetMHT(Path.Combine(dir, "page.html"));
        Assert.True(mht.LastMethodSuccess, mht.LastErrorText);
        var m = new Mime();
        Assert.True(m.LoadMime(text));
        Assert.True(m.IsMultipartRelated());
        // There are two parts: the HTML and the single image that exists. gone.png is not
        // embedded, but its reference is still rewritten to an absolute file URI.
        Assert.Equal(2, m.NumParts);
        Assert.DoesNotContain("<script", m.GetPart(0).GetBodyDecoded());
        var loc = m.GetPart(1).GetHeaderField("Content-Location");
        // The image part is identified by its file URI in Content-Location, and the HTML src
        // attribute is rewritten to that same URI.
        Assert.Equal(new Uri(Path.Combine(dir, "pic.png")).AbsoluteUri, loc);
        Assert.Contains("src=\"" + loc + "\"", m.GetPart(0).GetBodyDecoded());
        Assert.Equal(png, m.GetPart(1).GetBodyBinary());
        Assert.Contains(new Uri(Path.Combine(dir, "gone.png")).AbsoluteUri, m.GetPart(0).GetBodyDecoded());

        // The zip holds one entry under the given name, and the PNG appears in it base64-encoded.
        Assert.True(mht.GetAndZipMHT(Path.Combine(dir, "page.html"), "page.mht", Path.Combine(dir, "page.zip")), mht.LastErrorText);
        using (var zip = System.IO.Compression.ZipFile.OpenRead(Path.Combine(dir, "page.zip")))
        using (var r = new StreamReader(zip.GetEntry("page.mht").Open()))
            Assert.Contains(Convert.ToBase64String(png), r.ReadToEnd());
        // Unpacking writes the HTML under the given file name and the parts into the given
        // subdirectory. It rewrites each src to the relative path, such as parts/pic.png.
        Assert.True(mht.UnpackMHTString(text, Path.Combine(dir, "out"), "index.html", "parts"));
        Assert.Equal(png, File.ReadAllBytes(Path.Combine(dir, "out", "parts", "pic.png")));
        Assert.Contains("src=\"parts/pic.png\"", File.ReadAllText(Path.Combine(dir, "out", "index.html")));

        using var listener = new HttpListener();
        int port = FreePort();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        // The server answers exactly two requests: the image path returns the PNG and every other
        // path returns the page. The loop count must equal the number of requests GetEML makes,
        // because otherwise GetContext blocks and awaiting serve never completes.
        var serve = System.Threading.Tasks.Task.Run(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                var ctx = listener.GetContext();
                var body = ctx.Request.Url.AbsolutePath == "/img/dot.png" ? png : Encoding.UTF8.GetBytes("<html><body><img src=\"img/dot.png\"></body></html>");
                ctx.Response.ContentType = ctx.Request.Url.AbsolutePath.EndsWith(".png") ? "image/png" : "text/html";
                ctx.Response.OutputStream.Write(body);
                ctx.Response.Close();
            }
        });
        // The relative src img/dot.png is resolved against the page URL. In EML form the fetched
        // image becomes a related item that the HTML references by cid.
        var eml = mht.GetEML($"http://127.0.0.1:{port}/index.html");
        Assert.True(mht.LastMethodSuccess, mht.LastErrorText);
        await serve;
        var e = new Email();
        Assert.True(e.SetFromMimeText(eml));
        Assert.Equal(1, e.NumRelatedItems);
        Assert.Equal(png, e.GetRelatedData(0));
        Assert.Contains("cid:" + e.GetRelatedContentID(0), e.GetHtmlBody());

        listener.Stop();
        // Once the listener is stopped the fetch fails, and GetMHT returns null.
        Assert.Null(new Mht().GetMHT($"http://127.0.0.1:{port}/gone.html"));
    }

    /// <summary>
    /// Runs openssl in the given directory and returns stdout followed by stderr. It fails the test
    /// with that output when the exit code is nonzero.
    /// </summary>
    static string Openssl(string args, string dir)
    {
        var psi = new System.Diagnostics.ProcessStartInfo("openssl", args) { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
        using var p = System.Diagnostics.Process.Start(psi);
        var output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
        p.WaitForExit();
        Assert.True(p.ExitCode == 0, output);
        return output;
    }

    [Fact]
    public void Smime_signs_encrypts_verifies_and_decrypts_as_openssl_does()
    {
        var dir = Tmp();
        // Creates a self-signed RSA 2048 certificate valid from a day ago to thirty days ahead. It
        // is exported as a password-protected PFX for the library and as a PEM certificate plus a
        // PKCS#8 key for openssl.
        using var rsa = System.Security.Cryptography.RSA.Create(2048);
        var req = new System.Security.Cryptography.X509Certificates.CertificateRequest("CN=Mail Tester", rsa,
            System.Security.Cryptography.HashAlgorithmName.SHA256, System.Security.Cryptography.RSASignaturePadding.Pkcs1);
        using var x = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
        var pfx = Path.Combine(dir, "me.pfx");
        File.WriteAllBytes(pfx, x.Export(System.Security.Cryptography.X509Certificates.X509ContentType.Pfx, "pw"));
        File.WriteAllText(Path.Combine(dir, "me.crt"), x.ExportCertificatePem());
        File.WriteAllText(Path.Combine(dir, "me.key"), rsa.ExportPkcs8PrivateKeyPem());
        var cert = new Cert();
        Assert.True(cert.LoadPfxFile(pfx, "pw"), cert.LastErrorText);

        var m = new Mime();
        Assert.True(m.SetBodyFromPlainText("signed text"));
        Assert.True(m.SetHeaderField("Subject", "signed"));
        // -noverify makes openssl check the signature without building trust to a root, which a
        // self-signed certificate could not pass.
        Assert.True(m.AddDetachedSignature(cert));
        Assert.True(m.IsSigned());
        File.WriteAllText(Path.Combine(dir, "signed.eml"), m.GetMime());
        Assert.Contains("signed text", Openssl("smime -verify -noverify -in signed.eml", dir));
        var back = new Mime();
        Assert.True(back.LoadMime(m.GetMime()));
        Assert.True(back.Verify(), back.LastErrorText);
        Assert.Equal("signed", back.GetHeaderField("Subject"));
        Assert.Equal("signed text", back.GetBodyDecoded().TrimEnd());
        // Thumbprints are compared ignoring case, and the chain holds one certificate because the
        // signer is self-signed.
        Assert.Equal(x.Thumbprint, back.GetSignerCert(0).Sha1Thumbprint, true);
        Assert.Equal(1, back.GetSignerCertChain(0).NumCerts);
        // The signing time must fall between five minutes before and one minute after now.
        Assert.InRange(DateTimeOffset.Parse(back.GetSignatureSigningTimeStr(0)), DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddMinutes(1));
        var forged = new Mime();
        // Changing the signed body text must make Verify fail.
        Assert.True(forged.LoadMime(m.GetMime().Replace("signed text", "forged text")));
        Assert.False(forged.Verify());

        var enc = new Mime();
        Assert.True(enc.SetBodyFromPlainText("secret text"));
        Assert.True(enc.Encrypt(cert));
        Assert.True(enc.IsEncrypted());
        File.WriteAllText(Path.Combine(dir, "enc.eml"), enc.GetMime());
        // openssl decrypts the library's output with the PEM key. The next steps check the reverse
        // direction with an AES-256 message made by openssl.
        Assert.Contains("secret text", Openssl("smime -decrypt -in enc.eml -recip me.crt -inkey me.key", dir));
        File.WriteAllText(Path.Combine(dir, "plain.txt"), "Content-Type: text/plain\r\n\r\nfrom openssl\r\n");
        Openssl("smime -encrypt -aes256 -in plain.txt -out fromssl.eml me.crt", dir);
        var got = new Mime();
        Assert.True(got.LoadMimeFile(Path.Combine(dir, "fromssl.eml")));
        // Decrypt alone fails on this message. Supplying the PFX with its password provides the
        // private key.
        Assert.False(got.Decrypt());
        Assert.True(got.DecryptUsingPfxFile(pfx, "pw"), got.LastErrorText);
        Assert.Equal("from openssl", got.GetBodyDecoded().TrimEnd());

        var e = new Email { Subject = "secure", From = "tester@example.test", Body = "signed and sealed" };
        e.AddTo("", "x@example.test");
        Assert.True(e.SetSigningCert(cert));
        Assert.True(e.AddEncryptCert(cert));
        e.SendSigned = e.SendEncrypted = true;
        // RenderToMime applies signing and encryption without sending anything, so the body text
        // must not appear in the output.
        var mime = new MailMan().RenderToMime(e);
        Assert.DoesNotContain("signed and sealed", mime);
        var r = new Email();
        // Registering the PFX lets SetFromMimeText decrypt and verify during loading. Without it,
        // noKey reports the message as encrypted but not decrypted.
        Assert.True(r.AddPfxSourceFile(pfx, "pw"));
        Assert.True(r.SetFromMimeText(mime));
        Assert.True(r.Decrypted && r.ReceivedSigned && r.SignaturesValid);
        Assert.Equal("secure", r.Subject);
        Assert.Equal("signed and sealed", r.GetPlainTextBody());
        Assert.Equal(x.Thumbprint, r.GetSignedByCert().Sha1Thumbprint, true);
        var noKey = new Email();
        Assert.True(noKey.SetFromMimeText(mime));
        Assert.True(noKey.ReceivedEncrypted);
        Assert.False(noKey.Decrypted);
    }

    static int FreePort()
    {
        // Binding port 0 lets the OS pick an unused port. That port is read and released for the
        // caller to bind.
        var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int p = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return p;
    }
}

// The servers of tests/servers/mail.sh; one class, so its tests run one after the other.
public partial class MailServerTests
{
    const string User = "mailtest", Pw = "mailtest-pw", Rcpt = "mailtest@localhost";

    /// <summary>
    /// Each call returns a new MailMan aimed at the local SMTP and POP3 ports with the test
    /// account.
    /// </summary>
    static MailMan Man() => new MailMan { SmtpHost = "127.0.0.1", SmtpPort = 2525, MailHost = "127.0.0.1", MailPort = 2110, PopUsername = User, PopPassword = Pw };

    /// <summary>
    /// Returns 2000 bytes from the given seed. Each fact uses its own seed, so the payloads differ.
    /// </summary>
    static byte[] Data(int seed)
    {
        var b = new byte[2000];
        new Random(seed).NextBytes(b);
        return b;
    }

    static Email Mail(string subject, byte[] att)
    {
        var e = new Email { Subject = subject, From = "Sender <sender@example.test>", Body = "Body of " + subject };
        e.AddTo("Test", Rcpt);
        e.AddDataAttachment("data.bin", att);
        return e;
    }

    [Fact]
    public void Smtp_sends_and_pop3_counts_fetches_and_deletes()
    {
        var mm = Man();
        // TransferMail drains the inbox first, so the count of 4 below covers only the messages
        // sent in this fact.
        Assert.NotNull(mm.TransferMail());
        var subj = "pop " + Guid.NewGuid();
        var att = Data(1);
        Assert.True(mm.SendEmail(Mail(subj, att)), mm.LastErrorText);
        var raw = "From: a@example.test\r\nTo: mailtest@localhost\r\nSubject: raw text\r\n\r\nraw body\r\n";
        Assert.True(mm.SendMime("a@example.test", Rcpt, raw));
        Assert.True(mm.SendMimeBytes("a@example.test", Rcpt, Encoding.ASCII.GetBytes(raw.Replace("raw text", "raw bytes"))));
        Assert.True(mm.CloseSmtpConnection());
        Assert.True(mm.QuickSend("q@example.test", Rcpt, "quick", "quick body", "127.0.0.1"));
        // Invalid MIME is refused. The count of 4 (SendEmail, SendMime, SendMimeBytes, QuickSend)
        // shows it was never delivered.
        Assert.False(mm.SendMime("a@example.test", Rcpt, "not mime"));
        Assert.Contains("Subject: " + subj, mm.RenderToMime(Mail(subj, att)));

        Assert.True(mm.Pop3BeginSession(), mm.LastErrorText);
        Assert.Equal(4, mm.GetMailboxCount());
        Assert.Equal(4, mm.GetUidls().Count);
        // Only headers are fetched here. The subject lookup supplies the UIDL used by the full
        // fetches.
        var heads = mm.GetAllHeaders(0);
        Assert.Equal(4, heads.MessageCount);
        var uidl = heads.FindByHeader("Subject", subj).Uidl;
        var e = mm.FetchEmail(uidl);
        Assert.Equal(subj, e.Subject);
        Assert.Equal("Body of " + subj, e.GetPlainTextBody());
        Assert.Equal(att, e.GetAttachmentData(0));
        Assert.Contains("Subject: " + subj, Encoding.UTF8.GetString(mm.FetchMime(uidl)));
        // An unknown UIDL gives null or false, and LastErrorText names that UIDL.
        Assert.Null(mm.FetchEmail("no-such-uidl"));
        Assert.False(mm.DeleteByUidl("no-such-uidl"));
        Assert.Contains("no-such-uidl", mm.LastErrorText);
        Assert.True(mm.DeleteByUidl(uidl));
        Assert.True(mm.Pop3EndSession());

        var aborted = Man();
        // The callback sets abort on its first call, so CopyMail returns null and reports
        // "aborted". GC.KeepAlive keeps the delegate reachable until the library can no longer
        // call it.
        MailMan.PercentDone stop = (int pct, out bool abort) => abort = true;
        aborted.setPercentDoneCb(stop);
        Assert.Null(aborted.CopyMail());
        Assert.Contains("aborted", aborted.LastErrorText);
        Assert.True(aborted.Pop3EndSession());
        GC.KeepAlive(stop);

        // A fresh session after the deletion sees one message fewer.
        Assert.Equal(3, mm.GetMailboxCount());
        var rest = mm.TransferMail();
        // The subjects are sorted before comparing, because retrieval order is not part of the
        // check.
        Assert.Equal(new[] { "quick", "raw bytes", "raw text" }, Enumerable.Range(0, 3).Select(i => rest.GetEmail(i).Subject).Order());
        Assert.Equal(0, mm.GetMailboxCount());
        Assert.True(mm.Pop3EndSession());

        var bad = Man();
        bad.PopPassword = "wrong";
        Assert.False(bad.Pop3BeginSession());
        Assert.Contains("refused", bad.LastErrorText);
        // Nothing listens on a newly freed port, so each count or size call returns -1.
        bad.MailPort = SocketTests.FreePort();
        Assert.Equal((-1, -1, -1), (bad.GetMailboxCount(), bad.CheckMail(), bad.GetSizeByUidl("x")));
    }

    [Fact]
    public void Imap_lists_appends_searches_fetches_flags_copies_moves_and_expunges()
    {
        var subj = "imap " + Guid.NewGuid();
        var att = Data(2);
        Assert.True(Man().SendEmail(Mail(subj, att)));

        // With PeekMode on, fetches do not mark messages seen. That is why the later SEEN search
        // finds only the message flagged explicitly.
        var imap = new Imap { Port = 2143, PeekMode = true };
        Assert.True(imap.Connect("127.0.0.1"), imap.LastErrorText);
        Assert.False(imap.Login(User, "wrong"));
        Assert.True(imap.Login(User, Pw), imap.LastErrorText);
        // The tick count makes the mailbox name unique per run.
        var box = "Archive" + Environment.TickCount64;
        Assert.True(imap.CreateMailbox(box), imap.LastErrorText);
        var boxes = imap.ListMailboxes("", "*");
        Assert.True(boxes.GetMailboxIndex("INBOX") >= 0);
        Assert.True(boxes.IsSelectable(boxes.GetMailboxIndex(box)));
        Assert.False(imap.SelectMailbox("NoSuchBox"));

        // "Inbox" selects INBOX because IMAP treats that name case-insensitively.
        Assert.True(imap.SelectMailbox("Inbox"));
        // true asks for UIDs. The later search with false returns sequence numbers, with HasUids
        // false.
        var first = imap.Search("SUBJECT \"" + subj + "\"", true);
        Assert.Equal(1, first.Count);
        var e = imap.FetchSingle(first.GetId(0), true);
        Assert.Equal(subj, e.Subject);
        Assert.Equal("Body of " + subj, e.GetPlainTextBody());
        Assert.Equal(att, e.GetAttachmentData(0));
        Assert.Equal(att, imap.FetchAttachmentBytes(e, 0));
        Assert.Null(imap.FetchSingle(999999, true));

        // This gives a baseline with nothing new. During IDLE a delivery produces an exists
        // response, and after IdleDone CheckForNewEmail reports that one message.
        Assert.Equal(0, imap.CheckForNewEmail().Count);
        Assert.True(imap.IdleStart(), imap.LastErrorText);
        Assert.True(Man().SendEmail(Mail(subj + " idle", att)));
        Assert.Matches("<exists>\\d+</exists>", imap.IdleCheck(30000));
        Assert.True(imap.IdleDone());
        var fresh = imap.CheckForNewEmail();
        Assert.Equal(1, fresh.Count);
        // The IDLE message is deleted and expunged, leaving only the original and the appended
        // copy for the two-message search.
        Assert.True(imap.SetFlag(fresh.GetId(0), true, "\\Deleted", 1));
        Assert.True(imap.Expunge());
        Assert.True(imap.AppendMail("INBOX", Mail(subj + " appended", att)));
        // Append reports the new UID, which must exceed the UID of the earlier message.
        Assert.True(imap.AppendUid > first.GetId(0));
        var both = imap.Search("SUBJECT \"" + subj + "\"", false);
        Assert.False(both.HasUids);
        Assert.Equal(2, both.Count);
        var bundle = imap.FetchBundle(both);
        Assert.Equal(subj + " appended", bundle.GetEmail(1).Subject);
        Assert.Equal(att, bundle.GetEmail(1).GetAttachmentData(0));
        // A headers-only fetch reports no attachments.
        var heads = imap.FetchHeaders(both);
        Assert.Equal(subj, heads.GetEmail(0).Subject);
        Assert.Equal(0, heads.GetEmail(0).NumAttachments);

        Assert.True(imap.SetFlag(first.GetId(0), true, "\\Seen", 1));
        Assert.Equal(first.ToCompactString(), imap.Search("SEEN SUBJECT \"" + subj + "\"", true).ToCompactString());
        // Copying both messages and then moving the first puts three messages in the archive box.
        // The inbox then keeps only the appended one.
        Assert.True(imap.CopyMultiple(both, box));
        Assert.True(imap.MoveMessages(first, box));
        Assert.Equal(1, imap.Search("SUBJECT \"" + subj + "\"", true).Count);

        Assert.Contains("messages=\"3\"", imap.GetMailboxStatus(box));
        Assert.True(imap.RenameMailbox(box, box + "Old"));
        box += "Old";
        Assert.True(imap.ListMailboxes("", "Archive*").GetMailboxIndex(box) >= 0);
        Assert.True(imap.SelectMailbox(box));
        Assert.Equal(3, imap.NumMessages);
        // Every message is flagged deleted, so expunging leaves the renamed box empty.
        Assert.True(imap.SetFlags(imap.Search("ALL", true), "\\Deleted", 1));
        Assert.True(imap.Expunge());
        Assert.Equal(0, imap.NumMessages);
        Assert.True(imap.Logout());

        var set = new MessageSet();
        // Ranges are parsed, and ToCompactString writes them back in ascending order. A
        // non-numeric range end makes parsing fail.
        Assert.True(set.FromCompactString("9,1:3"));
        Assert.Equal("1:3,9", set.ToCompactString());
        Assert.False(set.FromCompactString("1:x"));
    }
}
