// Stand-in for the native library cyviLin-9_5_0: Asn, one node of an ASN.1 tree (a new Asn is an
// empty SEQUENCE). DER/BER is read with System.Formats.Asn1 and primitive values are written with
// its AsnWriter; the tree's tag-length-value framing and the XML form are done here.
using System.Formats.Asn1;
using System.Numerics;
using System.Text;
using System.Xml.Linq;

namespace Native.Classes;

public partial class Asn : NObj
{
    TagClass cls = TagClass.Universal;
    int num = 16;
    bool constructed = true;
    byte[] content = Array.Empty<byte>();
    readonly List<Asn> kids = new();

    static readonly Dictionary<int, string> Names = new()
    {
        [1] = "bool", [2] = "int", [3] = "bits", [4] = "octets", [5] = "null", [6] = "oid", [10] = "enum", [12] = "utf8",
        [16] = "sequence", [17] = "set", [18] = "numeric", [19] = "printable", [20] = "t61", [22] = "ia5",
        [23] = "utctime", [24] = "gentime", [26] = "visible", [30] = "bmp",
    };

    public string Tag => cls switch
    {
        TagClass.Universal => Names.GetValueOrDefault(num, "universal"),
        TagClass.ContextSpecific => "contextSpecific",
        TagClass.Application => "application",
        _ => "private",
    };

    public int TagValue => num;
    public bool Constructed => constructed;
    public int NumSubItems => kids.Count;

    bool Universal(params int[] n) => cls == TagClass.Universal && n.Contains(num);

    public int IntValue
    {
        get => Universal(2, 10) && content.Length > 0 ? (int)new BigInteger(content, false, true) : 0;
        set { if (Universal(2, 10)) content = new BigInteger(value).ToByteArray(false, true); }
    }

    public bool BoolValue
    {
        get => Universal(1) && content.Length > 0 && content[0] != 0;
        set { if (Universal(1)) content = new[] { value ? (byte)0xFF : (byte)0 }; }
    }

    static Encoding TextEncoding(int n) => n switch { 12 => new UTF8Encoding(false), 30 => Encoding.BigEndianUnicode, _ => Encoding.Latin1 };
    bool IsText => Universal(12, 18, 19, 20, 22, 23, 24, 26, 30);

    public string ContentStr
    {
        get
        {
            if (IsText) return TextEncoding(num).GetString(content);
            if (Universal(6)) return Read(r => r.ReadObjectIdentifier());
            if (Universal(2, 10)) return new BigInteger(content, false, true).ToString();
            return "";
        }
        set { if (IsText) content = TextEncoding(num).GetBytes(value ?? ""); }
    }

    T Read<T>(Func<AsnReader, T> f) => f(new AsnReader(Encode(), AsnEncodingRules.BER));

    // ---- parsing and encoding ----

    static Asn Parse(ReadOnlySpan<byte> der, out int used)
    {
        if (!AsnDecoder.TryReadEncodedValue(der, AsnEncodingRules.BER, out var tag, out int off, out int len, out used))
            throw new FormatException("not valid ASN.1 (BER/DER) data");
        var a = new Asn { cls = tag.TagClass, num = tag.TagValue, constructed = tag.IsConstructed };
        var body = der.Slice(off, len);
        if (!a.constructed) a.content = body.ToArray();
        else
            while (!body.IsEmpty)
            {
                a.kids.Add(Parse(body, out int n));
                body = body[n..];
            }
        return a;
    }

    void CopyFrom(Asn a)
    {
        cls = a.cls; num = a.num; constructed = a.constructed; content = a.content;
        kids.Clear();
        kids.AddRange(a.kids);
    }

    public byte[] Encode()
    {
        var body = constructed ? kids.SelectMany(k => k.Encode()).ToArray() : content;
        var o = new List<byte>();
        byte id = (byte)((cls switch { TagClass.Application => 0x40, TagClass.ContextSpecific => 0x80, TagClass.Private => 0xC0, _ => 0 }) | (constructed ? 0x20 : 0));
        if (num < 31) o.Add((byte)(id | num));
        else
        {
            o.Add((byte)(id | 0x1F));
            var b = new List<byte>();
            for (int v = num; v > 0; v >>= 7) b.Insert(0, (byte)((v & 0x7F) | (b.Count > 0 ? 0x80 : 0)));
            o.AddRange(b);
        }
        if (body.Length < 128) o.Add((byte)body.Length);
        else
        {
            var l = new BigInteger(body.Length).ToByteArray(true, true);
            o.Add((byte)(0x80 | l.Length));
            o.AddRange(l);
        }
        o.AddRange(body);
        return o.ToArray();
    }

