// Plain stand-in of the sign-in and cloud services, for the tests only (not the real services):
// an OAuth2 authorization server (authorize redirect, authorization-code, refresh-token and
// client-credentials grants), a Google-style token endpoint (JWT-bearer assertion checked against
// the public key the test registered), an Azure-AD-style token endpoint (client credentials), a
// bearer-token check, and an object store (S3 path style, also reached with Azure Storage Shared Key)
// that recomputes each request's AWS Signature V4 or Shared Key signature; OAuth 1.0a-signed requests
// are checked and answered with the consumer they were signed for.
// It listens on 127.0.0.1 on a free port and writes that port to the file named by its argument.
//
//   POST /register           form kind=client|google|aws|azure|oauth1, id, secret (google: secret = public
//                            key PEM; azure: id = account, secret = base64 key; oauth1: id = consumer
//                            key, secret = the HMAC key "consumer secret&token secret")
//   GET  /oauth2/authorize   ?client_id&redirect_uri&state[&code_challenge&code_challenge_method]
//   POST /oauth2/token       grant_type=authorization_code|refresh_token|client_credentials
//   POST /google/token       grant_type=urn:ietf:params:oauth:grant-type:jwt-bearer&assertion=JWT
//   POST /<tenant>/oauth2/token   Azure AD v1 client credentials
//   GET  /api/whoami         Authorization: Bearer <token issued here>
//   anything else            by its Authorization: AWS4-HMAC-SHA256 or SharedKey -> the object store
//                            (/, /<bucket>, /<bucket>/<key>); OAuth (header or query) -> {"who": key}
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.Http.Features;

// All state lives in these in-memory maps for the life of the process. /register fills the key
// maps, the grant endpoints consume codes and record the tokens that /api/whoami reads, and the
// fallback picks OAuth 1.0a, Shared Key or SigV4 by scheme before touching the bucket map. Codes
// last until redeemed and tokens until exit, whatever expires_in announces.
var clients = new ConcurrentDictionary<string, string>();    // client id -> secret
var googleKeys = new ConcurrentDictionary<string, string>(); // service-account email -> public key PEM
var awsKeys = new ConcurrentDictionary<string, string>();    // access key -> secret key
var azureKeys = new ConcurrentDictionary<string, string>();  // storage account -> base64 key
var oauth1Keys = new ConcurrentDictionary<string, string>(); // consumer key -> HMAC key
var codes = new ConcurrentDictionary<string, (string client, string redirect, string challenge, string method)>();
var refreshTokens = new ConcurrentDictionary<string, string>(); // refresh token -> client id
var accessTokens = new ConcurrentDictionary<string, string>();  // access token -> who
var buckets = new ConcurrentDictionary<string, ConcurrentDictionary<string, (byte[] data, string type, DateTime modified)>>();

var builder = WebApplication.CreateSlimBuilder(args);
builder.Logging.ClearProviders();
builder.WebHost.UseUrls("http://127.0.0.1:0");
var app = builder.Build();

string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();

IResult OAuthError(int status, string error, string description) =>
    Results.Json(new { error, error_description = description }, statusCode: status);

IResult IssueTokens(string who, bool withRefresh, bool azureStyle = false)
{
    string access = NewToken();
    accessTokens[access] = who;
    if (azureStyle) return Results.Json(new { token_type = "Bearer", expires_in = "3599", access_token = access });
    if (!withRefresh) return Results.Json(new { token_type = "Bearer", expires_in = 3599, access_token = access });
    string refresh = NewToken();
    refreshTokens[refresh] = who;
    return Results.Json(new { token_type = "Bearer", expires_in = 3599, access_token = access, refresh_token = refresh });
}

// Client credentials from the form or from HTTP Basic.
(string id, string secret) ClientOf(HttpRequest req, IFormCollection f)
{
    var auth = req.Headers.Authorization.ToString();
    if (auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
    {
        var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth[6..].Trim())).Split(':', 2);
        return (Uri.UnescapeDataString(pair[0]), pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : "");
    }
    return (f["client_id"], f["client_secret"]);
}

