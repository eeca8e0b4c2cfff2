// Stand-in for the native library cyviLin-9_5_0: HttpResponse, the reply an Http call returns:
// status line, header fields, body bytes and the cookies the server set.
using System.Text;

namespace Native.Classes;

public partial class HttpResponse : NObj
{
    public int StatusCode { get; set; }
    public string StatusText { get; set; } = "";
    public List<KeyValuePair<string, string>> Fields = new();
    public byte[] Data = Array.Empty<byte>();
    public List<System.Net.Cookie> Cookies = new();
    public string FinalRedirectUrl { get; set; } = "";
    public string Domain { get; set; } = "";

    public string StatusLine => "HTTP/1.1 " + StatusCode + " " + StatusText;
    public string Header => string.Concat(Fields.Select(f => f.Key + ": " + f.Value + "\r\n"));
    public int NumHeaderFields => Fields.Count;
    public uint ContentLength => uint.TryParse(GetHeaderField("Content-Length"), out var n) ? n : (uint)Data.Length;
    public string DateStr => GetHeaderField("Date") ?? "";
    public string Charset => GetHeaderFieldAttr("Content-Type", "charset") ?? "";
    public string BodyStr => (Charset.Length > 0 ? Codec.Charset(Charset) : Encoding.UTF8).GetString(Data);
    public string BodyQP => Codec.Encode(Data, "qp");
    public string FullMime => Header + "\r\n" + BodyStr;
    public int NumCookies => Cookies.Count;

    public bool GetBody(ByteData outData) { outData.Data = Data.ToArray(); return true; }
    public bool GetBodyBd(BinData binData) { binData.Data = Data.ToArray(); return true; }
    public bool GetBodySb(StringBuilder sb) { sb.Text.Clear().Append(BodyStr); return true; }

    public string GetHeaderField(string fieldName) =>
        Fields.Where(f => f.Key.Equals(fieldName, StringComparison.OrdinalIgnoreCase)).Select(f => f.Value).FirstOrDefault();

    /// <summary>An attribute of a header field such as Content-Type's charset: name=value after a ';'.</summary>
    public string GetHeaderFieldAttr(string fieldName, string attrName)
    {
        var v = GetHeaderField(fieldName);
        if (v == null) return null;
        foreach (var part in v.Split(';').Skip(1))
        {
            int eq = part.IndexOf('=');
            if (eq > 0 && part[..eq].Trim().Equals(attrName, StringComparison.OrdinalIgnoreCase)) return part[(eq + 1)..].Trim().Trim('"');
        }
        return null;
    }

    public string GetHeaderName(int index) => index >= 0 && index < Fields.Count ? Fields[index].Key : Fail<string>("no header field " + index);
    public string GetHeaderValue(int index) => index >= 0 && index < Fields.Count ? Fields[index].Value : Fail<string>("no header field " + index);

    System.Net.Cookie Cookie(int i) => i >= 0 && i < Cookies.Count ? Cookies[i] : null;
    public string GetCookieName(int index) => Cookie(index)?.Name ?? Fail<string>("no cookie " + index);
    public string GetCookieValue(int index) => Cookie(index)?.Value ?? Fail<string>("no cookie " + index);
    public string GetCookieDomain(int index) => Cookie(index)?.Domain ?? Fail<string>("no cookie " + index);
    public string GetCookiePath(int index) => Cookie(index)?.Path ?? Fail<string>("no cookie " + index);
    public string GetCookieExpiresStr(int index) =>
        Cookie(index) is { } c ? (c.Expires == System.DateTime.MinValue ? "" : c.Expires.ToUniversalTime().ToString("r")) : Fail<string>("no cookie " + index);

    public bool SaveBodyBinary(string path) { File.WriteAllBytes(path, Data); return true; }

    public bool SaveBodyText(bool bCrlf, string path)
    {
        var s = BodyStr.Replace("\r\n", "\n");
        File.WriteAllText(path, bCrlf ? s.Replace("\n", "\r\n") : s);
        return true;
    }

    /// <summary>The decoded value of one parameter of a url-encoded string.</summary>
    public string UrlEncParamValue(string encodedParamString, string paramName)
    {
        foreach (var p in encodedParamString.Split('&'))
        {
            var kv = p.Split('=', 2);
            if (Uri.UnescapeDataString(kv[0].Replace('+', ' ')) == paramName) return kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
        }
        return Fail<string>("no parameter " + paramName);
    }
}
