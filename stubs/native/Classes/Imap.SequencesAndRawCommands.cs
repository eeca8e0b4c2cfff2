// Stand-in for the native library cyviLin-9_5_0: Imap's further calls, on MailKit's ImapClient:
// messages by sequence number (fetch, headers, chunks, copy), the flags, size and attachments of a
// fetched email (kept beside the Email from the server's FLAGS, RFC822.SIZE and BODYSTRUCTURE; the
// attachments are fetched part by part when AutoDownloadAttachments left them on the server),
// appending with flags or a date, raw commands (written under MailKit with a tag of their own) with
// the last command and response, CAPABILITY, QUOTA, the session log and TLS results.
using JArr = System.Text.Json.Nodes.JsonArray;
using JNode = System.Text.Json.Nodes.JsonNode;
using JObj = System.Text.Json.Nodes.JsonObject;
using System.Text.RegularExpressions;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;

namespace Native.Classes;

public partial class Imap
{
    int rawTag;

    public bool PeekMode { get; set; }
    public bool AutoDownloadAttachments { get; set; } = true;
    public string SearchCharset { get; set; } = "UTF-8";
    public string AuthMethod { get; set; } = "LOGIN";
    public string AuthzId { get; set; } = "";
    public string Domain { get; set; } = "";
    public bool KeepSessionLog { get => log.Keep; set => log.Keep = value; }
    public string SessionLog => log.Text;
    public string LastCommand => log.LastCommand;
    public string LastResponse => log.LastResponse;
    public string LastIntermediateResponse => log.LastIntermediate;
    public string LastResponseCode => log.LastCode;
    public string LastAppendedMime { get; private set; } = "";
    public bool SslServerCertVerified => tls.Verified;

    public void ClearSessionLog() => log.Clear();
    public Cert GetSslServerCert() => tls.ToCert() ?? Fail<Cert>("no TLS connection to the IMAP server was made");

    public bool CheckConnection()
    {
        if (!IsConnected()) return false;
        try { client.NoOp(); }
        catch (Exception e) when (e is IOException or ImapProtocolException) { Disconnect(); return Fail("the connection is lost: " + e.Message); }
        return true;
    }

    // ---- what the server said of a fetched email ----

    sealed class Info
    {
        public string Mailbox;
        public uint UidValidity;
        public UniqueId Uid;
        public MessageFlags Flags;
        public HashSet<string> Keywords;
        public int Size;
        public List<BodyPartBasic> Attachments;
        public bool Downloaded;
    }

    static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Email, Info> infos = new();

    Info InfoOf(Email email) => infos.TryGetValue(email, out var i) ? i : Fail<Info>("the email was not fetched from an IMAP server");

    /// <summary>What the server said of the email, when it came from the selected mailbox (its UID names another message elsewhere).</summary>
    Info Here(Email email) => Selected() && InfoOf(email) is { } i
        ? i.Mailbox == folder.FullName && i.UidValidity == folder.UidValidity ? i : Fail<Info>("the email was fetched from " + i.Mailbox + ", not from the selected mailbox " + folder.FullName)
        : null;

    /// <summary>A body as BODYSTRUCTURE shows it, each part fetched but the attachments.</summary>
    MimeEntity Part(UniqueId uid, BodyPart p)
    {
        if (p is not BodyPartMultipart mp) return p is BodyPartBasic { IsAttachment: true } ? null : folder.GetBodyPart(uid, p);
        Multipart m = mp.ContentType.MediaSubtype.ToLowerInvariant() switch { "related" => new MultipartRelated(), "alternative" => new MultipartAlternative(), var sub => new Multipart(sub) };
        foreach (var c in mp.BodyParts)
            if (Part(uid, c) is { } e) m.Add(e);
        return m;
    }

    /// <summary>True, with its part, when the email's attachment was left on the server.</summary>
    static bool OnServer(Email email, int i, out BodyPartBasic part)
    {
        part = infos.TryGetValue(email, out var info) && !info.Downloaded && i >= 0 && i < info.Attachments.Count ? info.Attachments[i] : null;
        return part != null;
    }

    /// <summary>The decoded attachment: from the email, or fetched from the server.</summary>
    byte[] Attachment(Email email, int i)
    {
        if (!OnServer(email, i, out var part))
        {
            var d = new ByteData();
            return email.GetAttachmentData(i, d) ? d.Data : Fail<byte[]>(email.LastErrorText);
        }
        if (Here(email) is not { } info) return null;
        using var ms = new MemoryStream();
        ((MimePart)folder.GetBodyPart(info.Uid, part)).Content.DecodeTo(ms);
        return ms.ToArray();
    }

    public int GetMailSize(Email email) => infos.TryGetValue(email, out var i) ? i.Size : email.Size;
    public int GetMailNumAttach(Email email) => infos.TryGetValue(email, out var i) ? i.Attachments.Count : email.NumAttachments;
    public string GetMailAttachFilename(Email email, int attachIndex) =>
        OnServer(email, attachIndex, out var p) ? p.FileName ?? "" : email.GetAttachmentFilename(attachIndex) ?? Fail<string>(email.LastErrorText);

