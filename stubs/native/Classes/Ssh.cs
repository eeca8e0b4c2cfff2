// Stand-in for the native library cyviLin-9_5_0: Ssh, an SSH client handed on to SSH.NET. Channels
// (session, direct-tcpip or a custom type) are SSH.NET channels numbered here (SshChannel); what a
// channel receives arrives in the background and waits until a ChannelRead... call takes it into
// the channel's receive buffers, from which the GetReceived... calls read.
using System.Buffers.Binary;
using System.Text.RegularExpressions;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace Native.Classes;

public partial class Ssh : NObj
{
    internal readonly SshLogin Login = new();
    internal SshClient Client;
    readonly SortedDictionary<int, Channel> channels = new();
    // Guards the channels and their buffers; pulsed whenever something arrives.
    readonly object gate = new();
    int nextChannel;
    readonly Dictionary<TerminalModes, uint> ttyModes = new();

    sealed class Channel
    {
        public string Type;
        public SshChannel Ch;
        // Arrived but not yet read, and read (what GetReceived... returns).
        public readonly MemoryStream Incoming = new(), IncomingErr = new(), Received = new(), Stderr = new();
        public int? ExitStatus;
        public bool Eof, Closed, Pending, Quick;
        public bool HasNews => Incoming.Length > 0 || IncomingErr.Length > 0 || Closed;
    }

    public int ConnectTimeoutMs { get; set; } = 30000;
    public int IdleTimeoutMs { get; set; } = 30000;
    public int ReadTimeoutMs { get; set; }
    public bool StderrToStdout { get; set; }
    public bool IsConnected => Client?.IsConnected == true;
    public string HostKeyFingerprint => Login.Fingerprint;
    public int NumOpenChannels { get { lock (gate) return channels.Count; } }
    public int AuthFailReason { get; private set; }
    public int ChannelOpenFailCode { get; private set; }
    public string ChannelOpenFailReason { get; private set; } = "";
    public int DisconnectCode => Login.DisconnectCode;
    public string DisconnectReason => Login.DisconnectReason;
    public bool PasswordChangeRequested => Login.PasswordChangeRequested;
    public string UserAuthBanner { get => Login.Banner; set => Login.Banner = value ?? ""; }
    /// <summary>Read by SshLogin when the session is opened: the only host key algorithm and cipher to offer.</summary>
    public string HostKeyAlg { get; set; } = "";
    public string ForceCipher { get; set; } = "";
    public bool KeepSessionLog { get; set; }
    public string SessionLog => Login.LogText;
    /// <summary>The charset that exec command lines are sent in; Windows-1252 unless set, as the wrapper documents ("" is utf-8).</summary>
    public string ReqExecCharset { get; set; } = "Windows-1252";
    /// <summary>Received text loses its ANSI color and format codes (ESC [ ... m).</summary>
    public bool StripColorCodes { get; set; }
    /// <summary>ChannelSendString sends "^X" as the control character Ctrl-X (and "^?" as DEL).</summary>
    public bool CaretControl { get; set; }

    public bool Connect(string domainName, int port)
    {
        Disconnect();
        Login.Probe(domainName, port, ConnectTimeoutMs, this);
        return true;
    }

    /// <summary>Connects through a direct-tcpip channel of ssh's connection (a jump host).</summary>
    public bool ConnectThroughSsh(Ssh ssh, string hostname, int port)
    {
        Disconnect();
        Login.Through(ssh?.Client, hostname, port, ConnectTimeoutMs, this);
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
        kbd?.Answered.Set();
        List<int> open;
        lock (gate) open = channels.Keys.ToList();
        foreach (var n in open) ChannelRelease(n);
        Login.Closing(Client);
        Client?.Dispose();
        Client = null;
    }

    public override void Released() => Disconnect();

    SshClient C => Client?.IsConnected == true ? Client : throw new InvalidOperationException("not connected and authenticated");

    Channel Ch(int n)
    {
        lock (gate) return channels.TryGetValue(n, out var c) ? c : throw new ArgumentException("no open channel " + n);
    }

