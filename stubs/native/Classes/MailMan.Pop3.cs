// Stand-in for the native library cyviLin-9_5_0: MailMan's further POP3 calls, on MailKit's
// Pop3Client and, for what it has no call for (TOP with body lines, LIST of a session with
// deletions, raw commands), on POP3 lines written on the same stream: by message number, headers
// with body lines, sizes, several at once, NOOP/RSET, ending without QUIT, the mailbox as XML, the
// session log and TLS results, and the Filter, MaxCount and SizeLimit that CopyMail, TransferMail
// and GetAllHeaders honour.
using System.Text.RegularExpressions;
using System.Xml.Linq;
using J = System.Text.Json.Nodes;
using MailKit.Net.Pop3;

namespace Native.Classes;

public partial class MailMan
{
    readonly LineLog popLog = new();
    TlsResult popTls = new();
    Stream popRaw;
    Renci.SshNet.ForwardedPortLocal popFwd;

    public bool UseApop { get; set; }
    public bool Pop3SPA { get; set; }
    public int MaxCount { get; set; }
    public int SizeLimit { get; set; }
    public string Filter { get; set; } = "";
    public bool AutoUnwrapSecurity { get; set; } = true;
    public string LogMailReceivedFilename { get; set; } = "";
    public int Pop3SessionId { get; private set; }
    public string Pop3SessionLog => popLog.Text;
    public bool Pop3SslServerCertVerified => popTls.Verified;

