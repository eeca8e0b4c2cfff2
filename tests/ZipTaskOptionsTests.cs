/*
 * Tests the less common Chilkat Zip features: raw deflated copies of entries, newer-only
 * extraction, text marks and no-compress extensions, names in a legacy code page, and CRC checks.
 * It also checks LZMA and PPMd entries against 7-Zip, and the progress, heartbeat and abort
 * callbacks of a task, a Crypt2 and a Zip. Each test builds its own data with Sample and its own
 * folders with TempDir. Results are checked by an outside reader or tool, run through Tool, where
 * one can read the format. The abort tests slow a hash with a PercentDone callback that sleeps or
 * blocks, so a heartbeat or a flag set from another thread lands while the call is still running.
 */
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;
using Xunit;
using static Security.Tests.CompressionTests;

namespace Security.Tests;

// Inside the namespace, so that Stream names the wrapper's class rather than System.IO's.
using Chilkat;

public class ZipTaskOptionsTests
{
    /// <summary>
    /// Reads raw deflate data with no zlib or gzip header, the form an entry's Copy returns; the
    /// DeflateStream is disposed inside the using before ToArray reads the output.
    /// </summary>
    static byte[] Inflate(byte[] raw)
    {
        var ms = new MemoryStream();
        using (var d = new DeflateStream(new MemoryStream(raw), CompressionMode.Decompress)) d.CopyTo(ms);
        return ms.ToArray();
    }

    [Fact]
    public void Zip_appends_deflated_copies_and_extracts_only_newer_entries()
    {
        var src = new Zip();
        // This name is never written to disk; the archive only goes to memory through
        // WriteToMemory.
        src.NewZip("src.zip");
        src.AppendData("docs/a.txt", Sample(5000));
        src.AppendData("docs/sub/b.txt", Sample(7000));
        // A non-ASCII name, used later to check FileNameHex and the top-level file list of the XML
        // tree.
        src.AppendString("ü.txt", "tiny");
        var back = new Zip();
        Assert.True(back.OpenFromMemory(src.WriteToMemory()));
        var a = back.GetEntryByName("docs/a.txt");

        // Copy gives the entry's deflated data, which .NET inflates; the Append forms take it back.
        var raw = a.Copy();
        Assert.Equal(Sample(5000), Inflate(raw));
        // The deflated bytes are fewer than the 5000 put in, so Copy returns compressed data
        // rather than the plain content.
        Assert.True(raw.Length < 5000);
        var b = back.GetEntryByName("docs/sub/b.txt");
        var dest = new Zip();
        dest.NewZip("dest.zip");
        // The three Append forms take deflated data in three encodings: the raw bytes, the Base64
        // text from CopyToBase64, and the hex text from CopyToHex.
        Assert.NotNull(dest.AppendCompressed("raw.txt", raw));
        Assert.NotNull(dest.AppendBase64("b64.txt", b.CopyToBase64()));
        Assert.NotNull(dest.AppendHex("hex.txt", b.CopyToHex()));
        // This hex input gives null and bad.txt is not added, as the three-name list below shows.
        Assert.Null(dest.AppendHex("bad.txt", "FFFF"));
        using (var za = new ZipArchive(new MemoryStream(dest.WriteToMemory())))                 // independent reader
        {
            Assert.Equal(new[] { "raw.txt", "b64.txt", "hex.txt" }, za.Entries.Select(e => e.FullName));
            // ReadBytes asks for up to 8000 bytes, more than the entry holds, so the match also
            // shows there is nothing beyond the 7000 sample bytes.
            Assert.Equal(Sample(7000), new BinaryReader(za.GetEntry("hex.txt")!.Open()).ReadBytes(8000));
        }
        // FileNameHex is the upper-case hex of the name's UTF-8 bytes, as Convert.ToHexString
        // gives it: ü takes two bytes and .txt four, so six bytes become twelve hex digits.
        Assert.Equal(Convert.ToHexString(Encoding.UTF8.GetBytes("ü.txt")), back.GetEntryByName("ü.txt").FileNameHex);

        // The directory tree as XML.
        var xml = XDocument.Parse(back.GetDirectoryAsXML());
        // Top-level entries are file elements directly under the root, and only ü.txt sits there.
        Assert.Equal(new[] { "ü.txt" }, xml.Root!.Elements("file").Select(f => f.Value));
        // Each directory is a dir element with a name attribute that holds its own file elements
        // and nested dir elements, so b.txt sits two dir levels down.
        var docs = xml.Root.Element("dir")!;
        Assert.Equal(("docs", "a.txt", "sub", "b.txt"), ((string)docs.Attribute("name"), docs.Element("file")!.Value,
            (string)docs.Element("dir")!.Attribute("name"), docs.Element("dir")!.Element("file")!.Value));

        // Newer-only: all three the first time; then only the file whose copy on disk is older.
        var dir = TempDir();
        // UnzipNewer returns how many files it wrote: all three into the empty directory, then
        // none, because every copy on disk is now current.
        Assert.Equal(3, back.UnzipNewer(dir));
        Assert.Equal(0, back.UnzipNewer(dir));
        string aPath = Path.Combine(dir, "docs/a.txt"), bPath = Path.Combine(dir, "docs/sub/b.txt");
        File.WriteAllText(aPath, "older edit");
        // a.txt is dated three days back, older than its entry, so it is overwritten; b.txt is
        // dated three days ahead, so it is kept.
        File.SetLastWriteTimeUtc(aPath, DateTime.UtcNow.AddDays(-3));
        File.WriteAllText(bPath, "newer edit");
        File.SetLastWriteTimeUtc(bPath, DateTime.UtcNow.AddDays(3));
        Assert.True(back.ExtractNewer(dir));
        Assert.Equal(Sample(5000), File.ReadAllBytes(aPath));
        Assert.Equal("newer edit", File.ReadAllText(bPath));
    }

