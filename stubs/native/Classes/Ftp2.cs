// Stand-in for the native library cyviLin-9_5_0: Ftp2, an FTP client handed on to FluentFTP. It
// connects and logs in, moves files and memory both ways (firing BeginUpload/EndUpload,
// BeginDownload/EndDownload and PercentDone), lists the current remote directory and manages it.
using FluentFTP;

namespace Native.Classes;

public partial class Ftp2 : NObj
{
    FtpClient client;
    FtpListItem[] listing;

    public string Hostname { get; set; } = "";
    public int Port { get; set; } = 21;
    public string Username { get; set; } = "anonymous";
    public string Password { get; set; } = "";
    public bool Passive { get; set; } = true;
    public bool AuthTls { get; set; }
    public bool Ssl { get; set; }
    public int ConnectTimeout { get; set; } = 30;
    public string ListPattern { get; set; } = "*";
    public string Greeting { get; private set; } = "";
    public string LastReply { get; private set; } = "";
    public bool IsConnected => client?.IsConnected == true;
    public bool LoginVerified => IsConnected;
    public int NumFilesAndDirs => Listing().Length;

    FtpClient NewClient()
    {
        var c = new FtpClient(Hostname, Username, Password, Port);
        c.Config.ConnectTimeout = ConnectTimeout * 1000;
        c.Config.DataConnectionType = Passive ? FtpDataConnectionType.AutoPassive : FtpDataConnectionType.AutoActive;
        c.Config.EncryptionMode = Ssl ? FtpEncryptionMode.Implicit : AuthTls ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
        c.Config.ValidateAnyCertificate = true;
        return c;
    }

    public bool Connect() => ConnectOnly() && LoginAfterConnectOnly();

    /// <summary>Opens the control connection and reads the server's greeting.</summary>
    public bool ConnectOnly()
    {
        Disconnect();
        using var tcp = new System.Net.Sockets.TcpClient();
        if (!tcp.ConnectAsync(Hostname, Port).Wait(ConnectTimeout * 1000)) return Fail("timed out connecting to " + Hostname + ":" + Port);
        var reader = new StreamReader(tcp.GetStream());
        Greeting = reader.ReadLine() ?? "";
        if (!Greeting.StartsWith("220")) return Fail("no FTP greeting from " + Hostname + ":" + Port + ": " + Greeting);
        LastReply = Greeting;
        return true;
    }

    public bool LoginAfterConnectOnly()
    {
        client = NewClient();
        try
        {
            client.Connect();
        }
        catch (Exception e)
        {
            client.Dispose();
            client = null;
            return Fail("login failed: " + (e.InnerException?.Message ?? e.Message));
        }
        LastReply = client.LastReply.Code + " " + client.LastReply.Message;
        listing = null;
        return true;
    }

    public bool Disconnect()
    {
        client?.Dispose();
        client = null;
        listing = null;
        return true;
    }

    FtpClient C => client ?? throw new InvalidOperationException("not connected to an FTP server");

    T Run<T>(Func<T> f)
    {
        try
        {
            var r = f();
            LastReply = C.LastReply.Code + " " + C.LastReply.Message;
            return r;
        }
        catch (Exception e) when (e is FluentFTP.Exceptions.FtpException or IOException)
        {
            LastReply = client?.LastReply.Code + " " + client?.LastReply.Message;
            throw new IOException((e.InnerException ?? e).Message);
        }
    }

    bool Upload(Stream src, string remotePath, string eventPath)
    {
        if (Fire("BeginUploadFile", eventPath, false)) return Fail("the upload of " + eventPath + " was skipped by the caller");
        listing = null;
        Run(() =>
        {
            using (var w = C.OpenWrite(remotePath, FtpDataType.Binary, false)) Compression.Pump(this, src, w, src.CanSeek ? src.Length : 0);
            var reply = C.GetReply();
            return reply.Success ? true : throw new IOException(reply.Code + " " + reply.Message);
        });
        Fire("EndUploadFile", eventPath, src.Length);
        return true;
    }

