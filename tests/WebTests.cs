using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class WebTests : IClassFixture<WebServer>
{
    readonly WebServer srv;
    public WebTests(WebServer srv) => this.srv = srv;

    static JsonElement Json(string s) => JsonDocument.Parse(s).RootElement;
    static string Hdr(JsonElement echo, string name) => echo.GetProperty("headers").TryGetProperty(name, out var v) ? v.GetString() : null;

    /// <summary>A port on 127.0.0.1 where nothing listens.</summary>
    static int ClosedPort()
    {
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int p = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return p;
    }

    [Fact]
    public void Http_get_to_string_bytes_file_and_response()
    {
        var text = "line one\nλ two\n";
        srv.Page("/get.txt", "text/plain; charset=utf-8", text);
        var http = new Http();
        var url = srv.Url + "/get.txt";
        Assert.Equal(text, http.QuickGetStr(url));
        Assert.Equal(Encoding.UTF8.GetBytes(text), http.QuickGet(url));
        var path = Path.GetTempFileName();
        Assert.True(http.Download(url, path));
        Assert.Equal(text, File.ReadAllText(path));
        var sb = new Chilkat.StringBuilder();
        Assert.True(http.QuickGetSb(url, sb));
        Assert.Equal(text, sb.GetAsString());
        Assert.Equal(Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))), http.DownloadHash(url, "sha256", "hex"), true);

        var resp = http.QuickGetObj(url);
        Assert.Equal(200, resp.StatusCode);
        Assert.Equal("text/plain; charset=utf-8", resp.GetHeaderField("Content-Type"));
        Assert.Equal("utf-8", resp.Charset);
        Assert.Equal(text, resp.BodyStr);
        Assert.Equal(Encoding.UTF8.GetByteCount(text), resp.Body.Length);
        Assert.Equal(200, http.LastStatus);
    }
}
