// Stand-in for the native library cyviLin-9_5_0: Stream (class CkStream, so that System.IO.Stream
// stays visible to the other classes), a byte pipe. Its source is a file, bytes, a
// string, another Stream, or else its own buffer, which its writes fill when it has no sink. Its sink
// is a file, another Stream's buffer, or its own buffer. Readers block until data comes or the writer
// closes. RunStream pumps the source to the sink in chunks, with PercentDone and AbortCheck.
// Other stand-in classes feed or drain a Stream through ReadAllSource, WriteToSink and CloseSink.
using System.Text;

namespace Native.Classes;

public partial class CkStream : NObj
{
    readonly object gate = new();
    readonly List<byte> buf = new();
    bool closed;                 // no more data will come into buf
    bool sourceLoaded;
    byte[] sourceBytes;
    CkStream sourceStream, sinkStream;
    FileStream sinkFileStream;
    bool sinkClosed;
    Decoder decoder;
    string decoderCharset;

    public string SourceFile { get; set; } = "";
    public int SourceFilePart { get; set; }
    public int SourceFilePartSize { get; set; }
    public string SinkFile { get; set; } = "";
    public int DefaultChunkSize { get; set; } = 65536;
    public int ReadTimeoutMs { get; set; } = 30000;
    public int WriteTimeoutMs { get; set; } = 30000;
    public string StringCharset { get; set; } = "utf-8";
    public bool StringBom { get; set; }
    public long Length { get; set; } = -1;
    public int Length32 { get => (int)Math.Min(Length, int.MaxValue); set => Length = value; }
    public long NumReceived { get; private set; }
    public long NumSent { get; private set; }
    /// <summary>0 none, 1 timed out, 2 aborted, 3 the stream has ended.</summary>
    public int ReadFailReason { get; private set; }
    public int WriteFailReason { get; private set; }

    public bool EndOfStream { get { var r = Reader(); lock (r.gate) return r.closed && r.buf.Count == 0; } }
    public bool DataAvailable { get { var r = Reader(); lock (r.gate) return r.buf.Count > 0; } }
    public bool CanRead => !EndOfStream;
    public bool CanWrite => !sinkClosed;
    public bool IsWriteClosed => sinkClosed;

    // ---- sources ----

    public bool SetSourceBytes(byte[] sourceData) { ResetSource(); sourceBytes = sourceData ?? Array.Empty<byte>(); Length = sourceBytes.Length; return true; }
    public bool SetSourceString(string srcStr, string charset)
    {
        var bytes = Codec.Charset(charset).GetBytes(srcStr ?? "");
        return SetSourceBytes(StringBom ? Codec.Bom(charset).Concat(bytes).ToArray() : bytes);
    }
    public bool SetSourceStream(CkStream strm) { ResetSource(); sourceStream = strm; return true; }
    public bool SetSinkStream(CkStream strm) { sinkStream = strm; SinkFile = ""; return true; }

    void ResetSource()
    {
        lock (gate) { buf.Clear(); closed = false; }
        sourceLoaded = false; sourceBytes = null; sourceStream = null;
    }

    /// <summary>The stream whose buffer reads come from, with a file/bytes/string source loaded into it.</summary>
    CkStream Reader()
    {
        if (sourceStream != null) return sourceStream.Reader();
        if (!sourceLoaded && (sourceBytes != null || !string.IsNullOrEmpty(SourceFile)))
        {
            byte[] data = sourceBytes;
            if (data == null)
            {
                if (!File.Exists(SourceFile)) throw new FileNotFoundException("the source file " + SourceFile + " does not exist");
                data = File.ReadAllBytes(SourceFile);
                if (SourceFilePartSize > 0)
                {
                    long off = Math.Min((long)SourceFilePart * SourceFilePartSize, data.Length);
                    data = data[(int)off..(int)Math.Min(off + SourceFilePartSize, data.Length)];
                }
                Length = data.Length;
            }
            sourceLoaded = true;
            lock (gate) { buf.Clear(); buf.AddRange(data); closed = true; }
        }
        return this;
    }

