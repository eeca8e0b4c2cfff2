// Stand-in for the native library cyviLin-9_5_0: Spider, a crawler of one site. Pages are fetched
// through Http (with its proxy, size limit and cache in CacheDir) and parsed with HtmlAgilityPack;
// links on the site are queued, links elsewhere are kept as outbound links, and robots.txt Disallow
// rules for every agent are obeyed. After WindDownCount pages no new links are queued.
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Native.Classes;

public partial class Spider : NObj
{
    public string Domain { get; private set; } = "";
    public bool ChopAtQuery { get; set; }
    public bool AvoidHttps { get; set; }
    public int MaxUrlLen { get; set; } = 300;
    public int ConnectTimeout { get; set; } = 10;
    public int ReadTimeout { get; set; } = 20;
    public string UserAgent { get; set; } = "";
    public string LastUrl { get; private set; } = "";
    public string LastHtml { get; private set; } = "";
    public string LastHtmlTitle { get; private set; } = "";
    public string LastHtmlDescription { get; private set; } = "";
    public string LastHtmlKeywords { get; private set; } = "";
    public string LastModDateStr { get; private set; } = "";
    public bool LastFromCache { get; private set; }
    public string CacheDir { get; set; } = "";
    public bool FetchFromCache { get; set; } = true;
    public bool UpdateCache { get; set; } = true;
    public int MaxResponseSize { get; set; }
    public int WindDownCount { get; set; }
    public string ProxyDomain { get; set; } = "";
    public int ProxyPort { get; set; }
    public string ProxyLogin { get; set; } = "";
    public string ProxyPassword { get; set; } = "";
    public int NumUnspidered => unspidered.Count;
    public int NumSpidered => spidered.Count;
    public int NumFailed => failed.Count;
    public int NumOutboundLinks => outbound.Count;
    public int NumAvoidPatterns => avoid.Count;

    readonly List<string> unspidered = new(), spidered = new(), failed = new(), outbound = new();
    readonly List<string> avoid = new(), mustMatch = new(), avoidOutbound = new();
    readonly HashSet<string> seen = new();
    List<string> disallowed;

    public void Initialize(string domain)
    {
        Domain = domain;
        foreach (var l in new[] { unspidered, spidered, failed, outbound }) l.Clear();
        seen.Clear();
        disallowed = null;
    }

    public void AddAvoidPattern(string pattern) => avoid.Add(pattern);
    public void AddMustMatchPattern(string pattern) => mustMatch.Add(pattern);
    public void AddAvoidOutboundLinkPattern(string pattern) => avoidOutbound.Add(pattern);
    public string GetAvoidPattern(int index) => index >= 0 && index < avoid.Count ? avoid[index] : Fail<string>("no pattern " + index);

    static string At(List<string> l, int i) => i >= 0 && i < l.Count ? l[i] : null;
    public string GetUnspideredUrl(int index) => At(unspidered, index) ?? Fail<string>("no unspidered URL " + index);
    public string GetSpideredUrl(int index) => At(spidered, index) ?? Fail<string>("no spidered URL " + index);
    public string GetFailedUrl(int index) => At(failed, index) ?? Fail<string>("no failed URL " + index);
    public string GetOutboundLink(int index) => At(outbound, index) ?? Fail<string>("no outbound link " + index);
    public void SkipUnspidered(int index) { if (index >= 0 && index < unspidered.Count) unspidered.RemoveAt(index); }
    public void ClearSpideredUrls() => spidered.Clear();
    public void ClearFailedUrls() => failed.Clear();
    public void ClearOutboundLinks() => outbound.Clear();
    public void SleepMs(int numMilliseconds) => Thread.Sleep(numMilliseconds);

