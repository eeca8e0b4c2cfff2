// Stand-in for the native library cyviLin-9_5_0: HttpRequest, the description of one request
// (verb, path, header fields, parameters, a raw body or multipart uploads) that Http sends.
using System.Net.Http.Headers;
using System.Text;

namespace Native.Classes;

public partial class HttpRequest : NObj
{
    public string HttpVerb { get; set; } = "GET";
    public string Path { get; set; } = "/";
    public string ContentType { get; set; } = "";
    public string Charset { get; set; } = "utf-8";
    public bool SendCharset { get; set; }
    public string HttpVersion { get; set; } = "1.1";
    public string Boundary { get; set; } = "";
    readonly List<KeyValuePair<string, string>> headers = new(), pars = new();
    readonly List<(string Name, string FileName, byte[] Data, string Type)> parts = new();
    byte[] body;
    (string Path, long Offset, long Count)? bodyFile;

    public int NumHeaderFields => headers.Count;
    public int NumParams => pars.Count;

    void Use(string verb, string ctype) { HttpVerb = verb; ContentType = ctype; }
    public void UseGet() => Use("GET", "");
    public void UseHead() => Use("HEAD", "");
    public void UsePost() => Use("POST", "application/x-www-form-urlencoded");
    public void UsePut() => Use("PUT", "application/x-www-form-urlencoded");
    public void UsePostMultipartForm() => Use("POST", "multipart/form-data");
    public void UseUpload() => Use("POST", "multipart/form-data");
    public void UseUploadPut() => Use("PUT", "multipart/form-data");
    public void UseXmlHttp(string xmlBody) { Use("POST", "text/xml"); body = Encoding.UTF8.GetBytes(xmlBody); }

