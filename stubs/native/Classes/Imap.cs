// Stand-in for the native library cyviLin-9_5_0: Imap, an IMAP client on MailKit: log in, list,
// create and select mailboxes, append, search, fetch mail and headers, flags, copy/move, expunge.
// The way to the server, TLS and the session log come from MailSession; Imap.SequencesAndRawCommands.cs holds the
// further calls (sequence numbers, flags and attachments of fetched emails, quota, raw commands).
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;

namespace Native.Classes;

public partial class Imap : MailSession
{
    ImapClient client;
    IMailFolder folder;
    readonly LineLog log = new() { Keep = false, Tagged = true };
    TlsResult tls = new();
    Stream raw;
    Renci.SshNet.ForwardedPortLocal fwd;
    uint seenUidNext;
    CancellationTokenSource idleStop;
    Thread idleThread;
    readonly System.Collections.Concurrent.ConcurrentQueue<string> idleEvents = new();

    public int Port { get; set; } = 143;
    public bool Ssl { get; set; }
    public bool StartTls { get; set; }
    public bool AppendSeen { get; set; }
    public int AppendUid { get; private set; }
    public string ConnectedToHost { get; private set; } = "";
    public string LoggedInUser { get; private set; } = "";
    public string SelectedMailbox => folder?.FullName ?? "";
    public int NumMessages => folder?.Count ?? 0;
    public int UidNext => (int)(folder?.UidNext?.Id ?? 0);
    public int UidValidity => (int)(folder?.UidValidity ?? 0);
    public string SeparatorChar => client?.PersonalNamespaces.FirstOrDefault()?.DirectorySeparator.ToString() ?? "/";

    public bool IsConnected() => client?.IsConnected == true;
    public bool IsLoggedIn() => client?.IsAuthenticated == true;

    public bool Connect(string domainName)
    {
        Disconnect();
        tls = new TlsResult();
        client = new ImapClient(log);
        try { raw = Open(client, domainName, Port, Ssl, StartTls, "S1 ", "STARTTLS", tls, log, ref fwd); }
        catch
        {
            Disconnect();
            throw;
        }
        ConnectedToHost = domainName;
        return true;
    }

    public bool Login(string login, string password)
    {
        if (!IsConnected()) return Fail("not connected to an IMAP server");
        try
        {
            // AuthMethod LOGIN (or none) is the LOGIN command; others are SASL mechanisms (the password is the token for XOAUTH2).
            if (AuthMethod.Length > 0 && !AuthMethod.Equals("LOGIN", StringComparison.OrdinalIgnoreCase))
                client.Authenticate(Sasl(AuthMethod, login, password, Domain, AuthzId));
            else
            {
                // A refused login is then tried once only.
                client.AuthenticationMechanisms.Clear();
                client.Authenticate(login, password);
            }
        }
        catch (AuthenticationException e) { return Fail("the IMAP server refused the login: " + e.Message); }
        LoggedInUser = login;
        return true;
    }

    public bool Logout()
    {
        if (IsConnected()) client.Disconnect(true);
        folder = null;
        LoggedInUser = "";
        return true;
    }

    public bool Disconnect()
    {
        if (IsConnected()) client.Disconnect(false);
        client?.Dispose();
        (client, folder, raw) = (null, null, null);
        Unforward(ref fwd);
        return true;
    }

    protected override void CloseConnections() => Disconnect();

    bool Ready()
    {
        if (!IsLoggedIn()) return Fail("not logged in to an IMAP server");
        return true;
    }

    bool Selected() => Ready() && (folder != null || Fail("no mailbox is selected"));

    IMailFolder Folder(string name) => name.Equals("INBOX", StringComparison.OrdinalIgnoreCase) ? client.Inbox : client.GetFolder(name);

    public Mailboxes ListMailboxes(string reference, string wildcardedMailbox) => List(reference, wildcardedMailbox, false);
    public Mailboxes ListSubscribed(string reference, string wildcardedMailbox) => List(reference, wildcardedMailbox, true);

