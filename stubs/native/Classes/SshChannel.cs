// Stand-in for the native library cyviLin-9_5_0: one SSH channel of an SSH.NET connection, for Ssh
// and SshTunnel. SSH.NET keeps its channel objects internal (SshCommand and ShellStream send only
// exec, shell and pty requests), so the session channel is created and driven here by reflection:
// its own requests (env, signal, subsystem, window-change, x11, xon-xoff...) go through it, a
// channel of another type (direct-tcpip, or any the caller names) is opened with a channel-open
// message of that type, and what arrives is taken from the connection's public message events.
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Renci.SshNet;
using Renci.SshNet.Messages;
using Renci.SshNet.Messages.Connection;

namespace Native.Classes;

internal sealed class SshChannel : IDisposable
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    static readonly Assembly Lib = typeof(Session).Assembly;
    static readonly Type ISession = Lib.GetType("Renci.SshNet.ISession"),
        IChannel = Lib.GetType("Renci.SshNet.Channels.IChannel"),
        IChannelSession = Lib.GetType("Renci.SshNet.Channels.IChannelSession");

    readonly Session session;
    readonly object raw;
    public readonly uint Number;
    public Action<byte[]> Data, Stderr;
    public Action<string, byte[]> Request;
    public Action Eof, Closed;
    readonly ManualResetEventSlim opened = new();
    uint failCode;
    string failReason;

    /// <summary>The SSH.NET session under a connected client.</summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(Session))]
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(BaseClient))]
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Renci.SshNet.ISession", "Renci.SshNet")]
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Renci.SshNet.Channels.IChannel", "Renci.SshNet")]
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Renci.SshNet.Channels.IChannelSession", "Renci.SshNet")]
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Renci.SshNet.Channels.Channel", "Renci.SshNet")]
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Renci.SshNet.Channels.ChannelSession", "Renci.SshNet")]
    public static Session SessionOf(BaseClient client) =>
        (Session)typeof(BaseClient).GetProperty("Session", Any).GetValue(client) ?? throw new InvalidOperationException("not connected");

    /// <summary>Sends a message on the connection (its sender is internal to SSH.NET).</summary>
    public static void Send(Session s, Message m) => Invoke(typeof(Session).GetMethod("SendMessage", Any, [typeof(Message)]), s, m);

    static object Invoke(MethodInfo m, object o, params object[] args)
    {
        try { return m.Invoke(o, args); }
        catch (TargetInvocationException e) when (e.InnerException != null) { throw e.InnerException; }
    }

    SshChannel(BaseClient client)
    {
        session = SessionOf(client);
        raw = Invoke(ISession.GetMethod("CreateChannelSession"), session);
        Number = (uint)IChannel.GetProperty("LocalChannelNumber").GetValue(raw);
        session.ChannelDataReceived += OnData;
        session.ChannelExtendedDataReceived += OnExtended;
        session.ChannelRequestReceived += OnRequest;
        session.ChannelEofReceived += OnEof;
        session.ChannelCloseReceived += OnClose;
        session.ChannelOpenConfirmationReceived += OnConfirm;
        session.ChannelOpenFailureReceived += OnFailure;
    }

    void OnData(object s, MessageEventArgs<ChannelDataMessage> e)
    {
        if (e.Message.LocalChannelNumber == Number) Data?.Invoke(e.Message.Data.AsSpan(e.Message.Offset, e.Message.Size).ToArray());
    }

    void OnExtended(object s, MessageEventArgs<ChannelExtendedDataMessage> e)
    {
        if (e.Message.LocalChannelNumber == Number) Stderr?.Invoke(e.Message.Data);
    }

    void OnRequest(object s, MessageEventArgs<ChannelRequestMessage> e)
    {
        if (e.Message.LocalChannelNumber == Number) Request?.Invoke(e.Message.RequestName, e.Message.RequestData ?? []);
    }

    void OnEof(object s, MessageEventArgs<ChannelEofMessage> e)
    {
        if (e.Message.LocalChannelNumber == Number) Eof?.Invoke();
    }

    void OnClose(object s, MessageEventArgs<ChannelCloseMessage> e)
    {
        if (e.Message.LocalChannelNumber == Number) Closed?.Invoke();
    }

    void OnConfirm(object s, MessageEventArgs<ChannelOpenConfirmationMessage> e)
    {
        if (e.Message.LocalChannelNumber == Number) opened.Set();
    }

    void OnFailure(object s, MessageEventArgs<ChannelOpenFailureMessage> e)
    {
        if (e.Message.LocalChannelNumber != Number) return;
        (failCode, failReason) = (e.Message.ReasonCode, e.Message.Description);
        opened.Set();
    }

    /// <summary>Opens a session channel; wire sets the callbacks before anything can arrive.</summary>
    public static SshChannel OpenSession(BaseClient client, Action<SshChannel> wire)
    {
        var ch = new SshChannel(client);
        wire(ch);
        try { ch.Call("Open"); }
        catch { ch.Dispose(); throw; }
        return ch;
    }

    /// <summary>
    /// Opens a channel of the given type, its type-specific data written by extra; null with the
    /// server's reason code and text when it refuses.
    /// </summary>
    public static SshChannel Open(BaseClient client, string type, Action<OpenInfo> extra, Action<SshChannel> wire, out uint code, out string reason)
    {
        var ch = new SshChannel(client);
        wire(ch);
        uint window = (uint)ch.raw.GetType().GetProperty("LocalWindowSize").GetValue(ch.raw),
            packet = (uint)ch.raw.GetType().GetProperty("LocalPacketSize").GetValue(ch.raw);
        Send(ch.session, new ChannelOpenMessage(ch.Number, window, packet, new OpenInfo(type, extra)));
        if (!ch.opened.Wait(client.ConnectionInfo.Timeout)) (ch.failCode, ch.failReason) = (0, "no answer to the channel-open request");
        (code, reason) = (ch.failCode, ch.failReason);
        if (ch.IsOpen) return ch;
        ch.Dispose();
        return null;
    }

    /// <summary>The type-specific data of a channel-open message.</summary>
    public sealed class OpenInfo(string type, Action<OpenInfo> extra) : ChannelOpenInfo
    {
        public override string ChannelType => type;

        protected override void SaveData()
        {
            base.SaveData();
            extra?.Invoke(this);
        }

        public void Put(string s) => Write(s);
        public void Put(uint v) => Write(v);
    }

    /// <summary>Calls a request of the session channel (SendExecRequest, SendSignalRequest...); false when the server refuses it.</summary>
    public bool Call(string method, params object[] args) =>
        Invoke(IChannelSession.GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length), raw, args) is not false;

    public bool IsOpen => (bool)IChannel.GetProperty("IsOpen").GetValue(raw);

    public void Send(byte[] data) => Invoke(IChannel.GetMethod("SendData", [typeof(byte[])]), raw, data);

    public void SendEof() => Invoke(IChannel.GetMethod("SendEof"), raw);

    /// <summary>Closes the channel (a close message, answered by the server's) and stops listening to it.</summary>
    public void Dispose()
    {
        session.ChannelDataReceived -= OnData;
        session.ChannelExtendedDataReceived -= OnExtended;
        session.ChannelRequestReceived -= OnRequest;
        session.ChannelEofReceived -= OnEof;
        session.ChannelCloseReceived -= OnClose;
        session.ChannelOpenConfirmationReceived -= OnConfirm;
        session.ChannelOpenFailureReceived -= OnFailure;
        try { ((IDisposable)raw).Dispose(); }
        catch (Exception) { }
    }
}
