// Stand-in for the native library cyviLin-9_5_0: Email, a mail message built and parsed with
// MimeKit. It keeps the headers in a MimeMessage and the bodies, attachments, related items and
// attached messages apart, and renders them back into one MIME message.
using System.Security.Cryptography.X509Certificates;
using MimeKit;
using MimeKit.Utils;

namespace Native.Classes;

public partial class Email : NObj
{
    public MimeMessage Msg = new();
    public string PlainBody, HtmlBody;
    public readonly List<MimePart> Attachments = new();
    public readonly List<MimePart> Related = new();
    public readonly List<MessagePart> AttachedMessages = new();
    /// <summary>The machine-readable parts of a multipart/report: message/delivery-status or message/disposition-notification.</summary>
    public readonly List<MimePart> Reports = new();
    /// <summary>Alternative bodies besides the first plain and HTML ones (text/calendar...).</summary>
    public readonly List<TextPart> OtherAlternatives = new();
    public readonly List<MessagePart> Digests = new();
    /// <summary>A body that is neither plain nor HTML (SetBinaryBody, SetEdifactBody), used when no text body is set.</summary>
    public MimePart SingleBody;
    /// <summary>The charset of unlabelled text while a message is taken apart (SetFromMimeBytes2).</summary>
    System.Text.Encoding defaultCharset;
    public string Uidl { get; set; } = "";
    public int ImapUid;

    public string Subject { get => Msg.Subject ?? ""; set => Msg.Subject = value; }
    public string From { get => Msg.From.ToString(); set { Msg.From.Clear(); if (!string.IsNullOrEmpty(value)) Msg.From.AddRange(InternetAddressList.Parse(value)); } }
    public string FromAddress { get => Msg.From.Mailboxes.FirstOrDefault()?.Address ?? ""; set => From = new MailboxAddress(FromName, value).ToString(); }
    public string FromName { get => Msg.From.Mailboxes.FirstOrDefault()?.Name ?? ""; set => From = new MailboxAddress(value, FromAddress).ToString(); }
    public string ReplyTo { get => Msg.ReplyTo.ToString(); set { Msg.ReplyTo.Clear(); Msg.ReplyTo.AddRange(InternetAddressList.Parse(value)); } }
    public string EmailDateStr { get => Msg.Headers.Contains(HeaderId.Date) ? DateUtils.FormatDate(Msg.Date) : ""; set => Msg.Headers[HeaderId.Date] = value; }
    public string Body { get => HtmlBody ?? PlainBody ?? ""; set { if (HtmlBody != null && PlainBody == null) HtmlBody = value; else PlainBody = value; } }
    public int NumTo => Msg.To.Mailboxes.Count();
    public int NumCC => Msg.Cc.Mailboxes.Count();
    public int NumBcc => Msg.Bcc.Mailboxes.Count();
    public int NumAttachments => Attachments.Count;
    public int NumRelatedItems => Related.Count;
    public int NumAttachedMessages => AttachedMessages.Count;
    public int NumHeaderFields => Msg.Headers.Count;
    public int Size => Render().Length;

    /// <summary>MIME as it travels: CRLF line ends on every platform.</summary>
    public static readonly FormatOptions Crlf = new() { NewLineFormat = NewLineFormat.Dos };

    public static Email FromMessage(MimeMessage m)
    {
        var e = new Email { ClassName = "Email" };
        e.Load(m);
        return e;
    }

    /// <summary>Takes a parsed message apart into headers, bodies, attachments and related items.</summary>
    public void Load(MimeMessage m)
    {
        Msg = m;
        Unwrap(m);
        PlainBody = HtmlBody = null;
        Attachments.Clear();
        Related.Clear();
        AttachedMessages.Clear();
        Reports.Clear();
        OtherAlternatives.Clear();
        Digests.Clear();
        SingleBody = null;
        returnReceipt = m.Headers.Contains(HeaderId.DispositionNotificationTo);
        if (m.Body != null) Walk(m.Body, false);
        // A single-part body gets a line end when rendered; drop it again.
        if (m.Body is TextPart single && !single.IsAttachment)
        {
            if (single.IsHtml) HtmlBody = TrimEol(HtmlBody); else PlainBody = TrimEol(PlainBody);
        }
    }

