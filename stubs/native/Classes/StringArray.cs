// Stand-in for the native library cyviLin-9_5_0: StringArray, an ordered list of strings with
// search, sort, set operations, files and serialization.
using System.Text;
using System.Text.RegularExpressions;

namespace Native.Classes;

public partial class StringArray : NObj
{
    public readonly List<string> Items = new();

    public bool Crlf { get; set; }
    public bool Trim { get; set; }
    public bool Unique { get; set; }
    public int Count => Items.Count;
    public int Length => Items.Sum(s => s.Length);

    public bool Append(string str)
    {
        str ??= "";
        if (Trim) str = str.Trim();
        if (Unique && Items.Contains(str)) return true;
        Items.Add(str);
        return true;
    }

    public void Prepend(string str) => InsertAt(0, str);

    public void InsertAt(int index, string str)
    {
        if (Trim) str = str?.Trim();
        Items.Insert(Math.Clamp(index, 0, Items.Count), str ?? "");
    }

    public void Clear() => Items.Clear();
    public bool Contains(string str) => Items.Contains(str);
    public int Find(string findStr, int startIndex) => startIndex < 0 || startIndex >= Items.Count ? -1 : Items.IndexOf(findStr, startIndex);

    public int FindFirstMatch(string matchPattern, int startIndex)
    {
        var re = new Regex("^" + Regex.Escape(matchPattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
        for (int i = Math.Max(0, startIndex); i < Items.Count; i++) if (re.IsMatch(Items[i])) return i;
        return -1;
    }

    public string GetString(int index) => InRange(index) ? Items[index] : Fail<string>("index " + index + " is out of range (Count is " + Items.Count + ")");
    public int GetStringLen(int index) => InRange(index) ? Items[index].Length : 0;
    public string LastString() => Items.Count > 0 ? Items[^1] : Fail<string>("the array is empty");

    public string Pop()
    {
        if (Items.Count == 0) return Fail<string>("the array is empty");
        var s = Items[^1];
        Items.RemoveAt(Items.Count - 1);
        return s;
    }

    public void Remove(string str) => Items.RemoveAll(s => s == str);

    public bool RemoveAt(int index)
    {
        if (!InRange(index)) return Fail("index " + index + " is out of range");
        Items.RemoveAt(index);
        return true;
    }

    public void ReplaceAt(int index, string str)
    {
        if (InRange(index)) Items[index] = str ?? "";
    }

    public void Sort(bool ascending)
    {
        Items.Sort(StringComparer.Ordinal);
        if (!ascending) Items.Reverse();
    }

    public void SplitAndAppend(string str, string boundary)
    {
        foreach (var s in (str ?? "").Split(boundary, StringSplitOptions.None)) Append(s);
    }

    public void Union(StringArray other)
    {
        foreach (var s in other.Items) if (!Items.Contains(s)) Items.Add(s);
    }

    public void Subtract(StringArray other) => Items.RemoveAll(other.Items.Contains);

    public void LoadFromText(string str)
    {
        foreach (var line in (str ?? "").Replace("\r\n", "\n").Split('\n'))
            if (line.Length > 0) Append(line);
    }

    public bool LoadFromFile(string path) => LoadFromFile2(path, "utf-8");

    public bool LoadFromFile2(string path, string charset)
    {
        if (!File.Exists(path)) return Fail("file not found: " + path);
        LoadFromText(Codec.Charset(charset).GetString(StripBom(File.ReadAllBytes(path))));
        return true;
    }

    public string SaveToText() => string.Concat(Items.Select(s => s + (Crlf ? "\r\n" : "\n")));
    public bool SaveToFile(string path) => SaveToFile2(path, "utf-8");

    public bool SaveToFile2(string saveToPath, string charset)
    {
        File.WriteAllBytes(saveToPath, Codec.Charset(charset).GetBytes(SaveToText()));
        return true;
    }

    public bool SaveNthToFile(int index, string saveToPath)
    {
        if (!InRange(index)) return Fail("index " + index + " is out of range");
        File.WriteAllText(saveToPath, Items[index]);
        return true;
    }

    /// <summary>Each string base64-encoded (UTF-8), joined by commas.</summary>
    public string Serialize() => string.Join(",", Items.Select(s => Convert.ToBase64String(Encoding.UTF8.GetBytes(s))));

    public bool AppendSerialized(string encodedStr)
    {
        foreach (var part in (encodedStr ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
            Append(Encoding.UTF8.GetString(Convert.FromBase64String(part)));
        return true;
    }

    bool InRange(int i) => i >= 0 && i < Items.Count;

    internal static byte[] StripBom(byte[] b) =>
        b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? b[3..] : b;
}
