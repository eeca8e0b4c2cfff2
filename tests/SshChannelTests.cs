using System.Net;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class SshChannelTests
{
    static string Text(byte[] b) => Encoding.UTF8.GetString(b);

    [Fact]
    public void Ssh_reads_a_channel_in_steps_with_env_stderr_x11_signal_and_a_subsystem()
    {
        var ssh = SshTests.Connected();
        int ch = ssh.OpenSessionChannel();
        // The variable is set before the exec, so "$SECTEST_WORD" expands to "grün"; the command
        // writes "ab", then "red" between color escapes, then "-grün-", "err" on stderr, and
        // "tail" after a 0.3 s pause, and exits with 4.
        Assert.True(ssh.SendReqSetEnv(ch, "SECTEST_WORD", "grün"), ssh.LastErrorText);
        Assert.True(ssh.SendReqExec(ch, "printf 'ab\\033[31mred\\033[0m-%s-' \"$SECTEST_WORD\"; printf err >&2; sleep 0.3; printf tail; exit 4"));
        Assert.Equal(ch, ssh.WaitForChannelMessage(5000));
        // The read returns once at least 2 bytes are in, and exactly "ab" is buffered here;
        // GetReceivedDataN takes "a" off the buffer, and PeekReceivedText shows "b" without
        // removing it.
        Assert.True(ssh.ChannelReadAndPoll2(ch, 5000, 2) >= 2);
        Assert.Equal(2, ssh.GetReceivedNumBytes(ch));
        Assert.Equal("a", Text(ssh.GetReceivedDataN(ch, 1)));
        Assert.Equal("b", ssh.PeekReceivedText(ch, "utf-8"));

        ssh.StripColorCodes = true;
        // With StripColorCodes the escape sequences are dropped, and each "*" matches any run of
        // characters, so "red*-gr*n-" matches "red-grün-".
        Assert.True(ssh.ChannelReceiveUntilMatch(ch, "red*-gr*n-", "utf-8", true), ssh.LastErrorText);
        // GetReceivedTextS returns buffered text up to and including "red": the peeked "b" plus
        // "red" gives "bred". A marker not in the buffer yields "" and leaves "-grün-" in place.
        Assert.Equal("bred", ssh.GetReceivedTextS(ch, "red", "utf-8"));
        Assert.Equal("", ssh.GetReceivedTextS(ch, "not-there", "utf-8"));
        // Reading to close collects the rest, so the buffer then holds "-grün-tail", while stderr
        // is kept apart as "err".
        Assert.True(ssh.ChannelReceiveToClose(ch));
        Assert.Equal("-grün-tail", ssh.GetReceivedText(ch, "utf-8"));
        Assert.Equal("err", Text(ssh.GetReceivedStderr(ch)));
        Assert.True(ssh.ChannelReceivedEof(ch) && ssh.ChannelReceivedClose(ch));
        Assert.Equal(4, ssh.GetChannelExitStatus(ch));
        // Once the channel is closed a read-and-poll returns -1, and after ChannelRelease plain
        // reads and polls on that number return -1 too.
        Assert.Equal(-1, ssh.ChannelReadAndPoll(ch, 100));
        ssh.ChannelRelease(ch);
        Assert.Equal((-1, -1), (ssh.ChannelRead(ch), ssh.ChannelPoll(ch, 10)));

        // sshd stores the X11 cookie with xauth and points DISPLAY at its forwarded display.
        int x11 = ssh.OpenSessionChannel();
        // The request names the MIT-MAGIC-COOKIE-1 protocol, the cookie and screen 0; the command
        // prints DISPLAY, then the matching xauth entry with spaces squeezed and the display field
        // cut off.
        Assert.True(ssh.SendReqX11Forwarding(x11, false, "MIT-MAGIC-COOKIE-1", "00112233445566778899aabbccddeeff", 0), ssh.LastErrorText);
        Assert.True(ssh.SendReqExec(x11, "echo $DISPLAY; xauth list $DISPLAY | tr -s ' ' | cut -d' ' -f2-"));
        Assert.True(ssh.ChannelReceiveToClose(x11));
        Assert.Matches(@"^localhost:\d+\.0\nMIT-MAGIC-COOKIE-1 00112233445566778899aabbccddeeff\n$", ssh.GetReceivedText(x11, "utf-8"));

        int sig = ssh.OpenSessionChannel();
        // The trap is installed before "ready" is printed, so once "ready" arrives SIGTERM reaches
        // the trap, which prints "got-term" and exits with 7.
        Assert.True(ssh.SendReqExec(sig, "trap 'echo got-term; exit 7' TERM; echo ready; while :; do sleep 0.1; done"));
        Assert.True(ssh.ChannelReceiveUntilMatch(sig, "ready", "utf-8", true));
        Assert.True(ssh.SendReqSignal(sig, "SIGTERM"));
        Assert.True(ssh.ChannelReceiveToClose(sig), ssh.LastErrorText);
        Assert.Equal("ready\ngot-term\n", ssh.GetReceivedText(sig, "utf-8"));
        Assert.Equal(7, ssh.GetChannelExitStatus(sig));

        // The sftp subsystem answers an SSH_FXP_INIT (version 3) with SSH_FXP_VERSION 3.
        int sub = ssh.OpenSessionChannel();
        // A refused subsystem request leaves that channel unused, so a fresh one is opened for
        // sftp.
        Assert.False(ssh.SendReqSubsystem(sub, "no-such-subsystem"));
        sub = ssh.OpenSessionChannel();
        Assert.True(ssh.SendReqSubsystem(sub, "sftp"), ssh.LastErrorText);
        Assert.True(ssh.ChannelSendData(sub, new byte[] { 0, 0, 0, 5, 1, 0, 0, 0, 3 }));
        while (ssh.GetReceivedNumBytes(sub) < 9) Assert.True(ssh.ChannelRead(sub) > 0, ssh.LastErrorText);
        // ChannelRead is called until the nine-byte reply is buffered, each call having to return
        // data; the reply's first four bytes, its length field, are dropped before the comparison.
        Assert.Equal(new byte[] { 2, 0, 0, 0, 3 }, ssh.GetReceivedDataN(sub, 9)[4..]);
        // After EOF and close have been sent, the channel no longer counts as open.
        Assert.True(ssh.ChannelSendEof(sub) && ssh.ChannelSendClose(sub));
        Assert.False(ssh.ChannelIsOpen(sub));
    }

    [Fact]
    public void Ssh_QuickShell_takes_tty_modes_window_changes_and_caret_controls()
    {
        var ssh = SshTests.Connected();
        // An unknown mode name is refused, while ECHO 0 turns echo off for the terminal that
        // QuickShell requests.
        Assert.False(ssh.SetTtyMode("NO_SUCH_MODE", 1));
        Assert.True(ssh.SetTtyMode("ECHO", 0));
        // QuickShell returns the shell's channel, listed at index 0 with type "session".
        int sh = ssh.QuickShell();
        Assert.Equal((sh, "session"), (ssh.GetChannelNumber(0), ssh.GetChannelType(0)));
        ssh.ReadTimeoutMs = 8000;
        // Markers are computed by the shell, so the command line itself never matches them.
        Assert.True(ssh.ChannelSendString(sh, "stty -a | grep -o -- '-echo ' ; stty size; echo E$((1+1))ND\n", "utf-8"));
        Assert.True(ssh.ChannelReceiveUntilMatch(sh, "E2ND", "utf-8", true), ssh.LastErrorText);
        // The terminal turns "\n" into "\r\n"; the output shows echo off and a starting size of 24
        // rows by 80 columns.
        Assert.Matches(@"-echo \r\n24 80\r\nE2ND", ssh.GetReceivedText(sh, "utf-8"));

        // Width 100 and height 30 are sent, and stty size prints rows before columns, hence "30
        // 100".
        Assert.True(ssh.SendReqWindowChange(sh, 100, 30, 0, 0));
        Assert.True(ssh.ChannelSendString(sh, "stty size; echo E$((2+1))ND\n", "utf-8"));
        Assert.True(ssh.ChannelReceiveUntilMatch(sh, "E3ND", "utf-8", true));
        Assert.Contains("30 100\r\n", ssh.GetReceivedText(sh, "utf-8"));

        // "^A^B" goes as the control characters 1 and 2.
        ssh.CaretControl = true;
        // The first string starts head reading two bytes and the second supplies them: with
        // CaretControl, "^A^B" goes as the bytes 01 and 02, which od prints as " 01 02".
        Assert.True(ssh.ChannelSendString(sh, "head -c 2 | od -An -tx1; echo E$((3+1))ND\n", "utf-8") && ssh.ChannelSendString(sh, "^A^B\n", "utf-8"));
        Assert.True(ssh.ChannelReceiveUntilMatch(sh, "E4ND", "utf-8", true), ssh.LastErrorText);
        Assert.Contains(" 01 02\r\n", ssh.GetReceivedText(sh, "utf-8"));
        Assert.True(ssh.SendReqXonXoff(sh, true));
        // ClearTtyModes drops the ECHO 0 setting, so the second shell's stty -a shows echo
        // switched on.
        ssh.ClearTtyModes();
        int sh2 = ssh.QuickShell();
        Assert.True(ssh.ChannelSendString(sh2, "stty -a | grep -o -- ' echo '; echo E$((4+1))ND\n", "utf-8"));
        Assert.True(ssh.ChannelReceiveUntilMatch(sh2, "E5ND\r\n", "utf-8", true));
        Assert.Contains(" echo \r\n", ssh.GetReceivedText(sh2, "utf-8"));
    }

    [Fact]
    public void Ssh_runs_quick_commands_in_the_background_and_opens_custom_channels()
    {
        var ssh = SshTests.Connected();
        // The slow command waits for a line on its input, which the test sends once the fast one is in.
        int slow = ssh.QuickCmdSend("read x; echo slow $x"), fast = ssh.QuickCmdSend("echo fast");
        Assert.Equal(2, ssh.NumOpenChannels);
        Assert.Equal((slow, "session"), (ssh.GetChannelNumber(0), ssh.GetChannelType(0)));
        // Index 2 is past the two open channels, so it yields -1.
        Assert.Equal(-1, ssh.GetChannelNumber(2));
        // QuickCmdCheck returns 1 when a command finishes, first for fast and then for slow once
        // "now" arrives; the same 1 both times shows it is not a channel number. With no command
        // left it returns 0, and when the wait runs out while "sleep 5" is still going it returns
        // -1.
        Assert.Equal(1, ssh.QuickCmdCheck(5000));
        Assert.Equal("fast\n", ssh.GetReceivedText(fast, "utf-8"));
        Assert.True(ssh.ChannelSendString(slow, "now\n", "utf-8"));
        Assert.Equal(1, ssh.QuickCmdCheck(5000));
        Assert.Equal("slow now\n", ssh.GetReceivedText(slow, "utf-8"));
        Assert.Equal(0, ssh.QuickCmdCheck(100));
        int sleeper = ssh.QuickCmdSend("sleep 5");
        Assert.Equal(-1, ssh.QuickCmdCheck(200));
        // The sleeping command's channel is released without waiting for it to end.
        ssh.ChannelRelease(sleeper);

        // The command line goes in ReqExecCharset (Windows-1252 unless set): "é" is one byte there, two in UTF-8.
        Assert.Equal(" e9\n", ssh.QuickCommand("printf %s 'é' | od -An -tx1", "utf-8"));
        ssh.ReqExecCharset = "utf-8";
        Assert.Equal(" c3 a9\n", ssh.QuickCommand("printf %s 'é' | od -An -tx1", "utf-8"));

        // An unknown channel type and a direct-tcpip open to a port with no listener both return
        // -1, with the server's failure code and reason kept in ChannelOpenFailCode and
        // ChannelOpenFailReason.
        Assert.Equal(-1, ssh.OpenCustomChannel("no-such-type@sectest"));
        Assert.Equal((2, "open failed"), (ssh.ChannelOpenFailCode, ssh.ChannelOpenFailReason));
        Assert.Equal(-1, ssh.OpenDirectTcpIpChannel("127.0.0.1", SocketTests.FreePort()));
        Assert.Equal((2, "Connection refused"), (ssh.ChannelOpenFailCode, ssh.ChannelOpenFailReason));
        // OpenCustomChannel with type "session" gives a usable session channel, listed last among
        // the open channels with type "custom".
        int custom = ssh.OpenCustomChannel("session");
        Assert.Equal((custom, "custom"), (ssh.GetChannelNumber(ssh.NumOpenChannels - 1), ssh.GetChannelType(ssh.NumOpenChannels - 1)));
        Assert.True(ssh.SendReqExec(custom, "echo on-custom"));
        Assert.True(ssh.ChannelReceiveToClose(custom));
        Assert.Equal("on-custom\n", ssh.GetReceivedText(custom, "utf-8"));
    }

    [Fact]
    public void Ssh_logs_in_step_by_step_keyboard_interactively_and_keeps_banner_and_disconnect_reasons()
    {
        var ssh = new Ssh();
        // Before any connection, continuing keyboard authentication returns null.
        Assert.Null(ssh.ContinueKeyboardAuth(SshTests.Pw));
        Assert.True(ssh.Connect("127.0.0.1", 2222));
        // StartKeyboardAuth returns the server's prompts as XML, here one non-echoed "Password: "
        // prompt; the answer given to ContinueKeyboardAuth yields a success element.
        string xml = ssh.StartKeyboardAuth(SshTests.User);
        Assert.Matches("^<infoRequest numPrompts=\"1\">.*<prompt1 echo=\"0\">Password: </prompt1></infoRequest>$", xml);
        Assert.Equal("<success>authenticated</success>", ssh.ContinueKeyboardAuth(SshTests.Pw));
        Assert.Equal("sectest\n", ssh.QuickCommand("id -un", "utf-8"));
        // The banner sent during authentication must equal banner.txt in
        // ScpAndTunnelTests.RunDir().
        Assert.Equal(File.ReadAllText(Path.Combine(ScpAndTunnelTests.RunDir(), "banner.txt")), ssh.UserAuthBanner);
        ssh.Disconnect();
        // After a client-side Disconnect, DisconnectCode and DisconnectReason hold 11 and a reason
        // saying the client ended the connection.
        Assert.Equal((11, "Connection terminated by the client."), (ssh.DisconnectCode, ssh.DisconnectReason));

        Assert.True(ssh.Connect("127.0.0.1", 2222));
        Assert.StartsWith("<infoRequest", ssh.StartKeyboardAuth(SshTests.User));
        // A wrong answer returns an error element, and the connection is dropped.
        Assert.StartsWith("<error>", ssh.ContinueKeyboardAuth("wrong"));
        Assert.False(ssh.IsConnected);

        // The server allows user "nobody" one attempt, then sends a disconnect message with its reason.
        Assert.True(ssh.Connect("127.0.0.1", 2222));
        // This one failed attempt makes the server disconnect, and its code and reason are kept.
        Assert.False(ssh.AuthenticatePw("nobody", "wrong"));
        Assert.Equal(2, ssh.DisconnectCode);
        Assert.Contains("Too many authentication failures", ssh.DisconnectReason);
    }

    [Fact]
    public void Ssh_forces_cipher_and_host_key_algorithm_keeps_a_session_log_and_rekeys()
    {
        // KeepSessionLog records the session, while ForceCipher and HostKeyAlg fix the algorithms,
        // which the log then names.
        var ssh = new Ssh { KeepSessionLog = true, ForceCipher = "aes128-ctr", HostKeyAlg = "ssh-ed25519" };
        Assert.True(ssh.Connect("127.0.0.1", 2222));
        Assert.True(ssh.AuthenticatePw(SshTests.User, SshTests.Pw), ssh.LastErrorText);
        Assert.Contains("host key ssh-ed25519, cipher aes128-ctr", ssh.SessionLog);
        // ReKey runs a second key exchange on the live connection; commands still work after it,
        // and the log shows two SSH_MSG_KEXINIT sends, counted as the split pieces minus one, plus
        // the ignore message.
        Assert.True(ssh.ReKey(), ssh.LastErrorText);
        Assert.True(ssh.SendIgnore() && ssh.CheckConnection());
        Assert.Equal("after\n", ssh.QuickCommand("echo after", "utf-8"));
        string log = ssh.SessionLog;
        Assert.Equal(2, log.Split("Sending message SSH_MSG_KEXINIT").Length - 1);
        Assert.Contains("Sending message SSH_MSG_IGNORE", log);
        ssh.Disconnect();
        Assert.False(ssh.CheckConnection());

        var plain = new Ssh();
        Assert.True(plain.Connect("127.0.0.1", 2222) && plain.AuthenticatePw(SshTests.User, SshTests.Pw));
        // Without KeepSessionLog the log stays "".
        Assert.Equal("", plain.SessionLog);

        // The test server offers neither 3des-cbc nor an RSA host key; "rot13" is no cipher at all.
        foreach (var (cipher, hostKey) in new[] { ("3des-cbc", ""), ("", "rsa-sha2-512"), ("rot13", "") })
        {
            var forced = new Ssh { ForceCipher = cipher, HostKeyAlg = hostKey };
            // Connect still succeeds when the forced algorithm is one the server lacks; the
            // failure shows at AuthenticatePw.
            Assert.True(forced.Connect("127.0.0.1", 2222));
            Assert.False(forced.AuthenticatePw(SshTests.User, SshTests.Pw));
        }
    }

    [Fact]
    public void Ssh_SFtp_and_SshTunnel_connect_through_an_ssh_jump_host()
    {
        var jump = SshTests.Connected();
        var inner = new Ssh();
        Assert.True(inner.ConnectThroughSsh(jump, "127.0.0.1", 2222), inner.LastErrorText);
        Assert.True(inner.AuthenticatePw(SshTests.User, SshTests.Pw), inner.LastErrorText);
        Assert.EndsWith(" 127.0.0.1 2222\n", inner.QuickCommand("echo $SSH_CONNECTION", "utf-8"));

        var sftp = new SFtp();
        Assert.True(sftp.ConnectThroughSsh(jump, "127.0.0.1", 2222), sftp.LastErrorText);
        Assert.True(sftp.AuthenticatePw(SshTests.User, SshTests.Pw) && sftp.InitializeSftp(), sftp.LastErrorText);
        // A random eight-character directory name: SFtp creates it through the jump host, and the
        // jump session checks that it exists and removes it.
        string dir = "jump-" + Guid.NewGuid().ToString("N")[..8];
        Assert.True(sftp.CreateDir(dir));
        Assert.Equal("yes\n", jump.QuickCommand("test -d " + dir + " && echo yes; rmdir " + dir, "utf-8"));

        var tunnel = new SshTunnel();
        Assert.True(tunnel.ConnectThroughSsh(jump, "127.0.0.1", 2222), tunnel.LastErrorText);
        Assert.True(tunnel.AuthenticatePw(SshTests.User, SshTests.Pw), tunnel.LastErrorText);
        // Connected through the jump host and authenticated, the tunnel reports "idle" because it
        // is not accepting yet.
        Assert.Equal("idle", tunnel.GetCurrentState());

        // Everything went through the jump connection: without it the inner connection is gone.
        Assert.False(new Ssh().ConnectThroughSsh(jump, "127.0.0.1", SocketTests.FreePort()));
        jump.Disconnect();
        Assert.True(SpinWait.SpinUntil(() => !inner.CheckConnection(), 10000)); // the loss reaches the inner client as the forward closes
        // Once the jump client has disconnected, connecting through it fails.
        Assert.False(new Ssh().ConnectThroughSsh(jump, "127.0.0.1", 2222));
    }

    [Fact]
    public async System.Threading.Tasks.Task SshTunnel_asks_socks_clients_for_its_login_binds_outbound_and_logs()
    {
        // Both logs are also written to temporary files, which are compared with the in-memory
        // logs at the end.
        string acceptFile = Path.GetTempFileName(), tunnelFile = Path.GetTempFileName();
        // The tunnel's SSH connection must leave from this local port; the kernel table writes
        // ports as four uppercase hex digits, e.g. 5000 as 1388, hence the X4 format.
        int bindPort = SocketTests.FreePort();
        var tunnel = new SshTunnel
        {
            DynamicPortForwarding = true, InboundSocksUsername = "tun-user", InboundSocksPassword = "tun-pw",
            OutboundBindIpAddress = "127.0.0.1", OutboundBindPort = bindPort,
            KeepAcceptLog = true, AcceptLogPath = acceptFile, KeepTunnelLog = true, TunnelLogPath = tunnelFile,
        };
        // GetCurrentState goes from "not-connected" to "awaiting-auth" after Connect and to
        // "accepting" after BeginAccepting; port 0 there lets the system pick the SOCKS listen
        // port, read back as ListenPort.
        Assert.Equal("not-connected", tunnel.GetCurrentState());
        Assert.True(tunnel.Connect("127.0.0.1", 2222));
        Assert.Equal("awaiting-auth", tunnel.GetCurrentState());
        Assert.True(tunnel.AuthenticatePw(SshTests.User, SshTests.Pw), tunnel.LastErrorText);
        Assert.True(tunnel.BeginAccepting(0));
        Assert.Equal("accepting", tunnel.GetCurrentState());
        // The SSH connection leaves from the bound port (the kernel's table of TCP connections).
        Assert.Contains($"0100007F:{bindPort:X4} 0100007F:08AE 01", File.ReadAllText("/proc/net/tcp"));

        // .NET's HTTP client speaks SOCKS5 with a login; the stand-in services answer through the tunnel.
        int web = int.Parse(File.ReadAllText(Path.Combine(ScpAndTunnelTests.RunDir(), "services.port")));
        // Builds an HttpClient whose SOCKS5 proxy is the tunnel's listen port, logging in as
        // "tun-user" with the given password.
        HttpClient Client(string pw) => new(new HttpClientHandler { Proxy = new WebProxy("socks5://127.0.0.1:" + tunnel.ListenPort) { Credentials = new NetworkCredential("tun-user", pw) } });
        // A direct request to the service gives the status that the proxied request must match.
        var direct = await new HttpClient().GetAsync($"http://127.0.0.1:{web}/");
        using (var ok = Client("tun-pw"))
        {
            // Connection: close ends the proxied connection after the response, so the tunnel log
            // gets its "closed" line.
            var req = new HttpRequestMessage(HttpMethod.Get, $"http://127.0.0.1:{web}/") { Headers = { ConnectionClose = true } };
            Assert.Equal(direct.StatusCode, (await ok.SendAsync(req)).StatusCode);
        }
        using (var bad = Client("wrong"))
            await Assert.ThrowsAsync<HttpRequestException>(() => bad.GetAsync($"http://127.0.0.1:{web}/"));
        // Polls up to 50 times at 100 ms, about 5 s, until the tunnel log shows the close and the
        // accept log the refusal, so both logs are complete before the tunnel is closed.
        for (int i = 0; i < 50 && !(tunnel.TunnelLog.Contains("closed") && tunnel.AcceptLog.Contains("refused")); i++) await System.Threading.Tasks.Task.Delay(100);
        Assert.True(tunnel.CloseTunnel(true));

        // The tunnel log ends with one opened/closed pair carrying byte counts; the accept log
        // holds the refused login and two accepted connections, one per HttpClient, and ends with
        // "stopped accepting"; after CloseTunnel the state is back to "not-connected".
        Assert.Matches($"tunnel from 127.0.0.1:\\d+ to 127.0.0.1:{web} opened\n.*closed: \\d+ bytes sent, \\d+ received\n$", tunnel.TunnelLog);
        Assert.Contains("SOCKS5 login of \"tun-user\" refused", tunnel.AcceptLog);
        Assert.Equal(2, tunnel.AcceptLog.Split("accepted a connection from 127.0.0.1").Length - 1);
        Assert.EndsWith("stopped accepting\n", tunnel.AcceptLog);
        Assert.Equal((tunnel.AcceptLog, tunnel.TunnelLog), (File.ReadAllText(acceptFile), File.ReadAllText(tunnelFile)));
        Assert.Equal("not-connected", tunnel.GetCurrentState());
    }

    [Fact]
    public void Ssh_and_SFtp_connect_through_the_projects_socks_proxy()
    {
        using var stop = new CancellationTokenSource();
        // The proxy allows and records every request until stop is canceled.
        var (_, proxyPort, seen, loop) = SocksProxyTests.Allowing(stop.Token);

        // SocksVersion left unset: SOCKS5.
        var ssh = new Ssh { SocksHostname = "127.0.0.1", SocksPort = proxyPort, SocksUsername = "ssh-user", SocksPassword = "pw" };
        Assert.True(ssh.Connect("127.0.0.1", 2222), ssh.LastErrorText);
        Assert.True(ssh.AuthenticatePw(SshTests.User, SshTests.Pw), ssh.LastErrorText);
        Assert.Equal("via-proxy\n", ssh.QuickCommand("echo via-proxy", "utf-8"));

        // SOCKS4 carries a username but no password, so the entries it produces have nothing after
        // the colon.
        var sftp = new SFtp { SocksHostname = "127.0.0.1", SocksPort = proxyPort, SocksVersion = 4, SocksUsername = "sftp-user" };
        Assert.True(sftp.Connect("127.0.0.1", 2222), sftp.LastErrorText);
        Assert.True(sftp.AuthenticatePw(SshTests.User, SshTests.Pw) && sftp.InitializeSftp(), sftp.LastErrorText);
        // FileExists returns 1 for ".", showing the SFTP session works through the proxy.
        Assert.Equal(1, sftp.FileExists(".", true));

        // The proxy's own port with nothing behind it: the connect fails.
        var nowhere = new Ssh { SocksHostname = "127.0.0.1", SocksPort = SocketTests.FreePort(), SocksVersion = 5 };
        Assert.False(nowhere.Connect("127.0.0.1", 2222));
        stop.Cancel();
        // The loop ends within about one 200 ms wait after Cancel; waiting for it means seen is no
        // longer being written when it is compared.
        loop.Wait();
        // Connect probes and Authenticate logs in: two proxied connections each.
        Assert.Equal(new[] { "5 ssh-user:pw@127.0.0.1:2222", "5 ssh-user:pw@127.0.0.1:2222", "4 sftp-user:@127.0.0.1:2222", "4 sftp-user:@127.0.0.1:2222" }, seen);
    }
}