    static string TrimEol(string s) => s == null ? null : s.EndsWith("\r\n") ? s[..^2] : s.EndsWith('\n') ? s[..^1] : s;

    void Walk(MimeEntity e, bool related)
    {
        switch (e)
        {
            case MultipartRelated mr:
                var root = mr.Root;
                foreach (var c in mr)
                    if (c == root) Walk(c, false);
                    else if (c is MimePart p && !p.IsAttachment) Related.Add(p);
                    else Walk(c, true);
                break;
            case Multipart d when d.ContentType.IsMimeType("multipart", "digest"):
                foreach (var c in d)
                    if (c is MessagePart m) Digests.Add(m); else Walk(c, related);
                break;
            case Multipart alt when alt.ContentType.IsMimeType("multipart", "alternative"):
                foreach (var c in alt)
                    if (c is TextPart t && !t.IsAttachment && !(t.IsPlain && PlainBody == null) && !(t.IsHtml && HtmlBody == null)) OtherAlternatives.Add(t);
                    else Walk(c, related);
                break;
            case Multipart mp:
                foreach (var c in mp) Walk(c, related);
                break;
            case MessagePart msg:
                AttachedMessages.Add(msg);
                break;
            case MessageDeliveryStatus or MessageDispositionNotification:
                Reports.Add((MimePart)e);
                break;
            case TextPart t when !t.IsAttachment && t.IsPlain && PlainBody == null:
                PlainBody = BodyText(t);
                break;
            case TextPart t when !t.IsAttachment && t.IsHtml && HtmlBody == null:
                HtmlBody = BodyText(t);
                break;
            case MimePart p:
                (related && !p.IsAttachment ? Related : Attachments).Add(p);
                break;
        }
    }

    /// <summary>The first text body sets the email's Charset; unlabelled text is read in the default charset given.</summary>
    string BodyText(TextPart t)
    {
        if (PlainBody == null && HtmlBody == null && t.ContentType.Charset != null) Charset = t.ContentType.Charset;
        return t.ContentType.Charset == null && defaultCharset != null ? t.GetText(defaultCharset) : t.Text;
    }

    /// <summary>A text body in the email's Charset (UTF-8 when that charset can't hold the text), with the replace patterns applied.</summary>
    TextPart Text(string subtype, string text)
    {
        var t = new TextPart(subtype);
        var (cs, s) = (Codec.Charset(Charset), Replaced(text));
        t.SetText(cs.GetString(cs.GetBytes(s)) == s ? cs : System.Text.Encoding.UTF8, s);
        t.ContentTransferEncoding = t.GetBestEncoding(EncodingConstraint.SevenBit);
        return t;
    }