    public string PopPasswordBase64
    {
        get => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(PopPassword));
        set => PopPassword = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value ?? ""));
    }

    public void ClearPop3SessionLog() => popLog.Clear();
    public Cert GetPop3SslServerCert() => popTls.ToCert() ?? Fail<Cert>("no TLS connection to the POP3 server was made");

    protected override void CloseConnections()
    {
        CloseSmtpConnection();
        Pop3EndSession();
    }

    static void AppendLog(string path, byte[] mime)
    {
        using var f = File.Open(path, FileMode.Append);
        f.Write(mime);
        if (!mime.AsSpan().EndsWith("\r\n"u8)) f.Write("\r\n"u8);
    }

    public bool Pop3EndSessionNoQuit()
    {
        if (IsPop3Connected) pop.Disconnect(false);
        pop?.Dispose();
        (pop, popRaw) = (null, null);
        Unforward(ref popFwd);
        return true;
    }

    public bool Pop3Noop()
    {
        if (!Pop3Authenticate()) return false;
        pop.NoOp();
        return true;
    }

    public bool Pop3Reset()
    {
        if (!Pop3Authenticate()) return false;
        pop.Reset();
        return true;
    }

    /// <summary>A POP3 command written under MailKit; the reply, multi-line ones up to the lone dot.</summary>
    string PopRaw(string command, System.Text.Encoding enc = null)
    {
        enc ??= Latin1;
        Write(popRaw, enc.GetBytes(command + "\r\n"), popLog);
        var words = command.ToUpperInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        bool multi = words.Length > 0 && (words[0] is "RETR" or "TOP" or "CAPA" || (words.Length == 1 && words[0] is "LIST" or "UIDL"));
        var reply = new System.Text.StringBuilder(ReadLine(popRaw, popLog));
        if (multi && reply.ToString().StartsWith("+OK"))
            for (string l; (l = ReadLine(popRaw, popLog)).TrimEnd() != ".";) reply.Append(l);
        return enc.GetString(Latin1.GetBytes(reply.ToString()));
    }

    public string Pop3SendRawCommand(string command, string charset) => Pop3Connect() ? PopRaw(command ?? "", Codec.Charset(charset)) : null;

    string PopOk(string command)
    {
        var r = PopRaw(command);
        return r.StartsWith("+OK") ? r[(r.IndexOf('\n') + 1)..] : throw new IOException("the POP3 server refused " + command + ": " + r.Trim());
    }

    /// <summary>The header of message i and the first lines of its body (TOP), dots unstuffed.</summary>
    byte[] Top(int i, int lines) => Latin1.GetBytes(Regex.Replace(PopOk("TOP " + (i + 1) + " " + lines), @"(?m)^\.\.", "."));

    /// <summary>Message number and size of each message not deleted in this session (LIST).</summary>
    List<(int Num, int Size)> List() =>
        PopOk("LIST").Split('\n').Select(l => l.Trim().Split(' ')).Where(p => p.Length == 2).Select(p => (int.Parse(p[0]), int.Parse(p[1]))).ToList();

    [MinusOneOnFailure] public int CheckMail() => Pop3Authenticate() ? pop.GetMessageCount() : -1;
    public uint GetMailboxSize() => Pop3Authenticate() ? (uint)List().Sum(m => (long)m.Size) : 0;
    [MinusOneOnFailure] public int GetSizeByUidl(string uidl) => IndexOf(uidl) is var i and >= 0 ? pop.GetMessageSize(i) : -1;

    public string GetMailboxInfoXml()
    {
        if (!Pop3Authenticate()) return null;
        var list = List();
        return new XElement("mailbox", new XAttribute("count", list.Count), new XAttribute("size", list.Sum(m => (long)m.Size)),
            list.Select(m => new XElement("email", new XAttribute("msgnum", m.Num), new XAttribute("uidl", uidls[m.Num - 1]), new XAttribute("size", m.Size)))).ToString();
    }

    /// <summary>The index of a message number (1 for the first message), or -1 with the reason.</summary>
    int IndexOfMsgnum(int msgnum)
    {
        if (!Pop3Authenticate()) return -1;
        if (msgnum >= 1 && msgnum <= pop.Count) return msgnum - 1;
        Fail("no message number " + msgnum + " (the mailbox holds " + pop.Count + ")");
        return -1;
    }

    public Email FetchByMsgnum(int msgnum) => IndexOfMsgnum(msgnum) is var i and >= 0 ? ToEmail(i) : null;
    public Email FetchSingleHeader(int numBodyLines, int messageNumber) => IndexOfMsgnum(messageNumber) is var i and >= 0 ? ToEmail(i, Math.Max(0, numBodyLines)) : null;
    public Email FetchSingleHeaderByUidl(int numBodyLines, string uidl) => IndexOf(uidl) is var i and >= 0 ? ToEmail(i, Math.Max(0, numBodyLines)) : null;
    public Email GetFullEmail(Email email) => FetchEmail(email.Uidl);

    public bool FetchMimeByMsgnum(int msgnum, ByteData outData)
    {
        int i = IndexOfMsgnum(msgnum);
        if (i < 0) return false;
        outData.Data = Fetch(i);
        return true;
    }

    /// <summary>The emails with the UIDLs that are on the server, in the order asked.</summary>
    EmailBundle Some(StringArray uidlArray, int bodyLines)
    {
        if (!Pop3Authenticate()) return null;
        var b = new EmailBundle { ClassName = "EmailBundle" };
        foreach (var i in uidlArray.Items.Select(u => uidls.IndexOf(u)).Where(i => i >= 0)) b.Emails.Add(ToEmail(i, bodyLines));
        return b;
    }

    public EmailBundle FetchMultiple(StringArray uidlArray) => Some(uidlArray, -1);
    public EmailBundle FetchMultipleHeaders(StringArray uidlArray, int numBodyLines) => Some(uidlArray, Math.Max(0, numBodyLines));

    public EmailBundle GetHeaders(int numBodyLines, int fromIndex, int toIndex)
    {
        if (!Pop3Authenticate()) return null;
        var b = new EmailBundle { ClassName = "EmailBundle" };
        for (int i = Math.Max(0, fromIndex); i <= Math.Min(toIndex, pop.Count - 1); i++) b.Emails.Add(ToEmail(i, Math.Max(0, numBodyLines)));
        return b;
    }

    StringArray Mimes(StringArray uidlArray, bool delete)
    {
        if (!Pop3Authenticate()) return null;
        var found = uidlArray.Items.Select(u => uidls.IndexOf(u)).Where(i => i >= 0).ToList();
        var a = Strings(found.Select(i => System.Text.Encoding.UTF8.GetString(Fetch(i))));
        if (!delete) return a;
        foreach (var i in found) pop.DeleteMessage(i);
        Pop3EndSession();
        return a;
    }

    public StringArray FetchMultipleMime(StringArray uidlArray) => Mimes(uidlArray, false);
    public StringArray TransferMultipleMime(StringArray uidlArray) => Mimes(uidlArray, true);

    bool Delete(IEnumerable<string> uidl)
    {
        if (!Pop3Authenticate()) return false;
        foreach (var i in uidl.Select(u => uidls.IndexOf(u)).Where(i => i >= 0)) pop.DeleteMessage(i);
        if (ImmediateDelete) Pop3EndSession();
        return true;
    }

    public bool DeleteEmail(Email email) => DeleteByUidl(email.Uidl);
    public bool DeleteBundle(EmailBundle emailBundle) => Delete(emailBundle.Emails.Select(e => e.Uidl));

    public bool DeleteByMsgnum(int msgnum)
    {
        int i = IndexOfMsgnum(msgnum);
        if (i < 0) return false;
        pop.DeleteMessage(i);
        if (ImmediateDelete) Pop3EndSession();
        return true;
    }

    /// <summary>What the last calls learnt: the SMTP status, recipients taken and refused, and the POP3 session.</summary>
    public JsonObject LastJsonData() => new()
    {
        Obj = new J.JsonObject
        {
            ["smtp"] = new J.JsonObject
            {
                ["status"] = LastSmtpStatus, ["failReason"] = SmtpFailReason,
                ["sentTo"] = new J.JsonArray(sentTo.Select(s => (J.JsonNode)s).ToArray()),
                ["badAddrs"] = new J.JsonArray(badAddrs.Select(s => (J.JsonNode)s).ToArray()),
            },
            ["pop3"] = new J.JsonObject { ["sessionId"] = Pop3SessionId, ["connected"] = IsPop3Connected, ["count"] = IsPop3Connected ? pop.Count : 0 },
        },
    };

    /// <summary>
    /// The Filter expression: terms "field op value" joined by and/or (and binds first), with not and
    /// parentheses. A field is subject, from, to, cc, body or a header's name; op is = or != (the
    /// whole value, any case), contains, or like (* and ? wildcards, any case); values may be quoted.
    /// </summary>
    sealed class MailFilter
    {
        readonly List<string> tokens;
        int pos;
        Email e;

        public MailFilter(string expr)
        {
            tokens = Regex.Matches(expr, @"""(?:[^""\\]|\\.)*""|'[^']*'|!=|[()=]|[^\s()=!]+").Select(m => m.Value).ToList();
            Matches(new Email());
        }

        public bool Matches(Email email)
        {
            (e, pos) = (email, 0);
            bool r = Or();
            return pos == tokens.Count ? r : throw new FormatException("the filter goes on after \"" + tokens[pos - 1] + "\"");
        }

        string Next() => pos < tokens.Count ? tokens[pos++] : throw new FormatException("the filter ends too early");
        bool Is(string word) => pos < tokens.Count && tokens[pos].Equals(word, StringComparison.OrdinalIgnoreCase) && ++pos > 0;

        bool Or()
        {
            bool r = And();
            while (Is("or")) r = And() | r;
            return r;
        }

        bool And()
        {
            bool r = Not();
            while (Is("and")) r = Not() & r;
            return r;
        }

        bool Not()
        {
            if (Is("not")) return !Not();
            if (!Is("(")) return Term();
            bool r = Or();
            return Is(")") ? r : throw new FormatException("a ( of the filter is not closed");
        }

        bool Term()
        {
            string field = Next().ToLowerInvariant(), op = Next().ToLowerInvariant(), value = Next();
            if (value.Length > 1 && value[0] is '"' or '\'') value = Regex.Unescape(value[1..^1]);
            var have = field switch
            {
                "subject" => e.Subject, "from" => e.From, "to" => e.Msg.To.ToString(), "cc" => e.Msg.Cc.ToString(),
                "body" => e.PlainBody + "\n" + e.HtmlBody, _ => e.Msg.Headers[field] ?? "",
            };
            return op switch
            {
                "=" => have.Equals(value, StringComparison.OrdinalIgnoreCase),
                "!=" => !have.Equals(value, StringComparison.OrdinalIgnoreCase),
                "contains" => have.Contains(value, StringComparison.OrdinalIgnoreCase),
                "like" => Regex.IsMatch(have, "^" + Regex.Escape(value).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline),
                _ => throw new FormatException("the filter has no operator " + op + " (=, !=, contains, like)"),
            };
        }
    }
}
