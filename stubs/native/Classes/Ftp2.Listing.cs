// Stand-in for the native library cyviLin-9_5_0: Ftp2's listings and remote file facts, handed on to
// FluentFTP: the current folder's entries by index (name, size, dates, permissions, owner, group,
// links), sizes and dates by name (SIZE, MDTM) and setting them, the listing as text, XML or NLST
// XML, and the raw commands (Quote, SendCommand, Feat, Stat, Syst, Site, Noop, TYPE, MODE Z).
using System.Globalization;
using System.Xml.Linq;
using FluentFTP;

namespace Native.Classes;

public partial class Ftp2
{
    public bool PreferNlst { get; set; }
    public bool AllowMlsd { get; set; } = true;

    FtpListOption ListOptions => PreferNlst ? FtpListOption.ForceNameList | FtpListOption.SizeModify : AllowMlsd ? FtpListOption.Auto : FtpListOption.ForceList;

    /// <summary>Runs a listing with DirListingCharset for its text (and in MODE S while MODE Z is on).</summary>
    T Listed<T>(Func<T> f)
    {
        var enc = C.Encoding;
        if (DirListingCharset != "") C.Encoding = Codec.Charset(DirListingCharset);
        if (modeZ) C.Execute("MODE S");
        try { return Run(f); }
        finally
        {
            C.Encoding = enc;
            if (modeZ) C.Execute("MODE Z");
        }
    }

    /// <summary>The entries of a remote folder ("" for the current one).</summary>
    FtpListItem[] List(string dir) => Listed(() => C.GetListing(dir, ListOptions));

    FtpListItem[] Listing() => listing ??= List("").Where(i => Like(i.Name, All(ListPattern))).ToArray();

    static string All(string pattern) => string.IsNullOrEmpty(pattern) ? "*" : pattern;

    public void ClearDirCache() => listing = null;

    /// <summary>Whether name matches one of the ';'-separated wildcard patterns (* and ?), in any case.</summary>
    static bool Like(string name, string patterns) => TreeSync.Matches(name ?? "", patterns ?? "");

    /// <summary>"dir/*.txt" as ("dir", "*.txt"); a path without wildcards is a folder, all of it.</summary>
    static (string dir, string pattern) SplitPattern(string p)
    {
        p ??= "";
        int slash = p.LastIndexOf('/');
        string last = p[(slash + 1)..];
        return last.IndexOfAny(new[] { '*', '?' }) < 0 ? (p, "*") : (slash < 0 ? "" : slash == 0 ? "/" : p[..slash], last);
    }

    // FTP reports one time, the last modification: listings to the minute (to the day for old files),
    // MDTM to the second. It stands for the creation and last-access times too, which FTP does not report.
    System.DateTime? Mdtm(string path)
    {
        var t = Run(() => C.GetModifiedTime(path));
        return t == System.DateTime.MinValue ? null : System.DateTime.SpecifyKind(t, DateTimeKind.Utc);
    }

    System.DateTime Stamp(FtpListItem i) => (i.Type == FtpObjectType.File ? Mdtm(i.FullName) : null) ?? System.DateTime.SpecifyKind(i.Modified, DateTimeKind.Utc);
    System.DateTime Created(FtpListItem i) => i.Created != System.DateTime.MinValue ? System.DateTime.SpecifyKind(i.Created, DateTimeKind.Utc) : Stamp(i);
    System.DateTime Stamp(string path) => Mdtm(path) ?? throw new IOException("no modification time for " + path + ": " + LastReply);

    static DateTime Dt(System.DateTime utc) => new() { Utc = utc };
    static string Rfc822(System.DateTime utc) => Dt(utc).GetAsRfc822(false);

    public DateTime GetLastModDt(int index) => Dt(Stamp(Entry(index)));
    public DateTime GetCreateDt(int index) => Dt(Created(Entry(index)));
    public DateTime GetLastAccessDt(int index) => GetLastModDt(index);
    public string GetLastModifiedTimeStr(int index) => Rfc822(Stamp(Entry(index)));
    public string GetCreateTimeStr(int index) => Rfc822(Created(Entry(index)));
    public string GetLastAccessTimeStr(int index) => GetLastModifiedTimeStr(index);
    public DateTime GetLastModDtByName(string filename) => Dt(Stamp(filename));
    public DateTime GetCreateDtByName(string filename) => GetLastModDtByName(filename);
    public DateTime GetLastAccessDtByName(string filename) => GetLastModDtByName(filename);
    public string GetLastModifiedTimeByNameStr(string filename) => Rfc822(Stamp(filename));
    public string GetCreateTimeByNameStr(string filename) => GetLastModifiedTimeByNameStr(filename);
    public string GetLastAccessTimeByNameStr(string filename) => GetLastModifiedTimeByNameStr(filename);

    public bool SetRemoteFileDt(DateTime dt, string remoteFilename) => Change(() => C.SetModifiedTime(remoteFilename, dt.Utc));

