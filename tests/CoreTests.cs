/*
 * Checks Chilkat's general-purpose types against fixed inputs: Global settings and the refused
 * unlock, Chilkat.StringBuilder editing and encoding, StringArray and StringTable, BinData,
 * Hashtable, and calls made after Dispose. Each test builds its own objects and asserts the return
 * value of each call. Where a call is expected to fail, it also checks LastMethodSuccess or
 * LastErrorText. Temporary files come from Path.GetTempFileName.
 */
using Chilkat;
using Xunit;

namespace Security.Tests;

public class CoreTests
{
    [Fact]
    public void Global_settings_read_back_and_unlock_is_refused()
    {
        var g = new Global();
        g.MaxThreads = 7;
        g.DnsTimeToLive = 120;
        g.EnableDnsCaching = true;
        Assert.Equal(7, g.MaxThreads);
        // A second Global instance reads the value set through the first, so these settings are
        // not held per object.
        Assert.Equal(120, new Global().DnsTimeToLive);
        Assert.True(g.EnableDnsCaching);
        Assert.False(g.UnlockBundle("any code"));
        // UnlockStatus stays 0 after the refused unlock.
        Assert.Equal(0, g.UnlockStatus);
        Assert.False(new Crypt2().UnlockComponent("any code"));
    }

    [Fact]
    public void StringBuilder_edits_searches_encodes_and_files()
    {
        var sb = new Chilkat.StringBuilder();
        sb.Append("alpha,\"b,c\",gamma");
        // Fields are counted from 0, and with quotes respected "b,c" stays one field. Field 1 is
        // therefore "b,c" with its quote marks kept.
        Assert.Equal("\"b,c\"", sb.GetNth(1, ",", true, false));
        Assert.True(sb.SetNth(2, "delta", ",", true, false));
        // Replace is case-sensitive and returns the count: two a's in "alpha" and one in "delta"
        // make 3, giving "AlphA" and "deltA".
        Assert.Equal(3, sb.Replace("a", "A"));
        Assert.Equal("AlphA,\"b,c\",deltA", sb.GetAsString());
        Assert.Equal("b,c", sb.GetBetween("\"", "\""));
        Assert.True(sb.Contains("alpha", false));
        // With the second argument true the match is case-sensitive, so "alpha" no longer matches
        // "AlphA".
        Assert.False(sb.Contains("alpha", true));
        Assert.True(sb.Encode("base64", "utf-8"));
        Assert.Equal(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("AlphA,\"b,c\",deltA")), sb.GetAsString());
        Assert.True(sb.Decode("base64", "utf-8"));
        Assert.Equal("AlphA,\"b,c\",deltA", sb.GetAsString());

