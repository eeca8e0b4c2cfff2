using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class StreamTaskTests
{
    static string TempFile() => Path.Combine(Path.GetTempPath(), "sec-" + Guid.NewGuid().ToString("N"));

    [Fact]
    public void Stream_pumps_sources_to_sinks_and_reads_what_is_written()
    {
        var data = new byte[200_000];
        new Random(5).NextBytes(data);
        string src = TempFile(), dst = TempFile();
        File.WriteAllBytes(src, data);
        var fileToFile = new Chilkat.Stream { SourceFile = src, SinkFile = dst };
        Assert.True(fileToFile.RunStream());
        Assert.Equal(data, File.ReadAllBytes(dst));

        // A string source pumped into another stream, which a reader drains.
        var reader = new Chilkat.Stream();
        var pump = new Chilkat.Stream();
        Assert.True(pump.SetSourceString("first line\r\nsecond|rest", "utf-8"));
        Assert.True(pump.SetSinkStream(reader));
        Assert.True(pump.RunStream());
        Assert.Equal("first line\r\n", reader.ReadToCRLF());
        Assert.Equal("second|", reader.ReadUntilMatch("|"));
        Assert.Equal("rest", reader.ReadString());
        Assert.True(reader.EndOfStream);
        Assert.Null(reader.ReadString());

        // Producer/consumer on one stream: writes go to its reader side until WriteClose.
        var pipe = new Chilkat.Stream();
        Assert.True(pipe.WriteBytes(new byte[] { 1, 2, 3, 4, 5 }));
        Assert.True(pipe.WriteString("é!"));
        var bd = new BinData();
        bd.AppendString("bd", "utf-8");
        Assert.True(pipe.WriteBd(bd));
        Assert.True(pipe.WriteClose());
        Assert.False(pipe.WriteString("late"));
        Assert.Equal(new byte[] { 1, 2 }, pipe.ReadNBytes(2));
        Assert.Equal(new byte[] { 3, 4, 5 }.Concat(Encoding.UTF8.GetBytes("é!bd")).ToArray(), pipe.ReadBytes());
        Assert.True(pipe.EndOfStream);

        // Bytes through a stream source into a file sink.
        var fromBytes = new Chilkat.Stream { SinkFile = dst };
        Assert.True(fromBytes.SetSourceBytes(Encoding.ASCII.GetBytes("abc")));
        var chained = new Chilkat.Stream { SinkFile = TempFile() };
        Assert.True(chained.SetSourceStream(fromBytes));
        Assert.True(chained.RunStream());
        Assert.Equal("abc", File.ReadAllText(chained.SinkFile));

        // Errors: a missing source file, no source at all, a read that times out.
        var missing = new Chilkat.Stream { SourceFile = src + ".none", SinkFile = dst };
        Assert.False(missing.RunStream());
        Assert.False(new Chilkat.Stream().RunStream());
        var empty = new Chilkat.Stream { ReadTimeoutMs = 200 };
        Assert.Null(empty.ReadString());
        Assert.Equal(1, empty.ReadFailReason);
    }

    [Fact]
    public void Async_calls_run_in_the_background_report_progress_and_give_results()
    {
        var data = new byte[300_000];
        new Random(7).NextBytes(data);
        string src = TempFile(), dst = TempFile();
        File.WriteAllBytes(src, data);
        var pcts = new List<int>();
        var infos = new List<string>();
        int completedId = -1;
        var strm = new Chilkat.Stream { SourceFile = src, SinkFile = dst, DefaultChunkSize = 50_000 };
        Chilkat.Stream.PercentDone onPct = (int p, out bool abort) => { lock (pcts) pcts.Add(p); abort = false; };
        Chilkat.Stream.ProgressInfo onInfo = (n, v) => { lock (infos) infos.Add(n + "=" + v); };
        Chilkat.Stream.TaskIdCompleted onDone = id => completedId = id;
        strm.setPercentDoneCb(onPct);
        strm.setProgressInfoCb(onInfo);
        strm.setTaskIdCompletedCb(onDone);

        Chilkat.Task task = strm.RunStreamAsync();
        Assert.Equal("loaded", task.Status);
        task.KeepProgressLog = true;
        Assert.True(task.Run());
        Assert.True(task.Wait(20_000));
        Assert.True(task.Finished);
        Assert.Equal((7, "completed", "bool"), (task.StatusInt, task.Status, task.ResultType));
        Assert.True(task.TaskSuccess);
        Assert.True(task.GetResultBool());
        Assert.Equal(data, File.ReadAllBytes(dst));
        Assert.Equal(100, task.CurrentPercentDone);
        Assert.Equal(new[] { 16, 33, 50, 66, 83, 100 }, pcts.ToArray());
        Assert.Equal("bytesSent=300000", infos.Last());
        Assert.Equal(6, task.ProgressLogSize);
        Assert.Equal(("bytesSent", "50000"), (task.ProgressInfoName(0), task.ProgressInfoValue(0)));
        for (int i = 0; i < 50 && completedId != task.TaskId; i++) Thread.Sleep(20);
        Assert.Equal(task.TaskId, completedId);

        // A background read waits for the writer; the result comes back through the task.
        var pipe = new Chilkat.Stream();
        Chilkat.Task read = pipe.ReadNBytesAsync(4);
        Assert.True(read.Run());
        Thread.Sleep(100);
        Assert.True(read.Live);
        pipe.WriteBytes(new byte[] { 9, 8 });
        pipe.WriteBytes(new byte[] { 7, 6, 5 });
        Assert.True(read.Wait(10_000));
        Assert.True(read.TaskSuccess);
        Assert.Equal("bytes", read.ResultType);
        Assert.Equal(new byte[] { 9, 8, 7, 6 }, read.GetResultBytes());

        // A TaskChain runs its tasks in order.
        var chainPipe = new Chilkat.Stream();
        var chain = new TaskChain();
        Assert.True(chain.Append(chainPipe.WriteStringAsync("one,")));
        Assert.True(chain.Append(chainPipe.WriteStringAsync("two")));
        Assert.True(chain.Append(chainPipe.ReadUntilMatchAsync("two")));
        Assert.Equal(3, chain.NumTasks);
        Assert.True(chain.Run());
        Assert.True(chain.Wait(10_000));
        Assert.Equal("completed", chain.Status);
        Assert.Equal("one,two", chain.GetTask(2).GetResultString());
        Assert.Null(chain.GetTask(3));
        GC.KeepAlive(onPct); GC.KeepAlive(onInfo); GC.KeepAlive(onDone);
    }

    [Fact]
    public void A_callback_set_from_a_lambda_still_runs_after_a_garbage_collection()
    {
        string src = TempFile(), dst = TempFile();
        File.WriteAllBytes(src, new byte[100_000]);
        var strm = new Chilkat.Stream { SourceFile = src, SinkFile = dst, DefaultChunkSize = 10_000 };
        var calls = new int[1];
        CountPercents(strm, calls);
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        Assert.True(strm.RunStream());
        Assert.Equal(10, calls[0]);
    }

    // The lambda's delegate is made here, so nothing but the wrapper holds it after this returns.
    static void CountPercents(Chilkat.Stream strm, int[] calls) =>
        strm.setPercentDoneCb((int p, out bool abort) => { calls[0]++; abort = false; });

    [Fact]
    public void Aborted_canceled_and_failed_tasks_fail()
    {
        var data = new byte[400_000];
        string src = TempFile();
        File.WriteAllBytes(src, data);

        // PercentDone asks to abort at 50 %: the pump stops and the task fails.
        var strm = new Chilkat.Stream { SourceFile = src, SinkFile = TempFile(), DefaultChunkSize = 100_000 };
        Chilkat.Stream.PercentDone stopHalf = (int p, out bool abort) => abort = p >= 50;
        strm.setPercentDoneCb(stopHalf);
        var t1 = strm.RunStreamAsync();
        Assert.True(t1.RunSynchronously());
        Assert.False(t1.TaskSuccess);
        Assert.Contains("abort", t1.ResultErrorText);
        Assert.Equal(200_000, new FileInfo(strm.SinkFile).Length);
        Assert.False(new CkDateTime().LoadTaskResult(t1));

        // AbortCheck stops a read that waits for data.
        var waiting = new Chilkat.Stream { ReadTimeoutMs = 0 };
        int checks = 0;
        Chilkat.Stream.AbortCheck stopLater = (out bool abort) => abort = ++checks >= 3;
        waiting.setAbortCheckCb(stopLater);
        var t2 = waiting.ReadStringAsync();
        Assert.True(t2.Run());
        Assert.True(t2.Wait(10_000));
        Assert.False(t2.TaskSuccess);
        Assert.Equal(2, waiting.ReadFailReason);

        // Cancel stops a running task.
        var idle = new Chilkat.Stream { ReadTimeoutMs = 0 };
        var t3 = idle.ReadBytesAsync();
        Assert.True(t3.Run());
        Thread.Sleep(100);
        Assert.True(t3.Cancel());
        Assert.True(t3.Wait(10_000));
        Assert.Equal(("canceled", 5), (t3.Status, t3.StatusInt));
        Assert.False(t3.TaskSuccess);
        Assert.False(t3.Cancel());

        // A chain with StopOnFailedTask stops after the first failed task.
        var chain = new TaskChain { StopOnFailedTask = true };
        var bad = new Chilkat.Stream { SourceFile = src + ".none", SinkFile = TempFile() };
        var good = new Chilkat.Stream();
        chain.Append(bad.RunStreamAsync());
        chain.Append(good.WriteStringAsync("never"));
        Assert.True(chain.RunSynchronously());
        Assert.False(chain.GetTask(0).TaskSuccess);
        Assert.Equal("loaded", chain.GetTask(1).Status);
        Assert.False(good.DataAvailable);
        GC.KeepAlive(stopHalf); GC.KeepAlive(stopLater);
    }
}
