/*
 * Tests everyday Chilkat Zip work: zipping a directory tree with exclusions and callbacks, and
 * building, stepping through and extracting archives in memory. It also covers editing an existing
 * archive, AES and traditional password encryption, and refusing corrupt or incomplete input. Zip
 * output is read back both by Zip itself and by an outside reader, System.IO.Compression or
 * SharpZipLib. Each test works in its own TempDir with data from Sample.
 */
using System.IO.Compression;
using System.Text;
using Chilkat;
using Xunit;
using static Security.Tests.CompressionTests;

namespace Security.Tests;

public class ZipTests
{
    /// <summary>
    /// Reads every file entry at path with System.IO.Compression into a map from name to bytes,
    /// skipping directory entries, whose names end in a slash.
    /// </summary>
    static Dictionary<string, byte[]> ReadWithDotNet(string path)
    {
        using var za = ZipFile.OpenRead(path);
        return za.Entries.Where(e => !e.FullName.EndsWith('/')).ToDictionary(e => e.FullName, e =>
        {
            using var s = e.Open();
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        });
    }

    [Fact]
    public void Zip_from_files_with_exclusions_and_events_then_unzip()
    {
        var dir = TempDir();
        var src = Path.Combine(dir, "src");
        Directory.CreateDirectory(Path.Combine(src, "sub"));
        Directory.CreateDirectory(Path.Combine(src, "cache"));
        File.WriteAllBytes(Path.Combine(src, "a.txt"), Sample(3000));
        File.WriteAllBytes(Path.Combine(src, "sub/b.bin"), Sample(40_000));
        File.WriteAllText(Path.Combine(src, "debug.log"), "excluded by pattern");
        File.WriteAllText(Path.Combine(src, "skip.me"), "skipped by ToBeAdded");
        File.WriteAllText(Path.Combine(src, "cache/c.txt"), "excluded directory");

        var zipPath = Path.Combine(dir, "files.zip");
        var zip = new Zip();
        var added = new List<string>();
        // ToBeAdded runs before a file is added, and setting skip leaves skip.me out.
        Zip.ToBeAdded toBeAdded = (string p, long size, out bool skip) => skip = p.EndsWith("skip.me");
        // FileAdded records each added file's name and on-disk size; the expected list shows it
        // fires only for files that passed every filter.
        Zip.FileAdded fileAdded = (string p, long size, out bool abort) => { added.Add(Path.GetFileName(p) + ":" + size); abort = false; };
        zip.setToBeAddedCb(toBeAdded);
        zip.setFileAddedCb(fileAdded);
        Assert.True(zip.NewZip(zipPath));
        var excl = new StringArray();
        excl.Append("*.log");
        // With the *.log pattern and the cache directory excluded, plus skip.me skipped, two of
        // the five files remain, as NumEntries confirms.
        zip.SetExclusions(excl);
        zip.ExcludeDir("cache");
        // With true, the file in sub is included too, named sub/b.bin relative to src.
        Assert.True(zip.AppendFiles(src + "/*", true));
        Assert.Equal(2, zip.NumEntries);
        Assert.True(zip.WriteZipAndClose());
        Assert.Equal(new[] { "a.txt:3000", "b.bin:40000" }, added);

        var read = ReadWithDotNet(zipPath);                                         // independent reader
        Assert.Equal(new[] { "a.txt", "sub/b.bin" }, read.Keys.Order());
        Assert.Equal(Sample(40_000), read["sub/b.bin"]);

        var unzipped = new List<string>();
        // FileUnzipped fires once per extracted file, in archive order.
        Zip.FileUnzipped fileUnzipped = (string p, long c, long size, out bool abort) => { unzipped.Add(Path.GetFileName(p)); abort = false; };
        var open = new Zip();
        open.setFileUnzippedCb(fileUnzipped);
        Assert.True(open.OpenZip(zipPath));
        Assert.Equal(2, open.Unzip(Path.Combine(dir, "out")));
        Assert.Equal(new[] { "a.txt", "b.bin" }, unzipped);
        Assert.Equal(Sample(3000), File.ReadAllBytes(Path.Combine(dir, "out/a.txt")));
        Assert.Equal(Sample(40_000), File.ReadAllBytes(Path.Combine(dir, "out/sub/b.bin")));
        var one = new Zip();
        one.NewZip("one.zip");
        // Adding a directory names its files from that directory down, so its file becomes
        // sub/b.bin; one.zip is never written.
        Assert.True(one.AppendOneFileOrDir(Path.Combine(src, "sub"), false));
        Assert.Equal("sub/b.bin", one.FirstEntry().FileName);
        GC.KeepAlive(toBeAdded); GC.KeepAlive(fileAdded); GC.KeepAlive(fileUnzipped);
    }

