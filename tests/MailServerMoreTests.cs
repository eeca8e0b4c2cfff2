using System.Net;
using TcpClient = System.Net.Sockets.TcpClient;
using TcpListener = System.Net.Sockets.TcpListener;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using Encoding = System.Text.Encoding;
using Chilkat;
using Xunit;

namespace Security.Tests;

// More of the mail servers' tests (tests/servers/mail.sh): POP3 by number, SMTP options, IMAP by
// sequence and flags, raw commands, proxies and SSH tunnels, TLS. Same class as MailTests.cs's.
public partial class MailServerTests
{
    static string RunFile(string name)
    {
        var d = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(d.FullName, "tests", "servers"))) d = d.Parent;
        return Path.Combine(d.FullName, "tests", "servers", "run", name);
    }

    static readonly X509Certificate2 ServerCert = X509Certificate2.CreateFromPem(File.ReadAllText(RunFile("mail-cert.pem")));

    /// <summary>Empties the mailbox and sends plain emails with these subjects and a three-line body.</summary>
    static MailMan Fresh(params string[] subjects)
    {
        var mm = Man();
        Assert.NotNull(mm.TransferMail());
        foreach (var s in subjects)
        {
            var e = new Email { Subject = s, From = "sender@example.test", Body = "one\r\ntwo\r\nthree" };
            e.AddTo("", Rcpt);
            Assert.True(mm.SendEmail(e), mm.LastErrorText);
        }
        return mm;
    }

    static Email Pop(MailMan mm, string subject)
    {
        var all = mm.CopyMail();
        Assert.True(mm.Pop3EndSession());
        return all.FindByHeader("Subject", subject);
    }

    [Fact]
    public void Pop3_reads_by_message_number_headers_with_body_lines_sizes_and_raw_commands()
    {
        var mm = Fresh("n1", "n2", "n3");
        mm.ImmediateDelete = false;
        Assert.Equal(3, mm.CheckMail());
        var uidls = mm.GetUidls();
        var emails = Enumerable.Range(1, 3).Select(n => mm.FetchByMsgnum(n)).ToList();
        Assert.Equal(new[] { "n1", "n2", "n3" }, emails.Select(e => e.Subject).Order());
        Assert.Equal(uidls.GetString(1), emails[1].Uidl);
        Assert.Null(mm.FetchByMsgnum(4));
        Assert.Contains("4", mm.LastErrorText);

        var mime = mm.FetchMimeByMsgnum(2);
        Assert.Equal(mime.Length, mm.GetSizeByUidl(uidls.GetString(1)));
        Assert.Equal(Enumerable.Range(0, 3).Sum(i => mm.GetSizeByUidl(uidls.GetString(i))), (int)mm.GetMailboxSize());
        var info = System.Xml.Linq.XElement.Parse(mm.GetMailboxInfoXml());
        Assert.Equal("3", (string)info.Attribute("count"));
        Assert.Equal(uidls.GetString(2), (string)info.Elements().Last().Attribute("uidl"));

        var head = mm.FetchSingleHeader(2, 1);
        Assert.Equal(emails[0].Subject, head.Subject);
        Assert.Equal("one\ntwo", head.GetPlainTextBody().Replace("\r\n", "\n"));
        Assert.Equal("", mm.FetchSingleHeaderByUidl(0, uidls.GetString(0)).GetPlainTextBody());
        Assert.Equal("one\ntwo\nthree", mm.GetFullEmail(head).GetPlainTextBody().Replace("\r\n", "\n"));
        Assert.Equal(2, mm.GetHeaders(1, 1, 9).MessageCount);
        Assert.Equal(3, mm.FetchMultipleHeaders(uidls, 0).MessageCount);
        Assert.Equal(3, mm.FetchMultiple(uidls).MessageCount);
        Assert.Contains("Subject: n", mm.FetchMultipleMime(uidls).GetString(2));
        Assert.StartsWith("+OK 3 ", mm.Pop3SendRawCommand("STAT", "utf-8"));
        Assert.Contains(uidls.GetString(2), mm.Pop3SendRawCommand("UIDL", ""));
        Assert.True(mm.Pop3Noop());

        // Deletions: RSET takes them back, ending without QUIT drops them, QUIT commits them.
        Assert.True(mm.DeleteByMsgnum(1));
        Assert.True(mm.Pop3Reset());
        Assert.Equal(3, mm.GetMailboxInfoXml().Split("<email ").Length - 1);
        Assert.True(mm.DeleteEmail(emails[0]));
        int session = mm.Pop3SessionId;
        Assert.True(mm.Pop3EndSessionNoQuit());
        Assert.Equal(3, mm.CheckMail());
        Assert.Equal(session + 1, mm.Pop3SessionId);
        var one = new StringArray();
        one.Append(uidls.GetString(0));
        Assert.True(mm.DeleteBundle(mm.FetchMultiple(one)));
        Assert.True(mm.Pop3EndSession());
        Assert.Equal(2, mm.CheckMail());
        Assert.Contains("C: TOP ", mm.Pop3SessionLog);
        Assert.Contains("S: +OK", mm.Pop3SessionLog);
        mm.ClearPop3SessionLog();
        Assert.Equal("", mm.Pop3SessionLog);
        uidls.Remove(uidls.GetString(0));
        Assert.Equal(2, mm.TransferMultipleMime(uidls).Count);
        Assert.Equal(0, mm.CheckMail());
        Assert.True(mm.Pop3EndSession());
    }

    [Fact]
    public void Pop3_downloads_what_filter_size_limit_and_max_count_let_through_with_apop_and_a_log()
    {
        var mm = Fresh("alpha", "beta");
        var big = Mail("gamma", new byte[30000]);
        Assert.True(mm.SendEmail(big));
        var log = Path.Combine(Path.GetTempPath(), "received-" + Guid.NewGuid() + ".eml");
        mm.LogMailReceivedFilename = log;
        mm.Filter = "subject contains \"bet\" or (subject like 'g*A' and not body contains 'nothing')";
        Assert.Equal(new[] { "beta", "gamma" }, Subjects(mm.CopyMail()));
        mm.SizeLimit = 10000;
        Assert.Equal(new[] { "beta" }, Subjects(mm.CopyMail()));
        (mm.Filter, mm.SizeLimit, mm.MaxCount) = ("", 0, 2);
        Assert.Equal(2, mm.GetAllHeaders(0).MessageCount);
        Assert.Contains("Subject: gamma", File.ReadAllText(log));
        mm.Filter = "subject ~ 'x'";
        Assert.Null(mm.CopyMail());
        Assert.Contains("operator", mm.LastErrorText);
        (mm.Filter, mm.MaxCount) = ("subject = ALPHA", 0);
        Assert.Equal(new[] { "alpha" }, Subjects(mm.TransferMail()));

        var apop = new MailMan { MailHost = "127.0.0.1", MailPort = 2110, PopUsername = User, UseApop = true, PopPasswordBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(Pw)) };
        Assert.Equal(Pw, apop.PopPassword);
        Assert.Equal(2, apop.CheckMail());
        Assert.Contains("C: APOP ", apop.Pop3SessionLog);
        Assert.DoesNotContain("C: USER", apop.Pop3SessionLog);
        Assert.True(apop.Pop3EndSession());
        Assert.Contains("C: USER", Fresh().Pop3SessionLog);
    }

    static string[] Subjects(EmailBundle b) => Enumerable.Range(0, b.MessageCount).Select(i => b.GetEmail(i).Subject).Order().ToArray();

    [Fact]
    public void Smtp_gives_the_envelope_dsn_helo_and_message_id_asked_for_and_keeps_refused_recipients()
    {
        var mm = Fresh();
        var sentLog = Path.Combine(Path.GetTempPath(), "sent-" + Guid.NewGuid() + ".eml");
        (mm.HeloHostname, mm.DsnEnvid, mm.DsnNotify, mm.DsnRet, mm.AutoGenMessageId, mm.LogMailSentFilename) = ("client.test", "env-42", "SUCCESS,FAILURE", "HDRS", false, sentLog);
        Assert.True(mm.IsSmtpDsnCapable());
        var e = new Email { Subject = "dsn", From = "sender@example.test", Body = "b", BounceAddress = "bounces@example.test" };
        e.AddTo("", Rcpt);
        e.AddHeaderField("Message-ID", "<fixed-1@example.test>");
        Assert.True(mm.SendEmail(e), mm.LastErrorText);
        var got = Pop(mm, "dsn");
        Assert.Equal("client.test", got.GetHeaderField("X-Helo"));
        Assert.Equal("bounces@example.test", got.GetHeaderField("X-MailFrom"));
        Assert.StartsWith("ENVID=env-42 RET=HDRS NOTIFY=SUCCESS,FAILURE ORCPT=", got.GetHeaderField("X-Dsn"));
        Assert.Equal("<fixed-1@example.test>", got.GetHeaderField("Message-ID"));
        Assert.Contains("Subject: dsn", File.ReadAllText(sentLog));
        Assert.Contains("C: EHLO client.test", mm.SmtpSessionLog);

        mm.AutoGenMessageId = true;
        e.Subject = "dsn2";
        Assert.True(e.AddTo("", "nobody@localhost"));
        Assert.True(mm.SendEmail(e), mm.LastErrorText);
        Assert.Equal(new[] { "nobody@localhost" }, ToArray(mm.GetBadEmailAddrs()));
        Assert.Equal(new[] { Rcpt }, ToArray(mm.GetSentToEmailAddrs()));
        Assert.NotEqual("<fixed-1@example.test>", Pop(mm, "dsn2").GetHeaderField("Message-ID"));
        Assert.Equal("<fixed-1@example.test>", e.GetHeaderField("Message-ID"));

        var bad = new StringArray();
        Assert.True(mm.VerifyRecips(e, bad));
        Assert.Equal(new[] { "nobody@localhost" }, ToArray(bad));
        mm.AllOrNone = true;
        e.Subject = "dsn3";
        Assert.False(mm.SendEmail(e));
        Assert.Equal(550, mm.LastSmtpStatus);
        Assert.True(mm.SmtpNoop());
        mm.ClearBadEmailAddresses();
        Assert.Equal(0, mm.GetBadEmailAddrs().Count);
        Assert.Equal(2, mm.CheckMail());
        Assert.True(mm.Pop3EndSession());
        Assert.Null(mm.MxLookup("someone@"));
        Assert.Contains("domain", mm.LastErrorText);
    }

    static string[] ToArray(StringArray a) => Enumerable.Range(0, a.Count).Select(a.GetString).ToArray();

    [Fact]
    public void Smtp_sends_lists_and_bundles_and_answers_raw_commands_and_logins()
    {
        var mm = Fresh();
        var e = Mail("list", Data(3));
        var list = new StringArray();
        list.Append(Rcpt);
        list.Append("other@localhost");
        Assert.True(mm.SendToDistributionList(e, list), mm.LastErrorText);
        mm.SendIndividual = false;
        Assert.True(mm.SendToDistributionList(e, list));
        var file = Path.Combine(Path.GetTempPath(), "list-" + Guid.NewGuid() + ".txt");
        File.WriteAllText(file, Rcpt + "\n\n" + Rcpt + "\n");
        Assert.True(mm.SendMimeToList("a@example.test", file, "Subject: to list\r\n\r\nhi\r\n"));
        var bundle = new EmailBundle();
        Assert.True(bundle.AddEmail(Mail("b1", Data(4))));
        Assert.True(bundle.AddEmail(Mail("b2", Data(5))));
        Assert.True(mm.SendBundle(bundle));
        Assert.Equal(new[] { "b1", "b2", "list", "list", "list", "to list" }, Subjects(mm.CopyMail()));
        Assert.NotNull(mm.CopyMail().FindByHeader("X-RcptTo", Rcpt + ", other@localhost"));
        Assert.True(mm.Pop3EndSession());

        Assert.StartsWith("250 ", mm.SmtpSendRawCommand("NOOP", "", false));
        Assert.StartsWith("503 ", mm.SmtpSendRawCommand("RCPT TO:<x@example.test>", "", false));
        Assert.Equal(503, mm.LastSmtpStatus);
        Assert.True(mm.SmtpReset());
        Assert.True(mm.CloseSmtpConnection());

        mm.SmtpUsername = User;
        mm.SmtpPassword = Pw;
        mm.SmtpAuthMethod = "LOGIN";
        Assert.True(mm.SmtpAuthenticate(), mm.LastErrorText);
        Assert.Contains("C: AUTH LOGIN", mm.SmtpSessionLog);
        Assert.DoesNotContain(Convert.ToBase64String(Encoding.ASCII.GetBytes(Pw)), mm.SmtpSessionLog);
        Assert.True(mm.CloseSmtpConnection());
        mm.ClearSmtpSessionLog();
        mm.SmtpAuthMethod = "PLAIN";
        mm.SmtpPassword = "wrong";
        Assert.False(mm.VerifySmtpLogin());
        Assert.Contains("C: AUTH PLAIN", mm.SmtpSessionLog);
        mm.OAuth2AccessToken = "mailtest-token";
        Assert.True(mm.VerifySmtpLogin(), mm.LastErrorText);
        Assert.Contains("C: AUTH XOAUTH2", mm.SmtpSessionLog);
        mm.OAuth2AccessToken = "stolen-token";
        Assert.False(mm.VerifySmtpLogin());
    }

    static Imap LoggedIn(Imap imap)
    {
        Assert.True(imap.Connect("127.0.0.1"), imap.LastErrorText);
        Assert.True(imap.Login(User, Pw), imap.LastErrorText);
        return imap;
    }

    static string NewBox(Imap imap)
    {
        var box = "Box" + Guid.NewGuid().ToString("N")[..10];
        Assert.True(imap.CreateMailbox(box), imap.LastErrorText);
        return box;
    }

    [Fact]
    public void Imap_fetches_by_sequence_keeps_each_emails_flags_and_size_and_leaves_attachments_on_the_server()
    {
        var imap = LoggedIn(new Imap { Port = 2143, PeekMode = true });
        var box = NewBox(imap);
        var att = Mail("with attachment", Data(6));
        Assert.True(att.AddStringAttachment("note.txt", "ünïcode note"));
        Assert.True(imap.AppendMail(box, att));
        var size = Encoding.UTF8.GetByteCount(imap.LastAppendedMime);
        Assert.True(imap.AppendMimeWithFlags(box, "Subject: flagged\r\n\r\nx\r\n", false, true, false, true));
        Assert.True(imap.AppendMimeWithDateStr(box, "Subject: dated\r\n\r\ny\r\n", "Sat, 01 Feb 2020 10:20:30 +0000"));
        Assert.False(imap.AppendMimeWithDateStr(box, "Subject: x\r\n\r\ny\r\n", "someday"));
        Assert.True(imap.SelectMailbox(box));

        Assert.Equal(new[] { "dated", "flagged" }, Subjects(imap.FetchSequence(2, 5)));
        Assert.Equal(3, imap.FetchSequenceHeaders(1, 3).MessageCount);
        Assert.Contains("Subject: dated", imap.FetchSequenceAsMime(3, 1).GetString(0));
        var (fetched, failed) = (new MessageSet(), new MessageSet());
        Assert.Equal(2, imap.FetchChunk(2, 2, failed, fetched).MessageCount);
        Assert.Equal(("2:3", 0), (fetched.ToCompactString(), failed.Count));
        Assert.Contains("INTERNALDATE \"01-Feb-2020 10:20:30 +0000\"", imap.SendRawCommand("FETCH 3 INTERNALDATE"));
        Assert.DoesNotContain("\\Seen", imap.FetchFlags(3, false));
        var sb = new StringBuilder();
        Assert.True(imap.FetchSingleAsMimeSb(3, false, sb));
        Assert.Contains("Subject: dated", sb.GetAsString());

        // The flags of one fetched message; without PeekMode fetching marks it \Seen.
        imap.PeekMode = false;
        var flagged = imap.FetchSingle(2, false);
        Assert.Equal((1, 1, 1, 0), (imap.GetMailFlag(flagged, "\\Flagged"), imap.GetMailFlag(flagged, "\\Draft"), imap.GetMailFlag(flagged, "\\Seen"), imap.GetMailFlag(flagged, "\\Answered")));
        Assert.True(imap.SetMailFlag(flagged, "\\Answered", 1));
        Assert.Equal(1, imap.GetMailFlag(flagged, "\\Answered"));
        Assert.True(imap.StoreFlags(2, false, "$Work \\Draft", 1));
        Assert.True(imap.StoreFlags(2, false, "\\Flagged", 0));
        Assert.Equal((0, 1), (imap.GetMailFlag(flagged, "$Work"), imap.GetMailFlag(flagged, "\\Flagged")));
        Assert.True(imap.RefetchMailFlags(flagged));
        Assert.Equal((1, 0), (imap.GetMailFlag(flagged, "$Work"), imap.GetMailFlag(flagged, "\\Flagged")));
        Assert.Equal(new[] { "$Work", "\\Answered", "\\Draft", "\\Seen" }, imap.FetchFlags(2, false).Split(' ').Order(StringComparer.Ordinal));
        Assert.Equal(-1, imap.GetMailFlag(new Email(), "\\Seen"));

        // Attachments left on the server come part by part when asked for.
        imap.AutoDownloadAttachments = false;
        var head = imap.FetchSingleHeader(1, false);
        Assert.Equal((0, 2, "data.bin"), (head.NumAttachments, imap.GetMailNumAttach(head), imap.GetMailAttachFilename(head, 0)));
        Assert.Contains("Subject: with attachment", imap.FetchSingleHeaderAsMime(1, false));
        var light = imap.FetchSingle(1, false);
        Assert.Equal((0, "Body of with attachment", size), (light.NumAttachments, light.GetPlainTextBody(), imap.GetMailSize(light)));
        Assert.Equal(Data(6), imap.FetchAttachmentBytes(light, 0));
        Assert.InRange(imap.GetMailAttachSize(light, 0), 1995, 2005);
        var note = new StringBuilder();
        Assert.True(imap.FetchAttachmentSb(light, 1, "utf-8", note));
        Assert.Equal("ünïcode note", note.GetAsString());
        imap.AutoDownloadAttachments = true;
        var whole = imap.FetchSingle(1, false);
        Assert.Equal((2, 2000), (whole.NumAttachments, imap.GetMailAttachSize(whole, 0)));

        var copy = NewBox(imap);
        Assert.True(imap.CopySequence(2, 5, copy));
        Assert.Contains("messages=\"2\"", imap.GetMailboxStatus(copy));
        Assert.True(imap.SelectMailbox(copy));
        Assert.False(imap.RefetchMailFlags(flagged));
        Assert.True(imap.CloseMailbox(box));
        Assert.True(imap.DeleteMailbox(box) && imap.DeleteMailbox(copy));
        Assert.True(imap.Logout());
    }

    [Fact]
    public void Imap_raw_commands_capability_quota_search_charset_and_sasl_logins()
    {
        var imap = LoggedIn(new Imap { Port = 2143, KeepSessionLog = true, AuthMethod = "CRAM-MD5" });
        Assert.Contains("AUTHENTICATE CRAM-MD5", imap.SessionLog);
        Assert.DoesNotContain(Pw, imap.SessionLog);
        var cap = imap.Capability();
        Assert.Contains("* CAPABILITY IMAP4rev1", cap);
        Assert.True(imap.HasCapability("quota", cap));
        Assert.False(imap.HasCapability("NOPE", cap));
        Assert.EndsWith(" CAPABILITY", imap.LastCommand);
        Assert.Equal(("OK", cap), (imap.LastResponseCode, imap.LastResponse));
        imap.SendRawCommand("BOGUS");
        Assert.Equal("BAD", imap.LastResponseCode);

        var box = NewBox(imap);
        var msg = "Subject: raw\r\n\r\nraw body\r\n";
        Assert.Contains(" OK ", Encoding.ASCII.GetString(imap.SendRawCommandC(Encoding.ASCII.GetBytes($"APPEND {box} {{{msg.Length}}}\r\n{msg}"))));
        Assert.StartsWith("+ ", imap.LastIntermediateResponse);
        Assert.Contains("(MESSAGES 1)", Encoding.ASCII.GetString(imap.SendRawCommandB($"STATUS {box} (MESSAGES)")));

        using (var roots = System.Text.Json.JsonDocument.Parse(imap.GetQuotaRoot("INBOX")))
        {
            Assert.Equal("User quota", roots.RootElement.GetProperty("quotaRoots")[0].GetString());
            Assert.Equal(102400, roots.RootElement.GetProperty("quotas")[0].GetProperty("limit").GetInt64());
        }
        using (var quota = System.Text.Json.JsonDocument.Parse(imap.GetQuota("User quota")))
            Assert.Equal("STORAGE", quota.RootElement.GetProperty("quotas")[0].GetProperty("resource").GetString());
        Assert.False(imap.SetQuota("User quota", "STORAGE", 500));
        Assert.Contains("SETQUOTA", imap.LastErrorText);

        Assert.True(imap.AppendMime(box, "Subject: =?utf-8?q?Gr=C3=BC=C3=9Fe?=\r\n\r\nx\r\n"));
        Assert.True(imap.SelectMailbox(box));
        Assert.Equal(1, imap.Search("SUBJECT \"Grüße\"", true).Count);
        Assert.Contains("SEARCH CHARSET UTF-8 SUBJECT", imap.SessionLog);
        Assert.True(imap.CheckConnection());
        Assert.True(imap.DeleteMailbox(box));
        Assert.True(imap.Disconnect());
        Assert.False(imap.CheckConnection());
        imap.ClearSessionLog();
        Assert.Equal("", imap.SessionLog);

        var plain = new Imap { Port = 2143, AuthMethod = "PLAIN", KeepSessionLog = true };
        Assert.True(plain.Connect("127.0.0.1"));
        Assert.False(plain.Login(User, "wrong"));
        Assert.True(plain.Login(User, Pw), plain.LastErrorText);
        Assert.Contains("AUTHENTICATE PLAIN", plain.SessionLog);
        plain.ClearSessionLog();
        plain.KeepSessionLog = false;
        Assert.True(plain.Noop());
        Assert.Equal("", plain.SessionLog);
    }

    [Fact]
    public async System.Threading.Tasks.Task Mail_goes_through_socks_and_http_proxies_and_ssh_tunnels()
    {
        var proxy = new SocksProxy();
        int port = SocketTests.FreePort();
        Assert.True(proxy.Initialize(port), proxy.LastErrorText);
        var mm = Fresh("via socks");
        (mm.SocksHostname, mm.SocksPort, mm.SocksVersion, mm.SocksUsername, mm.SocksPassword) = ("127.0.0.1", port, 5, "alice", "s3cret");
        var count = System.Threading.Tasks.Task.Run(() => mm.GetMailboxCount());
        Assert.True(proxy.WaitForConnection(10000), proxy.LastErrorText);
        Assert.Equal(("127.0.0.1", 2110, "alice", "s3cret"), (proxy.ServerIp, proxy.ServerPort, proxy.Login, proxy.Password));
        Assert.True(proxy.ProceedSocks5());
        Assert.Equal(1, await count);
        Assert.True(mm.Pop3EndSession());

        var imap = new Imap { Port = 2143, SocksHostname = "127.0.0.1", SocksPort = port, SocksVersion = 4 };
        var login = System.Threading.Tasks.Task.Run(() => imap.Connect("127.0.0.1") && imap.Login(User, Pw));
        Assert.True(proxy.WaitForConnection(10000), proxy.LastErrorText);
        Assert.Equal((4, 2143), (proxy.SocksVersion, proxy.ServerPort));
        Assert.True(proxy.AllowConnection());
        Assert.True(await login, imap.LastErrorText);
        Assert.True(imap.Logout());

        // An HTTP CONNECT proxy written here carries the SMTP connection.
        using var stop = new CancellationTokenSource();
        var (httpPort, heads) = FtpFeatureTests.ConnectProxy(stop.Token);
        var viaHttp = Man();
        (viaHttp.HttpProxyHostname, viaHttp.HttpProxyPort, viaHttp.HttpProxyUsername, viaHttp.HttpProxyPassword) = ("127.0.0.1", httpPort, "bob", "pw");
        Assert.True(viaHttp.SendEmail(Mail("via http", Data(7))), viaHttp.LastErrorText);
        Assert.True(viaHttp.CloseSmtpConnection());
        string request;
        lock (heads) request = heads.Single();
        stop.Cancel();
        Assert.StartsWith("CONNECT 127.0.0.1:2525 HTTP/1.1\r\n", request);
        Assert.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("bob:pw")), request);

        // SSH: MailMan's own tunnel (password, then key), and an Ssh object's connection for Imap.
        var tun = Man();
        Assert.True(tun.SshOpenTunnel("127.0.0.1", 2222), tun.LastErrorText);
        Assert.True(tun.SshAuthenticatePw(SshTests.User, SshTests.Pw), tun.LastErrorText);
        Assert.True(tun.SendEmail(Mail("via ssh", Data(8))), tun.LastErrorText);
        Assert.Equal(Data(8), Pop(tun, "via ssh").GetAttachmentData(0));
        tun.MailPort = SocketTests.FreePort();
        Assert.False(tun.Pop3BeginSession());
        Assert.Contains("SSH server refused a channel", tun.LastErrorText);
        Assert.Equal(7, tun.ConnectFailReason);
        Assert.True(tun.SshCloseTunnel());
        var key = new SshKey();
        Assert.True(key.FromOpenSshPrivateKey(key.LoadText(RunFile("id_rsa"))), key.LastErrorText);
        Assert.True(tun.SshOpenTunnel("127.0.0.1", 2222));
        Assert.True(tun.SshAuthenticatePk(SshTests.User, key), tun.LastErrorText);
        Assert.True(tun.VerifySmtpConnection(), tun.LastErrorText);
        Assert.True(tun.SshCloseTunnel());

        var ssh = new Ssh();
        Assert.True(ssh.Connect("127.0.0.1", 2222), ssh.LastErrorText);
        Assert.True(ssh.AuthenticatePw(SshTests.User, SshTests.Pw), ssh.LastErrorText);
        var viaSsh = new Imap { Port = 2143 };
        Assert.True(viaSsh.UseSsh(ssh), viaSsh.LastErrorText);
        LoggedIn(viaSsh);
        Assert.True(viaSsh.CheckConnection());
        ssh.Disconnect();
        Assert.False(viaSsh.CheckConnection());
        Assert.False(viaSsh.UseSsh(ssh));
        Assert.False(viaSsh.UseSshTunnel(new Socket()));

        // A Socket's SSH tunnel carries the IMAP connection too.
        var sock = new Socket();
        Assert.True(sock.SshOpenTunnel("127.0.0.1", 2222), sock.LastErrorText);
        Assert.True(sock.SshAuthenticatePw(SshTests.User, SshTests.Pw), sock.LastErrorText);
        var viaSocket = new Imap { Port = 2143 };
        Assert.True(viaSocket.UseSshTunnel(sock), viaSocket.LastErrorText);
        Assert.True(LoggedIn(viaSocket).SelectMailbox("Inbox"), viaSocket.LastErrorText);
        Assert.True(sock.SshCloseTunnel());
        Assert.False(viaSocket.CheckConnection());
    }

    [Fact]
    public async System.Threading.Tasks.Task Tls_shows_the_server_certificate_and_presents_the_client_certificate()
    {
        var pop3s = Man();
        (pop3s.MailPort, pop3s.PopSsl, pop3s.SslProtocol) = (2995, true, "TLS 1.2");
        Assert.True(pop3s.Pop3BeginSession(), pop3s.LastErrorText);
        Assert.Equal(ServerCert.Thumbprint, pop3s.GetPop3SslServerCert().Sha1Thumbprint, true);
        Assert.False(pop3s.Pop3SslServerCertVerified);
        Assert.Equal("TLS 1.2", pop3s.TlsVersion);
        Assert.StartsWith("TLS_", pop3s.TlsCipherSuite);
        Assert.True(pop3s.Pop3EndSession());
        var stls = Fresh("via stls");
        stls.Pop3Stls = true;
        Assert.Equal(1, stls.GetMailboxCount());
        Assert.Contains("C: STLS", stls.Pop3SessionLog);
        Assert.Equal(ServerCert.Thumbprint, stls.GetPop3SslServerCert().Sha1Thumbprint, true);
        Assert.True(stls.Pop3EndSession());
        stls.RequireSslCertVerify = true;
        Assert.False(stls.Pop3BeginSession());
        Assert.Equal(103, stls.ConnectFailReason);
        Assert.Null(Man().GetPop3SslServerCert());

        var smtps = Man();
        (smtps.SmtpPort, smtps.SmtpSsl, smtps.SslAllowedCiphers) = (2465, true, "TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256");
        Assert.True(smtps.SendEmail(Mail("smtps", Data(9))), smtps.LastErrorText);
        Assert.Equal(("TLS 1.2", "TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256"), (smtps.TlsVersion, smtps.TlsCipherSuite));
        Assert.Equal(ServerCert.Thumbprint, smtps.GetSmtpSslServerCert().Sha1Thumbprint, true);
        Assert.False(smtps.SmtpSslServerCertVerified);
        var smtpsPinned = Man();
        (smtpsPinned.SmtpPort, smtpsPinned.SmtpSsl, smtpsPinned.TlsPinSet) = (2465, true, Convert.ToBase64String(new byte[32]));
        Assert.False(smtpsPinned.OpenSmtpConnection());
        Assert.Contains("is not in TlsPinSet", smtpsPinned.LastErrorText);
        var starttls = Man();
        starttls.SmtpPort = 2587;
        Assert.True(starttls.SendEmail(Mail("starttls", Data(10))), starttls.LastErrorText);
        Assert.Contains("C: STARTTLS", starttls.SmtpSessionLog);
        Assert.True(starttls.CloseSmtpConnection());
        starttls.StartTLSifPossible = false;
        Assert.False(starttls.SendEmail(Mail("plain", Data(11))));
        Assert.Equal(530, starttls.LastSmtpStatus);

        var imaps = LoggedIn(new Imap { Port = 2993, Ssl = true });
        Assert.Equal(ServerCert.Thumbprint, imaps.GetSslServerCert().Sha1Thumbprint, true);
        Assert.False(imaps.SslServerCertVerified);
        var imapTls = LoggedIn(new Imap { Port = 2143, StartTls = true, KeepSessionLog = true });
        Assert.Contains("C: S1 STARTTLS", imapTls.SessionLog);
        Assert.StartsWith("TLS 1.", imapTls.TlsVersion);
        Assert.False(new Imap { Port = 2993, Ssl = true, RequireSslCertVerify = true }.Connect("127.0.0.1"));
        var imapsPinned = new Imap { Port = 2993, Ssl = true, TlsPinSet = Convert.ToBase64String(new byte[32]) };
        Assert.False(imapsPinned.Connect("127.0.0.1"));
        Assert.Contains("is not in TlsPinSet", imapsPinned.LastErrorText);

        // A POP3S server written here asks for the client's certificate; a silent one runs into ReadTimeout.
        using var key = RSA.Create(2048);
        var client = new CertificateRequest("CN=mail client", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        var pfx = Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid() + ".pfx");
        File.WriteAllBytes(pfx, client.Export(X509ContentType.Pkcs12, "pw"));
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var seen = System.Threading.Tasks.Task.Run(async () =>
        {
            using var c = await listener.AcceptTcpClientAsync();
            using var ssl = new System.Net.Security.SslStream(c.GetStream(), false, (_, _, _, _) => true);
            await ssl.AuthenticateAsServerAsync(new System.Net.Security.SslServerAuthenticationOptions { ServerCertificate = Material.Leaf, ClientCertificateRequired = true });
            await ssl.WriteAsync(Encoding.ASCII.GetBytes("+OK ready\r\n"));
            var buf = new byte[1000];
            while (await ssl.ReadAsync(buf) > 0) await ssl.WriteAsync(Encoding.ASCII.GetBytes("-ERR no\r\n"));
            return ssl.RemoteCertificate?.GetCertHashString();
        });
        var withCert = new MailMan { MailHost = "127.0.0.1", MailPort = ((IPEndPoint)listener.LocalEndpoint).Port, PopSsl = true };
        Assert.True(withCert.SetSslClientCertPfx(pfx, "pw"), withCert.LastErrorText);
        Assert.True(withCert.Pop3Connect(), withCert.LastErrorText);
        Assert.True(withCert.Pop3EndSession());
        Assert.Equal(client.Thumbprint, await seen);
        Assert.False(withCert.SetSslClientCert(new Cert()));

        var silent = new MailMan { MailHost = "127.0.0.1", MailPort = ((IPEndPoint)listener.LocalEndpoint).Port, ReadTimeout = 1 };
        var clock = System.Diagnostics.Stopwatch.StartNew();
        Assert.False(silent.Pop3Connect());
        Assert.InRange(clock.Elapsed.TotalSeconds, 0.5, 15);
        listener.Stop();
    }

    [Fact]
    public void Smime_mail_carries_its_chain_as_asked_and_is_opened_with_the_decrypt_certificates()
    {
        var now = DateTimeOffset.UtcNow;
        using var caKey = RSA.Create(2048);
        using var midKey = RSA.Create(2048);
        var leafKey = RSA.Create(2048);
        X509Certificate2 Issue(string name, RSA k, X509Certificate2 issuer, bool ca)
        {
            var req = new CertificateRequest("CN=" + name, k, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(ca, false, 0, true));
            return issuer == null ? req.CreateSelfSigned(now.AddDays(-1), now.AddYears(1)) : req.Create(issuer, now.AddDays(-1), now.AddYears(1), RandomNumberGenerator.GetBytes(8));
        }
        var root = Issue("Mail Root", caKey, null, true);
        var mid = Issue("Mail Intermediate", midKey, root, true).CopyWithPrivateKey(midKey);
        var leaf = Issue("Mail Signer", leafKey, mid, false).CopyWithPrivateKey(leafKey);
        var pfx = Path.Combine(Path.GetTempPath(), "chain-" + Guid.NewGuid() + ".pfx");
        File.WriteAllBytes(pfx, new X509Certificate2Collection { leaf, X509CertificateLoader.LoadCertificate(mid.RawData), root }.Export(X509ContentType.Pkcs12, "pw"));
        var signer = new Cert();
        Assert.True(signer.LoadPfxFile(pfx, "pw"), signer.LastErrorText);

        var mm = Fresh();
        Assert.True(mm.AddPfxSourceFile(pfx, "pw"));
        var e = new Email { Subject = "signed", From = "sender@example.test", Body = "signed body", SendSigned = true };
        e.AddTo("", Rcpt);
        Assert.True(e.SetSigningCert(signer), e.LastErrorText);
        string[] Carried()
        {
            var m = System.Text.RegularExpressions.Regex.Match(mm.RenderToMime(e), @"Content-Type: application/pkcs7-signature.*?\r\n\r\n([A-Za-z0-9+/=\r\n]+)", System.Text.RegularExpressions.RegexOptions.Singleline);
            var cms = new SignedCms();
            cms.Decode(Convert.FromBase64String(m.Groups[1].Value));
            return cms.Certificates.Select(c => c.GetNameInfo(X509NameType.SimpleName, false)).Order().ToArray();
        }
        Assert.Equal(new[] { "Mail Intermediate", "Mail Signer" }, Carried());
        mm.IncludeRootCert = true;
        Assert.Equal(new[] { "Mail Intermediate", "Mail Root", "Mail Signer" }, Carried());
        mm.EmbedCertChain = false;
        Assert.Equal(new[] { "Mail Signer" }, Carried());

        Assert.True(mm.SendEmail(e), mm.LastErrorText);
        var opened = Pop(mm, "signed");
        Assert.True(opened.ReceivedSigned && opened.SignaturesValid);
        mm.AutoUnwrapSecurity = false;
        var asIs = Pop(mm, "signed");
        Assert.False(asIs.ReceivedSigned);
        Assert.Equal("smime.p7s", asIs.GetAttachmentFilename(0));

        var sealedMail = new Email { Subject = "sealed", From = "sender@example.test", Body = "for your eyes", SendEncrypted = true };
        sealedMail.AddTo("", Rcpt);
        Assert.True(sealedMail.SetEncryptCert(signer));
        Assert.True(mm.SendEmail(sealedMail), mm.LastErrorText);
        mm.AutoUnwrapSecurity = true;
        Assert.Equal("for your eyes", Pop(mm, "sealed").GetPlainTextBody());
        Assert.False(Pop(Man(), "sealed").Decrypted);

        var imap = LoggedIn(new Imap { Port = 2143 });
        Assert.True(imap.SelectMailbox("INBOX"));
        var uid = imap.Search("SUBJECT sealed", true).GetId(0);
        Assert.False(imap.FetchSingle(uid, true).Decrypted);
        Assert.True(imap.AddPfxSourceData(File.ReadAllBytes(pfx), "pw"));
        var got = imap.FetchSingle(uid, true);
        Assert.True(got.Decrypted, imap.LastErrorText);
        Assert.Equal("for your eyes", got.GetPlainTextBody());
        Assert.True(imap.Logout());
    }
}
