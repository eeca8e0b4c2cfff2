// Stand-in for the native library cyviLin-9_5_0: the XML signature plumbing shared by XmlDSigGen and
// XmlDSig — canonicalization (.NET's C14N transforms, with the namespaces in scope carried over),
// reference digests and the SignatureValue algorithms (RSA PKCS #1 v1.5 or PSS, ECDSA, HMAC).
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Native.Classes;

internal static class DSig
{
    public const string Ns = "http://www.w3.org/2000/09/xmldsig#";
    public const string Enveloped = "http://www.w3.org/2000/09/xmldsig#enveloped-signature";
    public const string C14N = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
    public const string ExcC14N = "http://www.w3.org/2001/10/xml-exc-c14n#";

    /// <summary>A canonicalization algorithm URI from a name ("C14N", "EXCL_C14N", with "_WithComments") or a URI.</summary>
    public static string CanonUri(string name)
    {
        if (string.IsNullOrEmpty(name)) return ExcC14N;
        if (name.Contains("://")) return name;
        bool comments = name.Contains("comment", StringComparison.OrdinalIgnoreCase);
        bool exc = name.Contains("exc", StringComparison.OrdinalIgnoreCase);
        return (exc ? ExcC14N : C14N) + (comments ? (exc ? "WithComments" : "#WithComments") : "");
    }

    public static bool IsCanon(string uri) => uri.StartsWith(C14N) || uri.StartsWith(ExcC14N) || uri.StartsWith("http://www.w3.org/2006/12/xml-c14n11");

    static readonly (string name, string digest, string rsa, string ecdsa, string hmac)[] Hashes =
    {
        ("sha1", "http://www.w3.org/2000/09/xmldsig#sha1", "http://www.w3.org/2000/09/xmldsig#rsa-sha1", "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha1", "http://www.w3.org/2000/09/xmldsig#hmac-sha1"),
        ("sha256", "http://www.w3.org/2001/04/xmlenc#sha256", "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256", "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha256", "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256"),
        ("sha384", "http://www.w3.org/2001/04/xmldsig-more#sha384", "http://www.w3.org/2001/04/xmldsig-more#rsa-sha384", "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha384", "http://www.w3.org/2001/04/xmldsig-more#hmac-sha384"),
        ("sha512", "http://www.w3.org/2001/04/xmlenc#sha512", "http://www.w3.org/2001/04/xmldsig-more#rsa-sha512", "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha512", "http://www.w3.org/2001/04/xmldsig-more#hmac-sha512"),
    };

    // RSASSA-PSS with MGF1 and a salt as long as the hash (RFC 6931 2.3.10).
    const string Pss = "http://www.w3.org/2007/05/xmldsig-more#{0}-rsa-MGF1";

    static string HashOf(string nameOrUri)
    {
        string u = (nameOrUri ?? "sha256").Trim(), n = u.ToLowerInvariant().Replace("-", "");
        foreach (var h in Hashes)
            if (n == h.name || u == h.digest || u == h.rsa || u == h.ecdsa || u == h.hmac || u == string.Format(Pss, h.name)) return h.name;
        throw new CryptographicException("unsupported algorithm " + nameOrUri);
    }

    static HashAlgorithmName Hash(string name) => new(name.ToUpperInvariant());

    public static string DigestUri(string name) => Hashes.First(h => h.name == HashOf(name)).digest;

    public static string SignatureUri(string hash, AsymmetricAlgorithm key, bool hmac, bool pss = false)
    {
        var h = Hashes.First(x => x.name == HashOf(hash));
        return hmac ? h.hmac : key is ECDsa ? h.ecdsa : pss ? string.Format(Pss, h.name) : h.rsa;
    }

    static RSASignaturePadding Padding(string sigUri) => sigUri.EndsWith("-rsa-MGF1") ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1;

    public static byte[] Digest(string digestUri, byte[] data) => CryptographicOperations.HashData(Hash(HashOf(digestUri)), data);

