/*
 * Checks a Chilkat ping to loopback against .NET's own ping, and that sending fails before Init
 * and after a failed Init.
 */
using Xunit;

namespace Security.Tests;

public class PingTests
{
    [Fact]
    public void Ping_to_loopback_reports_a_round_trip()
    {
        var ping = new Chilkat.Ping();
        // Send before any Init is expected to fail.
        Assert.False(ping.Send(1000));
        Assert.True(ping.Init("127.0.0.1", 2000), ping.LastErrorText);
        Assert.True(ping.Send(2000), ping.LastErrorText);
        Assert.Equal(0, ping.FailReason);
        Assert.Equal(0, ping.NumHops);
        // .NET's own ping gives the scale of a loopback round trip.
        var reference = new System.Net.NetworkInformation.Ping().Send("127.0.0.1", 2000);
        Assert.Equal(System.Net.NetworkInformation.IPStatus.Success, reference.Status);
        Assert.InRange(ping.RoundtripTimeMs, 0, reference.RoundtripTime + 100);

        // The .invalid name never resolves, so Init fails.
        Assert.False(ping.Init("no-such-host.invalid", 2000));
        Assert.False(ping.Send(1000));
    }
}
