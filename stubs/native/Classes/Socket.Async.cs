// Stand-in for the native library cyviLin-9_5_0: Socket's old-style asynchronous calls. Each
// Async...Start runs the plain call on a background thread; ...Finished, ...Success and ...Log tell
// how it went, the result is read back here, and ...Abort cancels the waits of the running call.
namespace Native.Classes;

public partial class Socket
{
    sealed class Op
    {
        public volatile bool Running, Finished;
        public bool Success;
        public string Log = "";
        public object Result;
        public CancellationTokenSource Abort;
    }

    readonly Op connectOp = new(), acceptOp = new(), dnsOp = new(), receiveOp = new(), sendOp = new();

    // Runs work on its own thread; a null or false result is a failure, logged with its reason.
    bool Start(Op op, string name, Func<object> work)
    {
        if (op.Running) return Fail("an asynchronous " + name + " is already running");
        (op.Running, op.Finished, op.Success, op.Log, op.Result) = (true, false, false, "", null);
        op.Abort = new CancellationTokenSource();
        var token = op.Abort.Token;
        new Thread(() =>
        {
            abortToken = token;
            object r = null;
            try { r = work(); }
            catch (Exception e) { Fail(e.Message); }
            (op.Result, op.Success) = (r, r is not (null or false));
            op.Log = name + (op.Success ? ": done" : ": " + LastErrorText);
            (op.Finished, op.Running) = (true, false);
        }) { IsBackground = true }.Start();
        return true;
    }

    public bool AsyncConnectStart(string hostname, int port, bool ssl, int maxWaitMs) => Start(connectOp, "connect", () => Connect(hostname, port, ssl, maxWaitMs));
    public void AsyncConnectAbort() => connectOp.Abort?.Cancel();
    public bool AsyncConnectFinished => connectOp.Finished;
    public bool AsyncConnectSuccess => connectOp.Success;
    public string AsyncConnectLog => connectOp.Log;

    public bool AsyncAcceptStart(int maxWaitMs) => Start(acceptOp, "accept", () => AcceptNextConnection(maxWaitMs));
    public void AsyncAcceptAbort() => acceptOp.Abort?.Cancel();
    public bool AsyncAcceptFinished => acceptOp.Finished;
    public bool AsyncAcceptSuccess => acceptOp.Success;
    public string AsyncAcceptLog => acceptOp.Log;

    /// <summary>The connection the asynchronous accept took (handed out once).</summary>
    public Socket AsyncAcceptSocket()
    {
        var s = acceptOp.Finished ? Interlocked.Exchange(ref acceptOp.Result, null) as Socket : null;
        return s ?? Fail<Socket>("no connection was accepted asynchronously");
    }

    public bool AsyncDnsStart(string hostname, int maxWaitMs) => Start(dnsOp, "DNS lookup", () => DnsLookup(hostname, maxWaitMs));
    public void AsyncDnsAbort() => dnsOp.Abort?.Cancel();
    public bool AsyncDnsFinished => dnsOp.Finished;
    public bool AsyncDnsSuccess => dnsOp.Success;
    public string AsyncDnsLog => dnsOp.Log;
    public string AsyncDnsResult => dnsOp.Finished ? dnsOp.Result as string ?? "" : "";

    public bool AsyncReceiveBytes() => Start(receiveOp, "receive", ReceiveSome);
    public bool AsyncReceiveBytesN(uint numBytes) => Start(receiveOp, "receive", () => ReadN((int)numBytes));
    public bool AsyncReceiveString() => Start(receiveOp, "receive", ReceiveString);
    public bool AsyncReceiveToCRLF() => Start(receiveOp, "receive", ReceiveToCRLF);
    public bool AsyncReceiveUntilMatch(string matchStr) => Start(receiveOp, "receive", () => ReceiveUntilMatch(matchStr));
    public void AsyncReceiveAbort() => receiveOp.Abort?.Cancel();
    public bool AsyncReceiveFinished => receiveOp.Finished;
    public bool AsyncReceiveSuccess => receiveOp.Success;
    public string AsyncReceiveLog => receiveOp.Log;
    public string AsyncReceivedString => receiveOp.Finished ? receiveOp.Result as string ?? "" : "";

    public bool GetAsyncReceivedBytes(ByteData outBytes)
    {
        outBytes.Data = receiveOp.Finished ? receiveOp.Result as byte[] ?? Array.Empty<byte>() : Array.Empty<byte>();
        return true;
    }

    public bool AsyncSendBytes(byte[] byteData)
    {
        var copy = (byteData ?? Array.Empty<byte>()).ToArray();
        return Start(sendOp, "send", () => Send(copy));
    }

    public bool AsyncSendByteData(byte[] data) => AsyncSendBytes(data);
    public bool AsyncSendString(string stringToSend) => Start(sendOp, "send", () => SendString(stringToSend));
    public void AsyncSendAbort() => sendOp.Abort?.Cancel();
    public bool AsyncSendFinished => sendOp.Finished;
    public bool AsyncSendSuccess => sendOp.Success;
    public string AsyncSendLog => sendOp.Log;
}
