// Stand-in for the native library cyviLin-9_5_0: Task, made by every ...Async call. Run starts the
// captured call on a background thread; the result, status and error text are read back here, and
// TaskIdCompleted fires on the object that made the task when it ends. The ProgressInfo events of the
// work are kept here as name/value pairs; each run starts a new log unless KeepProgressLog is set.
using System.Reflection;

namespace Native.Classes;

public partial class Task : NObj
{
    static int lastId = -1;
    [ThreadStatic] internal static Task Current;

    NObj target;
    MethodInfo method;
    object[] args;
    object result;
    volatile string status = "empty";
    volatile bool canceled;
    readonly ManualResetEventSlim done = new(true);

    public int TaskId { get; } = Interlocked.Increment(ref lastId);
    public string UserData { get; set; } = "";
    public int PercentDoneValue;
    public string Status => status;
    public int StatusInt => StatusNumber(status);
    internal static int StatusNumber(string s) => s switch { "empty" => 1, "loaded" => 2, "queued" => 3, "running" => 4, "canceled" => 5, "aborted" => 6, _ => 7 };
    public bool Finished => status is "canceled" or "aborted" or "completed";
    public bool Live => status is "queued" or "running";
    public bool Inert => !Live;
    public bool TaskSuccess { get; private set; }
    public string ResultErrorText { get; private set; } = "";
    public string ResultType => method == null ? "" : method.ReturnType == typeof(bool) ? "bool" : method.ReturnType == typeof(int) ? "int"
        : method.ReturnType == typeof(string) ? "string" : method.ReturnType == typeof(byte[]) ? "bytes"
        : method.ReturnType == typeof(void) ? "void" : "object";
    public new int PercentDone => PercentDoneValue;
    // The wrapper's CurrentPercentDone reads getPercentDone, which names no wrapper property, so it
    // arrives as a method call.
    public int GetPercentDone() => PercentDoneValue;

    internal bool CancelRequested => canceled;

    readonly List<(string name, string value)> progress = new();
    public bool KeepProgressLog { get; set; }
    public int ProgressLogSize { get { lock (progress) return progress.Count; } }

    /// <summary>Called by NObj.ProgressInfo on the task's own thread.</summary>
    internal void LogProgress(string name, string value)
    {
        lock (progress) progress.Add((name ?? "", value ?? ""));
    }
    (string name, string value)? Entry(int index)
    {
        lock (progress) if (index >= 0 && index < progress.Count) return progress[index];
        Fail("progress entry " + index + " is out of range");
        return null;
    }
    public string ProgressInfoName(int index) => Entry(index)?.name;
    public string ProgressInfoValue(int index) => Entry(index)?.value;
    public void RemoveProgressInfo(int index) { lock (progress) if (index >= 0 && index < progress.Count) progress.RemoveAt(index); }
    public void ClearProgressLog() { lock (progress) progress.Clear(); }

    /// <summary>A loaded task that calls method on target with args when run.</summary>
    public static Task For(NObj target, MethodInfo method, object[] args)
    {
        // Input buffers are copied now: the wrapper releases its byte data as soon as the call returns.
        for (int i = 0; i < args.Length; i++) if (args[i] is byte[] b) args[i] = b.ToArray();
        return new Task { ClassName = "Task", target = target, method = method, args = args, status = "loaded" };
    }

    void Execute()
    {
        if (!KeepProgressLog) ClearProgressLog();
        status = "running";
        Current = this;
        try
        {
            result = Dispatcher.Invoke(target, method.Name, false, args);
            if (result is NObj o) o.ClassName = o.ClassName.Length > 0 ? o.ClassName : o.GetType().Name;
            TaskSuccess = result switch { bool b => b, null => method.ReturnType == typeof(void), _ => true } && target.LastMethodSuccess;
            if (TaskSuccess && args.Length > 0 && args[^1] is ByteData outBytes) result = outBytes.Data;
            ResultErrorText = target.LastErrorText;
        }
        catch (Exception e)
        {
            TaskSuccess = false;
            ResultErrorText = (e is TargetInvocationException { InnerException: not null } t ? t.InnerException : e).Message;
        }
        finally
        {
            Current = null;
        }
        status = canceled ? "canceled" : "completed";
        done.Set();
        target.TaskIdCompleted(TaskId);
    }

    public bool Run()
    {
        if (status != "loaded" && !Finished) return Fail("the task is not loaded or is already running");
        if (method == null) return Fail("the task is empty");
        canceled = false;
        done.Reset();
        status = "queued";
        new Thread(Execute) { IsBackground = true }.Start();
        return true;
    }

    public bool RunSynchronously()
    {
        if (method == null) return Fail("the task is empty");
        canceled = false;
        done.Reset();
        Execute();
        return true;
    }

    public bool Wait(int maxWaitMs) => done.Wait(maxWaitMs <= 0 ? Timeout.Infinite : maxWaitMs) && Finished;

    public bool Cancel()
    {
        if (!Live) return false;
        canceled = true;
        return true;
    }

    public void SleepMs(int ms) => Thread.Sleep(ms);

    public bool GetResultBool() => result is bool b && b;
    public int GetResultInt() => result switch { bool b => b ? 1 : 0, IConvertible c and not string => unchecked((int)c.ToInt64(null)), _ => 0 };
    public string GetResultString() => result as string ?? (result is NObj ? null : result?.ToString());
    public bool GetResultBytes(ByteData outBytes)
    {
        if (result is not byte[] b) return Fail("the task's result is not bytes");
        outBytes.Data = b;
        return true;
    }
    public bool CopyResultBytes(ByteData outBytes) => GetResultBytes(outBytes);

    /// <summary>The object a finished task produced, for LoadTaskResult.</summary>
    internal object Result => result;
}
