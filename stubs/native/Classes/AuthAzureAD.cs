// Stand-in for the native library cyviLin-9_5_0: AuthAzureAD, an Azure AD access token by the OAuth2
// client-credentials grant, sent over the connected Socket the caller gives (or a connection of its
// own). The token endpoint is https://login.microsoftonline.com/<tenant>/oauth2/token; the setting
// SECURITY_STANDIN_AZUREAD_URL replaces https://login.microsoftonline.com to point at this machine.
using System.Text.Json.Nodes;

namespace Native.Classes;

public partial class AuthAzureAD : NObj
{
    System.DateTime expires;

    public string ClientId { get; set; } = "";
    public string ClientSecret { get; set; } = "";
    public string TenantId { get; set; } = "";
    public string Resource { get; set; } = "";
    public string AccessToken { get; set; } = "";
    public int NumSecondsRemaining => AccessToken == "" ? 0 : Math.Max(0, (int)(expires - System.DateTime.UtcNow).TotalSeconds);
    public bool Valid => NumSecondsRemaining > 0;

    public bool ObtainAccessToken(Socket connection)
    {
        if (ClientId == "" || ClientSecret == "" || TenantId == "") return Fail("ClientId, ClientSecret and TenantId are needed.");
        string url = TokenHttp.Setting("SECURITY_STANDIN_AZUREAD_URL", "https://login.microsoftonline.com").TrimEnd('/') + "/" + Uri.EscapeDataString(TenantId) + "/oauth2/token";
        var form = new List<(string, string)> { ("grant_type", "client_credentials"), ("client_id", ClientId), ("client_secret", ClientSecret) };
        if (Resource != "") form.Add(("resource", Resource));
        var (status, body) = TokenHttp.Post(url, TokenHttp.Form(form), connection);
        JsonNode json = null;
        try { json = JsonNode.Parse(body); } catch (System.Text.Json.JsonException) { }
        if (status != 200 || json?["access_token"] == null) return Fail("The token endpoint answered " + status + ": " + body);
        AccessToken = (string)json["access_token"];
        var secs = json["expires_in"];
        expires = System.DateTime.UtcNow.AddSeconds(secs == null ? 3600 : double.Parse(secs.ToString()));
        return true;
    }
}
