// Stand-in for the native library cyviLin-9_5_0: Mht, which loads an HTML page (URL, local file or
// string), fetches the images, style sheets and scripts it references (the Http stand-in, so its
// login, NTLM, proxy and cache settings apply, or the local disk), and packs them with MimeKit into
// an MHT web archive or an EML (cid: references); it also unpacks an MHT into an HTML file plus a
// parts directory. The HTML is read with HtmlAgilityPack.
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using MimeKit;
using MimeKit.Utils;

namespace Native.Classes;

public partial class Mht : NObj
{
    readonly List<Regex> excluded = new();
    readonly Dictionary<string, string> customHeaders = new(StringComparer.OrdinalIgnoreCase);

    public string BaseUrl { get; set; } = "";
    public bool EmbedImages { get; set; } = true;
    public bool UseCids { get; set; }
    public bool NoScripts { get; set; }
    public string WebSiteLogin { get; set; } = "";
    public string WebSitePassword { get; set; } = "";
    /// <summary>Milliseconds, as ReadTimeout (the Http that fetches takes whole seconds).</summary>
    public int ConnectTimeout { get; set; } = 10000;
    public bool UnpackUseRelPaths { get; set; } = true;
    public bool UnpackDirect { get; set; }
    /// <summary>Only resources on the local disk or a loopback host (127.0.0.1, ::1, localhost) are embedded; others keep their absolute URL.</summary>
    public bool EmbedLocalOnly { get; set; }
    /// <summary>cid-referenced parts carry Content-Disposition: inline.</summary>
    public bool UseInline { get; set; } = true;
    /// <summary>Embedded parts name their file (the disposition's filename, else the Content-Type's name).</summary>
    public bool UseFilename { get; set; } = true;
    /// <summary>Scripts a page references are embedded (else they keep their absolute URL).</summary>
    public bool PreferMHTScripts { get; set; } = true;
    /// <summary>Scripts and CSS (style elements and style sheet links) are cleaned from the page.</summary>
    public bool DebugTagCleaning { get; set; }
    /// <summary>HTML put in the page's head right after its opening tag.</summary>
    public string DebugHtmlBefore { get; set; } = "";
    /// <summary>HTML put in the page's head right before its closing tag.</summary>
    public string DebugHtmlAfter { get; set; } = "";

