// Stand-in for the native library cyviLin-9_5_0: Mht's web settings (login and NTLM domain, HTTP or
// SOCKS proxy, timeouts, certificate check, the response cache) handed to the Http that fetches the
// page and its resources; style sheets and the debug HTML added to every page; RestoreDefaults.
using System.Reflection;
using HtmlAgilityPack;

namespace Native.Classes;

public partial class Mht : NObj
{
    readonly List<string> cacheRoots = new(), styleSheets = new();

    public string WebSiteLoginDomain { get; set; } = "";
    public bool NtlmAuth { get; set; }
    public int ReadTimeout { get; set; } = 10000;
    public bool RequireSslCertVerify { get; set; }
    /// <summary>An HTTP proxy as "host:port".</summary>
    public string Proxy { get; set; } = "";
    public string ProxyLogin { get; set; } = "";
    public string ProxyPassword { get; set; } = "";
    public string SocksHostname { get; set; } = "";
    public int SocksPort { get; set; } = 1080;
    public string SocksUsername { get; set; } = "";
    public string SocksPassword { get; set; } = "";
    public int SocksVersion { get; set; }
    public bool FetchFromCache { get; set; }
    public bool UpdateCache { get; set; }
    public bool IgnoreNoCache { get; set; }
    public bool IgnoreMustRevalidate { get; set; }
    public int NumCacheLevels { get; set; }
    public int NumCacheRoots => cacheRoots.Count;

    public void AddCacheRoot(string dir) => cacheRoots.Add(dir);
    public string GetCacheRoot(int index) => index >= 0 && index < cacheRoots.Count ? cacheRoots[index] : Fail<string>("no cache root " + index);
    public void AddExternalStyleSheet(string url) => styleSheets.Add(url);

    Http Web()
    {
        var h = new Http
        {
            ClassName = "Http", ConnectTimeout = Seconds(ConnectTimeout), ReadTimeout = Seconds(ReadTimeout), RequireSslCertVerify = RequireSslCertVerify,
            Login = WebSiteLogin, Password = WebSitePassword, LoginDomain = WebSiteLoginDomain, BasicAuth = !NtlmAuth, NtlmAuth = NtlmAuth,
            ProxyDomain = Proxy, ProxyLogin = ProxyLogin, ProxyPassword = ProxyPassword,
            SocksHostname = SocksHostname, SocksPort = SocksPort, SocksUsername = SocksUsername, SocksPassword = SocksPassword, SocksVersion = SocksVersion,
            FetchFromCache = FetchFromCache, UpdateCache = UpdateCache, IgnoreNoCache = IgnoreNoCache, IgnoreMustRevalidate = IgnoreMustRevalidate, NumCacheLevels = NumCacheLevels,
        };
        foreach (var r in cacheRoots) h.AddCacheRoot(r);
        foreach (var kv in customHeaders) h.SetRequestHeader(kv.Key, kv.Value);
        return h;
    }

    static int Seconds(int ms) => ms > 0 ? (ms + 999) / 1000 : 0;

    /// <summary>The page's head element, made when it has none.</summary>
    static HtmlNode Head(HtmlDocument doc)
    {
        var head = doc.DocumentNode.SelectSingleNode("//head");
        if (head != null) return head;
        head = doc.CreateElement("head");
        var html = doc.DocumentNode.SelectSingleNode("//html");
        if (html != null) html.PrependChild(head); else doc.DocumentNode.PrependChild(head);
        return head;
    }

    /// <summary>DebugHtmlBefore and DebugHtmlAfter, as written, at the start and the end of the page's head.</summary>
    void AddDebugHtml(HtmlDocument doc)
    {
        if (DebugHtmlBefore.Length > 0) Head(doc).PrependChild(doc.CreateTextNode(DebugHtmlBefore));
        if (DebugHtmlAfter.Length > 0) Head(doc).AppendChild(doc.CreateTextNode(DebugHtmlAfter));
    }

    /// <summary>A &lt;link rel="stylesheet"&gt; in the page's head for each AddExternalStyleSheet URL.</summary>
    void AddStyleSheets(HtmlDocument doc)
    {
        if (styleSheets.Count == 0) return;
        var head = Head(doc);
        foreach (var url in styleSheets)
        {
            var link = doc.CreateElement("link");
            link.SetAttributeValue("rel", "stylesheet");
            link.SetAttributeValue("type", "text/css");
            link.SetAttributeValue("href", url);
            head.AppendChild(link);
        }
    }

    /// <summary>Every setting back to its default; the lists (excluded images, custom headers, cache roots, style sheets) emptied.</summary>
    public void RestoreDefaults()
    {
        var fresh = new Mht();
        foreach (var p in typeof(Mht).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(p => p.CanWrite))
            p.SetValue(this, p.GetValue(fresh));
        excluded.Clear();
        customHeaders.Clear();
        cacheRoots.Clear();
        styleSheets.Clear();
        Bag.Clear();
    }
}
