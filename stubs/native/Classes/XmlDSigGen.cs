// Stand-in for the native library cyviLin-9_5_0: XmlDSigGen, creates XML digital signatures
// (enveloped same-document references, enveloping Objects, detached external references) with an
// RSA (PKCS #1 v1.5 or PSS) or ECDSA key or certificate, or an HMAC key.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Native.Classes;

public partial class XmlDSigGen : NObj
{
    sealed class Ref
    {
        public string Uri, Digest, Canon, PrefixList, Type, ObjectId, ObjectXml;
        public byte[] External;
        public bool ExternalXml;
    }

    readonly List<Ref> refs = new();
    AsymmetricAlgorithm key;
    byte[] hmacKey;
    X509Certificate2 cert;
    List<X509Certificate2> chain = new();

    public string SigLocation { get; set; } = "";
    public string SigNamespacePrefix { get; set; } = "ds";
    public string SigNamespaceUri { get; set; } = DSig.Ns;
    public string SignedInfoCanonAlg { get; set; } = "EXCL_C14N";
    public string SignedInfoDigestMethod { get; set; } = "sha256";
    public string SignedInfoPrefixList { get; set; } = "";
    public string KeyInfoType { get; set; } = "X509Data";
    public string X509Type { get; set; } = "Certificate";
    public string SigId { get; set; } = "";
    public string KeyInfoKeyName { get; set; } = "";
    /// <summary>"PKCS1-v1_5", or "RSASSA-PSS" for PSS signatures with an RSA key.</summary>
    public string SigningAlg { get; set; } = "PKCS1-v1_5";
    /// <summary>XML added inside KeyInfo, after what KeyInfoType gives.</summary>
    public string CustomKeyInfoXml { get; set; } = "";
    /// <summary>The prefix and namespace of the InclusiveNamespaces element that carries a prefix list.</summary>
    public string IncNamespacePrefix { get; set; } = "ec";
    public string IncNamespaceUri { get; set; } = DSig.ExcC14N;
    /// <summary>Comma-separated: "IndentedSignature" lays the Signature out on indented lines; "CompactSignedXml" drops the whitespace between the document's elements before signing.</summary>
    public string Behaviors { get; set; } = "";
    /// <summary>
    /// In this stub only IndentedSignature and CompactSignedXml have any effect, and other names
    /// are ignored without error. The library recognizes many more behavior names.
    /// </summary>
    bool Behavior(string name) => (Behaviors ?? "").Split(',').Any(b => b.Trim().Equals(name, StringComparison.OrdinalIgnoreCase));

    public bool AddSameDocRef(string id, string digestMethod, string canonMethod, string prefixList, string refType)
    {
        refs.Add(new Ref { Uri = string.IsNullOrEmpty(id) ? "" : "#" + id.TrimStart('#'), Digest = digestMethod, Canon = canonMethod, PrefixList = prefixList, Type = refType });
        return true;
    }
    public bool AddEnvelopedRef(string id, StringBuilder content, string digestMethod, string canonMethod, string refType)
    {
        refs.Add(new Ref { Uri = "#" + id, ObjectId = id, ObjectXml = content.Text.ToString(), Digest = digestMethod, Canon = canonMethod, Type = refType });
        return true;
    }
    public bool AddExternalFileRef(string uri, string localFilePath, string digestMethod, string refType) { refs.Add(new Ref { Uri = uri, External = File.ReadAllBytes(localFilePath), Digest = digestMethod, Type = refType }); return true; }
    public bool AddExternalBinaryRef(string uri, BinData content, string digestMethod, string refType) { refs.Add(new Ref { Uri = uri, External = content.Data.ToArray(), Digest = digestMethod, Type = refType }); return true; }
    public bool AddExternalTextRef(string uri, StringBuilder content, string charset, bool includeBom, string digestMethod, string refType)
    {
        var b = (includeBom ? Codec.Bom(charset) : Array.Empty<byte>()).Concat(Codec.Charset(charset).GetBytes(content.Text.ToString())).ToArray();
        refs.Add(new Ref { Uri = uri, External = b, Digest = digestMethod, Type = refType });
        return true;
    }
    public bool AddExternalXmlRef(string uri, StringBuilder content, string digestMethod, string canonMethod, string refType)
    {
        refs.Add(new Ref { Uri = uri, External = System.Text.Encoding.UTF8.GetBytes(content.Text.ToString()), ExternalXml = true, Digest = digestMethod, Canon = canonMethod, Type = refType });
        return true;
    }

