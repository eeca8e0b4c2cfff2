// Stand-in for the native library cyviLin-9_5_0: Ftp2's work on many files at once: wildcard
// transfers and deletes (MGetFiles, MPutFiles, DeleteMatching), whole trees under the current remote
// folder (PutTree, DownloadTree, DeleteTree, DirTreeXml), upload plans that resume (CreatePlan,
// PutPlan) and the sync calls with their filters (SyncMustMatch, SyncMustNotMatch, SetOldestDateStr).
using System.Xml.Linq;
using FluentFTP;

namespace Native.Classes;

public partial class Ftp2
{
    System.DateTime oldest = System.DateTime.MinValue;

    public string SyncMustMatch { get; set; } = "";
    public string SyncMustNotMatch { get; set; } = "";
    /// <summary>What the last SyncRemoteTree2 with bPreviewOnly would send, one remote path a line.</summary>
    public string SyncPreview { get; private set; } = "";
    /// <summary>What the last sync call moved or deleted, one path a line.</summary>
    public string SyncedFiles { get; set; } = "";

    // Local times to the second, as MDTM gives the remote ones.
    static System.DateTime Sec(System.DateTime t) => t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond));

    static string Join(string dir, string name) => dir == "" ? name : dir.TrimEnd('/') + "/" + name;
    static string Lines(IEnumerable<string> l) => string.Concat(l.Select(s => s + "\r\n"));

    // One file each way, unless the Begin event skips it; a download takes the remote file's time.
    bool PutLocal(string local, string remote)
    {
        if (Fire("BeginUploadFile", local, false)) return false;
        using var f = File.OpenRead(local);
        return Send(f, remote, local, false);
    }

    bool GetLocal(FtpListItem item, string local)
    {
        if (Fire("BeginDownloadFile", item.FullName, false)) return false;
        File.WriteAllBytes(local, Fetch(item.FullName, 0));
        File.SetLastWriteTimeUtc(local, Stamp(item));
        return true;
    }

    bool Delete(FtpListItem item) => Run(() => { C.DeleteFile(item.FullName); return true; });

    // A count, or -1 with the reason when the server refused something on the way.
    int Count(Func<int> f)
    {
        try { return f(); }
        catch (IOException e) { Fail(e.Message); return -1; }
        finally { listing = null; }
    }

    IEnumerable<FtpListItem> Files(string remotePattern)
    {
        var (dir, pat) = SplitPattern(remotePattern);
        return List(dir).Where(i => i.Type != FtpObjectType.Directory && Like(i.Name, pat));
    }

    public int MGetFiles(string remotePattern, string localDir) => Count(() =>
    {
        Directory.CreateDirectory(localDir);
        return Files(remotePattern).Count(i => GetLocal(i, Path.Combine(localDir, i.Name)));
    });

    /// <summary>Uploads the local files that match pattern ("dir/*.txt") into the current remote folder.</summary>
    public int MPutFiles(string pattern) => Count(() =>
    {
        var dir = Path.GetDirectoryName(pattern);
        return Directory.GetFiles(string.IsNullOrEmpty(dir) ? "." : dir, Path.GetFileName(pattern)).Order().Count(f => PutLocal(f, Path.GetFileName(f)));
    });

    public int DeleteMatching(string remotePattern) => Count(() => Files(remotePattern).Count(Delete));

    public bool PutTree(string localDir)
    {
        if (!Directory.Exists(localDir)) return Fail("local directory not found: " + localDir);
        PutDir(localDir, "");
        listing = null;
        return true;
    }

    void PutDir(string local, string remote)
    {
        foreach (var f in Directory.GetFiles(local).Order()) PutLocal(f, Join(remote, Path.GetFileName(f)));
        foreach (var d in Directory.GetDirectories(local).Order())
        {
            if (Fire("VerifyUploadDir", d, false)) continue;
            var r = Join(remote, Path.GetFileName(d));
            Run(() => C.CreateDirectory(r, true));
            PutDir(d, r);
        }
    }

    public bool DownloadTree(string localRoot)
    {
        GetDir("", localRoot);
        return true;
    }

    void GetDir(string remote, string local)
    {
        Directory.CreateDirectory(local);
        foreach (var i in List(remote))
            if (i.Type != FtpObjectType.Directory) GetLocal(i, Path.Combine(local, i.Name));
            else if (!Fire("VerifyDownloadDir", i.FullName, false)) GetDir(i.FullName, Path.Combine(local, i.Name));
    }

    /// <summary>Deletes everything under the current remote folder (the folder itself stays).</summary>
    public bool DeleteTree()
    {
        DeleteIn("");
        listing = null;
        return true;
    }

    // A folder that still holds a file or folder the Verify events kept is left in place.
    void DeleteIn(string remote)
    {
        foreach (var i in List(remote))
            if (i.Type != FtpObjectType.Directory) { if (!Fire("VerifyDeleteFile", i.FullName, false)) Delete(i); }
            else if (!Fire("VerifyDeleteDir", i.FullName, false))
            {
                DeleteIn(i.FullName);
                Run(() => C.Execute("RMD " + i.FullName));
            }
    }

    public string DirTreeXml() => new XElement("dirTree", TreeXml("")).ToString();

    IEnumerable<XElement> TreeXml(string remote) => List(remote).Select(i => Xml(i, i.Type == FtpObjectType.Directory ? TreeXml(i.FullName) : null));

    /// <summary>The steps that upload localDir's tree into the current remote folder, one a line:
    /// "d|remote folder" or "f|local file|remote file".</summary>
    public string CreatePlan(string localDir)
    {
        if (!Directory.Exists(localDir)) return Fail<string>("local directory not found: " + localDir);
        var steps = new List<string>();
        void Walk(string local, string remote)
        {
            steps.AddRange(Directory.GetFiles(local).Order().Select(f => "f|" + Path.GetFullPath(f) + "|" + Join(remote, Path.GetFileName(f))));
            foreach (var d in Directory.GetDirectories(local).Order())
            {
                var r = Join(remote, Path.GetFileName(d));
                steps.Add("d|" + r);
                Walk(d, r);
            }
        }
        Walk(localDir, "");
        return Lines(steps);
    }

    /// <summary>Carries out a plan's steps, but not those already listed in alreadyDoneFilename; each one done is added to it.</summary>
    public bool PutPlan(string plan, string alreadyDoneFilename)
    {
        bool keep = !string.IsNullOrEmpty(alreadyDoneFilename);
        var done = keep && File.Exists(alreadyDoneFilename) ? File.ReadAllLines(alreadyDoneFilename).ToHashSet() : new HashSet<string>();
        foreach (var step in (plan ?? "").Split('\n', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries).Where(s => !done.Contains(s)))
        {
            var p = step.Split('|');
            if (p is ["d", var dir]) Run(() => C.CreateDirectory(dir, true));
            else if (p is ["f", var local, var remote]) PutLocal(local, remote);
            else return Fail("not a plan step: " + step);
            if (keep) File.AppendAllText(alreadyDoneFilename, step + "\n");
        }
        listing = null;
        return true;
    }

    public void SetOldestDateStr(string oldestDateTimeStr)
    {
        var d = new DateTime();
        if (string.IsNullOrWhiteSpace(oldestDateTimeStr)) oldest = System.DateTime.MinValue;
        else if (d.SetFromRfc822(oldestDateTimeStr) || d.SetFromTimestamp(oldestDateTimeStr)) oldest = d.Utc;
        else Fail("not a date/time: " + oldestDateTimeStr);
    }

    // A file the sync calls consider: its name passes SyncMustMatch and SyncMustNotMatch, and it is not older than SetOldestDateStr's date.
    bool Wanted(string name, System.DateTime modUtc) => TreeSync.Pass(name, SyncMustMatch, SyncMustNotMatch) && modUtc >= oldest;

    // Ftp2's sync modes are numbered alike both ways, as TreeSync numbers the upload modes (4 missing or of another size; 5 that, or newer).
    static TreeSync.Copies Rule(int mode) => TreeSync.Rule(mode, false);

    public bool SyncRemoteTree(string localRoot, int mode) => SyncRemoteTree2(localRoot, mode, true, false);

    public bool SyncRemoteTree2(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
    {
        if (!Directory.Exists(localDirPath)) return Fail("local directory not found: " + localDirPath);
        var done = new List<string>();
        SyncUp(localDirPath, "", Rule(mode), bDescend, bPreviewOnly, done);
        if (bPreviewOnly) SyncPreview = Lines(done); else SyncedFiles = Lines(done);
        listing = null;
        return true;
    }

    void SyncUp(string local, string remote, TreeSync.Copies rule, bool descend, bool preview, List<string> done)
    {
        var there = List(remote).ToDictionary(i => i.Name);
        foreach (var fi in new DirectoryInfo(local).GetFiles().OrderBy(f => f.Name))
        {
            var r = there.GetValueOrDefault(fi.Name);
            if (!Wanted(fi.Name, fi.LastWriteTimeUtc) || !rule(r == null, () => Sec(fi.LastWriteTimeUtc) > Stamp(r), r != null && r.Size != fi.Length)) continue;
            var rel = Join(remote, fi.Name);
            if (!preview) PutLocal(fi.FullName, rel);
            done.Add(rel);
        }
        if (descend)
            foreach (var d in new DirectoryInfo(local).GetDirectories().OrderBy(d => d.Name))
            {
                var rel = Join(remote, d.Name);
                if (!preview && !there.ContainsKey(d.Name)) Run(() => C.CreateDirectory(rel, true));
                SyncUp(d.FullName, rel, rule, true, preview, done);
            }
    }

    public bool SyncLocalTree(string localRoot, int mode) => SyncDown(localRoot, mode, true);
    public bool SyncLocalDir(string localRoot, int mode) => SyncDown(localRoot, mode, false);

    bool SyncDown(string localRoot, int mode, bool descend)
    {
        var done = new List<string>();
        SyncDown("", localRoot, "", Rule(mode), descend, done);
        SyncedFiles = Lines(done);
        return true;
    }

    void SyncDown(string remote, string local, string rel, TreeSync.Copies rule, bool descend, List<string> done)
    {
        Directory.CreateDirectory(local);
        foreach (var i in List(remote))
        {
            var path = Path.Combine(local, i.Name);
            if (i.Type == FtpObjectType.Directory)
            {
                if (descend) SyncDown(i.FullName, path, Join(rel, i.Name), rule, true, done);
                continue;
            }
            var fi = new FileInfo(path);
            if (!Wanted(i.Name, i.Modified) || !rule(!fi.Exists, () => Stamp(i) > Sec(fi.LastWriteTimeUtc), fi.Exists && fi.Length != i.Size)) continue;
            if (GetLocal(i, path)) done.Add(Join(rel, i.Name));
        }
    }

    /// <summary>Deletes the remote files and folders under the current one that localRoot does not have.</summary>
    public bool SyncDeleteRemote(string localRoot)
    {
        if (!Directory.Exists(localRoot)) return Fail("local directory not found: " + localRoot);
        var done = new List<string>();
        Prune("", localRoot, "", done);
        SyncedFiles = Lines(done);
        listing = null;
        return true;
    }

    void Prune(string remote, string local, string rel, List<string> done)
    {
        foreach (var i in List(remote))
        {
            var path = Path.Combine(local, i.Name);
            if (i.Type != FtpObjectType.Directory) { if (!File.Exists(path) && Wanted(i.Name, i.Modified) && Delete(i)) done.Add(Join(rel, i.Name)); }
            else if (Directory.Exists(path)) Prune(i.FullName, path, Join(rel, i.Name), done);
            else
            {
                DeleteIn(i.FullName);
                Run(() => C.Execute("RMD " + i.FullName));
                done.Add(Join(rel, i.Name) + "/");
            }
        }
    }
}