    /// <summary>The message as MimeKit renders it: alternative bodies, related items, then attachments.</summary>
    public MimeMessage Build()
    {
        var alts = new List<MimeEntity>();
        if (PlainBody != null) alts.Add(Text("plain", PlainBody));
        if (HtmlBody != null)
        {
            MimeEntity html = Text("html", HtmlBody);
            if (Related.Count > 0)
            {
                var rel = new MultipartRelated { html };
                foreach (var r in Related) rel.Add(r);
                html = rel;
            }
            alts.Add(html);
        }
        alts.AddRange(OtherAlternatives);
        MimeEntity body = alts.Count switch { 0 => SingleBody ?? Text("plain", ""), 1 => alts[0], _ => new MultipartAlternative(alts.ToArray()) };
        if (Attachments.Count + AttachedMessages.Count + Reports.Count + Digests.Count > 0)
        {
            var mixed = Reports.Count > 0 ? new MultipartReport(Reports[0] is MessageDeliveryStatus ? "delivery-status" : "disposition-notification") { body } : new Multipart("mixed") { body };
            foreach (var r in Reports) mixed.Add(r);
            foreach (var a in Attachments) mixed.Add(a);
            foreach (var m in AttachedMessages) mixed.Add(m);
            if (Digests.Count > 0) mixed.Add(new Multipart("digest", Digests.ToArray()));
            body = mixed;
        }
        Msg.Body = body;
        // A read receipt goes to the From address, unless the message already names where (a parsed one).
        if (returnReceipt && !Msg.Headers.Contains(HeaderId.DispositionNotificationTo) && Msg.From.Mailboxes.FirstOrDefault() is { } from)
            Msg.Headers[HeaderId.DispositionNotificationTo] = from.ToString();
        if (!Msg.Headers.Contains(HeaderId.Date)) Msg.Date = DateTimeOffset.Now;
        if (string.IsNullOrEmpty(Msg.MessageId)) Msg.MessageId = MimeUtils.GenerateMessageId();
        Msg.MimeVersion = new Version(1, 0);
        return Msg;
    }

    public byte[] Render()
    {
        using var ms = new MemoryStream();
        Build().WriteTo(Email.Crlf, ms);
        return ms.ToArray();
    }

    public bool AddTo(string friendlyName, string emailAddress) => AddAddr(Msg.To, friendlyName, emailAddress);
    public bool AddCC(string friendlyName, string emailAddress) => AddAddr(Msg.Cc, friendlyName, emailAddress);
    public bool AddBcc(string friendlyName, string emailAddress) => AddAddr(Msg.Bcc, friendlyName, emailAddress);

    bool AddAddr(InternetAddressList list, string name, string addr)
    {
        if (!MailboxAddress.TryParse(addr ?? "", out var mb)) return Fail("not an email address: " + addr);
        mb.Name = name;
        list.Add(mb);
        return true;
    }

    static string Nth(InternetAddressList l, int i, Func<MailboxAddress, string> f) => l.Mailboxes.ElementAtOrDefault(i) is { } m ? f(m) : null;
    public string GetTo(int index) => Nth(Msg.To, index, m => m.ToString());
    public string GetToAddr(int index) => Nth(Msg.To, index, m => m.Address);
    public string GetToName(int index) => Nth(Msg.To, index, m => m.Name ?? "");
    public string GetCC(int index) => Nth(Msg.Cc, index, m => m.ToString());
    public string GetCcAddr(int index) => Nth(Msg.Cc, index, m => m.Address);
    public string GetBcc(int index) => Nth(Msg.Bcc, index, m => m.ToString());
    public string GetBccAddr(int index) => Nth(Msg.Bcc, index, m => m.Address);

    public void SetHtmlBody(string html) => HtmlBody = html ?? "";
    public void SetTextBody(string bodyText, string contentType)
    {
        if (contentType?.Contains("html", StringComparison.OrdinalIgnoreCase) == true) HtmlBody = bodyText; else PlainBody = bodyText;
    }
    public bool AddPlainTextAlternativeBody(string body) { PlainBody = body ?? ""; return true; }
    public bool AddHtmlAlternativeBody(string body) { HtmlBody = body ?? ""; return true; }
    public string GetPlainTextBody() => PlainBody ?? Fail<string>("the email has no plain-text body");
    public string GetHtmlBody() => HtmlBody ?? Fail<string>("the email has no HTML body");
    public bool HasPlainTextBody() => PlainBody != null;
    public bool HasHtmlBody() => HtmlBody != null;

    public void AddHeaderField(string fieldName, string fieldValue) => SetHeader(fieldName, fieldValue);
    public void AddHeaderField2(string fieldName, string fieldValue) => SetHeader(fieldName, fieldValue);
    public void RemoveHeaderField(string fieldName) => Msg.Headers.RemoveAll(fieldName);
    public string GetHeaderField(string fieldName) => Msg.Headers[fieldName] ?? "";
    public string GetHeaderFieldName(int index) => index >= 0 && index < Msg.Headers.Count ? Msg.Headers[index].Field : Fail<string>("no header field " + index);
    public string GetHeaderFieldValue(int index) => index >= 0 && index < Msg.Headers.Count ? Msg.Headers[index].Value : Fail<string>("no header field " + index);

