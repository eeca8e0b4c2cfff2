// Stand-in for the native library cyviLin-9_5_0: HtmlToText, HTML to plain text through
// HtmlAgilityPack (block elements break lines, links show their URL, optional right margin).
using System.Net;
using System.Text;
using HtmlAgilityPack;

namespace Native.Classes;

public partial class HtmlToText : NObj
{
    public bool DecodeHtmlEntities { get; set; } = true;
    public int RightMargin { get; set; } = 80;
    public bool SuppressLinks { get; set; }

    static readonly HashSet<string> Blocks = new(StringComparer.OrdinalIgnoreCase)
    { "p", "div", "br", "tr", "li", "h1", "h2", "h3", "h4", "h5", "h6", "table", "ul", "ol", "pre", "blockquote", "hr", "title", "dt", "dd" };

    public string ToText(string html)
    {
        var doc = new HtmlDocument();
        doc.LoadHtml(html ?? "");
        var sb = new System.Text.StringBuilder();
        Walk(doc.DocumentNode, sb);
        var lines = sb.ToString().Split('\n').Select(l => System.Text.RegularExpressions.Regex.Replace(l, "[ \t]+", " ").Trim());
        var text = System.Text.RegularExpressions.Regex.Replace(string.Join("\n", lines), "\n{3,}", "\n\n").Trim('\n');
        if (RightMargin > 0) text = string.Join("\n", text.Split('\n').Select(Wrap));
        return text.Replace("\n", "\r\n") + "\r\n";
    }

    void Walk(HtmlNode node, System.Text.StringBuilder sb)
    {
        foreach (var n in node.ChildNodes)
        {
            if (n.NodeType == HtmlNodeType.Comment) continue;
            if (n.NodeType == HtmlNodeType.Text)
            {
                var t = n.InnerText.Replace('\r', ' ').Replace('\n', ' ');
                sb.Append(DecodeHtmlEntities ? WebUtility.HtmlDecode(t).Replace('\u00A0', ' ') : t);
                continue;
            }
            var name = n.Name.ToLowerInvariant();
            if (name is "script" or "style") continue;
            bool block = Blocks.Contains(name);
            if (block) sb.Append('\n');
            if (name == "li") sb.Append("- ");
            Walk(n, sb);
            var href = n.GetAttributeValue("href", "");
            if (name == "a" && !SuppressLinks && href.Length > 0 && href != n.InnerText.Trim()) sb.Append(" <").Append(href).Append('>');
            if (name is "td" or "th") sb.Append(' ');
            if (block && name != "li") sb.Append(name is "p" or "table" or "ul" or "ol" or "title" || name.StartsWith('h') && name.Length == 2 ? "\n\n" : "\n");
        }
    }

    string Wrap(string line)
    {
        if (line.Length <= RightMargin) return line;
        var o = new System.Text.StringBuilder();
        int col = 0;
        foreach (var w in line.Split(' '))
        {
            if (col > 0 && col + 1 + w.Length > RightMargin) { o.Append('\n'); col = 0; }
            else if (col > 0) { o.Append(' '); col++; }
            o.Append(w);
            col += w.Length;
        }
        return o.ToString();
    }

    public string ReadFileToString(string filename, string srcCharset) =>
        File.Exists(filename) ? Codec.Charset(srcCharset).GetString(File.ReadAllBytes(filename)).TrimStart('\uFEFF') : Fail<string>("cannot open " + filename);

    public bool WriteStringToFile(string stringToWrite, string filename, string charset)
    {
        File.WriteAllBytes(filename, Codec.Charset(charset).GetBytes(stringToWrite ?? ""));
        return true;
    }
}
