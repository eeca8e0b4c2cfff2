// Stand-in for the native library cyviLin-9_5_0: Charset, converts text and bytes between charsets
// (.NET Encoding with the code-pages provider), detects and verifies charsets, and decodes and
// encodes HTML entities.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Native.Classes;

public partial class Charset : NObj
{
    byte[] errorBytes = Array.Empty<byte>();
    byte[] lastIn = Array.Empty<byte>(), lastOut = Array.Empty<byte>();

    public string FromCharset { get; set; } = "";
    public string ToCharset { get; set; } = "";
    public string AltToCharset { get; set; } = "";
    /// <summary>What to do with a character the target charset lacks: 0 drop it, 1 write the error bytes.</summary>
    public int ErrorAction { get; set; }
    public bool SaveLast { get; set; }
    public string LastInputAsHex => Codec.Encode(lastIn, "hex");
    public string LastOutputAsHex => Codec.Encode(lastOut, "hex");
    public string LastInputAsQP => Codec.Encode(lastIn, "qp");
    public string LastOutputAsQP => Codec.Encode(lastOut, "qp");

    public void SetErrorBytes(byte[] data) => errorBytes = data ?? Array.Empty<byte>();
    public void SetErrorString(string str, string charset) => errorBytes = Codec.Charset(charset).GetBytes(str ?? "");