    // Opens a channel whose arrivals land in its buffers; -1 when it can't be opened.
    int Open(string type, Func<Action<SshChannel>, SshChannel> open)
    {
        var c = new Channel { Type = type };
        try
        {
            c.Ch = open(raw =>
            {
                raw.Data = d => Arrived(c, c.Incoming, d);
                raw.Stderr = d => Arrived(c, StderrToStdout ? c.Incoming : c.IncomingErr, d);
                raw.Request = (name, data) => Arrived(c, null, null, () => { if (name == "exit-status" && data.Length >= 4) c.ExitStatus = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(data.Length - 4)); });
                raw.Eof = () => Arrived(c, null, null, () => c.Eof = true);
                raw.Closed = () => Arrived(c, null, null, () => c.Eof = c.Closed = true);
            });
        }
        catch (Exception e) { c.Ch = null; Fail(e.Message); }
        if (c.Ch == null) return -1;
        lock (gate)
        {
            channels[nextChannel] = c;
            return nextChannel++;
        }
    }

    void Arrived(Channel c, MemoryStream to, byte[] data, Action change = null)
    {
        lock (gate)
        {
            to?.Write(data);
            change?.Invoke();
            c.Pending = true;
            Monitor.PulseAll(gate);
        }
    }

    // Holding gate: waits until ready or ms pass (the caller may abort meanwhile).
    bool Wait(Func<bool> ready, int ms)
    {
        long until = Environment.TickCount64 + ms;
        while (!ready())
        {
            long left = until - Environment.TickCount64;
            if (left <= 0) return false;
            Monitor.Wait(gate, (int)Math.Min(left, 200));
            if (AbortCheck()) throw new OperationCanceledException("aborted by the caller");
        }
        return true;
    }

    // Holding gate: takes up to max arrived bytes (and all of stderr) into the receive buffers; the news is then read.
    static int Move(Channel c, int max)
    {
        var data = Take(c.Incoming, max);
        c.Received.Write(data);
        var err = Take(c.IncomingErr);
        c.Stderr.Write(err);
        c.Pending = false;
        return data.Length + err.Length;
    }

    static byte[] Take(MemoryStream m, int max = int.MaxValue)
    {
        var all = m.ToArray();
        int n = Math.Min(max, all.Length);
        m.SetLength(0);
        m.Write(all, n, all.Length - n);
        return all[..n];
    }

    [MinusOneOnFailure] public int OpenSessionChannel() => Open("session", wire => SshChannel.OpenSession(C, wire));

    /// <summary>Opens a direct-tcpip channel to host:port; -1 (with ChannelOpenFailCode/Reason) when the server refuses it.</summary>
    [MinusOneOnFailure] public int OpenDirectTcpIpChannel(string targetHostname, int targetPort) =>
        Open("direct-tcpip", wire => OpenOther("direct-tcpip", o => { o.Put(targetHostname); o.Put((uint)targetPort); o.Put("127.0.0.1"); o.Put(0u); }, wire));

    public int OpenCustomChannel(string channelType) => Open("custom", wire => OpenOther(channelType, null, wire));

    SshChannel OpenOther(string type, Action<SshChannel.OpenInfo> extra, Action<SshChannel> wire)
    {
        var ch = SshChannel.Open(C, type, extra, wire, out var code, out var reason);
        (ChannelOpenFailCode, ChannelOpenFailReason) = ((int)code, reason ?? "");
        if (ch == null) Fail("the server refused the " + type + " channel: " + reason);
        return ch;
    }

    bool Req(int channelNum, string what, string method, params object[] args) =>
        Ch(channelNum).Ch.Call(method, args) || Fail("the server refused the " + what + " request on channel " + channelNum);

    public bool SendReqExec(int channelNum, string commandLine)
    {
        var info = C.ConnectionInfo;
        var before = info.Encoding;
        if (ReqExecCharset.Length > 0) info.Encoding = Codec.Charset(ReqExecCharset);
        try { return Req(channelNum, "exec", "SendExecRequest", commandLine); }
        finally { info.Encoding = before; }
    }

    public bool SendReqPty(int channelNum, string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels) =>
        Req(channelNum, "pty", "SendPseudoTerminalRequest", termType, (uint)widthInChars, (uint)heightInChars, (uint)widthInPixels, (uint)heightInPixels, new Dictionary<TerminalModes, uint>(ttyModes));

    public bool SendReqShell(int channelNum) => Req(channelNum, "shell", "SendShellRequest");
    public bool SendReqSubsystem(int channelNum, string subsystemName) => Req(channelNum, "subsystem", "SendSubsystemRequest", subsystemName);
    public bool SendReqSetEnv(int channelNum, string name, string value) => Req(channelNum, "env", "SendEnvironmentVariableRequest", name, value);

    /// <summary>Sends a signal by its SSH name ("TERM", "INT"...; a "SIG" prefix is dropped).</summary>
    public bool SendReqSignal(int channelNum, string signalName) =>
        Req(channelNum, "signal", "SendSignalRequest", Regex.Replace(signalName ?? "", "^SIG", "", RegexOptions.IgnoreCase).ToUpperInvariant());

    public bool SendReqWindowChange(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight) =>
        Req(channelNum, "window-change", "SendWindowChangeRequest", (uint)widthInChars, (uint)heightInRows, (uint)pixWidth, (uint)pixHeight);

    public bool SendReqXonXoff(int channelNum, bool clientCanDo) => Req(channelNum, "xon-xoff", "SendLocalFlowRequest", clientCanDo);

    /// <summary>The cookie goes as its hexadecimal text, as the protocol carries it.</summary>
    public bool SendReqX11Forwarding(int channelNum, bool singleConnection, string authProt, string authCookie, int screenNum) =>
        Req(channelNum, "x11-req", "SendX11ForwardingRequest", singleConnection, authProt, System.Text.Encoding.ASCII.GetBytes(authCookie ?? ""), (uint)screenNum);

    /// <summary>A terminal mode (by its name: ECHO, ICANON, VINTR...) sent with the next pty request.</summary>
    public bool SetTtyMode(string ttyName, int ttyValue)
    {
        if (!Enum.TryParse<TerminalModes>(ttyName, true, out var mode)) return Fail("unknown terminal mode " + ttyName);
        ttyModes[mode] = (uint)ttyValue;
        return true;
    }

    public void ClearTtyModes() => ttyModes.Clear();

    public bool ChannelSendString(int channelNum, string textData, string charset)
    {
        textData ??= "";
        if (CaretControl) textData = Regex.Replace(textData, @"\^([@-_a-z?])", m => m.Value == "^?" ? "\x7f" : ((char)(char.ToUpperInvariant(m.Value[1]) & 0x1F)).ToString());
        return ChannelSendData(channelNum, Codec.Charset(charset).GetBytes(textData));
    }

    public bool ChannelSendData(int channelNum, byte[] byteData)
    {
        Ch(channelNum).Ch.Send(byteData ?? []);
        return true;
    }

    // Waits up to ms for news on the channel, then reads up to max bytes; -1 once it has closed and holds nothing more.
    int Poll(int channelNum, int ms, int max)
    {
        var c = Ch(channelNum);
        lock (gate)
        {
            Wait(() => c.HasNews, ms);
            int n = Move(c, max);
            if (n == 0 && c.Closed) Fail("channel " + channelNum + " has closed and holds nothing more");
            return n == 0 && c.Closed ? -1 : n;
        }
    }

    /// <summary>Reads what arrives within the timeout: the count read, 0 when nothing came, -1 on error or close.</summary>
    [MinusOneOnFailure] public int ChannelReadAndPoll(int channelNum, int pollTimeoutMs) => Poll(channelNum, pollTimeoutMs, int.MaxValue);
    [MinusOneOnFailure] public int ChannelReadAndPoll2(int channelNum, int pollTimeoutMs, int maxNumBytes) => Poll(channelNum, pollTimeoutMs, maxNumBytes);
    [MinusOneOnFailure] public int ChannelPoll(int channelNum, int pollTimeoutMs) => Poll(channelNum, pollTimeoutMs, int.MaxValue);

    /// <summary>Waits (up to ReadTimeoutMs, else IdleTimeoutMs) until something arrives and reads it.</summary>
    [MinusOneOnFailure] public int ChannelRead(int channelNum)
    {
        int n = Poll(channelNum, ReadTimeoutMs > 0 ? ReadTimeoutMs : IdleTimeoutMs, int.MaxValue);
        if (n == 0) Fail("timed out waiting for data on channel " + channelNum);
        return n == 0 ? -1 : n;
    }

    /// <summary>The number of a channel with unread data, or news of its end; -1 when none within the timeout.</summary>
    [MinusOneOnFailure] public int WaitForChannelMessage(int pollTimeoutMs)
    {
        lock (gate)
        {
            if (!Wait(() => channels.Values.Any(c => c.Pending || c.Incoming.Length + c.IncomingErr.Length > 0), pollTimeoutMs)) return -1;
            var (n, c) = channels.First(kv => kv.Value.Pending || kv.Value.Incoming.Length + kv.Value.IncomingErr.Length > 0);
            c.Pending = false;
            return n;
        }
    }

    public bool ChannelReceiveToClose(int channelNum)
    {
        var c = Ch(channelNum);
        lock (gate)
            while (true)
            {
                Move(c, int.MaxValue);
                if (c.Closed) return true;
                if (!Wait(() => c.HasNews, IdleTimeoutMs)) return Fail("timed out before the channel closed");
            }
    }

    public bool ChannelReceiveUntilMatch(int channelNum, string matchPattern, string charset, bool caseSensitive) =>
        UntilMatch(channelNum, [matchPattern ?? ""], charset, caseSensitive);

    public bool ChannelReceiveUntilMatchN(int channelNum, StringArray matchPatterns, string charset, bool caseSensitive) =>
        UntilMatch(channelNum, matchPatterns?.Items ?? [], charset, caseSensitive);

    // Reads until the received text matches a pattern: "*" stands for any text within a line, "**" for any text.
    bool UntilMatch(int channelNum, IList<string> patterns, string charset, bool caseSensitive)
    {
        if (patterns.Count == 0) return Fail("no pattern to match");
        var c = Ch(channelNum);
        var enc = Codec.Charset(charset);
        var re = new Regex(string.Join("|", patterns.Select(p => Regex.Escape(p).Replace(@"\*\*", @"[\s\S]*").Replace(@"\*", @"[^\r\n]*"))),
            caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
        string what = "\"" + string.Join("\" or \"", patterns) + "\"";
        long until = Environment.TickCount64 + (ReadTimeoutMs > 0 ? ReadTimeoutMs : IdleTimeoutMs);
        lock (gate)
            while (true)
            {
                Move(c, int.MaxValue);
                if (re.IsMatch(enc.GetString(c.Received.GetBuffer(), 0, (int)c.Received.Length))) return true;
                if (c.Closed) return Fail("the channel closed before " + what + " arrived");
                if (!Wait(() => c.HasNews, (int)Math.Max(0, until - Environment.TickCount64))) return Fail("timed out waiting for " + what);
            }
    }

    public bool ChannelReceivedExitStatus(int channelNum) => Ch(channelNum).ExitStatus != null;
    public int GetChannelExitStatus(int channelNum) => Ch(channelNum).ExitStatus ?? -1;
    public bool ChannelReceivedClose(int channelNum) => Ch(channelNum).Closed;
    public bool ChannelReceivedEof(int channelNum) => Ch(channelNum).Eof;
    public bool ChannelIsOpen(int channelNum) { lock (gate) return channels.TryGetValue(channelNum, out var c) && !c.Closed; }

    [MinusOneOnFailure] public int GetChannelNumber(int index)
    {
        lock (gate) if (index >= 0 && index < channels.Count) return channels.Keys.ElementAt(index);
        Fail("no open channel at index " + index);
        return -1;
    }

    public string GetChannelType(int index)
    {
        lock (gate) return index >= 0 && index < channels.Count ? channels.Values.ElementAt(index).Type : Fail<string>("no open channel at index " + index);
    }

    string Text(byte[] data, string charset)
    {
        var s = Codec.Charset(charset).GetString(data);
        return StripColorCodes ? Regex.Replace(s, @"\x1B\[[0-9;]*m", "") : s;
    }

    byte[] TakeReceived(int channelNum, int max = int.MaxValue, bool stderr = false)
    {
        var c = Ch(channelNum);
        lock (gate) return Take(stderr ? c.Stderr : c.Received, max);
    }

    public byte[] GetReceivedData(int channelNum) => TakeReceived(channelNum);
    public bool GetReceivedData(int channelNum, ByteData outBytes) { outBytes.Data = TakeReceived(channelNum); return true; }
    public bool GetReceivedDataN(int channelNum, int maxNumBytes, ByteData outBytes) { outBytes.Data = TakeReceived(channelNum, maxNumBytes); return true; }
    public bool GetReceivedStderr(int channelNum, ByteData outBytes) { outBytes.Data = TakeReceived(channelNum, stderr: true); return true; }
    public int GetReceivedNumBytes(int channelNum) { var c = Ch(channelNum); lock (gate) return (int)c.Received.Length; }
    public string GetReceivedText(int channelNum, string charset) => Text(TakeReceived(channelNum), charset);
    public string GetReceivedStderrText(int channelNum, string charset) => Text(TakeReceived(channelNum, stderr: true), charset);

    public string PeekReceivedText(int channelNum, string charset)
    {
        var c = Ch(channelNum);
        lock (gate) return Text(c.Received.ToArray(), charset);
    }

    /// <summary>The received text up to and including substr, taken from the channel; "" when substr has not arrived.</summary>
    public string GetReceivedTextS(int channelNum, string substr, string charset)
    {
        var c = Ch(channelNum);
        var enc = Codec.Charset(charset);
        lock (gate)
        {
            string all = enc.GetString(c.Received.ToArray());
            int i = string.IsNullOrEmpty(substr) ? -1 : all.IndexOf(substr, StringComparison.Ordinal);
            return i < 0 ? "" : Text(Take(c.Received, enc.GetByteCount(all[..(i + substr.Length)])), charset);
        }
    }

    public bool ChannelSendEof(int channelNum)
    {
        Ch(channelNum).Ch.SendEof();
        return true;
    }

    public bool ChannelSendClose(int channelNum)
    {
        var c = Ch(channelNum);
        c.Ch.Dispose();
        lock (gate) c.Eof = c.Closed = true;
        return true;
    }

    public void ChannelRelease(int channelNum)
    {
        Channel c;
        lock (gate)
            if (!channels.Remove(channelNum, out c)) return;
        c.Ch.Dispose();
    }

    /// <summary>Runs a command and returns its output.</summary>
    public string QuickCommand(string command, string charset)
    {
        int ch = QuickCmdSend(command);
        if (ch < 0) return null;
        try
        {
            return ChannelReceiveToClose(ch) ? GetReceivedText(ch, charset) : null;
        }
        finally
        {
            ChannelRelease(ch);
        }
    }

    /// <summary>Opens a session channel and starts a command on it; its number, -1 on failure.</summary>
    public int QuickCmdSend(string command)
    {
        int ch = OpenSessionChannel();
        if (ch >= 0 && SendReqExec(ch, command))
        {
            Ch(ch).Quick = true;
            return ch;
        }
        ChannelRelease(ch);
        return -1;
    }

    /// <summary>1 when one more command of QuickCmdSend has finished (its output then waits in its channel), -1 on timeout, 0 when none is pending.</summary>
    public int QuickCmdCheck(int pollTimeoutMs)
    {
        lock (gate)
        {
            var sent = channels.Values.Where(c => c.Quick).ToList();
            if (sent.Count == 0) { Fail("no command of QuickCmdSend is pending"); return 0; }
            if (!Wait(() => sent.Any(c => c.Closed), pollTimeoutMs)) return -1;
            var done = sent.First(c => c.Closed);
            Move(done, int.MaxValue);
            done.Quick = false;
            return 1;
        }
    }

    /// <summary>Opens a session channel with a pseudo-terminal and starts a shell on it; its number, -1 on failure.</summary>
    public int QuickShell()
    {
        int ch = OpenSessionChannel();
        if (ch < 0 || SendReqPty(ch, "dumb", 80, 24, 0, 0) && SendReqShell(ch)) return ch;
        ChannelRelease(ch);
        return -1;
    }
}