bool ClientOk(string id, string secret) =>
    id != null && clients.TryGetValue(id, out var s) && CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(s), Encoding.UTF8.GetBytes(secret ?? ""));

app.MapPost("/register", async (HttpRequest req) =>
{
    var f = await req.ReadFormAsync();
    var map = (string)f["kind"] switch { "client" => clients, "google" => googleKeys, "aws" => awsKeys, "azure" => azureKeys, "oauth1" => oauth1Keys, _ => null };
    if (map == null) return Results.BadRequest();
    map[f["id"]] = f["secret"];
    return Results.Ok();
});

app.MapGet("/oauth2/authorize", (HttpRequest req) =>
{
    var q = req.Query;
    string id = q["client_id"], redirect = q["redirect_uri"];
    if (id == null || !clients.ContainsKey(id) || string.IsNullOrEmpty(redirect)) return OAuthError(400, "invalid_request", "unknown client or no redirect_uri");
    string code = NewToken();
    codes[code] = (id, redirect, q["code_challenge"], q["code_challenge_method"]);
    return Results.Redirect(redirect + (redirect.Contains('?') ? "&" : "?") + "code=" + code + "&state=" + Uri.EscapeDataString(q["state"].ToString()));
});

app.MapPost("/oauth2/token", async (HttpRequest req) =>
{
    var f = await req.ReadFormAsync();
    var (id, secret) = ClientOf(req, f);
    if (!ClientOk(id, secret)) return OAuthError(401, "invalid_client", "client authentication failed");
    switch ((string)f["grant_type"])
    {
        case "authorization_code":
            if (!codes.TryRemove(f["code"].ToString(), out var c) || c.client != id || c.redirect != f["redirect_uri"])
                return OAuthError(400, "invalid_grant", "unknown code, or issued to another client or redirect_uri");
            if (!string.IsNullOrEmpty(c.challenge))
            {
                string v = f["code_verifier"];
                string expect = c.method == "plain" ? v : Convert.ToBase64String(SHA256.HashData(Encoding.ASCII.GetBytes(v ?? ""))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                if (v == null || expect != c.challenge) return OAuthError(400, "invalid_grant", "PKCE verification failed");
            }
            return IssueTokens(id, true);
        case "refresh_token":
            if (!refreshTokens.TryGetValue(f["refresh_token"].ToString(), out var owner) || owner != id) return OAuthError(400, "invalid_grant", "unknown refresh token");
            return IssueTokens(id, false);
        case "client_credentials":
            return IssueTokens(id, false);
        default:
            return OAuthError(400, "unsupported_grant_type", "grant_type " + f["grant_type"]);
    }
});

app.MapPost("/google/token", async (HttpRequest req) =>
{
    var f = await req.ReadFormAsync();
    if (f["grant_type"] != "urn:ietf:params:oauth:grant-type:jwt-bearer") return OAuthError(400, "unsupported_grant_type", "Invalid grant_type");
    var parts = f["assertion"].ToString().Split('.');
    if (parts.Length != 3) return OAuthError(400, "invalid_request", "Invalid JWT");
    byte[] B64(string s) => Convert.FromBase64String(s.Replace('-', '+').Replace('_', '/').PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
    JsonNode header, claims;
    try { header = JsonNode.Parse(B64(parts[0])); claims = JsonNode.Parse(B64(parts[1])); }
    catch (Exception e) when (e is FormatException or JsonException) { return OAuthError(400, "invalid_request", "Invalid JWT"); }
    string iss = (string)claims?["iss"];
    if ((string)header?["alg"] != "RS256" || iss == null || !googleKeys.TryGetValue(iss, out var pem)) return OAuthError(400, "invalid_grant", "Invalid JWT: unknown issuer or algorithm");
    using var rsa = RSA.Create();
    rsa.ImportFromPem(pem);
    if (!rsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), B64(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
        return OAuthError(400, "invalid_grant", "Invalid JWT Signature.");
    long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), exp = (long?)claims["exp"] ?? 0, iat = (long?)claims["iat"] ?? 0;
    string aud = req.Scheme + "://" + req.Host + req.Path;
    if (exp <= now || iat > now + 60 || exp - iat > 3600) return OAuthError(400, "invalid_grant", "Invalid JWT: Token must be a short-lived token (60 minutes) and in a reasonable timeframe.");
    // The audience must equal this endpoint's own URL as the request reached it, whereas Google
    // requires its own token endpoint URL.
    if ((string)claims["aud"] != aud) return OAuthError(400, "invalid_grant", "Invalid JWT: audience is not " + aud);
    return IssueTokens(iss + " " + claims["scope"], false);
});

app.MapPost("/{tenant}/oauth2/token", async (string tenant, HttpRequest req) =>
{
    var f = await req.ReadFormAsync();
    if (f["grant_type"] != "client_credentials") return OAuthError(400, "unsupported_grant_type", "AADSTS70003: grant_type is not supported");
    if (!ClientOk(f["client_id"], f["client_secret"])) return OAuthError(401, "invalid_client", "AADSTS7000215: Invalid client secret provided.");
    // The tenant segment is never checked, so any tenant name is accepted, unlike Azure AD, which
    // refuses unknown tenants. The client must be one registered with kind=client.
    return IssueTokens(tenant + "/" + f["client_id"] + " " + f["resource"], false, azureStyle: true);
});

app.MapGet("/api/whoami", (HttpRequest req) =>
{
    var auth = req.Headers.Authorization.ToString();
    return auth.StartsWith("Bearer ") && accessTokens.TryGetValue(auth[7..].Trim(), out var who)
        ? Results.Json(new { who })
        : Results.Json(new { error = "invalid_token" }, statusCode: 401);
});

// ---- S3 ----
string Hex(byte[] b) => Convert.ToHexString(b).ToLowerInvariant();
string Enc(string s, bool keepSlash)
{
    var sb = new StringBuilder();
    foreach (byte b in Encoding.UTF8.GetBytes(s))
    {
        char c = (char)b;
        if (char.IsAsciiLetterOrDigit(c) || c is '-' or '.' or '_' or '~' || (keepSlash && c == '/')) sb.Append(c);
        else sb.Append('%').Append(b.ToString("X2"));
    }
    return sb.ToString();
}

IResult S3Error(int status, string code, string message) =>
    Results.Content(new XElement("Error", new XElement("Code", code), new XElement("Message", message)).ToString(), "application/xml", Encoding.UTF8, status);

// Recomputes the SigV4 signature of the request as it arrived; null when it matches.
IResult CheckSigV4(HttpContext ctx, byte[] body)
{
    var req = ctx.Request;
    string auth = req.Headers.Authorization, amzDate, payload;
    Dictionary<string, string> fields;
    bool presigned = req.Query.ContainsKey("X-Amz-Signature");
    if (presigned)
    {
        // Query-string auth (a presigned URL): host signed, payload unsigned, valid X-Amz-Expires seconds.
        fields = new() { ["Credential"] = req.Query["X-Amz-Credential"], ["SignedHeaders"] = req.Query["X-Amz-SignedHeaders"], ["Signature"] = req.Query["X-Amz-Signature"] };
        amzDate = req.Query["X-Amz-Date"];
        payload = "UNSIGNED-PAYLOAD";
        // X-Amz-Expires has no upper bound here, whereas S3 refuses presigned URLs valid for more
        // than 604800 seconds.
        if (!DateTime.TryParseExact(amzDate, "yyyyMMdd'T'HHmmss'Z'", null, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var signedAt)
            || !int.TryParse(req.Query["X-Amz-Expires"], out int secs) || signedAt.AddSeconds(secs) < DateTime.UtcNow)
            return S3Error(403, "AccessDenied", "Request has expired");
    }
    else
    {
        if (auth == null || !auth.StartsWith("AWS4-HMAC-SHA256 ")) return S3Error(403, "AccessDenied", "Access Denied");
        fields = auth[17..].Split(',').Select(p => p.Trim().Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
        amzDate = req.Headers["x-amz-date"];
        payload = req.Headers["x-amz-content-sha256"];
    }
    var cred = fields.GetValueOrDefault("Credential", "").Split('/');
    if (cred.Length != 5 || !awsKeys.TryGetValue(cred[0], out var secret)) return S3Error(403, "InvalidAccessKeyId", "The AWS Access Key Id you provided does not exist in our records.");
    // For header-signed requests, x-amz-date is only checked to begin with the credential's date
    // and is never compared with the clock, unlike S3, which answers RequestTimeTooSkewed.
    if (amzDate == null || !amzDate.StartsWith(cred[1]) || payload == null) return S3Error(400, "AuthorizationHeaderMalformed", "x-amz-date or x-amz-content-sha256 missing");
    if (payload != "UNSIGNED-PAYLOAD" && payload != Hex(SHA256.HashData(body))) return S3Error(400, "XAmzContentSHA256Mismatch", "The provided 'x-amz-content-sha256' header does not match what was computed.");
    string raw = ctx.Features.Get<IHttpRequestFeature>().RawTarget;
    int qi = raw.IndexOf('?');
    string path = qi < 0 ? raw : raw[..qi], query = qi < 0 ? "" : raw[(qi + 1)..];
    string canonPath = string.Join("/", path.Split('/').Select(s => Enc(Uri.UnescapeDataString(s), false)));
    string canonQuery = string.Join("&", query.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).Where(p => p[0] != "X-Amz-Signature")
        .Select(p => (k: Enc(Uri.UnescapeDataString(p[0]), false), v: Enc(p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "", false)))
        .OrderBy(p => p.k, StringComparer.Ordinal).ThenBy(p => p.v, StringComparer.Ordinal).Select(p => p.k + "=" + p.v));
    string signed = fields.GetValueOrDefault("SignedHeaders", "");
    if (!signed.Split(';').Contains("host")) return S3Error(403, "AccessDenied", "host must be signed");
    string canonHeaders = string.Concat(signed.Split(';').Select(h => h + ":" + string.Join(" ", req.Headers[h].ToString().Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)) + "\n"));
    string canonical = string.Join("\n", req.Method, canonPath, canonQuery, canonHeaders, signed, payload);
    string scope = string.Join("/", cred[1..]);
    string toSign = "AWS4-HMAC-SHA256\n" + amzDate + "\n" + scope + "\n" + Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)));
    byte[] k = Encoding.UTF8.GetBytes("AWS4" + secret);
    foreach (var part in cred[1..]) k = HMACSHA256.HashData(k, Encoding.UTF8.GetBytes(part));
    string expect = Hex(HMACSHA256.HashData(k, Encoding.UTF8.GetBytes(toSign)));
    return CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(expect), Encoding.ASCII.GetBytes(fields.GetValueOrDefault("Signature", "")))
        ? null
        : S3Error(403, "SignatureDoesNotMatch", "The request signature we calculated does not match the signature you provided. Check your key and signing method.");
}

