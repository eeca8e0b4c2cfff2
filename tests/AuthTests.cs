/*
 * Tests Chilkat's sign-in and request-signing classes. OAuth 1.0a, NTLM, Azure SAS and Walmart
 * signatures are checked offline against values computed with .NET. The Google service-account and
 * OAuth 2 flows run against local HTTP services, whose port comes from a file found above the test
 * binaries. Helpers register accounts with those services, fetch pages, probe bearer tokens, wrap
 * a .NET RSA key in a Pfx and set a native environment variable.
 */
using System.Buffers.Binary;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Chilkat;
using Xunit;

namespace Security.Tests;

/// <summary>Sign-in and request-signing tests, against stubs/services where a service is needed.</summary>
public class AuthTests
{
    static readonly HttpClient web = new();

    /// <summary>The base URL of the stand-in services (tests/servers/services.sh writes the port).</summary>
    internal static string Svc
    {
        get
        {
            // Walks up from the test binary's folder until it finds the port file, so this works
            // at any output depth. The file is read again on every access.
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "tests/servers/run/services.port")))
                    return "http://127.0.0.1:" + File.ReadAllText(Path.Combine(d.FullName, "tests/servers/run/services.port")).Trim();
            throw new InvalidOperationException("the stand-in services are not running (tests/servers/services.sh start)");
        }
    }

    /// <summary>
    /// Posts kind, id and secret as a form. EnsureSuccessStatusCode throws on any non-2xx reply,
    /// which fails the calling test.
    /// </summary>
    internal static void Register(string kind, string id, string secret) =>
        web.Send(new HttpRequestMessage(HttpMethod.Post, Svc + "/register")
        {
            Content = new FormUrlEncodedContent(new Dictionary<string, string> { ["kind"] = kind, ["id"] = id, ["secret"] = secret }),
        }).EnsureSuccessStatusCode();

    /// <summary>
    /// Returns the body of a GET. HttpClient follows redirects by default, and the OAuth 2 test
    /// relies on that to reach the local listener.
    /// </summary>
    internal static string Browse(string url) =>
        new StreamReader(web.Send(new HttpRequestMessage(HttpMethod.Get, url)).Content.ReadAsStream()).ReadToEnd();

    internal static int Status(string url) => (int)web.Send(new HttpRequestMessage(HttpMethod.Get, url)).StatusCode;

    static int WhoAmI(string token)
    {
        var req = new HttpRequestMessage(HttpMethod.Get, Svc + "/api/whoami");
        // TryAddWithoutValidation passes the token as given, so even a malformed token reaches the
        // service and gets back its status code.
        req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + token);
        return (int)web.Send(req).StatusCode;
    }

    /// <summary>A Pfx (loaded through the wrapper) holding a self-signed certificate with the test's RSA key.</summary>
    static Pfx PfxOf(RSA rsa)
    {
        // Validity runs from a day before now to a day after, so small clock differences cannot
        // make the certificate not yet valid or expired.
        var req = new System.Security.Cryptography.X509Certificates.CertificateRequest("CN=test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        var pfx = new Pfx();
        Assert.True(pfx.LoadPfxBytes(cert.Export(System.Security.Cryptography.X509Certificates.X509ContentType.Pkcs12, "pw"), "pw"));
        return pfx;
    }

    /// <summary>
    /// Calls the C library's setenv directly, so the variable lands in the process's native
    /// environment. A zero return means success, and an overwrite of 1 replaces any earlier value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "setenv")]
    internal static extern int SetEnv(string name, string value, int overwrite);

    [Fact]
    public void OAuth1_signs_the_base_string_with_hmac_and_rsa()
    {
        // The request of Twitter's published signing example, and its published signature.
        var o = new OAuth1
        {
            ConsumerKey = "xvz1evFS4wEEPTGEFPHBog", ConsumerSecret = "kAzPIfP79Ty20p7aeg5IA8N2EOpkZ0VliBBeS8T7aCc",
            Token = "379629081-TrCcUDmFiGpMDrEGElAFRpVFFO2IwXVlP3tqZFKd", TokenSecret = "LsukesMgRwP8rfpOu3erTl4C94tRXMEQjU6YOh0gV",
            OauthUrl = "https://api.twitter.com/1/statuses/update.json?include_entities=true", OauthMethod = "POST",
            Nonce = "kYjzVBB8Y0ZFabxSWbWovY3uYSQ2pTgmZeNu2VS4cg", Timestamp = "1318622958", SignatureMethod = "HMAC-SHA1",
        };
        Assert.True(o.AddParam("status", "Hello Ladies + Gentlemen, a signed OAuth request!"));
        Assert.True(o.Generate());
        // include_entities moves out of the URL and is sorted among the oauth parameters, with
        // every separator percent-encoded.
        Assert.StartsWith("POST&https%3A%2F%2Fapi.twitter.com%2F1%2Fstatuses%2Fupdate.json&include_entities%3Dtrue%26oauth_consumer_key%3Dxvz1evFS4wEEPTGEFPHBog", o.BaseString);
        Assert.Equal("tnnArxj06cWHq44gCs1OSKk/jLY=", o.Signature);
        Assert.Equal("tnnArxj06cWHq44gCs1OSKk%2FjLY%3D", o.EncodedSignature);
        Assert.Contains("oauth_signature=\"tnnArxj06cWHq44gCs1OSKk%2FjLY%3D\"", o.AuthorizationHeader);

        // RSA-SHA256: refused without a key, then checked with the public half of the test's own key.
        o.SignatureMethod = "RSA-SHA256";
        Assert.False(o.Generate());
        Assert.Contains("SetRsaKey", o.LastErrorText);
        using var rsa = RSA.Create(2048);
        Assert.True(o.SetRsaKey(PfxOf(rsa).GetPrivateKey(0)));
        Assert.True(o.Generate());
        // The RSA signature is PKCS#1 v1.5 with SHA-256 over the UTF-8 bytes of BaseString itself,
        // so .NET can verify it with the public half.
        Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(o.BaseString), Convert.FromBase64String(o.Signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }

    /// <summary>
    /// Slices out the LM response of a type 3 message: its 16-bit length sits at byte 12 and its
    /// 32-bit offset at byte 16, both little-endian.
    /// </summary>
    static byte[] LmResponse(string type3Hex)
    {
        var m = Convert.FromHexString(type3Hex);
        return m.AsSpan(BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(16)), BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(12))).ToArray();
    }

    [Fact]
    public void Ntlm_client_and_server_exchange_and_check_the_password()
    {
        // MS-NLMP 4.2.4: user "User", domain "Domain", password "Password", the challenges below.
        var client = new Ntlm { UserName = "User", Domain = "Domain", Password = "Password", Workstation = "WS1", EncodingMode = "hex", ClientChallenge = "AAAAAAAAAAAAAAAA" };
        var server = new Ntlm { ServerChallenge = "0123456789ABCDEF", TargetName = "Domain", NetBiosDomainName = "DOMAIN", EncodingMode = "hex", Password = "Password" };
        // UnlockComponent returns false for this string, yet the whole exchange below still works.
        Assert.False(client.UnlockComponent("anything"));
        string t1 = client.GenType1();
        Assert.Contains("<workstation>WS1</workstation>", client.ParseType1(t1));
        string t2 = server.GenType2(t1);
        Assert.Contains("<serverChallenge>0123456789ABCDEF</serverChallenge>", server.ParseType2(t2));
        Assert.Contains("<netBiosDomainName>DOMAIN</netBiosDomainName>", server.ParseType2(t2));
        // The client answers the server's challenge in t2 using its fixed ClientChallenge, which
        // keeps the response predictable.
        string t3 = client.GenType3(t2);
        // The response is 24 bytes: a 16-byte value followed by the 8-byte client challenge,
        // visible as the trailing AAAAAAAAAAAAAAAA.
        Assert.Equal("86C35097AC9CEC102554764A57CCCC19AAAAAAAAAAAAAAAA", Convert.ToHexString(LmResponse(t3)));
        Assert.Contains("<user>User</user>", server.ParseType3(t3));
        // LoadType3 checks the response against the server's own Password, then fills UserName and
        // Workstation from the message.
        Assert.True(server.LoadType3(t3));
        Assert.Equal("User", server.UserName);
        Assert.Equal("WS1", server.Workstation);
        Assert.True(server.CompareType3(t3, client.GenType3(t2)));

        // NTLMv1: MS-NLMP 4.2.2's NT response for "Password" and the same server challenge.
        var v1 = new Ntlm { UserName = "User", Domain = "Domain", Password = "Password", EncodingMode = "hex", NtlmVersion = 1 };
        string t3v1 = v1.GenType3(t2);
        Assert.Contains("<ntResponse>67C43011F30298A2AD35ECE64F16331C44BDBED927841F94</ntResponse>", server.ParseType3(t3v1));
        Assert.True(server.LoadType3(t3v1));

        client.Password = "wrong";
        Assert.False(server.LoadType3(client.GenType3(t2)));
        Assert.Contains("does not match", server.LastErrorText);
        // Given a type 3 message where a type 1 is expected, GenType2 returns null.
        Assert.Null(server.GenType2(t3));
        Assert.False(server.LastMethodSuccess);
        Assert.False(client.SetFlag("Z", true));
    }

    [Fact]
    public void AzureSas_token_walmart_signature_and_facebook_credentials()
    {
        byte[] key = RandomNumberGenerator.GetBytes(32);
        var sas = new AuthAzureSAS { AccessKey = Convert.ToBase64String(key), StringToSign = "signedpermissions,signedstart,signedexpiry,canonicalizedresource,signedversion" };
        Assert.True(sas.SetTokenParam("signedpermissions", "sp", "r"));
        Assert.True(sas.SetTokenParam("signedexpiry", "se", "2030-01-01T00:00:00Z"));
        Assert.True(sas.SetTokenParam("canonicalizedresource", "", "/blob/acct/c/b.txt"));
        Assert.True(sas.SetTokenParam("signedversion", "sv", "2021-08-06"));
        Assert.True(sas.SetNonTokenParam("sr", "b"));
        // The signed text joins the values named in StringToSign with newlines, in that order.
        // signedstart was never set, so it leaves the empty second line.
        var sig = Convert.ToBase64String(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes("r\n\n2030-01-01T00:00:00Z\n/blob/acct/c/b.txt\n2021-08-06")));
        // Token parameters appear in the order they were set, then the non-token ones, then the
        // escaped signature. The resource, which has an empty short name, enters only the
        // signature, and the colons in the expiry become %3A.
        Assert.Equal("sp=r&se=2030-01-01T00%3A00%3A00Z&sv=2021-08-06&sr=b&sig=" + Uri.EscapeDataString(sig), sas.GenerateToken());
        sas.Clear();
        Assert.Null(sas.GenerateToken());

        // Walmart: consumer id, URL, method, millisecond timestamp, one a line, RSA-SHA256.
        using var rsa = RSA.Create(2048);
        var util = new AuthUtil();
        long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // The lowercase "get" appears uppercased in the signed text.
        var wm = util.WalmartSignature("https://marketplace.walmartapis.com/v3/items", "cid-1", Convert.ToBase64String(rsa.ExportPkcs8PrivateKey()), "get");
        long after = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // The millisecond timestamp in the signed text is unknown, so every value from before to
        // after is tried. If 3 ms pass, 4 candidates are checked.
        Assert.Contains(Enumerable.Range(0, (int)(after - before) + 1), i => rsa.VerifyData(Encoding.UTF8.GetBytes("cid-1\nhttps://marketplace.walmartapis.com/v3/items\nGET\n" + (before + i) + "\n"),
            Convert.FromBase64String(wm), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        Assert.Null(util.WalmartSignature("https://x/", "cid", "not a key", "GET"));

        var fb = new AuthFacebook { AppId = "1234", AppSecret = "s3cr3t" };
        Assert.Equal("1234", fb.AppId);
        Assert.Equal("s3cr3t", fb.AppSecret);
    }

    /// <summary>
    /// Builds a service-account JSON key whose private_key is rsa's PKCS#8 PEM and whose token_uri
    /// points at the local token endpoint.
    /// </summary>
    static string GoogleKey(RSA rsa, string email) => new System.Text.Json.Nodes.JsonObject
    {
        ["type"] = "service_account", ["client_email"] = email, ["private_key_id"] = "k1",
        ["private_key"] = rsa.ExportPkcs8PrivateKeyPem(), ["token_uri"] = Svc + "/google/token",
    }.ToJsonString();

    [Fact]
    public void Google_service_account_token_from_a_signed_assertion()
    {
        using var rsa = RSA.Create(2048);
        // A random suffix gives each run its own account, so registrations from earlier runs do
        // not collide.
        string email = "sa-" + Guid.NewGuid().ToString("N")[..8] + "@project.iam.gserviceaccount.com";
        // The service keeps this public key to check the signed assertions made for this email.
        Register("google", email, rsa.ExportSubjectPublicKeyInfoPem());
        var g = new AuthGoogle { JsonKey = GoogleKey(rsa, email), Scope = "https://www.googleapis.com/auth/drive", ExpireNumSeconds = 600 };
        Assert.False(g.Valid);
        Assert.True(g.ObtainAccessToken(null), g.LastErrorText);
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", new Uri(Svc).Port, false, true));
        Assert.True(rest.SetAuthGoogle(g));
        Assert.Contains(email, rest.FullRequestNoBody("GET", "/api/whoami"));
        Assert.Equal(200, rest.ResponseStatusCode);
        Assert.True(g.Valid);
        Assert.InRange(g.NumSecondsRemaining, 3000, 3600);

        // A P12 key with EmailAddress; the token URL from the stand-in's setting (no JSON key names one).
        Assert.Equal(0, SetEnv("SECURITY_STANDIN_GOOGLE_TOKEN_URL", Svc + "/google/token", 1));
        var p = new AuthGoogle { EmailAddress = email, Scope = "s" };
        Assert.True(p.SetP12(PfxOf(rsa)));
        Assert.True(p.ObtainAccessToken(null), p.LastErrorText);
        Assert.Equal(200, WhoAmI(p.AccessToken));
        Assert.Equal(1, p.GetP12().NumPrivateKeys);

        using var other = RSA.Create(2048);
        var bad = new AuthGoogle { JsonKey = GoogleKey(other, email), Scope = "s" };
        Assert.False(bad.ObtainAccessToken(null));
        // The assertion is signed with a key other than the registered one, so the token endpoint
        // rejects it.
        Assert.Contains("Invalid JWT Signature", bad.LastErrorText);
        bad.ExpireNumSeconds = 7200;
        bad.JsonKey = GoogleKey(rsa, email);
        Assert.False(bad.ObtainAccessToken(null));
        // Even with the right key, the token endpoint refuses a 7200-second lifetime as not
        // short-lived.
        Assert.Contains("short-lived", bad.LastErrorText);
    }

    [Fact]
    public void OAuth2_authorization_code_flow_token_and_refresh()
    {
        string id = "app-" + Guid.NewGuid().ToString("N")[..8];
        Register("client", id, "right-secret");
        var o = new OAuth2
        {
            AuthorizationEndpoint = Svc + "/oauth2/authorize", TokenEndpoint = Svc + "/oauth2/token", ClientId = id, ClientSecret = "right-secret",
            Scope = "read", LocalHost = "127.0.0.1", CodeChallenge = true, CodeChallengeMethod = "S256",
        };
        // With CodeChallenge and S256 set, the authorization URL carries a code_challenge for the
        // later token request to match.
        string url = o.StartAuth();
        Assert.Contains("code_challenge=", url);
        // The test plays the browser: it opens the URL and follows the redirect to the local listener.
        var page = Browse(url);
        Assert.Contains("access", page);
        // Monitor returns after the redirect arrives and the code is exchanged for a token, and
        // state 3 marks that success.
        Assert.True(o.Monitor(), o.FailureInfo);
        Assert.Equal(3, o.AuthFlowState);
        Assert.NotEqual("", o.GetRedirectRequestParam("code"));
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", new Uri(Svc).Port, false, true));
        Assert.True(rest.SetAuthOAuth2(o));
        Assert.Contains(id, rest.FullRequestNoBody("GET", "/api/whoami"));
        Assert.Equal(200, rest.ResponseStatusCode);
        string first = o.AccessToken;
        Assert.True(o.RefreshAccessToken(), o.LastErrorText);
        Assert.NotEqual(first, o.AccessToken);
        Assert.Equal(200, WhoAmI(o.AccessToken));

        // A wrong client secret: the token endpoint refuses the code and the refresh.
        o.ClientSecret = "wrong-secret";
        Assert.False(o.RefreshAccessToken());
        Assert.Contains("401", o.LastErrorText);
        Browse(o.StartAuth());
        Assert.False(o.Monitor());
        // A failed flow ends in state 5, the same state the cancelled flow below reaches.
        Assert.Equal(5, o.AuthFlowState);
        Assert.Contains("invalid_client", o.FailureInfo);
        Assert.Equal(401, WhoAmI("not-a-token"));

        // Cancel ends a flow that waits for the browser.
        o.StartAuth();
        // Nothing opens this URL, so the flow is still waiting for the browser when Cancel ends
        // it.
        Assert.True(o.Cancel());
        Assert.False(o.Monitor());
        Assert.Equal(5, o.AuthFlowState);
    }
}