    public bool SetX509Cert(Cert cert, bool usePrivateKey)
    {
        if (cert?.X509 == null) return Fail("the certificate is empty");
        this.cert = cert.X509;
        chain = cert.Chain();
        if (usePrivateKey)
        {
            key = Pki.PrivateOf(cert.KeyedCert());
            if (key == null) return Fail("the certificate has no private key");
            hmacKey = null;
        }
        return true;
    }
    public bool SetPrivateKey(PrivateKey privKey) { if (privKey?.Key == null) return Fail("no private key"); key = privKey.Key; hmacKey = null; return true; }
    public bool SetHmacKey(string key, string encoding) { hmacKey = Codec.IsEncoding(encoding) ? Codec.Decode(key, encoding) : Codec.Charset(encoding).GetBytes(key); this.key = null; return true; }

    public bool CreateXmlDSigSb(StringBuilder sbXml)
    {
        var s = CreateXmlDSig(sbXml.Text.ToString());
        if (s == null) return false;
        sbXml.Text.Clear().Append(s);
        return true;
    }

    public string CreateXmlDSig(string inXml)
    {
        if (refs.Count == 0) return Fail<string>("no references were added");
        if (key == null && hmacKey == null) return Fail<string>("no signing key (SetX509Cert, SetPrivateKey or SetHmacKey)");
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(inXml);
        if (Behavior("CompactSignedXml"))
            foreach (var ws in doc.SelectNodes("//*/text()[normalize-space(.) = '']").Cast<XmlNode>().ToList()) ws.ParentNode.RemoveChild(ws);

        string p = SigNamespacePrefix ?? "", ns = string.IsNullOrEmpty(SigNamespaceUri) ? DSig.Ns : SigNamespaceUri;
        XmlElement E(string name, XmlElement parent = null)
        {
            var e = doc.CreateElement(p, name, ns);
            parent?.AppendChild(e);
            return e;
        }
        var sig = E("Signature");
        sig.SetAttribute(p == "" ? "xmlns" : "xmlns:" + p, ns);
        if (!string.IsNullOrEmpty(SigId)) sig.SetAttribute("Id", SigId);
        var si = E("SignedInfo", sig);
        string canon = DSig.CanonUri(SignedInfoCanonAlg);
        var cm = E("CanonicalizationMethod", si);
        cm.SetAttribute("Algorithm", canon);
        if (canon.StartsWith(DSig.ExcC14N) && !string.IsNullOrWhiteSpace(SignedInfoPrefixList)) AddPrefixList(cm, SignedInfoPrefixList);
        string sigAlg = DSig.SignatureUri(SignedInfoDigestMethod, key, hmacKey != null, (SigningAlg ?? "").Contains("pss", StringComparison.OrdinalIgnoreCase));
        E("SignatureMethod", si).SetAttribute("Algorithm", sigAlg);
        var digestEls = new List<XmlElement>();
        foreach (var r in refs)
        {
            var re = E("Reference", si);
            re.SetAttribute("URI", r.Uri);
            if (!string.IsNullOrEmpty(r.Type)) re.SetAttribute("Type", r.Type);
            if (r.External == null || r.ExternalXml)
            {
                var ts = E("Transforms", re);
                if (r.External == null && r.ObjectId == null) E("Transform", ts).SetAttribute("Algorithm", DSig.Enveloped);
                var t = E("Transform", ts);
                t.SetAttribute("Algorithm", DSig.CanonUri(r.Canon));
                if (DSig.CanonUri(r.Canon).StartsWith(DSig.ExcC14N) && !string.IsNullOrWhiteSpace(r.PrefixList)) AddPrefixList(t, r.PrefixList);
            }
            E("DigestMethod", re).SetAttribute("Algorithm", DSig.DigestUri(r.Digest));
            digestEls.Add(E("DigestValue", re));
        }
        var sv = E("SignatureValue", sig);
        AddKeyInfo(sig, E);
        foreach (var r in refs.Where(r => r.ObjectId != null))
        {
            var o = E("Object", sig);
            o.SetAttribute("Id", r.ObjectId);
            var frag = doc.CreateDocumentFragment();
            frag.InnerXml = r.ObjectXml;
            o.AppendChild(frag);
        }

        if (Behavior("IndentedSignature")) Indent(sig, 0);
        // Place the Signature, then digest each reference with the Signature left out where it lies inside.
        var at = Location(doc);
        if (at == null) return Fail<string>("SigLocation " + SigLocation + " was not found in the XML");
        at.AppendChild(sig);
        for (int i = 0; i < refs.Count; i++)
        {
            var r = refs[i];
            byte[] data;
            if (r.External != null && !r.ExternalXml) data = r.External;
            else if (r.External != null)
            {
                var ext = new XmlDocument { PreserveWhitespace = true };
                ext.LoadXml(System.Text.Encoding.UTF8.GetString(r.External));
                data = DSig.Canon(ext, DSig.CanonUri(r.Canon), r.PrefixList);
            }
            else if (r.Uri == "") data = DSig.Canon(doc, DSig.CanonUri(r.Canon), r.PrefixList, sig);
            else
            {
                var target = DSig.ById(doc, r.Uri[1..]);
                if (target == null) return Fail<string>("no element has Id " + r.Uri[1..]);
                data = DSig.Canon(target, DSig.CanonUri(r.Canon), r.PrefixList, r.ObjectId == null ? sig : null);
            }
            digestEls[i].InnerText = Convert.ToBase64String(DSig.Digest(DSig.DigestUri(r.Digest), data));
        }
        sv.InnerText = Convert.ToBase64String(DSig.Sign(sigAlg, DSig.Canon(si, canon, SignedInfoPrefixList), key, hmacKey));
        return doc.OuterXml;
    }