    public static byte[] Sign(string sigUri, byte[] data, AsymmetricAlgorithm key, byte[] hmacKey)
    {
        var h = Hash(HashOf(sigUri));
        if (sigUri.Contains("hmac")) return CryptographicOperations.HmacData(h, hmacKey, data);
        return key switch
        {
            RSA r => r.SignData(data, h, Padding(sigUri)),
            ECDsa e => e.SignData(data, h),
            _ => throw new CryptographicException("no RSA or ECDSA key to sign with"),
        };
    }

    public static bool Verify(string sigUri, byte[] data, byte[] sig, AsymmetricAlgorithm key, byte[] hmacKey)
    {
        var h = Hash(HashOf(sigUri));
        if (sigUri.Contains("hmac"))
            return hmacKey != null && CryptographicOperations.FixedTimeEquals(CryptographicOperations.HmacData(h, hmacKey, data), sig);
        return key switch
        {
            RSA r => r.VerifyData(data, sig, h, Padding(sigUri)),
            ECDsa e => e.VerifyData(data, sig, h),
            _ => throw new CryptographicException("no public key to verify with"),
        };
    }

    /// <summary>
    /// Canonical bytes of a document or of one element (with the namespace declarations of its
    /// ancestors carried onto it, as they are in scope there), minus the element to leave out.
    /// </summary>
    public static byte[] Canon(XmlNode node, string alg, string prefixList, XmlElement leaveOut = null)
    {
        var d = new XmlDocument { PreserveWhitespace = true };
        var src = node is XmlDocument doc ? doc.DocumentElement : (XmlElement)node;
        XmlElement copy = null;
        // A whole document keeps its comments and processing instructions around the root.
        foreach (XmlNode c in node is XmlDocument whole ? whole.ChildNodes.Cast<XmlNode>().ToList() : new List<XmlNode> { src })
        {
            if (c is XmlDeclaration or XmlDocumentType or XmlWhitespace or XmlSignificantWhitespace) continue;
            var ic = d.AppendChild(d.ImportNode(c, true));
            if (c == src) copy = (XmlElement)ic;
        }
        if (node is not XmlDocument)
            for (var p = src.ParentNode as XmlElement; p != null; p = p.ParentNode as XmlElement)
                foreach (XmlAttribute a in p.Attributes)
                    if ((a.Prefix == "xmlns" || a.Name == "xmlns") && !copy.HasAttribute(a.Name))
                    {
                        var na = d.CreateAttribute(a.Prefix, a.LocalName, a.NamespaceURI);
                        na.Value = a.Value;
                        copy.Attributes.Append(na);
                    }
        if (leaveOut != null)
        {
            // The same element in the copy, found by its position among the document's elements.
            var all = src.SelectNodes("descendant-or-self::*").Cast<XmlNode>().ToList();
            int i = all.IndexOf(leaveOut);
            if (i >= 0)
            {
                var target = copy.SelectNodes("descendant-or-self::*")[i];
                target.ParentNode.RemoveChild(target);
            }
        }
        bool comments = alg.EndsWith("WithComments");
        Transform t = alg.StartsWith(ExcC14N) ? new XmlDsigExcC14NTransform(comments, string.IsNullOrWhiteSpace(prefixList) ? null : prefixList) : new XmlDsigC14NTransform(comments);
        t.LoadInput(d);
        using var s = (System.IO.Stream)t.GetOutput(typeof(System.IO.Stream));
        var ms = new MemoryStream();
        s.CopyTo(ms);
        return ms.ToArray();
    }

    /// <summary>The element whose Id (any case) or wsu:Id is the given value.</summary>
    public static XmlElement ById(XmlDocument doc, string id) =>
        doc.SelectNodes("//*").Cast<XmlElement>().FirstOrDefault(e => e.Attributes.Cast<XmlAttribute>().Any(a => a.LocalName.Equals("id", StringComparison.OrdinalIgnoreCase) && a.Value == id));
}
