// Stand-in for the native library cyviLin-9_5_0: SFtpFile, the attributes of one remote file in an
// SFtpDir listing.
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

    public bool IsDirectory => FileType == "directory";
    public bool IsRegular => FileType == "regular";
    public bool IsSymLink => FileType == "symLink";
    public int Size32 => (int)Size64;
    public string SizeStr => Size64.ToString();
    public string Owner => Uid.ToString();
    public string Group => Gid.ToString();
    public string LastModifiedTimeStr => Modified.ToString("r");
    public string LastAccessTimeStr => Accessed.ToString("r");

    public DateTime GetLastModifiedDt() => new() { Utc = Modified };
    public DateTime GetLastAccessDt() => new() { Utc = Accessed };

    static int Mode(SftpFileAttributes a) =>
        (a.OwnerCanRead ? 0x100 : 0) | (a.OwnerCanWrite ? 0x80 : 0) | (a.OwnerCanExecute ? 0x40 : 0) |
        (a.GroupCanRead ? 0x20 : 0) | (a.GroupCanWrite ? 0x10 : 0) | (a.GroupCanExecute ? 0x8 : 0) |
        (a.OthersCanRead ? 0x4 : 0) | (a.OthersCanWrite ? 0x2 : 0) | (a.OthersCanExecute ? 0x1 : 0);

    internal static SFtpFile From(ISftpFile f) => new()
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
    };
}