    static MimePart Part(string fileName, byte[] content, string contentType) =>
        new(ContentType.Parse(string.IsNullOrEmpty(contentType) ? MimeTypes.GetMimeType(fileName) : contentType))
        {
            Content = new MimeContent(new MemoryStream(content)),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = Path.GetFileName(fileName),
        };

    public string AddFileAttachment(string path)
    {
        if (!File.Exists(path)) return Fail<string>("file not found: " + path);
        var p = Part(path, File.ReadAllBytes(path), null);
        Attachments.Add(p);
        return p.ContentType.MimeType;
    }

    public bool AddFileAttachment2(string path, string contentType)
    {
        if (!File.Exists(path)) return Fail("file not found: " + path);
        Attachments.Add(Part(path, File.ReadAllBytes(path), contentType));
        return true;
    }

    public bool AddDataAttachment(string fileName, byte[] content) => AddDataAttachment2(fileName, content, null);
    public bool AddDataAttachment2(string fileName, byte[] content, string contentType)
    {
        Attachments.Add(Part(fileName, content ?? Array.Empty<byte>(), contentType));
        return true;
    }

    public bool AddStringAttachment(string path, string content) => AddDataAttachment2(path, System.Text.Encoding.UTF8.GetBytes(content ?? ""), null);

    public string AddRelatedFile(string path)
    {
        if (!File.Exists(path)) return Fail<string>("file not found: " + path);
        return AddRelatedData(path, File.ReadAllBytes(path));
    }

    public string AddRelatedData(string fileName, byte[] inData)
    {
        var p = Part(fileName, inData ?? Array.Empty<byte>(), null);
        p.ContentDisposition = new ContentDisposition(ContentDisposition.Inline) { FileName = p.FileName };
        p.ContentId = MimeUtils.GenerateMessageId();
        Related.Add(p);
        return p.ContentId;
    }

    static byte[] Decoded(MimePart p)
    {
        using var ms = new MemoryStream();
        p.Content?.DecodeTo(ms);
        return ms.ToArray();
    }

    MimePart Att(int i) => i >= 0 && i < Attachments.Count ? Attachments[i] : null;
    public string GetAttachmentFilename(int index) => Att(index) is { } p ? p.FileName ?? "" : Fail<string>("no attachment " + index);
    public string GetAttachmentContentType(int index) => Att(index) is { } p ? p.ContentType.MimeType : Fail<string>("no attachment " + index);
    public int GetAttachmentSize(int index) => Att(index) is { } p ? Decoded(p).Length : -1;
    public string GetAttachmentString(int index, string charset) => Att(index) is { } p ? Codec.Charset(charset).GetString(Decoded(p)) : Fail<string>("no attachment " + index);

    public bool GetAttachmentData(int index, ByteData outData)
    {
        if (Att(index) is not { } p) return Fail("no attachment " + index + " (the email has " + Attachments.Count + ")");
        outData.Data = Decoded(p);
        return true;
    }

    public bool GetAttachmentBd(int index, BinData binData)
    {
        if (Att(index) is not { } p) return Fail("no attachment " + index);
        binData.Data = Decoded(p);
        return true;
    }

    public bool SaveAllAttachments(string dirPath)
    {
        foreach (var p in Attachments) File.WriteAllBytes(SavePath(dirPath, p.FileName), Decoded(p));
        return true;
    }

    public bool SaveAttachedFile(int index, string dirPath)
    {
        if (Att(index) is not { } p) return Fail("no attachment " + index);
        File.WriteAllBytes(SavePath(dirPath, p.FileName), Decoded(p));
        return true;
    }

