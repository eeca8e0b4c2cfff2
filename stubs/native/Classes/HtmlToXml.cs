// Stand-in for the native library cyviLin-9_5_0: HtmlToXml, HTML to well-formed XML. HtmlAgilityPack
// parses the HTML; its tree is rebuilt as System.Xml.Linq elements (dropped tags keep their text).
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using HtmlAgilityPack;

namespace Native.Classes;

public partial class HtmlToXml : NObj
{
    static readonly string[] Formatting = { "b", "i", "u", "em", "strong", "font", "small", "big", "tt", "sub", "sup", "strike", "s", "span" };
    readonly HashSet<string> dropped = new(StringComparer.OrdinalIgnoreCase);

    public string Html { get; set; } = "";
    public string XmlCharset { get; set; } = "utf-8";
    /// <summary>&amp;nbsp; becomes: 0 &amp;#160;, 1 a space, 2 nothing.</summary>
    public int Nbsp { get; set; }
    public bool DropCustomTags { get; set; }

    public void DropTagType(string tagName) => dropped.Add(tagName ?? "");
    public void UndropTagType(string tagName) => dropped.Remove(tagName ?? "");
    public void DropTextFormattingTags() => dropped.UnionWith(Formatting);
    public void UndropTextFormattingTags() => dropped.ExceptWith(Formatting);
    public void SetHtmlBytes(byte[] inData) => Html = Encoding.UTF8.GetString(inData ?? Array.Empty<byte>()).TrimStart('\uFEFF');
    public bool SetHtmlFromFile(string filename)
    {
        if (!File.Exists(filename)) return Fail("cannot open " + filename);
        SetHtmlBytes(File.ReadAllBytes(filename));
        return true;
    }

    public string ToXml()
    {
        var doc = new HtmlDocument { OptionFixNestedTags = true };
        doc.LoadHtml(Html ?? "");
        var root = new XElement("root");
        Add(doc.DocumentNode, root);
        // One element at the top (the <html> of a whole page) becomes the root itself.
        var top = root.Nodes().Where(n => n is not XText t || t.Value.Trim().Length > 0).ToList();
        if (top.Count == 1 && top[0] is XElement only) root = only;
        var settings = new XmlWriterSettings { Indent = true, Encoding = Codec.Charset(XmlCharset), OmitXmlDeclaration = true };
        var sb = new System.Text.StringBuilder();
        using (var w = XmlWriter.Create(sb, settings)) root.WriteTo(w);
        return "<?xml version=\"1.0\" encoding=\"" + XmlCharset + "\" ?>\r\n" + sb.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n") + "\r\n";
    }

    static bool Custom(string name) => name.Contains('-') || name.Contains(':');

    void Add(HtmlNode from, XElement to)
    {
        foreach (var n in from.ChildNodes)
        {
            switch (n.NodeType)
            {
                case HtmlNodeType.Text:
                    var raw = n.InnerText;
                    if (n.ParentNode?.Name is "script" or "style") { to.Add(new XCData(raw)); break; }
                    raw = raw.Replace("&nbsp;", Nbsp switch { 1 => " ", 2 => "", _ => "\u00A0" });
                    to.Add(new XText(WebUtility.HtmlDecode(raw)));
                    break;
                case HtmlNodeType.Comment:
                    var c = n.InnerHtml.Replace("<!--", "").Replace("-->", "").Replace("--", "- -");
                    if (!c.StartsWith("DOCTYPE", StringComparison.OrdinalIgnoreCase) && !c.StartsWith("<!")) to.Add(new XComment(c));
                    break;
                case HtmlNodeType.Element:
                    var name = n.Name.ToLowerInvariant();
                    if (dropped.Contains(name) || (DropCustomTags && Custom(name))) { Add(n, to); break; }
                    XElement e;
                    try { e = new XElement(XmlConvert.EncodeLocalName(name.Replace(":", "_"))); }
                    catch (XmlException) { Add(n, to); break; }
                    foreach (var a in n.Attributes)
                    {
                        var an = XmlConvert.EncodeLocalName(a.Name.ToLowerInvariant().Replace(":", "_"));
                        if (an.Length > 0 && e.Attribute(an) == null) e.SetAttributeValue(an, WebUtility.HtmlDecode(a.Value ?? ""));
                    }
                    Add(n, e);
                    to.Add(e);
                    break;
            }
        }
    }

    public bool ConvertFile(string inHtmlPath, string destXmlPath)
    {
        if (!SetHtmlFromFile(inHtmlPath)) return false;
        File.WriteAllBytes(destXmlPath, Codec.Charset(XmlCharset).GetBytes(ToXml()));
        return true;
    }

    public bool ReadFile(string path, ByteData outData) { if (!File.Exists(path)) return Fail("cannot open " + path); outData.Data = File.ReadAllBytes(path); return true; }
    public bool WriteFile(string path, byte[] fileData) { File.WriteAllBytes(path, fileData ?? Array.Empty<byte>()); return true; }
    public string ReadFileToString(string filename, string srcCharset) =>
        File.Exists(filename) ? Codec.Charset(srcCharset).GetString(File.ReadAllBytes(filename)).TrimStart('\uFEFF') : Fail<string>("cannot open " + filename);
    public bool WriteStringToFile(string stringToWrite, string filename, string charset) { File.WriteAllBytes(filename, Codec.Charset(charset).GetBytes(stringToWrite ?? "")); return true; }
}