    /// <summary>
    /// Data that is not valid BER/DER makes Parse throw a FormatException, which passes straight
    /// out of this method. Chilkat's LoadBinary reports bad input by returning false instead.
    /// </summary>
    public bool LoadBinary(byte[] derBytes) { CopyFrom(Parse(derBytes, out _)); return true; }
    public bool LoadBinaryFile(string path) => File.Exists(path) ? LoadBinary(File.ReadAllBytes(path)) : Fail("file not found: " + path);
    public bool LoadEncoded(string asnContent, string encoding) => LoadBinary(Codec.Decode(asnContent, encoding));
    public bool GetBinaryDer(ByteData outData) { outData.Data = Encode(); return true; }
    public string GetEncodedDer(string encoding) => Codec.Encode(Encode(), encoding);
    /// <summary>
    /// A path that can't be written makes File.WriteAllBytes throw here, where Chilkat's
    /// WriteBinaryDer returns false.
    /// </summary>
    public bool WriteBinaryDer(string path) { File.WriteAllBytes(path, Encode()); return true; }
    public string GetEncodedContent(string encoding) => Codec.Encode(constructed ? kids.SelectMany(k => k.Encode()).ToArray() : content, encoding);

    public bool SetEncodedContent(string encodedBytes, string encoding)
    {
        if (constructed) return Fail("a constructed node's content is its sub-items");
        content = Codec.Decode(encodedBytes, encoding);
        return true;
    }

    // ---- the tree ----

    public Asn GetSubItem(int index) => index >= 0 && index < kids.Count ? kids[index] : Fail<Asn>("no sub-item " + index);
    public Asn GetLastSubItem() => kids.Count > 0 ? kids[^1] : Fail<Asn>("there are no sub-items");

    public bool DeleteSubItem(int index)
    {
        if (index < 0 || index >= kids.Count) return Fail("no sub-item " + index);
        kids.RemoveAt(index);
        return true;
    }

    bool Add(Asn a)
    {
        if (!constructed) return Fail("a primitive node can't hold sub-items");
        kids.Add(a);
        return true;
    }

    bool AddWritten(Action<AsnWriter> write)
    {
        var w = new AsnWriter(AsnEncodingRules.DER);
        write(w);
        return Add(Parse(w.Encode(), out _));
    }

    public bool AppendSequence() => Add(new Asn());
    public bool AppendSet() => Add(new Asn { num = 17 });
    /// <summary>
    /// Chilkat's AppendSequence2 also moves the object's internal reference to the newly appended
    /// sequence, so later appends go into it. This stub only appends, and the object stays on the
    /// parent node.
    /// </summary>
    public bool AppendSequence2() => AppendSequence();
    /// <summary>
    /// The new SET is appended but this object keeps referring to the parent node. Chilkat's
    /// AppendSet2 moves to the new set.
    /// </summary>
    public bool AppendSet2() => AppendSet();
    public Asn AppendSequenceR() { var a = new Asn(); return Add(a) ? a : null; }
    public Asn AppendSetR() { var a = new Asn { num = 17 }; return Add(a) ? a : null; }
    public bool AppendContextConstructed(int tag) => Add(new Asn { cls = TagClass.ContextSpecific, num = tag });
    public bool AppendContextPrimitive(int tag, string encodedBytes, string encoding) =>
        Add(new Asn { cls = TagClass.ContextSpecific, num = tag, constructed = false, content = Codec.Decode(encodedBytes, encoding) });

    public bool AppendInt(int value) => AddWritten(w => w.WriteInteger(value));
    public bool AppendBigInt(string encodedBytes, string encoding) => AddWritten(w => w.WriteIntegerUnsigned(Codec.Decode(encodedBytes, encoding)));
    public bool AppendBool(bool value) => AddWritten(w => w.WriteBoolean(value));
    public bool AppendNull() => AddWritten(w => w.WriteNull());
    public bool AppendOid(string oid) => AddWritten(w => w.WriteObjectIdentifier(oid));
    public bool AppendOctets(string encodedBytes, string encoding) => AddWritten(w => w.WriteOctetString(Codec.Decode(encodedBytes, encoding)));
    public bool AppendBits(string encodedBytes, string encoding) => AddWritten(w => w.WriteBitString(Codec.Decode(encodedBytes, encoding)));

