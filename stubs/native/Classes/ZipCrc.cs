// Stand-in for the native library cyviLin-9_5_0: ZipCrc, the CRC-32 of zip and gzip (SharpZipLib's
// Crc32) over a buffer, a file, or a stream of chunks.
namespace Native.Classes;

public partial class ZipCrc : NObj
{
    ICSharpCode.SharpZipLib.Checksum.Crc32 running = new();

    public uint CalculateCrc(byte[] data) => Compression.Crc32(data ?? Array.Empty<byte>());

    /// <summary>Returned as int so that a Task (FileCrcAsync) carries it too; the wrapper reads the same 32 bits as uint.</summary>
    public int FileCrc(string path)
    {
        var crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
        using var f = File.Exists(path) ? File.OpenRead(path) : throw new FileNotFoundException("file not found: " + path);
        var buf = new byte[65536];
        long done = 0;
        for (int n; (n = f.Read(buf, 0, buf.Length)) > 0;)
        {
            crc.Update(new ArraySegment<byte>(buf, 0, n));
            done += n;
            if (PercentDone((int)(done * 100 / Math.Max(1, f.Length)))) throw new OperationCanceledException("aborted by the caller");
        }
        return unchecked((int)(uint)crc.Value);
    }

    public void BeginStream() => running = new();
    public void MoreData(byte[] data) => running.Update(data ?? Array.Empty<byte>());
    public uint EndStream() => (uint)running.Value;
    public string ToHex(int crc) => crc.ToString("X8");
}
