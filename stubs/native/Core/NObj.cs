// Stand-in for the native library cyviLin-9_5_0: the base of every stand-in object. It holds the
// property bag, the last error, LastMethodSuccess, the kept callbacks and the buffer behind the last
// string returned, and refuses every unlock (no licence exists for the stand-in).
using System.Runtime.InteropServices;

namespace Native;

public unsafe class NObj
{
    public string ClassName = "";
    public Dictionary<string, object> Bag = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, nint> Callbacks = new(StringComparer.OrdinalIgnoreCase);
    nint strBuf;

    public string LastErrorText { get; set; } = "";
    public string LastErrorHtml => "<html><body><pre>" + System.Net.WebUtility.HtmlEncode(LastErrorText) + "</pre></body></html>";
    public string LastErrorXml => "<error>" + System.Security.SecurityElement.Escape(LastErrorText) + "</error>";
    public bool LastMethodSuccess { get; set; }
    public bool VerboseLogging { get; set; }
    public string DebugLogFilePath { get; set; } = "";
    public string Version => "9.5.0";

    /// <summary>Keeps s in unmanaged memory until the next string this object returns.</summary>
    public nint ReturnString(string s)
    {
        lock (Callbacks)
        {
            if (strBuf != 0) Marshal.FreeHGlobal(strBuf);
            strBuf = Marshal.StringToHGlobalUni(s);
            return strBuf;
        }
    }

    /// <summary>Called when the wrapper releases its handle.</summary>
    public virtual void Released() { }

    ~NObj()
    {
        if (strBuf != 0) Marshal.FreeHGlobal(strBuf);
    }

    /// <summary>Records why the current method failed and returns false.</summary>
    protected bool Fail(string why)
    {
        LastErrorText = ClassName + ": " + why;
        return false;
    }

    /// <summary>Records why the current method failed and returns null.</summary>
    protected T Fail<T>(string why) where T : class
    {
        Fail(why);
        return null;
    }

    // Licence: no unlock code exists for the stand-in, so every unlock is refused.
    public bool UnlockComponent(string unlockCode) => Fail("UnlockComponent refused: no licence is available.");
    public bool IsUnlocked() => false;

    public bool SaveLastError(string path)
    {
        File.WriteAllText(path, LastErrorText);
        return true;
    }

    // Callbacks kept by setFn...: each fires only when the caller set it. AbortCurrent and the AbortCheck heartbeat:
    volatile bool abortCurrent;
    volatile Timer heart;
    int running;
    long lastBeat;

    /// <summary>Set (from another thread, or inside a callback) to stop the running call; each call starts and ends with it false.</summary>
    public bool AbortCurrent { get => abortCurrent; set => abortCurrent = value; }

    /// <summary>How often (ms) the caller's AbortCheck callback fires while a call runs; 0 fires it at every check the work makes.</summary>
    public int HeartbeatMs { get; set; }

    /// <summary>Fires the caller's AbortCheck callback, at most every HeartbeatMs unless the heartbeat timer forces it; an abort asked there sets AbortCurrent.</summary>
    void Beat(bool force)
    {
        if (!Callbacks.TryGetValue("AbortCheck", out var f)) return;
        long now = Environment.TickCount64;
        if (!force && HeartbeatMs > 0 && now - Interlocked.Read(ref lastBeat) < HeartbeatMs) return;
        Interlocked.Exchange(ref lastBeat, now);
        int abort = 0;
        ((delegate* unmanaged<int*, void>)f)(&abort);
        if (abort != 0) abortCurrent = true;
    }

    /// <summary>True when the work must stop: AbortCurrent, an abort from the AbortCheck callback, or a canceled task.</summary>
    public bool AbortCheck()
    {
        if (heart == null) Beat(false);
        return abortCurrent || Classes.Task.Current?.CancelRequested == true;
    }

