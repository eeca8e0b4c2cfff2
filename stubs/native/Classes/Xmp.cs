// Stand-in for the native library cyviLin-9_5_0: Xmp, the XMP metadata of a JPEG. The JPEG segments
// are walked by hand: each XMP packet rides in an APP1 segment that starts with
// "http://ns.adobe.com/xap/1.0/\0". Every packet is an Xml (its Root is x:xmpmeta) edited with
// System.Xml.Linq; saving puts the packets back as APP1 segments and keeps the rest of the file.
using System.Text;
using System.Xml.Linq;

namespace Native.Classes;

public partial class Xmp : NObj
{
    static readonly byte[] XmpHeader = Encoding.ASCII.GetBytes("http://ns.adobe.com/xap/1.0/\0");
    static readonly XNamespace X = "adobe:ns:meta/", Rdf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";

    // Prefixes known without a declaration in the document; AddNsMapping adds more.
    readonly Dictionary<string, string> ns = new()
    {
        ["x"] = X.NamespaceName, ["rdf"] = Rdf.NamespaceName,
        ["dc"] = "http://purl.org/dc/elements/1.1/",
        ["xmp"] = "http://ns.adobe.com/xap/1.0/",
        ["xmpMM"] = "http://ns.adobe.com/xap/1.0/mm/",
        ["xmpRights"] = "http://ns.adobe.com/xap/1.0/rights/",
        ["xmpG"] = "http://ns.adobe.com/xap/1.0/g/",
        ["stEvt"] = "http://ns.adobe.com/xap/1.0/sType/ResourceEvent#",
        ["stRef"] = "http://ns.adobe.com/xap/1.0/sType/ResourceRef#",
        ["photoshop"] = "http://ns.adobe.com/photoshop/1.0/",
        ["tiff"] = "http://ns.adobe.com/tiff/1.0/",
        ["exif"] = "http://ns.adobe.com/exif/1.0/",
        ["pdf"] = "http://ns.adobe.com/pdf/1.3/",
    };

    readonly List<Xml> embedded = new();
    // The JPEG split around its XMP segments: what comes before them, and everything after.
    byte[] head, tail;

    public int NumEmbedded => embedded.Count;

    /// <summary>Struct properties added by AddStructProp sit in an inner rdf:Description when true.</summary>
    public bool StructInnerDescrip { get; set; }

    public bool LoadAppFile(string filename)
    {
        if (!File.Exists(filename)) return Fail("file not found: " + filename);
        return LoadFromBuffer(File.ReadAllBytes(filename), Path.GetExtension(filename));
    }

    /// <summary>Reads the XMP packets of a JPEG (a JPEG without XMP loads with none).</summary>
    public bool LoadFromBuffer(byte[] fileData, string ext)
    {
        embedded.Clear();
        head = tail = null;
        var d = fileData ?? Array.Empty<byte>();
        if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return Fail("not a JPEG (no SOI marker); only JPEG files are supported");
        var before = new MemoryStream();
        var after = new MemoryStream();
        before.Write(d, 0, 2);
        int i = 2;
        bool leading = true;   // APP0 and APP1 (Exif) segments at the start stay before the XMP
        while (i + 4 <= d.Length)
        {
            if (d[i] != 0xFF) return Fail("damaged JPEG: no marker at offset " + i);
            byte m = d[i + 1];
            if (m == 0xFF) { i++; continue; }
            if (m == 0xDA || m == 0xD9) break;   // image data (or end): kept as it is
            int len = d[i + 2] << 8 | d[i + 3];
            if (len < 2 || i + 2 + len > d.Length) return Fail("damaged JPEG: segment at offset " + i + " runs past the end");
            var seg = d.AsSpan(i, 2 + len);
            if (m == 0xE1 && seg[4..].StartsWith(XmpHeader))
            {
                var doc = XDocument.Parse(Encoding.UTF8.GetString(seg[(4 + XmpHeader.Length)..]).TrimStart('\uFEFF'));
                var root = doc.Descendants(X + "xmpmeta").FirstOrDefault() ?? doc.Root;
                embedded.Add(new Xml { ClassName = "Xml", Root = new XElement(root) });
            }
            else
            {
                leading &= m == 0xE0 || m == 0xE1;
                (leading ? before : after).Write(seg);
            }
            i += 2 + len;
        }
        after.Write(d, i, d.Length - i);
        head = before.ToArray();
        tail = after.ToArray();
        return true;
    }

    public Xml GetEmbedded(int index) =>
        index >= 0 && index < embedded.Count ? embedded[index] : Fail<Xml>("no embedded XMP at index " + index + " (NumEmbedded is " + embedded.Count + ")");

