// Stand-in for the native library cyviLin-9_5_0: SFtp, an SFTP client handed on to SSH.NET's
// SftpClient. Open files and directories are named by handle strings kept here; whole-file transfers
// report PercentDone and stop when the caller aborts.
using Renci.SshNet;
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

    public bool Connect(string domainName, int port)
    {
        Disconnect();
        login.Probe(domainName, port, ConnectTimeoutMs, this);
        return true;
    }

    bool Auth(string user, string password, SshKey key)
    {
        client = login.Login(user, password, key, i => new SftpClient(i), out var why);
        AuthFailReason = client == null ? 1 : 0;
        return client != null || Fail(why);
    }

    public bool AuthenticatePw(string login, string password) => Auth(login, password, null);
    public bool AuthenticatePk(string username, SshKey privateKey) => Auth(username, null, privateKey);
    public bool AuthenticatePwPk(string username, string password, SshKey privateKey) => Auth(username, password, privateKey);

    /// <summary>The SFTP subsystem starts with SSH.NET's session; this checks that it is up.</summary>
    public bool InitializeSftp() => IsConnected || Fail("not connected and authenticated");

    public void Disconnect()
    {
        foreach (var h in handles.Values) (h as IDisposable)?.Dispose();
        handles.Clear();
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
        using var dst = C.Create(remoteFilePath);
        return Transfer(src, dst, src.Length);
    }

    public bool DownloadFileByName(string remoteFilePath, string localFilePath)
    {
        using var src = C.OpenRead(remoteFilePath);
        using var dst = File.Create(localFilePath);
        return Transfer(src, dst, src.Length);
    }

    public bool UploadBd(BinData binData, string remoteFilePath)
    {
        using var dst = C.Create(remoteFilePath);
        return Transfer(new MemoryStream(binData.Data), dst, binData.Data.Length);
    }

    public bool DownloadBd(string remoteFilePath, BinData binData)
    {
        binData.Data = C.ReadAllBytes(remoteFilePath);
        return true;
    }

    string Keep(object o)
    {
        var h = (++nextHandle).ToString("X8");
        handles[h] = o;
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
        return Keep(C.Open(remotePath, fm, fa));
    }

    public string OpenDir(string path)
    {
        var entries = C.ListDirectory(path).Where(f => IncludeDotDirs || (f.Name != "." && f.Name != "..")).ToList();
        return Keep(new Listing { Path = path, Entries = entries });
    }

    sealed class Listing
    {
        public string Path;
        public List<ISftpFile> Entries;
        public bool Read;
    }

    /// <summary>The whole listing of a directory handle, once; null at its end.</summary>
    public SFtpDir ReadDir(string handle)
    {
        var l = Get<Listing>(handle);
        if (l.Read) return Fail<SFtpDir>("end of directory listing: no more entries");
        l.Read = true;
        return new SFtpDir { OriginalPath = l.Path, Files = l.Entries.Select(SFtpFile.From).ToList() };
    }

    public bool CloseHandle(string handle)
    {
        if (!handles.Remove(handle ?? "", out var o)) return Fail("no open handle " + handle);
        (o as IDisposable)?.Dispose();
        return true;
    }

    public bool ReadFileBytes(string handle, int numBytes, ByteData outBytes)
    {
        var s = Get<SftpFileStream>(handle);
        var buf = new byte[Math.Max(0, numBytes)];
        int got = 0, n;
        while (got < buf.Length && (n = s.Read(buf, got, buf.Length - got)) > 0) got += n;
        outBytes.Data = buf[..got];
        return true;
    }

    public bool WriteFileBytes(string handle, byte[] byteData)
    {
        var s = Get<SftpFileStream>(handle);
        s.Write(byteData ?? Array.Empty<byte>());
        s.Flush();
        return true;
    }

    public bool Eof(string handle)
    {
        var s = Get<SftpFileStream>(handle);
        return s.Position >= s.Length;
    }

    public bool CreateDir(string path) { C.CreateDirectory(path); return true; }
    public bool RemoveDir(string path) { C.DeleteDirectory(path); return true; }
    public bool RemoveFile(string filename) { C.DeleteFile(filename); return true; }
    public bool RenameFileOrDir(string oldPath, string newPath) { C.RenameFile(oldPath, newPath); return true; }

    /// <summary>1 when the path exists, 0 when it doesn't.</summary>
    public int FileExists(string remotePath, bool followLinks) => C.Exists(remotePath) ? 1 : 0;

    SftpFileAttributes Attrs(string pathOrHandle, bool isHandle) =>
        isHandle ? C.GetAttributes(Get<SftpFileStream>(pathOrHandle).Name) : C.GetAttributes(pathOrHandle);

    public long GetFileSize64(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => Attrs(pathOrHandle, bIsHandle).Size;
    public int GetFileSize32(string pathOrHandle, bool bFollowLinks, bool bIsHandle) => (int)GetFileSize64(pathOrHandle, bFollowLinks, bIsHandle);

    public DateTime GetFileLastModifiedDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle) =>
        new() { Utc = Attrs(pathOrHandle, bIsHandle).LastWriteTimeUtc };
}
