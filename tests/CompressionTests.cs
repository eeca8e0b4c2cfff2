/*
 * Checks Chilkat's Gzip, Bz2, UnixCompress, ZipCrc and progress-callback aborts by round-tripping
 * data through them and through the system gzip, bzip2 and tar tools. TempDir gives each test its
 * own new directory, Sample builds repeatable input from a seeded generator, and Tool runs a
 * command and returns its standard output, failing the test on a nonzero exit code. Other test
 * classes reuse Sample and Tool. Failure paths are judged by the return value together with
 * LastMethodSuccess and LastErrorText.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class CompressionTests
{
    internal static string TempDir()
    {
        // Each call makes a fresh directory named with a GUID in "N" form, so tests and repeated
        // runs do not share output paths; nothing here removes the directory afterwards.
        var d = Path.Combine(Path.GetTempPath(), "cmp-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    /// <summary>Runs a Debian tool and returns its standard output.</summary>
    internal static byte[] Tool(string exe, params string[] args)
    {
        var psi = new ProcessStartInfo(exe) { RedirectStandardOutput = true };
        foreach (var a in args) psi.ArgumentList.Add(a);
        using var p = Process.Start(psi)!;
        var ms = new MemoryStream();
        // Standard output is drained before WaitForExit. A child that writes more than the pipe
        // buffer holds would otherwise block waiting for a reader while this thread waits for it
        // to exit.
        p.StandardOutput.BaseStream.CopyTo(ms);
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
        return ms.ToArray();
    }

    /// <summary>Text that repeats enough to compress, with a deterministic pseudo-random mix.</summary>
    internal static byte[] Sample(int n)
    {
        // Seeding Random with n makes the output depend only on n, so two calls to Sample(9000)
        // yield identical bytes, which the tar test relies on.
        var r = new Random(n);
        var words = new[] { "alpha ", "beta ", "gamma\n", "delta ", "ε-épsilon ", "zeta\r\n" };
        var sb = new System.Text.StringBuilder();
        while (sb.Length < n) sb.Append(words[r.Next(words.Length)]).Append(r.Next(1000));
        // The loop stops once the builder holds at least n chars, and every char encodes to at
        // least one UTF-8 byte, so the array is never shorter than n. Slicing to exactly n may cut
        // a multi-byte character such as ε in half; callers treat the result as raw bytes.
        return Encoding.UTF8.GetBytes(sb.ToString())[..n];
    }

    [Fact]
    public void Gzip_writes_header_fields_gzip_reads_and_round_trips()
    {
        var dir = TempDir();
        var input = Sample(50_000);
        var src = Path.Combine(dir, "in.txt");
        File.WriteAllBytes(src, input);
        var gz = new Gzip { Filename = "named.txt", Comment = "made by the test" };
        // The "r" format writes the fixed Unix time as a standard HTTP date string, and the header
        // check below expects the same seconds value.
        gz.LastModStr = DateTimeOffset.FromUnixTimeSeconds(1_700_000_000).ToString("r");
        Assert.True(gz.CompressFile(src, Path.Combine(dir, "out.gz")));

        var bytes = File.ReadAllBytes(Path.Combine(dir, "out.gz"));
        Assert.Equal(input, Tool("gzip", "-dc", Path.Combine(dir, "out.gz")));
        Assert.Equal(1_700_000_000u, BitConverter.ToUInt32(bytes, 4));                  // RFC 1952 MTIME
        // The gzip header is 10 fixed bytes, and with no extra field the null-terminated name
        // follows at offset 10, then the null-terminated comment. "named.txt\0" is 10 bytes and
        // "made by the test\0" is 17, giving 27.
        Assert.Equal("named.txt\0made by the test\0", Encoding.Latin1.GetString(bytes, 10, 27));

        var back = new Gzip();
        // ExamineFile fills Filename, Comment and LastModStr from the file's header, as the next
        // asserts read them back.
        Assert.True(back.ExamineFile(Path.Combine(dir, "out.gz")));
        Assert.Equal("named.txt", back.Filename);
        Assert.Equal("made by the test", back.Comment);
        Assert.Equal(gz.LastModStr, back.LastModStr);
        var other = new Gzip();
        // Copying the date object from one instance to another must reproduce the same text date,
        // tying GetDt/SetDt to LastModStr.
        Assert.True(other.SetDt(back.GetDt()));
        Assert.Equal(gz.LastModStr, other.LastModStr);
        Assert.Equal(input, back.UncompressFileToMem(Path.Combine(dir, "out.gz")));

        // Memory and strings: .NET's GZipStream reads what CompressString wrote.
        var text = "Grüße aus der Kompression " + new string('x', 300);
        var mem = new Gzip().CompressString(text, "utf-8");
        using (var r = new StreamReader(new GZipStream(new MemoryStream(mem), CompressionMode.Decompress)))
            Assert.Equal(text, r.ReadToEnd());
        Assert.Equal(text, new Gzip().UncompressString(mem, "utf-8"));
        var enc = new Gzip().CompressStringENC(text, "utf-8", "base64");
        Assert.Equal(text, new Gzip().UncompressStringENC(enc, "utf-8", "base64"));
        var bd = new BinData();
        bd.AppendString(text, "utf-8");
        // After both calls bd must read as the original text again, so UncompressBd undoes
        // CompressBd on the same object. The reused gz still carries the name and comment set
        // above.
        Assert.True(gz.CompressBd(bd));
        Assert.True(gz.UncompressBd(bd));
        Assert.Equal(text, bd.GetString("utf-8"));
    }

    [Fact]
    public void Gzip_extracts_a_tar_gz_made_by_tar()
    {
        var dir = TempDir();
        Directory.CreateDirectory(Path.Combine(dir, "src/sub"));
        File.WriteAllBytes(Path.Combine(dir, "src/a.bin"), Sample(9000));
        File.WriteAllText(Path.Combine(dir, "src/sub/b.txt"), "inside");
        // -C makes tar archive the contents of src with relative paths, so extraction into out
        // recreates a.bin and sub/b.txt directly beneath it.
        Tool("tar", "czf", Path.Combine(dir, "t.tgz"), "-C", Path.Combine(dir, "src"), ".");

        var gz = new Gzip();
        Assert.True(gz.UnTarGz(Path.Combine(dir, "t.tgz"), Path.Combine(dir, "out"), true));
        Assert.Equal(Sample(9000), File.ReadAllBytes(Path.Combine(dir, "out/a.bin")));
        Assert.Equal("inside", File.ReadAllText(Path.Combine(dir, "out/sub/b.txt")));
    }

    [Fact]
    public void Gzip_refuses_data_that_is_not_gzip_and_missing_files()
    {
        var gz = new Gzip();
        // Input without a gzip header gives an empty array rather than an exception, so failure
        // shows only through LastMethodSuccess and the error text.
        Assert.Empty(gz.UncompressMemory(Encoding.ASCII.GetBytes("plain text, not gzip at all")));
        Assert.False(gz.LastMethodSuccess);
        Assert.Contains("gzip", gz.LastErrorText);
        var good = gz.CompressMemory(Sample(2000));
        // The gzip trailer is 8 bytes, the CRC-32 then the uncompressed size, so Length - 8 is the
        // first CRC byte. Flipping it leaves the deflate data intact, and the checksum must catch
        // the change.
        good[good.Length - 8] ^= 0xFF;                                              // CRC-32 trailer
        gz.UncompressMemory(good);
        Assert.False(gz.LastMethodSuccess);
        Assert.False(gz.UncompressFile("/nonexistent/x.gz", Path.Combine(TempDir(), "x")));
        Assert.False(gz.UnTarGz("/nonexistent/x.tgz", TempDir(), true));
    }

    [Fact]
    public void Bz2_compresses_files_and_memory_that_bzip2_reads()
    {
        var dir = TempDir();
        var input = Sample(120_000);
        File.WriteAllBytes(Path.Combine(dir, "in.txt"), input);
        var bz = new Bz2();
        Assert.True(bz.CompressFile(Path.Combine(dir, "in.txt"), Path.Combine(dir, "in.txt.bz2")));
        Assert.Equal(input, Tool("bzip2", "-dc", Path.Combine(dir, "in.txt.bz2")));
        Assert.True(bz.UncompressFile(Path.Combine(dir, "in.txt.bz2"), Path.Combine(dir, "back.txt")));
        Assert.Equal(input, File.ReadAllBytes(Path.Combine(dir, "back.txt")));

        var mem = bz.CompressMemory(input);
        // The word-based sample repeats heavily, so bzip2 must shrink it to under half of the
        // 120,000 bytes.
        Assert.True(mem.Length < input.Length / 2);
        Assert.Equal(input, bz.UncompressMemory(mem));

        // XOR with 0x55 corrupts one byte in the middle of the compressed stream. Decompression
        // must then report failure, whatever bytes it returns.
        mem[mem.Length / 2] ^= 0x55;
        bz.UncompressMemory(mem);
        Assert.False(bz.LastMethodSuccess);
        Assert.False(bz.CompressFile(Path.Combine(dir, "missing"), Path.Combine(dir, "x.bz2")));
    }

    [Fact]
    public void UnixCompress_writes_Z_that_gzip_reads_and_extracts_tar_Z()
    {
        var dir = TempDir();
        // Large and varied enough to widen the codes up to 16 bits and fill the table (CLEAR).
        var input = Sample(600_000);
        // Every seventh byte of the text is overwritten with seeded random values, mixing
        // hard-to-compress bytes into the repetitive sample.
        var r = new Random(5);
        for (int i = 0; i < input.Length; i += 7) input[i] = (byte)r.Next(256);
        File.WriteAllBytes(Path.Combine(dir, "in.bin"), input);
        var uc = new UnixCompress();
        Assert.True(uc.CompressFile(Path.Combine(dir, "in.bin"), Path.Combine(dir, "in.bin.Z")));
        // gzip -dc also decodes the .Z format, giving an independent check of this compressor's
        // output.
        Assert.Equal(input, Tool("gzip", "-dc", Path.Combine(dir, "in.bin.Z")));
        Assert.Equal(input, uc.UncompressFileToMem(Path.Combine(dir, "in.bin.Z")));

        var z = uc.CompressString("tiny", "utf-8");
        Assert.Equal("tiny", uc.UncompressString(z, "utf-8"));
        // An empty input must survive the round trip as an empty array.
        Assert.Equal(Array.Empty<byte>(), uc.UncompressMemory(uc.CompressMemory(Array.Empty<byte>())));

        Directory.CreateDirectory(Path.Combine(dir, "src"));
        File.WriteAllText(Path.Combine(dir, "src/note.txt"), "tar inside .Z");
        Tool("tar", "cf", Path.Combine(dir, "t.tar"), "-C", Path.Combine(dir, "src"), "note.txt");
        Assert.True(uc.CompressFile(Path.Combine(dir, "t.tar"), Path.Combine(dir, "t.tar.Z")));
        // The tar built by tar is first compressed to .Z here, so UnTarZ has to both decompress
        // and unpack it.
        Assert.True(uc.UnTarZ(Path.Combine(dir, "t.tar.Z"), Path.Combine(dir, "out"), true));
        Assert.Equal("tar inside .Z", File.ReadAllText(Path.Combine(dir, "out/note.txt")));

        Assert.Empty(uc.UncompressMemory(Encoding.ASCII.GetBytes("not compressed")));
        Assert.False(uc.LastMethodSuccess);
        Assert.False(uc.UncompressFile(Path.Combine(dir, "missing.Z"), Path.Combine(dir, "x")));
    }

    [Fact]
    public void ZipCrc_of_buffer_file_and_chunks()
    {
        var crc = new ZipCrc();
        Assert.Equal(0xCBF43926u, crc.CalculateCrc(Encoding.ASCII.GetBytes("123456789")));  // the CRC-32 check value
        // ToHex takes an int, so the unsigned value is reinterpreted with unchecked; the result is
        // eight uppercase hex digits.
        Assert.Equal("CBF43926", crc.ToHex(unchecked((int)0xCBF43926u)));

        var data = Sample(70_000);
        var path = Path.Combine(TempDir(), "f.bin");
        File.WriteAllBytes(path, data);
        uint whole = crc.CalculateCrc(data);
        Assert.Equal(whole, crc.FileCrc(path));
        crc.BeginStream();
        // The 70,000 bytes go in as seven 10,000-byte slices; Math.Min would shorten a final
        // partial slice if the length were not a multiple.
        for (int i = 0; i < data.Length; i += 10_000) crc.MoreData(data[i..Math.Min(data.Length, i + 10_000)]);
        Assert.Equal(whole, crc.EndStream());

        // A missing file yields 0, which is also a possible CRC, so only LastMethodSuccess tells
        // failure apart.
        Assert.Equal(0u, crc.FileCrc(path + ".missing"));
        Assert.False(crc.LastMethodSuccess);

        var task = crc.FileCrcAsync(path);
        // Run starts the background task and Wait blocks up to the given limit. GetResultInt
        // returns the CRC as an int, which is cast back to uint.
        Assert.True(task.Run());
        Assert.True(task.Wait(10_000));
        Assert.Equal(whole, unchecked((uint)task.GetResultInt()));
    }

    [Fact]
    public void An_abort_from_a_callback_stops_the_work_and_fails()
    {
        var bz = new Bz2();
        // The callback sets abort on its first call, so compression stops at the first progress
        // report and returns an empty array.
        Bz2.PercentDone stop = (int pct, out bool abort) => abort = true;
        bz.setPercentDoneCb(stop);
        Assert.Empty(bz.CompressMemory(Sample(200_000)));
        Assert.False(bz.LastMethodSuccess);
        Assert.Contains("abort", bz.LastErrorText);

        var dir = TempDir();
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
        File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
        var zip = new Zip();
        int seen = 0;
        // ++seen == 1 is true only on the first callback, so the append aborts after the first of
        // the two .txt files. seen staying at 1 proves no later file was reported.
        Zip.FileAdded fileAdded = (string p, long size, out bool abort) => abort = ++seen == 1;
        zip.setFileAddedCb(fileAdded);
        zip.NewZip(Path.Combine(dir, "x.zip"));
        Assert.False(zip.AppendFiles(Path.Combine(dir, "*.txt"), false));
        Assert.Equal(1, seen);
        // KeepAlive keeps both delegates reachable until here, so they cannot be collected while
        // native code may still call them.
        GC.KeepAlive(stop); GC.KeepAlive(fileAdded);

        // A callback set from a lambda that only the wrapper holds still runs after a collection.
        var unheld = new Zip();
        // A one-element array lets the lambda inside StopAtFirstFile update a count that this
        // method still sees.
        var counted = new int[1];
        StopAtFirstFile(unheld, counted);
        // Collecting twice, with finalizers run between, gives any unreferenced delegate every
        // chance to be reclaimed before the callback is needed.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        unheld.NewZip(Path.Combine(dir, "y.zip"));
        Assert.False(unheld.AppendFiles(Path.Combine(dir, "*.txt"), false));
        Assert.Equal(1, counted[0]);
    }

    /// <summary>
    /// The lambda is passed straight to setFileAddedCb inside a separate method, so once this
    /// returns no local reference to it remains.
    /// </summary>
    static void StopAtFirstFile(Zip zip, int[] seen) =>
        zip.setFileAddedCb((string p, long size, out bool abort) => abort = ++seen[0] == 1);
}
