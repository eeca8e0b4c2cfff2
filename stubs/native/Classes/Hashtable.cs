// Stand-in for the native library cyviLin-9_5_0: Hashtable, a string-keyed map of strings and
// ints, to and from XML and query strings.
using System.Xml.Linq;

namespace Native.Classes;

public partial class Hashtable : NObj
{
    public readonly Dictionary<string, string> Map = new();

    public bool AddStr(string key, string value) { Map[key ?? ""] = value ?? ""; return true; }
    public bool AddInt(string key, int value) => AddStr(key, value.ToString());

    public bool AddQueryParams(string queryParams)
    {
        foreach (var pair in (queryParams ?? "").TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string k = eq < 0 ? pair : pair[..eq], v = eq < 0 ? "" : pair[(eq + 1)..];
            AddStr(Uri.UnescapeDataString(k.Replace('+', ' ')), Uri.UnescapeDataString(v.Replace('+', ' ')));
        }
        return true;
    }

    public void Clear() => Map.Clear();
    public bool ClearWithNewCapacity(int capacity) { Map.Clear(); Map.EnsureCapacity(capacity); return true; }
    public bool Contains(string key) => Map.ContainsKey(key ?? "");
    public bool ContainsIntKey(int key) => Map.ContainsKey(key.ToString());
    public string LookupStr(string key) => Map.TryGetValue(key ?? "", out var v) ? v : Fail<string>("no such key: " + key);
    public int LookupInt(string key) => Map.TryGetValue(key ?? "", out var v) && int.TryParse(v, out var n) ? n : 0;
    public bool Remove(string key) => Map.Remove(key ?? "") || Fail("no such key: " + key);

    public bool GetKeys(StringTable strTable)
    {
        strTable.Items.AddRange(Map.Keys);
        return true;
    }

    /// <summary>&lt;hashtable&gt;&lt;e&gt;&lt;k&gt;key&lt;/k&gt;&lt;v&gt;value&lt;/v&gt;&lt;/e&gt;...&lt;/hashtable&gt;</summary>
    public bool ToXmlSb(StringBuilder sbXml)
    {
        var x = new XElement("hashtable", Map.Select(kv => new XElement("e", new XElement("k", kv.Key), new XElement("v", kv.Value))));
        sbXml.Text.Append(x.ToString(SaveOptions.DisableFormatting));
        return true;
    }

    public bool AddFromXmlSb(StringBuilder sbXml)
    {
        var x = XElement.Parse(sbXml.Text.ToString());
        foreach (var e in x.Elements("e")) AddStr((string)e.Element("k"), (string)e.Element("v"));
        return true;
    }
}
