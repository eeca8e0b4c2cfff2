// Stand-in for the native library cyviLin-9_5_0: StringBuilder, a text buffer with search, replace,
// Nth-field access, encodings and text files.
using System.Text;
using System.Text.RegularExpressions;

namespace Native.Classes;

public partial class StringBuilder : NObj
{
    public System.Text.StringBuilder Text = new();

    public int Length => Text.Length;

    public int IntValue
    {
        get => int.TryParse(Text.ToString().Trim(), out var v) ? v : 0;
        set => Text.Clear().Append(value);
    }

    public bool Append(string value) { Text.Append(value); return true; }
    public bool AppendInt(int value) { Text.Append(value); return true; }
    public bool AppendInt64(long value) { Text.Append(value); return true; }
    public bool AppendLine(string value, bool crlf) { Text.Append(value).Append(crlf ? "\r\n" : "\n"); return true; }
    public bool AppendSb(StringBuilder sb) { Text.Append(sb.Text); return true; }
    public bool AppendEncoded(byte[] binaryData, string encoding) { Text.Append(Codec.Encode(binaryData, encoding)); return true; }

    public bool AppendBd(BinData binData, string charset, int offset, int numBytes)
    {
        var d = binData.Data;
        if (offset < 0 || offset > d.Length) return Fail("offset " + offset + " is past the data");
        int n = numBytes <= 0 ? d.Length - offset : Math.Min(numBytes, d.Length - offset);
        Text.Append(Codec.IsEncoding(charset) ? Codec.Encode(d[offset..(offset + n)], charset) : Codec.Charset(charset).GetString(d, offset, n));
        return true;
    }

    public void Clear() => Text.Clear();
    /// <summary>
    /// In this stub this only empties the buffer, exactly like Clear; the library's SecureClear
    /// also overwrites the memory that held the text.
    /// </summary>
    public void SecureClear() => Text.Clear();
    public bool SetString(string value) { Text.Clear().Append(value); return true; }
    public bool Prepend(string value) { Text.Insert(0, value); return true; }
    public string GetAsString() => Text.ToString();

    static StringComparison Cmp(bool caseSensitive) => caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

