// Stand-in for the native library cyviLin-9_5_0: the binary encodings (base64, hex, url,
// quoted-printable, base32...) and the charsets by name, shared by every stand-in class.
using System.Text;

namespace Native;

public static class Codec
{
    static Codec() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

    /// <summary>The charset named as the wrapper names it ("utf-8", "iso-8859-1", "windows-1252", "ansi"...).</summary>
    public static Encoding Charset(string name)
    {
        name = (name ?? "").Trim().ToLowerInvariant();
        return name switch
        {
            "" when !Classes.Global.Utf8 => Encoding.GetEncoding(Classes.Global.Ansi),
            "" or "utf-8" or "utf8" => new UTF8Encoding(false),
            "ansi" or "us-ascii" or "ascii" => name == "ansi" ? Encoding.GetEncoding(Classes.Global.Ansi) : Encoding.ASCII,
            "utf-16" or "unicode" or "utf-16le" => new UnicodeEncoding(false, false),
            "utf-16be" or "unicodefffe" => new UnicodeEncoding(true, false),
            "utf-32" or "utf-32le" => new UTF32Encoding(false, false),
            "utf-32be" => new UTF32Encoding(true, false),
            _ => int.TryParse(name, out var cp) ? Encoding.GetEncoding(cp) : Encoding.GetEncoding(name),
        };
    }

    /// <summary>The byte-order mark of a charset, empty for charsets that have none.</summary>
    public static byte[] Bom(string charset) => Charset(charset).CodePage switch
    {
        65001 => new byte[] { 0xEF, 0xBB, 0xBF },
        1200 => new byte[] { 0xFF, 0xFE },
        1201 => new byte[] { 0xFE, 0xFF },
        12000 => new byte[] { 0xFF, 0xFE, 0, 0 },
        12001 => new byte[] { 0, 0, 0xFE, 0xFF },
        _ => Array.Empty<byte>(),
    };

    public static string Encode(byte[] data, string encoding)
    {
        data ??= Array.Empty<byte>();
        switch (Norm(encoding))
        {
            case "base64": return Convert.ToBase64String(data);
            case "base64mime": return Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
            case "base64url": return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            case "modbase64": return Convert.ToBase64String(data).Replace('+', '-').Replace('/', '_');
            case "hex": case "base16": return Convert.ToHexString(data);
            case "hexlower": return Convert.ToHexString(data).ToLowerInvariant();
            case "url": case "urlencoding": case "percent": return UrlEncode(data);
            case "qp": case "quotedprintable": return QpEncode(data);
            case "base32": return Base32(data);
            case "ascii": case "us-ascii": case "ansi": case "latin1": return Encoding.Latin1.GetString(data);
            case "utf8": case "utf-8": return Encoding.UTF8.GetString(data);
            case "decimal": return string.Join(" ", data);
            case "fingerprint": return string.Join(":", data.Select(b => b.ToString("x2")));
            default: throw new ArgumentException("unknown encoding: " + encoding);
        }
    }

    public static byte[] Decode(string s, string encoding)
    {
        s ??= "";
        switch (Norm(encoding))
        {
            case "base64": case "base64mime": case "base64url": case "modbase64":
                var t = new string(s.Where(c => !char.IsWhiteSpace(c)).ToArray()).Replace('-', '+').Replace('_', '/');
                return Convert.FromBase64String(t.PadRight(t.Length + (4 - t.Length % 4) % 4, '='));
            case "hex": case "base16": case "hexlower":
                return Convert.FromHexString(new string(s.Where(Uri.IsHexDigit).ToArray()));
            case "url": case "urlencoding": case "percent": return UrlDecode(s);
            case "qp": case "quotedprintable": return QpDecode(s);
            case "base32": return FromBase32(s);
            case "ascii": case "us-ascii": case "ansi": case "latin1": return Encoding.Latin1.GetBytes(s);
            case "utf8": case "utf-8": return Encoding.UTF8.GetBytes(s);
            case "decimal": return s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToArray();
            case "fingerprint": return Convert.FromHexString(s.Replace(":", ""));
            default: throw new ArgumentException("unknown encoding: " + encoding);
        }
    }