    // Left on the server, an attachment's size is estimated from its encoded size (Base64: 57 bytes a 78-byte line).
    public int GetMailAttachSize(Email email, int attachIndex) =>
        OnServer(email, attachIndex, out var p) ? (int)(p.ContentTransferEncoding?.Equals("base64", StringComparison.OrdinalIgnoreCase) == true ? p.Octets * 57 / 78 : p.Octets)
            : email.GetAttachmentSize(attachIndex);

    public int GetMailFlag(Email email, string flagName) => InfoOf(email) is not { } i ? -1
        : (SystemFlags.TryGetValue(flagName ?? "", out var f) ? i.Flags.HasFlag(f) : i.Keywords.Contains(flagName ?? "")) ? 1 : 0;

    public bool RefetchMailFlags(Email email)
    {
        if (Here(email) is not { } info) return false;
        var s = folder.Fetch(new[] { info.Uid }, MessageSummaryItems.Flags).FirstOrDefault();
        if (s == null) return Fail("no message with UID " + info.Uid.Id + " in " + folder.FullName);
        (info.Flags, info.Keywords) = (s.Flags ?? MessageFlags.None, new(s.Keywords, StringComparer.OrdinalIgnoreCase));
        return true;
    }

    public bool SetMailFlag(Email email, string flagName, int value) =>
        Here(email) is { } info && Store(new[] { info.Uid }, flagName, value) && RefetchMailFlags(email);

    public bool StoreFlags(int msgId, bool bUid, string flagNames, int value) => Selected() && Store(Uids(new[] { (uint)msgId }, bUid), flagNames, value);

    // ---- by sequence number ----

    public Email FetchSingleHeader(int msgId, bool bUid) => Single(msgId, bUid, true);
    public string FetchSingleHeaderAsMime(int msgId, bool bUID) => Single(msgId, bUID, true)?.GetMime();

    public bool FetchSingleAsMimeSb(int msgId, bool bUid, StringBuilder sbMime)
    {
        var mime = FetchSingleAsMime(msgId, bUid);
        sbMime.Text.Append(mime);
        return mime != null;
    }

    /// <summary>The sequence numbers start..start+count-1 that the selected mailbox holds.</summary>
    MessageSet Sequence(int start, int count)
    {
        var set = new MessageSet { ClassName = "MessageSet" };
        for (int i = Math.Max(1, start); i < start + count && i <= folder.Count; i++) set.Ids.Add((uint)i);
        return set;
    }

    public EmailBundle FetchSequence(int startSeqNum, int numMessages) => Selected() ? FetchBundle(Sequence(startSeqNum, numMessages)) : null;
    public EmailBundle FetchSequenceHeaders(int startSeqNum, int numMessages) => Selected() ? FetchHeaders(Sequence(startSeqNum, numMessages)) : null;
    public StringArray FetchSequenceAsMime(int startSeqNum, int numMessages) => Selected() ? FetchBundleAsMime(Sequence(startSeqNum, numMessages)) : null;
    public bool CopySequence(int startSeqNum, int count, string copyToMailbox) => Selected() && CopyMultiple(Sequence(startSeqNum, count), copyToMailbox);

    /// <summary>The messages of a sequence range one by one; the sequence numbers go into fetchedSet or failedSet.</summary>
    public EmailBundle FetchChunk(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet)
    {
        if (!Selected()) return null;
        var seq = Sequence(startSeqNum, count).Ids.ToList();
        var uids = Uids(seq, false);
        var b = new EmailBundle { ClassName = "EmailBundle" };
        for (int i = 0; i < seq.Count; i++)
        {
            if (PercentDone(100 * i / seq.Count)) return Fail<EmailBundle>("aborted by the caller");
            try
            {
                b.Emails.Add(Get(i < uids.Count ? uids[i] : UniqueId.Invalid, false));
                fetchedSet?.Ids.Add(seq[i]);
            }
            catch (Exception e) when (e is MessageNotFoundException or ImapCommandException or ArgumentException) { failedSet?.Ids.Add(seq[i]); }
        }
        return b;
    }

    // ---- appending ----

    public bool AppendMimeWithDateStr(string mailbox, string mimeText, string internalDateStr) =>
        MimeKit.Utils.DateUtils.TryParse(internalDateStr ?? "", out var date) ? AppendMimeAs(mailbox, mimeText, AppendFlags, date) : Fail("not a date: " + internalDateStr);

    public bool AppendMimeWithFlags(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft) =>
        AppendMimeAs(mailbox, mimeText, (seen ? MessageFlags.Seen : 0) | (flagged ? MessageFlags.Flagged : 0) | (answered ? MessageFlags.Answered : 0) | (draft ? MessageFlags.Draft : 0), null);

    public bool AppendMimeWithFlagsSb(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft) =>
        AppendMimeWithFlags(mailbox, sbMime.Text.ToString(), seen, flagged, answered, draft);

    // ---- raw commands ----

