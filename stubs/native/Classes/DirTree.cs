// Stand-in for the native library cyviLin-9_5_0: DirTree, walks a local directory tree (a directory
// is listed before its contents), one entry at a time.
namespace Native.Classes;

public partial class DirTree : NObj
{
    List<FileSystemInfo> entries = new();
    int pos;

    public string BaseDir { get; set; } = "";
    public bool Recurse { get; set; } = true;
    public bool DoneIterating => pos >= entries.Count;
    FileSystemInfo Cur => DoneIterating ? null : entries[pos];
    public string FullPath => Cur?.FullName ?? "";
    public string FullUncPath => FullPath;
    public string RelativePath => Cur == null ? "" : System.IO.Path.GetRelativePath(System.IO.Path.GetFullPath(BaseDir), Cur.FullName).Replace('\\', '/');
    public bool IsDirectory => Cur is DirectoryInfo;
    public long FileSize64 => Cur is FileInfo f ? f.Length : 0;
    public int FileSize32 => (int)Math.Min(FileSize64, int.MaxValue);

    public bool BeginIterate()
    {
        entries = new();
        pos = 0;
        var dir = new DirectoryInfo(string.IsNullOrEmpty(BaseDir) ? "." : BaseDir);
        if (!dir.Exists) return Fail("the directory " + BaseDir + " does not exist");
        void Walk(DirectoryInfo d)
        {
            foreach (var e in d.EnumerateFileSystemInfos().OrderBy(e => e.Name, StringComparer.Ordinal))
            {
                entries.Add(e);
                if (Recurse && e is DirectoryInfo sub) Walk(sub);
            }
        }
        Walk(dir);
        return true;
    }

    public bool AdvancePosition()
    {
        if (DoneIterating) return Fail("the iteration is done");
        pos++;
        return !DoneIterating;
    }
}
