// Stand-in for the native library cyviLin-9_5_0: Socket's further receive and send forms (BinData,
// StringBuilder, single bytes, 16-bit integers, encoded bytes, a file), readiness checks, the socket
// set with select, clones, and the small helpers (timing, session log, Wake-on-LAN, an HTTP GET).
using System.Buffers.Binary;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Native.Classes;

public partial class Socket
{
    public bool ReceiveBd(BinData binData) => ReceiveSome() is { } b && binData.AppendBinary(b);
    public bool ReceiveBdN(uint numBytes, BinData binData) => ReadN((int)numBytes) is { } b && binData.AppendBinary(b);

    public bool ReceiveSb(StringBuilder sb)
    {
        var s = ReceiveString();
        sb?.Text.Append(s);
        return s != null;
    }

    public bool ReceiveByte(bool bUnsigned)
    {
        var b = ReadN(1);
        if (b != null) ReceivedInt = bUnsigned ? b[0] : (sbyte)b[0];
        return b != null;
    }

    public bool ReceiveInt16(bool bigEndian, bool bUnsigned)
    {
        var b = ReadN(2);
        if (b == null) return false;
        ushort v = bigEndian ? BinaryPrimitives.ReadUInt16BigEndian(b) : BinaryPrimitives.ReadUInt16LittleEndian(b);
        ReceivedInt = bUnsigned ? v : (short)v;
        return true;
    }

    /// <summary>The bytes up to and including lookForByte.</summary>
    public bool ReceiveUntilByte(int lookForByte, ByteData outBytes)
    {
        var b = Until(new[] { (byte)lookForByte });
        if (b != null) outBytes.Data = b;
        return b != null;
    }

    /// <summary>The text before lookForByte (the byte is taken but not returned).</summary>
    public string ReceiveStringUntilByte(int lookForByte) => Until(new[] { (byte)lookForByte }) is { } b ? Enc.GetString(b, 0, b.Length - 1) : null;

    /// <summary>What has arrived, but no more than maxByteCount bytes of it.</summary>
    public string ReceiveStringMaxN(int maxByteCount) => pending.Count > 0 || Fill() ? Enc.GetString(Take(Math.Min(Math.Max(0, maxByteCount), pending.Count))) : null;

    public string ReceiveBytesENC(string encodingAlg) => ReceiveSome() is { } b ? Codec.Encode(b, encodingAlg) : null;
    public string ReceiveNBytesENC(uint numBytes, string encodingAlg) => ReadN((int)numBytes) is { } b ? Codec.Encode(b, encodingAlg) : null;

    public bool ReceiveBytesToFile(string appendFilename)
    {
        var b = ReceiveSome();
        if (b == null) return false;
        using var f = new FileStream(appendFilename, FileMode.Append);
        f.Write(b);
        return true;
    }

    /// <summary>numBytes from offset; 0 sends the rest.</summary>
    public bool SendBd(BinData binData, uint offset, uint numBytes)
    {
        if (offset > binData.Data.Length) return Fail("the offset " + offset + " is past the " + binData.Data.Length + " bytes");
        int rest = binData.Data.Length - (int)offset;
        return Send(binData.Data.AsSpan((int)offset, numBytes == 0 ? rest : Math.Min(rest, (int)numBytes)).ToArray());
    }

    public bool SendSb(StringBuilder sb) => SendString(sb.Text.ToString());
    public bool SendByte(int value) => Send(new[] { (byte)value });
    public bool SendBytesENC(string encodedBytes, string encodingAlg) => Send(Codec.Decode(encodedBytes, encodingAlg));

    public bool SendInt16(int value, bool bigEndian)
    {
        var b = new byte[2];
        if (bigEndian) BinaryPrimitives.WriteInt16BigEndian(b, (short)value);
        else BinaryPrimitives.WriteInt16LittleEndian(b, (short)value);
        return Send(b);
    }

    /// <summary>True when received data waits to be read (on a listening socket: a connection waits).</summary>
    public bool PollDataAvailable()
    {
        if (Sock == null) return Fail("not connected");
        return listening ? Sock.Poll(0, SelectMode.SelectRead) : pending.Count > 0 || Sock.Available > 0;
    }

    /// <summary>1 when a send can go out now, 0 when it could not within maxWaitMs, -1 when not connected.</summary>
    public int CheckWriteable(int maxWaitMs)
    {
        if (Sock == null) { Fail("not connected"); return -1; }
        return Sock.Poll(TimeSpan.FromMilliseconds(Math.Max(0, maxWaitMs)), SelectMode.SelectWrite) ? 1 : 0;
    }

    // The socket set: connections taken over by TakeSocket, and those that the last select found ready.
    readonly List<Socket> set = new();
    List<Socket> readReady = new(), writeReady = new();

    /// <summary>When 0 or more, the calls act on that socket of the set (SelectorReadIndex and
    /// SelectorWriteIndex: of those found ready by the last select); -1 is this object's own connection.</summary>
    public int SelectorIndex { get; set; } = -1;
    public int SelectorReadIndex { get; set; } = -1;
    public int SelectorWriteIndex { get; set; } = -1;
    public int NumSocketsInSet => set.Count;

