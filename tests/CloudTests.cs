/*
 * Drives Chilkat's cloud authentication against a local service at Svc or the echo WebServer. It
 * covers S3 calls over Http with Signature V4 and Rest requests signed by AuthAws,
 * AuthAzureStorage, OAuth1 and AuthAzureSAS. It also gets an AzureAD client-credentials token used
 * as a bearer. Each fact first passes the credential it will use to Register, and builds account,
 * bucket and client names from a fresh Guid so runs do not collide. Each then shows that a changed
 * secret is refused.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Chilkat;
using Xunit;
using static Security.Tests.AuthTests;

namespace Security.Tests;

/// <summary>S3, Rest's auth providers and Azure AD, against stubs/services or the echo server.</summary>
public class CloudTests
{
    /// <summary>
    /// The port of the service URL in Svc.
    /// </summary>
    static int SvcPort => new Uri(Svc).Port;

    static (string access, string secret) AwsKey()
    {
        // A random access ID ("AKIA" plus 12 uppercase hex digits) and a secret of 30 random
        // bytes, base64 (40 characters), passed to Register before use.
        string access = "AKIA" + Guid.NewGuid().ToString("N")[..12].ToUpperInvariant(), secret = Convert.ToBase64String(RandomNumberGenerator.GetBytes(30));
        Register("aws", access, secret);
        return (access, secret);
    }

    [Fact]
    public void S3_upload_list_download_and_delete_with_signature_v4()
    {
        var (access, secret) = AwsKey();
        // Endpoint host:port with S3Ssl off, so requests go over plain HTTP to the local service.
        var http = new Http { AwsAccessKey = access, AwsSecretKey = secret, AwsEndpoint = "127.0.0.1:" + SvcPort, S3Ssl = false };
        string bucket = "bk-" + Guid.NewGuid().ToString("N")[..10];
        Assert.True(http.S3_CreateBucket(bucket), http.LastErrorText);
        byte[] data = RandomNumberGenerator.GetBytes(5000);
        // A key with a space and a plus exercises path encoding inside the signature.
        Assert.True(http.S3_UploadBytes(data, "application/octet-stream", bucket, "dir/a b+c.bin"), http.LastErrorText);
        Assert.True(http.S3_UploadString("grüße", "utf-8", "text/plain", bucket, "hello.txt"));
        Assert.Equal(data, http.S3_DownloadBytes(bucket, "dir/a b+c.bin"));
        Assert.Equal("grüße", http.S3_DownloadString(bucket, "hello.txt", "utf-8"));
        var list = http.S3_ListBucketObjects(bucket);
        Assert.Contains("<Key>dir/a b+c.bin</Key>", list);
        Assert.Contains("<Size>5000</Size>", list);
        // The prefix is sent by appending it to the bucket name as a query string.
        Assert.DoesNotContain("hello.txt", http.S3_ListBucketObjects(bucket + "?prefix=dir/"));
        Assert.Contains("<Name>" + bucket + "</Name>", http.S3_ListBuckets());
        // 1 means present, 0 absent, and -1 that the check itself failed.
        Assert.Equal(1, http.S3_FileExists(bucket, "hello.txt"));
        // A presigned URL works without headers; altered, it is refused.
        string url = http.S3_GenerateUrlV4(false, bucket, "hello.txt", 60, "s3");
        Assert.Equal("grüße", Browse(url));
        // The expiry is part of what is signed, so changing it in the URL gives 403.
        Assert.Equal(403, Status(url.Replace("X-Amz-Expires=60", "X-Amz-Expires=600")));
        Assert.True(http.S3_DeleteObject(bucket, "hello.txt"));
        Assert.Equal(0, http.S3_FileExists(bucket, "hello.txt"));
        var names = new StringArray();
        names.Append("dir/a b+c.bin");
        Assert.Equal(200, http.S3_DeleteMultipleObjects(bucket, names).StatusCode);
        Assert.True(http.S3_DeleteBucket(bucket));

        // The store recomputes the signature: a wrong secret key is refused with 403.
        http.AwsSecretKey = secret + "x";
        Assert.False(http.S3_CreateBucket(bucket));
        Assert.Contains("403", http.LastErrorText);
        Assert.Contains("SignatureDoesNotMatch", http.LastErrorText);
        Assert.Equal(-1, http.S3_FileExists(bucket, "hello.txt"));
    }

    /// <summary>
    /// Sends the request with or without a body, asserts success, and parses the reply as JSON.
    /// </summary>
    static JsonNode Echo(Rest rest, string verb, string path, string body = null)
    {
        var text = body == null ? rest.FullRequestNoBody(verb, path) : rest.FullRequestString(verb, path, body);
        Assert.True(rest.LastMethodSuccess, rest.LastErrorText);
        return JsonNode.Parse(text);
    }

    [Fact]
    public void Rest_requests_carry_what_each_auth_provider_computes()
    {
        // AWS SigV4 against the S3-style store: accepted with the right key, 403 with a wrong one.
        var (access, secret) = AwsKey();
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", SvcPort, false, true));
        // Region and service form part of the SigV4 credential scope.
        var aws = new AuthAws { AccessKey = access, SecretKey = secret, Region = "us-east-1", ServiceName = "s3" };
        Assert.True(rest.SetAuthAws(aws));
        string bucket = "rb-" + Guid.NewGuid().ToString("N")[..10];
        rest.FullRequestNoBody("PUT", "/" + bucket);
        Assert.Equal(200, rest.ResponseStatusCode);
        rest.AddHeader("Content-Type", "text/plain");
        rest.FullRequestString("PUT", "/" + bucket + "/note.txt", "via rest");
        Assert.Equal(200, rest.ResponseStatusCode);
        Assert.Equal("via rest", rest.FullRequestNoBody("GET", "/" + bucket + "/note.txt"));
        // The provider is read again on each request, so changing its key after SetAuthAws affects
        // the next call.
        aws.SecretKey = "wrong";
        Assert.Contains("SignatureDoesNotMatch", rest.FullRequestNoBody("GET", "/" + bucket + "/note.txt"));
        Assert.Equal(403, rest.ResponseStatusCode);

        // Azure Storage Shared Key: the store rebuilds the string to sign; a wrong key gets 403.
        byte[] key = RandomNumberGenerator.GetBytes(64);
        string account = "acct" + Guid.NewGuid().ToString("N")[..8];
        Register("azure", account, Convert.ToBase64String(key));
        var azure = new AuthAzureStorage { Account = account, AccessKey = Convert.ToBase64String(key), Service = "Blob", Scheme = "SharedKey", XMsVersion = "2021-08-06" };
        var ar = new Rest();
        Assert.True(ar.Connect("127.0.0.1", SvcPort, false, true));
        Assert.True(ar.SetAuthAzureStorage(azure));
        // restype=container makes the PUT create a container; it is cleared before the blob PUT so
        // it is not sent again.
        ar.AddQueryParam("restype", "container");
        ar.FullRequestNoBody("PUT", "/c" + account);
        Assert.Equal(200, ar.ResponseStatusCode);
        ar.ClearAllQueryParams();
        ar.AddHeader("x-ms-blob-type", "BlockBlob");
        ar.FullRequestString("PUT", "/c" + account + "/b.txt", "blob body");
        Assert.Equal(200, ar.ResponseStatusCode);
        Assert.Equal("blob body", ar.FullRequestNoBody("GET", "/c" + account + "/b.txt"));
        azure.AccessKey = Convert.ToBase64String(RandomNumberGenerator.GetBytes(64));
        Assert.Contains("AuthenticationFailed", ar.FullRequestNoBody("GET", "/c" + account + "/b.txt"));
        Assert.Equal(403, ar.ResponseStatusCode);

        // OAuth1 in the header, then in the query, with a form body: checked by the service; a wrong secret gets 401.
        string consumer = "ck" + Guid.NewGuid().ToString("N")[..8];
        // The registered secret joins the consumer secret and the token secret with "&", the form
        // of the OAuth1 HMAC key.
        Register("oauth1", consumer, "cs&ts");
        var o1 = new OAuth1 { ConsumerKey = consumer, ConsumerSecret = "cs", Token = "tk", TokenSecret = "ts", SignatureMethod = "HMAC-SHA256" };
        var or = new Rest();
        Assert.True(or.Connect("127.0.0.1", SvcPort, false, true));
        Assert.True(or.SetAuthOAuth1(o1, false));
        Assert.Contains(consumer, or.FullRequestNoBody("GET", "/statuses/home.json?count=5&q=a%20b"));
        Assert.Equal(200, or.ResponseStatusCode);
        // After the second call with true, the signature travels in the query, as the
        // oauth_signature check on the start line shows.
        Assert.True(or.SetAuthOAuth1(o1, true));
        or.AddQueryParam("status", "Hello Ladies + Gentlemen");
        Assert.Contains(consumer, or.FullRequestFormUrlEncoded("POST", "/statuses/update.json"));
        Assert.Equal(200, or.ResponseStatusCode);
        Assert.Contains("oauth_signature=", or.LastRequestStartLine);
        o1.TokenSecret = "wrong";
        Assert.Contains("Could not authenticate you", or.FullRequestNoBody("GET", "/statuses/home.json"));
        Assert.Equal(401, or.ResponseStatusCode);

        // Azure SAS: the token goes in the Authorization header (seen by the echo server).
        using var web = new WebServer();
        var er = new Rest();
        Assert.True(er.Connect("127.0.0.1", web.Port, false, true));
        // StringToSign lists parameter names; SetTokenParam maps each name to its query key and
        // value.
        var sas = new AuthAzureSAS { AccessKey = Convert.ToBase64String(key), StringToSign = "resource,expiry" };
        sas.SetTokenParam("resource", "sr", "https://ns.servicebus.windows.net/q");
        sas.SetTokenParam("expiry", "se", "1900000000");
        Assert.True(er.SetAuthAzureSas(sas));
        Assert.Equal("SharedAccessSignature " + sas.GenerateToken(), (string)Echo(er, "POST", "/echo/q", "m")["headers"]["authorization"]);
    }

    [Fact]
    public void AzureAD_client_credentials_over_the_callers_socket_and_bearer_for_rest()
    {
        string id = "ad-" + Guid.NewGuid().ToString("N")[..8];
        Register("client", id, "ad-secret");
        var ad = new AuthAzureAD { ClientId = id, ClientSecret = "ad-secret", TenantId = "contoso.onmicrosoft.com", Resource = "https://management.azure.com/" };
        var sock = new Chilkat.Socket();
        Assert.True(sock.Connect("127.0.0.1", SvcPort, false, 5000), sock.LastErrorText);
        // No token has been obtained yet.
        Assert.False(ad.Valid);
        Assert.True(ad.ObtainAccessToken(sock), ad.LastErrorText);
        Assert.True(ad.Valid);
        // The token the service issues has about an hour to run.
        Assert.InRange(ad.NumSecondsRemaining, 3500, 3600);

        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", SvcPort, false, true));
        Assert.True(rest.SetAuthAzureAD(ad));
        // The bearer token lets the service echo the client ID back.
        Assert.Contains(id, rest.FullRequestNoBody("GET", "/api/whoami"));
        Assert.Equal(200, rest.ResponseStatusCode);

        // Without a socket it connects itself, to the host that the stand-in's setting names.
        Assert.Equal(0, SetEnv("SECURITY_STANDIN_AZUREAD_URL", Svc, 1));
        // A null socket makes the provider open its own connection.
        Assert.True(ad.ObtainAccessToken(null), ad.LastErrorText);

        ad.ClientSecret = "wrong";
        // A wrong client secret fails, with the service's error code in LastErrorText.
        Assert.False(ad.ObtainAccessToken(sock));
        Assert.Contains("AADSTS7000215", ad.LastErrorText);
    }
}
