// Stand-in for the native library cyviLin-9_5_0: JavaKeyStore, a JKS keystore (read and written with
// BouncyCastle's JksStore): private-key entries with their chains and trusted certificates, with
// PFX and PEM conversions.
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace Native.Classes;

public partial class JavaKeyStore : NObj
{
    JksStore store = new();
    readonly List<string> keyAliases = new(), certAliases = new();
    public XmlCertVault Vault;
    public bool RequireCompleteChain { get; set; } = true;
    /// <summary>Whether loading checks the keystore's keyed SHA-1 digest (which a wrong password fails); keys are checked when read either way.</summary>
    public bool VerifyKeyedDigest { get; set; } = true;

    public int NumPrivateKeys => keyAliases.Count;
    public int NumTrustedCerts => certAliases.Count;
    public int NumSecretKeys => 0;

    static X509Certificate2 Net(Org.BouncyCastle.X509.X509Certificate c) => X509CertificateLoader.LoadCertificate(c.GetEncoded());
    public IEnumerable<X509Certificate2> TrustedCerts() => certAliases.Select(a => Net(store.GetCertificate(a)));

    // Loading
    public bool LoadBinary(string password, byte[] jksData)
    {
        var s = new JksStore();
        try { s.Load(new MemoryStream(jksData), VerifyKeyedDigest ? (password ?? "").ToCharArray() : null); }
        catch (IOException e) { return Fail("the keystore could not be opened (wrong password or not a JKS): " + e.Message); }
        store = s;
        keyAliases.Clear(); certAliases.Clear();
        foreach (var a in s.Aliases.OrderBy(a => a, StringComparer.Ordinal))
            (s.IsKeyEntry(a) ? keyAliases : certAliases).Add(a);
        return true;
    }
    public bool LoadFile(string password, string path) => LoadBinary(password, File.ReadAllBytes(path));
    public bool LoadEncoded(string password, string jksEncData, string encoding) => LoadBinary(password, Codec.Decode(jksEncData, encoding));

    // Reading
    string At(List<string> list, int i) => i >= 0 && i < list.Count ? list[i] : null;
    string Find(List<string> list, string alias, bool cs) =>
        list.FirstOrDefault(a => string.Equals(a, alias, cs ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));

    PrivateKey Key(string password, string alias)
    {
        if (alias == null) return Fail<PrivateKey>("no such private key entry");
        try
        {
            var k = store.GetKey(alias, (password ?? "").ToCharArray());
            return new PrivateKey { Key = Pki.KeyFromPkcs8(PrivateKeyInfoFactory.CreatePrivateKeyInfo(k).GetDerEncoded()) };
        }
        catch (IOException e) { return Fail<PrivateKey>("the key could not be recovered (wrong password?): " + e.Message); }
    }
    CertChain Chain(string alias) =>
        alias == null ? Fail<CertChain>("no such private key entry") : new CertChain { Certs = store.GetCertificateChain(alias).Select(Net).ToList() };
    Cert Trusted(string alias) => alias == null ? Fail<Cert>("no such trusted certificate entry") : Cert.Of(Net(store.GetCertificate(alias)));

    public PrivateKey GetPrivateKey(string password, int index) => Key(password, At(keyAliases, index));
    public PrivateKey FindPrivateKey(string password, string alias, bool caseSensitive) => Key(password, Find(keyAliases, alias, caseSensitive));
    public CertChain GetCertChain(int index) => Chain(At(keyAliases, index));
    public CertChain FindCertChain(string alias, bool caseSensitive) => Chain(Find(keyAliases, alias, caseSensitive));
    public Cert GetTrustedCert(int index) => Trusted(At(certAliases, index));
    public Cert FindTrustedCert(string alias, bool caseSensitive) => Trusted(Find(certAliases, alias, caseSensitive));
    public string GetPrivateKeyAlias(int index) => At(keyAliases, index) ?? Fail<string>("index out of range");
    public string GetTrustedCertAlias(int index) => At(certAliases, index) ?? Fail<string>("index out of range");
    public string GetSecretKeyAlias(int index) => Fail<string>("a JKS keystore holds no secret keys");
    public string GetSecretKey(string password, int index, string encoding) => Fail<string>("a JKS keystore holds no secret keys");

