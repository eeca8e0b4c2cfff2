// Stand-in for the native library cyviLin-9_5_0: MailMan, which sends mail over SMTP and reads a
// POP3 mailbox with MailKit, and renders an Email to MIME. The way to the servers, TLS and the
// session logs come from MailSession; MailMan.Smtp.cs and MailMan.Pop3.cs hold the further calls.
using MailKit;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Native.Classes;

public partial class MailMan : MailSession
{
    Smtp smtp;
    Pop3Client pop;
    List<string> uidls = new();
    readonly List<string> badAddrs = new();

    public string SmtpHost { get; set; } = "";
    public int SmtpPort { get; set; } = 25;
    public string SmtpUsername { get; set; } = "";
    public string SmtpPassword { get; set; } = "";
    public bool SmtpSsl { get; set; }
    public bool StartTLS { get; set; }
    public string MailHost { get; set; } = "";
    public int MailPort { get; set; } = 110;
    public string PopUsername { get; set; } = "";
    public string PopPassword { get; set; } = "";
    public bool PopSsl { get; set; }
    public bool Pop3Stls { get; set; }
    public bool ImmediateDelete { get; set; } = true;
    public bool OpaqueSigning { get; set; }
    public int LastSmtpStatus { get; private set; }
    public string SmtpFailReason { get; private set; } = "";
    public bool IsSmtpConnected => smtp?.IsConnected == true;
    public bool IsPop3Connected => pop?.IsConnected == true;

    // ---- SMTP ----

    public bool SmtpConnect()
    {
        if (IsSmtpConnected) return true;
        if (string.IsNullOrEmpty(SmtpHost)) return Fail("SmtpHost is not set");
        smtpTls = new TlsResult();
        smtp = new Smtp(this, smtpLog)
        {
            Timeout = ReadTimeout > 0 ? ReadTimeout * 1000 : Timeout.Infinite, LocalDomain = HeloHostname.Length > 0 ? HeloHostname : null,
            ServerCertificateValidationCallback = Check(smtpTls), CheckCertificateRevocation = false, ClientCertificates = ClientCerts,
            SslProtocols = TlsRules.Protocols(this), SslCipherSuitesPolicy = TlsRules.Ciphers(this),
        };
        var s = Dial(SmtpHost, SmtpPort, ref smtpFwd);
        var tls = SmtpSsl ? SecureSocketOptions.SslOnConnect : StartTLS ? SecureSocketOptions.StartTls : StartTLSifPossible ? SecureSocketOptions.StartTlsWhenAvailable : SecureSocketOptions.None;
        try { smtp.Connect(s, SmtpHost, SmtpPort, tls); }
        catch (Exception e)
        {
            s.Dispose();
            CloseSmtpConnection();
            if (e is SslHandshakeException) { ConnectFailReason = 103; return Fail("the TLS handshake with " + SmtpHost + " failed: " + (e.InnerException as TlsRules.Refused ?? e).Message); }
            // Any failure here other than a TLS handshake, such as a refused or timed-out
            // connection, reaches the caller as an exception in this stub, while the native
            // library reports a failed connect by returning false.
            throw;
        }
        (TlsVersion, TlsCipherSuite) = smtp.IsSecure ? (TlsName(smtp.SslProtocol), smtp.SslCipherSuite?.ToString() ?? "") : ("", "");
        return true;
    }

    public bool SmtpAuthenticate()
    {
        if (!SmtpConnect()) return false;
        bool oauth = OAuth2AccessToken.Length > 0;
        if (smtp.IsAuthenticated || (SmtpUsername.Length == 0 && !oauth) || SmtpAuthMethod.Equals("NONE", StringComparison.OrdinalIgnoreCase)) return true;
        try
        {
            if (Sasl(oauth ? "XOAUTH2" : SmtpAuthMethod, SmtpUsername, oauth ? OAuth2AccessToken : SmtpPassword, SmtpLoginDomain, "") is { } m) smtp.Authenticate(m);
            else smtp.Authenticate(new System.Net.NetworkCredential(SmtpUsername, SmtpPassword, SmtpLoginDomain));
        }
        catch (AuthenticationException e) { return Fail("the SMTP server refused the login: " + e.Message); }
        return true;
    }