    Mailboxes List(string reference, string wildcardedMailbox, bool subscribedOnly)
    {
        if (!Ready()) return null;
        var pattern = (reference ?? "") + (string.IsNullOrEmpty(wildcardedMailbox) ? "*" : wildcardedMailbox);
        var sep = client.PersonalNamespaces[0].DirectorySeparator;
        var re = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(pattern)
            .Replace("\\*", ".*").Replace("%", "[^" + System.Text.RegularExpressions.Regex.Escape(sep.ToString()) + "]*") + "$");
        var result = new Mailboxes { ClassName = "Mailboxes" };
        var all = client.GetFolders(client.PersonalNamespaces[0], subscribedOnly).ToList();
        if (!subscribedOnly && !all.Any(f => f.FullName.Equals("INBOX", StringComparison.OrdinalIgnoreCase))) all.Insert(0, client.Inbox);
        foreach (var f in all.Where(f => re.IsMatch(f.FullName)))
            result.Boxes.Add((f.FullName, Enum.GetValues<FolderAttributes>().Where(a => a is not (FolderAttributes.None or FolderAttributes.Inbox) && f.Attributes.HasFlag(a))
                .Select(a => "\\" + a).ToList()));
        return result;
    }

    public bool CreateMailbox(string mailbox)
    {
        if (!Ready()) return false;
        var parent = client.GetFolder(client.PersonalNamespaces[0]);
        foreach (var name in mailbox.Split(client.PersonalNamespaces[0].DirectorySeparator))
        {
            var existing = parent.GetSubfolders().FirstOrDefault(f => f.Name == name);
            parent = existing ?? parent.Create(name, true);
        }
        return true;
    }

    public bool DeleteMailbox(string mailbox)
    {
        if (!Ready()) return false;
        Folder(mailbox).Delete();
        return true;
    }

    public bool RenameMailbox(string fromMailbox, string toMailbox)
    {
        if (!Ready()) return false;
        var sep = client.PersonalNamespaces[0].DirectorySeparator;
        int cut = toMailbox.LastIndexOf(sep);
        var parent = cut < 0 ? client.GetFolder(client.PersonalNamespaces[0]) : Folder(toMailbox[..cut]);
        Folder(fromMailbox).Rename(parent, toMailbox[(cut + 1)..]);
        return true;
    }

    public bool Subscribe(string mailbox) { if (!Ready()) return false; Folder(mailbox).Subscribe(); return true; }
    public bool Unsubscribe(string mailbox) { if (!Ready()) return false; Folder(mailbox).Unsubscribe(); return true; }

    /// <summary>The mailbox's STATUS counts as an XML element.</summary>
    public string GetMailboxStatus(string mailbox)
    {
        if (!Ready()) return null;
        var f = Folder(mailbox);
        f.Status(StatusItems.Count | StatusItems.Recent | StatusItems.UidNext | StatusItems.UidValidity | StatusItems.Unread);
        return new System.Xml.Linq.XElement("status", new System.Xml.Linq.XAttribute("messages", f.Count), new System.Xml.Linq.XAttribute("recent", f.Recent),
            new System.Xml.Linq.XAttribute("uidnext", f.UidNext?.Id ?? 0), new System.Xml.Linq.XAttribute("uidvalidity", f.UidValidity),
            new System.Xml.Linq.XAttribute("unseen", f.Unread)).ToString();
    }

    bool Open(string mailbox, FolderAccess access)
    {
        if (!Ready()) return false;
        var f = Folder(mailbox);
        try { f.Open(access); }
        catch (FolderNotFoundException) { return Fail("no mailbox named " + mailbox); }
        folder = f;
        seenUidNext = f.UidNext?.Id ?? 1;
        return true;
    }

    public bool SelectMailbox(string mailbox) => Open(mailbox, FolderAccess.ReadWrite);
    public bool ExamineMailbox(string mailbox) => Open(mailbox, FolderAccess.ReadOnly);

    bool Append(string mailbox, MimeMessage msg, MessageFlags flags, DateTimeOffset? date = null)
    {
        if (!Ready()) return false;
        var uid = Folder(mailbox).Append(new AppendRequest(msg, flags) { InternalDate = date });
        AppendUid = (int)(uid?.Id ?? 0);
        using var ms = new MemoryStream();
        msg.WriteTo(Email.Crlf, ms);
        LastAppendedMime = System.Text.Encoding.UTF8.GetString(ms.ToArray());
        return true;
    }

    MessageFlags AppendFlags => AppendSeen ? MessageFlags.Seen : MessageFlags.None;

    public bool AppendMail(string mailbox, Email email) => Append(mailbox, email.Build(), AppendFlags);
    public bool AppendMime(string mailbox, string mimeText) => AppendMimeAs(mailbox, mimeText, AppendFlags, null);

    bool AppendMimeAs(string mailbox, string mimeText, MessageFlags flags, DateTimeOffset? date)
    {
        var m = Email.Parse(System.Text.Encoding.UTF8.GetBytes(mimeText ?? ""), out var why);
        return m == null ? Fail(why) : Append(mailbox, m, flags, date);
    }

    /// <summary>The UIDs of a set of sequence numbers or UIDs in the selected mailbox.</summary>
    IList<UniqueId> Uids(IEnumerable<uint> ids, bool areUids)
    {
        if (areUids) return ids.Select(i => new UniqueId(i)).ToList();
        var idx = ids.Select(i => (int)i - 1).ToList();
        return idx.Count == 0 ? new List<UniqueId>() : folder.Fetch(idx, MessageSummaryItems.UniqueId).OrderBy(s => s.Index).Select(s => s.UniqueId).ToList();
    }

    public MessageSet Search(string criteria, bool bUid)
    {
        if (!Selected()) return null;
        var query = string.IsNullOrWhiteSpace(criteria) ? "ALL" : criteria;
        if (SearchCharset.Length > 0 && !query.TrimStart().StartsWith("CHARSET ", StringComparison.OrdinalIgnoreCase)) query = "CHARSET " + SearchCharset + " " + query;
        var uids = ((ImapFolder)folder).Search(query).UniqueIds;
        var set = new MessageSet { ClassName = "MessageSet", HasUids = bUid };
        if (bUid) foreach (var u in uids) set.Ids.Add(u.Id);
        else if (uids.Count > 0) foreach (var s in folder.Fetch(uids, MessageSummaryItems.UniqueId)) set.Ids.Add((uint)s.Index + 1);
        return set;
    }

    public MessageSet GetAllUids() => Search("ALL", true);

    Email Get(UniqueId uid, bool headersOnly)
    {
        var s = folder.Fetch(new[] { uid }, MessageSummaryItems.UniqueId | MessageSummaryItems.Flags | MessageSummaryItems.Size
            | MessageSummaryItems.BodyStructure | MessageSummaryItems.Headers).FirstOrDefault() ?? throw new MessageNotFoundException("no message with UID " + uid.Id);
        var e = NewEmail();
        e.ImapUid = (int)uid.Id;
        // Without AutoDownloadAttachments the body comes part by part, attachments left on the server
        // (a signed or encrypted body always comes whole).
        bool whole = !headersOnly && (AutoDownloadAttachments || s.Body.ContentType.IsMimeType("multipart", "signed") || s.Body.ContentType.MimeType.EndsWith("pkcs7-mime", StringComparison.OrdinalIgnoreCase));
        if (whole) e.Load(folder.GetMessage(uid));
        else
        {
            using var ms = new MemoryStream();
            s.Headers.WriteTo(ms);
            ms.Write("\r\n"u8);
            var m = Email.Parse(ms.ToArray(), out _) ?? new MimeMessage(s.Headers);
            if (!headersOnly) m.Body = Part(uid, s.Body) ?? new TextPart("plain");
            e.Load(m);
        }
        var flags = s.Flags ?? MessageFlags.None;
        if (!headersOnly && !PeekMode && folder.Access == FolderAccess.ReadWrite && !flags.HasFlag(MessageFlags.Seen))
        {
            folder.AddFlags(uid, MessageFlags.Seen, true);
            flags |= MessageFlags.Seen;
        }
        infos.AddOrUpdate(e, new Info
        {
            Mailbox = folder.FullName, UidValidity = folder.UidValidity, Uid = uid, Flags = flags,
            Keywords = new(s.Keywords, StringComparer.OrdinalIgnoreCase), Size = (int)(s.Size ?? 0), Attachments = s.Attachments.ToList(), Downloaded = whole,
        });
        return e;
    }

    Email Single(int msgId, bool bUid, bool headersOnly)
    {
        if (!Selected()) return null;
        var uid = msgId > 0 && (bUid || msgId <= folder.Count) ? Uids(new[] { (uint)msgId }, bUid).FirstOrDefault() : default;
        if (!uid.IsValid) return Fail<Email>("no message " + msgId + " in " + folder.FullName);
        try { return Get(uid, headersOnly); }
        catch (MessageNotFoundException) { return Fail<Email>("no message with UID " + msgId + " in " + folder.FullName); }
    }

    public Email FetchSingle(int msgId, bool bUid) => Single(msgId, bUid, false);

    public string FetchSingleAsMime(int msgId, bool bUid) => FetchSingle(msgId, bUid)?.GetMime();

    EmailBundle Bundle(MessageSet set, bool headersOnly)
    {
        if (!Selected()) return null;
        var b = new EmailBundle { ClassName = "EmailBundle" };
        var uids = Uids(set.Ids, set.HasUids);
        for (int i = 0; i < uids.Count; i++)
        {
            if (PercentDone(100 * i / uids.Count)) return Fail<EmailBundle>("aborted by the caller");
            b.Emails.Add(Get(uids[i], headersOnly));
        }
        return b;
    }

    public EmailBundle FetchBundle(MessageSet messageSet) => Bundle(messageSet, false);
    public EmailBundle FetchHeaders(MessageSet messageSet) => Bundle(messageSet, true);

    static readonly Dictionary<string, MessageFlags> SystemFlags = new(StringComparer.OrdinalIgnoreCase)
    {
        ["\\Seen"] = MessageFlags.Seen, ["\\Answered"] = MessageFlags.Answered, ["\\Flagged"] = MessageFlags.Flagged,
        ["\\Deleted"] = MessageFlags.Deleted, ["\\Draft"] = MessageFlags.Draft,
    };

    /// <summary>Sets or clears flags (system flags and keywords, separated by spaces) on messages.</summary>
    bool Store(IList<UniqueId> uids, string flagNames, int value)
    {
        if (uids.Count == 0) return true;
        var names = (flagNames ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var system = names.Where(SystemFlags.ContainsKey).Aggregate(MessageFlags.None, (f, n) => f | SystemFlags[n]);
        var req = new StoreFlagsRequest(value != 0 ? StoreAction.Add : StoreAction.Remove, system) { Silent = true };
        foreach (var k in names.Where(n => !SystemFlags.ContainsKey(n))) req.Keywords.Add(k);
        folder.Store(uids, req);
        return true;
    }

    public bool SetFlag(int msgId, bool bUid, string flagName, int value) => StoreFlags(msgId, bUid, flagName, value);
    public bool SetFlags(MessageSet messageSet, string flagName, int value) => Selected() && Store(Uids(messageSet.Ids, messageSet.HasUids), flagName, value);

    public string FetchFlags(int msgId, bool bUid)
    {
        if (!Selected()) return null;
        var s = folder.Fetch(Uids(new[] { (uint)msgId }, bUid), MessageSummaryItems.Flags).FirstOrDefault();
        if (s == null) return Fail<string>("no message " + msgId);
        var flags = SystemFlags.Where(kv => s.Flags?.HasFlag(kv.Value) == true).Select(kv => kv.Key).Concat(s.Keywords);
        return string.Join(" ", flags);
    }

    public bool CopyMultiple(MessageSet messageSet, string copyToMailbox)
    {
        if (!Selected()) return false;
        folder.CopyTo(Uids(messageSet.Ids, messageSet.HasUids), Folder(copyToMailbox));
        return true;
    }

    public bool Copy(int msgId, bool bUid, string copyToMailbox)
    {
        if (!Selected()) return false;
        folder.CopyTo(Uids(new[] { (uint)msgId }, bUid), Folder(copyToMailbox));
        return true;
    }

    public bool MoveMessages(MessageSet messageSet, string destFolder)
    {
        if (!Selected()) return false;
        folder.MoveTo(Uids(messageSet.Ids, messageSet.HasUids), Folder(destFolder));
        return true;
    }

    public bool Expunge()
    {
        if (!Selected()) return false;
        folder.Expunge();
        return true;
    }

    public bool ExpungeAndClose()
    {
        if (!Expunge()) return false;
        folder.Close(true);
        folder = null;
        return true;
    }

    public bool CloseMailbox(string mailbox)
    {
        if (!Selected()) return false;
        folder.Close();
        folder = null;
        return true;
    }

    public bool FetchAttachmentBytes(Email email, int attachIndex, ByteData outData) => Attachment(email, attachIndex) is { } d && (outData.Data = d) != null;
    public bool FetchAttachmentBd(Email email, int attachIndex, BinData binData) => Attachment(email, attachIndex) is { } d && (binData.Data = d) != null;
    public string FetchAttachmentString(Email email, int attachIndex, string charset) => Attachment(email, attachIndex) is { } d ? Codec.Charset(charset).GetString(d) : null;

    public bool FetchAttachmentSb(Email email, int attachmentIndex, string charset, StringBuilder sb)
    {
        var text = FetchAttachmentString(email, attachmentIndex, charset);
        sb.Text.Append(text);
        return text != null;
    }

    public bool FetchAttachment(Email email, int attachIndex, string saveToPath)
    {
        var data = Attachment(email, attachIndex);
        if (data == null) return false;
        File.WriteAllBytes(Directory.Exists(saveToPath) ? Path.Combine(saveToPath, GetMailAttachFilename(email, attachIndex)) : saveToPath, data);
        return true;
    }

    public StringArray FetchBundleAsMime(MessageSet messageSet)
    {
        var b = Bundle(messageSet, false);
        if (b == null) return null;
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(b.Emails.Select(e => e.GetMime()));
        return a;
    }

    public bool Noop()
    {
        if (!Ready()) return false;
        client.NoOp();
        return true;
    }

    /// <summary>The UIDs that arrived in the selected mailbox since it was selected or last checked.</summary>
    public MessageSet CheckForNewEmail()
    {
        if (!Selected()) return null;
        client.NoOp();
        var set = new MessageSet { ClassName = "MessageSet", HasUids = true };
        foreach (var u in folder.Search(MailKit.Search.SearchQuery.Uids(new UniqueIdRange(new UniqueId(seenUidNext), UniqueId.MaxValue))))
            if (u.Id >= seenUidNext) set.Ids.Add(u.Id);
        if (set.Ids.Count > 0) seenUidNext = set.Ids.Max + 1;
        return set;
    }

    void OnCount(object sender, EventArgs e) => idleEvents.Enqueue("<exists>" + folder.Count + "</exists>");
    void OnExpunge(object sender, MessageEventArgs e) => idleEvents.Enqueue("<expunge>" + (e.Index + 1) + "</expunge>");

    /// <summary>Starts IDLE on the selected mailbox; the server's news is collected until IdleDone.</summary>
    public bool IdleStart()
    {
        if (!Selected()) return false;
        if (!client.Capabilities.HasFlag(ImapCapabilities.Idle)) return Fail("the IMAP server does not support IDLE");
        if (idleThread != null) return Fail("IDLE is already started");
        idleEvents.Clear();
        folder.CountChanged += OnCount;
        folder.MessageExpunged += OnExpunge;
        idleStop = new CancellationTokenSource();
        var token = idleStop.Token;
        idleThread = new Thread(() => { try { client.Idle(token); } catch (OperationCanceledException) { } }) { IsBackground = true };
        idleThread.Start();
        return true;
    }

    /// <summary>Waits up to timeoutMs for news during IDLE and returns it as XML (an empty <idle/> when none came).</summary>
    public string IdleCheck(int timeoutMs)
    {
        if (idleThread == null) return Fail<string>("IDLE is not started");
        var until = System.DateTime.UtcNow.AddMilliseconds(Math.Max(0, timeoutMs));
        while (idleEvents.IsEmpty && System.DateTime.UtcNow < until && !AbortCheck()) Thread.Sleep(20);
        var news = new List<string>();
        while (idleEvents.TryDequeue(out var ev)) news.Add(ev);
        return "<idle>" + string.Concat(news) + "</idle>";
    }

    public bool IdleDone()
    {
        if (idleThread == null) return Fail("IDLE is not started");
        idleStop.Cancel();
        idleThread.Join();
        idleThread = null;
        folder.CountChanged -= OnCount;
        folder.MessageExpunged -= OnExpunge;
        return true;
    }
}
