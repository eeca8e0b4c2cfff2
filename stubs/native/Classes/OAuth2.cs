// Stand-in for the native library cyviLin-9_5_0: OAuth2, the authorization-code flow (optionally
// with PKCE) through a local redirect listener on 127.0.0.1, the code-for-token exchange and the
// refresh-token grant against the caller's token endpoint.
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Native.Classes;

public partial class OAuth2 : NObj
{
    TcpListener listener;
    string state = "", verifier = "", redirectUri = "";
    Dictionary<string, string> redirectParams = new();
    Socket conn;

    public string AuthorizationEndpoint { get; set; } = "";
    public string TokenEndpoint { get; set; } = "";
    public string ClientId { get; set; } = "";
    public string ClientSecret { get; set; } = "";
    public string Scope { get; set; } = "";
    public string Resource { get; set; } = "";
    public bool CodeChallenge { get; set; }
    public string CodeChallengeMethod { get; set; } = "S256";
    public int ListenPort { get; set; }
    public int ListenPortRangeEnd { get; set; }
    public string LocalHost { get; set; } = "localhost";
    public string RedirectAllowHtml { get; set; } = "<html><body><p>Thank you: the app now has access. You may close this window.</p></body></html>";
    public string RedirectDenyHtml { get; set; } = "<html><body><p>Access was denied.</p></body></html>";
    public string AccessToken { get; set; } = "";
    public string RefreshToken { get; set; } = "";
    public string TokenType { get; set; } = "";
    public string AccessTokenResponse { get; private set; } = "";
    public string FailureInfo { get; private set; } = "";
    /// <summary>0 idle, 1 waiting for the redirect, 2 waiting for the token, 3 done, 4 access denied, 5 failed.</summary>
    public int AuthFlowState { get; private set; }

    public bool UseConnection(Socket sock)
    {
        conn = sock;
        return true;
    }

    public void SleepMs(int millisec) => Thread.Sleep(millisec);

    public string StartAuth()
    {
        if (AuthorizationEndpoint == "" || TokenEndpoint == "" || ClientId == "") return Fail<string>("AuthorizationEndpoint, TokenEndpoint and ClientId are needed.");
        Cancel();
        int port = ListenPort;
        for (; ; port++)
        {
            try
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                break;
            }
            catch (SocketException) when (port != 0 && port < ListenPortRangeEnd) { }
        }
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        redirectUri = "http://" + LocalHost + ":" + port + "/";
        state = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        var q = new List<(string, string)> { ("response_type", "code"), ("client_id", ClientId), ("redirect_uri", redirectUri), ("state", state) };
        if (Scope != "") q.Add(("scope", Scope));
        if (Resource != "") q.Add(("resource", Resource));
        if (CodeChallenge)
        {
            verifier = Codec.Encode(RandomNumberGenerator.GetBytes(32), "base64url");
            bool plain = CodeChallengeMethod.Equals("plain", StringComparison.OrdinalIgnoreCase);
            q.Add(("code_challenge", plain ? verifier : Codec.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)), "base64url")));
            q.Add(("code_challenge_method", plain ? "plain" : "S256"));
        }
        AuthFlowState = 1;
        FailureInfo = "";
        var l = listener;
        new Thread(() => AwaitRedirect(l)) { IsBackground = true }.Start();
        return AuthorizationEndpoint + (AuthorizationEndpoint.Contains('?') ? "&" : "?") + TokenHttp.Form(q);
    }

    void AwaitRedirect(TcpListener l)
    {
        try
        {
            using var client = l.AcceptTcpClient();
            l.Stop();
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            var first = reader.ReadLine() ?? "";
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            var target = first.Split(' ').ElementAtOrDefault(1) ?? "";
            redirectParams = TokenHttp.ParseForm(target.Contains('?') ? target[(target.IndexOf('?') + 1)..] : "");
            string code = redirectParams.GetValueOrDefault("code", "");
            bool allowed = code != "" && redirectParams.GetValueOrDefault("state") == state;
            var html = Encoding.UTF8.GetBytes(allowed ? RedirectAllowHtml : RedirectDenyHtml);
            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + html.Length + "\r\nConnection: close\r\n\r\n"));
            stream.Write(html);
            if (!allowed)
            {
                FailureInfo = redirectParams.TryGetValue("error", out var err) ? "The redirect says: " + err + " " + redirectParams.GetValueOrDefault("error_description", "") : "The redirect has no code or a wrong state.";
                AuthFlowState = redirectParams.ContainsKey("error") ? 4 : 5;
                return;
            }
            AuthFlowState = 2;
            var form = new List<(string, string)> { ("grant_type", "authorization_code"), ("code", code), ("redirect_uri", redirectUri), ("client_id", ClientId) };
            if (ClientSecret != "") form.Add(("client_secret", ClientSecret));
            if (verifier != "") form.Add(("code_verifier", verifier));
            AuthFlowState = TakeTokens(form) ? 3 : 5;
        }
        catch (Exception e)
        {
            // Cancel stops the listener, which ends the wait here; the flow is then already failed.
            if (AuthFlowState is 1 or 2) { FailureInfo = e.Message; AuthFlowState = 5; }
        }
    }

    bool TakeTokens(List<(string, string)> form)
    {
        var (status, body) = TokenHttp.Post(TokenEndpoint, TokenHttp.Form(form), conn);
        AccessTokenResponse = body;
        JsonNode json = null;
        try { json = JsonNode.Parse(body); } catch (System.Text.Json.JsonException) { }
        if (status != 200 || json?["access_token"] == null)
        {
            FailureInfo = "The token endpoint answered " + status + ": " + body;
            return Fail(FailureInfo);
        }
        AccessToken = (string)json["access_token"];
        if (json["refresh_token"] != null) RefreshToken = (string)json["refresh_token"];
        if (json["token_type"] != null) TokenType = (string)json["token_type"];
        return true;
    }

    /// <summary>Waits until the flow ends; true when a token was obtained.</summary>
    public bool Monitor()
    {
        while (AuthFlowState is 1 or 2)
        {
            if (AbortCheck()) { Cancel(); return Fail("Aborted."); }
            Thread.Sleep(50);
        }
        return AuthFlowState == 3 || Fail(FailureInfo == "" ? "No authorization flow was started." : FailureInfo);
    }

    public bool Cancel()
    {
        if (listener == null) return true;
        listener.Stop();
        listener = null;
        if (AuthFlowState is 1 or 2) { AuthFlowState = 5; FailureInfo = "Cancelled."; }
        return true;
    }

    public string GetRedirectRequestParam(string paramName) => redirectParams.GetValueOrDefault(paramName, "");

    public bool RefreshAccessToken()
    {
        if (TokenEndpoint == "" || RefreshToken == "") return Fail("TokenEndpoint and RefreshToken are needed.");
        var form = new List<(string, string)> { ("grant_type", "refresh_token"), ("refresh_token", RefreshToken), ("client_id", ClientId) };
        if (ClientSecret != "") form.Add(("client_secret", ClientSecret));
        if (Scope != "") form.Add(("scope", Scope));
        return TakeTokens(form);
    }
}