    static UniversalTagNumber StringTag(string type) => (type ?? "").ToLowerInvariant() switch
    {
        "utf8" or "utf8string" => UniversalTagNumber.UTF8String,
        "ia5" or "ia5string" => UniversalTagNumber.IA5String,
        "printable" or "printablestring" => UniversalTagNumber.PrintableString,
        "t61" or "teletex" or "t61string" => UniversalTagNumber.T61String,
        "visible" or "visiblestring" => UniversalTagNumber.VisibleString,
        "numeric" or "numericstring" => UniversalTagNumber.NumericString,
        "bmp" or "bmpstring" => UniversalTagNumber.BMPString,
        _ => throw new ArgumentException("unknown string type " + type),
    };

    /// <summary>
    /// An unknown strType makes StringTag throw ArgumentException, and a value with characters the
    /// chosen string type does not allow makes AsnWriter throw. Chilkat's AppendString returns
    /// false in these cases.
    /// </summary>
    public bool AppendString(string strType, string value) => AddWritten(w => w.WriteCharacterString(StringTag(strType), value ?? ""));

    public bool AppendTime(string timeFormat, string dateTimeStr)
    {
        var t = string.Equals(dateTimeStr?.Trim(), "now", StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(dateTimeStr)
            ? DateTimeOffset.UtcNow
            : DateTimeOffset.Parse(dateTimeStr, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
        t = new DateTimeOffset(t.UtcDateTime.AddTicks(-(t.UtcDateTime.Ticks % TimeSpan.TicksPerSecond)), TimeSpan.Zero);
        return (timeFormat ?? "").ToLowerInvariant() switch
        {
            "utc" or "utctime" => AddWritten(w => w.WriteUtcTime(t)),
            "generalized" or "gentime" or "generalizedtime" => AddWritten(w => w.WriteGeneralizedTime(t)),
            _ => Fail("unknown time format " + timeFormat),
        };
    }

    // ---- XML ----

    public string AsnToXml() => ToXml().ToString();

    XElement ToXml()
    {
        var e = new XElement(Tag);
        if (cls != TagClass.Universal || Tag == "universal") e.Add(new XAttribute("tag", num), new XAttribute("constructed", constructed ? 1 : 0));
        if (constructed) foreach (var k in kids) e.Add(k.ToXml());
        else if (IsText || Universal(6)) e.Value = ContentStr;
        else e.Value = Convert.ToHexString(content);
        return e;
    }

    /// <summary>
    /// Malformed XML, an unknown element name or a body that is not hex throws here. Chilkat's
    /// LoadAsnXml returns false instead.
    /// </summary>
    public bool LoadAsnXml(string xmlStr) { CopyFrom(FromXml(XElement.Parse(xmlStr))); return true; }

    static Asn FromXml(XElement e)
    {
        string name = e.Name.LocalName;
        var a = new Asn();
        if (name is "contextSpecific" or "application" or "private" or "universal")
        {
            a.cls = name switch { "contextSpecific" => TagClass.ContextSpecific, "application" => TagClass.Application, "private" => TagClass.Private, _ => TagClass.Universal };
            a.num = (int)e.Attribute("tag");
            a.constructed = (string)e.Attribute("constructed") == "1";
        }
        else
        {
            a.num = Names.FirstOrDefault(kv => kv.Value == name, new(-1, "")).Key;
            if (a.num < 0) throw new FormatException("unknown ASN.1 XML element " + name);
            a.constructed = a.num is 16 or 17;
        }
        if (a.constructed) foreach (var k in e.Elements()) a.kids.Add(FromXml(k));
        else if (a.Universal(6))
        {
            var w = new AsnWriter(AsnEncodingRules.DER);
            w.WriteObjectIdentifier(e.Value.Trim());
            a.content = Parse(w.Encode(), out _).content;
        }
        else if (a.IsText) a.ContentStr = e.Value;
        else a.content = Convert.FromHexString(e.Value.Trim());
        return a;
    }
}