    public bool OpenSmtpConnection() => SmtpAuthenticate();
    public bool VerifySmtpConnection() { try { return SmtpConnect(); } finally { CloseSmtpConnection(); } }
    public bool VerifySmtpLogin() { try { return SmtpAuthenticate(); } finally { CloseSmtpConnection(); } }

    public bool CloseSmtpConnection()
    {
        if (IsSmtpConnected) smtp.Disconnect(true);
        smtp?.Dispose();
        smtp = null;
        Unforward(ref smtpFwd);
        return true;
    }

    /// <summary>One SMTP transaction; refused recipients are noted (and fail it only with AllOrNone).</summary>
    bool Send(MimeMessage msg, MailboxAddress from, IEnumerable<MailboxAddress> to)
    {
        var rcpts = to.ToList();
        if (rcpts.Count == 0) return Fail("the email has no recipients");
        if (!SmtpAuthenticate()) return false;
        smtp.DeliveryStatusNotificationType = DsnRet.ToUpperInvariant() switch
        {
            "FULL" => DeliveryStatusNotificationType.Full, "HDRS" => DeliveryStatusNotificationType.HeadersOnly, _ => DeliveryStatusNotificationType.Unspecified,
        };
        var (accepted, refused) = (smtp.Accepted, smtp.Refused);
        accepted.Clear();
        refused.Clear();
        try
        {
            smtp.Send(Email.Crlf, msg, from, rcpts);
            LastSmtpStatus = 250;
            if (LogMailSentFilename.Length > 0) AppendMime(LogMailSentFilename, msg);
            return true;
        }
        catch (Exception e) when (e is SmtpCommandException or ServiceNotAuthenticatedException)
        {
            // MailKit gives a 530 (authentication or STARTTLS first) as ServiceNotAuthenticatedException.
            var c = e as SmtpCommandException;
            LastSmtpStatus = c == null ? 530 : (int)c.StatusCode;
            SmtpFailReason = c?.ErrorCode.ToString() ?? "AuthenticationRequired";
            if (c?.Mailbox != null && !refused.Contains(c.Mailbox.Address)) refused.Add(c.Mailbox.Address);
            if (!smtp.IsConnected) CloseSmtpConnection();
            else if (AutoSmtpRset) smtp.Raw("RSET");
            return Fail("the SMTP server refused the mail (" + LastSmtpStatus + "): " + e.Message);
        }
        finally
        {
            sentTo.AddRange(accepted);
            badAddrs.AddRange(refused);
        }
    }

    public bool SendEmail(Email email)
    {
        NewSend();
        return SendOne(email);
    }

    bool SendOne(Email email, IEnumerable<MailboxAddress> to = null)
    {
        var msg = RenderMessage(email);
        var from = EnvelopeFrom(email, msg);
        if (from == null) return Fail("the email has no From address");
        var id = msg.MessageId;
        if (AutoGenMessageId) msg.MessageId = MimeKit.Utils.MimeUtils.GenerateMessageId();
        try { return Send(msg, from, to ?? msg.To.Mailboxes.Concat(msg.Cc.Mailboxes).Concat(msg.Bcc.Mailboxes)); }
        finally { msg.MessageId = id; }
    }

    public bool SendMimeBytes(string fromAddr, string recipients, byte[] mimeSource)
    {
        NewSend();
        var msg = Email.Parse(mimeSource ?? Array.Empty<byte>(), out var why);
        if (msg == null) return Fail(why);
        var to = (recipients ?? "").Split(',', ';').Select(r => r.Trim()).Where(r => r.Length > 0).Select(MailboxAddress.Parse);
        return Send(msg, MailboxAddress.Parse(fromAddr), to);
    }

    public bool SendMime(string fromAddr, string recipients, string mimeSource) =>
        SendMimeBytes(fromAddr, recipients, System.Text.Encoding.UTF8.GetBytes(mimeSource ?? ""));

    public bool QuickSend(string fromAddr, string toAddr, string subject, string body, string smtpServer)
    {
        var e = new Email { ClassName = "Email", From = fromAddr, Subject = subject, PlainBody = body };
        if (!e.AddTo("", toAddr)) return Fail("not an email address: " + toAddr);
        var host = SmtpHost;
        SmtpHost = smtpServer;
        try { return SendEmail(e) && CloseSmtpConnection(); }
        finally { SmtpHost = host; }
    }

