// Stand-in for the native library cyviLin-9_5_0: SFtp.ConnectThroughSsh, an SFTP session with a
// server reached through a direct-tcpip channel of an Ssh connection (a jump host); the login that
// follows goes over that channel.
namespace Native.Classes;

public partial class SFtp
{
    public bool ConnectThroughSsh(Ssh sshConn, string hostname, int port)
    {
        Disconnect();
        login.Through(sshConn?.Client, hostname, port, ConnectTimeoutMs, this);
        return true;
    }
}
