// Stand-in for the native library cyviLin-9_5_0: MailMan's further SMTP calls, on MailKit's
// SmtpClient: raw commands, NOOP and RSET, DSN (MailKit's hooks for ENVID, NOTIFY and RET),
// refused recipients (kept, or failing the mail with AllOrNone), bundles and distribution lists,
// checking recipients (MAIL FROM, RCPT TO, RSET), the session log and TLS results, the certificate
// chain a signature carries, and MX lookup (a DNS query over UDP to the resolver that
// /etc/resolv.conf names).
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using MailKit;
using MailKit.Net.Smtp;
using MimeKit;

namespace Native.Classes;

public partial class MailMan
{
    readonly LineLog smtpLog = new();
    readonly List<string> sentTo = new();
    TlsResult smtpTls = new();
    Renci.SshNet.ForwardedPortLocal smtpFwd;

    public string SmtpAuthMethod { get; set; } = "";
    public string SmtpLoginDomain { get; set; } = "";
    public string OAuth2AccessToken { get; set; } = "";
    public string HeloHostname { get; set; } = "";
    public bool StartTLSifPossible { get; set; } = true;
    public bool AutoGenMessageId { get; set; } = true;
    public bool AutoSmtpRset { get; set; } = true;
    public bool AllOrNone { get; set; }
    public bool SendIndividual { get; set; } = true;
    public string DsnEnvid { get; set; } = "";
    public string DsnNotify { get; set; } = "";
    public string DsnRet { get; set; } = "";
    public string LogMailSentFilename { get; set; } = "";
    public bool EmbedCertChain { get; set; } = true;
    public bool IncludeRootCert { get; set; }
    public string SmtpSessionLog => smtpLog.Text;
    public bool SmtpSslServerCertVerified => smtpTls.Verified;
    // No call of this class puts mail in a send queue, so no queue file is ever named.
    public string LastSendQFilename => "";

    /// <summary>MailKit's SMTP client with the Dsn* settings, recipients that may be refused, and raw commands.</summary>
    sealed class Smtp(MailMan owner, LineLog log) : SmtpClient(log)
    {
        public readonly List<string> Accepted = new(), Refused = new();

        protected override string GetEnvelopeId(MimeMessage message) => owner.DsnEnvid.Length > 0 ? owner.DsnEnvid : null;

        protected override DeliveryStatusNotification? GetDeliveryStatusNotifications(MimeMessage message, MailboxAddress mailbox) =>
            owner.DsnNotify.Length == 0 ? null
                : owner.DsnNotify.Split(',').Aggregate(default(DeliveryStatusNotification), (n, s) => n | Enum.Parse<DeliveryStatusNotification>(s.Trim(), true));

        protected override void OnRecipientAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response) => Accepted.Add(mailbox.Address);

