// Stand-in for the native library cyviLin-9_5_0: Gzip (the wrapper's gzip.cs). Writes .gz data with
// the header fields the caller set (embedded filename, comment, modification time) around a .NET
// DeflateStream, reads them back, uncompresses with GZipStream, extracts .tar.gz through
// SharpZipLib's tar reader, and offers the encoded-string and raw deflate helpers.
using System.IO.Compression;
using System.Text;

namespace Native.Classes;

public partial class Gzip : NObj
{
    static readonly Encoding Latin1 = Encoding.Latin1;
    System.DateTime? modTime;

    public string Filename { get; set; } = "";
    public string Comment { get; set; } = "";
    public int CompressionLevel { get; set; } = 6;
    public bool UseCurrentDate { get; set; }
    /// <summary>The header's extra field (FEXTRA, RFC 1952): written when set, read back by the Examine and Uncompress calls.</summary>
    public byte[] ExtraData { get; set; } = Array.Empty<byte>();
    public void GetExtraData(ByteData outData) => outData.Data = ExtraData;

    /// <summary>The header's modification time as an RFC 1123 string; setting it parses a date.</summary>
    public string LastModStr
    {
        get => modTime?.ToString("r") ?? "";
        set => modTime = System.DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var d) ? d : null;
    }

    public bool SetDt(DateTime dt) { modTime = dt.Utc; return true; }
    public DateTime GetDt() => modTime is { } t ? new DateTime { Utc = t } : Fail<DateTime>("no modification time is known");

    // ---- compress ----

    byte[] Gz(byte[] data, string name, System.DateTime? fileTime)
    {
        var when = UseCurrentDate ? System.DateTime.UtcNow : modTime ?? fileTime ?? System.DateTime.UtcNow;
        var ms = new MemoryStream();
        byte flags = (byte)((ExtraData.Length > 0 ? 4 : 0) | (name.Length > 0 ? 8 : 0) | (Comment.Length > 0 ? 16 : 0));
        uint mtime = (uint)Math.Max(0, new DateTimeOffset(when.ToUniversalTime()).ToUnixTimeSeconds());
        ms.Write(new byte[] { 0x1F, 0x8B, 8, flags, (byte)mtime, (byte)(mtime >> 8), (byte)(mtime >> 16), (byte)(mtime >> 24),
            (byte)(CompressionLevel >= 9 ? 2 : CompressionLevel <= 1 ? 4 : 0), 3 });
        if (ExtraData.Length > 0) { ms.Write(BitConverter.GetBytes((ushort)ExtraData.Length)); ms.Write(ExtraData); }
        if (name.Length > 0) { ms.Write(Latin1.GetBytes(name)); ms.WriteByte(0); }
        if (Comment.Length > 0) { ms.Write(Latin1.GetBytes(Comment)); ms.WriteByte(0); }
        var opts = new ZLibCompressionOptions { CompressionLevel = Math.Clamp(CompressionLevel, 0, 9) };
        using (var d = new DeflateStream(ms, opts, leaveOpen: true)) Compression.Pump(this, new MemoryStream(data), d, data.Length);
        uint crc = Compression.Crc32(data), len = (uint)data.Length;
        ms.Write(BitConverter.GetBytes(crc));
        ms.Write(BitConverter.GetBytes(len));
        return ms.ToArray();
    }

    byte[] GzFile(string path, string name) => Gz(Compression.ReadFile(path), name, File.GetLastWriteTimeUtc(path));

    public bool CompressFile(string inFilename, string destPath) { File.WriteAllBytes(destPath, GzFile(inFilename, Filename.Length > 0 ? Filename : Path.GetFileName(inFilename))); return true; }
    public bool CompressFile2(string inFilename, string embeddedFilename, string destPath) { File.WriteAllBytes(destPath, GzFile(inFilename, embeddedFilename ?? "")); return true; }
    public byte[] CompressFileToMem(string inFilename) => GzFile(inFilename, Filename.Length > 0 ? Filename : Path.GetFileName(inFilename));
    public bool CompressFileToMem(string inFilename, ByteData outData) { outData.Data = CompressFileToMem(inFilename); return true; }
    public byte[] CompressMemory(byte[] inData) => Gz(inData, Filename, null);
    public bool CompressMemory(byte[] inData, ByteData outData) { outData.Data = CompressMemory(inData); return true; }
    public bool CompressMemToFile(byte[] inData, string destPath) { File.WriteAllBytes(destPath, CompressMemory(inData)); return true; }
    public byte[] CompressString(string inStr, string destCharset) => CompressMemory(Codec.Charset(destCharset).GetBytes(inStr ?? ""));
    public bool CompressString(string inStr, string destCharset, ByteData outData) { outData.Data = CompressString(inStr, destCharset); return true; }
    public bool CompressStringToFile(string inStr, string destCharset, string destPath) { File.WriteAllBytes(destPath, CompressString(inStr, destCharset)); return true; }
    public bool CompressBd(BinData binDat) { binDat.Data = CompressMemory(binDat.Data); return true; }
    public string CompressStringENC(string inStr, string charset, string encoding) => Codec.Encode(CompressString(inStr, charset), encoding);

    // ---- uncompress ----

    /// <summary>Reads the header fields of .gz data into Filename, Comment and the modification time.</summary>
    public bool ExamineMemory(byte[] gz)
    {
        // Data that is not gzip, or whose header is cut short, throws here in this stub, while the
        // native library's call reports failure by returning false.
        if (gz.Length < 18 || gz[0] != 0x1F || gz[1] != 0x8B || gz[2] != 8) throw new InvalidDataException("the data is not in gzip format");
        int flags = gz[3], pos = 10;
        uint mtime = BitConverter.ToUInt32(gz, 4);
        modTime = mtime == 0 ? null : DateTimeOffset.FromUnixTimeSeconds(mtime).UtcDateTime;
        ExtraData = Array.Empty<byte>();
        if ((flags & 4) != 0) { int n = BitConverter.ToUInt16(gz, pos); ExtraData = gz[(pos + 2)..(pos + 2 + n)]; pos += 2 + n; }
        string Zstr()
        {
            int end = Array.IndexOf(gz, (byte)0, pos);
            if (end < 0) throw new InvalidDataException("the gzip header is truncated");
            var s = Latin1.GetString(gz, pos, end - pos);
            pos = end + 1;
            return s;
        }
        Filename = (flags & 8) != 0 ? Zstr() : "";
        Comment = (flags & 16) != 0 ? Zstr() : "";
        return true;
    }

    public bool ExamineFile(string inGzFilename) => ExamineMemory(Compression.ReadFile(inGzFilename));

    public byte[] UncompressMemory(byte[] inData)
    {
        ExamineMemory(inData);
        return Compression.Through(this, inData, s => new GZipStream(s, CompressionMode.Decompress));
    }

    public bool UncompressMemory(byte[] inData, ByteData outData) { outData.Data = UncompressMemory(inData); return true; }
    public bool UncompressFile(string srcPath, string destPath) { File.WriteAllBytes(destPath, UncompressFileToMem(srcPath)); return true; }
    public byte[] UncompressFileToMem(string inFilename) => UncompressMemory(Compression.ReadFile(inFilename));
    public bool UncompressFileToMem(string inFilename, ByteData outData) { outData.Data = UncompressFileToMem(inFilename); return true; }
    public bool UncompressMemToFile(byte[] inData, string destPath) { File.WriteAllBytes(destPath, UncompressMemory(inData)); return true; }
    public string UncompressString(byte[] inData, string inCharset) => Text(UncompressMemory(inData), inCharset);
    public string UncompressFileToString(string gzFilename, string charset) => Text(UncompressFileToMem(gzFilename), charset);
    public bool UncompressBd(BinData binDat) { binDat.Data = UncompressMemory(binDat.Data); return true; }
    public string UncompressStringENC(string inStr, string charset, string encoding) => Text(UncompressMemory(Codec.Decode(inStr, encoding)), charset);

    static string Text(byte[] b, string charset)
    {
        var bom = Codec.Bom(charset);
        int skip = bom.Length > 0 && b.AsSpan().StartsWith(bom) ? bom.Length : 0;
        return Codec.Charset(charset).GetString(b, skip, b.Length - skip);
    }

    public bool UnTarGz(string tgzFilename, string destDir, bool bNoAbsolute)
    {
        using var gz = new GZipStream(new MemoryStream(Compression.ReadFile(tgzFilename)), CompressionMode.Decompress);
        return Compression.UnTar(this, gz, destDir, bNoAbsolute);
    }

    // ---- raw deflate and encoding helpers ----

    public string DeflateStringENC(string inString, string charsetName, string outputEncoding) =>
        Codec.Encode(Compression.Deflate(this, Codec.Charset(charsetName).GetBytes(inString ?? ""), CompressionLevel), outputEncoding);

    public string InflateStringENC(string inString, string convertFromCharset, string inputEncoding) =>
        Text(Compression.Inflate(this, Codec.Decode(inString, inputEncoding)), convertFromCharset);

    public string Encode(byte[] byteData, string encoding) => Codec.Encode(byteData, encoding);
    public bool Decode(string encodedStr, string encoding, ByteData outData) { outData.Data = Codec.Decode(encodedStr, encoding); return true; }
    public bool ReadFile(string path, ByteData outData) { outData.Data = Compression.ReadFile(path); return true; }
    public bool WriteFile(string path, byte[] binaryData) { File.WriteAllBytes(path, binaryData ?? Array.Empty<byte>()); return true; }

    /// <summary>An XFDL document: a first line naming the encoding, then base64 of gzip data.</summary>
    public string XfdlToXml(string xfldData)
    {
        var nl = xfldData.IndexOf('\n');
        if (nl < 0 || !xfldData[..nl].Contains("base64-gzip")) return Fail<string>("not base64-gzip XFDL data");
        return Text(UncompressMemory(Convert.FromBase64String(xfldData[(nl + 1)..].Trim())), "utf-8");
    }
}