    byte[] Download(string remotePath)
    {
        if (Fire("BeginDownloadFile", remotePath, false)) return Fail<byte[]>("the download of " + remotePath + " was skipped by the caller");
        var ms = new MemoryStream();
        Run(() =>
        {
            long size = C.GetFileSize(remotePath, -1);
            if (size < 0) throw new IOException("remote file not found: " + remotePath);
            using (var r = C.OpenRead(remotePath, FtpDataType.Binary, 0, size)) Compression.Pump(this, r, ms, size);
            var reply = C.GetReply();
            return reply.Success ? true : throw new IOException(reply.Code + " " + reply.Message);
        });
        Fire("EndDownloadFile", remotePath, ms.Length);
        return ms.ToArray();
    }

    public bool PutFile(string localPath, string remotePath)
    {
        if (!File.Exists(localPath)) return Fail("local file not found: " + localPath);
        using var f = File.OpenRead(localPath);
        return Upload(f, remotePath, localPath);
    }

    public bool PutFileFromBinaryData(string remotePath, byte[] content) => Upload(new MemoryStream(content ?? Array.Empty<byte>()), remotePath, remotePath);

    public bool PutFileFromTextData(string remotePath, string textData, string charset) =>
        Upload(new MemoryStream(Codec.Charset(charset).GetBytes(textData ?? "")), remotePath, remotePath);

    public bool GetFile(string remotePath, string localPath)
    {
        var data = Download(remotePath);
        if (data == null) return false;
        File.WriteAllBytes(localPath, data);
        return true;
    }

    public bool GetFileToStream(string remoteFilePath, CkStream toStream)
    {
        var data = Download(remoteFilePath);
        if (data == null) return false;
        toStream.WriteToSink(data);
        toStream.CloseSink();
        return true;
    }

    public bool GetRemoteFileBinaryData(string remotePath, ByteData outData)
    {
        var data = Download(remotePath);
        if (data == null) return false;
        outData.Data = data;
        return true;
    }

    public string GetRemoteFileTextData(string remotePath) => GetRemoteFileTextC(remotePath, "utf-8");

    public string GetRemoteFileTextC(string remotePath, string charset)
    {
        var data = Download(remotePath);
        return data == null ? null : Codec.Charset(charset).GetString(data);
    }

    FtpListItem[] Listing()
    {
        if (listing != null) return listing;
        var re = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(ListPattern ?? "*").Replace("\\*", ".*").Replace("\\?", ".") + "$");
        listing = Run(() => C.GetListing()).Where(i => re.IsMatch(i.Name)).ToArray();
        return listing;
    }

    public int GetDirCount() => Listing().Length;

    FtpListItem Entry(int index)
    {
        var l = Listing();
        return index >= 0 && index < l.Length ? l[index] : throw new ArgumentOutOfRangeException(nameof(index), "index " + index + " is outside the " + l.Length + " entries");
    }

    public string GetFilename(int index) => Entry(index).Name;
    public long GetSize64(int index) => Entry(index).Size;
    public int GetSize(int index) => (int)Entry(index).Size;
    public bool GetIsDirectory(int index) => Entry(index).Type == FtpObjectType.Directory;
    public string GetCurrentRemoteDir() => Run(() => C.GetWorkingDirectory());

    bool Change(Action a)
    {
        Run(() => { a(); return true; });
        listing = null;
        return true;
    }

    bool Command(string cmd) => Change(() =>
    {
        var reply = C.Execute(cmd);
        if (!reply.Success) throw new IOException(reply.Code + " " + reply.Message);
    });

    public bool ChangeRemoteDir(string remoteDirPath) => Command("CWD " + remoteDirPath);
    public bool CreateRemoteDir(string dir) => Command("MKD " + dir);
    public bool RemoveRemoteDir(string dir) => Command("RMD " + dir);

    public bool DeleteRemoteFile(string filename) => Change(() => C.DeleteFile(filename));
    public bool RenameRemoteFile(string existingFilename, string newFilename) => Change(() => C.Rename(existingFilename, newFilename));
}