    public void ExcludeImagesMatching(string pattern) =>
        excluded.Add(new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
    public void AddCustomHeader(string name, string value) => customHeaders[name] = value;
    public void RemoveCustomHeader(string name) => customHeaders.Remove(name);
    public void ClearCustomHeaders() => customHeaders.Clear();

    static bool IsWeb(string s) => s.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || s.StartsWith("https://", StringComparison.OrdinalIgnoreCase);

    /// <summary>The bytes and content type at an http(s) or file URI.</summary>
    (byte[] data, string type) Load(Uri uri)
    {
        if (uri.IsFile) return (File.ReadAllBytes(uri.LocalPath), MimeTypes.GetMimeType(uri.LocalPath));
        var http = Web();
        var resp = http.Send(new HttpRequestMessage(HttpMethod.Get, uri)) ?? throw new IOException(http.LastErrorText);
        if (resp.StatusCode is < 200 or >= 300) throw new IOException("GET " + uri + " answered " + resp.StatusCode + " " + resp.StatusText);
        return (resp.Data, (resp.GetHeaderField("Content-Type") ?? "").Split(';')[0].Trim() is { Length: > 0 } t ? t : MimeTypes.GetMimeType(uri.AbsolutePath));
    }

    static bool StyleSheet(HtmlNode link) => link.GetAttributeValue("rel", "").Contains("stylesheet", StringComparison.OrdinalIgnoreCase);

    Uri Source(string urlOrFile) => IsWeb(urlOrFile) || urlOrFile.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(urlOrFile) : new Uri(Path.GetFullPath(urlOrFile));

    /// <summary>Builds the archive: the page as the root of a multipart/related with its resources.</summary>
    MimeMessage Pack(string html, Uri baseUri, bool eml)
    {
        if (BaseUrl.Length > 0) baseUri = new Uri(BaseUrl);
        var doc = new HtmlDocument();
        doc.LoadHtml(html);
        AddStyleSheets(doc);
        // NoScripts drops the scripts; DebugTagCleaning drops them and the CSS.
        foreach (var n in doc.DocumentNode.SelectNodes("//script|//style|//link")?.ToList() ?? new())
            if (n.Name == "script" ? NoScripts || DebugTagCleaning : DebugTagCleaning && (n.Name == "style" || StyleSheet(n))) n.Remove();
        var related = new MultipartRelated();
        var root = new TextPart("html");
        related.Add(root);
        var done = new Dictionary<string, string>();
        var refs = (doc.DocumentNode.SelectNodes("//img[@src]|//input[@src]|//script[@src]") ?? Enumerable.Empty<HtmlNode>()).Select(n => (n, "src"))
            .Concat((doc.DocumentNode.SelectNodes("//link[@href]") ?? Enumerable.Empty<HtmlNode>()).Where(StyleSheet).Select(n => (n, "href")))
            .Concat((doc.DocumentNode.SelectNodes("//*[@background]") ?? Enumerable.Empty<HtmlNode>()).Select(n => (n, "background"))).ToList();
        for (int i = 0; i < refs.Count; i++)
        {
            var (node, attr) = refs[i];
            if (PercentDone(100 * i / refs.Count)) throw new OperationCanceledException("aborted by the caller");
            var value = HtmlEntity.DeEntitize(node.GetAttributeValue(attr, ""));
            if (value.StartsWith("data:") || value.StartsWith("cid:") || !Uri.TryCreate(baseUri, value, out var abs)) continue;
            bool image = node.Name is "img" or "input" || attr == "background";
            if (image && (!EmbedImages || excluded.Any(r => r.IsMatch(value) || r.IsMatch(abs.AbsoluteUri)))
                || EmbedLocalOnly && !(abs.IsFile || abs.IsLoopback) || node.Name == "script" && !PreferMHTScripts)
            {
                node.SetAttributeValue(attr, abs.AbsoluteUri);
                continue;
            }
            if (!done.TryGetValue(abs.AbsoluteUri, out var reference))
            {
                byte[] data;
                string type;
                try { (data, type) = Load(abs); }
                catch (Exception e) when (e is IOException or HttpRequestException or UnauthorizedAccessException or TaskCanceledException)
                {
                    // A resource that can't be had keeps its absolute address; the page is still packed.
                    ProgressInfo("missing", abs.AbsoluteUri + ": " + e.Message);
                    node.SetAttributeValue(attr, abs.AbsoluteUri);
                    continue;
                }
                var part = new MimePart(type) { Content = new MimeContent(new MemoryStream(data)), ContentTransferEncoding = ContentEncoding.Base64 };
                if (UseFilename) part.ContentType.Name = Path.GetFileName(abs.LocalPath);
                if (eml || UseCids)
                {
                    part.ContentId = MimeUtils.GenerateMessageId();
                    if (UseInline) part.ContentDisposition = new ContentDisposition(ContentDisposition.Inline) { FileName = UseFilename ? Path.GetFileName(abs.LocalPath) : null };
                    reference = "cid:" + part.ContentId;
                }
                else
                {
                    part.ContentLocation = abs;
                    reference = abs.AbsoluteUri;
                }
                related.Add(part);
                done[abs.AbsoluteUri] = reference;
                ProgressInfo("embedded", abs.AbsoluteUri);
            }
            node.SetAttributeValue(attr, reference);
        }
        AddDebugHtml(doc);
        root.Text = doc.DocumentNode.OuterHtml;
        if (!eml) root.ContentLocation = baseUri;
        related.ContentType.Parameters["type"] = "text/html";
        var msg = new MimeMessage { Body = related, Subject = HtmlEntity.DeEntitize(doc.DocumentNode.SelectSingleNode("//title")?.InnerText ?? "").Trim(), Date = DateTimeOffset.Now };
        if (!eml) msg.From.Add(new MailboxAddress("Saved by Mht", "mht@localhost"));
        return msg;
    }

    static string Text(MimeMessage m)
    {
        using var ms = new MemoryStream();
        m.WriteTo(Email.Crlf, ms);
        return System.Text.Encoding.UTF8.GetString(ms.ToArray());
    }

    string Get(string urlOrFile, bool eml)
    {
        var uri = Source(urlOrFile);
        var (data, _) = Load(uri);
        return Text(Pack(System.Text.Encoding.UTF8.GetString(StringArray.StripBom(data)), uri, eml));
    }

    Uri HereUri() => new(Directory.GetCurrentDirectory().TrimEnd('/') + "/");

    public string GetMHT(string url_or_htmlFilepath) => Get(url_or_htmlFilepath, false);
    public string GetEML(string url_or_htmlFilepath) => Get(url_or_htmlFilepath, true);
    public string HtmlToMHT(string htmlText) => Text(Pack(htmlText ?? "", HereUri(), false));
    public string HtmlToEML(string htmlText) => Text(Pack(htmlText ?? "", HereUri(), true));

    public bool GetAndSaveMHT(string url_or_htmlFilepath, string mhtPath) { File.WriteAllText(mhtPath, GetMHT(url_or_htmlFilepath)); return true; }
    public bool GetAndSaveEML(string url_or_htmlFilepath, string emlPath) { File.WriteAllText(emlPath, GetEML(url_or_htmlFilepath)); return true; }
    public bool HtmlToMHTFile(string html, string mhtFilename) { File.WriteAllText(mhtFilename, HtmlToMHT(html)); return true; }
    public bool HtmlToEMLFile(string html, string emlFilename) { File.WriteAllText(emlFilename, HtmlToEML(html)); return true; }

    public bool GetAndZipMHT(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename) => Zip(GetMHT(url_or_htmlFilepath), zipEntryFilename, zipFilename);
    public bool GetAndZipEML(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename) => Zip(GetEML(url_or_htmlFilepath), zipEntryFilename, zipFilename);

    static bool Zip(string text, string entryName, string zipFilename)
    {
        bool update = File.Exists(zipFilename);
        using var zip = System.IO.Compression.ZipFile.Open(zipFilename, update ? System.IO.Compression.ZipArchiveMode.Update : System.IO.Compression.ZipArchiveMode.Create);
        if (update) zip.GetEntry(entryName)?.Delete();
        using var w = new StreamWriter(zip.CreateEntry(entryName).Open());
        w.Write(text);
        return true;
    }

    public bool UnpackMHT(string mhtFilename, string unpackDir, string htmlFilename, string partsSubDir) =>
        File.Exists(mhtFilename) ? UnpackMHTString(File.ReadAllText(mhtFilename), unpackDir, htmlFilename, partsSubDir) : Fail("file not found: " + mhtFilename);

    /// <summary>Writes the root HTML and every other part, pointing the HTML's references at the files.</summary>
    public bool UnpackMHTString(string mhtString, string unpackDir, string htmlFilename, string partsSubDir)
    {
        var m = Email.Parse(System.Text.Encoding.UTF8.GetBytes(mhtString ?? ""), out var why);
        if (m == null) return Fail(why);
        var parts = m.BodyParts.OfType<MimePart>().ToList();
        var root = (m.Body as MultipartRelated)?.Root as TextPart ?? parts.OfType<TextPart>().FirstOrDefault(t => t.IsHtml);
        if (root == null) return Fail("the MHT has no HTML part");
        var html = root.Text;
        var partsDir = UnpackDirect ? unpackDir : Path.Combine(unpackDir, partsSubDir ?? "");
        Directory.CreateDirectory(partsDir);
        int n = 0;
        foreach (var p in parts.Where(p => p != root))
        {
            var name = Path.GetFileName(p.FileName ?? p.ContentLocation?.LocalPath ?? "");
            if (string.IsNullOrEmpty(name)) name = "part" + ++n + (MimeTypes.TryGetExtension(p.ContentType.MimeType, out var ext) ? ext : "");
            var path = Path.Combine(partsDir, name);
            using (var f = File.Create(path)) p.Content.DecodeTo(f);
            var link = UnpackUseRelPaths ? Path.GetRelativePath(unpackDir, path).Replace('\\', '/') : path;
            if (p.ContentLocation != null) html = html.Replace(p.ContentLocation.OriginalString, link);
            if (p.ContentId != null) html = html.Replace("cid:" + p.ContentId, link);
        }
        File.WriteAllText(Path.Combine(unpackDir, htmlFilename), html);
        return true;
    }
}
