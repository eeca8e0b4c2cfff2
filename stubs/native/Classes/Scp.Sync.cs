// Stand-in for the native library cyviLin-9_5_0: Scp's tree sync (SyncTreeDownload, SyncTreeUpload),
// walked by TreeSync. Files go over SSH.NET's ScpClient with their times (scp -p); SCP itself cannot
// list or make directories, so those run as commands on the same SSH connection (GNU find, mkdir -p).
using System.Globalization;

namespace Native.Classes;

public partial class Scp
{
    public string SyncMustMatch { get; set; } = "";
    public string SyncMustNotMatch { get; set; } = "";
    public string SyncMustMatchDir { get; set; } = "";
    public string SyncMustNotMatchDir { get; set; } = "";
    /// <summary>The files that the last sync copied, relative to its roots, one a line.</summary>
    public string SyncedFiles { get; set; } = "";

    static string Quote(string s) => "'" + s.Replace("'", "'\\''") + "'";

    string Run(string command)
    {
        using var cmd = (ssh.Client ?? throw new InvalidOperationException("the Ssh connection is closed")).RunCommand(command);
        return cmd.ExitStatus == 0 ? cmd.Result : null;
    }

    /// <summary>The files and directories in a remote directory ("%y %s %T@ %f": type, size, modified, name); null when it is missing.</summary>
    List<TreeSync.Entry> ListRemote(string dir) =>
        Run("find " + Quote(dir) + " -mindepth 1 -maxdepth 1 \\( -type f -o -type d \\) -printf '%y %s %T@ %f\\n'")?
            .Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(' ', 4))
            .Select(p => new TreeSync.Entry(p[3], p[0] == "d", long.Parse(p[1], CultureInfo.InvariantCulture),
                System.DateTime.UnixEpoch.AddSeconds(Math.Floor(double.Parse(p[2], CultureInfo.InvariantCulture))))).ToList();

    TreeSync.Side Remote(string root) => new()
    {
        Root = TreeSync.Root(root),
        List = ListRemote,
        MakeDir = d => _ = Run("mkdir -p " + Quote(d)) ?? throw new IOException("could not make the remote directory " + d),
    };

    bool Sync(bool download, string srcRoot, string dstRoot, int mode, bool recurse) => WithClient(c =>
    {
        SyncedFiles = "";
        var (src, dst) = download ? (Remote(srcRoot), TreeSync.Local(dstRoot)) : (TreeSync.Local(srcRoot), Remote(dstRoot));
        SyncedFiles = TreeSync.Run(this, src, dst, mode, download, recurse, (SyncMustMatch, SyncMustNotMatch), (SyncMustMatchDir, SyncMustNotMatchDir), (from, to) =>
        {
            if (download) c.Download(from, new FileInfo(to));
            else c.Upload(new FileInfo(from), to);
            return true;
        });
        return true;
    });

    public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool bRecurse) => Sync(true, remoteRoot, localRoot, mode, bRecurse);
    public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse) => Sync(false, localBaseDir, remoteBaseDir, mode, bRecurse);
}