// Azure Storage Shared Key: the string to sign rebuilt from the request as it arrived.
IResult CheckSharedKey(HttpContext ctx)
{
    var req = ctx.Request;
    string auth = req.Headers.Authorization.ToString()[10..];
    int colon = auth.IndexOf(':');
    IResult refused = S3Error(403, "AuthenticationFailed", "Server failed to authenticate the request. Make sure the value of Authorization header is formed correctly including the signature.");
    if (colon < 0 || !azureKeys.TryGetValue(auth[..colon], out var key)) return refused;
    string H(string n) => req.Headers[n].ToString();
    string len = H("Content-Length") is "0" ? "" : H("Content-Length");
    string ms = string.Concat(req.Headers.Where(h => h.Key.StartsWith("x-ms-", StringComparison.OrdinalIgnoreCase))
        .Select(h => (k: h.Key.ToLowerInvariant(), v: h.Value.ToString().Trim())).OrderBy(h => h.k, StringComparer.Ordinal).Select(h => h.k + ":" + h.v + "\n"));
    var res = new StringBuilder("/" + auth[..colon] + req.Path.ToUriComponent());
    foreach (var q in req.Query.OrderBy(q => q.Key.ToLowerInvariant(), StringComparer.Ordinal))
        res.Append('\n').Append(q.Key.ToLowerInvariant()).Append(':').Append(string.Join(",", q.Value.Order(StringComparer.Ordinal)));
    string toSign = string.Join("\n", req.Method, H("Content-Encoding"), H("Content-Language"), len, H("Content-MD5"), H("Content-Type"), H("Date"),
        H("If-Modified-Since"), H("If-Match"), H("If-None-Match"), H("If-Unmodified-Since"), H("Range")) + "\n" + ms + res;
    string expect = Convert.ToBase64String(HMACSHA256.HashData(Convert.FromBase64String(key), Encoding.UTF8.GetBytes(toSign)));
    return expect == auth[(colon + 1)..] ? null : refused;
}

