// Stand-in for the native library cyviLin-9_5_0: AuthGoogle, a Google service-account access token:
// a JWT assertion (RS256, signed with the JSON key's private key, or the P12 key's with EmailAddress)
// exchanged at the token endpoint.
// The endpoint is the key's token_uri, or Google's; the setting SECURITY_STANDIN_GOOGLE_TOKEN_URL
// points it at a stand-in service on this machine.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace Native.Classes;

public partial class AuthGoogle : NObj
{
    System.DateTime expires;
    Pfx p12;

    public string JsonKey { get; set; } = "";
    public string EmailAddress { get; set; } = "";
    public string Scope { get; set; } = "";
    public string SubEmailAddress { get; set; } = "";
    public int ExpireNumSeconds { get; set; } = 3600;
    public string AccessToken { get; set; } = "";
    public int NumSecondsRemaining => AccessToken == "" ? 0 : Math.Max(0, (int)(expires - System.DateTime.UtcNow).TotalSeconds);
    public bool Valid => NumSecondsRemaining > 0;

    public bool SetP12(Pfx key)
    {
        if (key?.Certs.FirstOrDefault(c => c.HasPrivateKey)?.GetRSAPrivateKey() == null) return Fail("The Pfx holds no RSA private key.");
        p12 = key;
        return true;
    }

    public Pfx GetP12() => p12 == null ? Fail<Pfx>("No P12 key was set.") : new Pfx { ClassName = "Pfx", Certs = p12.Certs.ToList() };

    public bool ObtainAccessToken(Socket connection)
    {
        JsonNode key = null;
        RSA rsa;
        string email = EmailAddress;
        if (JsonKey == "" && p12 != null) rsa = p12.Certs.First(c => c.HasPrivateKey).GetRSAPrivateKey();
        else
        {
            try { key = JsonNode.Parse(JsonKey); }
            catch (System.Text.Json.JsonException) { return Fail("JsonKey is not a JSON service-account key."); }
            string pem = (string)key?["private_key"];
            if (string.IsNullOrEmpty(pem)) return Fail("JsonKey has no private_key.");
            email = (string)key["client_email"] ?? EmailAddress;
            rsa = RSA.Create();
            // A private_key that is not valid PEM makes ImportFromPem throw, so ObtainAccessToken
            // does not return false as Chilkat's does on failure.
            rsa.ImportFromPem(pem);
        }
        string url = TokenHttp.Setting("SECURITY_STANDIN_GOOGLE_TOKEN_URL", (string)key?["token_uri"] ?? "https://oauth2.googleapis.com/token");
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var header = new System.Text.Json.Nodes.JsonObject { ["alg"] = "RS256", ["typ"] = "JWT" };
        if (key?["private_key_id"] is JsonNode kid) header["kid"] = (string)kid;
        var claims = new System.Text.Json.Nodes.JsonObject { ["iss"] = email, ["scope"] = Scope, ["aud"] = url, ["iat"] = now, ["exp"] = now + ExpireNumSeconds };
        if (SubEmailAddress != "") claims["sub"] = SubEmailAddress;
        string B64(string s) => Codec.Encode(Encoding.UTF8.GetBytes(s), "base64url");
        string signingInput = B64(header.ToJsonString()) + "." + B64(claims.ToJsonString());
        string jwt = signingInput + "." + Codec.Encode(rsa.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1), "base64url");
        var (status, body) = TokenHttp.Post(url, TokenHttp.Form(new[] { ("grant_type", "urn:ietf:params:oauth:grant-type:jwt-bearer"), ("assertion", jwt) }), connection);
        JsonNode json = null;
        try { json = JsonNode.Parse(body); } catch (System.Text.Json.JsonException) { }
        if (status != 200 || json?["access_token"] == null) return Fail("The token endpoint answered " + status + ": " + body);
        AccessToken = (string)json["access_token"];
        expires = System.DateTime.UtcNow.AddSeconds((int?)json["expires_in"] ?? ExpireNumSeconds);
        return true;
    }
}
