using System.Text;
using System.Xml.Linq;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class DataTextTests
{
    static string TempDir()
    {
        var d = Path.Combine(Path.GetTempPath(), "sec-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void DateTime_sets_adjusts_reads_back_and_compares()
    {
        const string rfc = "Tue, 15 Nov 1994 08:12:31 GMT";
        var expect = DateTimeOffset.Parse(rfc, System.Globalization.CultureInfo.InvariantCulture);
        var dt = new CkDateTime();
        Assert.True(dt.SetFromRfc822(rfc));
        Assert.Equal(expect.ToUnixTimeSeconds(), dt.GetAsUnixTime64(false));
        Assert.True(dt.AddDays(1));
        Assert.True(dt.AddSeconds(30));
        var later = expect.AddDays(1).AddSeconds(30);
        Assert.Equal(later.ToString("yyyy-MM-ddTHH:mm:ssZ"), dt.GetAsTimestamp(false));
        Assert.Equal(later.UtcDateTime.ToString("r"), dt.GetAsRfc822(false));
        Assert.Equal(later.UtcTicks, dt.GetAsDateTimeTicks(false));

        var ts = new CkDateTime();
        Assert.True(ts.SetFromTimestamp("2020-02-29T23:00:00+02:00"));
        Assert.Equal("2020-02-29 21:00", ts.GetAsIso8601("YYYY-MM-DD hh:mm", false));
        Assert.Equal((int)(later - DateTimeOffset.Parse("2020-02-29T21:00:00Z")).TotalSeconds, dt.DiffSeconds(ts));

        DtObj parts = ts.GetDtObj(false);
        Assert.Equal((2020, 2, 29, 21, 0, 0, true), (parts.Year, parts.Month, parts.Day, parts.Hour, parts.Minute, parts.Second, parts.Utc));
        parts.Year = 2024;
        var fromParts = new CkDateTime();
        Assert.True(fromParts.SetFromDtObj(parts));
        Assert.Equal(new DateTimeOffset(2024, 2, 29, 21, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds(), fromParts.GetAsUnixTime64(false));
        var copy = new DtObj();
        copy.DeSerialize(parts.Serialize());
        Assert.Equal(2024, copy.Year);

        var back = new CkDateTime();
        back.DeSerialize(dt.Serialize());
        Assert.Equal(0, back.DiffSeconds(dt));
        Assert.True(back.SetFromUnixTime64(false, 86400));
        Assert.Equal("1970-01-02T00:00:00Z", back.GetAsTimestamp(false));

        var now = new CkDateTime();
        now.SetFromCurrentSystemTime();
        now.AddSeconds(120);
        Assert.True(now.ExpiresWithin(5, "minutes"));
        Assert.False(now.ExpiresWithin(1, "minute"));
        Assert.True(dt.OlderThan(10, "days"));
        Assert.False(now.OlderThan(1, "seconds"));

        Assert.False(new CkDateTime().SetFromRfc822("not a date"));
        Assert.False(new CkDateTime().SetFromTimestamp("2020-13-45"));
        parts.Month = 13;
        Assert.False(new CkDateTime().SetFromDtObj(parts));
    }

    [Fact]
    public void Json_reads_by_path_builds_edits_and_emits()
    {
        var json = new JsonObject();
        Assert.True(json.Load("{\"name\":\"box\",\"n\":7,\"ok\":true,\"items\":[{\"id\":\"a1\",\"tags\":[\"x\",\"y\"]},{\"id\":\"b2\",\"price\":\"4.5\"}]}"));
        Assert.Equal("box", json.StringOf("name"));
        Assert.Equal(7, json.IntOf("n"));
        Assert.True(json.BoolOf("ok"));
        Assert.Equal("y", json.StringOf("items[0].tags[1]"));
        json.I = 1;
        Assert.Equal("b2", json.StringOf("items[i].id"));
        Assert.Equal(2, json.SizeOfArray("items"));
        Assert.True(json.HasMember("items[1].price"));
        Assert.False(json.HasMember("items[2]"));
        Assert.Null(json.ObjectOf("nothing"));
        Assert.Equal("4.5", json.FindRecordString("items", "id", "B*", false, "price"));
        Assert.Null(json.FindRecord("items", "id", "B*", true));

        // Edits through a child object show in the parent.
        JsonObject first = json.ObjectOf("items[0]");
        Assert.True(first.AppendInt("qty", 3));
        JsonArray tags = json.ArrayOf("items[0].tags");
        Assert.True(tags.AddStringAt(0, "w"));
        Assert.True(tags.DeleteAt(2));
        Assert.True(json.UpdateString("meta.owner[0].name", "ann"));
        Assert.True(json.Delete("ok"));
        Assert.Equal("{\"name\":\"box\",\"n\":7,\"items\":[{\"id\":\"a1\",\"tags\":[\"w\",\"x\"],\"qty\":3},{\"id\":\"b2\",\"price\":\"4.5\"}],\"meta\":{\"owner\":[{\"name\":\"ann\"}]}}", json.Emit());
        json.EmitCompact = false;
        var pretty = json.Emit();
        Assert.Contains("\r\n", pretty);
        using (var doc = System.Text.Json.JsonDocument.Parse(pretty))
            Assert.Equal("ann", doc.RootElement.GetProperty("meta").GetProperty("owner")[0].GetProperty("name").GetString());

        var built = new JsonObject();
        built.AppendString("s", "é\"q");
        var arr = built.AppendArray("list");
        arr.AddIntAt(-1, 1);
        arr.AddObjectAt(-1);
        Assert.True(arr.ObjectAt(1).AppendBool("b", false));
        var table = new StringTable();
        table.Append("p");
        table.Append("q");
        Assert.True(built.AppendStringArray("st", table));
        Assert.Equal("{\"s\":\"é\\\"q\",\"list\":[1,{\"b\":false}],\"st\":[\"p\",\"q\"]}", built.Emit());
        var sb = new Chilkat.StringBuilder();
        Assert.True(built.EmitSb(sb));
        var again = new JsonObject();
        Assert.True(again.LoadSb(sb));
        Assert.Equal(4, again.JsonTypeOf("list"));
        Assert.Equal(1, again.TypeAt(0));

        // Malformed text and indexes past the end fail.
        Assert.False(again.Load("{\"a\": [1, 2}"));
        Assert.False(again.Load("[1,2]"));
        Assert.Null(built.StringAt(9));
        Assert.False(built.LastMethodSuccess);
        Assert.Contains("out of range", built.LastErrorText);
        var ja = new JsonArray();
        Assert.False(ja.Load("[1,"));
        Assert.True(ja.Load("[\"a\", 2, null, true]"));
        Assert.Equal(4, ja.Size);
        Assert.True(ja.IsNullAt(2));
        Assert.Equal(2, ja.IntAt(1));
        Assert.Null(ja.StringAt(4));
        Assert.False(ja.SetIntAt(4, 1));
        Assert.Equal("[\"a\",2,null,true]", ja.Emit());
    }

    [Fact]
    public void Csv_loads_reads_edits_sorts_and_saves()
    {
        var dir = TempDir();
        var path = Path.Combine(dir, "in.csv");
        File.WriteAllText(path, "name,city,note\r\nbob,Oslo,\"says \"\"hi\"\", twice\"\r\nann,\"Rio\",\"two\nlines\"\r\n");
        var csv = new Csv { HasColumnNames = true };
        Assert.True(csv.LoadFile(path));
        Assert.Equal((2, 3), (csv.NumRows, csv.NumColumns));
        Assert.Equal("city", csv.GetColumnName(1));
        Assert.Equal("says \"hi\", twice", csv.GetCell(0, 2));
        Assert.Equal("two\nlines", csv.GetCellByName(1, "note"));
        Assert.Equal(2, csv.GetIndex("note"));
        Assert.True(csv.RowMatches(1, "R?o", true));
        Assert.False(csv.RowMatches(1, "rio", true));

        Assert.True(csv.SortByColumn("name", true, false));
        Assert.Equal("ann", csv.GetCell(0, 0));
        Assert.True(csv.SetCellByName(0, "city", "Lima"));
        Assert.True(csv.SetCell(2, 0, "cy"));
        Assert.True(csv.DeleteColumnByName("note"));
        Assert.Equal("name,city\r\nann,Lima\r\nbob,Oslo\r\ncy\r\n", csv.SaveToString());
        Assert.True(csv.DeleteRow(2));

        csv.Delimiter = ";";
        var outPath = Path.Combine(dir, "out.csv");
        Assert.True(csv.SaveFile2(outPath, "iso-8859-1"));
        var back = new Csv { HasColumnNames = true, Delimiter = ";" };
        Assert.True(back.LoadFile2(outPath, "iso-8859-1"));
        Assert.Equal("Oslo", back.GetCellByName(1, "city"));

        // Errors: an unclosed quote, a cell past the end, a column that is not there.
        Assert.False(back.LoadFromString("a;b\r\n1;\"open\r\n"));
        Assert.Null(back.GetCell(5, 0));
        Assert.False(back.LastMethodSuccess);
        Assert.False(back.DeleteColumnByName("zzz"));
        Assert.False(back.LoadFile(Path.Combine(dir, "missing.csv")));
    }

    [Fact]
    public void Charset_converts_detects_verifies_and_decodes_entities()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        const string text = "Grüße € ok";
        var cs = new Charset { FromCharset = "utf-8", ToCharset = "windows-1252" };
        var w1252 = cs.ConvertData(Encoding.UTF8.GetBytes(text));
        Assert.Equal(Encoding.GetEncoding(1252).GetBytes(text), w1252);
        cs.FromCharset = "windows-1252";
        cs.ToCharset = "iso-8859-1";
        // The euro sign has no place in iso-8859-1: it is dropped.
        Assert.Equal(Encoding.Latin1.GetBytes("Grüße  ok"), cs.ConvertData(w1252));
        Assert.Equal(text, cs.ConvertToUnicode(w1252));
        cs.ToCharset = "utf-16be";
        Assert.Equal(Encoding.BigEndianUnicode.GetBytes(text), cs.ConvertFromUnicode(text));

        var dir = TempDir();
        string inPath = Path.Combine(dir, "a.txt"), outPath = Path.Combine(dir, "b.txt");
        File.WriteAllBytes(inPath, w1252);
        cs.ToCharset = "utf-8";
        Assert.True(cs.ConvertFile(inPath, outPath));
        Assert.Equal(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(text)).ToArray(), File.ReadAllBytes(outPath));
        Assert.Equal(text, cs.ReadFileToString(outPath, "utf-8"));

        var html = Encoding.ASCII.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=ISO-8859-2\"></head></html>");
        Assert.Equal("ISO-8859-2", cs.GetHtmlCharset(html));
        Assert.Null(cs.GetHtmlCharset(Encoding.ASCII.GetBytes("<p>none</p>")));
        Assert.True(cs.VerifyData("utf-8", Encoding.UTF8.GetBytes(text)));
        Assert.False(cs.VerifyData("utf-8", new byte[] { 0x41, 0xC3, 0x28 }));
        Assert.Equal(1252, cs.CharsetToCodePage("windows-1252"));
        Assert.Equal("iso-8859-2", cs.CodePageToCharset(28592));
        Assert.Equal(-1, cs.CharsetToCodePage("no-such-charset"));

        Assert.Equal("<a> & é ©", cs.HtmlDecodeToStr("&lt;a&gt; &amp; &#233; &copy;"));
        Assert.Equal("caf&#233; &#8364;", cs.EntityEncodeDec("café €"));
        Assert.Equal("caf&#xE9;", cs.EntityEncodeHex("café"));
        Assert.Equal("a b/é", cs.UrlDecodeStr("a+b%2F%C3%A9"));
        cs.FromCharset = "utf-8";
        cs.ToCharset = "utf-8";
        Assert.Equal(Encoding.UTF8.GetBytes("x < y"), cs.HtmlEntityDecode(Encoding.UTF8.GetBytes("x &lt; y")));
    }

    [Fact]
    public void Html_becomes_text_and_well_formed_xml()
    {
        const string html = "<html><head><title>T</title><style>p{}</style></head><body><h1>Head</h1><p>Hello &amp; <b>bold</b> world</p>"
            + "<ul><li>one</li><li>two</li></ul><script>var x = 1;</script><p><a href=\"http://h/x\">site</a></p></body></html>";
        var h2t = new HtmlToText();
        var text = h2t.ToText(html);
        Assert.Contains("Head", text);
        Assert.Contains("Hello & bold world", text);
        Assert.Contains("- one\r\n- two", text);
        Assert.Contains("site <http://h/x>", text);
        Assert.DoesNotContain("var x", text);
        Assert.DoesNotContain("p{}", text);
        h2t.SuppressLinks = true;
        Assert.DoesNotContain("http://h/x", h2t.ToText(html));

        var dir = TempDir();
        var txtPath = Path.Combine(dir, "t.txt");
        Assert.True(h2t.WriteStringToFile("é text", txtPath, "utf-8"));
        Assert.Equal("é text", h2t.ReadFileToString(txtPath, "utf-8"));

        var h2x = new HtmlToXml { Html = "<div class=a id=b><p>one<br>two &nbsp;<b>three</b><p>x & y<img src=i.png></div>" };
        var doc = XDocument.Parse(h2x.ToXml());
        Assert.Equal("div", doc.Root.Name.LocalName);
        Assert.Equal("a", (string)doc.Root.Attribute("class"));
        Assert.Equal(2, doc.Root.Elements("p").Count());
        Assert.Equal("three", doc.Descendants("b").Single().Value);
        Assert.Contains("x & y", doc.Root.Value);
        h2x.DropTagType("b");
        var dropped = XDocument.Parse(h2x.ToXml());
        Assert.Empty(dropped.Descendants("b"));
        Assert.Contains("three", dropped.Root.Value);

        var htmlPath = Path.Combine(dir, "in.html");
        var xmlPath = Path.Combine(dir, "out.xml");
        File.WriteAllText(htmlPath, html);
        Assert.True(h2x.ConvertFile(htmlPath, xmlPath));
        var fromFile = XDocument.Load(xmlPath);
        Assert.Equal("html", fromFile.Root.Name.LocalName);
        Assert.Equal("Head", fromFile.Descendants("h1").Single().Value);
        Assert.False(h2x.ConvertFile(Path.Combine(dir, "missing.html"), xmlPath));
    }

    [Fact]
    public void Log_nests_contexts_and_saves()
    {
        var log = new Log();
        log.Clear("App");
        log.EnterContext("load");
        log.LogInfo("starting");
        log.LogData("file", "a.txt");
        log.LogInt("count", 3);
        log.LogDataHex("bytes", new byte[] { 1, 171 });
        log.LogDataMax("long", "abcdefgh", 3);
        log.LogError("bad thing");
        log.LeaveContext();
        log.LogDataBase64("b64", Encoding.ASCII.GetBytes("hi"));
        const string expect = "App:\n  load:\n    starting\n    file: a.txt\n    count: 3\n    bytes: 01AB\n    long: abc...\n    Error: bad thing\n  --load\n  b64: aGk=\n--App\n";
        Assert.Equal(expect, log.LastErrorText);
        var path = Path.Combine(TempDir(), "log.txt");
        Assert.True(log.SaveLastError(path));
        Assert.Equal(expect, File.ReadAllText(path));
        log.EnterContext("open");
        Assert.EndsWith("  open:\n  --open\n--App\n", log.LastErrorText);
    }

    [Fact]
    public void Url_splits_parts_and_DirTree_walks_a_tree()
    {
        var url = new Url();
        Assert.True(url.ParseUrl("https://us%40er:p%3Aw@Example.com:8443/a/b%20c?x=1&y=2#top"));
        Assert.Equal(("example.com", 8443, true, "dns"), (url.Host, url.Port, url.Ssl, url.HostType));
        Assert.Equal(("/a/b c", "x=1&y=2", "/a/b%20c?x=1&y=2", "top"), (url.Path, url.Query, url.PathWithQueryParams, url.Frag));
        Assert.Equal(("us@er", "p:w"), (url.Login, url.Password));
        Assert.True(url.ParseUrl("http://[::1]/"));
        Assert.Equal(("::1", 80, false, "ipv6"), (url.Host, url.Port, url.Ssl, url.HostType));
        Assert.False(url.ParseUrl("http://"));

        var dir = TempDir();
        Directory.CreateDirectory(Path.Combine(dir, "sub", "deep"));
        File.WriteAllBytes(Path.Combine(dir, "a.bin"), new byte[10]);
        File.WriteAllBytes(Path.Combine(dir, "sub", "deep", "b.bin"), new byte[1234]);
        var tree = new DirTree { BaseDir = dir, Recurse = true };
        Assert.True(tree.BeginIterate());
        var seen = new Dictionary<string, (bool, long)>();
        while (!tree.DoneIterating)
        {
            Assert.Equal(Path.Combine(dir, tree.RelativePath), tree.FullPath);
            seen[tree.RelativePath] = (tree.IsDirectory, tree.FileSize64);
            tree.AdvancePosition();
        }
        var expect = Directory.EnumerateFileSystemEntries(dir, "*", SearchOption.AllDirectories)
            .ToDictionary(p => Path.GetRelativePath(dir, p), p => (Directory.Exists(p), Directory.Exists(p) ? 0L : new FileInfo(p).Length));
        Assert.Equal(expect.OrderBy(k => k.Key), seen.OrderBy(k => k.Key));
        tree.Recurse = false;
        Assert.True(tree.BeginIterate());
        int top = 0;
        for (; !tree.DoneIterating; tree.AdvancePosition()) top++;
        Assert.Equal(2, top);
        tree.BaseDir = Path.Combine(dir, "none");
        Assert.False(tree.BeginIterate());
    }

    [Fact]
    public void Server_sent_events_parse_into_fields()
    {
        const string block = ": keep-alive\r\nevent: update\r\nid: 42\r\nretry: 3000\r\ndata: line1\r\ndata:line2\r\n\r\n";
        var a = new ServerSentEvent();
        Assert.True(a.LoadEvent(block));
        Assert.Equal(("update", "line1\nline2", "42", 3000), (a.EventName, a.Data, a.LastEventId, a.Retry));
        var b = new ServerSideEvent();
        Assert.True(b.LoadEvent("data: {\"x\":1}\n"));
        Assert.Equal(("", "{\"x\":1}", "", 0), (b.EventName, b.Data, b.LastEventId, b.Retry));
        Assert.False(a.LoadEvent(": only a comment\n"));
        Assert.False(b.LoadEvent(""));
    }

    [Fact]
    public void Cache_saves_fetches_expires_and_deletes()
    {
        var root = TempDir();
        var cache = new Cache();
        cache.AddRoot(root);
        cache.Level = 1;
        var data = Encoding.UTF8.GetBytes("payload é");
        var future = DateTime.UtcNow.AddDays(2).ToString("r");
        Assert.True(cache.SaveToCacheStr("http://h/a", future, "\"e1\"", data));
        Assert.True(cache.IsCached("http://h/a"));
        Assert.Equal(data, cache.FetchFromCache("http://h/a"));
        Assert.Equal(("\"e1\"", "http://h/a", false), (cache.LastEtagFetched, cache.LastKeyFetched, cache.LastHitExpired));
        Assert.StartsWith(root, cache.GetFilename("http://h/a"));
        Assert.True(File.Exists(cache.GetFilename("http://h/a")));
        CkDateTime exp = cache.GetExpirationDt("http://h/a");
        Assert.Equal(DateTimeOffset.Parse(future).ToUnixTimeSeconds(), exp.GetAsUnixTime64(false));

        var past = new CkDateTime();
        past.SetFromCurrentSystemTime();
        past.AddDays(-1);
        Assert.True(cache.SaveTextDt("k2", past, "e2", "old text"));
        Assert.Equal("old text", cache.FetchText("k2"));
        Assert.True(cache.LastHitExpired);
        Assert.True(cache.SaveTextNoExpire("k3", "e3", "keep"));
        Assert.Equal(1, cache.DeleteAllExpired());
        Assert.False(cache.IsCached("k2"));
        Assert.True(cache.UpdateExpirationStr("k3", past.GetAsRfc822(false)));
        Assert.Equal(1, cache.DeleteAllExpired());
        Assert.True(cache.DeleteFromCache("http://h/a"));
        Assert.Null(cache.FetchText("http://h/a"));
        Assert.False(cache.LastMethodSuccess);
        Assert.False(cache.DeleteFromCache("http://h/a"));
        Assert.False(cache.SaveToCacheStr("k4", "not a date", "e", data));
        Assert.False(new Cache().SaveTextNoExpire("k", "e", "no root"));
    }
}