    /// <summary>
    /// Waits until ready(buffer) gives how many bytes to take (or the writer closed), then takes
    /// them. Null when nothing could be read (the stream ended, timed out or was aborted).
    /// </summary>
    byte[] Take(Func<List<byte>, int> ready)
    {
        var r = Reader();
        var start = System.DateTime.UtcNow;
        lock (r.gate)
        {
            while (true)
            {
                int n = ready(r.buf);
                if (n <= 0 && r.closed) n = r.buf.Count;   // the writer is done: take what is left
                if (n > 0)
                {
                    var o = r.buf.GetRange(0, n).ToArray();
                    r.buf.RemoveRange(0, n);
                    NumReceived += n;
                    ReadFailReason = 0;
                    return o;
                }
                if (r.closed) { ReadFailed(3); return null; }
                if (AbortCheck()) { AbortCurrent = false; ReadFailed(2); return null; }
                if (ReadTimeoutMs > 0 && (System.DateTime.UtcNow - start).TotalMilliseconds > ReadTimeoutMs) { ReadFailed(1); return null; }
                Monitor.Wait(r.gate, 100);
            }
        }
    }

    bool ReadFailed(int reason)
    {
        ReadFailReason = reason;
        Fail(reason switch { 1 => "the read timed out", 2 => "the read was aborted", _ => "the stream has ended" });
        return true;
    }

    static int Find(List<byte> b, byte[] m)
    {
        for (int i = 0; i + m.Length <= b.Count; i++)
        {
            int k = 0;
            while (k < m.Length && b[i + k] == m[k]) k++;
            if (k == m.Length) return i + m.Length;
        }
        return -1;
    }

    byte[] Available() => Take(b => b.Count > 0 ? b.Count : 0);
    byte[] ReadN(int n) => n <= 0 ? Fail<byte[]>("the byte count must be positive") : Take(b => b.Count >= n ? n : -1);
    byte[] Until(byte[] match) => Take(b => Find(b, match));

    string Text(byte[] data)
    {
        if (data == null) return null;
        if (decoder == null || decoderCharset != StringCharset) { decoder = Codec.Charset(StringCharset).GetDecoder(); decoderCharset = StringCharset; }
        var chars = new char[decoder.GetCharCount(data, 0, data.Length)];
        decoder.GetChars(data, 0, data.Length, chars, 0);
        return new string(chars);
    }

    // ---- reads ----

    // The forms without an output buffer are what ReadBytesAsync/ReadNBytesAsync run: the Task keeps the bytes.
    public byte[] ReadBytes() => Available();
    public byte[] ReadNBytes(int numBytes) => ReadN(numBytes);
    public bool ReadBytes(ByteData outData) { var d = Available(); if (d == null) return false; outData.Data = d; return true; }
    public string ReadBytesENC(string encoding) { var d = Available(); return d == null ? null : Codec.Encode(d, encoding); }
    public bool ReadNBytes(int numBytes, ByteData outData) { var d = ReadN(numBytes); if (d == null) return false; outData.Data = d; return true; }
    public string ReadNBytesENC(int numBytes, string encoding) { var d = ReadN(numBytes); return d == null ? null : Codec.Encode(d, encoding); }
    public string ReadString() => Text(Available());
    public string ReadToCRLF() => Text(Until(new byte[] { 13, 10 }));
    public string ReadUntilMatch(string matchStr) =>
        string.IsNullOrEmpty(matchStr) ? Fail<string>("the match string is empty") : Text(Until(Codec.Charset(StringCharset).GetBytes(matchStr)));
    public bool ReadBd(BinData binData) { var d = Available(); if (d == null) return false; binData.Data = binData.Data.Concat(d).ToArray(); return true; }
    public bool ReadSb(StringBuilder sb) { var s = ReadString(); if (s == null) return false; sb.Text.Append(s); return true; }

    /// <summary>
    /// For other stand-in classes: every byte of this stream's source (file, bytes, string, another
    /// Stream, or what WriteBytes/WriteString put in until WriteClose), reporting PercentDone when the
    /// length is known. Throws when the read fails or is aborted.
    /// </summary>
    internal byte[] ReadAllSource()
    {
        var all = new MemoryStream();
        Reader();
        long total = Length > 0 ? Length : -1;
        while (true)
        {
            var chunk = Take(b => b.Count > 0 ? Math.Min(b.Count, DefaultChunkSize) : -1);
            if (chunk == null)
            {
                if (ReadFailReason != 3) throw new IOException(LastErrorText);
                LastErrorText = "";
                break;
            }
            all.Write(chunk);
            if (total > 0 && PercentDone((int)Math.Min(100, all.Length * 100 / total))) throw new OperationCanceledException("aborted by the caller");
        }
        ReadFailReason = 0;
        return all.ToArray();
    }

