// Stand-in for the native library cyviLin-9_5_0: AuthUtil, the Walmart API request signature:
// consumer id, URL, method and a millisecond timestamp, one a line, signed RSA-SHA256 (PKCS#1 v1.5).
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class AuthUtil : NObj
{
    public string WalmartSignature(string requestUrl, string consumerId, string privateKey, string requestMethod)
    {
        using var rsa = RSA.Create();
        var text = privateKey.Trim();
        try
        {
            if (text.Contains("-----BEGIN")) rsa.ImportFromPem(text);
            else rsa.ImportPkcs8PrivateKey(Convert.FromBase64String(text), out _);
        }
        catch (Exception e) when (e is CryptographicException or FormatException or ArgumentException)
        {
            return Fail<string>("The private key is neither PEM nor base64 PKCS#8 DER: " + e.Message);
        }
        long ts = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        var toSign = consumerId + "\n" + requestUrl + "\n" + requestMethod.ToUpperInvariant() + "\n" + ts + "\n";
        return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(toSign), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }
}