    /// <summary>A pattern where '*' stands for any run of characters, matched against the whole URL.</summary>
    static bool Like(string url, string pattern) =>
        Regex.IsMatch(url, "^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);

    public void AddUnspidered(string url)
    {
        var c = CanonicalizeUrl(url);
        if (c != null && seen.Add(c)) unspidered.Add(c);
    }

    public string CanonicalizeUrl(string url)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var u) || u.Scheme is not ("http" or "https")) return Fail<string>("not an http(s) URL: " + url);
        var s = u.GetComponents(UriComponents.SchemeAndServer | UriComponents.PathAndQuery, UriFormat.UriEscaped);
        return ChopAtQuery && s.Contains('?') ? s[..s.IndexOf('?')] : s;
    }

    public string GetUrlDomain(string url) => Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.Host : Fail<string>("not a URL: " + url);

    /// <summary>The registered domain: the last two labels, or three under a country's second level (co.uk).</summary>
    public string GetBaseDomain(string domain)
    {
        var l = domain.ToLowerInvariant().TrimEnd('.').Split('.');
        if (l.Length <= 2 || System.Net.IPAddress.TryParse(domain, out _)) return domain.ToLowerInvariant();
        int n = l[^1].Length == 2 && new[] { "co", "com", "org", "net", "ac", "gov", "edu", "ne", "or", "go" }.Contains(l[^2]) ? 3 : 2;
        return string.Join('.', l[^n..]);
    }

    Http Client()
    {
        var h = new Http
        {
            ClassName = "Http", UserAgent = UserAgent, ConnectTimeout = ConnectTimeout, ReadTimeout = ReadTimeout, MaxResponseSize = (uint)Math.Max(0, MaxResponseSize),
            ProxyDomain = ProxyDomain, ProxyPort = ProxyPort, ProxyLogin = ProxyLogin, ProxyPassword = ProxyPassword,
            FetchFromCache = FetchFromCache, UpdateCache = UpdateCache,
        };
        if (CacheDir.Length > 0) h.AddCacheRoot(CacheDir);
        return h;
    }

    string Site => "http://" + Domain;

    public string FetchRobotsText()
    {
        var http = Client();
        var r = http.QuickGetObj(Site + "/robots.txt");
        if (r == null) return Fail<string>(http.LastErrorText);
        return r.StatusCode == 200 ? r.BodyStr : "";
    }

    /// <summary>The Disallow paths of the "User-agent: *" group of robots.txt.</summary>
    List<string> Disallowed()
    {
        var list = new List<string>();
        bool any = false;
        foreach (var raw in (FetchRobotsText() ?? "").Split('\n'))
        {
            var line = raw.Split('#')[0].Trim();
            int c = line.IndexOf(':');
            if (c < 0) continue;
            var (k, v) = (line[..c].Trim().ToLowerInvariant(), line[(c + 1)..].Trim());
            if (k == "user-agent") any = v == "*";
            else if (k == "disallow" && any && v.Length > 0) list.Add(v);
        }
        return list;
    }

    public bool CrawlNext()
    {
        disallowed ??= Disallowed();
        while (unspidered.Count > 0)
        {
            var url = unspidered[0];
            unspidered.RemoveAt(0);
            var path = new Uri(url).PathAndQuery;
            if (disallowed.Any(d => path.StartsWith(d, StringComparison.Ordinal))) continue;
            if (AbortCheck()) return Fail("aborted by the caller");
            return Crawl(url);
        }
        return Fail("no unspidered URLs remain");
    }

    public bool RecrawlLast() => LastUrl.Length > 0 ? Crawl(LastUrl) : Fail("nothing was crawled yet");

    bool Crawl(string url)
    {
        LastUrl = url;
        var http = Client();
        var r = http.QuickGetObj(url);
        LastFromCache = http.LastFromCache;
        if (r == null || r.StatusCode >= 400)
        {
            failed.Add(url);
            return Fail(r == null ? http.LastErrorText : "status " + r.StatusCode + " for " + url);
        }
        if (!spidered.Contains(url)) spidered.Add(url);
        LastHtml = r.BodyStr;
        LastModDateStr = r.GetHeaderField("Last-Modified") ?? "";
        var doc = new HtmlDocument();
        doc.LoadHtml(LastHtml);
        string Meta(string name) => doc.DocumentNode.SelectSingleNode("//meta[translate(@name,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='" + name + "']")?.GetAttributeValue("content", "") ?? "";
        LastHtmlTitle = HtmlEntity.DeEntitize(doc.DocumentNode.SelectSingleNode("//title")?.InnerText ?? "").Trim();
        LastHtmlDescription = Meta("description");
        LastHtmlKeywords = Meta("keywords");
        var host = Domain.Split(':')[0];
        bool windDown = WindDownCount > 0 && spidered.Count >= WindDownCount;
        foreach (var a in doc.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
        {
            var href = HtmlEntity.DeEntitize(a.GetAttributeValue("href", ""));
            if (!Uri.TryCreate(new Uri(url), href, out var u) || u.Scheme is not ("http" or "https")) continue;
            var link = CanonicalizeUrl(u.ToString());
            if (link == null || link.Length > MaxUrlLen) continue;
            if (u.Host.Equals(host, StringComparison.OrdinalIgnoreCase))
            {
                if (AvoidHttps && u.Scheme == "https" || avoid.Any(p => Like(link, p)) || mustMatch.Count > 0 && !mustMatch.Any(p => Like(link, p))) continue;
                if (!windDown && seen.Add(link)) unspidered.Add(link);
            }
            else if (!avoidOutbound.Any(p => Like(link, p)) && !outbound.Contains(link)) outbound.Add(link);
        }
        return true;
    }
}