    Socket Sel => SelectorReadIndex >= 0 ? Pick(readReady, SelectorReadIndex, "SelectorReadIndex")
        : SelectorWriteIndex >= 0 ? Pick(writeReady, SelectorWriteIndex, "SelectorWriteIndex")
        : SelectorIndex >= 0 ? Pick(set, SelectorIndex, "SelectorIndex") : this;

    static Socket Pick(List<Socket> from, int i, string name) =>
        i < from.Count ? from[i] : throw new InvalidOperationException(name + " " + i + " is outside the " + from.Count + " socket(s) it picks from");

    /// <summary>Moves the connection (or listening socket) of sock into this object's socket set.</summary>
    public bool TakeSocket(Socket sock)
    {
        if (sock == null || sock == this || sock.own.Sock == null) return Fail("the socket is not connected or listening");
        var r = sock.Like();
        r.own = sock.own;
        sock.own = new Conn();
        set.Add(r);
        return true;
    }

    /// <summary>Another Socket object on the same connection (for example one thread reading, another writing).</summary>
    public Socket CloneSocket()
    {
        var c = C;
        if (c.Sock == null) return Fail<Socket>("not connected");
        Interlocked.Increment(ref c.Users);
        var r = Like();
        r.own = c;
        r.serverCert = serverCert;
        return r;
    }

    public int SelectForReading(int timeoutMs) => Select(true, timeoutMs);
    public int SelectForWriting(int timeoutMs) => Select(false, timeoutMs);

    // Waits up to timeoutMs for sockets of the set (or this one, with no set) to be ready; their number, -1 on failure.
    int Select(bool read, int timeoutMs)
    {
        var all = set.Count > 0 ? set : new List<Socket> { this };
        var ready = read ? all.Where(s => s.own.Pending.Count > 0).ToList() : new();
        var wait = all.Where(s => s.own.Sock != null).Select(s => s.own.Sock).ToList();
        if (wait.Count == 0) { Fail("no connected socket to wait on"); return -1; }
        if (ready.Count == 0)
        {
            System.Net.Sockets.Socket.Select(read ? wait : null, read ? null : wait, null, Math.Max(0, timeoutMs) * 1000);
            ready = all.Where(s => wait.Contains(s.own.Sock)).ToList();
        }
        if (read) readReady = ready;
        else writeReady = ready;
        return ready.Count;
    }

    // Timing and the session log.
    readonly System.Diagnostics.Stopwatch timer = new();
    public void StartTiming() => timer.Restart();
    public int ElapsedSeconds => (int)timer.Elapsed.TotalSeconds;

    readonly System.Text.StringBuilder session = new();
    public bool KeepSessionLog { get; set; }
    /// <summary>How logged bytes are written: "" as Latin-1 text, else an encoding such as "hex" or "base64".</summary>
    public string SessionLogEncoding { get; set; } = "";
    public string SessionLog { get { lock (session) return session.ToString(); } }
    public void ClearSessionLog() { lock (session) session.Clear(); }

    void Log(string what, byte[] data)
    {
        if (!KeepSessionLog) return;
        lock (session) session.Append(what).Append(": ").Append(SessionLogEncoding == "" ? Encoding.Latin1.GetString(data) : Codec.Encode(data, SessionLogEncoding)).Append("\r\n");
    }

    static int lastObjectId;
    public int ObjectId { get; } = Interlocked.Increment(ref lastObjectId);
    public bool LastMethodFailed => !LastMethodSuccess;
    public void SleepMs(int millisec) => Thread.Sleep(Math.Max(0, millisec));

    /// <summary>The first IPv4 address of an interface that is up, other than the loopback.</summary>
    public string MyIpAddress => NetworkInterface.GetAllNetworkInterfaces()
        .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
        .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
        .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? IPAddress.Loopback.ToString();

    /// <summary>The magic packet (6 x FF, then the MAC address 16 times) as a UDP datagram to ipBroadcastAddr:port.</summary>
    public bool SendWakeOnLan(string macAddress, int port, string ipBroadcastAddr)
    {
        var mac = Convert.FromHexString(new string((macAddress ?? "").Where(Uri.IsHexDigit).ToArray()));
        if (mac.Length != 6) return Fail("a MAC address has 6 bytes: " + macAddress);
        if (!IPAddress.TryParse(ipBroadcastAddr, out var to)) return Fail("not an IP address: " + ipBroadcastAddr);
        var packet = Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(m => m)).ToArray();
        using var udp = new UdpClient(to.AddressFamily) { EnableBroadcast = true };
        udp.Send(packet, new IPEndPoint(to, port));
        return true;
    }

    /// <summary>A GET request for url; in the proxy's absolute form when HttpProxyForHttp sends requests to an HTTP proxy.</summary>
    public string BuildHttpGetRequest(string url)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var u) || u.Scheme is not ("http" or "https")) return Fail<string>("not an http or https URL: " + url);
        bool proxy = HttpProxyForHttp && HttpProxyHostname != "";
        var sb = new System.Text.StringBuilder("GET " + (proxy ? u.AbsoluteUri : u.PathAndQuery) + " HTTP/1.1\r\nHost: " + u.Authority + "\r\n");
        if (proxy && HttpProxyUsername != "") sb.Append("Proxy-Authorization: ").Append(BasicAuth()).Append("\r\n");
        return sb.Append("Accept: */*\r\nConnection: close\r\n\r\n").ToString();
    }
}
