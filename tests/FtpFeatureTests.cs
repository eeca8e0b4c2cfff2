/*
 * Exercises the Chilkat Ftp2 client against local FTP servers on ports 2121 and 2122, checking
 * each effect both through the client and by reading the server's files straight from disk. Each
 * test gets a logged-in client inside a fresh remote folder from Session, works there, and calls
 * End to disconnect and delete that folder. LocalTree, Files and SameTree build and compare file
 * trees by relative path and bytes. Serve and Relay form a small in-process TCP relay, which
 * ConnectProxy and UserAtHostProxy turn into HTTP CONNECT and FTP "USER user@host:port" proxies.
 * ConnectProxy is internal so other test classes can reuse it.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Chilkat;
using Xunit;

namespace Security.Tests;

// Ftp2 against the test vsftpd (tests/servers/ftp.sh). Each test works in a remote folder of its own,
// which is also read and removed here directly, as the FTP user's files on this machine.
public class FtpFeatureTests
{
    const string Host = "127.0.0.1", User = "sectest", Pw = "sectest-pw";

    /// <summary>
    /// Port defaults to 2121, the server without a client-certificate demand; 2122 is passed only
    /// by the client-certificate test.
    /// </summary>
    static Ftp2 New(int port = 2121) => new() { Hostname = Host, Port = port, Username = User, Password = Pw };

    /// <summary>A logged-in session inside a new remote folder, and that folder's path on this machine.</summary>
    static (Ftp2 ftp, string server) Session(Ftp2? ftp = null)
    {
        // A caller may pass a preconfigured client (TLS, proxy, active mode); its settings take
        // effect because Connect is called here.
        ftp ??= New();
        Assert.True(ftp.Connect(), ftp.LastErrorText);
        // Eight hex characters of a new GUID, so parallel or repeated runs do not share a folder.
        string dir = "ftpf-" + Guid.NewGuid().ToString("N")[..8];
        // Read before changing into the new folder, so home is the login directory and the
        // returned path points at the new folder itself.
        string home = ftp.GetCurrentRemoteDir();
        Assert.True(ftp.CreateRemoteDir(dir) && ftp.ChangeRemoteDir(dir), ftp.LastErrorText);
        return (ftp, Path.Combine(home, dir));
    }

    static void End(Ftp2 ftp, string server)
    {
        ftp.Disconnect();
        // Recursive delete from the local side, so it works even when the test has already removed
        // or left files in the folder.
        Directory.Delete(server, true);
    }

    static string Temp() => Directory.CreateTempSubdirectory("ftpf").FullName;

    static string LocalTree()
    {
        // The tree holds four files in three folders: a.txt, b.bin, sub/c.txt and sub/deep/d.txt;
        // tests below count on these exact names and sizes.
        var d = Temp();
        Directory.CreateDirectory(Path.Combine(d, "sub", "deep"));
        File.WriteAllText(Path.Combine(d, "a.txt"), "alpha");
        File.WriteAllBytes(Path.Combine(d, "b.bin"), new byte[] { 0, 1, 2, 255 });
        File.WriteAllText(Path.Combine(d, "sub", "c.txt"), "gamma");
        File.WriteAllText(Path.Combine(d, "sub", "deep", "d.txt"), "delta");
        return d;
    }

    /// <summary>
    /// Paths are relative to dir and sorted, so two trees compare equal regardless of root or
    /// enumeration order.
    /// </summary>
    static string[] Files(string dir) => Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(dir, f)).Order().ToArray();

    static void SameTree(string a, string b)
    {
        Assert.Equal(Files(a), Files(b));
        // Only the file list and bytes are compared; empty folders and timestamps are not checked.
        foreach (var f in Files(a)) Assert.Equal(File.ReadAllBytes(Path.Combine(a, f)), File.ReadAllBytes(Path.Combine(b, f)));
    }

    static void Until(Func<bool> done)
    {
        var sw = System.Diagnostics.Stopwatch.StartNew();
        // Polls every 20 ms and fails the test once 20 seconds have passed without done returning
        // true.
        while (!done()) { Assert.True(sw.ElapsedMilliseconds < 20000, "timed out"); Thread.Sleep(20); }
    }

    [Fact]
    public void Ftp2_moves_trees_and_wildcards_and_resumes_an_upload_plan()
    {
        var (ftp, server) = Session();
        var local = LocalTree();
        Assert.True(ftp.PutTree(local), ftp.LastErrorText);
        SameTree(local, server);
        var xml = ftp.DirTreeXml();
        // Newlines are removed because "." in the pattern does not match them; d.txt's size is 5
        // because it holds "delta".
        Assert.Matches("<dir name=\"sub\".*<dir name=\"deep\".*<file name=\"d.txt\" size=\"5\"", xml.Replace("\n", ""));

        var down = Temp();
        Assert.True(ftp.DownloadTree(down), ftp.LastErrorText);
        SameTree(server, down);
        var some = Temp();
        // The pattern reaches into sub and copies only its one .txt file, flat into the target.
        Assert.Equal(1, ftp.MGetFiles("sub/*.txt", some));
        Assert.Equal(new[] { "c.txt" }, Files(some));
        // The match against "*.BIN" removes b.bin, so the pattern match ignores case.
        Assert.Equal(1, ftp.DeleteMatching("*.BIN"));
        Assert.False(File.Exists(Path.Combine(server, "b.bin")));
        // One d.txt from sub/deep plus one b.bin from the top gives 2; both land flat in the
        // current remote folder, so d.txt sits at its root.
        Assert.Equal(2, ftp.MPutFiles(Path.Combine(local, "sub", "deep", "*.txt")) + ftp.MPutFiles(Path.Combine(local, "*.bin")));
        Assert.Equal("delta", File.ReadAllText(Path.Combine(server, "d.txt")));

        // A plan whose first file step is already in the done file: that step is not repeated.
        Assert.True(ftp.CreateRemoteDir("planned") && ftp.ChangeRemoteDir("planned"));
        var plan = ftp.CreatePlan(local);
        var steps = plan.Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
        // Six steps: the four files of LocalTree plus the two folders sub and sub/deep.
        Assert.Equal(6, steps.Length);
        Assert.Contains("d|sub/deep", steps);
        var doneFile = Path.Combine(Temp(), "done.txt");
        File.WriteAllText(doneFile, steps[0] + "\n");
        Assert.True(ftp.PutPlan(plan, doneFile), ftp.LastErrorText);
        Assert.False(File.Exists(Path.Combine(server, "planned", "a.txt")));
        Assert.Equal("delta", File.ReadAllText(Path.Combine(server, "planned", "sub", "deep", "d.txt")));
        // The done file ends with every step, the pre-marked one and the ones PutPlan carried out,
        // in any order.
        Assert.Equal(steps.Order(), File.ReadAllLines(doneFile).Order());
        // A step kind the plan format does not know makes PutPlan fail.
        Assert.False(ftp.PutPlan("x|nonsense", ""));

        Assert.True(ftp.ChangeRemoteDir(".."));
        // DeleteTree runs in the session folder after leaving planned; it empties the folder but
        // keeps the folder itself.
        Assert.True(ftp.DeleteTree(), ftp.LastErrorText);
        Assert.Empty(Directory.GetFileSystemEntries(server));
        // With a local file rather than a folder as the target, the call returns -1.
        Assert.Equal(-1, ftp.MGetFiles("*", doneFile));
        End(ftp, server);
    }

    [Fact]
    public void Ftp2_reads_and_sets_sizes_dates_and_permissions_and_sends_raw_commands()
    {
        var (ftp, server) = Session();
        // The é is written as UTF-8, which File.ReadAllText decodes by default.
        Assert.True(ftp.PutFileFromTextData("t.txt", "héllo", "utf-8"));
        Assert.True(ftp.AppendFileFromTextData("t.txt", " world", "utf-8"));
        Assert.True(ftp.AppendFileFromBinaryData("t.txt", new[] { (byte)'!' }));
        var text = Path.Combine(server, "t.txt");
        Assert.Equal("héllo world!", File.ReadAllText(text));
        var sb = new StringBuilder();
        Assert.True(ftp.GetFileSb("t.txt", "utf-8", sb));
        Assert.Equal("héllo world!", sb.GetAsString());
        var bd = new BinData();
        bd.AppendBinary(new byte[] { 9, 8, 7 });
        Assert.True(ftp.PutFileBd(bd, "b.bin"));
        var back = new BinData();
        Assert.True(ftp.GetFileBd("b.bin", back));
        Assert.Equal(File.ReadAllBytes(Path.Combine(server, "b.bin")), back.GetBinary());

        long size = new FileInfo(text).Length;
        Assert.Equal(size, ftp.GetSizeByName64("t.txt"));
        // The 32-bit and 64-bit size calls agree for this small file; a missing name gives -1.
        Assert.Equal((int)size, ftp.GetSizeByName("t.txt"));
        Assert.Equal(size.ToString(), ftp.GetSizeStrByName("t.txt"));
        Assert.Equal(-1, ftp.GetSizeByName("missing.txt"));

        var dt = new CkDateTime();
        Assert.True(dt.SetFromRfc822("Wed, 03 Feb 2021 04:05:06 GMT"));
        Assert.True(ftp.SetRemoteFileDt(dt, "t.txt"), ftp.LastErrorText);
        // Checked on disk, so the time set over FTP really reached the file's modification time in
        // UTC.
        Assert.Equal(new System.DateTime(2021, 2, 3, 4, 5, 6, DateTimeKind.Utc), File.GetLastWriteTimeUtc(text));
        Assert.True(ftp.SetRemoteFileDateTimeStr("2022-06-07T08:09:10Z", "b.bin"));
        Assert.Equal(new System.DateTime(2022, 6, 7, 8, 9, 10, DateTimeKind.Utc), File.GetLastWriteTimeUtc(Path.Combine(server, "b.bin")));
        Assert.Equal(dt.GetAsUnixTime64(false), ftp.GetLastModDtByName("t.txt").GetAsUnixTime64(false));
        // This server reports the modification time set above as the creation time too.
        Assert.Equal("Wed, 03 Feb 2021 04:05:06 GMT", ftp.GetCreateTimeByNameStr("t.txt"));

        // Made directly on disk; the directory listing fetched by GetDirCount then shows it as a
        // symbolic link.
        File.CreateSymbolicLink(Path.Combine(server, "link"), "t.txt");
        // Single also fails the test if t.txt is missing or listed twice.
        int i = Enumerable.Range(0, ftp.GetDirCount()).Single(n => ftp.GetFilename(n) == "t.txt");
        Assert.Equal("Wed, 03 Feb 2021 04:05:06 GMT", ftp.GetLastModifiedTimeStr(i));
        Assert.Equal(dt.GetAsUnixTime64(false), ftp.GetLastAccessDt(i).GetAsUnixTime64(false));
        Assert.Equal(size.ToString(), ftp.GetSizeStr(i));
        Assert.Equal("-rw-r--r--", ftp.GetPermissions(i));
        Assert.Equal("unix", ftp.GetPermType(i));
        // Owner and group from the listing must match the helper's result for the same file with
        // that format.
        Assert.Equal(SFtpFilesAndSyncTests.Stat("%u:%g", text), ftp.GetOwner(i) + ":" + ftp.GetGroup(i));
        int link = Enumerable.Range(0, ftp.GetDirCount()).Single(n => ftp.GetFilename(n) == "link");
        Assert.True(ftp.GetIsSymbolicLink(link));
        Assert.False(ftp.GetIsSymbolicLink(i));

        Assert.True(ftp.Site("CHMOD 600 t.txt"));
        // CHMOD 600 leaves exactly owner read and write.
        Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite, File.GetUnixFileMode(text));
        Assert.Contains("MDTM", ftp.Feat());
        Assert.StartsWith("215 ", ftp.Syst());
        Assert.Contains("Logged in as sectest", ftp.Stat());
        Assert.Contains("\r\n214 ", ftp.SendCommand("HELP"));
        Assert.True(ftp.Quote("NOOP") && ftp.Noop() && ftp.CheckConnection());
        // An unknown command fails, and the server's 500 reply lands in LastErrorText.
        Assert.False(ftp.Quote("XYZZ"));
        Assert.Contains("500", ftp.LastErrorText);
        Assert.False(ftp.HasModeZ);
        // The server does not offer MODE Z, so asking for it fails with reply 504.
        Assert.False(ftp.SetModeZ());
        Assert.Contains("504", ftp.LastErrorText);

        var listing = ftp.GetTextDirListing("*.txt");
        Assert.Matches(@"^-rw------- .* t\.txt\r\n$", listing);
        Assert.Contains("<file name=\"b.bin\" size=\"3\" lastModTime=\"2022-06-07T", ftp.GetXmlDirListing("*.bin"));
        // Carriage returns are stripped so the comparison does not depend on line-end style.
        Assert.Equal("<nlst>\n  <e>t.txt</e>\n</nlst>", ftp.NlstXml("*.txt").Replace("\r", ""));
        End(ftp, server);
        Assert.False(ftp.CheckConnection());
    }

    [Fact]
    public void Ftp2_ascii_mode_converts_line_ends_and_restart_resumes_transfers()
    {
        var (ftp, server) = Session();
        Assert.True(ftp.SetTypeAscii());
        // In ASCII mode the client sends lines with CRLF and the server stores them with LF, so
        // the stored file is "one\ntwo\n".
        Assert.True(ftp.PutFileFromTextData("lines.txt", "one\ntwo\r\n", "ascii"));
        Assert.Equal("one\ntwo\n", File.ReadAllText(Path.Combine(server, "lines.txt")));
        // An ASCII download arrives with CRLF line ends again.
        Assert.Equal("one\r\ntwo\r\n", ftp.GetRemoteFileTextData("lines.txt"));
        ftp.CrlfMode = 2;
        // CrlfMode 2 turns the CRLF of the ASCII download back into LF.
        Assert.Equal("one\ntwo\n", ftp.GetRemoteFileTextData("lines.txt"));
        Assert.True(ftp.SetTypeBinary());
        ftp.CrlfMode = 0;
        // In binary mode the stored LF bytes come back unchanged.
        Assert.Equal("one\ntwo\n", ftp.GetRemoteFileTextData("lines.txt"));

        var data = new byte[300_000];
        new Random(5).NextBytes(data);
        var full = Path.Combine(Temp(), "full.bin");
        File.WriteAllBytes(full, data);
        Assert.True(ftp.PutFile(full, "big.bin"));
        var part = Path.Combine(Temp(), "part.bin");
        // The first 100,000 of 300,000 bytes stand in for an interrupted download.
        File.WriteAllBytes(part, data[..100_000]);
        ftp.KeepSessionLog = true;
        ftp.RestartNext = true;
        Assert.True(ftp.GetFile("big.bin", part), ftp.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(part));
        // The resume asks the server to start at the local file's length, 100,000, and only the
        // remaining 200,000 bytes are fetched.
        Assert.Contains("> REST 100000", ftp.SessionLog);
        // RestartNext resets after one transfer, so it must be set again before each resumed one.
        Assert.False(ftp.RestartNext);

        // Truncating the server copy to 50,000 bytes simulates an interrupted upload.
        using (var f = File.OpenWrite(Path.Combine(server, "big.bin"))) f.SetLength(50_000);
        ftp.ClearSessionLog();
        ftp.RestartNext = true;
        Assert.True(ftp.PutFile(full, "big.bin"));
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(server, "big.bin")));
        // The resumed upload appends the remaining 250,000 bytes with APPE instead of rewriting
        // with STOR.
        Assert.Contains("> APPE big.bin", ftp.SessionLog);

        ftp.ClearSessionLog();
        Assert.True(ftp.LargeFileUpload(full, "large.bin", 64 * 1024), ftp.LastErrorText);
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(server, "large.bin")));
        // 300,000 bytes in 65,536-byte chunks gives 5 chunks (4 full, one of 37,856): the first
        // goes by STOR, the other 4 by APPE.
        Assert.Equal((1, 4), (Regex.Matches(ftp.SessionLog, "> STOR ").Count, Regex.Matches(ftp.SessionLog, "> APPE ").Count));
        Assert.True(ftp.UploadTransferRate > 0);
        End(ftp, server);
    }

    [Fact]
    public void Ftp2_syncs_trees_both_ways_with_the_must_match_patterns()
    {
        var (ftp, server) = Session();
        var local = LocalTree();
        ftp.SyncMustMatch = "*.txt";
        ftp.SyncMustNotMatch = "d.*";
        Assert.True(ftp.SyncRemoteTree2(local, 1, true, true));
        Assert.Equal("a.txt\r\nsub/c.txt\r\n", ftp.SyncPreview);
        Assert.Empty(Directory.GetFileSystemEntries(server));
        Assert.True(ftp.SyncRemoteTree(local, 1), ftp.LastErrorText);
        Assert.Equal("a.txt\r\nsub/c.txt\r\n", ftp.SyncedFiles);
        Assert.Equal(new[] { "a.txt", Path.Combine("sub", "c.txt") }, Files(server));

        File.WriteAllText(Path.Combine(local, "a.txt"), "changed");
        // The hour-ahead timestamp makes the local a.txt newer than the server copy, which mode 2
        // needs to upload it again; c.txt is unchanged and stays.
        File.SetLastWriteTimeUtc(Path.Combine(local, "a.txt"), System.DateTime.UtcNow.AddHours(1));
        Assert.True(ftp.SyncRemoteTree(local, 2));
        Assert.Equal("a.txt\r\n", ftp.SyncedFiles);
        Assert.Equal("changed", File.ReadAllText(Path.Combine(server, "a.txt")));

        ftp.SyncMustMatch = "";
        ftp.SyncMustNotMatch = "c.*";
        var back = Temp();
        // With MustNotMatch c.*, only a.txt is fetched; d.txt was never uploaded.
        Assert.True(ftp.SyncLocalTree(back, 0));
        Assert.Equal("a.txt\r\n", ftp.SyncedFiles);
        var serverTime = File.GetLastWriteTimeUtc(Path.Combine(server, "a.txt"));
        // The download's time equals the server file's time cut to whole seconds, e.g. 10:00:00.73
        // becomes 10:00:00, since the listing gives no fractions.
        Assert.Equal(serverTime.AddTicks(-(serverTime.Ticks % TimeSpan.TicksPerSecond)), File.GetLastWriteTimeUtc(Path.Combine(back, "a.txt")));
        ftp.SyncMustNotMatch = "";
        // SyncLocalDir covers only the current folder, where a.txt is already in step, so it
        // copies nothing; the tree call next also reaches sub/c.txt.
        Assert.True(ftp.SyncLocalDir(back, 1));
        Assert.Equal("", ftp.SyncedFiles);
        Assert.True(ftp.SyncLocalTree(back, 1));
        Assert.Equal("sub/c.txt\r\n", ftp.SyncedFiles);

        File.Delete(Path.Combine(local, "sub", "c.txt"));
        // Removes remote files that no longer exist locally, here sub/c.txt alone.
        Assert.True(ftp.SyncDeleteRemote(local));
        Assert.Equal("sub/c.txt\r\n", ftp.SyncedFiles);
        Assert.Equal(new[] { "a.txt" }, Files(server));
        // 9 is not an accepted mode, so the sync fails.
        Assert.False(ftp.SyncRemoteTree(local, 9));
        End(ftp, server);
    }

    [Fact]
    public void Ftp2_old_async_transfers_count_bytes_and_stop_on_abort()
    {
        var (ftp, server) = Session();
        var data = new byte[3_000_000];
        new Random(7).NextBytes(data);
        var local = Path.Combine(Temp(), "up.bin");
        File.WriteAllBytes(local, data);
        // The call only starts the transfer; it runs in the background until AsyncFinished turns
        // true.
        Assert.True(ftp.AsyncPutFileStart(local, "async.bin"), ftp.LastErrorText);
        Until(() => ftp.AsyncFinished);
        Assert.True(ftp.AsyncSuccess, ftp.AsyncLog);
        // All three counters are checked at once: 3,000,000 bytes as 64-bit and 32-bit values, and
        // 100 percent.
        Assert.Equal(((long)data.Length, (uint)data.Length, 100u), (ftp.AsyncBytesSent64, ftp.AsyncBytesSent, ftp.AsyncPercentDone));
        Assert.Contains("> STOR async.bin", ftp.AsyncLog);
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(server, "async.bin")));

        // The first progress report waits until the test has asked for the abort.
        using var reached = new ManualResetEventSlim();
        using var aborted = new ManualResetEventSlim();
        var pct = new Ftp2.PercentDone((int p, out bool abort) => { reached.Set(); aborted.Wait(5000); abort = false; });
        ftp.setPercentDoneCb(pct);
        var got = Path.Combine(Temp(), "down.bin");
        Assert.True(ftp.AsyncGetFileStart("async.bin", got));
        // A second async start while one is running is refused.
        Assert.False(ftp.AsyncGetFileStart("async.bin", got));
        Assert.True(reached.Wait(5000));
        ftp.AsyncAbort();
        // Released only after AsyncAbort, so the download resumes into the abort.
        aborted.Set();
        Until(() => ftp.AsyncFinished);
        Assert.False(ftp.AsyncSuccess);
        Assert.Contains("aborted", ftp.AsyncLog);
        // Some bytes arrived but not all, which shows the download stopped partway.
        Assert.InRange(ftp.AsyncBytesReceived64, 1, data.Length - 1);
        Assert.True(ftp.PartialTransfer);
        // Keeps the callback delegate reachable until the transfer is over, so it is not collected
        // while the library may still call it.
        GC.KeepAlive(pct);
        End(ftp, server);
    }

    [Fact]
    public void Ftp2_explicit_tls_shows_the_server_certificate_and_protects_the_data_as_asked()
    {
        var tls = New();
        (tls.AuthTls, tls.SslProtocol) = (true, "TLS 1.3");
        var (ftp, server) = Session(tls);
        var stat = ftp.Stat();
        Assert.Contains("Control connection is encrypted", stat);
        Assert.Contains("Data connections will be encrypted", stat);
        Assert.Equal("Tls13", ftp.TlsVersion);
        Assert.StartsWith("TLS_", ftp.TlsCipherSuite);
        // The expected certificate is loaded from the folder the servers run from, and compared by
        // SHA-1 thumbprint and subject CN.
        var expected = X509CertificateLoader.LoadCertificateFromFile(Path.Combine(ScpAndTunnelTests.RunDir(), "ftp-server.crt"));
        var cert = ftp.GetSslServerCert();
        Assert.Equal((expected.Thumbprint, "localhost"), (cert.Sha1Thumbprint, cert.SubjectCN));
        // No verification was required here, and the chain is reported as unverified.
        Assert.False(ftp.SslServerCertVerified);
        Assert.True(ftp.PutFileFromTextData("x.txt", "over tls", "utf-8"));
        Assert.Equal("over tls", ftp.GetRemoteFileTextData("x.txt"));
        // Uploads well above 32 KB arrive whole over the TLS data connection.
        for (int i = 0; i < 6; i++)
        {
            // Sizes run from 65,536 up to 115,536 bytes in 10,000-byte steps.
            var big = RandomNumberGenerator.GetBytes(65536 + i * 10000);
            Assert.True(ftp.PutFileFromBinaryData("big" + i, big), ftp.LastErrorText);
            Assert.Equal(big, File.ReadAllBytes(Path.Combine(server, "big" + i)));
        }
        End(ftp, server);
        // The certificate object stays readable after the session that supplied it has ended.
        Assert.Equal((expected.Thumbprint, "localhost"), (cert.Sha1Thumbprint, cert.SubjectCN));

        var clear = New();
        clear.AuthSsl = true;
        // The control channel is encrypted while data connections stay in the clear; the listing
        // must still work that way.
        clear.DataProtection = "clear";
        Assert.True(clear.Connect(), clear.LastErrorText);
        Assert.Contains("Data connections will be plain text", clear.Stat());
        clear.GetDirCount();
        Assert.True(clear.LastMethodSuccess, clear.LastErrorText);

        var late = New();
        // The order matters: connect without login, switch the control connection to TLS, then log
        // in over it.
        Assert.True(late.ConnectOnly() && late.ConvertToTls(), late.LastErrorText);
        Assert.True(late.LoginAfterConnectOnly(), late.LastErrorText);
        Assert.Contains("Control connection is encrypted", late.Stat());
        // The server refuses to return the control channel to plain text with a 500 reply.
        Assert.False(late.ClearControlChannel());
        Assert.Contains("500", late.LastErrorText);

        var strict = New();
        strict.AuthTls = true;
        strict.RequireSslCertVerify = true;
        Assert.False(strict.Connect());
        // The failure reason is pinned to 103 when certificate verification is required.
        Assert.Equal(103, strict.ConnectFailReason);
        var named = New();
        named.AuthTls = true;
        // A CN requirement that does not match fails the connect; a wildcard CN together with the
        // matching SAN succeeds.
        named.SetSslCertRequirement("SubjectCN", "someone-else");
        Assert.False(named.Connect());
        named.SetSslCertRequirement("SubjectCN", "local*");
        named.SetSslCertRequirement("SAN", "127.0.0.1");
        Assert.True(named.Connect(), named.LastErrorText);
        var pinned = New();
        (pinned.AuthTls, pinned.TlsPinSet) = (true, Convert.ToBase64String(new byte[32]));
        // The connect fails because the server's key is not in the pin set, as the error text
        // states.
        Assert.False(pinned.Connect());
        Assert.Contains("is not in TlsPinSet", pinned.LastErrorText);
    }

    [Fact]
    public void Ftp2_presents_a_client_certificate_where_the_server_demands_one()
    {
        string run = ScpAndTunnelTests.RunDir();
        var bare = New(2122);
        bare.AuthTls = true;
        // Port 2122 demands a client certificate, so a TLS connect without one fails.
        Assert.False(bare.Connect());

        var pem = New(2122);
        pem.AuthTls = true;
        // Certificate and private key go in as one PEM text; the empty string is the password for
        // the key.
        Assert.True(pem.SetSslClientCertPem(File.ReadAllText(Path.Combine(run, "ftp-client.crt")) + File.ReadAllText(Path.Combine(run, "ftp-client.key")), ""), pem.LastErrorText);
        Assert.True(pem.Connect(), pem.LastErrorText);
        pem.GetDirCount();
        Assert.True(pem.LastMethodSuccess, pem.LastErrorText);

        var pfx = New(2122);
        pfx.AuthTls = true;
        // A wrong PFX password fails at load time, before any connection is made.
        Assert.False(pfx.SetSslClientCertPfx(Path.Combine(run, "ftp-client.pfx"), "wrong"));
        Assert.True(pfx.SetSslClientCertPfx(Path.Combine(run, "ftp-client.pfx"), "client-pw"), pfx.LastErrorText);
        Assert.True(pfx.Connect(), pfx.LastErrorText);
        Assert.Contains("Logged in as sectest", pfx.Stat());
    }

    [Fact]
    public void Ftp2_data_connection_and_charset_settings_act_and_connect_failures_are_told()
    {
        int port = SocketTests.FreePort();
        var active = New();
        active.Passive = false;
        // A single-port range forces the data connection onto the free port picked above, and
        // ForcePortIpAddress fixes the announced address.
        active.ActivePortRangeStart = active.ActivePortRangeEnd = port;
        active.ForcePortIpAddress = "127.0.0.1";
        active.KeepSessionLog = true;
        var (ftp, server) = Session(active);
        Assert.True(ftp.PutFileFromTextData("a.txt", "active", "utf-8"), ftp.LastErrorText);
        var m = Regex.Match(ftp.SessionLog, @"> PORT 127,0,0,1,(\d+),(\d+)");
        // PORT carries the port as two bytes, high then low: e.g. 50000 is sent as 195,80 and read
        // back as 195*256+80.
        Assert.Equal(port, int.Parse(m.Groups[1].Value) * 256 + int.Parse(m.Groups[2].Value));
        // DetermineSettings probes the server and reports passive mode as working.
        Assert.Contains("<PASV>ok</PASV>", ftp.DetermineSettings());
        ftp.Disconnect();

        var epsv = New();
        Assert.True(epsv.SetOption("UseEpsv=1"));
        Assert.False(epsv.SetOption("NoSuchSetting"));
        epsv.PreferNlst = true;
        // File names in commands go out as ISO-8859-1, so é is stored on disk as one byte.
        epsv.CommandCharset = "iso-8859-1";
        epsv.KeepSessionLog = true;
        Assert.True(epsv.Connect() && epsv.ChangeRemoteDir(Path.GetFileName(server)));
        Assert.True(epsv.PutFileFromTextData("café.txt", "latin", "utf-8"));
        // The folder now holds a.txt and café.txt.
        Assert.Equal(2, epsv.GetDirCount());
        Assert.Contains("> EPSV", epsv.SessionLog);
        Assert.Contains("> NLST", epsv.SessionLog);
        Assert.DoesNotContain("> PASV", epsv.SessionLog);
        epsv.ClearSessionLog();
        Assert.Equal("", epsv.SessionLog);
        epsv.DirListingCharset = "utf-8";
        // The cache is cleared so the next count lists again with the new charset instead of
        // returning the earlier result.
        epsv.ClearDirCache();
        // Read as UTF-8, the Latin-1 byte for é does not decode to é, so the name does not match.
        Assert.DoesNotContain("café.txt", Enumerable.Range(0, epsv.GetDirCount()).Select(epsv.GetFilename));
        epsv.DirListingCharset = "iso-8859-1";
        epsv.ClearDirCache();
        Assert.Contains("café.txt", Enumerable.Range(0, epsv.GetDirCount()).Select(epsv.GetFilename));
        Assert.True(epsv.DeleteRemoteFile("café.txt"));
        epsv.Disconnect();
        Directory.Delete(server, true);

        // Nothing listens on a just-freed port, so the connect is refused and not verified; a
        // wrong password gives a different reason and shows the server was reached.
        var refused = New(SocketTests.FreePort());
        Assert.False(refused.Connect());
        Assert.Equal((7, false), (refused.ConnectFailReason, refused.ConnectVerified));
        var wrong = New();
        wrong.Password = "wrong";
        Assert.False(wrong.Connect());
        Assert.Equal((301, true), (wrong.ConnectFailReason, wrong.ConnectVerified));
        var none = new Ftp2();
        Assert.False(none.Connect());
        // A client with no hostname fails with reason 1.
        Assert.Equal(1, none.ConnectFailReason);
    }

    /// <summary>Serves each connection to a free local port with handle (a test proxy); the port.</summary>
    static int Serve(CancellationToken stop, Func<System.Net.Sockets.NetworkStream, System.Threading.Tasks.Task> handle)
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        // Stopping the listener makes the pending accept throw, which ends the accept loop.
        stop.Register(listener.Stop);
        System.Threading.Tasks.Task.Run(async () =>
        {
            while (true)
            {
                var c = await listener.AcceptTcpClientAsync();
                // Each connection is handled on its own task, and the client is disposed when the
                // handler ends.
                _ = System.Threading.Tasks.Task.Run(async () => { using (c) await handle(c.GetStream()); });
            }
        });
        return ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
    }

    /// <summary>Connects to host:port, lets start talk to it, then relays both ways until one side ends.</summary>
    static async System.Threading.Tasks.Task Relay(System.Net.Sockets.NetworkStream s, string host, int port, Func<System.Net.Sockets.NetworkStream, System.Threading.Tasks.Task> start)
    {
        using var server = new System.Net.Sockets.TcpClient();
        await server.ConnectAsync(host, port);
        var up = server.GetStream();
        await start(up);
        // Returns as soon as either direction ends; the upstream client is disposed on return,
        // closing that side.
        await System.Threading.Tasks.Task.WhenAny(s.CopyToAsync(up), up.CopyToAsync(s));
    }

    /// <summary>A bare HTTP CONNECT proxy: it keeps each request's head, connects and relays.</summary>
    internal static (int port, List<string> heads) ConnectProxy(CancellationToken stop)
    {
        var heads = new List<string>();
        int port = Serve(stop, async s =>
        {
            var head = "";
            // Reads one byte at a time up to the blank line, so no bytes after the head are
            // consumed before relaying.
            while (!head.EndsWith("\n\n") && !head.EndsWith("\r\n\r\n"))
            {
                int b = s.ReadByte();
                if (b < 0) return;
                head += (char)b;
            }
            lock (heads) heads.Add(head);
            var to = head.Split(' ')[1].Split(':');
            // The 200 reply goes to the client only after the upstream connection succeeds.
            await Relay(s, to[0], int.Parse(to[1]), _ => s.WriteAsync("HTTP/1.1 200 Connection established\r\n\r\n"u8.ToArray()).AsTask());
        });
        return (port, heads);
    }

    [Fact]
    public void Ftp2_works_through_an_http_connect_proxy()
    {
        using var stop = new CancellationTokenSource();
        var (port, heads) = ConnectProxy(stop.Token);
        var ftp = New();
        ftp.HttpProxyHostname = Host;
        ftp.HttpProxyPort = port;
        ftp.HttpProxyUsername = "web-user";
        ftp.HttpProxyPassword = "web-pw";
        var (_, server) = Session(ftp);
        Assert.True(ftp.PutFileFromTextData("via.txt", "through http", "utf-8"), ftp.LastErrorText);
        Assert.Equal("through http", ftp.GetRemoteFileTextData("via.txt"));
        End(ftp, server);
        stop.Cancel();
        lock (heads)
        {
            // At least the control connection plus the upload and download data connections went
            // through the proxy, each with the same Basic credentials.
            Assert.True(heads.Count >= 3);
            Assert.StartsWith("CONNECT 127.0.0.1:2121 ", heads[0]);
            Assert.All(heads, h => Assert.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String("web-user:web-pw"u8.ToArray()), h));
        }
    }

    /// <summary>A bare FTP proxy of the "USER user@host:port" kind: it logs in to host:port with USER
    /// user and relays the rest of the control connection (data connections go to the server directly).</summary>
    static int UserAtHostProxy(CancellationToken stop) => Serve(stop, async s =>
    {
        var w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" };
        await w.WriteLineAsync("220 proxy ready");
        // The greedy first group takes everything up to the last @, and the last two groups give
        // the real server's host and port.
        var m = Regex.Match(await new StreamReader(s).ReadLineAsync() ?? "", @"^USER (.+)@(.+):(\d+)$");
        if (!m.Success) await w.WriteLineAsync("530 USER user@host:port first");
        else await Relay(s, m.Groups[2].Value, int.Parse(m.Groups[3].Value), async up =>
        {
            // The real server's greeting is read and dropped, since the client already got the
            // proxy's own 220 greeting.
            await new StreamReader(up).ReadLineAsync();
            // After this USER line the client's PASS and later commands go through unchanged by
            // the relay.
            await up.WriteAsync(System.Text.Encoding.ASCII.GetBytes("USER " + m.Groups[1].Value + "\r\n"));
        });
    });

    [Fact]
    public void Ftp2_logs_in_through_an_ftp_proxy_with_the_proxy_method_that_fits()
    {
        using var stop = new CancellationTokenSource();
        var ftp = New();
        ftp.ProxyHostname = Host;
        ftp.ProxyPort = UserAtHostProxy(stop.Token);
        // The probe finds method 2, the USER user@host:port style this proxy serves.
        Assert.Equal(2, ftp.DetermineProxyMethod());
        Assert.True(ftp.LastMethodSuccess);
        ftp.ProxyMethod = 2;
        ftp.KeepSessionLog = true;
        var (_, server) = Session(ftp);
        Assert.Equal("220 proxy ready", ftp.Greeting);
        // The session log shows the client combined user, host and port into one USER command.
        Assert.Contains("> USER sectest@127.0.0.1:2121", ftp.SessionLog);
        Assert.True(ftp.PutFileFromTextData("p.txt", "via proxy", "utf-8"), ftp.LastErrorText);
        Assert.Equal("via proxy", File.ReadAllText(Path.Combine(server, "p.txt")));
        End(ftp, server);
        ftp.ProxyMethod = 1;
        // Method 1 does not fit this proxy, so login fails with reason 301.
        Assert.False(ftp.Connect());
        Assert.Equal(301, ftp.ConnectFailReason);
    }

    [Fact]
    public async System.Threading.Tasks.Task Ftp2_works_through_socks5_and_socks4_proxies()
    {
        using var stop = new CancellationTokenSource();
        // The helper starts a SOCKS proxy that records each connection it handles in seen, running
        // until stop is cancelled and loop completes.
        var (_, port, seen, loop) = SocksProxyTests.Allowing(stop.Token);
        var data = new byte[50_000];
        new Random(3).NextBytes(data);
        // SOCKS5, SOCKS4 with the server's address, SOCKS4a with its name.
        foreach (var (version, host) in new[] { (5, Host), (4, Host), (4, "localhost") })
        {
            var ftp = New();
            ftp.Hostname = host;
            ftp.SocksHostname = Host;
            ftp.SocksPort = port;
            ftp.SocksVersion = version;
            ftp.SocksUsername = "ftp-user";
            ftp.SocksPassword = "proxy-pw";
            var (_, server) = Session(ftp);
            Assert.True(ftp.PutFileFromBinaryData("via.bin", data), ftp.LastErrorText);
            Assert.Equal(data, ftp.GetRemoteFileBinaryData("via.bin"));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(server, "via.bin")));
            Assert.Equal(1, ftp.GetDirCount());
            End(ftp, server);
        }
        stop.Cancel();
        await loop;
        // The control connection and one per transfer or listing went through the proxy, SOCKS5 with its login.
        Assert.Equal(12, seen.Count);
        Assert.All(seen.Take(4), l => Assert.StartsWith("5 ftp-user:proxy-pw@", l));
        Assert.All(seen.Skip(4), l => Assert.StartsWith("4 ", l));
        // The last round passes the host name instead of an address, which shows in the recorded
        // target.
        Assert.Contains("@localhost:", seen.Last());
    }
}
