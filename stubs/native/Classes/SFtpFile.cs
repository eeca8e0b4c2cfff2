// Stand-in for the native library cyviLin-9_5_0: SFtpFile, the attributes of one remote file in an
// SFtpDir listing. Its time strings read in UTC or local time by the SFtp object's UtcMode.
using Renci.SshNet.Sftp;

namespace Native.Classes;

public partial class SFtpFile : NObj
{
    public string Filename { get; set; } = "";
    public string FileType { get; set; } = "";
    public long Size64 { get; set; }
    public int Permissions { get; set; }
    public int Uid { get; set; }
    public int Gid { get; set; }
    public System.DateTime Modified, Accessed;
    public bool UtcMode;

    public bool IsDirectory => FileType == "directory";
    public bool IsRegular => FileType == "regular";
    public bool IsSymLink => FileType == "symLink";
    public int Size32 => (int)Size64;
    public string SizeStr => Size64.ToString();
    public string Owner => Uid.ToString();
    public string Group => Gid.ToString();
    public string LastModifiedTimeStr => TimeStr(Modified, UtcMode);
    public string LastAccessTimeStr => TimeStr(Accessed, UtcMode);

    // SFTP version 3 (what SSH.NET speaks and OpenSSH serves) has no create time and none of the
    // later versions' attribute flags: the create time is left unset and the flags read false.
    public string CreateTimeStr => "";
    public DateTime GetCreateDt() => new();
    public bool IsReadOnly => false;
    public bool IsSystem => false;
    public bool IsHidden => false;
    public bool IsCaseInsensitive => false;
    public bool IsArchive => false;
    public bool IsEncrypted => false;
    public bool IsCompressed => false;
    public bool IsSparse => false;
    public bool IsAppendOnly => false;
    public bool IsImmutable => false;
    public bool IsSync => false;

    public DateTime GetLastModifiedDt() => new() { Utc = Modified };
    public DateTime GetLastAccessDt() => new() { Utc = Accessed };

    /// <summary>An RFC 822 date, in UTC (GMT) or in local time with its zone offset, as CkDateTime writes it.</summary>
    internal static string TimeStr(System.DateTime utc, bool utcMode) => new DateTime { Utc = utc }.GetAsRfc822(!utcMode);

    // The twelve permission bits (set-uid, set-gid, sticky, then rwx for owner, group, others) as SSH.NET names them.
    static readonly (int bit, Func<SftpFileAttributes, bool> get, Action<SftpFileAttributes, bool> set)[] Bits =
    [
        (0x800, a => a.IsUIDBitSet, (a, v) => a.IsUIDBitSet = v), (0x400, a => a.IsGroupIDBitSet, (a, v) => a.IsGroupIDBitSet = v),
        (0x200, a => a.IsStickyBitSet, (a, v) => a.IsStickyBitSet = v),
        (0x100, a => a.OwnerCanRead, (a, v) => a.OwnerCanRead = v), (0x80, a => a.OwnerCanWrite, (a, v) => a.OwnerCanWrite = v),
        (0x40, a => a.OwnerCanExecute, (a, v) => a.OwnerCanExecute = v),
        (0x20, a => a.GroupCanRead, (a, v) => a.GroupCanRead = v), (0x10, a => a.GroupCanWrite, (a, v) => a.GroupCanWrite = v),
        (0x8, a => a.GroupCanExecute, (a, v) => a.GroupCanExecute = v),
        (0x4, a => a.OthersCanRead, (a, v) => a.OthersCanRead = v), (0x2, a => a.OthersCanWrite, (a, v) => a.OthersCanWrite = v),
        (0x1, a => a.OthersCanExecute, (a, v) => a.OthersCanExecute = v),
    ];

    internal static int Mode(SftpFileAttributes a) => Bits.Where(b => b.get(a)).Sum(b => b.bit);

    internal static void SetMode(SftpFileAttributes a, int mode)
    {
        foreach (var b in Bits) b.set(a, (mode & b.bit) != 0);
    }

    internal static SFtpFile From(ISftpFile f, bool utcMode) => new()
    {
        ClassName = "SFtpFile",
        Filename = f.Name,
        FileType = f.IsDirectory ? "directory" : f.IsSymbolicLink ? "symLink" : f.IsRegularFile ? "regular" : "special",
        Size64 = f.Length,
        Permissions = Mode(f.Attributes),
        Uid = f.UserId,
        Gid = f.GroupId,
        Modified = f.LastWriteTimeUtc,
        Accessed = f.LastAccessTimeUtc,
        UtcMode = utcMode,
    };
}
