// Stand-in for the native library cyviLin-9_5_0: Email's settings that shape the rendered message
// (charset, X-Mailer, Sender, read receipt, header order, replace patterns) and the editing and
// reading of its parts: alternative bodies, parts by type, attachments, related items, attached
// messages, digests, address lists, multibyte bodies and RFC 2047 encoded words. MimeKit carries
// the parts.
using MimeKit;
using MimeKit.Utils;

namespace Native.Classes;

public partial class Email
{
    bool returnReceipt;
    readonly List<(string Pattern, string Replacement)> replacePatterns = new();

    /// <summary>The charset the text bodies are rendered in (that of the first text body of a parsed message).</summary>
    public string Charset { get; set; } = "utf-8";
    public string Mailer { get => Msg.Headers["X-Mailer"] ?? ""; set => SetOrRemove("X-Mailer", value); }
    public string Sender { get => Msg.Sender?.ToString() ?? ""; set => Msg.Sender = string.IsNullOrEmpty(value) ? null : MailboxAddress.Parse(value); }
    /// <summary>Asks for a read receipt: a Disposition-Notification-To header naming the From address.</summary>
    public bool ReturnReceipt { get => returnReceipt; set { returnReceipt = value; if (!value) Msg.Headers.RemoveAll(HeaderId.DispositionNotificationTo); } }
    public string LocalDateStr
    {
        get => Msg.Headers.Contains(HeaderId.Date) ? DateUtils.FormatDate(Msg.Date.ToLocalTime()) : "";
        set => Msg.Date = DateUtils.TryParse(value, out var d) ? d : throw new FormatException("not an RFC 822 date: " + value);
    }
    /// <summary>AddHeaderField puts new fields at the top of the header instead of the bottom.</summary>
    public bool PrependHeaders { get; set; }
    /// <summary>Saving an attachment or related item over an existing file replaces it; when false the file gets a new name.</summary>
    public bool OverwriteExisting { get; set; } = true;
    public bool UnpackUseRelPaths { get; set; } = true;
    public string SigningAlg { get; set; } = "PKCS1-v1_5";
    public string OaepHash { get; set; } = "sha256";
    public bool OaepPadding { get; set; }

    public string Header
    {
        get
        {
            var s = GetMime();
            int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            return i < 0 ? s : s[..i];
        }
    }
    public string Language => Msg.Headers["Content-Language"]?.Trim() ?? Msg.Body?.Headers["Content-Language"]?.Trim() ?? "";
    public int NumDaysOld => Msg.Headers.Contains(HeaderId.Date) ? (int)(DateTimeOffset.Now - Msg.Date).TotalDays : 0;
    public int NumDigests => Digests.Count;
    public int NumReplacePatterns => replacePatterns.Count;

    void SetOrRemove(string name, string value)
    {
        if (string.IsNullOrEmpty(value)) Msg.Headers.RemoveAll(name); else Msg.Headers[name] = value;
    }

    void SetHeader(string name, string value)
    {
        if (!PrependHeaders) { Msg.Headers[name] = value; return; }
        Msg.Headers.RemoveAll(name);
        Msg.Headers.Insert(0, new Header(name, value));
    }

    public bool HasHeaderMatching(string fieldName, string valuePattern, bool caseSensitive) =>
        Msg.Headers.Where(h => h.Field.Equals(fieldName, StringComparison.OrdinalIgnoreCase)).Any(h => Wildcard(valuePattern, caseSensitive).IsMatch(h.Value.Trim()));