    public string GetRelatedContentID(int index) => index >= 0 && index < Related.Count ? Related[index].ContentId ?? "" : Fail<string>("no related item " + index);
    public string GetRelatedFilename(int index) => index >= 0 && index < Related.Count ? Related[index].FileName ?? "" : Fail<string>("no related item " + index);
    public bool GetRelatedData(int index, ByteData outData)
    {
        if (index < 0 || index >= Related.Count) return Fail("no related item " + index);
        outData.Data = Decoded(Related[index]);
        return true;
    }

    public Email GetAttachedMessage(int index) =>
        index >= 0 && index < AttachedMessages.Count ? FromMessage(AttachedMessages[index].Message) : Fail<Email>("no attached message " + index);

    public bool AttachMessage(byte[] mimeBytes)
    {
        AttachedMessages.Add(new MessagePart { Message = MimeMessage.Load(new MemoryStream(mimeBytes)) });
        return true;
    }

    public string GetMime() => System.Text.Encoding.UTF8.GetString(Render());
    public bool GetMimeBinary(ByteData outData) { outData.Data = Render(); return true; }
    public bool GetMimeBd(BinData bindat) { bindat.Data = Render(); return true; }
    public bool GetMimeSb(StringBuilder sb) { sb.Text.Append(GetMime()); return true; }

    public bool SaveEml(string emlFilePath)
    {
        File.WriteAllBytes(emlFilePath, Render());
        return true;
    }

    /// <summary>Parses MIME, unlabelled 8-bit text read in charset (or UTF-8); false with the reason when it is not a message.</summary>
    public bool LoadBytes(byte[] mime, string charset = null)
    {
        defaultCharset = string.IsNullOrEmpty(charset) ? null : Codec.Charset(charset);
        var m = Parse(mime, out var why, defaultCharset);
        if (m == null) return Fail(why);
        Load(m);
        defaultCharset = null;
        return true;
    }

    /// <summary>A parsed message, or null and why: no header section, or a multipart without a boundary.</summary>
    public static MimeMessage Parse(byte[] mime, out string why, System.Text.Encoding charset = null)
    {
        why = null;
        try
        {
            var options = ParserOptions.Default.Clone();
            if (charset != null) options.CharsetEncoding = charset;
            var m = MimeMessage.Load(options, new MemoryStream(mime));
            if (m.Body is Multipart && string.IsNullOrEmpty(m.Body.ContentType.Boundary)) { why = "malformed MIME: a multipart without a boundary"; return null; }
            return m;
        }
        catch (Exception e) when (e is FormatException or ParseException)
        {
            why = "malformed MIME: " + e.Message;
            return null;
        }
    }

    public bool LoadEml(string mimePath) => File.Exists(mimePath) ? LoadBytes(File.ReadAllBytes(mimePath)) : Fail("file not found: " + mimePath);
    public bool SetFromMimeText(string mimeText) => LoadBytes(System.Text.Encoding.UTF8.GetBytes(mimeText ?? ""));
    public bool SetFromMimeBytes(byte[] mimeBytes) => LoadBytes(mimeBytes ?? Array.Empty<byte>());
    public bool SetFromMimeBd(BinData bindat) => LoadBytes(bindat.Data);
    public bool SetFromMimeSb(StringBuilder sb) => SetFromMimeText(sb.Text.ToString());

    /// <summary>The email as XML: its MIME text in an <email> element (the element EmailBundle's XML holds).</summary>
    public string GetXml() => new System.Xml.Linq.XElement("email", new System.Xml.Linq.XAttribute("uidl", Uidl), GetMime()).ToString();
    public bool SaveXml(string path) { File.WriteAllText(path, GetXml()); return true; }
    public bool LoadXml(string xmlPath) => File.Exists(xmlPath) ? SetFromXmlText(File.ReadAllText(xmlPath)) : Fail("file not found: " + xmlPath);
    public bool LoadXmlString(string xmlStr) => SetFromXmlText(xmlStr);