    [Fact]
    public void Zip_in_memory_entries_step_read_and_extract_one()
    {
        var zip = new Zip();
        Assert.True(zip.NewZip("memory.zip"));
        // CRLF line ends and non-ASCII letters test both the byte length and the line-end
        // conversion below.
        var text = "Zeile eins\r\nZeile zwei – ünïcode\r\n";
        Assert.NotNull(zip.AppendString("docs/t.txt", text));
        Assert.NotNull(zip.AppendData("d.bin", Sample(10_000)));
        var bd = new BinData();
        bd.AppendString("from a BinData", "utf-8");
        Assert.NotNull(zip.AppendBd("bd.txt", bd));
        // A non-ASCII archive comment, read back below to check that it survives the round trip.
        zip.Comment = "Café déjà vu";
        var bytes = zip.WriteToMemory();
        Assert.True(zip.LastMethodSuccess);

        using (var za = new ZipArchive(new MemoryStream(bytes)))                     // independent reader
        using (var r = new StreamReader(za.GetEntry("docs/t.txt")!.Open()))
            Assert.Equal(text, r.ReadToEnd());

        var back = new Zip();
        Assert.True(back.OpenFromMemory(bytes));
        Assert.Equal("Café déjà vu", back.Comment);
        var names = new List<string>();
        // Walks the entries in order with NextEntry until null; lengths are byte counts, so the
        // text entry's is its UTF-8 size and bd.txt's is the 14 ASCII bytes of its string.
        for (var e = back.FirstEntry(); e != null; e = e.NextEntry()) names.Add(e.FileName + ":" + e.UncompressedLength64);
        Assert.Equal(new[] { "docs/t.txt:" + Encoding.UTF8.GetByteCount(text), "d.bin:10000", "bd.txt:14" }, names);
        var t = back.GetEntryByName("docs/t.txt");
        // Passing 1 turns each CRLF into LF, as the expected string shows.
        Assert.Equal(text.Replace("\r\n", "\n"), t.UnzipToString(1, "utf-8"));
        Assert.Equal(Sample(10_000), back.GetEntryByName("d.bin").Inflate());
        var sb = new Chilkat.StringBuilder();
        // Index 2 is the third entry added, bd.txt.
        Assert.True(back.GetEntryByIndex(2).UnzipToSb(0, "utf-8", sb));
        Assert.Equal("from a BinData", sb.GetAsString());

        var dir = TempDir();
        // ExtractOne keeps the entry's folder and writes docs/t.txt under dir, while ExtractInto
        // below drops the folder and writes d.bin straight into flat.
        Assert.True(back.ExtractOne(t, dir));
        Assert.Equal(text, File.ReadAllText(Path.Combine(dir, "docs/t.txt")));
        Assert.True(back.GetEntryByName("d.bin").ExtractInto(Path.Combine(dir, "flat")));
        Assert.True(File.Exists(Path.Combine(dir, "flat/d.bin")));
        Assert.Null(back.GetEntryByName("none"));
        // The search starts after the current entry and ignores case: docs/t.txt is passed over,
        // d.bin does not match, bd.txt does.
        Assert.Equal("bd.txt", back.FirstEntry().NextMatchingEntry("*.TXT").FileName);
        Assert.True(back.ExtractMatching(Path.Combine(dir, "match"), "*.bin"));
        Assert.Equal(new[] { "d.bin" }, Directory.GetFiles(Path.Combine(dir, "match"), "*", SearchOption.AllDirectories).Select(Path.GetFileName));
    }

    [Fact]
    public void Zip_edit_delete_insert_replace_append_and_quick_append()
    {
        var dir = TempDir();
        var path = Path.Combine(dir, "edit.zip");
        var zip = new Zip();
        zip.NewZip(path);
        zip.AppendString("a.txt", "first");
        zip.AppendString("b.txt", "second");
        // Closing after the write lets the same object start other.zip next.
        Assert.True(zip.WriteZipAndClose());
        var other = Path.Combine(dir, "other.zip");
        zip.NewZip(other);
        zip.AppendString("o.txt", "from the other zip");
        Assert.True(zip.WriteZipAndClose());

        var ed = new Zip();
        Assert.True(ed.OpenZip(path));
        // The final order new.txt, b.txt, o.txt, q.txt comes from deleting a.txt, inserting
        // new.txt at index 0, appending other.zip's entry, then quick-appending q.txt.
        Assert.True(ed.DeleteEntry(ed.GetEntryByName("a.txt")));
        Assert.True(ed.InsertNew("new.txt", 0).ReplaceString("fresh", "utf-8"));
        Assert.True(ed.GetEntryByName("b.txt").AppendString(" and more", "utf-8"));
        Assert.True(ed.AppendZip(other));
        // WriteZip writes back to the path OpenZip read from.
        Assert.True(ed.WriteZip());

        var q = new Zip();
        // q's own archive name is never written; QuickAppend adds q.txt to the end of the file at
        // path.
        q.NewZip(Path.Combine(dir, "unused.zip"));
        q.AppendString("q.txt", "quick");
        Assert.True(q.QuickAppend(path));

        var read = ReadWithDotNet(path);
        Assert.Equal(new[] { "new.txt", "b.txt", "o.txt", "q.txt" }, read.Keys);
        Assert.Equal("fresh|second and more|from the other zip|quick", string.Join("|", read.Values.Select(Encoding.UTF8.GetString)));
    }

