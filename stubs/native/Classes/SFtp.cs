// Stand-in for the native library cyviLin-9_5_0: SFtp, an SFTP client handed on to SSH.NET's
// SftpClient. Open files and directories are named by handle strings kept here; whole-file transfers
// report PercentDone and stop when the caller aborts. Attributes, ranged and text I/O and tree sync are
// in the SFtp.*.cs parts.
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

namespace Native.Classes;

public partial class SFtp : NObj
{
    readonly SshLogin login = new();
    SftpClient client;
    readonly Dictionary<string, object> handles = new();
    int nextHandle;

    public int ConnectTimeoutMs { get; set; } = 30000;
    public bool IsConnected => client?.IsConnected == true;
    public string HostKeyFingerprint => login.Fingerprint;
    public int AuthFailReason { get; private set; }
    public bool IncludeDotDirs { get; set; }
    public bool PasswordChangeRequested => login.PasswordChangeRequested;
    public int DisconnectCode => login.DisconnectCode;
    public string DisconnectReason => login.DisconnectReason;
    public int InitializeFailCode { get; private set; }
    public string InitializeFailReason { get; private set; } = "";
    public int ProtocolVersion => IsConnected ? client.ProtocolVersion : 0;
    /// <summary>How remote names are encoded; taken when the session opens (SSH.NET fixes it per session).</summary>
    public string FilenameCharset { get; set; } = "UTF-8";

    int idleTimeoutMs = 30000;
    /// <summary>How long one SFTP request may wait for the server's answer (0: no limit).</summary>
    public int IdleTimeoutMs
    {
        get => idleTimeoutMs;
        set { idleTimeoutMs = value; if (client != null) client.OperationTimeout = IdleTimeout; }
    }
    TimeSpan IdleTimeout => idleTimeoutMs > 0 ? TimeSpan.FromMilliseconds(idleTimeoutMs) : Timeout.InfiniteTimeSpan;

    public bool Connect(string domainName, int port)
    {
        Disconnect();
        login.Probe(domainName, port, ConnectTimeoutMs, this);
        return true;
    }

    bool Auth(string user, string password, SshKey key)
    {
        client = login.Login(user, password, key, Make, out var why);
        AuthFailReason = client == null ? 1 : 0;
        Log(login.Host + ":" + login.Port + " " + login.ServerVersion + ": " + (client != null ? "authenticated as " + user : why));
        return client != null || Fail(why);
    }

    /// <summary>The SSH.NET client with this object's settings (SshLogin keeps its password-change request, disconnect and log).</summary>
    SftpClient Make(ConnectionInfo info)
    {
        info.Encoding = Codec.Charset(FilenameCharset);
        return new SftpClient(info) { OperationTimeout = IdleTimeout };
    }