    /// <summary>The time as RFC 822 or an ISO 8601 timestamp.</summary>
    public bool SetRemoteFileDateTimeStr(string dateTimeStr, string remoteFilename)
    {
        var dt = new DateTime();
        return dt.SetFromRfc822(dateTimeStr) || dt.SetFromTimestamp(dateTimeStr) ? SetRemoteFileDt(dt, remoteFilename) : Fail("not a date/time: " + dateTimeStr);
    }

    public string GetSizeStr(int index) => Entry(index).Size.ToString(CultureInfo.InvariantCulture);

    public long GetSizeByName64(string filename)
    {
        long n = Run(() => C.GetFileSize(filename, -1));
        if (n < 0) Fail("no size for " + filename + ": " + LastReply);
        return n;
    }

    public int GetSizeByName(string filename) => (int)GetSizeByName64(filename);
    public string GetSizeStrByName(string filename) => GetSizeByName64(filename) is var n and >= 0 ? n.ToString(CultureInfo.InvariantCulture) : null;

    public string GetPermissions(int index) => Entry(index).RawPermissions ?? "";
    /// <summary>"mlsd" for a machine listing's facts, "unix" for the rwx letters of a LIST line.</summary>
    public string GetPermType(int index) => C.Config.ListingParser == FtpParser.Machine ? "mlsd" : string.IsNullOrEmpty(Entry(index).RawPermissions) ? "" : "unix";
    public string GetOwner(int index) => Entry(index).RawOwner ?? "";
    public string GetGroup(int index) => Entry(index).RawGroup ?? "";
    public bool GetIsSymbolicLink(int index) => Entry(index).Type == FtpObjectType.Link;

    /// <summary>The server's own LIST lines of the entries that match the pattern.</summary>
    public string GetTextDirListing(string pattern) => string.Concat(List("").Where(i => Like(i.Name, All(pattern))).Select(i => i.Input + "\r\n"));

    public string GetXmlDirListing(string pattern) => new XElement("remoteDir", List("").Where(i => Like(i.Name, All(pattern))).Select(i => Xml(i))).ToString();

    static XElement Xml(FtpListItem i, object inside = null) => new(i.Type == FtpObjectType.Directory ? "dir" : i.Type == FtpObjectType.Link ? "link" : "file",
        new XAttribute("name", i.Name), i.Type == FtpObjectType.Directory ? null : new XAttribute("size", i.Size),
        new XAttribute("lastModTime", i.Modified.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)),
        string.IsNullOrEmpty(i.RawPermissions) ? null : new XAttribute("permissions", i.RawPermissions), inside);

    public string NlstXml(string remoteDirPattern)
    {
        var (dir, pat) = SplitPattern(remoteDirPattern);
        var names = Listed(() => C.GetNameListing(dir)).Select(n => n[(n.LastIndexOf('/') + 1)..]).Where(n => Like(n, pat));
        return new XElement("nlst", names.Select(n => new XElement("e", n))).ToString();
    }

    // ---- raw commands ----
    static string Full(FtpReply r) => (string.IsNullOrEmpty(r.InfoMessages) ? "" : r.InfoMessages.TrimEnd('\n').Replace("\n", "\r\n") + "\r\n") + r.Code + " " + r.Message;

    FtpReply Exec(string cmd)
    {
        var r = Run(() => C.Execute(cmd));
        listing = null;
        return r;
    }

    /// <summary>Sends a command; the server's whole reply, whatever its code.</summary>
    public string SendCommand(string cmd) => Full(Exec(cmd));
    public bool Quote(string cmd) => Exec(cmd) is var r && r.Success || Fail(r.Code + " " + r.Message);
    public bool Site(string siteCommand) => Quote("SITE " + siteCommand);
    public bool Noop() => Quote("NOOP");
    public string Feat() => Full(Exec("FEAT"));
    public string Stat() => Full(Exec("STAT"));
    public string Syst() => Full(Exec("SYST"));
    public bool CheckConnection() => IsConnected && Run(() => C.Execute("NOOP")).Success;

    bool SetType(string code, FtpDataType t)
    {
        Command("TYPE " + code);
        C.Status.CurrentDataType = dataType = t;
        return true;
    }

    /// <summary>Later transfers go in ASCII: uploads with CRLF line ends, downloads with CrlfMode's.</summary>
    public bool SetTypeAscii() => SetType("A", FtpDataType.ASCII);
    public bool SetTypeBinary() => SetType("I", FtpDataType.Binary);

    public bool HasModeZ => IsConnected && Full(C.Execute("FEAT")).Contains("MODE Z", StringComparison.OrdinalIgnoreCase);

    /// <summary>MODE Z: once the server takes it, file data goes deflated (zlib) both ways.</summary>
    public bool SetModeZ()
    {
        var r = Exec("MODE Z");
        if (!r.Success) return Fail("MODE Z refused: " + r.Code + " " + r.Message);
        modeZ = true;
        return true;
    }
}
