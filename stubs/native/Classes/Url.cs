// Stand-in for the native library cyviLin-9_5_0: Url, splits a URL into its parts with System.Uri
// (no DNS lookup).
namespace Native.Classes;

public partial class Url : NObj
{
    public string Host { get; private set; } = "";
    public int Port { get; private set; }
    public bool Ssl { get; private set; }
    public string Path { get; private set; } = "";
    public string Query { get; private set; } = "";
    public string PathWithQueryParams { get; private set; } = "";
    public string Frag { get; private set; } = "";
    public string Login { get; private set; } = "";
    public string Password { get; private set; } = "";
    public string HostType { get; private set; } = "";

    public bool ParseUrl(string url)
    {
        var s = (url ?? "").Trim();
        if (!s.Contains("://")) s = "http://" + s;
        if (!Uri.TryCreate(s, UriKind.Absolute, out var u) || u.Host.Length == 0) return Fail("not a URL: " + url);
        var info = u.UserInfo.Split(':', 2);
        Host = u.IdnHost.Trim('[', ']');
        Port = u.Port;
        Ssl = u.Scheme is "https" or "wss" or "ftps";
        Path = Uri.UnescapeDataString(u.AbsolutePath);
        Query = u.Query.TrimStart('?');
        PathWithQueryParams = u.PathAndQuery;
        Frag = u.Fragment.TrimStart('#');
        Login = Uri.UnescapeDataString(info[0]);
        Password = info.Length > 1 ? Uri.UnescapeDataString(info[1]) : "";
        HostType = u.HostNameType switch { UriHostNameType.IPv4 => "ipv4", UriHostNameType.IPv6 => "ipv6", _ => "dns" };
        return true;
    }
}