    /// <summary>Puts each child element of e (but not an Object's content) on its own line, indented by depth.</summary>
    static void Indent(XmlElement e, int depth)
    {
        var kids = e.ChildNodes.OfType<XmlElement>().ToList();
        if (kids.Count == 0 || e.LocalName == "Object") return;
        foreach (var k in kids)
        {
            e.InsertBefore(e.OwnerDocument.CreateWhitespace("\n" + new string(' ', 2 * depth + 2)), k);
            Indent(k, depth + 1);
        }
        e.AppendChild(e.OwnerDocument.CreateWhitespace("\n" + new string(' ', 2 * depth)));
    }

    void AddPrefixList(XmlElement parent, string list)
    {
        string p = IncNamespacePrefix ?? "", ns = string.IsNullOrEmpty(IncNamespaceUri) ? DSig.ExcC14N : IncNamespaceUri;
        var inc = parent.OwnerDocument.CreateElement(p, "InclusiveNamespaces", ns);
        inc.SetAttribute(p == "" ? "xmlns" : "xmlns:" + p, ns);
        inc.SetAttribute("PrefixList", list);
        parent.AppendChild(inc);
    }

    void AddKeyInfo(XmlElement sig, Func<string, XmlElement, XmlElement> E)
    {
        string type = KeyInfoType ?? "";
        bool custom = !string.IsNullOrEmpty(CustomKeyInfoXml);
        if (!custom && (type.Equals("None", StringComparison.OrdinalIgnoreCase) || hmacKey != null && cert == null)) return;
        var ki = E("KeyInfo", sig);
        if (!string.IsNullOrEmpty(KeyInfoKeyName)) E("KeyName", ki).InnerText = KeyInfoKeyName;
        if (type.Contains("KeyValue", StringComparison.OrdinalIgnoreCase) && (key ?? (cert == null ? null : Pki.PublicOf(cert))) is RSA rsa)
        {
            var prm = rsa.ExportParameters(false);
            var rv = E("RSAKeyValue", E("KeyValue", ki));
            E("Modulus", rv).InnerText = Convert.ToBase64String(prm.Modulus);
            E("Exponent", rv).InnerText = Convert.ToBase64String(prm.Exponent);
        }
        if (type.Contains("X509Data", StringComparison.OrdinalIgnoreCase) && cert != null)
        {
            var xd = E("X509Data", ki);
            string x = X509Type ?? "";
            if (x.Contains("SubjectName", StringComparison.OrdinalIgnoreCase)) E("X509SubjectName", xd).InnerText = cert.Subject;
            if (x.Contains("IssuerSerial", StringComparison.OrdinalIgnoreCase))
            {
                var iss = E("X509IssuerSerial", xd);
                E("X509IssuerName", iss).InnerText = cert.Issuer;
                E("X509SerialNumber", iss).InnerText = System.Numerics.BigInteger.Parse("0" + cert.SerialNumber, System.Globalization.NumberStyles.HexNumber).ToString();
            }
            if (x.Contains("CertChain", StringComparison.OrdinalIgnoreCase))
                foreach (var c in chain) E("X509Certificate", xd).InnerText = Convert.ToBase64String(c.RawData);
            else if (x.Contains("Certificate", StringComparison.OrdinalIgnoreCase) || x == "")
                E("X509Certificate", xd).InnerText = Convert.ToBase64String(cert.RawData);
        }
        if (custom)
        {
            var frag = sig.OwnerDocument.CreateDocumentFragment();
            frag.InnerXml = CustomKeyInfoXml;
            ki.AppendChild(frag);
        }
        if (!ki.HasChildNodes) sig.RemoveChild(ki);
    }

    /// <summary>The element named by SigLocation ("root|child|..." by qualified or local name); the root when empty.</summary>
    XmlElement Location(XmlDocument doc)
    {
        var parts = (SigLocation ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries);
        XmlElement cur = doc.DocumentElement;
        if (parts.Length == 0) return cur;
        if (!Is(cur, parts[0])) return null;
        foreach (var part in parts.Skip(1))
        {
            cur = cur.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => Is(e, part));
            if (cur == null) return null;
        }
        return cur;
    }

    static bool Is(XmlElement e, string name) => e.Name == name || e.LocalName == name || e.LocalName == name.Split(':').Last();
}