    // Building
    bool AddKeyed(X509Certificate2 keyed, IEnumerable<X509Certificate2> pool, string alias, string password)
    {
        var key = Pki.PrivateOf(keyed);
        if (key == null) return Fail("the certificate has no private key");
        var chain = Pki.BuildChain(keyed, pool);
        if (RequireCompleteChain && !Pki.SelfSigned(chain[^1])) return Fail("the certificate chain is incomplete (its root was not found)");
        if (string.IsNullOrEmpty(alias)) alias = keyed.GetNameInfo(X509NameType.SimpleName, false);
        if (store.ContainsAlias(alias)) return Fail("alias " + alias + " is already in use");
        store.SetKeyEntry(alias, PrivateKeyFactory.CreateKey(key.ExportPkcs8PrivateKey()), (password ?? "").ToCharArray(), chain.Select(Pki.Bc).ToArray());
        keyAliases.Add(alias.ToLowerInvariant());
        return true;
    }

    public bool AddPfx(Pfx pfx, string alias, string password)
    {
        var keyed = pfx.Certs.Where(c => c.HasPrivateKey).ToList();
        if (keyed.Count == 0) return Fail("the PFX holds no private key");
        var pool = pfx.Certs.Concat(Vault?.Certs ?? new()).Concat(pfx.Vault?.Certs ?? new());
        for (int i = 0; i < keyed.Count; i++)
            if (!AddKeyed(keyed[i], pool, keyed.Count == 1 || string.IsNullOrEmpty(alias) ? alias : alias + (i + 1), password)) return false;
        return true;
    }

    public bool AddPrivateKey(Cert cert, string alias, string password) =>
        cert?.X509 != null ? AddKeyed(cert.KeyedCert(), cert.Pool().Concat(Vault?.Certs ?? new()), alias, password) : Fail("the certificate is empty");