/// <summary>Form posts to token endpoints, over HttpClient or over a connected Socket.</summary>
internal static class TokenHttp
{
    static readonly System.Net.Http.HttpClient client = new();

    public static string Form(IEnumerable<(string name, string value)> q) =>
        string.Join("&", q.Select(p => Uri.EscapeDataString(p.name) + "=" + Uri.EscapeDataString(p.value)));

    public static Dictionary<string, string> ParseForm(string s) =>
        s.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
            .GroupBy(p => Uri.UnescapeDataString(p[0].Replace('+', ' ')))
            .ToDictionary(g => g.Key, g => g.First().Length > 1 ? Uri.UnescapeDataString(g.First()[1].Replace('+', ' ')) : "");

    /// <summary>The stand-in setting named by env, else the real default.</summary>
    public static string Setting(string env, string dflt) => Environment.GetEnvironmentVariable(env) is { Length: > 0 } v ? v : dflt;

    /// <summary>POSTs a form; returns the status and the body.</summary>
    public static (int status, string body) Post(string url, string form, Socket sock)
    {
        if (sock?.Stream == null)
        {
            using var r = client.PostAsync(url, new System.Net.Http.StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded")).GetAwaiter().GetResult();
            return ((int)r.StatusCode, r.Content.ReadAsStringAsync().GetAwaiter().GetResult());
        }
        var uri = new Uri(url);
        var body = Encoding.UTF8.GetBytes(form);
        var s = sock.Stream;
        s.Write(Encoding.ASCII.GetBytes("POST " + uri.PathAndQuery + " HTTP/1.1\r\nHost: " + uri.Authority + "\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: " + body.Length + "\r\nAccept: application/json\r\n\r\n"));
        s.Write(body);
        s.Flush();
        string Line()
        {
            var b = new List<byte>();
            for (int c; (c = s.ReadByte()) >= 0 && c != '\n';) if (c != '\r') b.Add((byte)c);
            return Encoding.ASCII.GetString(b.ToArray());
        }
        int status = int.Parse(Line().Split(' ')[1]);
        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (string h; (h = Line()) != "";) { int i = h.IndexOf(':'); if (i > 0) headers[h[..i].Trim()] = h[(i + 1)..].Trim(); }
        var ms = new MemoryStream();
        if (headers.GetValueOrDefault("Transfer-Encoding", "").Contains("chunked", StringComparison.OrdinalIgnoreCase))
        {
            for (int n; (n = Convert.ToInt32(Line().Split(';')[0].Trim(), 16)) > 0; Line()) Copy(s, ms, n);
            while (Line() != "") { }
        }
        else if (int.TryParse(headers.GetValueOrDefault("Content-Length"), out int len)) Copy(s, ms, len);
        else s.CopyTo(ms);
        return (status, Encoding.UTF8.GetString(ms.ToArray()));
    }

    static void Copy(System.IO.Stream s, MemoryStream to, int n)
    {
        var buf = new byte[n];
        s.ReadExactly(buf);
        to.Write(buf);
    }
}
