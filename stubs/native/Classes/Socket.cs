// Stand-in for the native library cyviLin-9_5_0: Socket, a TCP connection (TLS or plain) or a
// listening socket.
namespace Native.Classes;

public partial class Socket : NObj
{
    /// <summary>The connected or listening .NET socket.</summary>
    public System.Net.Sockets.Socket Sock;

    /// <summary>The data stream of a connection: a NetworkStream, or an SslStream over it.</summary>
    public System.IO.Stream Stream;
}