    public Xml NewXmp() => new()
    {
        ClassName = "Xml",
        Root = new XElement(X + "xmpmeta", new XAttribute(XNamespace.Xmlns + "x", X),
            new XElement(Rdf + "RDF", new XAttribute(XNamespace.Xmlns + "rdf", Rdf),
                new XElement(Rdf + "Description", new XAttribute(Rdf + "about", "")))),
    };

    /// <summary>Adds the packet to those saved (a packet taken from GetEmbedded is already there).</summary>
    public bool Append(Xml iXml)
    {
        if (iXml?.Root == null) return Fail("no XMP document was given");
        if (!embedded.Contains(iXml)) embedded.Add(iXml);
        return true;
    }

    public bool RemoveAllEmbedded()
    {
        embedded.Clear();
        return true;
    }

    public void AddNsMapping(string ns, string uri) => this.ns[ns] = uri;
    public void RemoveNsMapping(string ns) => this.ns.Remove(ns);

    // "prefix:local" → the XName, from the document's own declarations or the known mappings.
    XName Name(XElement doc, string prop)
    {
        int c = (prop ?? "").IndexOf(':');
        if (c <= 0) throw new ArgumentException("the property name needs a namespace prefix: " + prop);
        string prefix = prop[..c];
        var uri = doc.DescendantsAndSelf().Select(e => e.GetNamespaceOfPrefix(prefix)).FirstOrDefault(n => n != null)?.NamespaceName
            ?? (ns.TryGetValue(prefix, out var u) ? u : throw new ArgumentException("unknown namespace prefix " + prefix + " (use AddNsMapping)"));
        return XName.Get(prop[(c + 1)..], uri);
    }

    static IEnumerable<XElement> Descriptions(XElement doc) => doc.DescendantsAndSelf(Rdf + "Description").Where(d => d.Parent?.Name == Rdf + "RDF");

    // The property element or attribute under any top-level rdf:Description.
    static XObject Find(XElement doc, XName name) =>
        Descriptions(doc).Select(d => (XObject)d.Attribute(name) ?? d.Element(name)).FirstOrDefault(o => o != null);

    static string Value(XObject o) => o is XAttribute a ? a.Value : ((XElement)o).Value;

    // A property's element, made anew (old form dropped) in the Description that held it or the first one.
    XElement NewProp(XElement doc, string prop)
    {
        var name = Name(doc, prop);
        var old = Find(doc, name);
        var desc = old?.Parent ?? Descriptions(doc).FirstOrDefault();
        if (desc == null) throw new InvalidOperationException("the document has no rdf:Description");
        if (old is XAttribute a) a.Remove(); else (old as XElement)?.Remove();
        if (desc.GetNamespaceOfPrefix(prop[..prop.IndexOf(':')]) == null)
            desc.SetAttributeValue(XNamespace.Xmlns + prop[..prop.IndexOf(':')], name.NamespaceName);
        var e = new XElement(name);
        desc.Add(e);
        return e;
    }

    public string GetSimpleStr(Xml iXml, string propName)
    {
        var o = Find(Doc(iXml), Name(iXml.Root, propName));
        return o == null ? Fail<string>("no property " + propName) : Value(o);
    }

    /// <summary>A copy of the property as an element (an attribute-form property becomes one).</summary>
    public Xml GetProperty(Xml iXml, string propName)
    {
        var o = Find(Doc(iXml), Name(iXml.Root, propName));
        if (o == null) return Fail<Xml>("no property " + propName);
        return new Xml { ClassName = "Xml", Root = o is XAttribute a ? new XElement(a.Name, a.Value) : new XElement((XElement)o) };
    }

    public int GetSimpleInt(Xml iXml, string propName) => int.TryParse(GetSimpleStr(iXml, propName), out var v) ? v : 0;

    public bool AddSimpleStr(Xml iXml, string propName, string propVal)
    {
        NewProp(Doc(iXml), propName).Value = propVal ?? "";
        return true;
    }

    public bool AddSimpleInt(Xml iXml, string propName, int propVal) => AddSimpleStr(iXml, propName, propVal.ToString());

    public bool RemoveSimple(Xml iXml, string propName) => Remove(iXml, propName);
    public bool RemoveArray(Xml iXml, string propName) => Remove(iXml, propName);
    public bool RemoveStruct(Xml iXml, string structName) => Remove(iXml, structName);

    bool Remove(Xml iXml, string prop)
    {
        var o = Find(Doc(iXml), Name(iXml.Root, prop));
        if (o == null) return Fail("no property " + prop);
        if (o is XAttribute a) a.Remove(); else ((XElement)o).Remove();
        return true;
    }

