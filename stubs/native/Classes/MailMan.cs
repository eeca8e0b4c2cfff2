// Stand-in for the native library cyviLin-9_5_0: MailMan, which sends mail over SMTP and reads a
// POP3 mailbox with MailKit, and renders an Email to MIME.
using MailKit;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Native.Classes;

public partial class MailMan : NObj
{
    SmtpClient smtp;
    Pop3Client pop;
    List<string> uidls = new();
    readonly List<string> badAddrs = new();
    readonly List<System.Security.Cryptography.X509Certificates.X509Certificate2> decryptCerts = new();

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
    public int ConnectTimeout { get; set; } = 30;
    public bool OpaqueSigning { get; set; }
    public int LastSmtpStatus { get; private set; }
    public string SmtpFailReason { get; private set; } = "";
    public bool IsSmtpConnected => smtp?.IsConnected == true;
    public bool IsPop3Connected => pop?.IsConnected == true;

    static SecureSocketOptions Tls(bool ssl, bool starttls) => ssl ? SecureSocketOptions.SslOnConnect : starttls ? SecureSocketOptions.StartTls : SecureSocketOptions.None;

    // ---- SMTP ----

    public bool SmtpConnect()
    {
        if (IsSmtpConnected) return true;
        if (string.IsNullOrEmpty(SmtpHost)) return Fail("SmtpHost is not set");
        smtp = new SmtpClient { Timeout = ConnectTimeout * 1000 };
        smtp.Connect(SmtpHost, SmtpPort, Tls(SmtpSsl, StartTLS));
        return true;
    }

    public bool SmtpAuthenticate()
    {
        if (!SmtpConnect()) return false;
        if (SmtpUsername.Length > 0 && !smtp.IsAuthenticated) smtp.Authenticate(SmtpUsername, SmtpPassword);
        return true;
    }

    public bool OpenSmtpConnection() => SmtpAuthenticate();
    public bool VerifySmtpConnection() { try { return SmtpConnect(); } finally { CloseSmtpConnection(); } }
    public bool VerifySmtpLogin() { try { return SmtpAuthenticate(); } finally { CloseSmtpConnection(); } }

    public bool CloseSmtpConnection()
    {
        if (IsSmtpConnected) smtp.Disconnect(true);
        smtp = null;
        return true;
    }

    bool Send(MimeMessage msg, MailboxAddress from, IEnumerable<MailboxAddress> to)
    {
        badAddrs.Clear();
        var rcpts = to.ToList();
        if (rcpts.Count == 0) return Fail("the email has no recipients");
        if (!SmtpAuthenticate()) return false;
        try
        {
            var resp = smtp.Send(msg, from, rcpts);
            LastSmtpStatus = 250;
            return true;
        }
        catch (SmtpCommandException e)
        {
            LastSmtpStatus = (int)e.StatusCode;
            SmtpFailReason = e.ErrorCode.ToString();
            if (e.Mailbox != null) badAddrs.Add(e.Mailbox.Address);
            if (!smtp.IsConnected) smtp = null;
            return Fail("the SMTP server refused the mail (" + (int)e.StatusCode + "): " + e.Message);
        }
    }

    public bool SendEmail(Email email)
    {
        var msg = email.Build();
        var from = msg.Sender ?? msg.From.Mailboxes.FirstOrDefault();
        if (from == null) return Fail("the email has no From address");
        return Send(RenderMessage(email), from, msg.To.Mailboxes.Concat(msg.Cc.Mailboxes).Concat(msg.Bcc.Mailboxes));
    }

