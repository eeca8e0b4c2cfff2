// Stand-in for the native library cyviLin-9_5_0: Jwt, compact JSON Web Tokens signed with HMAC or
// an RSA/EC private key, verified, decoded and checked for their time claims.
using System.Security.Cryptography;
using System.Text;
using Json = System.Text.Json.Nodes;

namespace Native.Classes;

public partial class Jwt : NObj
{
    public bool AutoCompact { get; set; } = true;

    string Part(string json) => Jose.B64(AutoCompact ? Json.JsonNode.Parse(json).ToJsonString() : json);

    string Create(string header, string payload, byte[] macKey, AsymmetricAlgorithm key)
    {
        string alg = (string)Jose.Parse(header)["alg"];
        string input = Part(header) + "." + Part(payload);
        return input + "." + Jose.B64(Jose.Sign(alg, Encoding.ASCII.GetBytes(input), macKey, key));
    }

    public string CreateJwt(string header, string payload, string password) => Create(header, payload, Encoding.UTF8.GetBytes(password ?? ""), null);
    public string CreateJwtPk(string header, string payload, PrivateKey key) =>
        key?.Key == null ? Fail<string>("no private key") : Create(header, payload, null, key.Key);

    bool Check(string token, byte[] macKey, AsymmetricAlgorithm key)
    {
        var p = (token ?? "").Trim().Split('.');
        if (p.Length != 3) return Fail("not a compact JWT");
        string alg = (string)Jose.Parse(Encoding.UTF8.GetString(Jose.Unb64(p[0])))["alg"];
        if ((alg?.StartsWith("HS") == true) != (macKey != null)) return Fail("the token's alg " + alg + " does not fit the key given");
        return Jose.Verify(alg, Encoding.ASCII.GetBytes(p[0] + "." + p[1]), Jose.Unb64(p[2]), macKey, key) || Fail("the signature does not verify");
    }

    public bool VerifyJwt(string token, string password) => Check(token, Encoding.UTF8.GetBytes(password ?? ""), null);
    public bool VerifyJwtPk(string token, PublicKey key) => key?.Key == null ? Fail("no public key") : Check(token, null, key.Key);

    public int GenNumericDate(int numSecOffset) => (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + numSecOffset);

    string Decoded(string token, int i)
    {
        var p = (token ?? "").Trim().Split('.');
        return p.Length < 2 ? Fail<string>("not a compact JWT") : Encoding.UTF8.GetString(Jose.Unb64(p[i]));
    }
    public string GetHeader(string token) => Decoded(token, 0);
    public string GetPayload(string token) => Decoded(token, 1);

    /// <summary>exp and nbf hold (with leeway seconds either way); a token without them is time-valid.</summary>
    public bool IsTimeValid(string jwt, int leeway)
    {
        var payload = GetPayload(jwt);
        if (payload == null) return false;
        var o = Jose.Parse(payload);
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (o["exp"] is Json.JsonValue exp && now > (long)exp.GetValue<double>() + leeway) return Fail("the token has expired");
        if (o["nbf"] is Json.JsonValue nbf && now < (long)nbf.GetValue<double>() - leeway) return Fail("the token is not valid yet");
        return true;
    }
}
