// Stand-in for the native library cyviLin-9_5_0: WebSocket, an RFC 6455 client over the connection
// of a Rest object. Rest sends the upgrade GET; frames are then written and read one by one here,
// since .NET's WebSocket hides single frames and ping/pong control frames.
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class WebSocket : NObj
{
    public bool CloseAutoRespond { get; set; } = true;
    public bool PingAutoRespond { get; set; } = true;
    public bool PongAutoConsume { get; set; }
    public int IdleTimeoutMs { get; set; } = 30000;
    public bool CloseReceived { get; private set; }
    public int CloseStatusCode { get; private set; }
    public string CloseReason { get; private set; } = "";
    public bool FinalFrame { get; private set; }
    public int FrameOpcodeInt { get; private set; }
    public string FrameOpcode => FrameOpcodeInt switch { 0 => "Continuation", 1 => "Text", 2 => "Binary", 8 => "Close", 9 => "Ping", 10 => "Pong", _ => "" };
    public int FrameDataLen => frame.Length;
    public int ReadFrameFailReason { get; private set; }
    public bool NeedSendPong { get; private set; }
    public bool PongConsumed { get; private set; }
    public bool IsConnected => stream != null && !(closeSent && CloseReceived);

    Rest rest;
    Stream stream;
    string key;
    byte[] frame = Array.Empty<byte>(), lastPing = Array.Empty<byte>();
    bool continuing, closeSent;
    Task<int> pendingRead;
    readonly byte[] pendingByte = new byte[1];

    public bool UseConnection(Rest connection) { rest = connection; return true; }

    /// <summary>Adds the upgrade request's header fields to the Rest object, with a fresh key.</summary>
    public bool AddClientHeaders()
    {
        if (rest == null) return Fail("call UseConnection first");
        key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
        rest.AddHeader("Upgrade", "websocket");
        rest.AddHeader("Connection", "Upgrade");
        rest.AddHeader("Sec-WebSocket-Key", key);
        rest.AddHeader("Sec-WebSocket-Version", "13");
        return true;
    }

    /// <summary>Checks the 101 reply and its Sec-WebSocket-Accept, then takes over the connection.</summary>
    public bool ValidateServerHandshake()
    {
        if (rest == null || key == null) return Fail("no upgrade request was made");
        if (rest.ResponseStatusCode != 101 || rest.Upgraded == null) return Fail("the server answered " + rest.ResponseStatusCode + ", not 101 Switching Protocols");
        var expect = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
        if (rest.ResponseHdrByName("Sec-WebSocket-Accept") != expect) return Fail("Sec-WebSocket-Accept does not match the key");
        stream = rest.Upgraded;
        rest.Upgraded = null;
        CloseReceived = closeSent = continuing = false;
        return true;
    }

    bool Write(int opcode, bool fin, byte[] data)
    {
        if (stream == null) return Fail("not connected");
        var f = new MemoryStream();
        f.WriteByte((byte)((fin ? 0x80 : 0) | opcode));
        if (data.Length < 126) f.WriteByte((byte)(0x80 | data.Length));
        else if (data.Length < 65536) { f.WriteByte(0x80 | 126); f.WriteByte((byte)(data.Length >> 8)); f.WriteByte((byte)data.Length); }
        else { f.WriteByte(0x80 | 127); for (int i = 7; i >= 0; i--) f.WriteByte((byte)((long)data.Length >> (8 * i))); }
        var mask = RandomNumberGenerator.GetBytes(4);
        f.Write(mask);
        for (int i = 0; i < data.Length; i++) f.WriteByte((byte)(data[i] ^ mask[i & 3]));
        stream.Write(f.ToArray());
        stream.Flush();
        return true;
    }

    bool Data(int opcode, bool final, byte[] data)
    {
        int op = continuing ? 0 : opcode;
        continuing = !final;
        return Write(op, final, data);
    }

    public bool SendFrame(string stringToSend, bool finalFrame) => Data(1, finalFrame, Encoding.UTF8.GetBytes(stringToSend ?? ""));
    public bool SendFrameSb(StringBuilder sbToSend, bool finalFrame) => SendFrame(sbToSend.Text.ToString(), finalFrame);
    public bool SendFrameBd(BinData bdToSend, bool finalFrame) => Data(2, finalFrame, bdToSend.Data);
    public bool SendPing(string pingData) => Write(9, true, Encoding.UTF8.GetBytes(pingData ?? ""));
    public bool SendPong() { NeedSendPong = false; return Write(10, true, lastPing); }

    public bool SendClose(bool includeStatus, int statusCode, string reason)
    {
        var payload = includeStatus ? new[] { (byte)(statusCode >> 8), (byte)statusCode }.Concat(Encoding.UTF8.GetBytes(reason ?? "")).ToArray() : Array.Empty<byte>();
        closeSent = true;
        return Write(8, true, payload);
    }

    /// <summary>True when a frame's first byte has arrived (waits up to a short moment).</summary>
    public bool PollDataAvailable()
    {
        if (stream == null) return false;
        pendingRead ??= stream.ReadAsync(pendingByte, 0, 1);
        return pendingRead.Wait(10) && pendingRead.Result > 0;
    }

    void ReadExact(byte[] buf)
    {
        int got = 0;
        if (pendingRead != null && buf.Length > 0)
        {
            if (!pendingRead.Wait(IdleTimeoutMs > 0 ? IdleTimeoutMs : Timeout.Infinite)) throw new TimeoutException("no data within IdleTimeoutMs");
            if (pendingRead.Result == 0) throw new EndOfStreamException("the connection was closed");
            buf[0] = pendingByte[0];
            got = 1;
            pendingRead = null;
        }
        while (got < buf.Length)
        {
            var t = stream.ReadAsync(buf, got, buf.Length - got);
            if (!t.Wait(IdleTimeoutMs > 0 ? IdleTimeoutMs : Timeout.Infinite)) { pendingRead = null; throw new TimeoutException("no data within IdleTimeoutMs"); }
            if (t.Result == 0) throw new EndOfStreamException("the connection was closed");
            got += t.Result;
        }
    }

    byte[] Read(int n) { var b = new byte[n]; ReadExact(b); return b; }

    /// <summary>Reads one frame, answering pings and closes as the Auto... settings say.</summary>
    public bool ReadFrame()
    {
        if (stream == null) { ReadFrameFailReason = 2; return Fail("not connected"); }
        ReadFrameFailReason = 0;
        try
        {
            while (true)
            {
                var h = Read(2);
                FinalFrame = (h[0] & 0x80) != 0;
                FrameOpcodeInt = h[0] & 0x0F;
                long len = h[1] & 0x7F;
                if (len == 126) { var e = Read(2); len = e[0] << 8 | e[1]; }
                else if (len == 127) { len = 0; foreach (var x in Read(8)) len = len << 8 | x; }
                var mask = (h[1] & 0x80) != 0 ? Read(4) : null;
                frame = Read((int)len);
                if (mask != null) for (int i = 0; i < frame.Length; i++) frame[i] ^= mask[i & 3];
                switch (FrameOpcodeInt)
                {
                    case 8:
                        CloseReceived = true;
                        CloseStatusCode = frame.Length >= 2 ? frame[0] << 8 | frame[1] : 0;
                        CloseReason = frame.Length > 2 ? Encoding.UTF8.GetString(frame, 2, frame.Length - 2) : "";
                        if (CloseAutoRespond && !closeSent) SendClose(frame.Length >= 2, CloseStatusCode, "");
                        break;
                    case 9:
                        lastPing = frame;
                        if (PingAutoRespond) Write(10, true, frame); else NeedSendPong = true;
                        break;
                    case 10 when PongAutoConsume:
                        PongConsumed = true;
                        continue;
                }
                return true;
            }
        }
        catch (TimeoutException e) { ReadFrameFailReason = 1; return Fail(e.Message); }
        catch (Exception e) when (e is IOException or EndOfStreamException or ObjectDisposedException) { ReadFrameFailReason = 2; return Fail(e.Message); }
    }

    public string GetFrameData() => Encoding.UTF8.GetString(frame);
    public bool GetFrameDataSb(StringBuilder sb) { sb.Text.Append(GetFrameData()); return true; }
    public bool GetFrameDataBd(BinData binData) => binData.AppendBinary(frame);

    public bool CloseConnection()
    {
        stream?.Dispose();
        stream = null;
        return true;
    }
}
