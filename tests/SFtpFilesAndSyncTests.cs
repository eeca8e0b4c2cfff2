/*
 * Exercises Chilkat SFtp and Scp against a local sshd whose files sit on this same machine, so
 * each result is checked by reading the server's files with System.IO or stat(1). Each SFtp test
 * makes its own uniquely named remote folder through NewDir, which maps it to a local path through
 * RealPath, and deletes that path at the end. LocalTree builds local source trees and Files lists
 * a tree as sorted relative paths, so sync results compare as plain arrays.
 */
using System.Diagnostics;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>
/// SFtp attributes, ranged/text I/O, resume, settings and tree sync over SFtp and Scp, against the
/// test sshd (whose files this machine reads directly to check what the server holds).
/// </summary>
public class SFtpFilesAndSyncTests
{
    /// <summary>A new remote folder (unique: the home is shared) and its path on this machine.</summary>
    static (string dir, string onServer) NewDir(SFtp sftp, string prefix)
    {
        // Eight hex characters of a new GUID keep folders from separate runs apart in the shared
        // home.
        string dir = prefix + "-" + Guid.NewGuid().ToString("N")[..8];
        Assert.True(sftp.CreateDir(dir), sftp.LastErrorText);
        // RealPath resolves dir against the session's current folder to an absolute server path;
        // the Directory.Exists check shows that path is readable locally as well.
        string onServer = sftp.RealPath(".", dir);
        Assert.True(Directory.Exists(onServer), onServer);
        return (dir, onServer);
    }

    internal static string Stat(string format, string path)
    {
        // Runs stat(1) with -c so only the requested field is printed, e.g. "%a" gives the octal
        // mode such as "640" and "%u" the numeric owner.
        var p = Process.Start(new ProcessStartInfo("stat", ["-c", format, path]) { RedirectStandardOutput = true })!;
        // Output is read to the end before WaitForExit so the child can't block on a full pipe.
        string s = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return s;
    }

    static string LocalTree(params (string path, string text)[] files)
    {
        var root = Directory.CreateTempSubdirectory("sync-").FullName;
        foreach (var (path, text) in files)
        {
            // Parent folders are created first so nested paths like "sub/deep/d.txt" can be
            // written.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, path))!);
            File.WriteAllText(Path.Combine(root, path), text);
        }
        return root;
    }