    public bool AddTrustedCert(Cert cert, string alias)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        if (store.ContainsAlias(alias)) return Fail("alias " + alias + " is already in use");
        store.SetCertificateEntry(alias, Pki.Bc(cert.X509));
        certAliases.Add(alias.ToLowerInvariant());
        return true;
    }

    public bool AddSecretKey(string encodedKeyBytes, string encoding, string algorithm, string alias, string password) =>
        Fail("a JKS keystore cannot hold secret keys");

    // entryType: 1 private key, 2 trusted certificate.
    List<string> Kind(int entryType) => entryType == 1 ? keyAliases : entryType == 2 ? certAliases : null;

    public bool RemoveEntry(int entryType, int index)
    {
        var list = Kind(entryType);
        var a = list == null ? null : At(list, index);
        if (a == null) return Fail("no such entry");
        store.DeleteEntry(a);
        list.RemoveAt(index);
        return true;
    }

    public bool SetAlias(int entryType, int index, string alias)
    {
        var list = Kind(entryType);
        var a = list == null ? null : At(list, index);
        if (a == null) return Fail("no such entry");
        if (store.ContainsAlias(alias)) return Fail("alias " + alias + " is already in use");
        // A key entry's encrypted key can't be moved without its password, so only trusted certificates are renamed.
        if (entryType == 1) return Fail("renaming a private key entry is not supported; remove it and add it again");
        var cert = store.GetCertificate(a);
        store.DeleteEntry(a);
        store.SetCertificateEntry(alias, cert);
        list[index] = alias.ToLowerInvariant();
        return true;
    }

    public bool ChangePassword(int index, string oldPassword, string newPassword)
    {
        var a = At(keyAliases, index);
        var k = Key(oldPassword, a);
        if (k == null) return false;
        var chain = store.GetCertificateChain(a);
        store.DeleteEntry(a);
        store.SetKeyEntry(a, PrivateKeyFactory.CreateKey(k.Key.ExportPkcs8PrivateKey()), (newPassword ?? "").ToCharArray(), chain);
        return true;
    }

    public bool UseCertVault(XmlCertVault vault) { Vault = vault; return true; }

    // Saving and converting
    byte[] Save(string password)
    {
        var ms = new MemoryStream();
        store.Save(ms, (password ?? "").ToCharArray());
        return ms.ToArray();
    }
    public bool ToBinary(string password, ByteData outData) { outData.Data = Save(password); return true; }
    public string ToEncodedString(string password, string encoding) => Codec.Encode(Save(password), encoding);
    public bool ToFile(string password, string path) { File.WriteAllBytes(path, Save(password)); return true; }

    /// <summary>The entries as a PFX; password opens the private keys.</summary>
    public Pfx ToPfx(string password)
    {
        var pfx = new Pfx();
        foreach (var a in keyAliases)
        {
            var k = Key(password, a);
            if (k == null) return null;
            var chain = store.GetCertificateChain(a).Select(Net).ToList();
            if (!pfx.AddPrivateKey(k, new CertChain { Certs = chain })) return Fail<Pfx>(pfx.LastErrorText);
        }
        foreach (var c in TrustedCerts()) pfx.Certs.Add(c);
        return pfx;
    }

    /// <summary>The entries as a JWK Set: private keys (opened with password) with kid = alias and their x5c chain; trusted certificates as public keys.</summary>
    public bool ToJwkSet(string password, StringBuilder sbJwkSet)
    {
        var keys = new System.Text.Json.Nodes.JsonArray();
        foreach (var a in keyAliases)
        {
            var k = Key(password, a);
            if (k == null) return false;
            keys.Add(Jwk(Keys.ToJwk(k.Key, true), a, store.GetCertificateChain(a).Select(Net)));
        }
        foreach (var a in certAliases)
        {
            var c = Net(store.GetCertificate(a));
            keys.Add(Jwk(Keys.ToJwk(Pki.PublicOf(c), false), a, new[] { c }));
        }
        sbJwkSet.Text.Append(new System.Text.Json.Nodes.JsonObject { ["keys"] = keys }.ToJsonString());
        return true;
    }

    static System.Text.Json.Nodes.JsonObject Jwk(string json, string kid, IEnumerable<X509Certificate2> chain)
    {
        var o = System.Text.Json.Nodes.JsonNode.Parse(json).AsObject();
        o["kid"] = kid;
        o["x5c"] = new System.Text.Json.Nodes.JsonArray(chain.Select(c => (System.Text.Json.Nodes.JsonNode)Convert.ToBase64String(c.RawData)).ToArray());
        return o;
    }

    /// <summary>Adds the keys of a JWK Set that carry an x5c chain: private keys (protected with password) and, for public ones, their certificate as trusted.</summary>
    public bool LoadJwkSet(string password, JsonObject jwkSet)
    {
        if (jwkSet.Obj["keys"] is not System.Text.Json.Nodes.JsonArray arr) return Fail("not a JWK Set (no keys array)");
        int i = 0;
        foreach (var n in arr.OfType<System.Text.Json.Nodes.JsonObject>())
        {
            i++;
            if (n["x5c"] is not System.Text.Json.Nodes.JsonArray x5c || x5c.Count == 0) continue;
            var chain = x5c.Select(c => X509CertificateLoader.LoadCertificate(Convert.FromBase64String((string)c))).ToList();
            string alias = (string)n["kid"] ?? "key" + i;
            if (n["d"] != null)
            {
                var keyed = Pki.WithKey(chain[0], Keys.FromJwk(n.ToJsonString()));
                if (!keyed.HasPrivateKey) return Fail("the JWK " + alias + " does not fit its x5c certificate");
                if (!AddKeyed(keyed, chain, alias, password)) return false;
            }
            else if (!AddTrustedCert(Cert.Of(chain[0]), alias)) return false;
        }
        return true;
    }

    public Pem ToPem(string password)
    {
        var pfx = ToPfx(password);
        if (pfx == null) return null;
        var pem = new Pem();
        pem.Certs.AddRange(pfx.Certs);
        pem.Keys.AddRange(pfx.Certs.Where(c => c.HasPrivateKey).Select(Pki.PrivateOf));
        return pem;
    }
}
