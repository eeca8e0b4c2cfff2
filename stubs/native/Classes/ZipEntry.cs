// Stand-in for the native library cyviLin-9_5_0: ZipEntry, one entry of a Zip. Its content comes
// from memory, from a file on disk (read when needed) or from the opened archive (inflated, and
// decrypted with the Zip's DecryptPassword, when needed; an entry that SharpZipLib can't read,
// such as LZMA or PPMd, through SharpCompress). Edits change the entry in place; the Zip writes them
// when it writes the archive.
using System.Text;
using SharpCompress.Archives.Zip;
using SZ = ICSharpCode.SharpZipLib.Zip;

namespace Native.Classes;

public partial class ZipEntry : NObj
{
    static int lastId;
    internal Zip Owner;
    internal byte[] data;          // content held in memory
    internal string srcPath;       // content read from this file
    internal SZ.ZipEntry mapped;   // content in an opened archive
    internal byte[] archive;       // ...this one
    System.DateTime dt = System.DateTime.UtcNow;

    public ZipEntry() => ClassName = "ZipEntry";

    public int EntryID { get; } = Interlocked.Increment(ref lastId);
    public string FileName { get; set; } = "";
    public string Comment { get; set; } = "";
    public int CompressionLevel { get; set; } = 6;
    public bool TextFlag { get; set; }
    internal int? method;
    /// <summary>0 stored, 8 deflate: as set, else as the opened archive holds it, else stored for level 0 and deflate otherwise.</summary>
    public int CompressionMethod { get => method ?? (mapped != null ? (int)mapped.CompressionMethod : CompressionLevel == 0 ? 0 : 8); set => method = value; }
    /// <summary>The name's bytes in hex: UTF-8, or the Zip's OemCodePage for a name an opened archive does not mark as UTF-8.</summary>
    public string FileNameHex => Convert.ToHexString((mapped != null && !mapped.IsUnicodeText ? Codec.Charset(Owner.OemCodePage.ToString()) : Encoding.UTF8).GetBytes(FileName));
    public bool IsDirectory => FileName.EndsWith('/');
    /// <summary>0 mapped from an opened archive, 1 a file on disk, 2 data in memory, 4 a new directory.</summary>
    public int EntryType => IsDirectory && mapped == null ? 4 : data != null ? 2 : srcPath != null ? 1 : 0;
    public bool IsAesEncrypted => mapped?.AESKeySize > 0;
    public int EncryptionKeyLen => mapped?.AESKeySize ?? 0;
    public long UncompressedLength64 => data == null && mapped != null ? mapped.Size : IsDirectory ? 0 : Content().Length;
    public uint UncompressedLength => (uint)UncompressedLength64;
    internal long compressedSize = -1;
    public long CompressedLength64 => data == null && mapped != null ? mapped.CompressedSize : Math.Max(0, compressedSize);
    public uint CompressedLength => (uint)CompressedLength64;
    public int Crc => unchecked((int)(data == null && mapped != null ? (uint)mapped.Crc : Compression.Crc32(Content())));
    public string FileDateTimeStr { get => dt.ToString("r"); set => dt = System.DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal); }
    internal System.DateTime Dt => dt;

    internal static ZipEntry Mapped(Zip owner, byte[] archive, SZ.ZipEntry e) => new()
    {
        Owner = owner, archive = archive, mapped = e, FileName = e.Name, Comment = e.Comment ?? "",
        dt = System.DateTime.SpecifyKind(e.DateTime, DateTimeKind.Local).ToUniversalTime(),
    };

    internal ZipEntry Copy(Zip owner) => new()
    {
        Owner = owner, data = data, srcPath = srcPath, mapped = mapped, archive = archive, FileName = FileName,
        Comment = Comment, CompressionLevel = CompressionLevel, dt = dt,
    };

    /// <summary>Whether SharpZipLib can read the mapped entry: its method, and the version its local header asks (SharpCompress asks 6.3 even for stored data).</summary>
    internal bool ZipLibReads => mapped.CanDecompress && BitConverter.ToUInt16(archive, (int)mapped.Offset + 4) is <= 20 or (>= 45 and <= 51);

    /// <summary>The uncompressed content, inflated (and decrypted) from the archive when it lives there.</summary>
    internal byte[] Content()
    {
        if (data != null) return data;
        if (srcPath != null) return Compression.ReadFile(srcPath);
        if (mapped == null || mapped.IsDirectory) return Array.Empty<byte>();
        if (mapped.IsCrypted && string.IsNullOrEmpty(Owner?.DecryptPassword))
            throw new UnauthorizedAccessException("the entry " + FileName + " is encrypted and no DecryptPassword is set");
        if (!ZipLibReads)
        {
            using var za = ZipArchive.Open(new MemoryStream(archive), new SharpCompress.Readers.ReaderOptions { Password = Owner?.DecryptPassword });
            var ms2 = new MemoryStream();
            using (var s = za.Entries.ElementAt((int)mapped.ZipFileIndex).OpenEntryStream()) Compression.Pump(this, s, ms2, mapped.Size);
            var b = ms2.ToArray();
            // SharpCompress checks no CRC or size here (and reads an AES-encrypted PPMd entry wrong): check them
            if (b.Length != mapped.Size || !mapped.IsCrypted && Compression.Crc32(b) != (uint)mapped.Crc) throw new InvalidDataException("CRC or size mismatch in " + FileName);
            return b;
        }
        using var zf = new SZ.ZipFile(new MemoryStream(archive)) { Password = Owner?.DecryptPassword };
        var e = zf[(int)mapped.ZipFileIndex];
        var ms = new MemoryStream();
        try
        {
            using var s = zf.GetInputStream(e);
            Compression.Pump(this, s, ms, e.Size);
        }
        catch (SZ.ZipException x) when (mapped.IsCrypted) { throw new UnauthorizedAccessException("wrong password for " + FileName + " (" + x.Message + ")"); }
        return ms.ToArray();
    }

    public bool Inflate(ByteData outData) { outData.Data = Content(); return true; }

    /// <summary>The entry's data as the archive holds it: deflated at CompressionLevel (as Zip.AppendCompressed takes it), or as is when stored.</summary>
    byte[] Compressed() => CompressionMethod == 0 ? Content() : Compression.Deflate(this, Content(), CompressionLevel);
    public bool Copy(ByteData outData) { outData.Data = Compressed(); return true; }
    public string CopyToBase64() => Convert.ToBase64String(Compressed());
    public string CopyToHex() => Convert.ToHexString(Compressed());
    public byte[] Inflate() => Content();
    public bool UnzipToStream(CkStream toStream)
    {
        toStream.WriteToSink(Content());
        toStream.CloseSink();
        return true;
    }
    public bool UnzipToBd(BinData binData) { binData.Data = binData.Data.Concat(Content()).ToArray(); return true; }

    /// <summary>lineEndingBehavior: 0 leaves line endings, 1 makes them bare LF, 2 makes them CRLF.</summary>
    public string UnzipToString(int lineEndingBehavior, string srcCharset)
    {
        var b = Content();
        var bom = Codec.Bom(srcCharset);
        int skip = bom.Length > 0 && b.AsSpan().StartsWith(bom) ? bom.Length : 0;
        var s = Codec.Charset(srcCharset).GetString(b, skip, b.Length - skip);
        if (lineEndingBehavior == 1) s = s.Replace("\r\n", "\n");
        if (lineEndingBehavior == 2) s = s.Replace("\r\n", "\n").Replace("\n", "\r\n");
        return s;
    }

    public bool UnzipToSb(int lineEndingBehavior, string srcCharset, StringBuilder sb) { sb.Text.Append(UnzipToString(lineEndingBehavior, srcCharset)); return true; }

    public bool ReplaceData(byte[] inData) { SetData((inData ?? Array.Empty<byte>()).ToArray()); return true; }
    public bool ReplaceString(string strContent, string charset) { SetData(Codec.Charset(charset).GetBytes(strContent ?? "")); return true; }
    public bool AppendData(byte[] inData) { SetData(Content().Concat(inData ?? Array.Empty<byte>()).ToArray()); return true; }
    public bool AppendString(string strContent, string charset) => AppendData(Codec.Charset(charset).GetBytes(strContent ?? ""));

    void SetData(byte[] d) { data = d; srcPath = null; mapped = null; archive = null; compressedSize = -1; }

    public DateTime GetDt() => new() { Utc = dt };
    public void SetDt(DateTime d) { if (d != null) dt = d.Utc; }
    internal ZipEntry WithDt(System.DateTime d) { dt = d; return this; }

    /// <summary>Writes the entry under dirPath with its path in the zip.</summary>
    public bool Extract(string dirPath) => Owner.ExtractEntry(this, dirPath, true);
    /// <summary>Writes the entry into dirPath itself, without its directories.</summary>
    public bool ExtractInto(string dirPath) => Owner.ExtractEntry(this, dirPath, false);

    public ZipEntry NextEntry()
    {
        int i = Owner?.Entries.IndexOf(this) ?? -1;
        return i >= 0 && i + 1 < Owner.Entries.Count ? Owner.Entries[i + 1] : null;
    }

    public ZipEntry NextMatchingEntry(string matchStr)
    {
        for (var e = NextEntry(); e != null; e = e.NextEntry()) if (Owner.Matches(e.FileName, matchStr)) return e;
        return null;
    }
}
