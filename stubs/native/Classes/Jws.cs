// Stand-in for the native library cyviLin-9_5_0: Jws, JSON Web Signatures with one or more
// signatures, in compact, flattened or general JSON form; signing and validation go through Jose.
using System.Security.Cryptography;
using System.Text;
using Json = System.Text.Json.Nodes;

namespace Native.Classes;

public partial class Jws : NObj
{
    sealed class Slot
    {
        public Json.JsonObject Protected, Unprotected;
        public byte[] MacKey, Signature;
        public AsymmetricAlgorithm PrivKey, PubKey;
        public string ProtectedB64;
    }

    readonly SortedDictionary<int, Slot> slots = new();
    byte[] payload = Array.Empty<byte>();
    string payloadB64;

    public bool PreferCompact { get; set; } = true;
    public bool PreferFlattened { get; set; } = true;
    public int NumSignatures => slots.Count;

    Slot At(int i) => slots.TryGetValue(i, out var s) ? s : slots[i] = new Slot();

    public bool SetProtectedHeader(int index, JsonObject json) { At(index).Protected = (Json.JsonObject)json.Obj.DeepClone(); return true; }
    public bool SetUnprotectedHeader(int index, JsonObject json) { At(index).Unprotected = (Json.JsonObject)json.Obj.DeepClone(); return true; }
    public bool SetMacKey(int index, string key, string encoding) { At(index).MacKey = Codec.IsEncoding(encoding) ? Codec.Decode(key, encoding) : Codec.Charset(encoding).GetBytes(key); return true; }
    public bool SetMacKeyBd(int index, BinData key) { At(index).MacKey = key.Data.ToArray(); return true; }
    public bool SetPrivateKey(int index, PrivateKey privKey) { if (privKey?.Key == null) return Fail("no private key"); At(index).PrivKey = privKey.Key; return true; }
    public bool SetPublicKey(int index, PublicKey pubKey) { if (pubKey?.Key == null) return Fail("no public key"); At(index).PubKey = pubKey.Key; return true; }

    public bool SetPayload(string payload, string charset, bool includeBom)
    {
        var enc = Codec.Charset(charset);
        this.payload = (includeBom ? Codec.Bom(charset) : Array.Empty<byte>()).Concat(enc.GetBytes(payload ?? "")).ToArray();
        payloadB64 = null;
        return true;
    }
    public bool SetPayloadSb(StringBuilder sbPayload, string charset, bool includeBom) => SetPayload(sbPayload.Text.ToString(), charset, includeBom);
    public bool SetPayloadBd(BinData binData) { payload = binData.Data.ToArray(); payloadB64 = null; return true; }

    public string GetPayload(string charset) => Codec.Charset(charset).GetString(payload);
    public bool GetPayloadSb(string charset, StringBuilder sbPayload) { sbPayload.Text.Append(GetPayload(charset)); return true; }
    public bool GetPayloadBd(BinData binData) { binData.Data = payload.ToArray(); return true; }

    public JsonObject GetProtectedHeader(int index) =>
        slots.TryGetValue(index, out var s) && s.Protected != null ? new JsonObject { Obj = (Json.JsonObject)s.Protected.DeepClone() } : Fail<JsonObject>("no protected header at index " + index);
    public JsonObject GetUnprotectedHeader(int index) =>
        slots.TryGetValue(index, out var s) && s.Unprotected != null ? new JsonObject { Obj = (Json.JsonObject)s.Unprotected.DeepClone() } : Fail<JsonObject>("no unprotected header at index " + index);

    public string CreateJws()
    {
        if (slots.Count == 0) return Fail<string>("no signature is set up (SetProtectedHeader)");
        string p64 = Jose.B64(payload);
        var sigs = new List<Json.JsonObject>();
        foreach (var s in slots.Values)
        {
            s.ProtectedB64 = s.Protected == null ? "" : Jose.B64(s.Protected.ToJsonString());
            string alg = (string)Jose.Merge(s.Protected, s.Unprotected)["alg"];
            if (alg == null) return Fail<string>("a signature has no alg header");
            s.Signature = Jose.Sign(alg, Encoding.ASCII.GetBytes(s.ProtectedB64 + "." + p64), s.MacKey, s.PrivKey);
            var o = new Json.JsonObject();
            if (s.Protected != null) o["protected"] = s.ProtectedB64;
            if (s.Unprotected != null) o["header"] = s.Unprotected.DeepClone();
            o["signature"] = Jose.B64(s.Signature);
            sigs.Add(o);
        }
        var first = slots.Values.First();
        if (slots.Count == 1 && PreferCompact && first.Unprotected == null)
            return first.ProtectedB64 + "." + p64 + "." + Jose.B64(first.Signature);
        if (slots.Count == 1 && PreferFlattened)
        {
            var f = new Json.JsonObject { ["payload"] = p64 };
            foreach (var kv in sigs[0].ToList()) { sigs[0].Remove(kv.Key); f[kv.Key] = kv.Value; }
            return f.ToJsonString();
        }
        return new Json.JsonObject { ["payload"] = p64, ["signatures"] = new Json.JsonArray(sigs.ToArray()) }.ToJsonString();
    }
    public bool CreateJwsSb(StringBuilder sbJws) { var s = CreateJws(); if (s == null) return false; sbJws.Text.Append(s); return true; }

    public bool LoadJws(string jwsStr)
    {
        jwsStr = (jwsStr ?? "").Trim();
        slots.Clear();
        try
        {
            if (!jwsStr.StartsWith("{"))
            {
                var p = jwsStr.Split('.');
                if (p.Length != 3) return Fail("not a compact JWS");
                Load(0, p[0], null, p[2]);
                payloadB64 = p[1];
            }
            else
            {
                var o = Jose.Parse(jwsStr);
                payloadB64 = (string)o["payload"];
                var list = o["signatures"] is Json.JsonArray a ? a.Cast<Json.JsonObject>().ToList() : new() { o };
                for (int i = 0; i < list.Count; i++)
                    Load(i, (string)list[i]["protected"] ?? "", list[i]["header"] as Json.JsonObject, (string)list[i]["signature"]);
            }
            payload = Jose.Unb64(payloadB64 ?? "");
        }
        catch (FormatException e) { return Fail("not a valid JWS: " + e.Message); }
        return true;
    }
    public bool LoadJwsSb(StringBuilder sbJws) => LoadJws(sbJws.Text.ToString());

    void Load(int i, string prot64, Json.JsonObject header, string sig)
    {
        var s = At(i);
        s.ProtectedB64 = prot64;
        s.Protected = prot64 == "" ? null : Jose.Parse(Encoding.UTF8.GetString(Jose.Unb64(prot64)));
        s.Unprotected = (Json.JsonObject)header?.DeepClone();
        s.Signature = Jose.Unb64(sig ?? "");
    }

    /// <summary>1 when the signature verifies, 0 when it doesn't, -1 when it can't be checked.</summary>
    public int Validate(int index)
    {
        if (!slots.TryGetValue(index, out var s) || s.Signature == null) { Fail("no signature at index " + index); return -1; }
        string alg = (string)Jose.Merge(s.Protected, s.Unprotected)["alg"];
        if (alg == null || (s.MacKey == null && s.PubKey == null)) { Fail("no alg or no key for signature " + index); return -1; }
        bool ok = Jose.Verify(alg, Encoding.ASCII.GetBytes(s.ProtectedB64 + "." + (payloadB64 ?? Jose.B64(payload))), s.Signature, s.MacKey, s.PubKey);
        if (!ok) Fail("signature " + index + " does not verify");
        return ok ? 1 : 0;
    }
}