    static System.Text.RegularExpressions.Regex Wildcard(string pattern, bool caseSensitive) =>
        new("^" + System.Text.RegularExpressions.Regex.Escape(pattern ?? "").Replace("\\*", ".*") + "$",
            caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    public bool GetMbHeaderField(string fieldName, string charset, ByteData outData) { outData.Data = Codec.Charset(charset).GetBytes(GetHeaderField(fieldName)); return true; }

    // ---- replace patterns: applied to the text bodies each time the email is rendered ----
    public bool SetReplacePattern(string pattern, string replaceString)
    {
        int i = replacePatterns.FindIndex(p => p.Pattern == pattern);
        if (i >= 0) replacePatterns[i] = (pattern, replaceString ?? ""); else replacePatterns.Add((pattern, replaceString ?? ""));
        return true;
    }
    public string GetReplacePattern(int index) => index >= 0 && index < replacePatterns.Count ? replacePatterns[index].Pattern : Fail<string>("no replace pattern " + index);
    public string GetReplaceString(int index) => index >= 0 && index < replacePatterns.Count ? replacePatterns[index].Replacement : Fail<string>("no replace pattern " + index);
    public string GetReplaceString2(string pattern) => replacePatterns.FirstOrDefault(p => p.Pattern == pattern).Replacement ?? Fail<string>("no replace pattern " + pattern);
    string Replaced(string s) => replacePatterns.Aggregate(s, (t, p) => t.Replace(p.Pattern, p.Replacement));

    // ---- bodies and alternatives ----
    public void AppendToBody(string str)
    {
        if (HtmlBody != null && PlainBody == null) HtmlBody += str; else PlainBody += str;
    }
    public void RemoveHtmlAlternative() => HtmlBody = null;
    public void RemovePlainTextAlternative() => PlainBody = null;

    public bool AddiCalendarAlternativeBody(string icalContent, string methodName)
    {
        OtherAlternatives.RemoveAll(t => t.ContentType.IsMimeType("text", "calendar"));
        var t = new TextPart("calendar") { Text = icalContent ?? "" };
        if (!string.IsNullOrEmpty(methodName)) t.ContentType.Parameters["method"] = methodName;
        OtherAlternatives.Add(t);
        return true;
    }

    public bool SetMbPlainTextBody(string charset, byte[] inData) { PlainBody = Codec.Charset(charset).GetString(inData); Charset = charset; return true; }
    public bool SetMbHtmlBody(string charset, byte[] inData) { HtmlBody = Codec.Charset(charset).GetString(inData); Charset = charset; return true; }
    public bool GetMbPlainTextBody(string charset, ByteData outData) => PlainBody == null ? Fail("the email has no plain-text body") : Bytes(outData, Codec.Charset(charset).GetBytes(PlainBody));
    public bool GetMbHtmlBody(string charset, ByteData outData) => HtmlBody == null ? Fail("the email has no HTML body") : Bytes(outData, Codec.Charset(charset).GetBytes(HtmlBody));
    static bool Bytes(ByteData outData, byte[] data) { outData.Data = data; return true; }

    public bool SetBinaryBody(byte[] byteData, string contentType, string disposition, string filename)
    {
        PlainBody = HtmlBody = null;
        OtherAlternatives.Clear();
        SingleBody = new MimePart(ContentType.Parse(string.IsNullOrEmpty(contentType) ? "application/octet-stream" : contentType))
        {
            Content = new MimeContent(new MemoryStream(byteData ?? Array.Empty<byte>())),
            ContentTransferEncoding = ContentEncoding.Base64,
        };
        if (!string.IsNullOrEmpty(disposition)) SingleBody.ContentDisposition = new ContentDisposition(disposition);
        if (!string.IsNullOrEmpty(filename)) SingleBody.FileName = filename;
        return true;
    }

    /// <summary>An EDIFACT interchange (RFC 1767) as the body: application/EDIFACT in the charset given.</summary>
    public void SetEdifactBody(string message, string name, string filename, string charset)
    {
        SetBinaryBody(Codec.Charset(charset).GetBytes(message ?? ""), "application/EDIFACT", string.IsNullOrEmpty(filename) ? null : "inline", filename);
        SingleBody.ContentType.Charset = charset;
        if (!string.IsNullOrEmpty(name)) SingleBody.ContentType.Name = name;
    }

    public bool SetFromMimeBytes2(byte[] mimeBytes, string charset) => LoadBytes(mimeBytes ?? Array.Empty<byte>(), charset);

    /// <summary>The alternative bodies as rendered: the parts of the first multipart/alternative (a related part counts by its root).</summary>
    List<MimeEntity> Alternatives()
    {
        var alt = Find(Build().Body);
        return alt == null ? new() : alt.Select(e => e is MultipartRelated r ? r.Root : e).ToList();
        static Multipart Find(MimeEntity e) => e is not Multipart mp ? null
            : mp.ContentType.IsMimeType("multipart", "alternative") ? mp : mp.Select(Find).FirstOrDefault(x => x != null);
    }

    public int NumAlternatives => Alternatives().Count;
    MimeEntity Alt(int i) => Alternatives().ElementAtOrDefault(i);
    static string TextOf(MimeEntity e) => e is TextPart t ? t.Text : e is MimePart p ? System.Text.Encoding.UTF8.GetString(Decoded(p)) : "";

    public string GetAlternativeBody(int index) => Alt(index) is { } e ? TextOf(e) : Fail<string>("no alternative body " + index);
    public string GetAlternativeContentType(int index) => Alt(index) is { } e ? e.ContentType.MimeType : Fail<string>("no alternative body " + index);
    public string GetAltHeaderField(int index, string fieldName) => Alt(index) is { } e ? e.Headers[fieldName]?.Trim() ?? "" : Fail<string>("no alternative body " + index);
    public string GetAlternativeBodyByContentType(string contentType) =>
        Alternatives().FirstOrDefault(e => e.ContentType.MimeType.Equals(contentType, StringComparison.OrdinalIgnoreCase)) is { } e ? TextOf(e) : Fail<string>("no alternative body of type " + contentType);
    public bool GetAlternativeBodyBd(int index, BinData binData)
    {
        if (Alt(index) is not MimePart p) return Fail("no alternative body " + index);
        binData.Data = Decoded(p);
        return true;
    }

    // ---- parts by content type ("image/*" matches every image) ----
    IEnumerable<MimePart> PartsOfType(string contentType, bool inlineOnly, bool excludeAttachments)
    {
        var ct = (contentType ?? "*/*").Split('/');
        return Build().BodyParts.OfType<MimePart>().Where(p => p.ContentType.IsMimeType(ct[0], ct.Length > 1 ? ct[1] : "*")
            && (!inlineOnly || p.ContentDisposition == null || p.ContentDisposition.Disposition.Equals(ContentDisposition.Inline, StringComparison.OrdinalIgnoreCase))
            && (!excludeAttachments || !Attachments.Contains(p)));
    }

    public int GetNumPartsOfType(string contentType, bool inlineOnly, bool excludeAttachments) => PartsOfType(contentType, inlineOnly, excludeAttachments).Count();
    public string GetNthTextPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments) =>
        PartsOfType(contentType, inlineOnly, excludeAttachments).ElementAtOrDefault(index) is { } p ? TextOf(p) : Fail<string>("no part " + index + " of type " + contentType);
    public bool GetNthBinaryPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments, ByteData outData) =>
        PartsOfType(contentType, inlineOnly, excludeAttachments).ElementAtOrDefault(index) is { } p ? Bytes(outData, Decoded(p)) : Fail("no part " + index + " of type " + contentType);

    // ---- attachments ----
    public bool AddAttachmentBd(string filename, BinData binData, string contentType) => AddDataAttachment2(filename, binData.Data, contentType);
    public bool AddStringAttachment2(string path, string content, string charset)
    {
        var p = Part(path, Codec.Charset(charset).GetBytes(content ?? ""), null);
        p.ContentType.Charset = charset;
        Attachments.Add(p);
        return true;
    }

    /// <summary>Runs f on item i of the attachments or related items, or fails naming it.</summary>
    bool On(List<MimePart> list, int index, Action<MimePart> f)
    {
        if (index < 0 || index >= list.Count) return Fail("no " + (list == Related ? "related item " : "attachment ") + index + " (the email has " + list.Count + ")");
        f(list[index]);
        return true;
    }
    bool OnAtt(int index, Action<MimePart> f) => On(Attachments, index, f);

    public void AddAttachmentHeader(int index, string fieldName, string fieldValue) => OnAtt(index, p => p.Headers[fieldName] = fieldValue);
    public bool SetAttachmentCharset(int index, string charset) => OnAtt(index, p => p.ContentType.Charset = charset);
    public bool SetAttachmentDisposition(int index, string disposition) => OnAtt(index, p => (p.ContentDisposition ??= new ContentDisposition()).Disposition = disposition);
    public bool SetAttachmentFilename(int index, string filename) => OnAtt(index, p => p.FileName = filename);
    public string GetAttachmentContentID(int index) => Att(index) is { } p ? p.ContentId ?? "" : Fail<string>("no attachment " + index);
    public string GetAttachmentHeader(int attachIndex, string fieldName) => Att(attachIndex) is { } p ? p.Headers[fieldName]?.Trim() ?? "" : Fail<string>("no attachment " + attachIndex);
    public string GetAttachmentAttr(int index, string fieldName, string attrName) => Att(index) is { } p ? Attr(p.Headers, fieldName, attrName) : Fail<string>("no attachment " + index);
    public string GetAttachmentStringCrLf(int index, string charset) => GetAttachmentString(index, charset) is { } s ? CrLf(s) : null;
    static string CrLf(string s) => s.Replace("\r\n", "\n").Replace("\n", "\r\n");

    /// <summary>An attribute of a header field ("Content-Type", "name"), or "" when the field or attribute is absent.</summary>
    public static string Attr(HeaderList headers, string fieldName, string attrName) =>
        headers[fieldName] is { } v && v.IndexOf(';') is var i and >= 0 && ContentType.TryParse("x/y" + v[i..], out var ct) ? ct.Parameters[attrName] ?? "" : "";

    public void DropAttachments() => Attachments.Clear();
    public bool DropSingleAttachment(int index) => OnAtt(index, p => Attachments.Remove(p));
    public void RemoveAttachmentPaths()
    {
        foreach (var p in Attachments.Where(p => p.FileName != null)) p.FileName = p.FileName[(p.FileName.LastIndexOfAny(new[] { '/', '\\' }) + 1)..];
    }

    /// <summary>The path to save a part to: the directory and its file name, or a new name when OverwriteExisting is off and the file exists.</summary>
    string SavePath(string dirPath, string fileName)
    {
        Directory.CreateDirectory(dirPath);
        var name = Path.GetFileName(string.IsNullOrEmpty(fileName) ? "attachment.dat" : fileName);
        var path = Path.Combine(dirPath, name);
        for (int n = 1; !OverwriteExisting && File.Exists(path); n++)
            path = Path.Combine(dirPath, Path.GetFileNameWithoutExtension(name) + "_" + n + Path.GetExtension(name));
        return path;
    }

    // ---- related items ----
    MimePart Rel(int i) => i >= 0 && i < Related.Count ? Related[i] : null;

    /// <summary>A related item that the HTML names by file name (Content-Location) rather than by cid:.</summary>
    bool AddRelatedByName(byte[] data, string nameInHtml, string charset = null)
    {
        var p = Part(nameInHtml, data ?? Array.Empty<byte>(), null);
        if (charset != null) p.ContentType.Charset = charset;
        p.ContentDisposition = new ContentDisposition(ContentDisposition.Inline) { FileName = p.FileName };
        p.ContentLocation = new Uri(nameInHtml, UriKind.RelativeOrAbsolute);
        Related.Add(p);
        return true;
    }

    public string AddRelatedBd(string filename, BinData binData) => AddRelatedData(filename, binData.Data);
    public bool AddRelatedBd2(BinData binData, string fileNameInHtml) => AddRelatedByName(binData.Data, fileNameInHtml);
    public void AddRelatedData2(byte[] inData, string fileNameInHtml) => AddRelatedByName(inData, fileNameInHtml);
    public bool AddRelatedFile2(string filenameOnDisk, string filenameInHtml) =>
        File.Exists(filenameOnDisk) ? AddRelatedByName(File.ReadAllBytes(filenameOnDisk), filenameInHtml) : Fail("file not found: " + filenameOnDisk);
    public void AddRelatedString2(string fileNameInHtml, string content, string charset) => AddRelatedByName(Codec.Charset(charset).GetBytes(content ?? ""), fileNameInHtml, charset);
    public string AddRelatedString(string nameInHtml, string str, string charset)
    {
        var cid = AddRelatedData(nameInHtml, Codec.Charset(charset).GetBytes(str ?? ""));
        Related[^1].ContentType.Charset = charset;
        return cid;
    }

    public void AddRelatedHeader(int index, string fieldName, string fieldValue) => On(Related, index, p => p.Headers[fieldName] = fieldValue);
    public bool SetRelatedFilename(int index, string path) => On(Related, index, p => p.FileName = path);
    public string GetRelatedAttr(int index, string fieldName, string attrName) => Rel(index) is { } p ? Attr(p.Headers, fieldName, attrName) : Fail<string>("no related item " + index);
    public string GetRelatedContentLocation(int index) => Rel(index) is { } p ? p.ContentLocation?.OriginalString ?? "" : Fail<string>("no related item " + index);
    public string GetRelatedContentType(int index) => Rel(index) is { } p ? p.ContentType.MimeType : Fail<string>("no related item " + index);
    public string GetRelatedString(int index, string charset) => Rel(index) is { } p ? Codec.Charset(charset).GetString(Decoded(p)) : Fail<string>("no related item " + index);
    public string GetRelatedStringCrLf(int index, string charset) => GetRelatedString(index, charset) is { } s ? CrLf(s) : null;
    public void DropRelatedItem(int index) => On(Related, index, p => Related.Remove(p));
    public void DropRelatedItems() => Related.Clear();
    public bool SaveRelatedItem(int index, string dirPath)
    {
        if (Rel(index) is not { } p) return Fail("no related item " + index);
        File.WriteAllBytes(SavePath(dirPath, p.FileName ?? p.ContentLocation?.OriginalString), Decoded(p));
        return true;
    }

    // ---- attached messages and digests ----
    MessagePart AttMsg(int i) => i >= 0 && i < AttachedMessages.Count ? AttachedMessages[i] : null;
    public string GetAttachedMessageFilename(int index) => AttMsg(index) is { } m ? m.ContentDisposition?.FileName ?? m.ContentType.Name ?? "" : Fail<string>("no attached message " + index);
    public string GetAttachedMessageAttr(int index, string fieldName, string attrName) => AttMsg(index) is { } m ? Attr(m.Headers, fieldName, attrName) : Fail<string>("no attached message " + index);
    public void RemoveAttachedMessage(int idx) { if (AttMsg(idx) is { } m) AttachedMessages.Remove(m); else Fail("no attached message " + idx); }
    public void RemoveAttachedMessages() => AttachedMessages.Clear();
    public Email GetDigest(int index) => index >= 0 && index < Digests.Count ? FromMessage(Digests[index].Message) : Fail<Email>("no digest message " + index);

    // ---- address lists ----
    public void ClearTo() => Msg.To.Clear();
    public void ClearCC() => Msg.Cc.Clear();
    public void ClearBcc() => Msg.Bcc.Clear();
    public bool AddMultipleTo(string commaSeparatedAddresses) => AddList(Msg.To, commaSeparatedAddresses);
    public bool AddMultipleCC(string commaSeparatedAddresses) => AddList(Msg.Cc, commaSeparatedAddresses);
    public bool AddMultipleBcc(string commaSeparatedAddresses) => AddList(Msg.Bcc, commaSeparatedAddresses);
    bool AddList(InternetAddressList list, string addrs)
    {
        if (!InternetAddressList.TryParse(addrs ?? "", out var parsed) || parsed.Count == 0) return Fail("not a list of email addresses: " + addrs);
        list.AddRange(parsed);
        return true;
    }
    public string GetCcName(int index) => Nth(Msg.Cc, index, m => m.Name ?? "");
    public string GetBccName(int index) => Nth(Msg.Bcc, index, m => m.Name ?? "");

    // ---- RFC 2047 encoded words ----
    public string BEncodeBytes(byte[] inData, string charset) => "=?" + charset + "?B?" + Convert.ToBase64String(inData ?? Array.Empty<byte>()) + "?=";
    public string BEncodeString(string str, string charset) => BEncodeBytes(Codec.Charset(charset).GetBytes(str ?? ""), charset);
    public string QEncodeBytes(byte[] inData, string charset) => "=?" + charset + "?Q?" +
        string.Concat((inData ?? Array.Empty<byte>()).Select(b => b == ' ' ? "_" : b > 32 && b < 127 && b != '=' && b != '?' && b != '_' ? ((char)b).ToString() : "=" + b.ToString("X2"))) + "?=";
    public string QEncodeString(string str, string charset) => QEncodeBytes(Codec.Charset(charset).GetBytes(str ?? ""), charset);
}
