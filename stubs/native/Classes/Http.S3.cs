// Stand-in for the native library cyviLin-9_5_0: Http's S3 calls: buckets and objects on an S3-style
// endpoint (AwsEndpoint; virtual-host style on amazonaws.com, path style elsewhere), each request
// signed with AWS Signature Version 4 and sent through Http.Send; and presigned GET URLs (Signature
// Version 2 query-string authentication, or Version 4).
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class Http : NObj
{
    public string AwsAccessKey { get; set; } = "";
    public string AwsSecretKey { get; set; } = "";
    public string AwsRegion { get; set; } = "us-east-1";
    public string AwsEndpoint { get; set; } = "s3.amazonaws.com";
    public int AwsSignatureVersion { get; set; } = 4;
    public bool S3Ssl { get; set; } = true;
    /// <summary>A sub-resource (such as "acl" or "torrent") that S3_GenerateUrl puts in the URL and signs.</summary>
    public string AwsSubResources { get; set; } = "";

    /// <summary>The URL of a bucket (and object) at AwsEndpoint.</summary>
    Uri S3Url(string bucketPath, string objectName, string query = "")
    {
        bucketPath = (bucketPath ?? "").Trim('/');
        int slash = bucketPath.IndexOf('/');
        string bucket = slash < 0 ? bucketPath : bucketPath[..slash], sub = slash < 0 ? "" : bucketPath[(slash + 1)..];
        string key = string.Join("/", new[] { sub, (objectName ?? "").TrimStart('/') }.Where(s => s != ""));
        bool vhost = bucket != "" && AwsEndpoint.EndsWith("amazonaws.com", StringComparison.OrdinalIgnoreCase);
        string host = vhost ? bucket + "." + AwsEndpoint : AwsEndpoint;
        string path = "/" + (vhost || bucket == "" ? "" : SigV4.UriEncode(bucket, true) + (key != "" ? "/" : "")) + SigV4.UriEncode(key, true);
        return new Uri((S3Ssl ? "https://" : "http://") + host + path + (query != "" ? "?" + query : ""));
    }

    /// <summary>Signs and sends one S3 request; null after Fail when it isn't answered with 2xx (404 kept when allowed).</summary>
    HttpResponse S3(HttpMethod verb, Uri url, byte[] body = null, string contentType = null, bool allow404 = false)
    {
        if (AwsAccessKey == "" || AwsSecretKey == "") return Fail<HttpResponse>("AwsAccessKey and AwsSecretKey are needed.");
        // In this stub, any AwsSignatureVersion other than 4 makes every signed request fail. The
        // native library also signs requests with Version 2. Only S3_GenerateUrl below signs with
        // Version 2 here.
        if (AwsSignatureVersion != 4) return Fail<HttpResponse>("Only AWS Signature Version 4 is supported.");
        var req = new HttpRequestMessage(verb, url);
        if (body != null)
        {
            req.Content = new ByteArrayContent(body);
            if (!string.IsNullOrEmpty(contentType)) req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
        }
        SigV4.Sign(req, body, AwsAccessKey, AwsSecretKey, AwsRegion, "s3");
        var resp = Send(req);
        if (resp == null) return null;
        if (resp.StatusCode is >= 200 and < 300 || (allow404 && resp.StatusCode == 404)) return resp;
        return Fail<HttpResponse>("S3 answered " + resp.StatusCode + " " + resp.StatusText + ": " + resp.BodyStr);
    }

    public bool S3_CreateBucket(string bucketPath)
    {
        byte[] body = AwsRegion == "us-east-1" ? null : Encoding.UTF8.GetBytes(
            "<CreateBucketConfiguration xmlns=\"http://s3.amazonaws.com/doc/2006-03-01/\"><LocationConstraint>" + AwsRegion + "</LocationConstraint></CreateBucketConfiguration>");
        return S3(HttpMethod.Put, S3Url(bucketPath, ""), body, body == null ? null : "application/xml") != null;
    }

    public bool S3_DeleteBucket(string bucketPath) => S3(HttpMethod.Delete, S3Url(bucketPath, "")) != null;

    public bool S3_UploadBytes(byte[] contentBytes, string contentType, string bucketPath, string objectName) =>
        S3(HttpMethod.Put, S3Url(bucketPath, objectName), contentBytes ?? Array.Empty<byte>(), contentType) != null;

    public bool S3_UploadString(string objectContent, string charset, string contentType, string bucketPath, string objectName) =>
        S3_UploadBytes(Codec.Charset(charset).GetBytes(objectContent ?? ""), contentType, bucketPath, objectName);

    public bool S3_UploadFile(string localFilePath, string contentType, string bucketPath, string objectName) =>
        File.Exists(localFilePath) ? S3_UploadBytes(File.ReadAllBytes(localFilePath), contentType, bucketPath, objectName) : Fail("File not found: " + localFilePath);

    public bool S3_DownloadBytes(string bucketPath, string objectName, ByteData outData)
    {
        var r = S3(HttpMethod.Get, S3Url(bucketPath, objectName));
        if (r == null) return false;
        outData.Data = r.Data;
        return true;
    }

    public string S3_DownloadString(string bucketPath, string objectName, string charset) =>
        S3(HttpMethod.Get, S3Url(bucketPath, objectName)) is { } r ? Codec.Charset(charset).GetString(r.Data) : null;

    public bool S3_DownloadFile(string bucketPath, string objectName, string localFilePath)
    {
        var r = S3(HttpMethod.Get, S3Url(bucketPath, objectName));
        if (r == null) return false;
        File.WriteAllBytes(localFilePath, r.Data);
        return true;
    }

    /// <summary>1 when the object exists, 0 when it doesn't, -1 on error.</summary>
    public int S3_FileExists(string bucketPath, string objectName) =>
        S3(HttpMethod.Head, S3Url(bucketPath, objectName), allow404: true) is { } r ? (r.StatusCode == 404 ? 0 : 1) : -1;

    public bool S3_DeleteObject(string bucketPath, string objectName) => S3(HttpMethod.Delete, S3Url(bucketPath, objectName)) != null;

    public HttpResponse S3_DeleteMultipleObjects(string bucketName, StringArray objectNames)
    {
        var xml = new System.Xml.Linq.XElement("Delete", new System.Xml.Linq.XElement("Quiet", "false"),
            objectNames.Items.Select(k => new System.Xml.Linq.XElement("Object", new System.Xml.Linq.XElement("Key", k)))).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        var body = Encoding.UTF8.GetBytes(xml);
        var url = S3Url(bucketName, "", "delete=");
        return S3(HttpMethod.Post, url, body, "application/xml");
    }

    public string S3_GenerateUrlV4(bool useHttps, string bucketName, string path, int numSecondsValid, string awsService)
    {
        if (AwsAccessKey == "" || AwsSecretKey == "") return Fail<string>("AwsAccessKey and AwsSecretKey are needed.");
        bool ssl = S3Ssl;
        S3Ssl = useHttps;
        try { return SigV4.Presign(S3Url(bucketName, path), AwsAccessKey, AwsSecretKey, AwsRegion, awsService == "" ? "s3" : awsService, numSecondsValid); }
        finally { S3Ssl = ssl; }
    }

    /// <summary>
    /// A GET URL that is valid until expire, signed with Signature Version 2: the query carries
    /// AWSAccessKeyId, Expires (Unix seconds) and Signature = Base64(HMAC-SHA1(secret key,
    /// "GET\n\n\n" + Expires + "\n" + "/bucket/key" [+ "?" + AwsSubResources])).
    /// </summary>
    public string S3_GenerateUrl(string bucket, string path, DateTime expire)
    {
        if (AwsAccessKey == "" || AwsSecretKey == "") return Fail<string>("AwsAccessKey and AwsSecretKey are needed.");
        long expires = new DateTimeOffset(expire.Utc).ToUnixTimeSeconds();
        var url = S3Url(bucket, path, AwsSubResources);
        string resource = (url.Authority.Equals(AwsEndpoint, StringComparison.OrdinalIgnoreCase) ? "" : "/" + bucket.Trim('/')) + url.AbsolutePath + url.Query;
        string sig = Convert.ToBase64String(HMACSHA1.HashData(Encoding.UTF8.GetBytes(AwsSecretKey), Encoding.UTF8.GetBytes("GET\n\n\n" + expires + "\n" + resource)));
        return url.AbsoluteUri + (url.Query.Length > 0 ? "&" : "?") + "AWSAccessKeyId=" + Uri.EscapeDataString(AwsAccessKey) + "&Expires=" + expires + "&Signature=" + Uri.EscapeDataString(sig);
    }

    public string S3_ListBuckets() => S3(HttpMethod.Get, S3Url("", "")) is { } r ? r.BodyStr : null;

    /// <summary>The bucket's listing XML; bucketPath may carry a query such as "bucket?prefix=a/".</summary>
    public string S3_ListBucketObjects(string bucketPath)
    {
        int q = bucketPath.IndexOf('?');
        var url = q < 0 ? S3Url(bucketPath, "") : S3Url(bucketPath[..q], "", bucketPath[(q + 1)..]);
        return S3(HttpMethod.Get, url) is { } r ? r.BodyStr : null;
    }
}