    public static bool IsEncoding(string encoding) => Norm(encoding) is "base64" or "base64mime" or "base64url" or "modbase64" or "hex" or "base16" or "hexlower"
        or "url" or "urlencoding" or "percent" or "qp" or "quotedprintable" or "base32" or "decimal" or "fingerprint";

    static string Norm(string e) => (e ?? "").Trim().ToLowerInvariant().Replace("_", "").Replace("-", "") switch
    {
        "b64" => "base64",
        "quotedprintable" or "qp" => "qp",
        var x => x,
    };

    static string UrlEncode(byte[] data)
    {
        var sb = new StringBuilder();
        foreach (var b in data)
            if ((b >= 'a' && b <= 'z') || (b >= 'A' && b <= 'Z') || (b >= '0' && b <= '9') || b == '-' || b == '_' || b == '.' || b == '~') sb.Append((char)b);
            else sb.Append('%').Append(b.ToString("X2"));
        return sb.ToString();
    }

    static byte[] UrlDecode(string s)
    {
        var o = new List<byte>();
        var raw = Encoding.UTF8.GetBytes(s);
        for (int i = 0; i < raw.Length; i++)
        {
            if (raw[i] == '%' && i + 2 < raw.Length && Uri.IsHexDigit((char)raw[i + 1]) && Uri.IsHexDigit((char)raw[i + 2]))
            { o.Add(Convert.ToByte(Encoding.ASCII.GetString(raw, i + 1, 2), 16)); i += 2; }
            else o.Add(raw[i] == '+' ? (byte)' ' : raw[i]);
        }
        return o.ToArray();
    }

    static string QpEncode(byte[] data)
    {
        var sb = new StringBuilder();
        int line = 0;
        for (int i = 0; i < data.Length; i++)
        {
            byte b = data[i];
            string piece;
            if (b == '\r' && i + 1 < data.Length && data[i + 1] == '\n') { sb.Append("\r\n"); i++; line = 0; continue; }
            if ((b >= 33 && b <= 126 && b != '=') || ((b == ' ' || b == '\t') && i + 1 < data.Length && data[i + 1] != '\r')) piece = ((char)b).ToString();
            else piece = "=" + b.ToString("X2");
            if (line + piece.Length > 75) { sb.Append("=\r\n"); line = 0; }
            sb.Append(piece);
            line += piece.Length;
        }
        return sb.ToString();
    }

    static byte[] QpDecode(string s)
    {
        var o = new List<byte>();
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (c == '=' && i + 2 < s.Length && s[i + 1] == '\r' && s[i + 2] == '\n') { i += 2; continue; }
            if (c == '=' && i + 1 < s.Length && s[i + 1] == '\n') { i += 1; continue; }
            if (c == '=' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2])) { o.Add(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; continue; }
            o.AddRange(Encoding.UTF8.GetBytes(c.ToString()));
        }
        return o.ToArray();
    }

    const string B32 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

    static string Base32(byte[] data)
    {
        var sb = new StringBuilder();
        int buf = 0, bits = 0;
        foreach (var b in data)
        {
            buf = (buf << 8) | b; bits += 8;
            while (bits >= 5) { sb.Append(B32[(buf >> (bits - 5)) & 31]); bits -= 5; }
        }
        if (bits > 0) sb.Append(B32[(buf << (5 - bits)) & 31]);
        while (sb.Length % 8 != 0) sb.Append('=');
        return sb.ToString();
    }

    static byte[] FromBase32(string s)
    {
        var o = new List<byte>();
        int buf = 0, bits = 0;
        foreach (var c in s.TrimEnd('=').ToUpperInvariant())
        {
            int v = B32.IndexOf(c);
            if (v < 0) throw new FormatException("not base32");
            buf = (buf << 5) | v; bits += 5;
            if (bits >= 8) { o.Add((byte)(buf >> (bits - 8))); bits -= 8; }
        }
        return o.ToArray();
    }
}