    public bool SetFromXmlText(string xmlStr)
    {
        System.Xml.Linq.XElement x;
        try { x = System.Xml.Linq.XElement.Parse(xmlStr ?? ""); }
        catch (System.Xml.XmlException e) { return Fail("not XML: " + e.Message); }
        if (x.Name != "email") return Fail("not an email: the root is <" + x.Name + ">");
        if (!SetFromMimeText(x.Value)) return false;
        Uidl = (string)x.Attribute("uidl") ?? "";
        return true;
    }

    public DateTime GetDt() => Msg.Headers.Contains(HeaderId.Date) ? new DateTime { Utc = Msg.Date.UtcDateTime } : Fail<DateTime>("the email has no Date header");
    public bool SetDt(DateTime dt) { Msg.Date = new DateTimeOffset(dt.Utc, TimeSpan.Zero); return true; }
    public int GetImapUid() => ImapUid > 0 ? ImapUid : -1;

    public int NumReports => Reports.Count;
    public string GetReport(int index) =>
        index >= 0 && index < Reports.Count ? System.Text.Encoding.UTF8.GetString(Decoded(Reports[index])) : Fail<string>("no report " + index);

    /// <summary>A field of the delivery-status report (the per-recipient fields first, then the per-message ones) or of the disposition notification.</summary>
    public string GetDeliveryStatusInfo(string fieldName)
    {
        foreach (var g in Reports.SelectMany(r => r is MessageDeliveryStatus s ? s.StatusGroups.Skip(1).Concat(s.StatusGroups.Take(1)) : new[] { ((MessageDispositionNotification)r).Fields }))
            if (g[fieldName] is { } v) return v.Trim();
        return Fail<string>("no delivery-status field " + fieldName);
    }

    public Email CreateReply()
    {
        var r = new Email { ClassName = "Email" };
        r.Msg.To.AddRange((Msg.ReplyTo.Count > 0 ? Msg.ReplyTo : Msg.From).Mailboxes);
        r.Subject = Subject.StartsWith("Re:", StringComparison.OrdinalIgnoreCase) ? Subject : "Re: " + Subject;
        if (!string.IsNullOrEmpty(Msg.MessageId))
        {
            r.Msg.InReplyTo = Msg.MessageId;
            r.Msg.References.AddRange(Msg.References);
            r.Msg.References.Add(Msg.MessageId);
        }
        r.PlainBody = PlainBody == null ? null : string.Join("\r\n", PlainBody.Split('\n').Select(l => "> " + l.TrimEnd('\r')));
        r.HtmlBody = HtmlBody == null ? null : "<blockquote>" + HtmlBody + "</blockquote>";
        return r;
    }

    public Email CreateForward()
    {
        var f = Clone();
        f.Msg.To.Clear();
        f.Msg.Cc.Clear();
        f.Msg.Bcc.Clear();
        f.Msg.MessageId = MimeUtils.GenerateMessageId();
        f.Subject = "Fwd: " + Subject;
        return f;
    }

    public Email Clone()
    {
        var e = new Email { ClassName = "Email" };
        e.LoadBytes(Render());
        e.Uidl = Uidl;
        return e;
    }

    // ---- S/MIME ----
    public readonly List<X509Certificate2> DecryptCerts = new();
    readonly List<X509Certificate2> encryptCerts = new(), seenCerts = new();
    X509Certificate2 signCert, signedBy, encryptedBy;

    public bool SendSigned { get; set; }
    public bool SendEncrypted { get; set; }
    public string Pkcs7CryptAlg { get; set; } = "aes";
    public int Pkcs7KeyLength { get; set; } = 128;
    public string SigningHashAlg { get; set; } = "sha256";
    public bool ReceivedSigned { get; private set; }
    public bool ReceivedEncrypted { get; private set; }
    public bool SignaturesValid { get; private set; }
    public bool Decrypted { get; private set; }
    public string SignedBy => signedBy?.GetNameInfo(X509NameType.SimpleName, false) ?? "";
    public string EncryptedBy => encryptedBy?.GetNameInfo(X509NameType.SimpleName, false) ?? "";

