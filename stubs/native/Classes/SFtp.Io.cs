// Stand-in for the native library cyviLin-9_5_0: SFtp's reads and writes through open handles (at
// the current position or at an offset, as bytes or text), the accumulate buffer, transfers by handle,
// to and from a StringBuilder, and resumed transfers, over SSH.NET's SftpFileStream. Uploads go in
// UploadChunkSize writes; with PreserveDate the remote file then takes the local file's times.
using System.Globalization;
using Renci.SshNet.Sftp;

namespace Native.Classes;

public partial class SFtp
{
    /// <summary>What the last read on each file handle gave (LastReadFailed, LastReadNumBytes).</summary>
    readonly Dictionary<string, (bool failed, int n)> lastRead = new();
    readonly MemoryStream accumulated = new();

    /// <summary>The size of each write request of an upload (SSH.NET takes off its packet header).</summary>
    public int UploadChunkSize { get; set; } = 2000;
    public bool PreserveDate { get; set; }

    static long Offset(string offset) => long.Parse(offset.Trim(), CultureInfo.InvariantCulture);

    static byte[] ReadUpTo(Stream s, long max)
    {
        var ms = new MemoryStream();
        var buf = new byte[65536];
        int n;
        while (ms.Length < max && (n = s.Read(buf, 0, (int)Math.Min(buf.Length, max - ms.Length))) > 0) ms.Write(buf, 0, n);
        return ms.ToArray();
    }

    /// <summary>Reads up to numBytes at offset (-1: where the handle is); null, failing, when nothing is left.</summary>
    byte[] Read(string handle, long offset, int numBytes)
    {
        var s = Get<SftpFileStream>(handle);
        lastRead[handle] = (true, 0);
        if (offset >= 0) s.Seek(offset, SeekOrigin.Begin);
        long at = s.Position;
        var d = ReadUpTo(s, Math.Max(0, numBytes));
        lastRead[handle] = (d.Length == 0 && numBytes > 0, d.Length);
        Log("read " + handle + " @" + at + " " + numBytes + " -> " + d.Length);
        return lastRead[handle].failed ? Fail<byte[]>("end of file: nothing to read at offset " + at) : d;
    }

    bool Read(string handle, long offset, int numBytes, ByteData outBytes)
    {
        outBytes.Data = Read(handle, offset, numBytes) ?? Array.Empty<byte>();
        return !lastRead[handle].failed;
    }

    string ReadText(string handle, long offset, int numBytes, string charset) =>
        Read(handle, offset, numBytes) is { } d ? Codec.Charset(charset).GetString(d) : null;

    bool Write(string handle, long offset, byte[] data)
    {
        var s = Get<SftpFileStream>(handle);
        if (offset >= 0) s.Seek(offset, SeekOrigin.Begin);
        Log("write " + handle + " @" + s.Position + " " + (data?.Length ?? 0));
        s.Write(data ?? Array.Empty<byte>());
        s.Flush();
        return true;
    }

    bool WriteText(string handle, long offset, string charset, string text) => Write(handle, offset, Codec.Charset(charset).GetBytes(text ?? ""));

    public bool ReadFileBytes(string handle, int numBytes, ByteData outBytes) => Read(handle, -1, numBytes, outBytes);
    public bool ReadFileBytes32(string handle, int offset, int numBytes, ByteData outBytes) => Read(handle, offset, numBytes, outBytes);
    public bool ReadFileBytes64(string handle, long offset, int numBytes, ByteData outBytes) => Read(handle, offset, numBytes, outBytes);
    public bool ReadFileBytes64s(string handle, string offset, int numBytes, ByteData outBytes) => Read(handle, Offset(offset), numBytes, outBytes);
    public string ReadFileText(string handle, int numBytes, string charset) => ReadText(handle, -1, numBytes, charset);
    public string ReadFileText32(string handle, int offset, int numBytes, string charset) => ReadText(handle, offset, numBytes, charset);
    public string ReadFileText64(string handle, long offset, int numBytes, string charset) => ReadText(handle, offset, numBytes, charset);
    public string ReadFileText64s(string handle, string offset, int numBytes, string charset) => ReadText(handle, Offset(offset), numBytes, charset);

    public bool WriteFileBytes(string handle, byte[] byteData) => Write(handle, -1, byteData);
    public bool WriteFileBytes32(string handle, int offset, byte[] data) => Write(handle, offset, data);
    public bool WriteFileBytes64(string handle, long offset64, byte[] data) => Write(handle, offset64, data);
    public bool WriteFileBytes64s(string handle, string offset64, byte[] data) => Write(handle, Offset(offset64), data);
    public bool WriteFileText(string handle, string charset, string textData) => WriteText(handle, -1, charset, textData);
    public bool WriteFileText32(string handle, int offset32, string charset, string textData) => WriteText(handle, offset32, charset, textData);
    public bool WriteFileText64(string handle, long offset64, string charset, string textData) => WriteText(handle, offset64, charset, textData);
    public bool WriteFileText64s(string handle, string offset64, string charset, string textData) => WriteText(handle, Offset(offset64), charset, textData);