    /// <summary>Reports percent done; true when the caller asked to abort (PercentDone's out-bool or AbortCheck).</summary>
    public bool PercentDone(int pct)
    {
        if (Classes.Task.Current != null) Classes.Task.Current.PercentDoneValue = pct;
        int abort = 0;
        if (Callbacks.TryGetValue("PercentDone", out var f)) ((delegate* unmanaged<int, int*, void>)f)(pct, &abort);
        return abort != 0 || AbortCheck();
    }

    /// <summary>
    /// Brackets a dispatched call. The outermost call starts and ends with AbortCurrent false, and
    /// while it runs a timer beats the caller's AbortCheck callback every HeartbeatMs, so it fires
    /// even while the work waits or reports PercentDone; the work stops at its next check.
    /// </summary>
    internal IDisposable Running()
    {
        if (Interlocked.Increment(ref running) > 1) return new Ends(() => Interlocked.Decrement(ref running));
        abortCurrent = false;
        if (HeartbeatMs > 0 && Callbacks.ContainsKey("AbortCheck")) heart = new Timer(_ => Beat(true), null, HeartbeatMs, HeartbeatMs);
        return new Ends(() =>
        {
            if (heart is { } t)
            {
                using var stopped = new ManualResetEvent(false);
                if (t.Dispose(stopped)) stopped.WaitOne();
                heart = null;
            }
            abortCurrent = false;
            Interlocked.Decrement(ref running);
        });
    }

    sealed class Ends(Action end) : IDisposable { public void Dispose() => end(); }

    public void ProgressInfo(string name, string value)
    {
        Classes.Task.Current?.LogProgress(name, value);
        Fire("ProgressInfo", name, value);
    }

    public void TaskIdCompleted(int taskId)
    {
        if (Callbacks.TryGetValue("TaskIdCompleted", out var f)) ((delegate* unmanaged<int, void>)f)(taskId);
    }

    /// <summary>
    /// Fires a class event whose arguments are strings, then longs and ints, with an optional
    /// trailing out-bool; returns that out-bool (skip or abort).
    /// </summary>
    public bool Fire(string evt, params object[] args)
    {
        if (!Callbacks.TryGetValue(evt, out var f)) return false;
        int flag = 0;
        var strs = args.OfType<string>().Select(s => Marshal.StringToHGlobalUni(s)).ToArray();
        try
        {
            string shape = string.Concat(args.Select(a => a switch { string => "s", long => "l", int => "i", uint => "u", bool => "b", _ => "?" }));
            nint S(int i) => strs[i];
            long L(int i) => (long)args[i];
            switch (shape)
            {
                case "": ((delegate* unmanaged<void>)f)(); break;
                case "b": ((delegate* unmanaged<int*, void>)f)(&flag); break;
                case "s": ((delegate* unmanaged<nint, void>)f)(S(0)); break;
                case "ss": ((delegate* unmanaged<nint, nint, void>)f)(S(0), S(1)); break;
                case "sb": ((delegate* unmanaged<nint, int*, void>)f)(S(0), &flag); break;
                case "ssb": ((delegate* unmanaged<nint, nint, int*, void>)f)(S(0), S(1), &flag); break;
                case "slb": ((delegate* unmanaged<nint, long, int*, void>)f)(S(0), L(1), &flag); break;
                case "sllb": ((delegate* unmanaged<nint, long, long, int*, void>)f)(S(0), L(1), L(2), &flag); break;
                case "sl": ((delegate* unmanaged<nint, long, void>)f)(S(0), L(1)); break;
                case "sll": ((delegate* unmanaged<nint, long, long, void>)f)(S(0), L(1), L(2)); break;
                case "lu": ((delegate* unmanaged<long, uint, void>)f)(L(0), (uint)args[1]); break;
                case "i": ((delegate* unmanaged<int, void>)f)((int)args[0]); break;
                case "ib": ((delegate* unmanaged<int, int*, void>)f)((int)args[0], &flag); break;
                default: throw new NotSupportedException("event shape " + shape);
            }
        }
        finally
        {
            foreach (var p in strs) Marshal.FreeHGlobal(p);
        }
        return flag != 0;
    }
}
