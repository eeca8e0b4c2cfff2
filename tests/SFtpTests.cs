/*
 * Covers the basic SFtp round trip against the local server: upload and download, handle reads and
 * writes, rename, listing and removal, then the failures for a refused login, a missing file and
 * an unknown handle. Connected gives the other test class a logged-in, initialized session.
 */
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SFtpTests
{
    /// <summary>
    /// Connect, password login and InitializeSftp run in this order; each step is asserted so a
    /// failure shows the error text.
    /// </summary>
    internal static SFtp Connected()
    {
        var sftp = new SFtp();
        Assert.True(sftp.Connect("127.0.0.1", 2222), sftp.LastErrorText);
        Assert.True(sftp.AuthenticatePw(SshTests.User, SshTests.Pw), sftp.LastErrorText);
        Assert.True(sftp.InitializeSftp());
        return sftp;
    }

    [Fact]
    public void SFtp_uploads_downloads_lists_and_does_handle_io()
    {
        var sftp = Connected();
        string dir = "sftp-" + Guid.NewGuid().ToString("N")[..8];
        Assert.True(sftp.CreateDir(dir));
        var data = new byte[70_000];
        new Random(2).NextBytes(data);
        var local = Path.GetTempFileName();
        File.WriteAllBytes(local, data);
        Assert.True(sftp.UploadFileByName(dir + "/a.bin", local), sftp.LastErrorText);
        Assert.Equal(70_000, sftp.GetFileSize64(dir + "/a.bin", true, false));

        var back = Path.GetTempFileName();
        Assert.True(sftp.DownloadFileByName(dir + "/a.bin", back));
        Assert.Equal(data, File.ReadAllBytes(back));

        string h = sftp.OpenFile(dir + "/b.txt", "writeOnly", "createTruncate");
        Assert.NotNull(h);
        Assert.True(sftp.WriteFileBytes(h, new byte[] { 10, 20, 30, 40 }));
        Assert.True(sftp.CloseHandle(h));
        h = sftp.OpenFile(dir + "/b.txt", "readOnly", "openExisting");
        // Reading 3 of the 4 bytes leaves Eof false; the next request for 10 returns the last byte
        // and sets Eof.
        Assert.Equal(new byte[] { 10, 20, 30 }, sftp.ReadFileBytes(h, 3));
        Assert.False(sftp.Eof(h));
        Assert.Equal(new byte[] { 40 }, sftp.ReadFileBytes(h, 10));
        Assert.True(sftp.Eof(h));
        Assert.True(sftp.CloseHandle(h));

        Assert.True(sftp.RenameFileOrDir(dir + "/b.txt", dir + "/c.txt"));
        string dh = sftp.OpenDir(dir);
        var listing = sftp.ReadDir(dh);
        Assert.Equal(2, listing.NumFilesAndDirs);
        // Entries are sorted by name rather than relying on ReadDir's order, so a.bin comes first.
        var files = Enumerable.Range(0, 2).Select(listing.GetFileObject).OrderBy(f => f.Filename).ToArray();
        Assert.Equal(new[] { "a.bin", "c.txt" }, files.Select(f => f.Filename));
        Assert.Equal(70_000, files[0].Size64);
        Assert.True(files[1].IsRegular && !files[1].IsDirectory);
        // The upload time must be within five minutes of now.
        Assert.True(Math.Abs((DateTime.Parse(files[0].LastModifiedTimeStr).ToUniversalTime() - DateTime.UtcNow).TotalMinutes) < 5);
        // The listing came back whole, so a second read gives null.
        Assert.Null(sftp.ReadDir(dh));
        Assert.True(sftp.CloseHandle(dh));

        Assert.True(sftp.RemoveFile(dir + "/a.bin"));
        Assert.True(sftp.RemoveFile(dir + "/c.txt"));
        Assert.True(sftp.RemoveDir(dir));
        // After removal, FileExists gives 0.
        Assert.Equal(0, sftp.FileExists(dir, true));
        sftp.Disconnect();
    }

    [Fact]
    public void SFtp_refuses_a_wrong_password_a_missing_file_and_a_closed_handle()
    {
        var bad = new SFtp();
        Assert.True(bad.Connect("127.0.0.1", 2222));
        Assert.False(bad.AuthenticatePw(SshTests.User, "wrong"));
        // With the login refused, InitializeSftp fails and FileExists gives -1, distinct from the
        // 0 of a missing file.
        Assert.False(bad.InitializeSftp());
        Assert.Equal(-1, bad.FileExists(".", true));

        var sftp = Connected();
        Assert.False(sftp.DownloadFileByName("no-such-file", Path.GetTempFileName()));
        Assert.Contains("No such file", sftp.LastErrorText);
        // A handle string the server never issued can't be closed.
        Assert.False(sftp.CloseHandle("00000099"));
        Assert.Null(sftp.OpenDir("no-such-dir"));
    }
}