    public StringArray GetBadEmailAddrs() => Strings(badAddrs);

    static StringArray Strings(IEnumerable<string> items)
    {
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(items);
        return a;
    }

    /// <summary>The message as it goes out (signed and/or encrypted when the email asks for it).</summary>
    MimeMessage RenderMessage(Email email) => email.Secure(email.Build(), this);

    byte[] Render(Email email)
    {
        using var ms = new MemoryStream();
        RenderMessage(email).WriteTo(Email.Crlf, ms);
        return ms.ToArray();
    }

    public string RenderToMime(Email email) => System.Text.Encoding.UTF8.GetString(Render(email));
    public bool RenderToMimeBytes(Email email, ByteData outData) { outData.Data = Render(email); return true; }
    public bool RenderToMimeBd(Email email, BinData renderedMime) { renderedMime.Data = Render(email); return true; }
    public bool RenderToMimeSb(Email email, StringBuilder renderedMime) { renderedMime.Text.Append(RenderToMime(email)); return true; }

    public Email LoadEml(string emlFilename)
    {
        var e = new Email { ClassName = "Email" };
        return e.LoadEml(emlFilename) ? e : Fail<Email>(e.LastErrorText);
    }

    public Email LoadMime(string mimeText)
    {
        var e = new Email { ClassName = "Email" };
        return e.SetFromMimeText(mimeText) ? e : Fail<Email>(e.LastErrorText);
    }

    public EmailBundle LoadMbx(string mbxFileName)
    {
        if (!File.Exists(mbxFileName)) return Fail<EmailBundle>("file not found: " + mbxFileName);
        using var f = File.OpenRead(mbxFileName);
        var parser = new MimeParser(f, MimeFormat.Mbox);
        var b = new EmailBundle { ClassName = "EmailBundle" };
        while (!parser.IsEndOfStream)
        {
            var e = new Email { ClassName = "Email" };
            e.Load(parser.ParseMessage());
            b.Emails.Add(e);
        }
        return b;
    }

    public Email LoadXmlEmailString(string xmlString)
    {
        var e = new Email { ClassName = "Email" };
        return e.SetFromXmlText(xmlString) ? e : Fail<Email>(e.LastErrorText);
    }

    public Email LoadXmlEmail(string filename) => File.Exists(filename) ? LoadXmlEmailString(File.ReadAllText(filename)) : Fail<Email>("file not found: " + filename);

    public EmailBundle LoadXmlString(string xmlString)
    {
        var b = new EmailBundle { ClassName = "EmailBundle" };
        return b.LoadXmlString(xmlString) ? b : Fail<EmailBundle>(b.LastErrorText);
    }

    public EmailBundle LoadXmlFile(string filename) => File.Exists(filename) ? LoadXmlString(File.ReadAllText(filename)) : Fail<EmailBundle>("file not found: " + filename);

    // ---- POP3 ----

    public bool Pop3Connect()
    {
        if (IsPop3Connected) return true;
        if (string.IsNullOrEmpty(MailHost)) return Fail("MailHost is not set");
        popTls = new TlsResult();
        pop = new Pop3Client(popLog);
        try { popRaw = Open(pop, MailHost, MailPort, PopSsl, Pop3Stls, "", "STLS", popTls, popLog, ref popFwd); }
        catch
        {
            Pop3EndSessionNoQuit();
            // A failed connect or STLS upgrade is thrown on to the caller in this stub, while the
            // native library returns false instead.
            throw;
        }
        return true;
    }

    public bool Pop3Authenticate()
    {
        if (!Pop3Connect()) return false;
        if (!pop.IsAuthenticated)
        {
            // USER/PASS (or APOP, or NTLM for SPA): a refused login is then tried once only.
            pop.AuthenticationMechanisms.Clear();
            if (!UseApop) pop.Capabilities &= ~Pop3Capabilities.Apop;
            else if (!pop.Capabilities.HasFlag(Pop3Capabilities.Apop)) { Pop3EndSession(); return Fail("the POP3 server does not offer APOP"); }
            try
            {
                if (Pop3SPA) pop.Authenticate(new SaslMechanismNtlm(new System.Net.NetworkCredential(PopUsername, PopPassword)));
                else pop.Authenticate(PopUsername, PopPassword);
            }
            catch (AuthenticationException e)
            {
                Pop3EndSessionNoQuit();
                return Fail("the POP3 server refused the login: " + e.Message);
            }
            uidls = pop.GetMessageUids().ToList();
            Pop3SessionId++;
        }
        return true;
    }

