/*
 * Builds a nested ASN.1 tree with Chilkat's Asn class and writes the same structure with .NET's
 * AsnWriter, so the two DER outputs can be compared byte for byte. It then parses that DER back,
 * walks the items, round-trips the tree through XML and deletes one item. The two builders must
 * stay in step item by item, or the first comparison fails.
 */
using System.Formats.Asn1;
using Chilkat;
using Xunit;

namespace Security.Tests;

public class AsnTests
{
    [Fact]
    public void Builds_encodes_parses_and_converts_a_tree()
    {
        var root = new Asn();
        var seq = root.AppendSequenceR();
        Assert.True(seq.AppendOid("1.2.840.113549.1.1.1"));
        Assert.True(seq.AppendInt(300));
        Assert.True(seq.AppendBigInt("00FF01", "hex"));
        Assert.True(seq.AppendString("utf8", "héllo"));
        Assert.True(seq.AppendOctets("AQID", "base64"));
        Assert.True(seq.AppendTime("utc", "2024-05-06T07:08:09Z"));
        Assert.True(seq.AppendContextPrimitive(0, "FF", "hex"));

        // root encodes as a sequence that holds seq, so the writer pushes two sequences to match.
        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        using (w.PushSequence())
        {
            w.WriteObjectIdentifier("1.2.840.113549.1.1.1");
            w.WriteInteger(300);
            // The writer adds a leading zero byte because 0xFF has its high bit set, giving the
            // same 00 FF 01 that AppendBigInt was given.
            w.WriteIntegerUnsigned(new byte[] { 0xFF, 0x01 });
            w.WriteCharacterString(UniversalTagNumber.UTF8String, "héllo");
            w.WriteOctetString(new byte[] { 1, 2, 3 });
            w.WriteUtcTime(new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero));
            w.WriteOctetString(new byte[] { 0xFF }, new Asn1Tag(TagClass.ContextSpecific, 0));
        }
        var der = w.Encode();
        Assert.Equal(der, root.GetBinaryDer());

        // Parse it back and walk the tree.
        var back = new Asn();
        Assert.True(back.LoadEncoded(Convert.ToBase64String(der), "base64"));
        Assert.Equal("sequence", back.Tag);
        var inner = back.GetSubItem(0);
        Assert.Equal(7, inner.NumSubItems);
        Assert.Equal("1.2.840.113549.1.1.1", inner.GetSubItem(0).ContentStr);
        Assert.Equal(300, inner.GetSubItem(1).IntValue);
        Assert.Equal("héllo", inner.GetSubItem(3).ContentStr);
        Assert.Equal("010203", inner.GetSubItem(4).GetEncodedContent("hex"));
        Assert.Equal("contextSpecific", inner.GetLastSubItem().Tag);
        Assert.Equal(0, inner.GetLastSubItem().TagValue);

        // XML and back gives the same DER; a deleted item is gone from the encoding.
        var fromXml = new Asn();
        Assert.True(fromXml.LoadAsnXml(back.AsnToXml()));
        Assert.Equal(Convert.ToHexString(der), fromXml.GetEncodedDer("hex"));
        Assert.True(inner.DeleteSubItem(4));
        // The removed octet string took 5 bytes: tag, length and three content bytes. The inner
        // content was 51 bytes, so both enclosing lengths stay single-byte and nothing else
        // shrinks.
        Assert.Equal(der.Length - 5, back.GetBinaryDer().Length);

        Assert.False(new Asn().LoadEncoded("3005020101", "hex"));
        Assert.Null(inner.GetSubItem(9));
        Assert.False(inner.GetSubItem(0).AppendInt(1));
    }
}