    static Encoding Strict(string name)
    {
        var e = Codec.Charset(name);
        return Encoding.GetEncoding(e.CodePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
    }

    /// <summary>Text decoded from bytes in a charset, a leading byte-order mark skipped.</summary>
    static string Decode(byte[] data, string charset)
    {
        data ??= Array.Empty<byte>();
        var bom = Codec.Bom(charset);
        int skip = bom.Length > 0 && data.AsSpan().StartsWith(bom) ? bom.Length : 0;
        return Codec.Charset(charset).GetString(data, skip, data.Length - skip);
    }

    /// <summary>Text encoded in a charset; characters it lacks follow ErrorAction.</summary>
    byte[] Encode(string text, string charset)
    {
        var strict = Strict(charset);
        var o = new List<byte>();
        foreach (var r in (text ?? "").EnumerateRunes())
        {
            try { o.AddRange(strict.GetBytes(r.ToString())); }
            catch (EncoderFallbackException) { if (ErrorAction == 1) o.AddRange(errorBytes); }
        }
        return o.ToArray();
    }

    byte[] Convert(byte[] data, Func<string, string> edit = null)
    {
        var text = Decode(data, FromCharset);
        var o = Encode(edit == null ? text : edit(text), ToCharset);
        if (SaveLast) { lastIn = data ?? Array.Empty<byte>(); lastOut = o; }
        return o;
    }

    // ---- convert ----
    public bool ConvertData(byte[] inData, ByteData outData) { outData.Data = Convert(inData); return true; }
    public bool ConvertFromUnicode(string inData, ByteData outData) { outData.Data = Encode(inData, ToCharset); return true; }
    public string ConvertToUnicode(byte[] inData) => Decode(inData, FromCharset);
    public bool ConvertToUtf16(byte[] mbData, ByteData outData) { outData.Data = Encoding.Unicode.GetBytes(Decode(mbData, FromCharset)); return true; }
    public bool ConvertFromUtf16(byte[] uniData, ByteData outData) { outData.Data = Encode(Decode(uniData, "utf-16"), ToCharset); return true; }
    public bool ConvertFile(string inPath, string destPath) => ConvertFileTo(inPath, destPath, true);
    public bool ConvertFileNoPreamble(string inPath, string destPath) => ConvertFileTo(inPath, destPath, false);

    bool ConvertFileTo(string inPath, string destPath, bool preamble)
    {
        if (!File.Exists(inPath)) return Fail("cannot open " + inPath);
        var o = Convert(File.ReadAllBytes(inPath));
        File.WriteAllBytes(destPath, preamble ? Codec.Bom(ToCharset).Concat(o).ToArray() : o);
        return true;
    }

    static readonly Regex MetaCharset = new(@"(<meta\b[^>]*?charset\s*=\s*[""']?)([\w\-:.]+)", RegexOptions.IgnoreCase);

    public bool ConvertHtml(byte[] inData, ByteData outData) { outData.Data = Convert(inData, t => MetaCharset.Replace(t, m => m.Groups[1].Value + ToCharset)); return true; }
    public bool ConvertHtmlFile(string inPath, string destPath)
    {
        if (!File.Exists(inPath)) return Fail("cannot open " + inPath);
        var o = new ByteData();
        ConvertHtml(File.ReadAllBytes(inPath), o);
        File.WriteAllBytes(destPath, o.Data);
        return true;
    }

    public string ReadFileToString(string path, string charset) => File.Exists(path) ? Decode(File.ReadAllBytes(path), charset) : Fail<string>("cannot open " + path);
    public bool WriteStringToFile(string textData, string path, string charset) { File.WriteAllBytes(path, Encode(textData, charset)); return true; }
    public bool ReadFile(string path, ByteData outData) { if (!File.Exists(path)) return Fail("cannot open " + path); outData.Data = File.ReadAllBytes(path); return true; }
    public bool WriteFile(string path, byte[] byteData) { File.WriteAllBytes(path, byteData ?? Array.Empty<byte>()); return true; }

    // ---- detect ----
    public string GetHtmlCharset(byte[] inData)
    {
        var m = MetaCharset.Match(Encoding.Latin1.GetString(inData ?? Array.Empty<byte>()));
        return m.Success ? m.Groups[2].Value : Fail<string>("the HTML declares no charset");
    }
    public string GetHtmlFileCharset(string htmlFilePath) => File.Exists(htmlFilePath) ? GetHtmlCharset(File.ReadAllBytes(htmlFilePath)) : Fail<string>("cannot open " + htmlFilePath);

    public bool VerifyData(string charset, byte[] inData)
    {
        try { Strict(charset).GetString(inData ?? Array.Empty<byte>()); return true; }
        catch (DecoderFallbackException e) { return Fail("the data is not valid " + charset + ": " + e.Message); }
    }
    public bool VerifyFile(string charset, string path) => File.Exists(path) ? VerifyData(charset, File.ReadAllBytes(path)) : Fail("cannot open " + path);

    public int CharsetToCodePage(string charsetName)
    {
        try { return Codec.Charset(charsetName).CodePage; }
        catch (ArgumentException) { Fail("unknown charset " + charsetName); return -1; }
    }
    public string CodePageToCharset(int codePage)
    {
        try { return Encoding.GetEncoding(codePage).WebName; }
        catch (Exception e) when (e is ArgumentException or NotSupportedException) { return Fail<string>("unknown code page " + codePage); }
    }

    // ---- HTML, URL and case ----
    public string HtmlDecodeToStr(string inStr) => WebUtility.HtmlDecode(inStr ?? "");
    public bool HtmlEntityDecode(byte[] inHtml, ByteData outData) { outData.Data = Convert(inHtml, WebUtility.HtmlDecode); return true; }
    public bool HtmlEntityDecodeFile(string inPath, string destPath)
    {
        if (!File.Exists(inPath)) return Fail("cannot open " + inPath);
        File.WriteAllBytes(destPath, Convert(File.ReadAllBytes(inPath), WebUtility.HtmlDecode));
        return true;
    }
    static string Entities(string s, string fmt) =>
        string.Concat((s ?? "").EnumerateRunes().Select(r => r.Value < 128 ? r.ToString() : string.Format(fmt, r.Value)));
    public string EntityEncodeDec(string str) => Entities(str, "&#{0};");
    public string EntityEncodeHex(string str) => Entities(str, "&#x{0:X};");
    public string UrlDecodeStr(string inStr) => Encoding.UTF8.GetString(Codec.Decode(inStr, "url"));
    public string LowerCase(string inStr) => (inStr ?? "").ToLowerInvariant();
    public string UpperCase(string inStr) => (inStr ?? "").ToUpperInvariant();
}