    public bool SendMimeBytes(string fromAddr, string recipients, byte[] mimeSource)
    {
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

    public StringArray GetBadEmailAddrs()
    {
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(badAddrs);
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
        pop = new Pop3Client { Timeout = ConnectTimeout * 1000 };
        pop.Connect(MailHost, MailPort, Tls(PopSsl, Pop3Stls));
        return true;
    }

    public bool Pop3Authenticate()
    {
        if (!Pop3Connect()) return false;
        if (!pop.IsAuthenticated)
        {
            // USER/PASS, as the library does by default: a refused login is then tried once only.
            pop.AuthenticationMechanisms.Clear();
            try { pop.Authenticate(PopUsername, PopPassword); }
            catch (AuthenticationException e)
            {
                pop.Disconnect(false);
                pop = null;
                return Fail("the POP3 server refused the login: " + e.Message);
            }
            uidls = pop.GetMessageUids().ToList();
        }
        return true;
    }

    public bool Pop3BeginSession() => Pop3Authenticate();
    public bool VerifyPopConnection() { try { return Pop3Connect(); } finally { Pop3EndSession(); } }
    public bool VerifyPopLogin() { try { return Pop3Authenticate(); } finally { Pop3EndSession(); } }

    public bool Pop3EndSession()
    {
        if (IsPop3Connected) pop.Disconnect(true);
        pop = null;
        return true;
    }

    public int GetMailboxCount() => Pop3Authenticate() ? pop.Count : -1;

    public StringArray GetUidls()
    {
        if (!Pop3Authenticate()) return null;
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(uidls);
        return a;
    }

    int IndexOf(string uidl)
    {
        if (!Pop3Authenticate()) return -1;
        int i = uidls.IndexOf(uidl);
        if (i < 0) Fail("no message with UIDL " + uidl + " is on the POP3 server");
        return i;
    }

    byte[] Fetch(int i, bool headersOnly)
    {
        using var s = pop.GetStream(i, headersOnly);
        using var ms = new MemoryStream();
        s.CopyTo(ms);
        return ms.ToArray();
    }

    Email ToEmail(int i, bool headersOnly)
    {
        var e = new Email { ClassName = "Email", Uidl = uidls[i] };
        e.DecryptCerts.AddRange(decryptCerts);
        e.LoadBytes(Fetch(i, headersOnly));
        return e;
    }

    public Email FetchEmail(string uidl) => IndexOf(uidl) is var i and >= 0 ? ToEmail(i, false) : null;

    public bool FetchMime(string uidl, ByteData outData)
    {
        int i = IndexOf(uidl);
        if (i < 0) return false;
        outData.Data = Fetch(i, false);
        return true;
    }

    EmailBundle All(bool headersOnly)
    {
        if (!Pop3Authenticate()) return null;
        var b = new EmailBundle { ClassName = "EmailBundle" };
        for (int i = 0; i < pop.Count; i++)
        {
            if (PercentDone(100 * i / pop.Count)) return Fail<EmailBundle>("aborted by the caller");
            b.Emails.Add(ToEmail(i, headersOnly));
        }
        return b;
    }

    public EmailBundle GetAllHeaders(int numBodyLines) => All(true);
    public EmailBundle CopyMail() => All(false);

    public EmailBundle TransferMail()
    {
        var b = All(false);
        if (b == null) return null;
        for (int i = 0; i < b.Emails.Count; i++) pop.DeleteMessage(i);
        Pop3EndSession();
        return b;
    }

    public bool DeleteByUidl(string uidl)
    {
        int i = IndexOf(uidl);
        if (i < 0) return false;
        pop.DeleteMessage(i);
        if (ImmediateDelete) Pop3EndSession();
        return true;
    }

    public bool DeleteMultiple(StringArray uidlArray)
    {
        if (!Pop3Authenticate()) return false;
        foreach (var u in uidlArray.Items)
            if (uidls.IndexOf(u) is var i and >= 0) pop.DeleteMessage(i);
        if (ImmediateDelete) Pop3EndSession();
        return true;
    }

    // ---- S/MIME: certificates that open received mail ----
    public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword) { decryptCerts.AddRange(Mime.LoadPfx(pfxBytes, pfxPassword)); return true; }
    public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword) =>
        File.Exists(pfxFilePath) ? AddPfxSourceData(File.ReadAllBytes(pfxFilePath), pfxPassword) : Fail("file not found: " + pfxFilePath);
    public bool SetDecryptCert(Cert cert) { decryptCerts.Add(cert.X509); return true; }
    public bool SetDecryptCert2(Cert cert, PrivateKey privateKey) { decryptCerts.Add(Mime.WithKey(cert, privateKey)); return true; }
}
