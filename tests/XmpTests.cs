using System.Text;
using System.Xml.Linq;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class XmpTests
{
    const string Header = "http://ns.adobe.com/xap/1.0/\0";
    static readonly XNamespace Rdf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
    static readonly byte[] ImageData = { 0xFF, 0xDA, 0, 8, 1, 1, 0, 0, 63, 0, 0x12, 0x34, 0xFF, 0x00, 0x56, 0xFF, 0xD9 };

    const string Packet = """
        <?xpacket begin="﻿" id="W5M0MpCehiHzreSzNTczkc9d"?>
        <x:xmpmeta xmlns:x="adobe:ns:meta/">
         <rdf:RDF xmlns:rdf="http://www.w3.org/1999/02/22-rdf-syntax-ns#">
          <rdf:Description rdf:about="" xmlns:xmp="http://ns.adobe.com/xap/1.0/" xmp:CreatorTool="TestCam 1.0"
              xmlns:dc="http://purl.org/dc/elements/1.1/" xmlns:xmpMM="http://ns.adobe.com/xap/1.0/mm/"
              xmlns:stRef="http://ns.adobe.com/xap/1.0/sType/ResourceRef#">
           <dc:subject><rdf:Bag><rdf:li>alpha</rdf:li><rdf:li>beta</rdf:li></rdf:Bag></dc:subject>
           <xmpMM:DerivedFrom rdf:parseType="Resource"><stRef:documentID>doc-42</stRef:documentID></xmpMM:DerivedFrom>
          </rdf:Description>
         </rdf:RDF>
        </x:xmpmeta>
        <?xpacket end="w"?>
        """;

    // A tiny JPEG: SOI, APP0 (JFIF), the XMP packet in APP1 when given, a comment, then scan data and EOI.
    static string Jpeg(string packet)
    {
        var o = new MemoryStream();
        o.Write(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0, 16, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, 0, 0, 1, 0, 1, 0, 0 });
        if (packet != null) Segment(o, 0xE1, Encoding.UTF8.GetBytes(Header + packet));
        Segment(o, 0xFE, Encoding.ASCII.GetBytes("tiny"));
        o.Write(ImageData);
        var path = Path.GetTempFileName() + ".jpg";
        File.WriteAllBytes(path, o.ToArray());
        return path;
    }

    static void Segment(System.IO.Stream o, byte marker, byte[] payload)
    {
        int len = payload.Length + 2;
        o.Write(new byte[] { 0xFF, marker, (byte)(len >> 8), (byte)len });
        o.Write(payload);
    }

    // The XMP packets of a JPEG file, read independently of the library.
    static List<XDocument> Packets(string path)
    {
        var d = File.ReadAllBytes(path);
        var r = new List<XDocument>();
        for (int i = 2; d[i + 1] != 0xDA; i += 2 + (d[i + 2] << 8 | d[i + 3]))
        {
            int len = d[i + 2] << 8 | d[i + 3];
            var text = Encoding.UTF8.GetString(d, i + 4, len - 2);
            if (d[i + 1] == 0xE1 && text.StartsWith(Header)) r.Add(XDocument.Parse(text[Header.Length..]));
        }
        return r;
    }

    [Fact]
    public void Xmp_properties_read_from_a_jpeg_and_written_back_are_read_after_a_reload()
    {
        var src = Jpeg(Packet);
        var xmp = new Xmp();
        Assert.True(xmp.LoadAppFile(src), xmp.LastErrorText);
        Assert.Equal(1, xmp.NumEmbedded);
        var x = xmp.GetEmbedded(0);
        Assert.Equal("TestCam 1.0", xmp.GetSimpleStr(x, "xmp:CreatorTool"));
        var subject = xmp.GetArray(x, "dc:subject");
        Assert.Equal(new[] { "alpha", "beta" }, new[] { subject.GetString(0), subject.GetString(1) });
        Assert.Equal("doc-42", xmp.GetStructValue(x, "xmpMM:DerivedFrom", "stRef:documentID"));

        Assert.True(xmp.AddSimpleStr(x, "xmp:CreatorTool", "Editor 2"));
        var n = xmp.NewXmp();
        Assert.True(xmp.AddSimpleStr(n, "dc:format", "image/jpeg"));
        var creators = new StringArray();
        creators.Append("Ann");
        creators.Append("Bo");
        Assert.True(xmp.AddArray(n, "seq", "dc:creator", creators));
        Assert.True(xmp.AddStructProp(n, "xmpMM:DerivedFrom", "stRef:instanceID", "inst-1"));
        Assert.True(xmp.Append(n));
        Assert.Contains(">alpha<", xmp.GetProperty(x, "dc:subject").GetXml());
        var dst = Path.GetTempFileName() + ".jpg";
        Assert.True(xmp.SaveAppFile(dst), xmp.LastErrorText);

        var back = new Xmp();
        Assert.True(back.LoadAppFile(dst));
        Assert.Equal(2, back.NumEmbedded);
        Assert.Equal("Editor 2", back.GetSimpleStr(back.GetEmbedded(0), "xmp:CreatorTool"));
        Assert.Equal("image/jpeg", back.GetSimpleStr(back.GetEmbedded(1), "dc:format"));
        Assert.Equal("Bo", back.GetArray(back.GetEmbedded(1), "dc:creator").GetString(1));
        Assert.Equal("inst-1", back.GetStructValue(back.GetEmbedded(1), "xmpMM:DerivedFrom", "stRef:instanceID"));
        Assert.Equal("stRef:instanceID", back.GetStructPropNames(back.GetEmbedded(1), "xmpMM:DerivedFrom").GetString(0));

        // Read by hand: the packets sit in APP1 segments, the image data is unchanged.
        var packets = Packets(dst);
        Assert.Equal(2, packets.Count);
        Assert.Equal(new[] { "Ann", "Bo" }, packets[1].Descendants(Rdf + "Seq").Single().Elements(Rdf + "li").Select(e => e.Value));
        Assert.Equal(ImageData, File.ReadAllBytes(dst)[^ImageData.Length..]);
    }

    [Fact]
    public void Jpeg_without_xmp_missing_properties_and_other_files()
    {
        var plain = Jpeg(null);
        var xmp = new Xmp();
        Assert.True(xmp.LoadAppFile(plain), xmp.LastErrorText);
        Assert.Equal(0, xmp.NumEmbedded);
        Assert.Null(xmp.GetEmbedded(0));
        Assert.False(xmp.LastMethodSuccess);

        var n = xmp.NewXmp();
        Assert.Null(xmp.GetSimpleStr(n, "dc:title"));
        Assert.False(xmp.LastMethodSuccess);
        Assert.Null(xmp.GetArray(n, "dc:subject"));
        Assert.False(xmp.AddSimpleStr(n, "nosuch:prop", "v"));
        Assert.Contains("AddNsMapping", xmp.LastErrorText);
        xmp.AddNsMapping("my", "urn:example:my");
        Assert.True(xmp.AddSimpleStr(n, "my:prop", "v"));
        Assert.True(xmp.Append(n));
        Assert.True(xmp.SaveAppFile(plain));
        Assert.Equal("urn:example:my", Packets(plain).Single().Descendants(XName.Get("prop", "urn:example:my")).Single().Name.NamespaceName);

        var text = Path.GetTempFileName();
        File.WriteAllText(text, "not an image");
        Assert.False(xmp.LoadAppFile(text));
        Assert.Contains("not a JPEG", xmp.LastErrorText);
        Assert.False(xmp.LoadAppFile(text + ".missing"));
    }
}