    [Fact]
    public void Zip_settings_mark_text_store_listed_types_read_legacy_names_and_find_format_errors()
    {
        var dir = TempDir();
        File.WriteAllBytes(Path.Combine(dir, "pic.png"), Sample(4000));
        var ro = Path.Combine(dir, "ro.txt");
        File.WriteAllBytes(ro, Sample(4000));
        // With no write bit left at all, the check after AppendFiles shows that ClearReadOnlyAttr
        // gave the owner write access back on the source file.
        File.SetUnixFileMode(ro, UnixFileMode.UserRead | UnixFileMode.GroupRead);
        var zip = new Zip { TextFlag = true, ClearReadOnlyAttr = true };
        var path = Path.Combine(dir, "set.zip");
        zip.NewZip(path);
        // At this point the directory holds only pic.png and ro.txt, and both get the text mark
        // from TextFlag.
        Assert.True(zip.AppendFiles(Path.Combine(dir, "*.*"), false));
        Assert.True(File.GetUnixFileMode(ro).HasFlag(UnixFileMode.UserWrite));
        zip.TextFlag = false;
        zip.AddNoCompressExtension(".dat");
        // The extension may be given with or without the dot and in any case; png is on the list
        // without being added here, which is why pic.png is stored below.
        Assert.True(zip.IsNoCompressExtension("png") && zip.IsNoCompressExtension("DAT"));
        zip.AppendData("x.dat", Sample(4000));
        // Setting method 0 on the returned entry stores y.bin even though .bin is not on the
        // no-compress list; z.bin, left alone, is deflated.
        zip.AppendData("y.bin", Sample(4000)).CompressionMethod = 0;
        zip.AppendData("z.bin", Sample(4000));
        // A temporary directory that does not exist makes WriteZip fail; with an existing one the
        // same archive writes.
        zip.TempDir = Path.Combine(dir, "missing");
        Assert.False(zip.WriteZip());
        zip.TempDir = dir;
        Assert.True(zip.WriteZip());

        // zipinfo reads the text mark (t/b) and the method (stor/defN) of each entry.
        var info = Encoding.UTF8.GetString(Tool("zipinfo", path)).Split('\n').Where(l => l.Contains(" fat ") || l.Contains(" unx "))
            .Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToDictionary(f => f[^1], f => f[4][0] + " " + f[5]);
        // Each kept zipinfo line is split on runs of spaces: the last field is the name, the first
        // letter of field 4 is t or b, and field 5 is the method, giving for example pic.png
        // mapped to t stor.
        Assert.Equal(new Dictionary<string, string> { ["pic.png"] = "t stor", ["ro.txt"] = "t defN", ["x.dat"] = "b stor", ["y.bin"] = "b stor", ["z.bin"] = "b defN" }, info);

        // A name written in code page 866 without the UTF-8 mark reads right with OemCodePage 866.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        // Code page 866 is only available in .NET after the code-pages provider above is
        // registered.
        var ms = new MemoryStream();
        // The name is written in code page 866 with legacy encoding forced and no Unicode flag;
        // IsStreamOwner false keeps ms open after the using finishes the archive.
        using (var zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms, ICSharpCode.SharpZipLib.Zip.StringCodec.FromCodePage(866).WithForcedLegacyEncoding()) { IsStreamOwner = false })
        {
            zos.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("файл.txt") { IsUnicodeText = false });
            zos.Write(Encoding.ASCII.GetBytes("data"));
        }
        var legacy = new Zip { OemCodePage = 866 };
        Assert.True(legacy.OpenFromMemory(ms.ToArray()));
        Assert.Equal("файл.txt", legacy.FirstEntry().FileName);
        Assert.False(legacy.HasZipFormatErrors);

        // A flipped byte in stored data opens (the directory is intact) but fails the CRC test.
        var bytes = File.ReadAllBytes(path);
        int h = IndexOf(bytes, "y.bin");
        // Past the local header's 30 fixed bytes come the 5-byte name and the extra field, whose
        // length is the 16-bit value at offset 28, so the flip lands 100 bytes into y.bin's stored
        // data.
        bytes[h + 30 + 5 + BitConverter.ToUInt16(bytes, h + 28) + 100] ^= 0xFF;
        var bad = new Zip();
        Assert.True(bad.OpenFromMemory(bytes));
        Assert.True(bad.HasZipFormatErrors);
    }

    /// <summary>The offset of the local header of the entry named s.</summary>
    static int IndexOf(byte[] hay, string s)
    {
        var n = Encoding.ASCII.GetBytes(s);
        // The search starts at 30, so a match never gives a negative offset; it takes the first
        // match, which must be the name inside its local header, right after that header's 30
        // fixed bytes.
        for (int i = 30; i < hay.Length; i++) if (hay.AsSpan(i).StartsWith(n)) return i - 30;
        return -1;
    }

    /// <summary>7-Zip's command (Debian's 7zip package): 7zz on bookworm, 7z on later releases.</summary>
    static string SevenZip => File.Exists("/usr/bin/7zz") ? "7zz" : "7z";

    [Fact]
    public void Zipx_writes_entries_with_its_default_alg_that_7zip_reads_and_Zip_opens_again()
    {
        var dir = TempDir();
        var path = Path.Combine(dir, "x.zip");
        var zip = new Zip { Zipx = true, ZipxDefaultAlg = "lzma" };
        zip.NewZip(path);
        zip.AppendData("a.txt", Sample(20_000));
        zip.AppendNew("e.txt");
        Assert.True(zip.WriteZip());
        var more = new Zip { Zipx = true, ZipxDefaultAlg = "lzma" };                  // QuickAppend rewrites the zip with the setting
        // more never calls NewZip; QuickAppend adds its one entry to the end of the file at path,
        // after the two written above.
        more.AppendData("d/b.txt", Sample(5000));
        Assert.True(more.QuickAppend(path));

        // 7-Zip names each entry's method (an empty one is stored) and extracts its data.
        var methods = Encoding.UTF8.GetString(Tool(SevenZip, "l", "-slt", path)).Split('\n').Where(l => l.StartsWith("Method = ")).Select(l => l.Trim());
        // The entries come in the order a.txt, e.txt, d/b.txt, so the Store in the middle is the
        // empty e.txt.
        Assert.Equal(new[] { "Method = LZMA", "Method = Store", "Method = LZMA" }, methods);
        // -so sends the extracted entry to standard output, which Tool returns as bytes.
        Assert.Equal(Sample(20_000), Tool(SevenZip, "x", "-so", path, "a.txt"));
        Assert.Equal(Sample(5000), Tool(SevenZip, "x", "-so", path, "d/b.txt"));

        var open = new Zip();
        Assert.True(open.OpenZip(path));
        Assert.False(open.HasZipFormatErrors);
        // 14 is the method number of the first entry, the one 7-Zip listed as LZMA.
        Assert.Equal(14, open.FirstEntry().CompressionMethod);
        // Unzip returns the number of entries extracted, here all three including the empty one.
        Assert.Equal(3, open.Unzip(Path.Combine(dir, "out")));
        Assert.Equal(Sample(5000), File.ReadAllBytes(Path.Combine(dir, "out/d/b.txt")));
    }

    [Fact]
    public void Zip_extracts_ppmd_entries_that_7zip_wrote()
    {
        var dir = TempDir();
        File.WriteAllBytes(Path.Combine(dir, "s.bin"), Sample(3000));
        File.WriteAllBytes(Path.Combine(dir, "p.txt"), Sample(30_000));
        var path = Path.Combine(dir, "p.zip");
        // The first call creates the archive with s.bin stored; the second adds p.txt to it,
        // compressed with PPMd.
        Tool(SevenZip, "a", "-tzip", "-mm=Copy", path, Path.Combine(dir, "s.bin"));
        Tool(SevenZip, "a", "-tzip", "-mm=PPMd", path, Path.Combine(dir, "p.txt"));
        var zip = new Zip();
        Assert.True(zip.OpenZip(path));
        Assert.False(zip.HasZipFormatErrors);
        // 98 is the method number the PPMd entry carries as 7-Zip wrote it.
        Assert.Equal(98, zip.GetEntryByName("p.txt").CompressionMethod);
        Assert.Equal(2, zip.Unzip(Path.Combine(dir, "out")));
        Assert.Equal(Sample(30_000), File.ReadAllBytes(Path.Combine(dir, "out/p.txt")));

        // A flipped byte in the stored entry fails the archive's test.
        var bytes = File.ReadAllBytes(path);
        int h = IndexOf(bytes, "s.bin");
        // The offset works as for y.bin: s.bin's name is also five bytes, and its 3000 stored
        // bytes leave room for a flip at 100.
        bytes[h + 30 + 5 + BitConverter.ToUInt16(bytes, h + 28) + 100] ^= 0xFF;
        Assert.True(zip.OpenFromMemory(bytes));
        Assert.True(zip.HasZipFormatErrors);
        // An AES-encrypted PPMd entry, which SharpCompress reads wrong, fails to extract instead of giving wrong data.
        var enc = Path.Combine(dir, "enc.zip");
        Tool(SevenZip, "a", "-tzip", "-mm=PPMd", "-mem=AES256", "-ppw", enc, Path.Combine(dir, "p.txt"));
        var aes = new Zip { DecryptPassword = "pw" };
        Assert.True(aes.OpenZip(enc));
        // Unzip returns 0 here, even though the password is right.
        Assert.Equal(0, aes.Unzip(Path.Combine(dir, "aes")));
    }

    [Fact]
    public void Task_progress_log_fills_each_run_and_keeps_it_only_when_asked()
    {
        var src = Path.GetTempFileName();
        File.WriteAllBytes(src, new byte[120_000]);
        // A 120,000-byte source read in 40,000-byte chunks gives a log of three entries, and the
        // last, at index 2, reports all 120,000 bytes sent.
        var strm = new Stream { DefaultChunkSize = 40_000 };
        // One task object is made once and run three times; each run uses whatever source and sink
        // Again last set on strm.
        var task = strm.RunStreamAsync();
        // Reset readies strm for another run, which gets the same source and a fresh empty sink
        // file.
        void Again() { strm.Reset(); strm.SourceFile = src; strm.SinkFile = Path.GetTempFileName(); }
        Again();
        Assert.True(task.RunSynchronously());
        Assert.Equal(3, task.ProgressLogSize);
        Assert.Equal(("bytesSent", "120000"), (task.ProgressInfoName(2), task.ProgressInfoValue(2)));
        Again();
        Assert.True(task.RunSynchronously());
        // The log is still three entries after a second run, because without KeepProgressLog each
        // run starts with an empty log.
        Assert.Equal(3, task.ProgressLogSize);
        task.KeepProgressLog = true;
        Again();
        // Run starts the task in the background; Wait blocks for up to 10 seconds and returns true
        // once the task has ended.
        Assert.True(task.Run());
        Assert.True(task.Wait(10_000));
        Assert.True(task.TaskSuccess);
        // With KeepProgressLog set, the third run's three entries are added to the second run's
        // three.
        Assert.Equal(6, task.ProgressLogSize);
    }

    /// <summary>A 5 MB file hashed by a Crypt2 that reports PercentDone (every 64 KB) to the given callback.</summary>
    static (Crypt2 crypt, string path) SlowHash(Crypt2.PercentDone onPct)
    {
        var path = Path.GetTempFileName();
        // 64 KB times 80 is 5,242,880 bytes, so a full hash takes about 80 PercentDone steps.
        File.WriteAllBytes(path, new byte[64 * 1024 * 80]);
        var crypt = new Crypt2 { HashAlgorithm = "sha256", EncodingMode = "hex" };
        crypt.setPercentDoneCb(onPct);
        return (crypt, path);
    }

    [Fact]
    public void AbortCheck_beats_every_HeartbeatMs_beside_PercentDone_and_an_abort_fails_the_call()
    {
        int pcts = 0, beats = 0;
        // Each step sleeps 15 ms so 50 ms heartbeats fall between steps; Interlocked keeps the
        // counts right if the callbacks run on another thread.
        Crypt2.PercentDone onPct = (int p, out bool abort) => { Interlocked.Increment(ref pcts); Thread.Sleep(15); abort = false; };
        // Abort is asked on the beat that brings the counter to 4.
        Crypt2.AbortCheck onBeat = (out bool abort) => abort = Interlocked.Increment(ref beats) >= 4;
        var (crypt, path) = SlowHash(onPct);
        crypt.setAbortCheckCb(onBeat);
        crypt.HeartbeatMs = 50;

        // The aborted call returns null rather than a partial hash.
        Assert.Null(crypt.HashFileENC(path));
        Assert.False(crypt.LastMethodSuccess);
        Assert.Contains("abort", crypt.LastErrorText);
        Assert.InRange(beats, 4, 5);                  // (one more may come while the last step ends)
        Assert.InRange(pcts, 2, 79);                  // beats came every 50 ms while the ~15 ms steps ran, and stopped them

        // Without an abort asked, the call runs to the end and the heartbeat stops with it.
        beats = -1000;
        Assert.Equal(Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(File.ReadAllBytes(path))), crypt.HashFileENC(path));
        int after = beats;
        // 200 ms is four heartbeat intervals, so an unchanged count shows that no beats come after
        // the call returns.
        Thread.Sleep(200);
        Assert.Equal(after, beats);
        // Keeps both delegates reachable up to here, so they are not collected while they are
        // still registered as callbacks.
        GC.KeepAlive(onPct); GC.KeepAlive(onBeat);
    }

    [Fact]
    public void AbortCurrent_set_from_another_thread_stops_the_running_call_and_reads_false_after()
    {
        using var running = new ManualResetEventSlim();
        using var asked = new ManualResetEventSlim();
        // The callback signals that the hash is running, then blocks until the test has set
        // AbortCurrent, so the flag is seen in the middle of the call.
        Crypt2.PercentDone onPct = (int p, out bool abort) => { running.Set(); asked.Wait(10_000); abort = false; };
        var (crypt, path) = SlowHash(onPct);
        var task = crypt.HashFileENCAsync(path);
        Assert.True(task.Run());
        Assert.True(running.Wait(10_000));
        crypt.AbortCurrent = true;
        asked.Set();
        Assert.True(task.Wait(10_000));
        Assert.False(task.TaskSuccess);
        Assert.Contains("abort", task.ResultErrorText);
        // The flag clears itself once the aborted call ends, so the next HashFileENC runs to the
        // end.
        Assert.False(crypt.AbortCurrent);
        Assert.NotNull(crypt.HashFileENC(path));

        // The same property of another class: a Zip write stops between its entries.
        var zip = new Zip();
        zip.NewZip(Path.Combine(TempDir(), "stop.zip"));
        for (int i = 0; i < 5; i++) zip.AppendData("f" + i, Sample(1000));
        // Set when f1 has been zipped, the flag stops the write before the remaining entries; the
        // callback's own abort stays false, so only AbortCurrent stops it.
        Zip.FileZipped onZipped = (string name, long size, long comp, out bool abort) => { zip.AbortCurrent = name == "f1"; abort = false; };
        zip.setFileZippedCb(onZipped);
        Assert.False(zip.WriteZip());
        Assert.False(zip.AbortCurrent);
        // The stopped write leaves no file behind at the archive's path.
        Assert.False(File.Exists(zip.FileName));
        GC.KeepAlive(onPct); GC.KeepAlive(onZipped);
    }
}