    [Fact]
    public void Zip_with_aes_and_traditional_passwords_refuses_a_wrong_one()
    {
        var dir = TempDir();
        var path = Path.Combine(dir, "aes.zip");
        // Encryption 4 with a key length of 256 gives AES entries, and SharpZipLib confirms the
        // 256-bit key through AESKeySize.
        var zip = new Zip { Encryption = 4, EncryptKeyLength = 256, EncryptPassword = "s3cret" };
        zip.NewZip(path);
        zip.AppendData("secret.bin", Sample(20_000));
        Assert.True(zip.WriteZipAndClose());

        using (var zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(path) { Password = "s3cret" })   // independent reader
        {
            var e = zf.GetEntry("secret.bin");
            Assert.Equal(256, e.AESKeySize);
            var ms = new MemoryStream();
            zf.GetInputStream(e).CopyTo(ms);
            Assert.Equal(Sample(20_000), ms.ToArray());
        }

        var open = new Zip();
        Assert.True(open.IsPasswordProtected(path));
        Assert.True(open.OpenZip(path));
        open.DecryptPassword = "wrong";
        // The wrong password fails both the check and the extraction, which creates no output file
        // and leaves a password message in LastErrorText.
        Assert.False(open.VerifyPassword());
        Assert.Equal(0, open.Unzip(Path.Combine(dir, "bad")));
        Assert.False(open.LastMethodSuccess);
        Assert.Contains("password", open.LastErrorText);
        Assert.False(File.Exists(Path.Combine(dir, "bad/secret.bin")));
        open.DecryptPassword = "s3cret";
        Assert.True(open.VerifyPassword());
        // Unzip returns the count extracted, the single entry.
        Assert.Equal(1, open.Unzip(Path.Combine(dir, "good")));
        Assert.Equal(Sample(20_000), File.ReadAllBytes(Path.Combine(dir, "good/secret.bin")));

        var zc = new Zip { PasswordProtect = true, EncryptPassword = "pk" };           // traditional PKWARE
        zc.NewZip("pk.zip");
        zc.AppendString("p.txt", "protected");
        var pk = zc.WriteToMemory();
        using (var zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(new MemoryStream(pk)) { Password = "pk" })
        {
            Assert.True(zf.GetEntry("p.txt").IsCrypted);
            Assert.Equal("protected", new StreamReader(zf.GetInputStream(zf.GetEntry("p.txt"))).ReadToEnd());
        }
        var pz = new Zip();
        Assert.True(pz.OpenFromMemory(pk));
        Assert.Null(pz.FirstEntry().UnzipToString(0, "utf-8"));                         // no password set
        pz.SetPassword("pk");
        Assert.Equal("protected", pz.FirstEntry().UnzipToString(0, "utf-8"));
    }

    [Fact]
    public void Zip_refuses_corrupt_archives_missing_files_and_encryption_without_a_password()
    {
        var dir = TempDir();
        var bad = Path.Combine(dir, "corrupt.zip");
        // Sample bytes are not a zip, so opening fails with an error that mentions zip.
        File.WriteAllBytes(bad, Sample(5000));
        var zip = new Zip();
        Assert.False(zip.OpenZip(bad));
        Assert.Contains("zip", zip.LastErrorText);
        Assert.False(zip.OpenZip(Path.Combine(dir, "missing.zip")));
        // These six bytes begin like a local file header but stop there.
        Assert.False(zip.OpenFromMemory(new byte[] { 0x50, 0x4B, 3, 4, 1, 2 }));

        Assert.True(zip.NewZip(Path.Combine(dir, "x.zip")));
        // A wildcard into a missing directory and a missing single file both fail.
        Assert.False(zip.AppendFiles(Path.Combine(dir, "nodir/*"), true));
        Assert.False(zip.AppendOneFileOrDir(Path.Combine(dir, "nofile.txt"), false));
        // Encryption is set without EncryptPassword, so the write returns an empty array and
        // LastErrorText names the missing property.
        zip.Encryption = 4;
        zip.AppendString("a.txt", "a");
        Assert.Empty(zip.WriteToMemory());
        Assert.False(zip.LastMethodSuccess);
        Assert.Contains("EncryptPassword", zip.LastErrorText);
    }
}
