// Stand-in for the native library cyviLin-9_5_0: MessageSet, a set of IMAP sequence numbers or UIDs
// kept in ascending order, read and written in IMAP's compact form ("1:5,9").
namespace Native.Classes;

public partial class MessageSet : NObj
{
    public readonly SortedSet<uint> Ids = new();

    public bool HasUids { get; set; }
    public int Count => Ids.Count;

    public int GetId(int index) => index >= 0 && index < Ids.Count ? (int)Ids.ElementAt(index) : -1;
    public bool ContainsId(int id) => id > 0 && Ids.Contains((uint)id);
    public void InsertId(int id) { if (id > 0) Ids.Add((uint)id); }
    public void RemoveId(int id) { if (id > 0) Ids.Remove((uint)id); }
    public void Clear() => Ids.Clear();

    public bool FromCompactString(string str)
    {
        var ids = new List<uint>();
        foreach (var part in (str ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var r = part.Split(':');
            if (r.Length > 2 || !uint.TryParse(r[0], out var a) || a == 0 || !uint.TryParse(r[^1], out var b) || b == 0)
                return Fail("not a compact message set: " + str);
            for (uint i = Math.Min(a, b); i <= Math.Max(a, b); i++) ids.Add(i);
        }
        Ids.Clear();
        Ids.UnionWith(ids);
        return true;
    }

    public string ToCommaSeparatedStr() => string.Join(",", Ids);

    public string ToCompactString()
    {
        var parts = new List<string>();
        uint? start = null, prev = null;
        foreach (var id in Ids.Append(0u))
        {
            if (prev != null && id == prev + 1) { prev = id; continue; }
            if (start != null) parts.Add(start == prev ? start.ToString() : start + ":" + prev);
            start = prev = id;
        }
        return string.Join(",", parts);
    }
}