    public bool Contains(string str, bool caseSensitive) => Text.ToString().Contains(str, Cmp(caseSensitive));
    public bool ContainsWord(string word, bool caseSensitive) =>
        Regex.IsMatch(Text.ToString(), @"\b" + Regex.Escape(word) + @"\b", caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
    public bool ContentsEqual(string str, bool caseSensitive) => string.Equals(Text.ToString(), str, Cmp(caseSensitive));
    public bool ContentsEqualSb(StringBuilder sb, bool caseSensitive) => ContentsEqual(sb.Text.ToString(), caseSensitive);
    public bool StartsWith(string substr, bool caseSensitive) => Text.ToString().StartsWith(substr, Cmp(caseSensitive));
    public bool EndsWith(string substr, bool caseSensitive) => Text.ToString().EndsWith(substr, Cmp(caseSensitive));

    /// <summary>Replaces the content, read as text in the encoding, by its decoded bytes read in the charset.</summary>
    public bool Decode(string encoding, string charset)
    {
        var bytes = Codec.Decode(Text.ToString(), encoding);
        Text.Clear().Append(Codec.Charset(charset).GetString(bytes));
        return true;
    }

    /// <summary>Replaces the content by its bytes in the charset, encoded.</summary>
    public bool Encode(string encoding, string charset)
    {
        var encoded = GetEncoded(encoding, charset);
        Text.Clear().Append(encoded);
        return true;
    }

    public string GetEncoded(string encoding, string charset) => Codec.Encode(Codec.Charset(charset).GetBytes(Text.ToString()), encoding);
    public byte[] GetDecoded(string encoding) => Codec.Decode(Text.ToString(), encoding);

    public bool GetDecoded(string encoding, ByteData outBytes)
    {
        outBytes.Data = GetDecoded(encoding);
        return true;
    }

    public bool EntityDecode()
    {
        var s = System.Net.WebUtility.HtmlDecode(Text.ToString());
        Text.Clear().Append(s);
        return true;
    }

    public string GetBetween(string beginMark, string endMark) => Between(Text.ToString(), 0, beginMark, endMark);

    public string GetAfterBetween(string searchAfter, string beginMark, string endMark)
    {
        var s = Text.ToString();
        int i = s.IndexOf(searchAfter, StringComparison.Ordinal);
        return i < 0 ? Fail<string>("\"" + searchAfter + "\" not found") : Between(s, i + searchAfter.Length, beginMark, endMark);
    }

    string Between(string s, int from, string beginMark, string endMark)
    {
        int b = s.IndexOf(beginMark, from, StringComparison.Ordinal);
        if (b < 0) return Fail<string>("begin mark not found");
        b += beginMark.Length;
        int e = s.IndexOf(endMark, b, StringComparison.Ordinal);
        return e < 0 ? Fail<string>("end mark not found") : s[b..e];
    }

    public string LastNLines(int numLines, bool bCrlf)
    {
        var lines = Text.ToString().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
        var nl = bCrlf ? "\r\n" : "\n";
        return string.Concat(lines.Skip(Math.Max(0, lines.Length - numLines)).Select(l => l + nl));
    }

    public int Replace(string value, string replacement)
    {
        if (string.IsNullOrEmpty(value)) return 0;
        var s = Text.ToString();
        int n = CountOf(s, value);
        Text.Clear().Append(s.Replace(value, replacement ?? "", StringComparison.Ordinal));
        return n;
    }

    public int ReplaceI(string value, int replacement) => Replace(value, replacement.ToString());

    public int ReplaceWord(string value, string replacement)
    {
        var re = new Regex(@"\b" + Regex.Escape(value) + @"\b");
        var s = Text.ToString();
        int n = re.Matches(s).Count;
        Text.Clear().Append(re.Replace(s, (replacement ?? "").Replace("$", "$$")));
        return n;
    }

    /// <summary>Replaces value by replacement only inside each beginMark...endMark span; returns the count.</summary>
    public int ReplaceBetween(string beginMark, string endMark, string value, string replacement)
    {
        int n = 0;
        MapSpans(beginMark, endMark, inner =>
        {
            n += CountOf(inner, value);
            return beginMark + inner.Replace(value, replacement ?? "", StringComparison.Ordinal) + endMark;
        });
        return n;
    }

    /// <summary>Replaces each beginMark...endMark span (with or without its marks) by replacement.</summary>
    public bool ReplaceAllBetween(string beginMark, string endMark, string replacement, bool replaceMarks) =>
        MapSpans(beginMark, endMark, _ => replaceMarks ? replacement : beginMark + replacement + endMark) > 0;

    /// <summary>Replaces each whole beginMark...endMark span by map(what lies between the marks); returns the span count.</summary>
    int MapSpans(string beginMark, string endMark, Func<string, string> map)
    {
        var s = Text.ToString();
        var o = new System.Text.StringBuilder();
        int pos = 0, n = 0;
        while (true)
        {
            int b = s.IndexOf(beginMark, pos, StringComparison.Ordinal);
            if (b < 0) break;
            int e = s.IndexOf(endMark, b + beginMark.Length, StringComparison.Ordinal);
            if (e < 0) break;
            n++;
            o.Append(s, pos, b - pos).Append(map(s[(b + beginMark.Length)..e]));
            pos = e + endMark.Length;
        }
        o.Append(s, pos, s.Length - pos);
        Text = o;
        return n;
    }

    static int CountOf(string s, string v)
    {
        int n = 0;
        for (int i = s.IndexOf(v, StringComparison.Ordinal); i >= 0; i = s.IndexOf(v, i + v.Length, StringComparison.Ordinal)) n++;
        return n;
    }

    public string GetNth(int index, string delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
    {
        var f = Fields(Text.ToString(), delimiterChar, exceptDoubleQuoted, exceptEscaped);
        return index >= 0 && index < f.Count ? f[index] : "";
    }

    public bool SetNth(int index, string value, string delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
    {
        if (index < 0) return Fail("index must not be negative");
        var f = Fields(Text.ToString(), delimiterChar, exceptDoubleQuoted, exceptEscaped);
        while (f.Count <= index) f.Add("");
        f[index] = value;
        Text.Clear().Append(string.Join(delimiterChar, f));
        return true;
    }

    /// <summary>Splits on the delimiter, keeping delimiters inside double quotes or after a backslash when asked.</summary>
    internal static List<string> Fields(string s, string delim, bool exceptDoubleQuoted, bool exceptEscaped)
    {
        var list = new List<string>();
        if (s.Length == 0) return list;
        char d = string.IsNullOrEmpty(delim) ? ',' : delim[0];
        var cur = new System.Text.StringBuilder();
        bool inQ = false;
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (exceptEscaped && c == '\\' && i + 1 < s.Length) { cur.Append(c).Append(s[++i]); continue; }
            if (exceptDoubleQuoted && c == '"') inQ = !inQ;
            if (c == d && !inQ) { list.Add(cur.ToString()); cur.Clear(); continue; }
            cur.Append(c);
        }
        list.Add(cur.ToString());
        return list;
    }

    public bool ToCRLF() { var s = Text.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n"); Text.Clear().Append(s); return true; }
    public bool ToLF() { var s = Text.ToString().Replace("\r\n", "\n"); Text.Clear().Append(s); return true; }
    public bool ToLowercase() { var s = Text.ToString().ToLowerInvariant(); Text.Clear().Append(s); return true; }
    public bool ToUppercase() { var s = Text.ToString().ToUpperInvariant(); Text.Clear().Append(s); return true; }
    public bool Trim() { var s = Text.ToString().Trim(); Text.Clear().Append(s); return true; }
    public bool TrimInsideSpaces() { var s = Regex.Replace(Text.ToString(), "[ \t]+", " "); Text.Clear().Append(s); return true; }

    public bool LoadFile(string path, string charset)
    {
        if (!File.Exists(path)) return Fail("file not found: " + path);
        var b = File.ReadAllBytes(path);
        var enc = Codec.Charset(charset);
        var bom = Codec.Bom(charset);
        int skip = bom.Length > 0 && b.AsSpan().StartsWith(bom) ? bom.Length : 0;
        Text.Clear().Append(enc.GetString(b, skip, b.Length - skip));
        return true;
    }

    public bool WriteFile(string path, string charset, bool emitBom)
    {
        var body = Codec.Charset(charset).GetBytes(Text.ToString());
        File.WriteAllBytes(path, emitBom ? Codec.Bom(charset).Concat(body).ToArray() : body);
        return true;
    }
}
