using Chilkat;
using Xunit;

namespace Security.Tests;

public class FtpTests
{
    static Ftp2 Connected()
    {
        var ftp = new Ftp2 { Hostname = "127.0.0.1", Port = 2121, Username = "sectest", Password = "sectest-pw" };
        Assert.True(ftp.Connect(), ftp.LastErrorText);
        return ftp;
    }

    [Fact]
    public void Ftp2_uploads_downloads_lists_and_manages_a_remote_directory()
    {
        var ftp = Connected();
        var events = new List<string>();
        var begin = new Ftp2.BeginUploadFile((string p, out bool skip) => { events.Add("up:" + Path.GetFileName(p)); skip = false; });
        var end = new Ftp2.EndDownloadFile((p, n) => events.Add("down:" + n));
        var pct = new Ftp2.PercentDone((int p, out bool abort) => { events.Add("pct"); abort = false; });
        ftp.setBeginUploadFileCb(begin);
        ftp.setEndDownloadFileCb(end);
        ftp.setPercentDoneCb(pct);

        string dir = "ftp-" + Guid.NewGuid().ToString("N")[..8];
        Assert.True(ftp.CreateRemoteDir(dir), ftp.LastErrorText);
        Assert.True(ftp.ChangeRemoteDir(dir));
        var data = new byte[100_000];
        new Random(1).NextBytes(data);
        var local = Path.GetTempFileName();
        File.WriteAllBytes(local, data);
        Assert.True(ftp.PutFile(local, "a.bin"), ftp.LastErrorText);
        Assert.True(ftp.PutFileFromBinaryData("b.bin", new byte[] { 1, 2, 3 }));

        Assert.Equal(2, ftp.GetDirCount());
        var names = Enumerable.Range(0, ftp.NumFilesAndDirs).Select(ftp.GetFilename).OrderBy(n => n).ToArray();
        Assert.Equal(new[] { "a.bin", "b.bin" }, names);

        var back = Path.GetTempFileName();
        Assert.True(ftp.GetFile("a.bin", back));
        Assert.Equal(data, File.ReadAllBytes(back));
        Assert.Equal(new byte[] { 1, 2, 3 }, ftp.GetRemoteFileBinaryData("b.bin"));
        Assert.Contains("up:" + Path.GetFileName(local), events);
        Assert.Contains("down:100000", events);
        Assert.Contains("pct", events);

        Assert.True(ftp.RenameRemoteFile("b.bin", "c.bin"));
        Assert.True(ftp.DeleteRemoteFile("a.bin"));
        Assert.Equal("c.bin", ftp.GetFilename(0));
        Assert.True(ftp.DeleteRemoteFile("c.bin"));
        Assert.True(ftp.ChangeRemoteDir(".."));
        Assert.True(ftp.RemoveRemoteDir(dir));
        ftp.Disconnect();
        Assert.False(ftp.IsConnected);
    }

    [Fact]
    public void Ftp2_refuses_a_wrong_password_and_a_missing_file_and_honours_an_abort()
    {
        var bad = new Ftp2 { Hostname = "127.0.0.1", Port = 2121, Username = "sectest", Password = "wrong" };
        Assert.True(bad.ConnectOnly());
        Assert.StartsWith("220", bad.Greeting);
        Assert.False(bad.LoginAfterConnectOnly());
        Assert.Contains("login failed", bad.LastErrorText);

        var ftp = Connected();
        Assert.Empty(ftp.GetRemoteFileBinaryData("no-such-file.bin"));
        Assert.False(ftp.LastMethodSuccess);
        Assert.False(ftp.ChangeRemoteDir("no-such-dir"));
        Assert.Contains("550", ftp.LastErrorText);

        var abort = new Ftp2.PercentDone((int p, out bool stop) => stop = true);
        ftp.setPercentDoneCb(abort);
        Assert.False(ftp.PutFileFromBinaryData("aborted.bin", new byte[200_000]));
        Assert.Contains("aborted", ftp.LastErrorText);
        ftp.DeleteRemoteFile("aborted.bin");
    }
}
