// Stand-in for the native library cyviLin-9_5_0: XmlDSig, verifies XML digital signatures (the
// SignatureValue over the canonical SignedInfo, and each reference's digest), reads KeyInfo and the
// public key, and canonicalizes XML.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;

namespace Native.Classes;

public partial class XmlDSig : NObj
{
    XmlDocument doc;
    List<XmlElement> sigs = new();
    readonly Dictionary<int, byte[]> refData = new();
    AsymmetricAlgorithm pubKey;
    byte[] hmacKey;
    XmlCertVault vault;

    public int Selector { get; set; }
    public bool WithComments { get; set; }
    public int NumSignatures => sigs.Count;
    public int NumReferences => Refs().Count;

    XmlElement Sig => Selector >= 0 && Selector < sigs.Count ? sigs[Selector] : null;
    static XmlElement Child(XmlElement e, string name) => e?.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == name && c.NamespaceURI == DSig.Ns);
    List<XmlElement> Refs() => Child(Sig, "SignedInfo")?.ChildNodes.OfType<XmlElement>().Where(c => c.LocalName == "Reference").ToList() ?? new();

    public bool LoadSignature(string xmlSig)
    {
        var d = new XmlDocument { PreserveWhitespace = true };
        try { d.LoadXml(xmlSig); }
        catch (XmlException e) { return Fail("not well-formed XML: " + e.Message); }
        doc = d;
        sigs = d.GetElementsByTagName("Signature", DSig.Ns).Cast<XmlElement>().ToList();
        Selector = 0;
        refData.Clear();
        return sigs.Count > 0 || Fail("the XML holds no Signature");
    }
    public bool LoadSignatureSb(StringBuilder sbXmlSig) => LoadSignature(sbXmlSig.Text.ToString());
    public bool LoadSignatureBd(BinData binData) => LoadSignature(Codec.Charset("utf-8").GetString(binData.Data).TrimStart('\uFEFF'));

    public bool SetPublicKey(PublicKey pubKey) { this.pubKey = pubKey?.Key; return this.pubKey != null || Fail("no public key"); }
    public bool SetHmacKey(string key, string encoding) { hmacKey = Codec.IsEncoding(encoding) ? Codec.Decode(key, encoding) : Codec.Charset(encoding).GetBytes(key); return true; }
    public bool UseCertVault(XmlCertVault certVault) { vault = certVault; return true; }

    public bool SetRefDataBd(int index, BinData binData) { refData[index] = binData.Data.ToArray(); return true; }
    public bool SetRefDataFile(int index, string path) { refData[index] = File.ReadAllBytes(path); return true; }
    public bool SetRefDataSb(int index, StringBuilder sb, string charset) { refData[index] = Codec.Charset(charset).GetBytes(sb.Text.ToString()); return true; }

    public string ReferenceUri(int index) => index >= 0 && index < Refs().Count ? Refs()[index].GetAttribute("URI") : Fail<string>("no reference " + index);
    public bool IsReferenceExternal(int index)
    {
        var u = ReferenceUri(index);
        return u != null && u != "" && !u.StartsWith("#");
    }

    public bool VerifyReferenceDigest(int index)
    {
        var refs = Refs();
        if (index < 0 || index >= refs.Count) return Fail("no reference " + index);
        var r = refs[index];
        string uri = r.GetAttribute("URI");
        var transforms = Child(r, "Transforms");
        var algs = transforms?.ChildNodes.OfType<XmlElement>().Where(t => t.LocalName == "Transform")
            .Select(t => (alg: t.GetAttribute("Algorithm"), prefixes: t.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == "InclusiveNamespaces")?.GetAttribute("PrefixList"))).ToList() ?? new();
        bool enveloped = algs.Any(a => a.alg == DSig.Enveloped);
        var canon = algs.LastOrDefault(a => DSig.IsCanon(a.alg));
        canon.alg ??= DSig.C14N;
        byte[] data;
        if (uri != "" && !uri.StartsWith("#"))
        {
            if (!refData.TryGetValue(index, out var ext)) return Fail("reference " + index + " is external: give its data with SetRefData...");
            if (algs.Any(a => DSig.IsCanon(a.alg)))
            {
                var x = new XmlDocument { PreserveWhitespace = true };
                x.LoadXml(System.Text.Encoding.UTF8.GetString(ext));
                data = DSig.Canon(x, canon.alg, canon.prefixes);
            }
            else data = ext;
        }
        else if (uri == "") data = DSig.Canon(doc, canon.alg, canon.prefixes, enveloped ? Sig : null);
        else
        {
            var target = DSig.ById(doc, uri[1..]);
            if (target == null) return Fail("no element has Id " + uri[1..]);
            data = DSig.Canon(target, canon.alg, canon.prefixes, enveloped ? Sig : null);
        }
        string digestAlg = Child(r, "DigestMethod")?.GetAttribute("Algorithm");
        var expected = Convert.FromBase64String(Child(r, "DigestValue")?.InnerText.Trim() ?? "");
        return CryptographicOperations.FixedTimeEquals(DSig.Digest(digestAlg, data), expected) || Fail("the digest of reference " + index + " (" + uri + ") does not match");
    }

    public bool VerifySignature(bool verifyReferenceDigests)
    {
        var sig = Sig;
        if (sig == null) return Fail("no signature is loaded (or Selector is out of range)");
        var si = Child(sig, "SignedInfo");
        var cm = Child(si, "CanonicalizationMethod");
        string canon = cm?.GetAttribute("Algorithm") ?? DSig.C14N;
        string prefixes = cm?.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == "InclusiveNamespaces")?.GetAttribute("PrefixList");
        string sigAlg = Child(si, "SignatureMethod")?.GetAttribute("Algorithm") ?? "";
        var value = Convert.FromBase64String(Child(sig, "SignatureValue")?.InnerText.Trim() ?? "");
        var key = sigAlg.Contains("hmac") ? null : pubKey ?? KeyFromKeyInfo(out _);
        if (!sigAlg.Contains("hmac") && key == null) return Fail("no key to verify with: SetPublicKey, UseCertVault, or a KeyInfo with the key");
        if (!DSig.Verify(sigAlg, DSig.Canon(si, canon, prefixes), value, key, hmacKey)) return Fail("the SignatureValue does not verify");
        if (verifyReferenceDigests)
            for (int i = 0; i < Refs().Count; i++)
                if (!VerifyReferenceDigest(i)) return false;
        return true;
    }

    /// <summary>The key named by KeyInfo: an X509Certificate, an RSAKeyValue, or a vault certificate matching its subject or issuer/serial.</summary>
    AsymmetricAlgorithm KeyFromKeyInfo(out X509Certificate2 cert)
    {
        cert = null;
        var ki = Child(Sig, "KeyInfo");
        if (ki == null) return null;
        var xd = Child(ki, "X509Data");
        var c64 = Child(xd, "X509Certificate");
        if (c64 != null)
        {
            cert = X509CertificateLoader.LoadCertificate(Convert.FromBase64String(c64.InnerText.Trim()));
            return Pki.PublicOf(cert);
        }
        var rv = Child(Child(ki, "KeyValue"), "RSAKeyValue");
        if (rv != null)
        {
            var rsa = RSA.Create();
            rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(Child(rv, "Modulus").InnerText.Trim()), Exponent = Convert.FromBase64String(Child(rv, "Exponent").InnerText.Trim()) });
            return rsa;
        }
        if (vault != null && xd != null)
        {
            string subject = Child(xd, "X509SubjectName")?.InnerText.Trim();
            var iss = Child(xd, "X509IssuerSerial");
            string serial = Child(iss, "X509SerialNumber")?.InnerText.Trim();
            cert = vault.Certs.FirstOrDefault(c => subject != null && new X500DistinguishedName(subject).RawData.AsSpan().SequenceEqual(c.SubjectName.RawData)
                || serial != null && System.Numerics.BigInteger.Parse("0" + c.SerialNumber, System.Globalization.NumberStyles.HexNumber).ToString() == serial);
            return cert == null ? null : Pki.PublicOf(cert);
        }
        return null;
    }

    public Xml GetKeyInfo()
    {
        var ki = Child(Sig, "KeyInfo");
        return ki == null ? Fail<Xml>("the signature has no KeyInfo") : new Xml { Root = XElement.Parse(ki.OuterXml) };
    }

    public PublicKey GetPublicKey()
    {
        if (Sig == null) return Fail<PublicKey>("no signature is loaded");
        var k = KeyFromKeyInfo(out _);
        return k == null ? Fail<PublicKey>("the KeyInfo holds no public key") : new PublicKey { Key = k };
    }

    static string CanonAlg(string v) => DSig.CanonUri((v ?? "").Contains("EXCL", StringComparison.OrdinalIgnoreCase) ? "EXCL_C14N" : "C14N");

    public string CanonicalizeXml(string xml, string version, bool withComments)
    {
        var d = new XmlDocument { PreserveWhitespace = true };
        d.LoadXml(xml);
        return System.Text.Encoding.UTF8.GetString(DSig.Canon(d, CanonAlg(version) + (withComments ? (CanonAlg(version) == DSig.C14N ? "#WithComments" : "WithComments") : ""), null));
    }

    public string CanonicalizeFragment(string xml, string fragmentId, string version, string prefixList, bool withComments)
    {
        var d = new XmlDocument { PreserveWhitespace = true };
        d.LoadXml(xml);
        var e = DSig.ById(d, fragmentId);
        if (e == null) return Fail<string>("no element has Id " + fragmentId);
        string alg = CanonAlg(version);
        return System.Text.Encoding.UTF8.GetString(DSig.Canon(e, alg + (withComments ? (alg == DSig.C14N ? "#WithComments" : "WithComments") : ""), prefixList));
    }
}
