// Stand-in for the native library cyviLin-9_5_0: helpers shared by the compression classes (Gzip,
// Bz2, UnixCompress, Zip; the copy loop also serves SFtp): a copy loop that reports PercentDone and honours an abort, CRC-32, a
// tar extractor (over SharpZipLib's TarInputStream) and the hand-written .Z (LZW) compressor.
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Tar;

namespace Native.Classes;

internal static class Compression
{
    /// <summary>Copies src to dst, firing PercentDone on o as it goes; an abort throws.</summary>
    public static void Pump(NObj o, Stream src, Stream dst, long total)
    {
        var buf = new byte[65536];
        long done = 0;
        int last = -1, n;
        while ((n = src.Read(buf, 0, buf.Length)) > 0)
        {
            dst.Write(buf, 0, n);
            done += n;
            int pct = total > 0 ? (int)Math.Min(100, done * 100 / total) : 0;
            if (pct != last && o.PercentDone(pct)) throw new OperationCanceledException("aborted by the caller");
            last = pct;
        }
    }

    /// <summary>Runs the stream that f wraps around the input to the end and returns what it produced.</summary>
    public static byte[] Through(NObj o, byte[] input, Func<Stream, Stream> f)
    {
        var outMs = new MemoryStream();
        using (var s = f(new MemoryStream(input))) Pump(o, s, outMs, 0);
        return outMs.ToArray();
    }

    /// <summary>Writes input through the (compressing) stream that f wraps around the output.</summary>
    public static byte[] Into(NObj o, byte[] input, Func<Stream, Stream> f)
    {
        var outMs = new MemoryStream();
        using (var s = f(outMs)) Pump(o, new MemoryStream(input), s, input.Length);
        return outMs.ToArray();
    }

    /// <summary>Raw deflate (RFC 1951) at level 0-9, and back.</summary>
    public static byte[] Deflate(NObj o, byte[] input, int level) =>
        Into(o, input, s => new DeflateStream(s, new ZLibCompressionOptions { CompressionLevel = Math.Clamp(level, 0, 9) }, true));
    public static byte[] Inflate(NObj o, byte[] input) => Through(o, input, s => new DeflateStream(s, CompressionMode.Decompress));

    public static uint Crc32(byte[] data)
    {
        var c = new ICSharpCode.SharpZipLib.Checksum.Crc32();
        c.Update(data);
        return (uint)c.Value;
    }

    public static byte[] ReadFile(string path) =>
        File.Exists(path) ? File.ReadAllBytes(path) : throw new FileNotFoundException("file not found: " + path);

    /// <summary>
    /// Extracts a tar stream under destDir. A leading "/" is dropped when noAbsolute is set; a
    /// path that climbs out with ".." is refused. Files and directories only (links are skipped).
    /// </summary>
    public static bool UnTar(NObj o, Stream tar, string destDir, bool noAbsolute)
    {
        Directory.CreateDirectory(destDir);
        using var tis = new TarInputStream(tar, System.Text.Encoding.UTF8);
        TarEntry e;
        while ((e = tis.GetNextEntry()) != null)
        {
            string name = e.Name.Replace('\\', '/');
            if (noAbsolute) name = name.TrimStart('/');
            if (name.Split('/').Contains("..")) throw new InvalidDataException("tar entry climbs out of the directory: " + e.Name);
            string path = Path.IsPathRooted(name) ? name : Path.Combine(destDir, name);
            if (e.IsDirectory) { Directory.CreateDirectory(path); continue; }
            if (e.TarHeader.TypeFlag is not (TarHeader.LF_NORMAL or TarHeader.LF_OLDNORM or TarHeader.LF_CONTIG)) continue;
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            using (var f = File.Create(path)) tis.CopyEntryContents(f);
            File.SetLastWriteTimeUtc(path, e.ModTime.ToUniversalTime());
            if (o.AbortCheck()) throw new OperationCanceledException("aborted by the caller");
        }
        return true;
    }

