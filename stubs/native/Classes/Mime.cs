// Stand-in for the native library cyviLin-9_5_0: Mime, one MIME entity (single part or multipart)
// built, parsed and walked with MimeKit. A part returned by GetPart stays tied to its parent, so
// changing it changes the whole message.
using System.Text;
using MimeKit;

namespace Native.Classes;

public partial class Mime : NObj
{
    public MimeEntity Ent = new TextPart("plain") { Text = "" };
    public Multipart Parent;

    /// <summary>A parsed entity, or null and why: no header section, or a multipart without a boundary.</summary>
    public static MimeEntity Parse(byte[] mime, out string why)
    {
        why = null;
        try
        {
            var e = MimeEntity.Load(new MemoryStream(mime));
            if (e is Multipart && string.IsNullOrEmpty(e.ContentType.Boundary)) { why = "malformed MIME: a multipart without a boundary"; return null; }
            return e;
        }
        catch (Exception x) when (x is FormatException or ParseException)
        {
            why = "malformed MIME: " + x.Message;
            return null;
        }
    }

    /// <summary>Puts e in place of the current entity, keeping the headers that are not about content.</summary>
    void Replace(MimeEntity e)
    {
        foreach (var h in Ent.Headers)
            if (!h.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase)) e.Headers.Add(h.Field, h.Value);
        if (Parent != null) Parent[Parent.IndexOf(Ent)] = e;
        Ent = e;
    }

    public string ContentType
    {
        get => Ent.ContentType.MimeType;
        set
        {
            var ct = MimeKit.ContentType.Parse(value);
            if (ct.MediaType.Equals("multipart", StringComparison.OrdinalIgnoreCase) != Ent is Multipart)
                Replace(ct.MediaType.Equals("multipart", StringComparison.OrdinalIgnoreCase) ? new Multipart(ct.MediaSubtype) : new MimePart(ct));
            else { Ent.ContentType.MediaType = ct.MediaType; Ent.ContentType.MediaSubtype = ct.MediaSubtype; }
        }
    }

    public string Charset { get => Ent.ContentType.Charset ?? ""; set => Ent.ContentType.Charset = value; }
    public string Boundary { get => Ent.ContentType.Boundary ?? ""; set => Ent.ContentType.Boundary = value; }
    public string Name { get => Ent.ContentType.Name ?? ""; set => Ent.ContentType.Name = value; }
    public string Filename { get => Ent.ContentDisposition?.FileName ?? ""; set => (Ent.ContentDisposition ??= new ContentDisposition()).FileName = value; }
    public string Disposition { get => Ent.ContentDisposition?.Disposition ?? ""; set => (Ent.ContentDisposition ??= new ContentDisposition()).Disposition = value; }
    public string Encoding
    {
        get => Ent is MimePart p && p.ContentTransferEncoding != ContentEncoding.Default ? Ent.Headers[HeaderId.ContentTransferEncoding]?.Trim() ?? "" : "";
        set { if (Ent is MimePart p && MimeKit.Utils.MimeUtils.TryParse(value, out ContentEncoding enc)) p.ContentTransferEncoding = enc; }
    }
    public int NumParts => Ent is Multipart mp ? mp.Count : 0;
    public int NumHeaderFields => Ent.Headers.Count;

    bool NewMultipart(string sub)
    {
        Replace(sub == "related" ? new MultipartRelated() : new Multipart(sub));
        if (Parent == null && !Ent.Headers.Contains(HeaderId.MimeVersion)) Ent.Headers.Insert(0, new Header(HeaderId.MimeVersion, "1.0"));
        return true;
    }

    public bool NewMultipartMixed() => NewMultipart("mixed");
    public bool NewMultipartAlternative() => NewMultipart("alternative");
    public bool NewMultipartRelated() => NewMultipart("related");

    public bool NewMessageRfc822(Mime mimeObject)
    {
        Replace(new MessagePart { Message = MimeMessage.Load(new MemoryStream(mimeObject.Bytes())) });
        return true;
    }

    bool SetText(string sub, string s)
    {
        var t = new TextPart(sub);
        t.SetText(Ent.ContentType.Charset ?? "utf-8", s ?? "");
        t.ContentTransferEncoding = (s ?? "").Any(c => c > 127) ? ContentEncoding.QuotedPrintable : ContentEncoding.SevenBit;
        Replace(t);
        return true;
    }

    public bool SetBodyFromPlainText(string str) => SetText("plain", str);
    public bool SetBodyFromHtml(string str) => SetText("html", str);
    public bool SetBodyFromXml(string str) => SetText("xml", str);
    public void SetBody(string str) => SetText(Ent is TextPart t ? t.ContentType.MediaSubtype : "plain", str);

    bool SetBinary(byte[] data, ContentType ct)
    {
        Replace(new MimePart(ct) { Content = new MimeContent(new MemoryStream(data)), ContentTransferEncoding = ContentEncoding.Base64 });
        return true;
    }

    public bool SetBodyFromBinary(byte[] binData) =>
        SetBinary(binData ?? Array.Empty<byte>(), Ent is Multipart || Ent is TextPart ? new ContentType("application", "octet-stream") : Ent.ContentType);

    public bool SetBodyFromEncoded(string encoding, string str) => SetBinary(Codec.Decode(str, encoding), Ent is Multipart ? new ContentType("application", "octet-stream") : Ent.ContentType);

    public bool SetBodyFromFile(string fileName)
    {
        if (!File.Exists(fileName)) return Fail("file not found: " + fileName);
        SetBinary(File.ReadAllBytes(fileName), MimeKit.ContentType.Parse(MimeTypes.GetMimeType(fileName)));
        Ent.ContentType.Name = Path.GetFileName(fileName);
        return true;
    }

    public bool AppendPart(Mime mime)
    {
        if (Ent is not Multipart mp) return Fail("AppendPart needs a multipart entity; this one is " + Ent.ContentType.MimeType);
        mp.Add(Parse(mime.Bytes(), out _));
        return true;
    }

    public bool AppendPartFromFile(string filename)
    {
        if (Ent is not Multipart mp) return Fail("AppendPartFromFile needs a multipart entity");
        if (!File.Exists(filename)) return Fail("file not found: " + filename);
        mp.Add(new MimePart(MimeTypes.GetMimeType(filename))
        {
            Content = new MimeContent(new MemoryStream(File.ReadAllBytes(filename))),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = Path.GetFileName(filename),
        });
        return true;
    }

    public Mime GetPart(int index) =>
        Ent is Multipart mp && index >= 0 && index < mp.Count ? new Mime { ClassName = "Mime", Ent = mp[index], Parent = mp } : Fail<Mime>("no part " + index + " (NumParts is " + NumParts + ")");

    public bool RemovePart(int index)
    {
        if (Ent is not Multipart mp || index < 0 || index >= mp.Count) return Fail("no part " + index);
        mp.RemoveAt(index);
        return true;
    }

    public bool AddHeaderField(string name, string value) { Ent.Headers.Add(name, value); return true; }
    public bool SetHeaderField(string name, string value)
    {
        if (string.IsNullOrEmpty(value)) Ent.Headers.RemoveAll(name);
        else if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) ContentType = value;
        else Ent.Headers[name] = value;
        return true;
    }
    public void RemoveHeaderField(string fieldName, bool bAllOccurrences)
    {
        if (bAllOccurrences) Ent.Headers.RemoveAll(fieldName); else Ent.Headers.Remove(fieldName);
    }
    public string GetHeaderField(string fieldName) => Ent.Headers[fieldName] is { } v ? v.Trim() : Fail<string>("no header field " + fieldName);
    public string GetHeaderFieldName(int index) => index >= 0 && index < Ent.Headers.Count ? Ent.Headers[index].Field : Fail<string>("no header field " + index);
    public string GetHeaderFieldValue(int index) => index >= 0 && index < Ent.Headers.Count ? Ent.Headers[index].Value.Trim() : Fail<string>("no header field " + index);

    public string GetHeaderFieldAttribute(string name, string attrName)
    {
        if (Ent.Headers[name] == null) return Fail<string>("no header field " + name);
        var a = Email.Attr(Ent.Headers, name, attrName);
        return a.Length > 0 ? a : Fail<string>("no attribute " + attrName + " in " + name);
    }

    byte[] Body()
    {
        if (Ent is not MimePart p || p.Content == null) return Array.Empty<byte>();
        using var ms = new MemoryStream();
        p.Content.DecodeTo(ms);
        return ms.ToArray();
    }

    public string GetBodyDecoded() => Ent is TextPart t ? t.Text : System.Text.Encoding.UTF8.GetString(Body());
    public bool GetBodyBinary(ByteData outData) { outData.Data = Body(); return true; }
    public bool GetBodyBd(BinData binDat) { binDat.Data = Body(); return true; }

    public string GetBodyEncoded()
    {
        if (Ent is not MimePart p || p.Content == null) return "";
        using var ms = new MemoryStream();
        using (var filtered = new MimeKit.IO.FilteredStream(ms))
        {
            filtered.Add(MimeKit.IO.Filters.EncoderFilter.Create(p.ContentTransferEncoding));
            p.Content.DecodeTo(filtered);
            filtered.Flush();
        }
        return System.Text.Encoding.ASCII.GetString(ms.ToArray());
    }

    public bool SaveBody(string filename)
    {
        File.WriteAllBytes(filename, Body());
        return true;
    }

    public StringArray ExtractPartsToFiles(string dirPath)
    {
        Directory.CreateDirectory(dirPath);
        var paths = new StringArray { ClassName = "StringArray" };
        foreach (var p in (Ent is Multipart mp ? mp.Where(_ => true) : new[] { Ent }).SelectMany(Leaves))
        {
            if (p is not MimePart part || part.FileName == null) continue;
            var path = Path.Combine(dirPath, Path.GetFileName(part.FileName));
            using (var f = File.Create(path)) part.Content?.DecodeTo(f);
            paths.Append(path);
        }
        return paths;
    }

    static IEnumerable<MimeEntity> Leaves(MimeEntity e) => e is Multipart mp ? mp.SelectMany(Leaves) : new[] { e };

    public byte[] Bytes()
    {
        using var ms = new MemoryStream();
        Ent.WriteTo(Email.Crlf, ms);
        return ms.ToArray();
    }

    public string GetMime() => System.Text.Encoding.UTF8.GetString(Bytes());
    public bool GetMimeBytes(ByteData outData) { outData.Data = Bytes(); return true; }
    public bool GetMimeBd(BinData bindat) { bindat.Data = Bytes(); return true; }
    public bool GetMimeSb(StringBuilder sb) { sb.Text.Append(GetMime()); return true; }
    public bool SaveMime(string filename) { File.WriteAllBytes(filename, Bytes()); return true; }

    public string GetEntireHead()
    {
        var s = GetMime();
        int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        return i < 0 ? s : s[..i];
    }

    public string GetEntireBody()
    {
        var s = GetMime();
        int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        return i < 0 ? "" : s[(i + 4)..];
    }

    public bool LoadMimeBytes(byte[] binData)
    {
        var e = Parse(binData ?? Array.Empty<byte>(), out var why);
        if (e == null) return Fail(why);
        Ent = e;
        Parent = null;
        return true;
    }

    public bool LoadMime(string mimeMsg) => LoadMimeBytes(System.Text.Encoding.UTF8.GetBytes(mimeMsg ?? ""));
    public bool LoadMimeFile(string fileName) => File.Exists(fileName) ? LoadMimeBytes(File.ReadAllBytes(fileName)) : Fail("file not found: " + fileName);
    public bool LoadMimeBd(BinData bindat) => LoadMimeBytes(bindat.Data);
    public bool LoadMimeSb(StringBuilder sb) => LoadMime(sb.Text.ToString());

    public bool IsMultipart() => Ent is Multipart;
    public bool IsMultipartMixed() => Ent.ContentType.IsMimeType("multipart", "mixed");
    public bool IsMultipartAlternative() => Ent.ContentType.IsMimeType("multipart", "alternative");
    public bool IsMultipartRelated() => Ent.ContentType.IsMimeType("multipart", "related");
    public bool IsPlainText() => Ent.ContentType.IsMimeType("text", "plain");
    public bool IsHtml() => Ent.ContentType.IsMimeType("text", "html");
    public bool IsXml() => Ent.ContentType.MimeType.EndsWith("xml", StringComparison.OrdinalIgnoreCase);
    public bool IsText() => Ent.ContentType.IsMimeType("text", "*");
    public bool IsImage() => Ent.ContentType.IsMimeType("image", "*");
    public bool IsAudio() => Ent.ContentType.IsMimeType("audio", "*");
    public bool IsVideo() => Ent.ContentType.IsMimeType("video", "*");
    public bool IsApplicationData() => Ent.ContentType.IsMimeType("application", "*");
    public bool IsAttachment() => Ent is MimePart { IsAttachment: true };
}