    /// <summary>arrType "bag", "seq" or "alt" (an alt's first item is the x-default language).</summary>
    public bool AddArray(Xml xml, string arrType, string propName, StringArray values)
    {
        var kind = (arrType ?? "").Trim().ToLowerInvariant() switch { "bag" => "Bag", "seq" => "Seq", "alt" => "Alt", _ => null };
        if (kind == null) return Fail("unknown array type " + arrType + " (bag, seq or alt)");
        var list = new XElement(Rdf + kind, (values?.Items ?? new List<string>()).Select((v, i) =>
            new XElement(Rdf + "li", kind == "Alt" && i == 0 ? new XAttribute(XNamespace.Xml + "lang", "x-default") : null, v)));
        NewProp(Doc(xml), propName).Add(list);
        return true;
    }

    public StringArray GetArray(Xml iXml, string propName)
    {
        var e = Find(Doc(iXml), Name(iXml.Root, propName)) as XElement;
        var items = e?.Elements().FirstOrDefault(c => c.Name == Rdf + "Bag" || c.Name == Rdf + "Seq" || c.Name == Rdf + "Alt")?.Elements(Rdf + "li");
        if (items == null) return Fail<StringArray>("no array property " + propName);
        var r = new StringArray { ClassName = "StringArray" };
        r.Items.AddRange(items.Select(li => li.Value));
        return r;
    }

    // The holder of a struct's fields: the struct element itself, or its inner rdf:Description.
    static XElement Fields(XElement s) => s.Element(Rdf + "Description") ?? s;

    XElement Struct(Xml iXml, string structName) => Find(Doc(iXml), Name(iXml.Root, structName)) as XElement;

    public string GetStructValue(Xml iXml, string structName, string propName)
    {
        var s = Struct(iXml, structName);
        if (s == null) return Fail<string>("no struct " + structName);
        var name = Name(iXml.Root, propName);
        var f = Fields(s);
        var o = (XObject)f.Attribute(name) ?? f.Element(name);
        return o == null ? Fail<string>("no field " + propName + " in " + structName) : Value(o);
    }

    public StringArray GetStructPropNames(Xml iXml, string structName)
    {
        var s = Struct(iXml, structName);
        if (s == null) return Fail<StringArray>("no struct " + structName);
        var f = Fields(s);
        var r = new StringArray { ClassName = "StringArray" };
        foreach (var n in f.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace != Rdf).Select(a => a.Name)
                     .Concat(f.Elements().Select(e => e.Name)))
            r.Items.Add((f.GetPrefixOfNamespace(n.Namespace) ?? "") + ":" + n.LocalName);
        return r;
    }

    public bool AddStructProp(Xml iXml, string structName, string propName, string propValue)
    {
        var s = Struct(iXml, structName);
        if (s == null)
        {
            s = NewProp(Doc(iXml), structName);
            if (StructInnerDescrip) s.Add(new XElement(Rdf + "Description"));
            else s.SetAttributeValue(Rdf + "parseType", "Resource");
        }
        var f = Fields(s);
        var name = Name(iXml.Root, propName);
        f.Attribute(name)?.Remove();
        if (f.GetNamespaceOfPrefix(propName[..propName.IndexOf(':')]) == null)
            f.SetAttributeValue(XNamespace.Xmlns + propName[..propName.IndexOf(':')], name.NamespaceName);
        f.SetElementValue(name, propValue ?? "");
        return true;
    }

    public bool RemoveStructProp(Xml iXml, string structName, string propName)
    {
        var s = Struct(iXml, structName);
        var f = s == null ? null : Fields(s);
        var name = Name(iXml.Root, propName);
        var o = (XObject)f?.Attribute(name) ?? f?.Element(name);
        if (o == null) return Fail("no field " + propName + " in " + structName);
        if (o is XAttribute a) a.Remove(); else ((XElement)o).Remove();
        return true;
    }

    static XElement Doc(Xml x) => x?.Root ?? throw new ArgumentException("no XMP document was given");

    /// <summary>The loaded JPEG with each XMP packet in its own APP1 segment after APP0/Exif.</summary>
    public bool SaveToBuffer(ByteData outBytes)
    {
        if (head == null) return Fail("no file is loaded (LoadAppFile or LoadFromBuffer first)");
        var o = new MemoryStream();
        o.Write(head);
        foreach (var x in embedded)
        {
            var packet = Encoding.UTF8.GetBytes("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n"
                + x.Root.ToString(SaveOptions.DisableFormatting) + "\n<?xpacket end=\"w\"?>");
            int len = 2 + XmpHeader.Length + packet.Length;
            if (len > 0xFFFF) return Fail("the XMP packet (" + packet.Length + " bytes) is too large for one APP1 segment");
            o.Write(new byte[] { 0xFF, 0xE1, (byte)(len >> 8), (byte)len });
            o.Write(XmpHeader);
            o.Write(packet);
        }
        o.Write(tail);
        outBytes.Data = o.ToArray();
        return true;
    }

    public bool SaveAppFile(string filename)
    {
        var b = new ByteData();
        if (!SaveToBuffer(b)) return false;
        File.WriteAllBytes(filename, b.Data);
        return true;
    }
}
