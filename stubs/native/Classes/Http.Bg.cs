// Stand-in for the native library cyviLin-9_5_0: Http's background requests (UseBgThread: a request
// call starts on its own thread and returns at once; its outcome is read from the Bg... results) and
// the event log (KeepEventLog keeps each Http event with its values).
namespace Native.Classes;

public partial class Http : NObj
{
    public bool UseBgThread { get; set; }
    public bool KeepEventLog { get; set; }
    public bool BgTaskRunning => bgThread?.IsAlive == true;
    public bool BgTaskFinished => bgThread != null && !bgThread.IsAlive;
    public bool BgTaskSuccess { get; private set; }
    public string BgLastErrorText { get; private set; } = "";
    public string BgResultString { get; private set; } = "";
    public int BgResultInt { get; private set; }
    public int BgPercentDone { get; private set; }
    public int EventLogCount { get { lock (events) return events.Count; } }

    Thread bgThread;
    string bgError;
    byte[] bgData = Array.Empty<byte>();
    HttpResponse bgResponse;
    CancellationTokenSource bgAbort;
    readonly List<(string Name, string Value)> events = new();

    bool OnBg => Thread.CurrentThread == bgThread;

    /// <summary>
    /// Runs work now, or with UseBgThread on a new thread, returning at once what a started call
    /// answers (true, "", or no object: the response is read with BgResponseObject). The work's
    /// result, error text and output bytes become the Bg... results when it ends.
    /// </summary>
    T Bg<T>(Func<T> work, ByteData outData = null)
    {
        if (!UseBgThread || OnBg) return work();
        if (BgTaskRunning) { Fail("a background request is still running"); return default; }
        (BgTaskSuccess, BgLastErrorText, BgResultString, BgResultInt, BgPercentDone, bgData, bgResponse, bgError) = (false, "", "", 0, 0, Array.Empty<byte>(), null, null);
        // The task's own abort token, there before its thread starts so that an early BgTaskAbort is not lost.
        bgAbort = new CancellationTokenSource();
        bgThread = new Thread(() =>
        {
            object r;
            try { r = work(); }
            catch (Exception e) { r = null; bgError ??= ClassName + ": " + e.Message; }
            switch (r)
            {
                case string s: BgResultString = s; break;
                case int i: BgResultInt = i; break;
                case HttpResponse h: bgResponse = h; break;
            }
            if (outData != null) bgData = outData.Data;
            BgLastErrorText = bgError ?? "";
            BgTaskSuccess = bgError == null && r is not (null or false);
            if (BgTaskSuccess) BgPercentDone = 100;
        }) { IsBackground = true };
        bgThread.Start();
        return typeof(T) == typeof(bool) ? (T)(object)true : typeof(T) == typeof(string) ? (T)(object)"" : default;
    }

    // A failure on the background thread is that task's error text (the caller's calls go on meanwhile).
    protected new bool Fail(string why)
    {
        if (OnBg) bgError = ClassName + ": " + why;
        return base.Fail(why);
    }

    protected new T Fail<T>(string why) where T : class
    {
        Fail(why);
        return null;
    }

    public HttpResponse BgResponseObject() => bgResponse ?? Fail<HttpResponse>("no background request has returned a response");
    public void GetBgResultData(ByteData outBytes) => outBytes.Data = bgData.ToArray();

    /// <summary>Stops the running request (the connection is dropped) and fails it.</summary>
    public void BgTaskAbort()
    {
        if (!BgTaskRunning) return;
        bgAbort.Cancel();
        bgThread.Join(5000);
    }

    /// <summary>PercentDone for a request: kept as BgPercentDone on the background thread; true to stop.</summary>
    bool Progress(int pct)
    {
        if (OnBg) BgPercentDone = pct;
        return OnBg && bgAbort?.IsCancellationRequested == true || PercentDone(pct);
    }

    /// <summary>Fires an Http event, keeping it in the event log when KeepEventLog is on.</summary>
    bool Event(string name, params object[] args)
    {
        if (KeepEventLog) lock (events) events.Add((name, string.Join(",", args.Where(a => a is not bool))));
        return Fire(name, args);
    }

    (string Name, string Value)? LogEntry(int i)
    {
        lock (events) if (i >= 0 && i < events.Count) return events[i];
        Fail("no event log entry " + i);
        return null;
    }
    public string EventLogName(int index) => LogEntry(index)?.Name;
    public string EventLogValue(int index) => LogEntry(index)?.Value;
    public void ClearBgEventLog() { lock (events) events.Clear(); }
}