    public bool AuthenticatePw(string login, string password) => Auth(login, password, null);
    public bool AuthenticatePk(string username, SshKey privateKey) => Auth(username, null, privateKey);
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey) => Auth(username, password, privateKey);

    /// <summary>The SFTP subsystem starts with SSH.NET's session; this checks that it is up.</summary>
    public bool InitializeSftp()
    {
        (InitializeFailCode, InitializeFailReason) = IsConnected ? (0, "") : (1, "not connected and authenticated: no SSH session to start the sftp subsystem on");
        if (InitializeFailCode != 0) return Fail(InitializeFailReason);
        Log("sftp subsystem: protocol version " + client.ProtocolVersion + ", home " + client.WorkingDirectory);
        return true;
    }

    public void Disconnect()
    {
        foreach (var h in handles.Values) (h as IDisposable)?.Dispose();
        handles.Clear();
        lastRead.Clear();
        login.Closing(client);
        client?.Dispose();
        client = null;
    }

    SftpClient C => IsConnected ? client : throw new InvalidOperationException("not connected and authenticated");

    bool Transfer(Stream src, Stream dst, long total)
    {
        Compression.Pump(this, src, dst, total);
        return true;
    }

    public bool UploadFileByName(string remoteFilePath, string localFilePath)
    {
        if (!File.Exists(localFilePath)) return Fail("local file not found: " + localFilePath);
        using var src = File.OpenRead(localFilePath);
        return Upload(src, remoteFilePath, FileMode.Create, localFilePath);
    }

    public bool DownloadFileByName(string remoteFilePath, string localFilePath)
    {
        Log("download " + remoteFilePath + " -> " + localFilePath);
        using var src = C.OpenRead(remoteFilePath);
        using var dst = File.Create(localFilePath);
        return Transfer(src, dst, src.Length);
    }

    public bool UploadBd(BinData binData, string remoteFilePath) => Upload(new MemoryStream(binData.Data), remoteFilePath, FileMode.Create, null);

    public bool DownloadBd(string remoteFilePath, BinData binData)
    {
        binData.Data = C.ReadAllBytes(remoteFilePath);
        return true;
    }

    string Keep(object o, string what)
    {
        var h = (++nextHandle).ToString("X8");
        handles[h] = o;
        Log(what + " -> handle " + h);
        return h;
    }

    T Get<T>(string handle) where T : class =>
        handles.TryGetValue(handle ?? "", out var o) && o is T t ? t : throw new ArgumentException("no open handle " + handle);

    /// <summary>Opens a remote file; access readOnly/writeOnly/readWrite; disposition createNew, createTruncate, openOrCreate, openExisting, appendOrCreate...</summary>
    public string OpenFile(string remotePath, string access, string createDisposition)
    {
        var fa = access?.ToLowerInvariant() switch { "writeonly" => FileAccess.Write, "readwrite" => FileAccess.ReadWrite, _ => FileAccess.Read };
        var fm = createDisposition?.ToLowerInvariant() switch
        {
            "createnew" => FileMode.CreateNew,
            "createtruncate" => FileMode.Create,
            "openorcreate" => FileMode.OpenOrCreate,
            "appendorcreate" or "appendtoexisting" => FileMode.Append,
            "truncateexisting" => FileMode.Truncate,
            _ => FileMode.Open,
        };
        return Keep(C.Open(remotePath, fm, fa), "open " + remotePath + " (" + access + ", " + createDisposition + ")");
    }

    public string OpenDir(string path) => Keep(new Listing { Path = path, Entries = List(path) }, "opendir " + path);

    List<ISftpFile> List(string path) => C.ListDirectory(path).Where(f => IncludeDotDirs || (f.Name != "." && f.Name != "..")).ToList();

    /// <summary>An open directory handle; Entries is null once ClearCache dropped them.</summary>
    sealed class Listing
    {
        public string Path;
        public List<ISftpFile> Entries;
        public bool Read;
    }

    /// <summary>
    /// Keeps listings, so that ReadDir may read a directory handle again (else it reads once, then
    /// ends); ClearCache makes the next ReadDir ask the server afresh.
    /// </summary>
    public bool EnableCache { get; set; }
    public string ReadDirMustMatch { get; set; } = "";
    public string ReadDirMustNotMatch { get; set; } = "";

    /// <summary>The whole listing of a directory handle, sorted and filtered by ReadDirMustMatch/ReadDirMustNotMatch; null at its end.</summary>
    public SFtpDir ReadDir(string handle)
    {
        var l = Get<Listing>(handle);
        if (l.Read && !EnableCache) return Fail<SFtpDir>("end of directory listing: no more entries");
        l.Read = true;
        l.Entries ??= List(l.Path);
        var shown = l.Entries.Where(f => TreeSync.Pass(f.Name, ReadDirMustMatch, ReadDirMustNotMatch)).OrderBy(f => f.Name, StringComparer.Ordinal);
        return new SFtpDir { OriginalPath = l.Path, Files = shown.Select(f => SFtpFile.From(f, UtcMode)).ToList() };
    }

    public void ClearCache()
    {
        foreach (var l in handles.Values.OfType<Listing>()) l.Entries = null;
    }

    public bool CloseHandle(string handle)
    {
        if (!handles.Remove(handle ?? "", out var o)) return Fail("no open handle " + handle);
        lastRead.Remove(handle);
        (o as IDisposable)?.Dispose();
        Log("close " + handle);
        return true;
    }

    public bool Eof(string handle)
    {
        var s = Get<SftpFileStream>(handle);
        return s.Position >= s.Length;
    }

    public bool CreateDir(string path) { Log("mkdir " + path); C.CreateDirectory(path); return true; }
    public bool RemoveDir(string path) { Log("rmdir " + path); C.DeleteDirectory(path); return true; }
    public bool RemoveFile(string filename) { Log("remove " + filename); C.DeleteFile(filename); return true; }
    public bool RenameFileOrDir(string oldPath, string newPath) { Log("rename " + oldPath + " -> " + newPath); C.RenameFile(oldPath, newPath); return true; }

    /// <summary>1 when the path exists, 0 when it doesn't; without followLinks a link counts whether or not its target exists.</summary>
    [MinusOneOnFailure] public int FileExists(string remotePath, bool followLinks)
    {
        if (followLinks) return C.Exists(remotePath) ? 1 : 0;
        try { LStat(remotePath); return 1; }
        catch (Exception e) when (e is FileNotFoundException or SftpPathNotFoundException) { return 0; }
    }

    /// <summary>The remote path a handle was opened on, or the path itself.</summary>
    string PathOf(string pathOrHandle, bool isHandle) => isHandle ? Get<SftpFileStream>(pathOrHandle).Name : pathOrHandle;

    /// <summary>The attributes of the path (a link's target's when follow, else the link's own) or of the open file.</summary>
    SftpFileAttributes Attrs(string pathOrHandle, bool isHandle, bool follow)
    {
        var p = PathOf(pathOrHandle, isHandle);
        Log((follow || isHandle ? "stat " : "lstat ") + p);
        return follow || isHandle ? C.GetAttributes(p) : LStat(p);
    }

    /// <summary>A path's own attributes as its folder's listing gives them (SSH.NET has no public LSTAT; its Get resolves links first).</summary>
    SftpFileAttributes LStat(string p)
    {
        if (p.EndsWith('/')) return C.GetAttributes(p); // as lstat(2), a path ending in "/" ("/" itself, "dir/") names what it resolves to
        int slash = p.LastIndexOf('/');
        string dir = slash < 0 ? "." : slash == 0 ? "/" : p[..slash], name = p[(slash + 1)..];
        return C.ListDirectory(dir).FirstOrDefault(f => f.Name == name)?.Attributes ?? throw new FileNotFoundException("no such file: " + p);
    }

    public long GetFileSize64(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => Attrs(pathOrHandle, bIsHandle, bFollowLinks).Size;
    public int GetFileSize32(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => (int)GetFileSize64(pathOrHandle, bFollowLinks, bIsHandle);

    public DateTime GetFileLastModifiedDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle) =>
        new() { Utc = Attrs(pathOrHandle, bIsHandle, bFollowLinks).LastWriteTimeUtc };

    // ---- session log (SshLogin's, begun at Connect when KeepSessionLog is set): what this object asked of the server, and SSH.NET's messages ----
    public bool KeepSessionLog { get; set; }
    public string SessionLog => login.LogText;
    public void ClearSessionLog() { if (login.SessionLog is { } l) lock (l) l.Clear(); }
    void Log(string line) => login.Note(line);
}
