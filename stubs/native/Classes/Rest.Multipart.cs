// Stand-in for the native library cyviLin-9_5_0: Rest's multipart requests. PartSelector names a
// part ("1", "2", "1.2" for a part nested in part 1); AddHeader and SetMultipartBody... then act on
// that part. SendReqMultipart writes the parts in order, each after a boundary line with its header
// fields, under the request's multipart Content-Type (a part with parts of its own nests them).
using System.Text;

namespace Native.Classes;

public partial class Rest : NObj
{
    sealed class Part
    {
        public readonly List<KeyValuePair<string, string>> Headers = new();
        public byte[] Body;
        public CkStream Stream;
    }

    readonly Dictionary<string, Part> parts = new();

    public string PartSelector { get; set; } = "";

    List<KeyValuePair<string, string>> Selected => PartSelector.Length == 0 ? headers : Selection().Headers;

    Part Selection()
    {
        if (!parts.TryGetValue(PartSelector, out var p)) parts[PartSelector] = p = new Part();
        return p;
    }

    bool SetBody(byte[] body, CkStream stream = null)
    {
        if (PartSelector.Length == 0) return Fail("PartSelector names no part");
        var p = Selection();
        (p.Body, p.Stream) = (body, stream);
        return true;
    }

    public bool SetMultipartBodyString(string bodyText) => SetBody(Utf8(bodyText));
    public bool SetMultipartBodyBinary(byte[] bodyData) => SetBody(bodyData ?? Array.Empty<byte>());
    public bool SetMultipartBodyBd(BinData bodyData) => SetBody(bodyData.Data.ToArray());
    public bool SetMultipartBodySb(StringBuilder bodySb) => SetBody(Utf8(bodySb.Text.ToString()));
    /// <summary>The part's body is the stream's source, read when the request is sent.</summary>
    public bool SetMultipartBodyStream(CkStream stream) => SetBody(null, stream);
    public bool ClearAllParts() { parts.Clear(); return true; }

    public bool SendReqMultipart(string httpVerb, string uriPath)
    {
        var type = headers.FirstOrDefault(h => h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)).Value;
        if (type == null || !type.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase)) return Fail("the request's Content-Type must be multipart/...");
        if (parts.Count == 0) return Fail("no parts: set PartSelector, then the part's headers and body");
        var (body, withBoundary) = Multipart("", type);
        return Send(httpVerb, uriPath, body, contentType: withBoundary);
    }

    public string FullRequestMultipart(string httpVerb, string uriPath) => Full(SendReqMultipart(httpVerb, uriPath));

    static bool IsChild(string selector, string parent) =>
        parent.Length == 0 ? !selector.Contains('.') : selector.StartsWith(parent + ".") && !selector[(parent.Length + 1)..].Contains('.');

    /// <summary>The body of the parts under parent, and its Content-Type with the boundary.</summary>
    (byte[] body, string type) Multipart(string parent, string type)
    {
        string boundary = "------------" + Guid.NewGuid().ToString("N")[..24];
        var ms = new MemoryStream();
        void W(string s) => ms.Write(Encoding.UTF8.GetBytes(s));
        foreach (var sel in parts.Keys.Where(k => IsChild(k, parent)).OrderBy(k => int.Parse(k[(k.LastIndexOf('.') + 1)..])))
        {
            var p = parts[sel];
            var ctype = p.Headers.FirstOrDefault(h => h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)).Value;
            byte[] data;
            if (parts.Keys.Any(k => IsChild(k, sel))) (data, ctype) = Multipart(sel, ctype ?? "multipart/mixed");
            else data = p.Stream?.ReadAllSource() ?? p.Body ?? Array.Empty<byte>();
            W("--" + boundary + "\r\n");
            foreach (var h in p.Headers.Where(h => !h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))) W(h.Key + ": " + h.Value + "\r\n");
            if (ctype != null) W("Content-Type: " + ctype + "\r\n");
            W("\r\n");
            ms.Write(data);
            W("\r\n");
        }
        W("--" + boundary + "--\r\n");
        return (ms.ToArray(), type + "; boundary=" + boundary);
    }
}
