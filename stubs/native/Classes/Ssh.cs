// Stand-in for the native library cyviLin-9_5_0: Ssh, an SSH client handed on to SSH.NET. Channels
// are numbered here: a session channel runs one exec request or a shell (with an optional pty); a
// direct-tcpip channel is a forwarded port of SSH.NET reached through a local socket. What a channel
// receives is buffered until the caller reads it.
using System.Net.Sockets;
using System.Text;
using Renci.SshNet;

namespace Native.Classes;

public partial class Ssh : NObj
{
    internal readonly SshLogin Login = new();
    internal SshClient Client;
    readonly Dictionary<int, Channel> channels = new();
    int nextChannel;

    sealed class Channel
    {
        public string Type = "session";
        public SshCommand Command;
        public IAsyncResult Running;
        public ShellStream Shell;
        public (string term, int w, int h, int pw, int ph)? Pty;
        public TcpClient Tunnel;
        public ForwardedPortLocal Forward;
        public MemoryStream Received = new(), Stderr = new();
        public int? ExitStatus;
        public bool Closed;
    }

    public int ConnectTimeoutMs { get; set; } = 30000;
    public int IdleTimeoutMs { get; set; } = 30000;
    public int ReadTimeoutMs { get; set; }
    public bool StderrToStdout { get; set; }
    public bool IsConnected => Client?.IsConnected == true;
    public string HostKeyFingerprint => Login.Fingerprint;
    public int NumOpenChannels => channels.Count;
    public int AuthFailReason { get; private set; }

    public bool Connect(string domainName, int port)
    {
        Disconnect();
        Login.Probe(domainName, port, ConnectTimeoutMs);
        return true;
    }

    bool Auth(string user, string password, SshKey key)
    {
        Client = Login.Login(user, password, key, i => new SshClient(i), out var why);
        AuthFailReason = Client == null ? 1 : 0;
        return Client != null || Fail(why);
    }