    public bool SetSigningCert(Cert cert) { signCert = cert.X509; return signCert.HasPrivateKey || Fail("the signing certificate has no private key"); }
    public bool SetSigningCert2(Cert cert, PrivateKey key) { signCert = Mime.WithKey(cert, key); return true; }
    public bool AddEncryptCert(Cert cert) { encryptCerts.Add(cert.X509); return true; }
    public bool SetEncryptCert(Cert cert) { encryptCerts.Clear(); return AddEncryptCert(cert); }
    public void ClearEncryptCerts() => encryptCerts.Clear();
    public bool SetDecryptCert(Cert cert) { DecryptCerts.Add(cert.X509); return true; }
    public bool SetDecryptCert2(Cert cert, PrivateKey key) { DecryptCerts.Add(Mime.WithKey(cert, key)); return true; }
    public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword) { DecryptCerts.AddRange(Mime.LoadPfx(pfxBytes, pfxPassword)); return true; }
    public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword) =>
        File.Exists(pfxFilePath) ? AddPfxSourceData(File.ReadAllBytes(pfxFilePath), pfxPassword) : Fail("file not found: " + pfxFilePath);

    static Cert ToCert(X509Certificate2 c) => c == null ? null : new Cert { ClassName = "Cert", X509 = c };
    public Cert GetSignedByCert() => ToCert(signedBy) ?? Fail<Cert>("the email was not signed");
    public CertChain GetSignedByCertChain() => GetSignedByCert()?.GetCertChain();
    public Cert GetEncryptedByCert() => ToCert(encryptedBy) ?? Fail<Cert>("the email was not decrypted");
    public Cert GetSigningCert() => ToCert(signCert) ?? Fail<Cert>("no signing certificate is set");

    /// <summary>Decrypts (with the certificates known) and checks the signatures of a received body, layer by layer.</summary>
    void Unwrap(MimeMessage m)
    {
        ReceivedSigned = ReceivedEncrypted = SignaturesValid = Decrypted = false;
        signedBy = encryptedBy = null;
        bool valid = true;
        while (m.Body != null && (Mime.IsSignedEntity(m.Body) || Mime.IsEncryptedEntity(m.Body)))
        {
            if (Mime.IsEncryptedEntity(m.Body))
            {
                ReceivedEncrypted = true;
                var inner = Mime.Decrypt(m.Body, DecryptCerts.Concat(vault?.Certs ?? new()), out encryptedBy);
                if (inner == null) return;
                Decrypted = true;
                m.Body = inner;
                continue;
            }
            ReceivedSigned = true;
            var signers = new List<X509Certificate2>();
            m.Body = Mime.CheckSigned(m.Body, signers, out var ok, seen: seenCerts);
            valid &= ok;
            signedBy ??= signers.FirstOrDefault();
        }
        SignaturesValid = ReceivedSigned && valid;
    }

    /// <summary>The outgoing form of a built message: signed and/or encrypted when asked for.</summary>
    public MimeMessage Secure(MimeMessage m, MailMan via)
    {
        if (!SendSigned && !SendEncrypted) return m;
        using var ms = new MemoryStream();
        m.WriteTo(Crlf, ms);
        var outMsg = MimeMessage.Load(new MemoryStream(ms.ToArray()));
        var o = new Mime.SmimeOptions(SigningAlg, OaepPadding, OaepHash);
        if (SendSigned) outMsg.Body = Mime.Sign(outMsg.Body, signCert ?? throw new InvalidOperationException("SendSigned is set but no signing certificate is"), SigningHashAlg, via?.OpaqueSigning == true, o, via?.SigningChain(signCert));
        if (SendEncrypted) outMsg.Body = Mime.Encrypt(outMsg.Body, encryptCerts, Pkcs7CryptAlg, Pkcs7KeyLength, o);
        return outMsg;
    }
}