    static void Set(List<KeyValuePair<string, string>> list, string name, string value)
    {
        int i = list.FindIndex(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (i >= 0) list[i] = new(name, value); else list.Add(new(name, value));
    }

    public void AddHeader(string name, string value) => Set(headers, name, value);
    public bool RemoveHeader(string name) => headers.RemoveAll(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)) > 0;
    public string GetHeaderField(string name) => headers.FirstOrDefault(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;
    public string GetHeaderName(int index) => index >= 0 && index < headers.Count ? headers[index].Key : Fail<string>("no header " + index);
    public string GetHeaderValue(int index) => index >= 0 && index < headers.Count ? headers[index].Value : Fail<string>("no header " + index);

    public void AddParam(string name, string value) => Set(pars, name, value);
    public void RemoveParam(string name) => pars.RemoveAll(kv => kv.Key == name);
    public void RemoveAllParams() => pars.Clear();
    public string GetParam(string name) => pars.FirstOrDefault(kv => kv.Key == name).Value;
    public string GetParamName(int index) => index >= 0 && index < pars.Count ? pars[index].Key : Fail<string>("no param " + index);
    public string GetParamValue(int index) => index >= 0 && index < pars.Count ? pars[index].Value : Fail<string>("no param " + index);
    public string GetUrlEncodedParams() => string.Join("&", pars.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? "")));

    public bool AddBytesForUpload(string name, string remoteFileName, byte[] byteData) => AddBytesForUpload2(name, remoteFileName, byteData, "application/octet-stream");
    public bool AddBytesForUpload2(string name, string remoteFileName, byte[] byteData, string contentType)
    {
        parts.Add((name, remoteFileName, byteData ?? Array.Empty<byte>(), contentType));
        return true;
    }

    public bool AddFileForUpload(string name, string filePath) => AddFileForUpload2(name, filePath, "application/octet-stream");
    public bool AddFileForUpload2(string name, string filePath, string contentType) =>
        File.Exists(filePath) ? AddBytesForUpload2(name, System.IO.Path.GetFileName(filePath), File.ReadAllBytes(filePath), contentType) : Fail("file not found: " + filePath);

    public bool AddStringForUpload(string name, string filename, string strData, string charset) => AddStringForUpload2(name, filename, strData, charset, "text/plain");
    public bool AddStringForUpload2(string name, string filename, string strData, string charset, string contentType) =>
        AddBytesForUpload2(name, filename, Codec.Charset(charset).GetBytes(strData ?? ""), contentType);

    public bool LoadBodyFromBytes(byte[] byteData) { body = (byteData ?? Array.Empty<byte>()).ToArray(); bodyFile = null; return true; }
    public bool LoadBodyFromBd(BinData requestBody) => LoadBodyFromBytes(requestBody.Data);
    public bool LoadBodyFromString(string bodyStr, string charset) { Charset = charset; return LoadBodyFromBytes(Codec.Charset(charset).GetBytes(bodyStr ?? "")); }
    public bool LoadBodyFromSb(StringBuilder requestBody, string charset) => LoadBodyFromString(requestBody.Text.ToString(), charset);
    public bool LoadBodyFromFile(string filePath) => File.Exists(filePath) ? LoadBodyFromBytes(File.ReadAllBytes(filePath)) : Fail("file not found: " + filePath);

    /// <summary>Takes the path and the query parameters of a URL.</summary>
    public void SetFromUrl(string url)
    {
        var u = new Uri(new Uri("http://localhost/"), url);
        Path = u.AbsolutePath;
        foreach (var p in u.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = p.Split('=', 2);
            AddParam(Uri.UnescapeDataString(kv[0]), kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "");
        }
    }

    /// <summary>
    /// The request as HttpClient sends it to base (scheme://host:port): a multipart body for uploads,
    /// the loaded body, a url-encoded form for POST/PUT, or the parameters in the query otherwise.
    /// </summary>
    internal HttpRequestMessage ToMessage(string baseUrl)
    {
        var url = baseUrl.TrimEnd('/') + (Path.StartsWith('/') ? Path : "/" + Path);
        bool multipart = ContentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase);
        bool form = body == null && bodyFile == null && !multipart && (HttpVerb is "POST" or "PUT" or "PATCH");
        if (!multipart && !form && pars.Count > 0) url += (url.Contains('?') ? "&" : "?") + GetUrlEncodedParams();
        var msg = new HttpRequestMessage(new HttpMethod(HttpVerb), url);
        if (multipart)
        {
            var mp = new MultipartFormDataContent(Boundary.Length > 0 ? Boundary : "------------" + Guid.NewGuid().ToString("N")[..24]);
            int i = 0;
            foreach (var kv in pars)
            {
                var c = new StringContent(kv.Value ?? "", Encoding.UTF8) { Headers = { ContentType = null } };
                mp.Add(c, kv.Key);
                SubHeaders(c, i++);
            }
            foreach (var p in parts)
            {
                var c = new ByteArrayContent(p.Data);
                c.Headers.ContentType = MediaTypeHeaderValue.Parse(p.Type);
                mp.Add(c, p.Name, p.FileName);
                SubHeaders(c, i++);
            }
            msg.Content = mp;
        }
        else if (body != null || form || bodyFile != null)
        {
            msg.Content = bodyFile is { } f ? FileBody(f.Path, f.Offset, f.Count) : new ByteArrayContent(body ?? Encoding.ASCII.GetBytes(GetUrlEncodedParams()));
            var ct = ContentType.Length > 0 ? ContentType : form ? "application/x-www-form-urlencoded" : "application/octet-stream";
            if (SendCharset && !ct.Contains("charset")) ct += "; charset=" + Charset;
            msg.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
        }
        foreach (var h in headers)
            if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value))
            {
                msg.Content ??= new ByteArrayContent(Array.Empty<byte>());
                msg.Content.Headers.Remove(h.Key);
                msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
        return msg;
    }

    public string GenerateRequestText()
    {
        using var msg = ToMessage("http://host");
        var sb = new System.Text.StringBuilder();
        sb.Append(HttpVerb).Append(' ').Append(msg.RequestUri.PathAndQuery).Append(" HTTP/").Append(HttpVersion).Append("\r\n");
        foreach (var h in msg.Headers.Concat(msg.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()))
            sb.Append(h.Key).Append(": ").Append(string.Join(", ", h.Value)).Append("\r\n");
        sb.Append("\r\n");
        if (msg.Content != null) sb.Append(Encoding.UTF8.GetString(msg.Content.ReadAsByteArrayAsync().Result));
        return sb.ToString();
    }

    public bool GenerateRequestFile(string path) { File.WriteAllText(path, GenerateRequestText()); return true; }
}
