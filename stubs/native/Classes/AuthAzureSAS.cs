// Stand-in for the native library cyviLin-9_5_0: AuthAzureSAS, an Azure Shared Access Signature:
// the values of the fields that StringToSign lists, one a line, signed with HMAC-SHA256 under the
// base64 account key, and the token's query string.
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class AuthAzureSAS : NObj
{
    // field name -> (query parameter name, value), in the order they were set
    readonly List<(string name, string param, string value)> tokenParams = new();
    readonly List<KeyValuePair<string, string>> nonTokenParams = new();

    public string AccessKey { get; set; } = "";
    public string StringToSign { get; set; } = "";

    public void Clear()
    {
        tokenParams.Clear();
        nonTokenParams.Clear();
        StringToSign = "";
    }

    public bool SetTokenParam(string name, string authParamName, string value)
    {
        tokenParams.RemoveAll(p => p.name.Equals(name, StringComparison.OrdinalIgnoreCase));
        tokenParams.Add((name, authParamName, value));
        return true;
    }

    public bool SetNonTokenParam(string name, string value)
    {
        nonTokenParams.RemoveAll(p => p.Key == name);
        nonTokenParams.Add(new(name, value));
        return true;
    }

    public string GenerateToken()
    {
        if (AccessKey == "") return Fail<string>("AccessKey is not set.");
        if (StringToSign == "") return Fail<string>("StringToSign (the list of signed fields) is not set.");
        var lines = StringToSign.Split(',').Select(f => f.Trim()).Select(f => tokenParams.FirstOrDefault(p => p.name.Equals(f, StringComparison.OrdinalIgnoreCase)).value ?? "");
        var sig = Convert.ToBase64String(HMACSHA256.HashData(Convert.FromBase64String(AccessKey), Encoding.UTF8.GetBytes(string.Join("\n", lines))));
        var q = tokenParams.Where(p => p.param != "").Select(p => (p.param, p.value)).Concat(nonTokenParams.Select(p => (p.Key, p.Value))).Append(("sig", sig));
        return string.Join("&", q.Select(p => Uri.EscapeDataString(p.Item1) + "=" + Uri.EscapeDataString(p.Item2)));
    }
}