    // ---- writes ----

    void Enqueue(byte[] data)
    {
        lock (gate)
        {
            if (closed) throw new InvalidOperationException("the stream is closed for writing");
            buf.AddRange(data);
            Monitor.PulseAll(gate);
        }
    }

    void MarkClosed() { lock (gate) { closed = true; Monitor.PulseAll(gate); } }

    /// <summary>For other stand-in classes: delivers data to the sink (SinkFile, the sink Stream, or this stream's own reader side).</summary>
    internal void WriteToSink(byte[] data)
    {
        if (sinkClosed) throw new InvalidOperationException("the stream is closed for writing");
        data ??= Array.Empty<byte>();
        if (!string.IsNullOrEmpty(SinkFile))
        {
            sinkFileStream ??= new FileStream(SinkFile, FileMode.Create, FileAccess.Write);
            sinkFileStream.Write(data);
        }
        else (sinkStream ?? this).Enqueue(data);
        NumSent += data.Length;
    }

    /// <summary>For other stand-in classes: ends the data for the sink (closes the file, or lets the reader side reach EndOfStream).</summary>
    internal void CloseSink()
    {
        sinkClosed = true;
        if (sinkFileStream != null) { sinkFileStream.Dispose(); sinkFileStream = null; }
        else if (!string.IsNullOrEmpty(SinkFile)) File.WriteAllBytes(SinkFile, Array.Empty<byte>());
        else (sinkStream ?? this).MarkClosed();
    }

    bool Write(byte[] data)
    {
        try { WriteToSink(data); WriteFailReason = 0; return true; }
        catch (Exception e) when (e is InvalidOperationException or IOException) { WriteFailReason = 3; return Fail(e.Message); }
    }

    public bool WriteBytes(byte[] byteData) => Write(byteData);
    public bool WriteBytesENC(string byteData, string encoding) => Write(Codec.Decode(byteData, encoding));
    public bool WriteByte(int byteVal) => Write(new[] { (byte)byteVal });
    public bool WriteBd(BinData binData) => Write(binData.Data);
    public bool WriteString(string str)
    {
        var bytes = Codec.Charset(StringCharset).GetBytes(str ?? "");
        if (StringBom && NumSent == 0) bytes = Codec.Bom(StringCharset).Concat(bytes).ToArray();
        return Write(bytes);
    }
    public bool WriteSb(StringBuilder sb) => WriteString(sb.Text.ToString());
    public bool WriteClose() { CloseSink(); return true; }

    // ---- pump ----

    public bool RunStream()
    {
        if (sourceStream == null && sourceBytes == null && string.IsNullOrEmpty(SourceFile)) return Fail("no source is set");
        if (sourceStream == this || sinkStream == this) return Fail("a stream cannot be its own source or sink");
        Reader();
        long total = Length > 0 ? Length : -1, done = 0;
        while (true)
        {
            var chunk = Take(b => b.Count > 0 ? Math.Min(b.Count, DefaultChunkSize) : -1);
            if (chunk == null)
            {
                if (ReadFailReason != 3) return false;
                LastErrorText = "";
                break;
            }
            if (!Write(chunk)) return false;
            done += chunk.Length;
            ProgressInfo("bytesSent", done.ToString());
            if ((total > 0 && PercentDone((int)Math.Min(100, done * 100 / total))) || AbortCheck())
            {
                sinkFileStream?.Flush();   // what was written before the abort stays in the sink file
                return Fail("the stream was aborted by the caller");
            }
        }
        CloseSink();
        return true;
    }

    public void Reset()
    {
        ResetSource();
        sinkFileStream?.Dispose();
        sinkFileStream = null;
        sinkStream = null;
        sinkClosed = false;
        SourceFile = SinkFile = "";
        Length = -1;
        NumReceived = NumSent = 0;
        ReadFailReason = WriteFailReason = 0;
        LastErrorText = "";
    }

    public override void Released() => sinkFileStream?.Dispose();
}