// OAuth 1.0a: the signature base string rebuilt from the request (header or query parameters, the
// query, a form body), signed with the consumer's registered HMAC key; null plus the consumer when it matches.
(IResult, string) CheckOAuth1(HttpContext ctx, byte[] body)
{
    var req = ctx.Request;
    IResult refused = Results.Json(new { errors = new[] { new { code = 32, message = "Could not authenticate you." } } }, statusCode: 401);
    var pars = new List<(string k, string v)>();
    string auth = req.Headers.Authorization;
    if (auth != null && auth.StartsWith("OAuth "))
        foreach (var p in auth[6..].Split(',').Select(p => p.Trim().Split('=', 2)).Where(p => p.Length == 2 && p[0] != "realm"))
            pars.Add((Uri.UnescapeDataString(p[0]), Uri.UnescapeDataString(p[1].Trim('"'))));
    foreach (var q in req.Query) foreach (var v in q.Value) pars.Add((q.Key, v));
    if (req.HasFormContentType)
        foreach (var p in Encoding.UTF8.GetString(body).Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)))
            pars.Add((Uri.UnescapeDataString(p[0].Replace('+', ' ')), p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : ""));
    string sig = pars.FirstOrDefault(p => p.k == "oauth_signature").v, consumer = pars.FirstOrDefault(p => p.k == "oauth_consumer_key").v;
    string method = pars.FirstOrDefault(p => p.k == "oauth_signature_method").v;
    // oauth_timestamp and oauth_nonce are not checked, so a repeated signed request is accepted
    // again.
    if (sig == null || consumer == null || !oauth1Keys.TryGetValue(consumer, out var key)) return (refused, null);
    string norm = string.Join("&", pars.Where(p => p.k != "oauth_signature").Select(p => (k: Enc(p.k, false), v: Enc(p.v, false)))
        .OrderBy(p => p.k, StringComparer.Ordinal).ThenBy(p => p.v, StringComparer.Ordinal).Select(p => p.k + "=" + p.v));
    string baseString = req.Method + "&" + Enc(req.Scheme + "://" + req.Host.Value.ToLowerInvariant() + req.Path.ToUriComponent(), false) + "&" + Enc(norm, false);
    byte[] k = Encoding.UTF8.GetBytes(key), data = Encoding.UTF8.GetBytes(baseString);
    byte[] expect = method switch { "HMAC-SHA1" => HMACSHA1.HashData(k, data), "HMAC-SHA256" => HMACSHA256.HashData(k, data), _ => null };
    return expect != null && Convert.ToBase64String(expect) == sig ? (null, consumer) : (refused, null);
}

