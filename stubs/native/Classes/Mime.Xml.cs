// Stand-in for the native library cyviLin-9_5_0: Mime as XML and as a tree of content types, and
// the whole-entity conversions (to multipart/alternative or mixed, 8-bit parts to 7-bit encodings,
// Content-Length, URL-encoded body, an ASN.1 body as XML). MimeKit carries the parts; the XML is
// System.Xml.Linq: <mime> with <header name="...">value</header> elements, then either the nested
// <mime> parts of a multipart or the <body> as it travels (its transfer encoding).
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MimeKit;

namespace Native.Classes;

public partial class Mime
{
    public string CurrentDateTime => MimeKit.Utils.DateUtils.FormatDate(DateTimeOffset.Now);

    static XElement ToXml(MimeEntity e)
    {
        var x = new XElement("mime", e.Headers.Select(h => new XElement("header", new XAttribute("name", h.Field),
            Regex.Replace(System.Text.Encoding.UTF8.GetString(h.RawValue), @"\r?\n(?=[ \t])", "").Trim())));
        if (e is Multipart mp) x.Add(mp.Select(ToXml));
        else
        {
            using var ms = new MemoryStream();
            e.WriteTo(Email.Crlf, ms, true);
            x.Add(new XElement("body", System.Text.Encoding.UTF8.GetString(ms.ToArray())));
        }
        return x;
    }

    /// <summary>The MIME text that an XML element describes (the inverse of ToXml).</summary>
    static string FromXml(XElement x)
    {
        var sb = new System.Text.StringBuilder();
        foreach (var h in x.Elements("header")) sb.Append((string)h.Attribute("name")).Append(": ").Append(h.Value).Append("\r\n");
        sb.Append("\r\n");
        var parts = x.Elements("mime").ToList();
        if (parts.Count == 0) return sb.Append(Regex.Replace(x.Element("body")?.Value ?? "", "\r?\n", "\r\n")).ToString();
        var ct = x.Elements("header").FirstOrDefault(h => ((string)h.Attribute("name")).Equals("Content-Type", StringComparison.OrdinalIgnoreCase));
        var boundary = ct != null && MimeKit.ContentType.TryParse(ct.Value, out var t) ? t.Boundary : null;
        if (string.IsNullOrEmpty(boundary)) throw new FormatException("a <mime> with parts has no Content-Type boundary");
        foreach (var p in parts) sb.Append("--").Append(boundary).Append("\r\n").Append(FromXml(p)).Append("\r\n");
        return sb.Append("--").Append(boundary).Append("--\r\n").ToString();
    }

    /// <summary>The XML of a 7-bit copy, so that every body is text that XML can hold.</summary>
    public string GetXml()
    {
        var copy = MimeEntity.Load(new MemoryStream(Bytes()));
        copy.Prepare(EncodingConstraint.SevenBit);
        return ToXml(copy).ToString();
    }

    public bool SaveXml(string filename) { File.WriteAllText(filename, GetXml()); return true; }
    public bool LoadXmlFile(string fileName) => File.Exists(fileName) ? LoadXml(File.ReadAllText(fileName)) : Fail("file not found: " + fileName);
    public bool LoadXml(string xml)
    {
        XElement x;
        try { x = XElement.Parse(xml ?? ""); }
        catch (System.Xml.XmlException e) { return Fail("not XML: " + e.Message); }
        return x.Name == "mime" ? LoadMime(FromXml(x)) : Fail("not MIME XML: the root is <" + x.Name + ">");
    }

    static XElement Tree(MimeEntity e) => new("mime", new XAttribute("contentType", e.ContentType.MimeType),
        e is Multipart mp ? mp.Select(Tree) : e is MessagePart { Message.Body: { } inner } ? new[] { Tree(inner) } : null);

    /// <summary>The tree of content types: "xml", or "text" (one line a part, indented four spaces a level).</summary>
    public string GetStructure(string fmt)
    {
        var tree = Tree(Ent);
        return (fmt ?? "").ToLowerInvariant() switch
        {
            "xml" => tree.ToString(),
            "text" or "" => string.Concat(tree.DescendantsAndSelf().Select(x => new string(' ', 4 * x.Ancestors().Count()) + (string)x.Attribute("contentType") + "\r\n")),
            _ => Fail<string>("unknown structure format " + fmt + " (text or xml)"),
        };
    }

    public bool ConvertToMultipartAlt() => Ent.ContentType.IsMimeType("multipart", "alternative") || Wrap(c => new MultipartAlternative { c });
    public bool ConvertToMultipartMixed() => Ent.ContentType.IsMimeType("multipart", "mixed") || Wrap(c => new Multipart("mixed") { c });

    /// <summary>Gives every 8bit or binary part a 7-bit encoding (quoted-printable or base64).</summary>
    public void Convert8Bit() => Ent.Prepare(EncodingConstraint.SevenBit);

    /// <summary>Adds to every leaf part a Content-Length header: the size of its body as it travels.</summary>
    public void AddContentLength()
    {
        foreach (var p in Leaves(Ent))
        {
            using var ms = new MemoryStream();
            p.WriteTo(Email.Crlf, ms, true);
            p.Headers["Content-Length"] = ms.Length.ToString();
        }
    }

    /// <summary>Replaces the body by its URL encoding (RFC 3986 unreserved characters kept, the rest %XX of its bytes in charset).</summary>
    public void UrlEncodeBody(string charset)
    {
        if (Ent is not MimePart p) { Fail("UrlEncodeBody needs a single-part entity"); return; }
        var text = Ent is TextPart t ? t.Text : System.Text.Encoding.UTF8.GetString(Body());
        var encoded = string.Concat(Codec.Charset(charset).GetBytes(text).Select(b =>
            char.IsAsciiLetterOrDigit((char)b) || "-._~".Contains((char)b) ? ((char)b).ToString() : "%" + b.ToString("X2")));
        p.Content = new MimeContent(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(encoded)));
        p.ContentTransferEncoding = ContentEncoding.SevenBit;
    }

    /// <summary>The body read as DER and shown as the XML of its ASN.1 (as Asn.AsnToXml).</summary>
    public string AsnBodyToXml()
    {
        var a = new Asn();
        return a.LoadBinary(Body()) ? a.AsnToXml() : Fail<string>(a.LastErrorText);
    }
}
