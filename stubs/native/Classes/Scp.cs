// Stand-in for the native library cyviLin-9_5_0: Scp, file and memory copies over SCP, handed on to
// SSH.NET's ScpClient with the login of the connected Ssh object that UseSsh gives.
using Renci.SshNet;

namespace Native.Classes;

public partial class Scp : NObj
{
    Ssh ssh;

    public bool UseSsh(Ssh sshConnection)
    {
        if (!sshConnection.IsConnected) return Fail("the Ssh object is not connected and authenticated");
        ssh = sshConnection;
        return true;
    }

    T WithClient<T>(Func<ScpClient, T> f)
    {
        if (ssh == null) throw new InvalidOperationException("no Ssh connection: call UseSsh first");
        using var client = ssh.Login.Reuse(i => new ScpClient(i));
        client.Uploading += (_, e) => Progress(e.Uploaded, e.Size);
        client.Downloading += (_, e) => Progress(e.Downloaded, e.Size);
        return f(client);
    }

    void Progress(long done, long size)
    {
        if (PercentDone(size > 0 ? (int)(done * 100 / size) : 100)) throw new OperationCanceledException("aborted by the caller");
    }

    bool Upload(Stream data, string remotePath) => WithClient(c => { c.Upload(data, remotePath); return true; });

    byte[] Download(string remotePath) => WithClient(c =>
    {
        var ms = new MemoryStream();
        c.Download(remotePath, ms);
        return ms.ToArray();
    });

    public bool UploadFile(string localPath, string remotePath)
    {
        if (!File.Exists(localPath)) return Fail("local file not found: " + localPath);
        using var f = File.OpenRead(localPath);
        return Upload(f, remotePath);
    }

    public bool DownloadFile(string remotePath, string localPath)
    {
        File.WriteAllBytes(localPath, Download(remotePath));
        return true;
    }

    public bool UploadString(string remotePath, string textData, string charset) => Upload(new MemoryStream(Codec.Charset(charset).GetBytes(textData ?? "")), remotePath);
    public string DownloadString(string remotePath, string charset) => Codec.Charset(charset).GetString(Download(remotePath));
    public bool UploadBinary(string remotePath, byte[] binData) => Upload(new MemoryStream(binData ?? Array.Empty<byte>()), remotePath);
    public bool DownloadBinary(string remotePath, ByteData outData) { outData.Data = Download(remotePath); return true; }
    public bool UploadBinaryEncoded(string remotePath, string encodedData, string encoding) => UploadBinary(remotePath, Codec.Decode(encodedData, encoding));
    public string DownloadBinaryEncoded(string remotePath, string encoding) => Codec.Encode(Download(remotePath), encoding);
}
