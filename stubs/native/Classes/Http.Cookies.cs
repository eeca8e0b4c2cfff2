// Stand-in for the native library cyviLin-9_5_0: Http's cookies as XML, one document per domain:
// <cookies domain="..."><cookie name=".." path=".." domain=".." expires="RFC 1123" secure="yes|no"
// httpOnly="yes|no">value</cookie></cookies>. With CookieDir set to a directory, each domain's cookies
// are kept in <CookieDir>/<domain>.xml: read before a request to it and written when it sets cookies.
using System.Net;
using System.Xml.Linq;

namespace Native.Classes;

public partial class Http : NObj
{
    /// <summary>A directory for the cookies; "" or "memory" keeps them in memory only.</summary>
    public string CookieDir { get; set; } = "";

    string CookieFile(string domain) =>
        CookieDir.Length == 0 || CookieDir.Equals("memory", StringComparison.OrdinalIgnoreCase) ? null
            : Path.Combine(CookieDir, string.Concat(domain.TrimStart('.').Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == ':' ? '_' : c)) + ".xml");

    static bool InDomain(System.Net.Cookie c, string domain)
    {
        string d = c.Domain.TrimStart('.');
        return d.Equals(domain, StringComparison.OrdinalIgnoreCase) || domain.EndsWith("." + d, StringComparison.OrdinalIgnoreCase);
    }

    public string GetCookieXml(string domain) => new XElement("cookies", new XAttribute("domain", domain),
        jar.GetAllCookies().Where(c => !c.Expired && InDomain(c, domain)).Select(c => new XElement("cookie",
            new XAttribute("name", c.Name), new XAttribute("path", c.Path), new XAttribute("domain", c.Domain),
            new XAttribute("expires", c.Expires == System.DateTime.MinValue ? "" : c.Expires.ToUniversalTime().ToString("r")),
            new XAttribute("secure", c.Secure ? "yes" : "no"), new XAttribute("httpOnly", c.HttpOnly ? "yes" : "no"), c.Value))).ToString();

    /// <summary>Adds the cookies of a GetCookieXml document; a domain that does not start with '.' makes a host-only cookie of that host.</summary>
    public bool SetCookieXml(string domain, string cookieXml)
    {
        XElement doc;
        try { doc = XElement.Parse(cookieXml ?? ""); }
        catch (System.Xml.XmlException e) { return Fail("not a cookies XML document: " + e.Message); }
        foreach (var e in doc.Elements("cookie"))
        {
            string d = (string)e.Attribute("domain") ?? domain, path = (string)e.Attribute("path") ?? "/";
            var c = new System.Net.Cookie((string)e.Attribute("name"), e.Value, path)
            {
                Secure = (string)e.Attribute("secure") == "yes", HttpOnly = (string)e.Attribute("httpOnly") == "yes",
            };
            if (System.DateTime.TryParse((string)e.Attribute("expires"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out var exp)) c.Expires = exp;
            if (d.StartsWith('.')) { c.Domain = d; jar.Add(c); }
            else jar.Add(new Uri((c.Secure ? "https://" : "http://") + d + path), c);
        }
        return true;
    }

    void LoadCookies(Uri url)
    {
        if (CookieFile(url.Host) is { } f && File.Exists(f)) SetCookieXml(url.Host, File.ReadAllText(f));
    }

    void SaveCookieDir(string host)
    {
        if (CookieFile(host) is not { } f) return;
        Directory.CreateDirectory(CookieDir);
        File.WriteAllText(f, GetCookieXml(host));
    }
}