    /// <summary>
    /// Unix compress (.Z): LZW with 9- to 16-bit codes in block mode, as compress(1) writes it.
    /// Codes go out LSB first in groups of eight; when the code width changes (or after a CLEAR)
    /// the rest of the group is padded, since readers skip to the next group then. A full table
    /// is cleared at once with CLEAR (256).
    /// </summary>
    public static byte[] LzwCompress(NObj o, byte[] input)
    {
        const int maxBits = 16, maxMax = 1 << maxBits, Clear = 256, First = 257;
        var outp = new MemoryStream();
        outp.Write(new byte[] { 0x1F, 0x9D, 0x80 | maxBits });
        if (input.Length == 0) return outp.ToArray();
        int nBits = 9, maxCode = (1 << nBits) - 1, freeEnt = First;
        bool clearFlag = false;
        var table = new Dictionary<int, int>();
        var group = new byte[maxBits];
        int bitOff = 0; // bits used in the current group

        void Output(int code)
        {
            for (int i = 0; i < nBits; i++, bitOff++)
                if ((code >> i & 1) != 0) group[bitOff >> 3] |= (byte)(1 << (bitOff & 7));
            if (bitOff == nBits * 8) { outp.Write(group, 0, nBits); Array.Clear(group); bitOff = 0; }
            if (freeEnt > maxCode || clearFlag)
            {
                if (bitOff > 0) { outp.Write(group, 0, nBits); Array.Clear(group); bitOff = 0; }
                if (clearFlag) { nBits = 9; clearFlag = false; }
                else nBits++;
                maxCode = nBits == maxBits ? maxMax : (1 << nBits) - 1;
            }
        }

        int ent = input[0];
        for (int i = 1; i < input.Length; i++)
        {
            int c = input[i], key = ent << 8 | c;
            if (table.TryGetValue(key, out int code)) { ent = code; continue; }
            Output(ent);
            ent = c;
            if (freeEnt < maxMax) table[key] = freeEnt++;
            else
            {
                table.Clear();
                freeEnt = First;
                clearFlag = true;
                Output(Clear);
            }
            if ((i & 0xFFFF) == 0 && o.PercentDone((int)(i * 100L / input.Length))) throw new OperationCanceledException("aborted by the caller");
        }
        Output(ent);
        if (bitOff > 0) outp.Write(group, 0, (bitOff + 7) / 8);
        return outp.ToArray();
    }
}

/// <summary>
/// The file and memory forms that Bz2 and UnixCompress share, over each one's CompressMemory and
/// UncompressMemory.
/// </summary>
public abstract class MemoryCodec : NObj
{
    public abstract byte[] CompressMemory(byte[] inData);
    public abstract byte[] UncompressMemory(byte[] inData);

    public bool CompressMemory(byte[] inData, ByteData outData) { outData.Data = CompressMemory(inData); return true; }
    public bool UncompressMemory(byte[] inData, ByteData outData) { outData.Data = UncompressMemory(inData); return true; }
    public byte[] CompressFileToMem(string inFilename) => CompressMemory(Compression.ReadFile(inFilename));
    public bool CompressFileToMem(string inFilename, ByteData outData) { outData.Data = CompressFileToMem(inFilename); return true; }
    public byte[] UncompressFileToMem(string inFilename) => UncompressMemory(Compression.ReadFile(inFilename));
    public bool UncompressFileToMem(string inFilename, ByteData outData) { outData.Data = UncompressFileToMem(inFilename); return true; }
    public bool CompressFile(string inFilename, string toPath) { File.WriteAllBytes(toPath, CompressFileToMem(inFilename)); return true; }
    public bool UncompressFile(string inFilename, string toPath) { File.WriteAllBytes(toPath, UncompressFileToMem(inFilename)); return true; }
    public bool CompressMemToFile(byte[] inData, string toPath) { File.WriteAllBytes(toPath, CompressMemory(inData)); return true; }
    public bool UncompressMemToFile(byte[] inData, string toPath) { File.WriteAllBytes(toPath, UncompressMemory(inData)); return true; }
}