XNamespace s3 = "http://s3.amazonaws.com/doc/2006-03-01/";
app.MapFallback("{**path}", async (HttpContext ctx) =>
{
    var req = ctx.Request;
    var ms = new MemoryStream();
    await req.Body.CopyToAsync(ms);
    byte[] body = ms.ToArray();
    string scheme = req.Headers.Authorization.ToString().Split(' ')[0];
    if (scheme == "OAuth" || req.Query.ContainsKey("oauth_signature"))
    {
        var (refused, consumer) = CheckOAuth1(ctx, body);
        await (refused ?? Results.Json(new { who = consumer, method = req.Method, path = req.Path.Value })).ExecuteAsync(ctx);
        return;
    }
    // A request signed with Shared Key reaches the same S3-style paths, verbs and XML errors, not
    // the Blob service's container and blob API. Its Date and x-ms-date are not checked for
    // freshness.
    IResult result = scheme == "SharedKey" ? CheckSharedKey(ctx) : CheckSigV4(ctx, body);
    if (result == null)
    {
        var segs = req.Path.Value.TrimStart('/').Split('/', 2);
        string bucket = segs[0], key = segs.Length > 1 ? segs[1] : "";
        buckets.TryGetValue(bucket, out var objs);
        result = (req.Method, bucket != "", key != "") switch
        {
            ("GET", false, _) => Results.Content(new XElement(s3 + "ListAllMyBucketsResult", new XElement(s3 + "Buckets",
                buckets.Keys.Order().Select(b => new XElement(s3 + "Bucket", new XElement(s3 + "Name", b))))).ToString(), "application/xml"),
            ("PUT", true, false) => buckets.TryAdd(bucket, new()) ? Results.Ok() : S3Error(409, "BucketAlreadyOwnedByYou", "Your previous request to create the named bucket succeeded and you already own it."),
            (_, true, _) when objs == null => S3Error(404, "NoSuchBucket", "The specified bucket does not exist"),
            ("DELETE", true, false) => objs.IsEmpty && buckets.TryRemove(bucket, out _) ? Results.NoContent() : S3Error(409, "BucketNotEmpty", "The bucket you tried to delete is not empty"),
            ("GET", true, false) => Results.Content(new XElement(s3 + "ListBucketResult", new XElement(s3 + "Name", bucket), new XElement(s3 + "KeyCount", objs.Count),
                objs.OrderBy(o => o.Key, StringComparer.Ordinal).Where(o => o.Key.StartsWith(req.Query["prefix"].ToString())).Select(o => new XElement(s3 + "Contents", new XElement(s3 + "Key", o.Key),
                    new XElement(s3 + "LastModified", o.Value.modified.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'")),
                    new XElement(s3 + "ETag", "\"" + Hex(MD5.HashData(o.Value.data)) + "\""), new XElement(s3 + "Size", o.Value.data.Length))))
                .ToString(), "application/xml"),
            ("POST", true, false) when req.Query.ContainsKey("delete") => DeleteMany(objs, body),
            ("PUT", true, true) => Stored(objs, key, body, req.ContentType),
            ("GET" or "HEAD", true, true) => objs.TryGetValue(key, out var o) ? Results.Bytes(o.data, o.type ?? "application/octet-stream") : S3Error(404, "NoSuchKey", "The specified key does not exist."),
            ("DELETE", true, true) => objs.TryRemove(key, out _) ? Results.NoContent() : Results.NoContent(),
            _ => S3Error(405, "MethodNotAllowed", "The specified method is not allowed against this resource."),
        };
    }
    await result.ExecuteAsync(ctx);
});

IResult Stored(ConcurrentDictionary<string, (byte[], string, DateTime)> objs, string key, byte[] body, string type)
{
    objs[key] = (body, type, DateTime.UtcNow);
    return Results.Ok();
}

IResult DeleteMany(ConcurrentDictionary<string, (byte[], string, DateTime)> objs, byte[] body)
{
    var doc = XElement.Parse(Encoding.UTF8.GetString(body));
    var deleted = doc.Descendants().Where(e => e.Name.LocalName == "Key").Select(e => e.Value).ToList();
    foreach (var k in deleted) objs.TryRemove(k, out _);
    return Results.Content(new XElement(s3 + "DeleteResult", deleted.Select(k => new XElement(s3 + "Deleted", new XElement(s3 + "Key", k)))).ToString(), "application/xml");
}

await app.StartAsync();
var addr = app.Urls.First();
if (args.Length > 0) File.WriteAllText(args[0], new Uri(addr).Port.ToString());
Console.WriteLine("stand-in services on " + addr);
await app.WaitForShutdownAsync();
