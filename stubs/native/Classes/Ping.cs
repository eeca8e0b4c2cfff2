// Stand-in for the native library cyviLin-9_5_0: Ping, an ICMP echo to one host through .NET's
// System.Net.NetworkInformation.Ping (raw ICMP as root, else the system's unprivileged way).
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Native.Classes;

public partial class Ping : NObj
{
    IPAddress dest;

    public int Ttl { get; set; } = 128;
    public int RoundtripTimeMs { get; private set; }
    public int NumHops { get; private set; }

    /// <summary>0 after a reply, else the .NET IPStatus code of the failure (11010 timed out...).</summary>
    public int FailReason { get; private set; }

    /// <summary>Resolves the destination (an IPv4 address first) within timeoutMs.</summary>
    public bool Init(string dest, int timeoutMs)
    {
        this.dest = null;
        if (string.IsNullOrEmpty(dest)) return Fail("no destination was given");
        if (IPAddress.TryParse(dest, out var ip)) { this.dest = ip; return true; }
        using var cts = new CancellationTokenSource(timeoutMs > 0 ? timeoutMs : Timeout.Infinite);
        try
        {
            var all = Dns.GetHostAddressesAsync(dest, cts.Token).GetAwaiter().GetResult();
            this.dest = all.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? all.FirstOrDefault();
        }
        catch (Exception e) when (e is SocketException or OperationCanceledException) { return Fail("cannot resolve " + dest + ": " + e.Message); }
        return this.dest != null || Fail("no address found for " + dest);
    }

    public bool Send(int timeoutMs)
    {
        if (dest == null) return Fail("Init was not called (or failed)");
        RoundtripTimeMs = NumHops = 0;
        using var p = new System.Net.NetworkInformation.Ping();
        var reply = p.Send(dest, timeoutMs > 0 ? timeoutMs : 5000, new byte[32], new PingOptions(Ttl > 0 ? Ttl : 128, true));
        FailReason = reply.Status == IPStatus.Success ? 0 : (int)reply.Status;
        if (reply.Status != IPStatus.Success) return Fail("no echo reply from " + dest + ": " + reply.Status);
        RoundtripTimeMs = (int)reply.RoundtripTime;
        // Hops: the usual initial TTL (64, 128 or 255) at or above the reply's TTL, minus that TTL.
        if (reply.Options != null)
            NumHops = new[] { 64, 128, 255 }.First(t => t >= reply.Options.Ttl) - reply.Options.Ttl;
        return true;
    }
}