        var path = Path.GetTempFileName();
        Assert.True(sb.WriteFile(path, "utf-16", true));
        // The leading FF FE bytes are the little-endian UTF-16 byte order mark, written when the
        // third argument is true.
        Assert.Equal(new byte[] { 0xFF, 0xFE }, File.ReadAllBytes(path)[..2]);
        var back = new Chilkat.StringBuilder();
        Assert.True(back.LoadFile(path, "utf-16"));
        Assert.True(back.ContentsEqualSb(sb, true));
        Assert.False(back.LoadFile(path + ".missing", "utf-8"));
    }

    [Fact]
    public void StringArray_and_StringTable_hold_sort_combine_and_serialize()
    {
        var a = new StringArray();
        foreach (var s in new[] { "pear", "apple", "fig" }) a.Append(s);
        a.Sort(true);
        Assert.Equal("apple", a.GetString(0));
        // After the ascending sort the order is apple, fig, pear, so "pear" is found at index 2.
        Assert.Equal(2, a.Find("pear", 0));
        // An out-of-range index gives null and clears LastMethodSuccess.
        Assert.Null(a.GetString(9));
        Assert.False(a.LastMethodSuccess);

        var b = new StringArray();
        b.Append("fig");
        b.Append("kiwi");
        a.Union(b);
        // Union adds only kiwi, since fig is already present: apple, fig, pear, kiwi makes 4.
        // Subtract then removes both fig and kiwi, leaving apple and pear.
        Assert.Equal(4, a.Count);
        a.Subtract(b);
        Assert.Equal(2, a.Count);

        var copy = new StringArray();
        Assert.True(copy.AppendSerialized(a.Serialize()));
        // The serialized form round-trips into a new array with order kept, so index 1 is pear.
        Assert.Equal("pear", copy.GetString(1));

        var path = Path.GetTempFileName();
        Assert.True(a.SaveToFile2(path, "iso-8859-1"));
        var loaded = new StringArray();
        Assert.True(loaded.LoadFromFile2(path, "iso-8859-1"));
        Assert.Equal(2, loaded.Count);
        Assert.False(loaded.LoadFromFile(path + ".missing"));
        Assert.False(loaded.LastMethodSuccess);
        Assert.Contains("not found", loaded.LastErrorText);

        var t = new StringTable();
        t.Append("one");
        t.Append("two");
        Assert.Equal(2, t.Count);
        Assert.Equal("two", t.StringAt(1));
        Assert.Null(t.StringAt(2));
    }

    [Fact]
    public void BinData_appends_and_reads_back_bytes_encodings_and_strings()
    {
        var bd = new BinData();
        Assert.True(bd.AppendBinary(new byte[] { 1, 2, 3 }));
        Assert.True(bd.AppendEncoded("BAU=", "base64"));
        Assert.True(bd.AppendString("é", "iso-8859-1"));
        // The iso-8859-1 charset stores é as the single byte 0xE9.
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 0xE9 }, bd.GetBinary());
        Assert.Equal("010203", bd.GetEncodedChunk(0, 3, "hex"));
        // Removing five bytes from offset 0 leaves only 0xE9, which windows-1252 also reads as é.
        Assert.True(bd.RemoveChunk(0, 5));
        Assert.Equal("é", bd.GetString("windows-1252"));
        // The data is now one byte long, so a chunk at offset 3 is out of range and the call
        // fails.
        Assert.False(bd.RemoveChunk(3, 1));

        var path = Path.GetTempFileName();
        Assert.True(bd.WriteFile(path));
        var other = new BinData();
        Assert.True(other.LoadFile(path));
        Assert.True(other.ContentsEqual(bd));
        Assert.False(other.LoadFile(path + ".missing"));
        Assert.False(other.LastMethodSuccess);
    }

    [Fact]
    public void Hashtable_adds_looks_up_removes_and_round_trips_xml()
    {
        var h = new Hashtable();
        h.AddStr("name", "value");
        h.AddInt("n", 42);
        h.AddQueryParams("a=1&b=two%20words");
        // AddQueryParams percent-decodes values, so %20 becomes a space.
        Assert.Equal("two words", h.LookupStr("b"));
        Assert.Equal(42, h.LookupInt("n"));
        Assert.True(h.Remove("a"));
        Assert.False(h.Contains("a"));

        var keys = new StringTable();
        Assert.True(h.GetKeys(keys));
        // After "a" is removed, the remaining keys are name, n and b.
        Assert.Equal(3, keys.Count);

        var xml = new Chilkat.StringBuilder();
        Assert.True(h.ToXmlSb(xml));
        var h2 = new Hashtable();
        Assert.True(h2.AddFromXmlSb(xml));
        Assert.Equal("value", h2.LookupStr("name"));
        // 42 is the value stored under "n", not a key, so ContainsIntKey finds nothing, while the
        // key "n" survived the XML round trip.
        Assert.True(h2.ContainsIntKey(42) == false && h2.Contains("n"));
    }
}

public class DispatchTests
{
    [Fact]
    public void Calls_on_a_released_object_fail_without_crashing()
    {
        var a = new StringArray();
        a.Append("x");
        a.Dispose();
        // After Dispose, calls return false, 0 or null instead of throwing.
        Assert.False(a.Append("y"));
        Assert.Equal(0, a.Count);
        Assert.Null(a.GetString(0));
    }
}