    /// <summary>
    /// Ordinal order gives a stable array to compare; the quote (0x27) sorts before '.' (0x2E), so
    /// "a'q/e.txt" comes before "a.txt".
    /// </summary>
    static string[] Files(string root) =>
        Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(root, f)).Order(StringComparer.Ordinal).ToArray();

    [Fact]
    public void SFtp_sets_and_reads_permissions_owner_and_times_by_path_and_handle()
    {
        var sftp = SFtpTests.Connected();
        var (dir, onServer) = NewDir(sftp, "attr");
        string f = dir + "/f.txt";
        Assert.True(sftp.UploadSb(Sb("abc"), f, "utf-8", false));

        // Octal 640 is 416 as an int; the server must then show user read and write plus group
        // read and nothing more.
        Assert.True(sftp.SetPermissions(f, false, Convert.ToInt32("640", 8)), sftp.LastErrorText);
        Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.GroupRead, File.GetUnixFileMode(onServer + "/f.txt"));
        Assert.Equal(Convert.ToInt32("640", 8), sftp.GetFilePermissions(f, true, false));

        var when = new CkDateTime();
        Assert.True(when.SetFromTimestamp("2001-02-03T04:05:06Z"));
        Assert.True(sftp.SetLastModifiedDt(f, false, when));
        // UtcMode is switched on before the string setter, so "20100102030405" is taken as UTC and
        // matches the UTC check below.
        sftp.UtcMode = true;
        Assert.True(sftp.SetLastAccessTimeStr(f, false, "20100102030405"));
        Assert.Equal(new DateTime(2001, 2, 3, 4, 5, 6, DateTimeKind.Utc), File.GetLastWriteTimeUtc(onServer + "/f.txt"));
        Assert.Equal(new DateTime(2010, 1, 2, 3, 4, 5, DateTimeKind.Utc), File.GetLastAccessTimeUtc(onServer + "/f.txt"));
        // Compared as Unix seconds, so the round trip through the server is checked to whole
        // seconds.
        Assert.Equal(when.GetAsUnixTime64(false), sftp.GetFileLastModifiedDt(f, true, false).GetAsUnixTime64(false));
        Assert.Equal("Sat, 03 Feb 2001 04:05:06 GMT", sftp.GetFileLastModifiedStr(f, true, false));
        Assert.Equal("Sat, 02 Jan 2010 03:04:05 GMT", sftp.GetFileLastAccessStr(f, true, false));

        // By handle; the owner and group are the server's numbers, which only root may change.
        string h = sftp.OpenFile(f, "readOnly", "openExisting");
        // The true flag makes the first argument a handle rather than a path; chmod through a
        // read-only handle still applies.
        Assert.True(sftp.SetPermissions(h, true, Convert.ToInt32("600", 8)));
        Assert.Equal("600", Stat("%a", onServer + "/f.txt"));
        Assert.Equal(Stat("%u", onServer + "/f.txt"), sftp.GetFileOwner(h, true, true));
        Assert.Equal(Stat("%g", onServer + "/f.txt"), sftp.GetFileGroup(h, true, true));
        // The size comes back as a string: "abc" is three bytes.
        Assert.Equal("3", sftp.GetFileSizeStr(h, true, true));
        // Setting the owner to its current value is accepted.
        Assert.True(sftp.SetOwnerAndGroup(h, true, sftp.GetFileOwner(h, true, true), ""), sftp.LastErrorText);
        // Both the numeric and the named root owner are refused for this login.
        Assert.False(sftp.SetOwnerAndGroup(h, true, "0", ""));
        Assert.False(sftp.SetOwnerAndGroup(h, true, "root", ""));
        Assert.True(sftp.CloseHandle(h));

        // SFTP v3 has no create time: the date is left unset, the string and the setter fail.
        Assert.Equal(0, sftp.GetFileCreateDt(f, true, false).GetAsDateTimeTicks(false));
        // The date getter reports success with a zero date while the string getter reports
        // failure, so each needs its own check.
        Assert.True(sftp.LastMethodSuccess);
        Assert.True(string.IsNullOrEmpty(sftp.GetFileCreateTimeStr(f, true, false)));
        Assert.False(sftp.LastMethodSuccess);
        Assert.False(sftp.SetCreateTimeStr(f, false, "20100102030405"));

        // The local file's mode, and with PreserveDate its times.
        var local = Path.GetTempFileName();
        // Mode rwx for user and read for others, octal 704, which CopyFileAttr must carry to the
        // remote file.
        File.SetUnixFileMode(local, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute | UnixFileMode.OtherRead);
        File.SetLastWriteTimeUtc(local, new DateTime(2015, 6, 7, 8, 9, 10, DateTimeKind.Utc));
        sftp.PreserveDate = true;
        // The false flag means f is a path, not a handle.
        Assert.True(sftp.CopyFileAttr(local, f, false), sftp.LastErrorText);
        Assert.Equal("704", Stat("%a", onServer + "/f.txt"));
        Assert.Equal(new DateTime(2015, 6, 7, 8, 9, 10, DateTimeKind.Utc), File.GetLastWriteTimeUtc(onServer + "/f.txt"));

        // The folder holds only f.txt, so entry 0 is that file.
        var entry = sftp.ReadDir(sftp.OpenDir(dir)).GetFileObject(0);
        Assert.Equal(Convert.ToInt32("704", 8), entry.Permissions);
        Assert.Equal("Sun, 07 Jun 2015 08:09:10 GMT", entry.LastModifiedTimeStr);
        Assert.Equal("", entry.CreateTimeStr);
        Assert.False(entry.IsReadOnly || entry.IsHidden || entry.IsArchive);
        // Going up and back into dir must resolve to the same absolute path; on failure the error
        // text shows in the assert message.
        Assert.Equal(onServer + "/f.txt", sftp.RealPath(dir + "/../" + dir, "f.txt") ?? sftp.LastErrorText);
        Directory.Delete(onServer, true);
    }

    [Fact]
    public void SFtp_attribute_getters_follow_a_symbolic_link_or_read_its_own()
    {
        var sftp = SFtpTests.Connected();
        var (dir, onServer) = NewDir(sftp, "link");
        Assert.True(sftp.UploadSb(Sb("abc"), dir + "/f.txt", "utf-8", false));
        Assert.True(sftp.SetPermissions(dir + "/f.txt", false, Convert.ToInt32("640", 8)));
        // The link is made locally with a relative target, so it points at f.txt in the same
        // folder.
        File.CreateSymbolicLink(onServer + "/l", "f.txt");
        // Following the link reports the target: 3 bytes and mode 640.
        Assert.Equal(3, sftp.GetFileSize64(dir + "/l", true, false));
        Assert.Equal(Convert.ToInt32("640", 8), sftp.GetFilePermissions(dir + "/l", true, false));
        Assert.Equal(5, sftp.GetFileSize64(dir + "/l", false, false)); // the link itself holds "f.txt"
        // Not following reports the link itself, with mode 777.
        Assert.Equal(Convert.ToInt32("777", 8), sftp.GetFilePermissions(dir + "/l", false, false));
        File.CreateSymbolicLink(onServer + "/gone", "missing.txt");
        // Following the dangling link gives 0, the link itself 1, and the missing target 0.
        Assert.Equal((0, 1, 0), (sftp.FileExists(dir + "/gone", true), sftp.FileExists(dir + "/gone", false), sftp.FileExists(dir + "/missing.txt", false)));
        Assert.Equal(Convert.ToInt32(Stat("%a", onServer), 8), sftp.GetFilePermissions(dir + "/", false, false)); // as lstat(2) takes "dir/"
        Directory.Delete(onServer, true);
    }

    /// <summary>
    /// Wraps a string in a Chilkat StringBuilder for the Sb upload and download methods.
    /// </summary>
    static StringBuilder Sb(string s)
    {
        var sb = new StringBuilder();
        sb.Append(s);
        return sb;
    }

    [Fact]
    public void SFtp_reads_and_writes_at_offsets_as_text_accumulates_and_resumes()
    {
        var sftp = SFtpTests.Connected();
        var (dir, onServer) = NewDir(sftp, "io");
        string f = dir + "/t.bin";
        // readWrite with createTruncate starts from an empty file open for reading and writing.
        string h = sftp.OpenFile(f, "readWrite", "createTruncate");
        // Written at position 0: "Grüße!" is 8 UTF-8 bytes, since ü and ß take two each.
        Assert.True(sftp.WriteFileText(h, "utf-8", "Grüße!"));
        // Writing 3 bytes at offset 20 leaves bytes 8 to 19 as zeros and makes the file 23 bytes
        // long.
        Assert.True(sftp.WriteFileBytes64(h, 20, new byte[] { 1, 2, 3 }));
        // Overwrites the single byte at 0, turning G into g without changing the length.
        Assert.True(sftp.WriteFileText32(h, 0, "ascii", "g"));
        // The offset is given as a decimal string; byte 10 becomes 9.
        Assert.True(sftp.WriteFileBytes64s(h, "10", new byte[] { 9 }));
        var expected = new byte[23];
        System.Text.Encoding.UTF8.GetBytes("grüße!").CopyTo(expected, 0);
        expected[10] = 9;
        new byte[] { 1, 2, 3 }.CopyTo(expected, 20);
        Assert.Equal(expected, File.ReadAllBytes(onServer + "/t.bin"));

        // Seven bytes from 0 are exactly "grüße", without the "!".
        Assert.Equal("grüße", sftp.ReadFileText32(h, 0, 7, "utf-8"));
        // Asking for 5 bytes at 21 returns the 2 that exist, and that is not a failure.
        Assert.Equal(new byte[] { 2, 3 }, sftp.ReadFileBytes64s(h, "21", 5));
        Assert.Equal(2, sftp.LastReadNumBytes(h));
        Assert.False(sftp.LastReadFailed(h));
        // At offset 23, the end of the file, nothing is read and LastReadFailed turns true.
        Assert.Empty(sftp.ReadFileBytes64(h, 23, 5));
        Assert.True(sftp.LastReadFailed(h));
        // After that read at the end, a text read from the current position is expected to give
        // null.
        Assert.Null(sftp.ReadFileText(h, 5, "utf-8"));

        // Bytes 1 and 2 are 'r' and the first byte of ü, so a byte read can split a UTF-8
        // character.
        Assert.Equal(new byte[] { 0x72, 0xC3 }, sftp.ReadFileBytes32(h, 1, 2));
        // AccumulateBytes reads on from where the last read stopped, here offset 3, and returns
        // that call's count: 4 bytes, then 0 asks for the rest, the 16 bytes from 7 to 22.
        Assert.Equal(4, sftp.AccumulateBytes(h, 4));
        Assert.Equal(16, sftp.AccumulateBytes(h, 0));
        // The buffer holds both calls, 20 bytes, equal to the file from offset 3.
        Assert.Equal(expected[3..], sftp.AccumulateBuffer);
        sftp.ClearAccumulateBuffer();
        Assert.Empty(sftp.AccumulateBuffer);

        var back = Path.GetTempFileName();
        // Downloading through the handle yields the whole 23-byte file even though earlier reads
        // moved its position.
        Assert.True(sftp.DownloadFile(h, back));
        Assert.Equal(expected, File.ReadAllBytes(back));
        Assert.True(sftp.CloseHandle(h));

        // Resume: each side appends only what the other has past its length.
        var data = new byte[100_000];
        // A fixed seed gives the same data on every run.
        new Random(5).NextBytes(data);
        var local = Path.GetTempFileName();
        File.WriteAllBytes(local, data);
        var part = new BinData();
        part.AppendBinary(data[..30_000]);
        Assert.True(sftp.UploadBd(part, dir + "/r.bin"));
        // The server holds the first 30,000 bytes; resuming appends the remaining 70,000 from the
        // local file.
        Assert.True(sftp.ResumeUploadFileByName(dir + "/r.bin", local), sftp.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(onServer + "/r.bin"));
        File.WriteAllBytes(back, data[..40_000]);
        // Likewise the download appends bytes 40,000 to 99,999 to the local 40,000-byte file.
        Assert.True(sftp.ResumeDownloadFileByName(dir + "/r.bin", back));
        Assert.Equal(data, File.ReadAllBytes(back));
        File.WriteAllBytes(local, data[..10]);
        // A local file shorter than the remote one, 10 against 100,000 bytes, makes the resume
        // fail.
        Assert.False(sftp.ResumeUploadFileByName(dir + "/r.bin", local));

        // Upload through a handle, and a StringBuilder with a BOM.
        h = sftp.OpenFile(dir + "/u.bin", "writeOnly", "createNew");
        Assert.True(sftp.UploadFile(h, local));
        Assert.True(sftp.CloseHandle(h));
        Assert.Equal(data[..10], File.ReadAllBytes(onServer + "/u.bin"));
        // The true flag adds a BOM: EF BB BF before the two UTF-8 bytes of ä.
        Assert.True(sftp.UploadSb(Sb("ä"), dir + "/s.txt", "utf-8", true));
        Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, 0xC3, 0xA4 }, File.ReadAllBytes(onServer + "/s.txt"));
        var sb = Sb(">");
        // DownloadSb appends to the existing ">" and keeps the BOM as U+FEFF in the text.
        Assert.True(sftp.DownloadSb(dir + "/s.txt", "utf-8", sb));
        Assert.Equal(">\uFEFFä", sb.GetAsString());
        // Add64 adds decimal strings as 64-bit numbers: 9000000000000000000 plus -123 is
        // 8999999999999999877, still below long.MaxValue.
        Assert.Equal((9_000_000_000_000_000_000L - 123).ToString(), sftp.Add64("9000000000000000000", "-123"));
        Directory.Delete(onServer, true);
    }

    [Fact]
    public void SFtp_settings_shape_listings_names_dates_and_the_session_record()
    {
        // HostKeyAlg "any" (SFtp's default) leaves every host key algorithm on offer.
        var sftp = new SFtp { KeepSessionLog = true, FilenameCharset = "ISO-8859-1", HostKeyAlg = "any" };
        // Before Connect, InitializeSftp must fail and set InitializeFailCode to 1; after a good
        // login it is 0.
        Assert.False(sftp.InitializeSftp());
        Assert.Equal(1, sftp.InitializeFailCode);
        Assert.True(sftp.Connect("127.0.0.1", 2222));
        Assert.True(sftp.AuthenticatePw(SshTests.User, SshTests.Pw), sftp.LastErrorText);
        Assert.True(sftp.InitializeSftp());
        Assert.Equal(0, sftp.InitializeFailCode);
        // The server speaks SFTP version 3.
        Assert.Equal(3, sftp.ProtocolVersion);
        Assert.True(sftp.SendIgnore());
        var (dir, onServer) = NewDir(sftp, "set");

        // The name goes out in ISO-8859-1: not the UTF-8 name on the server, read back the same.
        Assert.True(sftp.UploadSb(Sb("x"), dir + "/grüße.txt", "utf-8", false));
        // The ISO-8859-1 bytes for ü and ß differ from their UTF-8 bytes, so the UTF-8 name isn't
        // found, yet exactly one file was made.
        Assert.False(File.Exists(onServer + "/grüße.txt"));
        Assert.Single(Directory.GetFiles(onServer));

        var local = Path.GetTempFileName();
        File.WriteAllText(local, "data");
        File.SetLastWriteTimeUtc(local, new DateTime(2005, 5, 5, 5, 5, 5, DateTimeKind.Utc));
        // Without PreserveDate the remote time is the upload time, checked to within five minutes.
        Assert.True(sftp.UploadFileByName(dir + "/now.log", local));
        Assert.True(Math.Abs((File.GetLastWriteTimeUtc(onServer + "/now.log") - DateTime.UtcNow).TotalMinutes) < 5);
        sftp.PreserveDate = true;
        sftp.UploadChunkSize = 1500;
        // With PreserveDate the local 2005 time must be copied, with the chunk size set to 1500.
        Assert.True(sftp.UploadFileByName(dir + "/kept.txt", local));
        Assert.Equal(new DateTime(2005, 5, 5, 5, 5, 5, DateTimeKind.Utc), File.GetLastWriteTimeUtc(onServer + "/kept.txt"));

        // Must-match keeps only *.txt, dropping now.log; must-not-match then drops kept.txt,
        // leaving only grüße.txt.
        sftp.ReadDirMustMatch = "*.txt";
        sftp.ReadDirMustNotMatch = "k*";
        string dh = sftp.OpenDir(dir);
        var listing = sftp.ReadDir(dh);
        Assert.Equal(1, listing.NumFilesAndDirs);
        // The name read back is decoded with the same charset, so it matches the original.
        Assert.Equal("grüße.txt", listing.GetFilename(0));
        // A second ReadDir on the same handle has nothing left and returns null.
        Assert.Null(sftp.ReadDir(dh));

        // With the cache a handle reads again; ClearCache makes it ask the server afresh.
        sftp.EnableCache = true;
        sftp.ReadDirMustNotMatch = "";
        dh = sftp.OpenDir(dir);
        // With ReadDirMustNotMatch cleared, the listing has grüße.txt and kept.txt.
        Assert.Equal(2, sftp.ReadDir(dh).NumFilesAndDirs);
        File.WriteAllText(onServer + "/late.txt", "");
        // late.txt is written straight to disk, but the cached listing still shows 2 entries.
        Assert.Equal(2, sftp.ReadDir(dh).NumFilesAndDirs);
        sftp.ClearCache();
        Assert.Equal(3, sftp.ReadDir(dh).NumFilesAndDirs);

        // The log holds the mkdir from NewDir and the upload with its local and remote names.
        Assert.Contains("mkdir " + dir, sftp.SessionLog);
        Assert.Contains("upload " + local + " -> " + dir + "/kept.txt", sftp.SessionLog);
        sftp.ClearSessionLog();
        Assert.Equal("", sftp.SessionLog);
        Assert.True(sftp.RemoveFile(dir + "/grüße.txt"));
        sftp.Disconnect();
        // After Disconnect, the disconnect code and reason are recorded.
        Assert.Equal(11, sftp.DisconnectCode);
        Assert.NotEqual("", sftp.DisconnectReason);
        Directory.Delete(onServer, true);
    }

    [Fact]
    public void SFtp_syncs_trees_both_ways_by_mode_pattern_and_directive()
    {
        var sftp = SFtpTests.Connected();
        var (dir, onServer) = NewDir(sftp, "sync");
        var local = LocalTree(("a.txt", "1"), ("b.log", "2"), ("sub/c.txt", "3"), ("sub/deep/d.txt", "4"));
        // Patterns are separated by ';' and are checked against file and folder names, so both
        // b.log and the deep folder are skipped.
        sftp.SyncMustNotMatch = "*.log;deep";
        Assert.True(sftp.SyncTreeUpload(local, dir + "/up", 0, true), sftp.LastErrorText);
        Assert.Equal(new[] { "a.txt", "sub/c.txt" }, Files(onServer + "/up"));
        // SyncedFiles lists the copied relative paths joined by newlines.
        Assert.Equal("a.txt\nsub/c.txt", sftp.SyncedFiles);

        // Mode 2 sends what is missing or newer; mode 1 only what is missing.
        File.WriteAllText(local + "/a.txt", "newer");
        // An hour ahead makes the local copy clearly newer than the remote one.
        File.SetLastWriteTimeUtc(local + "/a.txt", DateTime.UtcNow.AddHours(1));
        sftp.SyncMustNotMatch = "*.log";
        // Mode 1 copies only sub/deep/d.txt, no longer excluded and missing, and leaves the newer
        // a.txt as "1".
        Assert.True(sftp.SyncTreeUpload(local, dir + "/up", 1, true));
        Assert.Equal("sub/deep/d.txt", sftp.SyncedFiles);
        Assert.Equal("1", File.ReadAllText(onServer + "/up/a.txt"));
        Assert.True(sftp.SyncTreeUpload(local, dir + "/up", 2, true));
        Assert.Equal("a.txt", sftp.SyncedFiles);
        Assert.Equal("newer", File.ReadAllText(onServer + "/up/a.txt"));
        // An unknown mode makes the call fail.
        Assert.False(sftp.SyncTreeUpload(local, dir + "/up", 99, true));

        // A local file that can't be opened fails the upload, unless the directive skips it.
        File.CreateSymbolicLink(local + "/broken.txt", local + "/no-such-file");
        // Without recursion only top-level files count, and the broken link fails the whole call.
        Assert.False(sftp.SyncTreeUpload(local, dir + "/up2", 0, false));
        sftp.SyncDirectives = "UploadIgnoreLocalOpenFailures";
        Assert.True(sftp.SyncTreeUpload(local, dir + "/up2", 0, false), sftp.LastErrorText);
        // With the directive the broken link is skipped, and b.log is still excluded, leaving
        // a.txt.
        Assert.Equal(new[] { "a.txt" }, Files(onServer + "/up2"));

        // Download: without recursion only the top files; must-match applies to directories too.
        var down = Directory.CreateTempSubdirectory("down-").FullName + "/x";
        sftp.SyncMustNotMatch = "";
        sftp.SyncMustMatch = "*.txt";
        // Not recursive, so only a.txt from the top of up.
        Assert.True(sftp.SyncTreeDownload(dir + "/up", down, 0, false), sftp.LastErrorText);
        Assert.Equal(new[] { "a.txt" }, Files(down));
        // Adding the folder names sub and deep lets the recursion enter them.
        sftp.SyncMustMatch = "*.txt;sub;deep";
        Assert.True(sftp.SyncTreeDownload(dir + "/up", down, 5, true));
        // a.txt is already present and isn't listed; only the two nested files are copied.
        Assert.Equal("sub/c.txt\nsub/deep/d.txt", sftp.SyncedFiles);
        Assert.Equal("4", File.ReadAllText(down + "/sub/deep/d.txt"));
        Assert.False(sftp.SyncTreeDownload(dir + "/no-such-dir", down, 0, true));
        Directory.Delete(onServer, true);
    }

    [Fact]
    public void Scp_syncs_trees_both_ways_with_file_and_directory_patterns()
    {
        var ssh = SshTests.Connected();
        var scp = new Scp();
        // Scp runs over the already connected Ssh session.
        Assert.True(scp.UseSsh(ssh));
        string dir = "scpsync-" + Guid.NewGuid().ToString("N")[..8];
        // The remote home comes from running pwd, so the folder's local path can be checked.
        string onServer = ssh.QuickCommand("pwd", "utf-8").Trim() + "/" + dir;
        // The folder name a'q holds a quote, which the upload must still carry through.
        var local = LocalTree(("a.txt", "1"), ("b.bin", "2"), ("keep/c.txt", "3"), ("skip/d.txt", "4"), ("a'q/e.txt", "5"));
        File.SetLastWriteTimeUtc(local + "/a.txt", new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc));
        // Files must match *.txt and the skip folder is excluded, so b.bin and skip/d.txt stay
        // behind.
        scp.SyncMustMatch = "*.txt";
        scp.SyncMustNotMatchDir = "skip";
        Assert.True(scp.SyncTreeUpload(local, dir, 0, true), scp.LastErrorText);
        Assert.Equal(new[] { "a'q/e.txt", "a.txt", "keep/c.txt" }, Files(onServer));
        // The 2012 time is carried to the server.
        Assert.Equal(new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc), File.GetLastWriteTimeUtc(onServer + "/a.txt"));

        // Times travel with the files, so a second newer-or-missing pass copies nothing.
        var down = Directory.CreateTempSubdirectory("scpdown-").FullName;
        scp.SyncMustMatch = "";
        scp.SyncMustNotMatchDir = "";
        // Only the keep folder may be entered, so a'q/e.txt isn't downloaded.
        scp.SyncMustMatchDir = "keep";
        Assert.True(scp.SyncTreeDownload(dir, down, 2, true), scp.LastErrorText);
        Assert.Equal(new[] { "a.txt", "keep/c.txt" }, Files(down));
        Assert.Equal("3", File.ReadAllText(down + "/keep/c.txt"));
        // Repeating mode 2 copies nothing, shown by an empty SyncedFiles.
        Assert.True(scp.SyncTreeDownload(dir, down, 2, true));
        Assert.Equal("", scp.SyncedFiles);
        File.WriteAllText(onServer + "/a.txt", "longer");
        // Rewriting a.txt on the server changes its size and makes it newer, and mode 6 then
        // copies it.
        Assert.True(scp.SyncTreeDownload(dir, down, 6, true));
        Assert.Equal("a.txt", scp.SyncedFiles);
        Assert.False(scp.SyncTreeDownload(dir + "/no-such-dir", down, 0, true));
        Directory.Delete(onServer, true);
    }
}
