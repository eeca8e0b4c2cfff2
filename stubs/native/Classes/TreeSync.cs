// Stand-in for the native library cyviLin-9_5_0: the directory-tree sync that SFtp and Scp share
// (SyncTreeDownload, SyncTreeUpload), and the wildcard filters (their SyncMustMatch... and
// ReadDirMustMatch... settings, Ftp2's patterns) and sync-mode rules that Ftp2's own sync uses too.
// The walk goes through the source tree, makes the directories that the destination lacks, and
// copies each file that passes the filters and the mode.
using System.IO.Enumeration;

namespace Native.Classes;

internal static class TreeSync
{
    /// <summary>A file or directory on either side.</summary>
    public sealed record Entry(string Name, bool IsDir, long Size, System.DateTime ModifiedUtc);

    /// <summary>One side's tree: its listing of a directory (null when it does not exist) and how to make one.</summary>
    public sealed class Side
    {
        public string Root;
        public Func<string, List<Entry>> List;
        public Action<string> MakeDir;
    }

    /// <summary>A root without its trailing slash; "." for the (remote) current directory.</summary>
    public static string Root(string path) => (path ?? "").TrimEnd('/') is { Length: > 0 } r ? r : path?.StartsWith('/') == true ? "" : ".";

    public static Side Local(string root) => new()
    {
        Root = Root(root),
        List = d => Directory.Exists(d)
            ? new DirectoryInfo(d).EnumerateFileSystemInfos().Select(i => i is FileInfo f
                ? new Entry(f.Name, false, f.Exists ? f.Length : -1, f.LastWriteTimeUtc)
                : new Entry(i.Name, true, 0, i.LastWriteTimeUtc)).ToList()
            : null,
        MakeDir = d => Directory.CreateDirectory(d),
    };

    /// <summary>True when name matches one of the ';'-separated wildcard patterns of must (or must is empty) and none of mustNot.</summary>
    public static bool Pass(string name, string must, string mustNot) =>
        (string.IsNullOrWhiteSpace(must) || Matches(name, must)) && (string.IsNullOrWhiteSpace(mustNot) || !Matches(name, mustNot));

    public static bool Matches(string name, string patterns) =>
        patterns.Split(';', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries).Any(p => FileSystemName.MatchesSimpleExpression(p, name));

    /// <summary>Whether a file is copied, given whether it is missing at the destination, newer at the source (asked only of a file that is there) and of another size.</summary>
    public delegate bool Copies(bool missing, Func<bool> newer, bool otherSize);

    /// <summary>
    /// Which files a mode copies: 0 every file; 1 missing ones; 2 missing or newer; 3 newer ones only;
    /// download 5 / upload 4: missing or of another size; download 6 / upload 5: that, or newer.
    /// </summary>
    public static Copies Rule(int mode, bool download) => (mode, download) switch
    {
        (0, _) => (_, _, _) => true,
        (1, _) => (missing, _, _) => missing,
        (2, _) => (missing, newer, _) => missing || newer(),
        (3, _) => (missing, newer, _) => !missing && newer(),
        (5, true) or (4, false) => (missing, _, sized) => missing || sized,
        (6, true) or (5, false) => (missing, newer, sized) => missing || sized || newer(),
        _ => throw new ArgumentException("unknown sync mode " + mode),
    };

    /// <summary>
    /// Makes dst look like src; copy(srcPath, dstPath) moves one file and says whether it did.
    /// Returns the relative paths copied, one a line.
    /// </summary>
    public static string Run(NObj o, Side src, Side dst, int mode, bool download, bool recurse,
        (string must, string mustNot) files, (string must, string mustNot) dirs, Func<string, string, bool> copy)
    {
        var rule = Rule(mode, download);
        var done = new List<string>();
        static long Sec(Entry e) => e.ModifiedUtc.Ticks / TimeSpan.TicksPerSecond;
        void Walk(string rel)
        {
            var from = src.List(src.Root + rel) ?? throw new DirectoryNotFoundException("no such directory: " + src.Root + rel);
            var to = dst.List(dst.Root + rel);
            if (to == null && rel.Length == 0) dst.MakeDir(dst.Root);
            var have = (to ?? []).ToDictionary(e => e.Name);
            foreach (var e in from.OrderBy(e => e.Name, StringComparer.Ordinal))
            {
                if (o.AbortCheck()) throw new OperationCanceledException("aborted by the caller");
                string path = rel + "/" + e.Name;
                have.TryGetValue(e.Name, out var d);
                if (e.IsDir)
                {
                    if (!recurse || !Pass(e.Name, dirs.must, dirs.mustNot)) continue;
                    if (d == null) dst.MakeDir(dst.Root + path);
                    Walk(path);
                }
                else if (Pass(e.Name, files.must, files.mustNot) && rule(d == null, () => Sec(e) > Sec(d), d != null && d.Size != e.Size)
                    && copy(src.Root + path, dst.Root + path))
                    done.Add(path[1..]);
            }
        }
        Walk("");
        return string.Join("\n", done);
    }
}