        protected override void OnRecipientNotAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response)
        {
            Refused.Add(mailbox.Address);
            if (owner.AllOrNone) base.OnRecipientNotAccepted(message, mailbox, response);
        }

        public SmtpResponse Raw(string command) => SendCommand(command);
    }

    void NewSend()
    {
        badAddrs.Clear();
        sentTo.Clear();
    }

    public void ClearBadEmailAddresses() => badAddrs.Clear();
    public void ClearSmtpSessionLog() => smtpLog.Clear();
    public StringArray GetSentToEmailAddrs() => Strings(sentTo);
    public Cert GetSmtpSslServerCert() => smtpTls.ToCert() ?? Fail<Cert>("no TLS connection to the SMTP server was made");

    static void AppendMime(string path, MimeMessage msg)
    {
        using var ms = new MemoryStream();
        msg.WriteTo(Email.Crlf, ms);
        AppendLog(path, ms.ToArray());
    }

    /// <summary>The envelope sender: the email's BounceAddress, else its Sender, else its From.</summary>
    MailboxAddress EnvelopeFrom(Email email, MimeMessage msg) =>
        email.BounceAddress.Length > 0 ? MailboxAddress.Parse(email.BounceAddress) : msg.Sender ?? msg.From.Mailboxes.FirstOrDefault();

    public bool SmtpNoop()
    {
        if (!SmtpConnect()) return false;
        smtp.NoOp();
        return true;
    }

    public bool SmtpReset()
    {
        if (!SmtpConnect()) return false;
        var r = smtp.Raw("RSET");
        LastSmtpStatus = (int)r.StatusCode;
        return r.StatusCode == SmtpStatusCode.Ok || Fail("the SMTP server refused RSET: " + r.Response);
    }

    /// <summary>The server's reply to one command (Base64-encoded first when asked), its lines with their status code.</summary>
    public string SmtpSendRawCommand(string command, string charset, bool bEncodeBase64)
    {
        if (!SmtpConnect()) return null;
        command ??= "";
        if (bEncodeBase64) command = Convert.ToBase64String(Codec.Charset(charset).GetBytes(command));
        var r = smtp.Raw(command);
        LastSmtpStatus = (int)r.StatusCode;
        var lines = r.Response.Split('\n');
        return string.Concat(lines.Select((l, i) => LastSmtpStatus + (i < lines.Length - 1 ? "-" : " ") + l + "\r\n"));
    }

    public bool IsSmtpDsnCapable() => SmtpConnect() && smtp.Capabilities.HasFlag(SmtpCapabilities.Dsn);

    /// <summary>Asks the server about each recipient (MAIL FROM, RCPT TO, then RSET); those it refuses go into badAddrs.</summary>
    public bool VerifyRecips(Email email, StringArray badAddrs)
    {
        var msg = email.Build();
        var from = EnvelopeFrom(email, msg);
        if (from == null) return Fail("the email has no From address");
        if (!SmtpAuthenticate()) return false;
        var r = smtp.Raw("MAIL FROM:<" + from.Address + ">");
        if (r.StatusCode != SmtpStatusCode.Ok) return Fail("the SMTP server refused the sender " + from.Address + ": " + r.Response);
        foreach (var m in msg.To.Mailboxes.Concat(msg.Cc.Mailboxes).Concat(msg.Bcc.Mailboxes))
            if ((int)smtp.Raw("RCPT TO:<" + m.Address + ">").StatusCode >= 400) badAddrs.Items.Add(m.Address);
        smtp.Raw("RSET");
        return true;
    }

    public bool SendBundle(EmailBundle bundle)
    {
        NewSend();
        bool ok = true;
        foreach (var e in bundle.Emails) ok &= SendOne(e);
        return ok;
    }

    /// <summary>Sends to the addresses of a list: one transaction each with SendIndividual, else one for all.</summary>
    bool SendToList(IEnumerable<string> addrs, Func<IEnumerable<MailboxAddress>, bool> send)
    {
        NewSend();
        var to = addrs.Select(a => a.Trim()).Where(a => a.Length > 0 && !a.StartsWith('#')).Select(MailboxAddress.Parse).ToList();
        if (to.Count == 0) return Fail("the distribution list is empty");
        if (!SendIndividual) return send(to);
        bool ok = true;
        foreach (var a in to) ok &= send(new[] { a });
        return ok;
    }

    public bool SendToDistributionList(Email emailObj, StringArray recipientList) => SendToList(recipientList.Items, to => SendOne(emailObj, to));

    public bool SendMimeToList(string fromAddr, string distListFilename, string mimeSource)
    {
        if (!File.Exists(distListFilename)) return Fail("file not found: " + distListFilename);
        var msg = Email.Parse(System.Text.Encoding.UTF8.GetBytes(mimeSource ?? ""), out var why);
        return msg == null ? Fail(why) : SendToList(File.ReadAllLines(distListFilename), to => Send(msg, MailboxAddress.Parse(fromAddr), to));
    }

    /// <summary>
    /// The certificates a signature carries besides the signer's: its chain with EmbedCertChain, the
    /// self-signed root only with IncludeRootCert. Issuers come from the known certificates (PFX
    /// sources, the vault), the trusted roots and the system's roots.
    /// </summary>
    internal List<X509Certificate2> SigningChain(X509Certificate2 cert)
    {
        if (!EmbedCertChain || cert == null) return new();
        var certs = Cert.Of(cert, KnownCerts).Chain().Skip(1).ToList();
        if (!IncludeRootCert) certs.RemoveAll(Pki.SelfSigned);
        return certs;
    }

    // ---- MX lookup ----

    public string MxLookup(string emailAddress) => MxLookupAll(emailAddress)?.Items.FirstOrDefault();

    /// <summary>The mail hosts of the address's domain, lowest preference first (the domain itself when it has no MX record).</summary>
    public StringArray MxLookupAll(string emailAddress)
    {
        var domain = (emailAddress ?? "")[((emailAddress ?? "").LastIndexOf('@') + 1)..].Trim().TrimEnd('.');
        if (domain.Length == 0 || domain.Any(c => char.IsWhiteSpace(c) || c is '<' or '>')) return Fail<StringArray>("no domain in the email address " + emailAddress);
        var ns = File.Exists("/etc/resolv.conf")
            ? File.ReadLines("/etc/resolv.conf").Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).FirstOrDefault(p => p.Length > 1 && p[0] == "nameserver")?[1]
            : null;
        if (ns == null || !IPAddress.TryParse(ns, out var server)) return Fail<StringArray>("no name server is named in /etc/resolv.conf");
        var hosts = QueryMx(new System.Globalization.IdnMapping().GetAscii(domain), new IPEndPoint(server, 53), ConnectTimeout * 1000);
        if (hosts == null) return Fail<StringArray>("the domain " + domain + " does not exist");
        return Strings(hosts.Count > 0 ? hosts : new List<string> { domain });
    }

    /// <summary>An MX query (RFC 1035) over UDP: the exchanges by preference, or null when the domain does not exist.</summary>
    static List<string> QueryMx(string domain, IPEndPoint server, int timeoutMs)
    {
        var q = new List<byte>();
        q.AddRange(BitConverter.GetBytes((ushort)Random.Shared.Next(65536)));
        q.AddRange(new byte[] { 1, 0, 0, 1, 0, 0, 0, 0, 0, 0 });
        foreach (var label in domain.Split('.'))
        {
            q.Add((byte)label.Length);
            q.AddRange(System.Text.Encoding.ASCII.GetBytes(label));
        }
        q.AddRange(new byte[] { 0, 0, 15, 0, 1 });
        using var udp = new UdpClient(server.AddressFamily);
        udp.Client.ReceiveTimeout = timeoutMs > 0 ? timeoutMs : 30000;
        udp.Send(q.ToArray(), q.Count, server);
        IPEndPoint from = null;
        byte[] r;
        do r = udp.Receive(ref from); while (r.Length < 12 || r[0] != q[0] || r[1] != q[1]);
        int rcode = r[3] & 15, pos = 12;
        if (rcode == 3) return null;
        if (rcode != 0) throw new IOException("the name server answered with error " + rcode);
        for (int i = 0; i < (r[4] << 8 | r[5]); i++) { Name(r, ref pos); pos += 4; }
        var mx = new List<(int Pref, string Host)>();
        for (int i = 0; i < (r[6] << 8 | r[7]); i++)
        {
            Name(r, ref pos);
            int type = r[pos] << 8 | r[pos + 1], len = r[pos + 8] << 8 | r[pos + 9], at = pos + 12;
            if (type == 15) mx.Add((r[pos + 10] << 8 | r[pos + 11], Name(r, ref at)));
            pos += 10 + len;
        }
        return mx.OrderBy(m => m.Pref).Select(m => m.Host).ToList();
    }

    /// <summary>A domain name at pos (labels and compression pointers); pos moves past it.</summary>
    static string Name(byte[] r, ref int pos)
    {
        var labels = new List<string>();
        int p = pos, hops = 0;
        bool jumped = false;
        while (r[p] != 0)
        {
            if ((r[p] & 0xC0) == 0xC0)
            {
                if (!jumped) pos = p + 2;
                if (++hops > 64) throw new IOException("a looping name in the DNS answer");
                (jumped, p) = (true, (r[p] & 0x3F) << 8 | r[p + 1]);
                continue;
            }
            labels.Add(System.Text.Encoding.ASCII.GetString(r, p + 1, r[p]));
            p += r[p] + 1;
        }
        if (!jumped) pos = p + 1;
        return string.Join(".", labels);
    }
}