    (bool failed, int n) LastRead(string handle) =>
        handles.ContainsKey(handle ?? "") ? lastRead.GetValueOrDefault(handle) : throw new ArgumentException("no open handle " + handle);
    public bool LastReadFailed(string handle) => LastRead(handle).failed;
    public int LastReadNumBytes(string handle) => LastRead(handle).n;

    /// <summary>Appends up to maxBytes (0: all that is left) from the handle to the accumulate buffer; the count read.</summary>
    public int AccumulateBytes(string handle, int maxBytes)
    {
        var d = ReadUpTo(Get<SftpFileStream>(handle), maxBytes > 0 ? maxBytes : long.MaxValue);
        accumulated.Write(d);
        Log("accumulate " + handle + " " + d.Length);
        return d.Length;
    }

    public void GetAccumulateBuffer(ByteData outBytes) => outBytes.Data = accumulated.ToArray();
    public void ClearAccumulateBuffer() => accumulated.SetLength(0);

    /// <summary>Opens the remote file for an upload whose writes are UploadChunkSize long.</summary>
    SftpFileStream OpenUpload(string remotePath, FileMode mode)
    {
        var keep = C.BufferSize;
        C.BufferSize = (uint)Math.Max(UploadChunkSize, 1024);
        try { return C.Open(remotePath, mode, FileAccess.Write); }
        finally { C.BufferSize = keep; }
    }

    /// <summary>Uploads the rest of src; with PreserveDate the remote file takes localFile's times.</summary>
    bool Upload(Stream src, string remotePath, FileMode mode, string localFile)
    {
        Log("upload " + (localFile ?? "data") + " -> " + remotePath + " (" + (src.Length - src.Position) + " bytes)");
        using (var dst = OpenUpload(remotePath, mode)) Transfer(src, dst, src.Length - src.Position);
        return !PreserveDate || localFile == null || SetAttrs(remotePath, false, a => CopyTimes(a, localFile));
    }

    public bool DownloadFile(string handle, string toFilename)
    {
        var s = Get<SftpFileStream>(handle);
        s.Seek(0, SeekOrigin.Begin);
        Log("download " + handle + " -> " + toFilename);
        using var dst = File.Create(toFilename);
        return Transfer(s, dst, s.Length);
    }

    public bool UploadFile(string handle, string fromFilename)
    {
        var s = Get<SftpFileStream>(handle);
        if (!File.Exists(fromFilename)) return Fail("local file not found: " + fromFilename);
        Log("upload " + fromFilename + " -> " + handle);
        using (var src = File.OpenRead(fromFilename)) Transfer(src, s, src.Length);
        s.Flush();
        return !PreserveDate || SetAttrs(s.Name, false, a => CopyTimes(a, fromFilename));
    }

    public bool DownloadSb(string remoteFilePath, string charset, StringBuilder sb)
    {
        Log("download " + remoteFilePath);
        sb.Text.Append(Codec.Charset(charset).GetString(C.ReadAllBytes(remoteFilePath)));
        return true;
    }

    public bool UploadSb(StringBuilder sb, string remoteFilePath, string charset, bool includeBom)
    {
        var text = Codec.Charset(charset).GetBytes(sb.Text.ToString());
        return Upload(new MemoryStream(includeBom ? [.. Codec.Bom(charset), .. text] : text), remoteFilePath, FileMode.Create, null);
    }

    /// <summary>Appends to the local file what the remote file has past the local file's length.</summary>
    public bool ResumeDownloadFileByName(string remoteFilePath, string localFilePath)
    {
        long have = File.Exists(localFilePath) ? new FileInfo(localFilePath).Length : 0;
        Log("resume download " + remoteFilePath + " -> " + localFilePath + " from " + have);
        using var src = C.OpenRead(remoteFilePath);
        if (have > src.Length) return Fail("the local file (" + have + " bytes) is longer than the remote file (" + src.Length + " bytes): they do not match");
        src.Seek(have, SeekOrigin.Begin);
        using var dst = new FileStream(localFilePath, FileMode.Append);
        return Transfer(src, dst, src.Length - have);
    }

    /// <summary>Appends to the remote file what the local file has past the remote file's length; never overwrites.</summary>
    public bool ResumeUploadFileByName(string remoteFilePath, string localFilePath)
    {
        if (!File.Exists(localFilePath)) return Fail("local file not found: " + localFilePath);
        using var src = File.OpenRead(localFilePath);
        long have = C.Exists(remoteFilePath) ? C.GetAttributes(remoteFilePath).Size : 0;
        if (have > src.Length) return Fail("the remote file (" + have + " bytes) is longer than the local file (" + src.Length + " bytes): they do not match");
        if (have == src.Length) return true;
        src.Seek(have, SeekOrigin.Begin);
        return Upload(src, remoteFilePath, FileMode.Append, localFilePath);
    }

    public string Add64(string n1, string n2) =>
        checked(Offset(n1) + Offset(n2)).ToString(CultureInfo.InvariantCulture);

    /// <summary>Sends SSH_MSG_IGNORE (SSH.NET's keep-alive message).</summary>
    public bool SendIgnore()
    {
        C.SendKeepAlive();
        Log("ignore message sent");
        return true;
    }
}