    /// <summary>
    /// A command written under MailKit (while it waits for its next one) with a tag of its own, and
    /// the server's lines up to the tagged status, literals included. Before the data of each
    /// synchronizing literal {n} in the command the server's "+" is awaited.
    /// </summary>
    string Raw(byte[] command)
    {
        if (!IsConnected()) return Fail<string>("not connected to an IMAP server");
        var tag = "R" + ++rawTag + " ";
        var parts = Regex.Split(Latin1.GetString(command), @"(?<=\{\d+\}\r\n)");
        // The line end is added; one the caller gave is dropped, except as the last bytes of a literal.
        if (parts.Length == 1) parts[0] = parts[0].TrimEnd('\r', '\n');
        var reply = new System.Text.StringBuilder();
        for (int i = 0; i < parts.Length; i++)
        {
            Write(raw, Latin1.GetBytes((i == 0 ? tag : "") + parts[i] + (i == parts.Length - 1 ? "\r\n" : "")), log);
            if (i == parts.Length - 1) break;
            var cont = ReadLine(raw, log);
            reply.Append(cont);
            if (!cont.StartsWith('+')) return reply.ToString();
        }
        for (string line = ""; !line.StartsWith(tag);)
        {
            reply.Append(line = ReadLine(raw, log));
            if (Regex.Match(line, @"\{(\d+)\}\r?\n$") is { Success: true } m) reply.Append(ReadBytes(raw, int.Parse(m.Groups[1].Value), log));
        }
        return reply.ToString();
    }

    static readonly System.Text.Encoding Utf8 = System.Text.Encoding.UTF8;

    public string SendRawCommand(string cmd) => Raw(Utf8.GetBytes(cmd ?? "")) is { } r ? Utf8.GetString(Latin1.GetBytes(r)) : null;
    public bool SendRawCommandB(string cmd, ByteData outData) => Raw(Utf8.GetBytes(cmd ?? "")) is { } r && (outData.Data = Latin1.GetBytes(r)) != null;
    public bool SendRawCommandC(byte[] cmd, ByteData outData) => Raw(cmd ?? Array.Empty<byte>()) is { } r && (outData.Data = Latin1.GetBytes(r)) != null;

    public string Capability() => SendRawCommand("CAPABILITY");

    public bool HasCapability(string name, string capabilityResponse) =>
        Regex.Matches(capabilityResponse ?? "", @"^\* CAPABILITY (.*?)\r?$|\[CAPABILITY ([^\]]*)\]", RegexOptions.Multiline)
            .SelectMany(m => (m.Groups[1].Value + m.Groups[2].Value).Split(' ', StringSplitOptions.RemoveEmptyEntries)).Contains(name, StringComparer.OrdinalIgnoreCase);

    // ---- quota (RFC 2087), answered as JSON ----

    static string Quote(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

    /// <summary>The strings and atoms of a response line, quoted strings unquoted.</summary>
    static List<string> Atoms(string line) =>
        Regex.Matches(line, @"""(?:[^""\\]|\\.)*""|[^\s()]+").Select(m => m.Value.StartsWith('"') ? Regex.Replace(m.Value[1..^1], @"\\(.)", "$1") : m.Value).ToList();

    /// <summary>The untagged lines of the reply to a command that ended OK, as atoms; null with the server's words otherwise.</summary>
    List<List<string>> Untagged(string command)
    {
        var r = SendRawCommand(command);
        if (r == null) return null;
        var lines = r.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToList();
        if (lines[^1].Split(' ').ElementAtOrDefault(1) != "OK") return Fail<List<List<string>>>("the IMAP server answered " + command.Split(' ')[0] + " with: " + lines[^1]);
        return lines.Where(l => l.StartsWith("* ")).Select(l => Atoms(l[2..])).ToList();
    }

    /// <summary>The resources of the QUOTA lines ("QUOTA root (resource usage limit ...)").</summary>
    static JArr Quotas(List<List<string>> lines) => new(lines.Where(a => a[0].Equals("QUOTA", StringComparison.OrdinalIgnoreCase)).SelectMany(q =>
        Enumerable.Range(0, (q.Count - 2) / 3).Select(i => (JNode)new JObj
        {
            ["quotaRoot"] = q[1], ["resource"] = q[3 * i + 2], ["usage"] = long.Parse(q[3 * i + 3]), ["limit"] = long.Parse(q[3 * i + 4]),
        })).ToArray());

    public string GetQuota(string quotaRoot) =>
        Untagged("GETQUOTA " + Quote(quotaRoot)) is { } u ? new JObj { ["quotaRoot"] = quotaRoot, ["quotas"] = Quotas(u) }.ToJsonString() : null;

    public string GetQuotaRoot(string mailboxName) => Untagged("GETQUOTAROOT " + Quote(mailboxName)) is { } u
        ? new JObj
        {
            ["mailbox"] = mailboxName,
            ["quotaRoots"] = new JArr(u.Where(a => a[0].Equals("QUOTAROOT", StringComparison.OrdinalIgnoreCase)).SelectMany(a => a.Skip(2)).Select(r => (JNode)r).ToArray()),
            ["quotas"] = Quotas(u),
        }.ToJsonString()
        : null;

    public bool SetQuota(string quotaRoot, string resource, int quota) => Untagged("SETQUOTA " + Quote(quotaRoot) + " (" + resource + " " + quota + ")") != null;
}