    public bool AuthenticatePw(string login, string password) => Auth(login, password, null);
    public bool AuthenticatePk(string username, SshKey privateKey) => Auth(username, null, privateKey);
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey) => Auth(username, password, privateKey);

    public void Disconnect()
    {
        foreach (var n in channels.Keys.ToList()) ChannelRelease(n);
        Client?.Dispose();
        Client = null;
    }

    SshClient C => Client?.IsConnected == true ? Client : throw new InvalidOperationException("not connected and authenticated");

    Channel Ch(int n) => channels.TryGetValue(n, out var c) ? c : throw new ArgumentException("no open channel " + n);

    int Add(Channel c)
    {
        int n = nextChannel++;
        channels[n] = c;
        return n;
    }

    public int OpenSessionChannel()
    {
        _ = C;
        return Add(new Channel());
    }

    /// <summary>Opens a direct-tcpip channel to host:port; -1 when the server refuses it.</summary>
    public int OpenDirectTcpIpChannel(string targetHostname, int targetPort)
    {
        var tcp = SshLogin.Forward(C, targetHostname, targetPort, out var fwd);
        if (tcp == null)
        {
            Fail("the server refused the direct-tcpip channel to " + targetHostname + ":" + targetPort);
            return -1;
        }
        return Add(new Channel { Type = "direct-tcpip", Tunnel = tcp, Forward = fwd });
    }

    public bool SendReqExec(int channelNum, string commandLine)
    {
        var ch = Ch(channelNum);
        // Latin-1 keeps the output byte for byte; the caller decodes it with the charset it names.
        ch.Command = C.CreateCommand(commandLine, Encoding.Latin1);
        ch.Running = ch.Command.BeginExecute();
        return true;
    }

    public bool SendReqPty(int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
    {
        Ch(channelNum).Pty = (termType, widthInChars, heightInChars, widthInPixels, heightInPixels);
        return true;
    }

    public bool SendReqShell(int channelNum)
    {
        var ch = Ch(channelNum);
        ch.Shell = ch.Pty is { } p
            ? C.CreateShellStream(p.term, (uint)p.w, (uint)p.h, (uint)p.pw, (uint)p.ph, 65536)
            : C.CreateShellStreamNoTerminal(65536);
        return true;
    }

    public bool ChannelSendString(int channelNum, string textData, string charset) =>
        ChannelSendData(channelNum, Codec.Charset(charset).GetBytes(textData ?? ""));

    public bool ChannelSendData(int channelNum, byte[] byteData)
    {
        var ch = Ch(channelNum);
        Stream s = ch.Shell ?? (Stream)ch.Tunnel?.GetStream() ?? throw new InvalidOperationException("channel " + channelNum + " takes no data");
        s.Write(byteData);
        s.Flush();
        return true;
    }

    /// <summary>Reads what arrives within the timeout; the count read, 0 when nothing came, -1 on error or close.</summary>
    public int ChannelReadAndPoll(int channelNum, int pollTimeoutMs)
    {
        var ch = Ch(channelNum);
        if (ch.Command != null)
        {
            if (!ch.Running.AsyncWaitHandle.WaitOne(pollTimeoutMs)) return 0;
            long before = ch.Received.Length;
            Finish(ch);
            return (int)(ch.Received.Length - before);
        }
        Stream s = ch.Shell ?? (Stream)ch.Tunnel?.GetStream();
        if (s == null) return -1;
        var buf = new byte[65536];
        var t = s.ReadAsync(buf, 0, buf.Length);
        if (!t.Wait(pollTimeoutMs)) return 0;
        if (t.Result == 0) { ch.Closed = true; return -1; }
        ch.Received.Write(buf, 0, t.Result);
        return t.Result;
    }

    void Finish(Channel ch)
    {
        if (ch.Closed || ch.Command == null) return;
        ch.Command.EndExecute(ch.Running);
        ch.Received.Write(Encoding.Latin1.GetBytes(ch.Command.Result));
        (StderrToStdout ? ch.Received : ch.Stderr).Write(Encoding.Latin1.GetBytes(ch.Command.Error));
        ch.ExitStatus = ch.Command.ExitStatus;
        ch.Closed = true;
    }

    public bool ChannelReceiveToClose(int channelNum)
    {
        var ch = Ch(channelNum);
        if (ch.Command != null) { Finish(ch); return true; }
        while (ChannelReadAndPoll(channelNum, IdleTimeoutMs) > 0) { }
        return ch.Closed || Fail("timed out before the channel closed");
    }

    public bool ChannelReceiveUntilMatch(int channelNum, string matchPattern, string charset, bool caseSensitive)
    {
        var ch = Ch(channelNum);
        var enc = Codec.Charset(charset);
        var cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        var until = System.DateTime.UtcNow.AddMilliseconds(ReadTimeoutMs > 0 ? ReadTimeoutMs : IdleTimeoutMs);
        while (!enc.GetString(ch.Received.ToArray()).Contains(matchPattern, cmp))
        {
            int left = (int)(until - System.DateTime.UtcNow).TotalMilliseconds;
            if (left <= 0) return Fail("timed out waiting for \"" + matchPattern + "\"");
            if (ChannelReadAndPoll(channelNum, left) < 0) return Fail("the channel closed before \"" + matchPattern + "\" arrived");
        }
        return true;
    }

    public bool ChannelReceivedExitStatus(int channelNum) => Ch(channelNum).ExitStatus != null;
    public int GetChannelExitStatus(int channelNum) => Ch(channelNum).ExitStatus ?? -1;
    public bool ChannelReceivedClose(int channelNum) => Ch(channelNum).Closed;
    public bool ChannelReceivedEof(int channelNum) => Ch(channelNum).Closed;
    public bool ChannelIsOpen(int channelNum) => channels.ContainsKey(channelNum) && !channels[channelNum].Closed;

    static byte[] Take(MemoryStream m)
    {
        var b = m.ToArray();
        m.SetLength(0);
        return b;
    }

    public byte[] GetReceivedData(int channelNum) => Take(Ch(channelNum).Received);
    public bool GetReceivedData(int channelNum, ByteData outBytes) { outBytes.Data = GetReceivedData(channelNum); return true; }
    public int GetReceivedNumBytes(int channelNum) => (int)Ch(channelNum).Received.Length;
    public string GetReceivedText(int channelNum, string charset) => Codec.Charset(charset).GetString(Take(Ch(channelNum).Received));
    public string GetReceivedStderrText(int channelNum, string charset) => Codec.Charset(charset).GetString(Take(Ch(channelNum).Stderr));

    public bool ChannelSendEof(int channelNum)
    {
        var ch = Ch(channelNum);
        ch.Tunnel?.Client.Shutdown(SocketShutdown.Send);
        return true;
    }

    public bool ChannelSendClose(int channelNum)
    {
        var ch = Ch(channelNum);
        ch.Shell?.Close();
        ch.Tunnel?.Close();
        ch.Closed = true;
        return true;
    }

    public void ChannelRelease(int channelNum)
    {
        if (!channels.Remove(channelNum, out var ch)) return;
        ch.Shell?.Dispose();
        ch.Tunnel?.Dispose();
        ch.Command?.Dispose();
        SshLogin.Unforward(Client, ch.Forward);
    }

    /// <summary>Runs a command and returns its output.</summary>
    public string QuickCommand(string command, string charset)
    {
        int ch = OpenSessionChannel();
        try
        {
            SendReqExec(ch, command);
            ChannelReceiveToClose(ch);
            return GetReceivedText(ch, charset);
        }
        finally
        {
            ChannelRelease(ch);
        }
    }
}
