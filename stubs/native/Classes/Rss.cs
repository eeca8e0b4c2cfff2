// Stand-in for the native library cyviLin-9_5_0: Rss, an RSS 2.0 document, or one channel, item or
// image of it, read and edited with System.Xml.Linq; DownloadRss fetches the feed through Http.
using System.Globalization;
using System.Xml.Linq;

namespace Native.Classes;

public partial class Rss : NObj
{
    XElement el;

    public int NumChannels => el?.Elements("channel").Count() ?? 0;
    public int NumItems => el?.Elements("item").Count() ?? 0;

    static Rss Wrap(XElement e) => e == null ? null : new Rss { ClassName = "Rss", el = e };

    public void NewRss() => el = new XElement("rss", new XAttribute("version", "2.0"));

    public bool LoadRssString(string rssString)
    {
        var root = XDocument.Parse(rssString).Root;
        if (root == null || root.Name.LocalName != "rss") return Fail("the document is not RSS (its root is " + root?.Name.LocalName + ")");
        el = root;
        return true;
    }

    public bool LoadRssFile(string filePath) => File.Exists(filePath) ? LoadRssString(File.ReadAllText(filePath)) : Fail("file not found: " + filePath);

    public bool DownloadRss(string url)
    {
        var http = new Http { ClassName = "Http" };
        var s = http.QuickGetStr(url);
        return s == null ? Fail(http.LastErrorText) : LoadRssString(s);
    }

    /// <summary>The name of a tag, with a prefix such as "dc:" resolved against the document.</summary>
    XName Name(string tag)
    {
        int c = tag.IndexOf(':');
        if (c < 0) return tag;
        var ns = el.GetNamespaceOfPrefix(tag[..c]);
        return ns == null ? tag[(c + 1)..] : ns + tag[(c + 1)..];
    }

    XElement Child(string tag, int index = 0) => el?.Elements(Name(tag)).ElementAtOrDefault(index);

    XElement Ensure(string tag)
    {
        var e = Child(tag);
        if (e == null) el.Add(e = new XElement(Name(tag)));
        return e;
    }

    public Rss GetChannel(int index) => Wrap(Child("channel", index)) ?? Fail<Rss>("no channel " + index);
    public Rss GetItem(int index) => Wrap(Child("item", index)) ?? Fail<Rss>("no item " + index);
    public Rss GetImage() => Wrap(Child("image")) ?? Fail<Rss>("no image");
    public Rss AddNewChannel() { var e = new XElement("channel"); el.Add(e); return Wrap(e); }
    public Rss AddNewItem() { var e = new XElement("item"); el.Add(e); return Wrap(e); }
    public Rss AddNewImage() { var e = new XElement("image"); el.Add(e); return Wrap(e); }

    public string GetString(string tag) => Child(tag)?.Value ?? Fail<string>("no " + tag);
    public string MGetString(string tag, int index) => Child(tag, index)?.Value ?? Fail<string>("no " + tag + " " + index);
    public int GetInt(string tag) => int.TryParse(Child(tag)?.Value.Trim(), out var v) ? v : -1;
    public int GetCount(string tag) => el?.Elements(Name(tag)).Count() ?? 0;
    public string GetAttr(string tag, string attrName) => MGetAttr(tag, 0, attrName);
    public string MGetAttr(string tag, int index, string attrName) => Child(tag, index)?.Attribute(attrName)?.Value ?? Fail<string>("no " + attrName + " on " + tag);

    /// <summary>The date of a tag, normalized to RFC 822 form in GMT.</summary>
    public string GetDateStr(string tag)
    {
        var s = Child(tag)?.Value.Trim();
        if (s == null) return Fail<string>("no " + tag);
        // RFC 822 zone names that DateTimeOffset does not read.
        foreach (var (z, o) in new[] { ("GMT", "+0000"), ("UT", "+0000"), ("EST", "-0500"), ("EDT", "-0400"), ("CST", "-0600"), ("CDT", "-0500"), ("MST", "-0700"), ("MDT", "-0600"), ("PST", "-0800"), ("PDT", "-0700") })
            if (s.EndsWith(" " + z)) { s = s[..^z.Length] + o; break; }
        return DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d)
            ? d.UtcDateTime.ToString("r", CultureInfo.InvariantCulture) : Fail<string>("not a date: " + s);
    }

    public void SetString(string tag, string value) => Ensure(tag).Value = value ?? "";
    public void SetInt(string tag, int value) => SetString(tag, value.ToString(CultureInfo.InvariantCulture));
    public void SetDateNow(string tag) => SetString(tag, System.DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture));
    public void SetDateStr(string tag, string dateTimeStr) => SetString(tag, dateTimeStr);
    public void SetAttr(string tag, string attrName, string value) => Ensure(tag).SetAttributeValue(attrName, value);
    public void Remove(string tag) => el?.Elements(Name(tag)).Remove();

    public bool MSetString(string tag, int idx, string value)
    {
        var e = Child(tag, idx);
        if (e == null) return Fail("no " + tag + " " + idx);
        e.Value = value ?? "";
        return true;
    }

    public bool MSetAttr(string tag, int idx, string attrName, string value)
    {
        var e = Child(tag, idx);
        if (e == null) return Fail("no " + tag + " " + idx);
        e.SetAttributeValue(attrName, value);
        return true;
    }

    public string ToXmlString() => el == null ? Fail<string>("no RSS document: call NewRss or load one")
        : el.Parent == null ? "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + el : el.ToString();
}
