// Stand-in for the native library cyviLin-9_5_0: SFtp's file attributes by path or open handle —
// permissions, numeric owner and group, access and modify times (as CkDateTime or as strings, which
// read in UTC or local time by UtcMode), set through SSH.NET's SetAttributes — and RealPath. SFTP
// version 3, the one SSH.NET speaks, carries no create time and names owners only by number.
using System.Globalization;
using Renci.SshNet.Sftp;

namespace Native.Classes;

public partial class SFtp
{
    /// <summary>Time strings read and set in UTC when true, else in local time.</summary>
    public bool UtcMode { get; set; }

    const string NoCreateTime = "the server's SFTP version 3 attributes carry no create time";

    /// <summary>Reads the attributes, changes them and sends back what changed (SETSTAT).</summary>
    bool SetAttrs(string pathOrHandle, bool isHandle, Action<SftpFileAttributes> change)
    {
        var p = PathOf(pathOrHandle, isHandle);
        var a = C.GetAttributes(p);
        change(a);
        Log("setstat " + p);
        C.SetAttributes(p, a);
        return true;
    }

    static void CopyTimes(SftpFileAttributes a, string localFile)
    {
        a.LastWriteTimeUtc = File.GetLastWriteTimeUtc(localFile);
        a.LastAccessTimeUtc = File.GetLastAccessTimeUtc(localFile);
    }

    /// <summary>"YYYYMMDDHHMMSS" or an RFC 822 date such as "Thu, 16 Dec 2004 21:06:10"; without a zone it is UTC or local by UtcMode.</summary>
    System.DateTime ParseTime(string s)
    {
        var style = (UtcMode ? DateTimeStyles.AssumeUniversal : DateTimeStyles.AssumeLocal) | DateTimeStyles.AdjustToUniversal;
        s = s?.Trim() ?? "";
        if (System.DateTime.TryParseExact(s, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, style, out var t) ||
            System.DateTime.TryParse(s, CultureInfo.InvariantCulture, style, out t))
            return t;
        throw new FormatException("not a date/time (YYYYMMDDHHMMSS or \"Thu, 16 Dec 2004 21:06:10\"): " + s);
    }

    static int Id(string s) =>
        int.TryParse(s, out var n) ? n : throw new ArgumentException("SFTP version 3 names owners and groups by number only; \"" + s + "\" is not a number");

    public int GetFilePermissions(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => SFtpFile.Mode(Attrs(pathOrHandle, bIsHandle, bFollowLinks));
    public string GetFileOwner(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => Attrs(pathOrHandle, bIsHandle, bFollowLinks).UserId.ToString(CultureInfo.InvariantCulture);
    public string GetFileGroup(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => Attrs(pathOrHandle, bIsHandle, bFollowLinks).GroupId.ToString(CultureInfo.InvariantCulture);
    public string GetFileSizeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => Attrs(pathOrHandle, bIsHandle, bFollowLinks).Size.ToString(CultureInfo.InvariantCulture);
    public DateTime GetFileLastAccessDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => new() { Utc = Attrs(pathOrHandle, bIsHandle, bFollowLinks).LastAccessTimeUtc };
    public string GetFileLastAccessStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => SFtpFile.TimeStr(Attrs(pathOrHandle, bIsHandle, bFollowLinks).LastAccessTimeUtc, UtcMode);
    public string GetFileLastModifiedStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => SFtpFile.TimeStr(Attrs(pathOrHandle, bIsHandle, bFollowLinks).LastWriteTimeUtc, UtcMode);

    /// <summary>The file's create time: left unset (not a valid date), since the server gives none.</summary>
    public DateTime GetFileCreateDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
    {
        Attrs(pathOrHandle, bIsHandle, bFollowLinks);
        return new DateTime();
    }

    public string GetFileCreateTimeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle)
    {
        Attrs(pathOrHandle, bIsHandle, bFollowLinks);
        return Fail<string>(NoCreateTime);
    }

    public bool SetPermissions(string pathOrHandle, bool isHandle, int permissions) => SetAttrs(pathOrHandle, isHandle, a => SFtpFile.SetMode(a, permissions));

    /// <summary>Sets the numeric owner and/or group; an empty one stays as it is.</summary>
    public bool SetOwnerAndGroup(string pathOrHandle, bool isHandle, string owner, string group) => SetAttrs(pathOrHandle, isHandle, a =>
    {
        if (!string.IsNullOrEmpty(owner)) a.UserId = Id(owner);
        if (!string.IsNullOrEmpty(group)) a.GroupId = Id(group);
    });

    public bool SetLastModifiedDt(string pathOrHandle, bool isHandle, DateTime modifiedDateTime) => SetAttrs(pathOrHandle, isHandle, a => a.LastWriteTimeUtc = modifiedDateTime.Utc);
    public bool SetLastAccessDt(string pathOrHandle, bool isHandle, DateTime accessDateTime) => SetAttrs(pathOrHandle, isHandle, a => a.LastAccessTimeUtc = accessDateTime.Utc);
    public bool SetLastModifiedTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr) => SetAttrs(pathOrHandle, bIsHandle, a => a.LastWriteTimeUtc = ParseTime(dateTimeStr));
    public bool SetLastAccessTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr) => SetAttrs(pathOrHandle, bIsHandle, a => a.LastAccessTimeUtc = ParseTime(dateTimeStr));
    public bool SetCreateDt(string pathOrHandle, bool isHandle, DateTime createDateTime) => Fail(NoCreateTime + " to set");
    public bool SetCreateTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr) => Fail(NoCreateTime + " to set");

    /// <summary>Gives the remote file the local file's permissions, and with PreserveDate its times (owners are not copied).</summary>
    public bool CopyFileAttr(string localFilename, string remoteFilename, bool isHandle)
    {
        if (!File.Exists(localFilename)) return Fail("local file not found: " + localFilename);
        return SetAttrs(remoteFilename, isHandle, a =>
        {
            SFtpFile.SetMode(a, (int)File.GetUnixFileMode(localFilename));
            if (PreserveDate) CopyTimes(a, localFilename);
        });
    }

    /// <summary>The server's canonical form of originalPath, or of composePath taken relative to it.</summary>
    public string RealPath(string originalPath, string composePath)
    {
        string p = string.IsNullOrEmpty(composePath) ? originalPath
            : composePath.StartsWith('/') || string.IsNullOrEmpty(originalPath) ? composePath
            : originalPath.TrimEnd('/') + "/" + composePath;
        Log("realpath " + p);
        return C.Get(string.IsNullOrEmpty(p) ? "." : p).FullName;
    }
}
