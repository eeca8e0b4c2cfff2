// Stand-in for the native library cyviLin-9_5_0: Email's reports and tools. Delivery-status (RFC
// 3464) and read-receipt (RFC 8098) messages are built as multipart/report with MimeKit; the text
// bodies are encrypted with a password (AES-256-GCM, .NET); attachments are zipped and unzipped with
// System.IO.Compression; the HTML body and its related items are unpacked to files (through Mht);
// and the message gets a key, its linked domains and its spam tags removed.
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MimeKit;

namespace Native.Classes;

public partial class Email
{
    XmlCertVault vault;

    // ---- delivery-status and disposition notifications ----
    static readonly string[] PerMessageFields = { "Original-Envelope-Id", "Reporting-MTA", "DSN-Gateway", "Received-From-MTA", "Arrival-Date" };

    static XElement StatusXml(string xml)
    {
        try { return XElement.Parse(xml ?? ""); }
        catch (System.Xml.XmlException e) { throw new FormatException("the status fields are not XML: " + e.Message); }
    }

    /// <summary>The report part: groups of "Field: value" lines, each group ended by an empty line.</summary>
    static T ReportPart<T>(T part, IEnumerable<IEnumerable<(string Name, string Value)>> groups) where T : MimePart
    {
        var text = string.Concat(groups.Select(g => string.Concat(g.Select(f => f.Name + ": " + f.Value.Trim() + "\r\n")) + "\r\n"));
        part.Content = new MimeContent(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)));
        return part;
    }

    /// <summary>
    /// A delivery-status notification about this email. The XML's child elements are the fields
    /// (&lt;Reporting-MTA&gt;dns; mx.example&lt;/Reporting-MTA&gt;&lt;Final-Recipient&gt;rfc822; a@example&lt;/Final-Recipient&gt;
    /// &lt;Action&gt;failed&lt;/Action&gt;&lt;Status&gt;5.1.1&lt;/Status&gt;); per-message fields go to the first group, the others
    /// to one recipient group, and each &lt;recipient&gt; element makes a group of its own.
    /// </summary>
    public Email CreateDsn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly)
    {
        var root = StatusXml(xmlStatusFields);
        var perMessage = new List<(string, string)>();
        var loose = new List<(string, string)>();
        var recipients = new List<List<(string, string)>>();
        foreach (var x in root.Elements())
            if (x.Name.LocalName.Equals("recipient", StringComparison.OrdinalIgnoreCase)) recipients.Add(x.Elements().Select(f => (f.Name.LocalName, f.Value)).ToList());
            else (PerMessageFields.Contains(x.Name.LocalName, StringComparer.OrdinalIgnoreCase) ? perMessage : loose).Add((x.Name.LocalName, x.Value));
        if (loose.Count > 0) recipients.Insert(0, loose);
        if (recipients.Count == 0) return Fail<Email>("the status fields name no recipient (Final-Recipient, Action, Status)");
        if (!perMessage.Any(f => f.Item1.Equals("Reporting-MTA", StringComparison.OrdinalIgnoreCase))) perMessage.Insert(0, ("Reporting-MTA", "dns; " + System.Net.Dns.GetHostName()));
        var to = Msg.Headers[HeaderId.ReturnPath] is { } rp && MailboxAddress.TryParse(rp, out var r) ? r : Msg.From.Mailboxes.FirstOrDefault();
        return Report("delivery-status", ReportPart(new MessageDeliveryStatus(), recipients.Prepend(perMessage)), "Delivery Status Notification", humanReadableMessage, bHeaderOnly, to, null);
    }

    /// <summary>
    /// A read receipt (message disposition notification) for this email, sent to its
    /// Disposition-Notification-To (or From) from its first To. The XML's child elements are the
    /// fields; Final-Recipient, Original-Message-ID and Disposition are filled in when missing.
    /// </summary>
    public Email CreateMdn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly)
    {
        var fields = StatusXml(xmlStatusFields).Elements().Select(x => (Name: x.Name.LocalName, Value: x.Value)).ToList();
        var me = Msg.To.Mailboxes.FirstOrDefault();
        void Default(string name, string value)
        {
            if (value != null && !fields.Any(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase))) fields.Add((name, value));
        }
        Default("Final-Recipient", me == null ? null : "rfc822; " + me.Address);
        Default("Original-Message-ID", string.IsNullOrEmpty(Msg.MessageId) ? null : "<" + Msg.MessageId + ">");
        Default("Disposition", "manual-action/MDN-sent-manually; displayed");
        var to = Msg.Headers[HeaderId.DispositionNotificationTo] is { } dnt && MailboxAddress.TryParse(dnt, out var d) ? d : Msg.From.Mailboxes.FirstOrDefault();
        return Report("disposition-notification", ReportPart(new MessageDispositionNotification(), new[] { fields }), "Disposition Notification: " + Subject, humanReadableMessage, bHeaderOnly, to, me);
    }

    /// <summary>A multipart/report about this email: the human-readable text, the report, then this email (or only its header).</summary>
    Email Report(string reportType, MimePart report, string subject, string human, bool headerOnly, MailboxAddress to, MailboxAddress from)
    {
        var original = Render();
        int end = System.Text.Encoding.ASCII.GetString(original).IndexOf("\r\n\r\n", StringComparison.Ordinal);
        MimeEntity returned = headerOnly
            ? new MimePart("text", "rfc822-headers") { Content = new MimeContent(new MemoryStream(original[..(end < 0 ? original.Length : end + 2)])) }
            : new MessagePart { Message = MimeMessage.Load(new MemoryStream(original)) };
        var m = new MimeMessage { Subject = subject, Body = new MultipartReport(reportType) { new TextPart("plain") { Text = human ?? "" }, report, returned } };
        if (to != null) m.To.Add(to);
        if (from != null) m.From.Add(from);
        if (!string.IsNullOrEmpty(Msg.MessageId)) { m.InReplyTo = Msg.MessageId; m.References.Add(Msg.MessageId); }
        using var ms = new MemoryStream();
        m.WriteTo(Crlf, ms);
        var e = new Email { ClassName = "Email" };
        return e.LoadBytes(ms.ToArray()) ? e : Fail<Email>(e.LastErrorText);
    }

    public bool IsMultipartReport() => Reports.Count > 0;

    public StringArray GetDsnFinalRecipients()
    {
        if (!Reports.OfType<MessageDeliveryStatus>().Any()) return Fail<StringArray>("the email has no delivery-status report");
        var a = new StringArray { ClassName = "StringArray" };
        foreach (var g in Reports.OfType<MessageDeliveryStatus>().SelectMany(s => s.StatusGroups.Skip(1)))
            if (g["Final-Recipient"] is { } v) a.Items.Add(v[(v.IndexOf(';') + 1)..].Trim());
        return a;
    }

    // ---- password encryption of the text bodies ----
    // Each body becomes Base64 of salt (16) | nonce (12) | AES-256-GCM ciphertext | tag (16), the key being
    // PBKDF2-HMAC-SHA256 of the UTF-8 password over the salt, 10,000 rounds. A wrong password fails the tag check.
    static byte[] Key(string password, byte[] salt) => Rfc2898DeriveBytes.Pbkdf2(password ?? "", salt, 10000, HashAlgorithmName.SHA256, 32);

    static string Seal(string password, string text)
    {
        var plain = System.Text.Encoding.UTF8.GetBytes(text);
        var blob = new byte[44 + plain.Length];
        RandomNumberGenerator.Fill(blob.AsSpan(0, 28));
        using var gcm = new AesGcm(Key(password, blob[..16]), 16);
        gcm.Encrypt(blob.AsSpan(16, 12), plain, blob.AsSpan(28, plain.Length), blob.AsSpan(28 + plain.Length));
        return Convert.ToBase64String(blob);
    }

    static string Open(string password, string sealedText)
    {
        var blob = Convert.FromBase64String(sealedText.Trim());
        if (blob.Length < 44) throw new CryptographicException("too short");
        var plain = new byte[blob.Length - 44];
        using var gcm = new AesGcm(Key(password, blob[..16]), 16);
        gcm.Decrypt(blob.AsSpan(16, 12), blob.AsSpan(28, plain.Length), blob.AsSpan(28 + plain.Length), plain);
        return System.Text.Encoding.UTF8.GetString(plain);
    }

    /// <summary>Replaces each text body by f(body), all or none.</summary>
    bool MapBodies(Func<string, string> f)
    {
        if (PlainBody == null && HtmlBody == null && OtherAlternatives.Count == 0) return Fail("the email has no text body");
        var plain = PlainBody == null ? null : f(PlainBody);
        var html = HtmlBody == null ? null : f(HtmlBody);
        var others = OtherAlternatives.Select(t => f(t.Text)).ToList();
        (PlainBody, HtmlBody) = (plain, html);
        for (int i = 0; i < others.Count; i++) OtherAlternatives[i].Text = others[i];
        return true;
    }

    public bool AesEncrypt(string password) => MapBodies(b => Seal(password, b));
    public bool AesDecrypt(string password)
    {
        try { return MapBodies(b => Open(password, b)); }
        catch (Exception e) when (e is FormatException or CryptographicException) { return Fail("the body is not encrypted with this password: " + e.Message); }
    }

    // ---- zipping attachments ----
    public bool ZipAttachments(string zipFilename)
    {
        if (Attachments.Count == 0) return Fail("the email has no attachments");
        using var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            foreach (var p in Attachments)
            {
                using var s = zip.CreateEntry(Path.GetFileName(p.FileName ?? "attachment.dat")).Open();
                s.Write(Decoded(p));
            }
        Attachments.Clear();
        Attachments.Add(Part(zipFilename, ms.ToArray(), "application/zip"));
        return true;
    }

    /// <summary>Replaces each zip attachment by the files inside it.</summary>
    public bool UnzipAttachments()
    {
        for (int i = Attachments.Count - 1; i >= 0; i--)
        {
            var p = Attachments[i];
            if (!p.ContentType.MimeType.Contains("zip") && !(p.FileName ?? "").EndsWith(".zip", StringComparison.OrdinalIgnoreCase)) continue;
            var files = new List<MimePart>();
            try
            {
                using var zip = new ZipArchive(new MemoryStream(Decoded(p)));
                foreach (var entry in zip.Entries.Where(x => x.Name.Length > 0))
                {
                    using var s = entry.Open();
                    using var data = new MemoryStream();
                    s.CopyTo(data);
                    files.Add(Part(entry.Name, data.ToArray(), null));
                }
            }
            catch (InvalidDataException e) { return Fail("attachment " + i + " is not a zip archive: " + e.Message); }
            Attachments.RemoveAt(i);
            Attachments.InsertRange(i, files);
        }
        return true;
    }

    // ---- the HTML body and its related items as files ----
    /// <summary>The HTML body with its related items as an MHT web archive (multipart/related).</summary>
    byte[] HtmlArchive()
    {
        var rel = new MultipartRelated { Text("html", HtmlBody) };
        foreach (var r in Related) rel.Add(r);
        var m = new MimeMessage { Subject = Subject, Date = DateTimeOffset.Now, Body = rel };
        using var ms = new MemoryStream();
        m.WriteTo(Crlf, ms);
        return ms.ToArray();
    }

    public bool UnpackHtml(string unpackDir, string htmlFilename, string partsSubdir)
    {
        if (HtmlBody == null) return Fail("the email has no HTML body");
        var mht = new Mht { ClassName = "Mht", UnpackUseRelPaths = UnpackUseRelPaths };
        return mht.UnpackMHTString(System.Text.Encoding.UTF8.GetString(HtmlArchive()), unpackDir, htmlFilename, partsSubdir) || Fail(mht.LastErrorText);
    }

    /// <summary>Writes the HTML body and its related items as an .mht file in the temp directory, named after inFilename; returns its path.</summary>
    public string CreateTempMht(string inFilename)
    {
        if (HtmlBody == null) return Fail<string>("the email has no HTML body");
        var name = string.IsNullOrEmpty(inFilename) ? Guid.NewGuid().ToString("N") : Path.GetFileNameWithoutExtension(inFilename);
        var path = Path.Combine(Path.GetTempPath(), name + ".mht");
        File.WriteAllBytes(path, HtmlArchive());
        return path;
    }

    /// <summary>
    /// For a web page: saves the related items in saveDir as prefix + their file name (first deleting
    /// the files there that start with a non-empty prefix when cleanFiles), points the HTML body at
    /// urlPath + that name instead, and drops the related items. Returns the new HTML.
    /// </summary>
    string AspHtml(string prefix, string saveDir, string urlPath, bool cleanFiles)
    {
        if (HtmlBody == null) return Fail<string>("the email has no HTML body");
        Directory.CreateDirectory(saveDir);
        prefix ??= "";
        if (cleanFiles && prefix.Length > 0) foreach (var f in Directory.GetFiles(saveDir, prefix + "*")) File.Delete(f);
        var html = HtmlBody;
        int n = 0;
        foreach (var p in Related)
        {
            var name = prefix + Path.GetFileName(p.FileName ?? p.ContentLocation?.OriginalString ?? "part" + ++n);
            File.WriteAllBytes(Path.Combine(saveDir, name), Decoded(p));
            var url = (urlPath ?? "").TrimEnd('/') + "/" + name;
            if (p.ContentId != null) html = html.Replace("cid:" + p.ContentId, url);
            else if (p.ContentLocation != null) html = html.Replace(p.ContentLocation.OriginalString, url);
        }
        HtmlBody = html;
        Related.Clear();
        return html;
    }

    public bool AspUnpack(string prefix, string saveDir, string urlPath, bool cleanFiles) => AspHtml(prefix, saveDir, urlPath, cleanFiles) != null;
    public bool AspUnpack2(string prefix, string saveDir, string urlPath, bool cleanFiles, ByteData outData) =>
        AspHtml(prefix, saveDir, urlPath, cleanFiles) is { } html && Bytes(outData, System.Text.Encoding.UTF8.GetBytes(html));

    // ---- keys, links, spam tags ----
    /// <summary>
    /// An MD5 key of the message: of its Message-ID, Date, From, To and Subject (ComputeGlobalKey), or of
    /// Date, From, To, Subject and the text bodies, so that a copy with a new Message-ID keeps its key
    /// (ComputeGlobalKey2). bFold XORs the two halves into 8 bytes.
    /// </summary>
    string GlobalKey(bool bodies, string encoding, bool fold)
    {
        var m = Build();
        var fields = new[] { bodies ? "" : m.MessageId, m.Headers[HeaderId.Date], m.From.ToString(), m.To.ToString(), m.Subject };
        var h = MD5.HashData(System.Text.Encoding.UTF8.GetBytes(string.Join("\n", bodies ? fields.Append(PlainBody).Append(HtmlBody) : fields)));
        if (fold) h = h[..8].Select((b, i) => (byte)(b ^ h[i + 8])).ToArray();
        return Codec.Encode(h, encoding);
    }

    public string ComputeGlobalKey(string encoding, bool bFold) => GlobalKey(false, encoding, bFold);
    public string ComputeGlobalKey2(string encoding, bool bFold) => GlobalKey(true, encoding, bFold);
    public string GenerateFilename() => GlobalKey(false, "hex", true).ToLowerInvariant() + ".eml";
    public bool UidlEquals(Email e) => e != null && Uidl.Length > 0 && Uidl == e.Uidl;
    public bool GetFileContent(string path, ByteData outData) => File.Exists(path) ? Bytes(outData, File.ReadAllBytes(path)) : Fail("file not found: " + path);

    /// <summary>The domains that the bodies link to (http and https addresses), each once.</summary>
    public StringArray GetLinkedDomains()
    {
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(Regex.Matches((HtmlBody ?? "") + "\n" + (PlainBody ?? ""), @"https?://([A-Za-z0-9.-]+)", RegexOptions.IgnoreCase)
            .Select(m => m.Groups[1].Value.ToLowerInvariant()).Distinct());
        return a;
    }

    /// <summary>Removes what spam filters add: the X-Spam-* header fields and the spam tags at the start of the subject.</summary>
    public void UnSpamify()
    {
        foreach (var h in Msg.Headers.Where(h => h.Field.StartsWith("X-Spam", StringComparison.OrdinalIgnoreCase)).ToList()) Msg.Headers.Remove(h);
        Subject = Regex.Replace(Subject, @"^\s*(?:(?:\[[^\]]*spam[^\]]*\]|\{[^}]*spam[^}]*\}|\*+\s*spam\s*\*+|spam:)\s*)+", "", RegexOptions.IgnoreCase);
    }

    // ---- certificates ----
    public bool UseCertVault(XmlCertVault vault) { this.vault = vault; return true; }
    public Cert GetEncryptCert() => encryptCerts.Count > 0 ? ToCert(encryptCerts[0]) : Fail<Cert>("no encryption certificate is set");
    public Cert FindIssuer(Cert cert) =>
        Mime.Issuer(cert, seenCerts.Concat(encryptCerts).Concat(DecryptCerts).Append(signCert).Append(signedBy).Where(c => c != null), vault, this);
}
