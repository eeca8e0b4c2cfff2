// Stand-in for the native library cyviLin-9_5_0: SFtp's tree sync (SyncTreeDownload, SyncTreeUpload)
// over SSH.NET's SftpClient, walked by TreeSync. SyncMustMatch/SyncMustNotMatch filter files and
// directories alike; SyncDirectives may hold "UploadIgnoreLocalOpenFailures" (a local file that cannot
// be opened is skipped rather than failing the upload).
using Renci.SshNet.Common;

namespace Native.Classes;

public partial class SFtp
{
    public string SyncMustMatch { get; set; } = "";
    public string SyncMustNotMatch { get; set; } = "";
    public string SyncDirectives { get; set; } = "";
    /// <summary>The files that the last sync copied, relative to its roots, one a line.</summary>
    public string SyncedFiles { get; set; } = "";

    TreeSync.Side Remote(string root) => new()
    {
        Root = TreeSync.Root(root),
        List = d => C.Exists(d)
            ? List(d).Where(f => f.IsDirectory || f.IsRegularFile).Select(f => new TreeSync.Entry(f.Name, f.IsDirectory, f.Length, f.LastWriteTimeUtc)).ToList()
            : null,
        MakeDir = d => CreateDir(d),
    };

    bool Sync(TreeSync.Side src, TreeSync.Side dst, int mode, bool download, bool recurse, Func<string, string, bool> copy)
    {
        SyncedFiles = "";
        var filter = (SyncMustMatch, SyncMustNotMatch);
        SyncedFiles = TreeSync.Run(this, src, dst, mode, download, recurse, filter, filter, copy);
        return true;
    }

    public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool recurse) =>
        Sync(Remote(remoteRoot), TreeSync.Local(localRoot), mode, true, recurse, DownloadFileByName);

    public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
    {
        bool skipUnopened = SyncDirectives.Split(',', ';', ' ').Contains("UploadIgnoreLocalOpenFailures", StringComparer.OrdinalIgnoreCase);
        return Sync(TreeSync.Local(localBaseDir), Remote(remoteBaseDir), mode, false, bRecurse, (local, remote) =>
        {
            FileStream src;
            try { src = File.OpenRead(local); }
            catch (Exception e) when (skipUnopened && e is IOException or UnauthorizedAccessException) { Log("skipped " + local + ": " + e.Message); return false; }
            using (src) return Upload(src, remote, FileMode.Create, local);
        });
    }
}
