// Stand-in for the native library cyviLin-9_5_0: TaskChain, runs its appended Tasks one after the
// other, on a background thread or synchronously, optionally stopping at the first failed task.
namespace Native.Classes;

public partial class TaskChain : NObj
{
    readonly List<Task> tasks = new();
    readonly ManualResetEventSlim done = new(true);
    volatile string status = "empty";
    volatile bool canceled;
    volatile Task current;

    public int NumTasks => tasks.Count;
    public bool StopOnFailedTask { get; set; }
    public string Status => status;
    public int StatusInt => Task.StatusNumber(status);
    public bool Finished => status is "canceled" or "aborted" or "completed";
    public bool Live => status is "queued" or "running";
    public bool Inert => !Live;

    public bool Append(Task task)
    {
        if (Live) return Fail("the chain is running");
        tasks.Add(task);
        status = "loaded";
        return true;
    }

    public Task GetTask(int index) => index >= 0 && index < tasks.Count ? tasks[index] : Fail<Task>("task " + index + " is out of range (NumTasks is " + tasks.Count + ")");

    void Execute()
    {
        status = "running";
        foreach (var t in tasks)
        {
            if (canceled) break;
            current = t;
            t.RunSynchronously();
            current = null;
            if (!t.TaskSuccess && StopOnFailedTask) break;
        }
        status = canceled ? "canceled" : "completed";
        done.Set();
    }

    bool Start()
    {
        if (Live) return Fail("the chain is already running");
        if (tasks.Count == 0) return Fail("the chain has no tasks");
        canceled = false;
        done.Reset();
        status = "queued";
        return true;
    }

    public bool Run()
    {
        if (!Start()) return false;
        new Thread(Execute) { IsBackground = true }.Start();
        return true;
    }

    public bool RunSynchronously()
    {
        if (!Start()) return false;
        Execute();
        return true;
    }

    public bool Wait(int maxWaitMs) => done.Wait(maxWaitMs <= 0 ? Timeout.Infinite : maxWaitMs) && Finished;

    public bool Cancel()
    {
        if (!Live) return false;
        canceled = true;
        current?.Cancel();
        return true;
    }

    public void SleepMs(int ms) => Thread.Sleep(ms);
}