    public bool Pop3BeginSession() => Pop3Authenticate();
    public bool VerifyPopConnection() { try { return Pop3Connect(); } finally { Pop3EndSession(); } }
    public bool VerifyPopLogin() { try { return Pop3Authenticate(); } finally { Pop3EndSession(); } }

    public bool Pop3EndSession()
    {
        if (IsPop3Connected) pop.Disconnect(true);
        return Pop3EndSessionNoQuit();
    }

    [MinusOneOnFailure] public int GetMailboxCount() => Pop3Authenticate() ? pop.Count : -1;

    public StringArray GetUidls() => Pop3Authenticate() ? Strings(uidls) : null;

    int IndexOf(string uidl)
    {
        if (!Pop3Authenticate()) return -1;
        int i = uidls.IndexOf(uidl);
        if (i < 0) Fail("no message with UIDL " + uidl + " is on the POP3 server");
        return i;
    }

    /// <summary>Message i whole (RETR), or its header and that many body lines (TOP) when bodyLines is 0 or more.</summary>
    byte[] Fetch(int i, int bodyLines = -1)
    {
        if (bodyLines >= 0) return Top(i, bodyLines);
        using var s = pop.GetStream(i, false);
        using var ms = new MemoryStream();
        s.CopyTo(ms);
        if (LogMailReceivedFilename.Length > 0) AppendLog(LogMailReceivedFilename, ms.ToArray());
        return ms.ToArray();
    }

    Email ToEmail(int i, int bodyLines = -1)
    {
        var e = NewEmail();
        e.Uidl = uidls[i];
        var m = Email.Parse(Fetch(i, bodyLines), out _);
        if (m == null) return e;
        // Without AutoUnwrapSecurity a signed or encrypted body stays as it came, its parts as attachments.
        if (!AutoUnwrapSecurity && m.Body is MimeKit.Cryptography.MultipartSigned or MimeKit.Cryptography.ApplicationPkcs7Mime) m.Body = new Multipart("mixed") { m.Body };
        e.Load(m);
        return e;
    }

    public Email FetchEmail(string uidl) => IndexOf(uidl) is var i and >= 0 ? ToEmail(i) : null;

    public bool FetchMime(string uidl, ByteData outData)
    {
        int i = IndexOf(uidl);
        if (i < 0) return false;
        outData.Data = Fetch(i);
        return true;
    }

    /// <summary>The mailbox's messages (whole, or headers with body lines) that SizeLimit, MaxCount and Filter let through; taken gets their indexes.</summary>
    EmailBundle All(int bodyLines, List<int> taken = null)
    {
        if (!Pop3Authenticate()) return null;
        var filter = Filter.Length > 0 ? new MailFilter(Filter) : null;
        var sizes = SizeLimit > 0 ? pop.GetMessageSizes() : null;
        var b = new EmailBundle { ClassName = "EmailBundle" };
        for (int i = 0; i < pop.Count && (MaxCount <= 0 || b.Emails.Count < MaxCount); i++)
        {
            if (PercentDone(100 * i / pop.Count)) return Fail<EmailBundle>("aborted by the caller");
            if (sizes != null && sizes[i] > SizeLimit) continue;
            var e = ToEmail(i, bodyLines);
            if (filter?.Matches(e) == false) continue;
            b.Emails.Add(e);
            taken?.Add(i);
        }
        return b;
    }

    public EmailBundle GetAllHeaders(int numBodyLines) => All(Math.Max(0, numBodyLines));
    public EmailBundle CopyMail() => All(-1);

    public EmailBundle TransferMail()
    {
        var taken = new List<int>();
        var b = All(-1, taken);
        if (b == null) return null;
        foreach (var i in taken) pop.DeleteMessage(i);
        Pop3EndSession();
        return b;
    }

    public bool DeleteByUidl(string uidl) => IndexOf(uidl) >= 0 && Delete(new[] { uidl });
    public bool DeleteMultiple(StringArray uidlArray) => Delete(uidlArray.Items);
}
