// Stand-in for the native library cyviLin-9_5_0: Csv, a grid of cells loaded from or saved to CSV
// text (RFC 4180 quoting, any one-character delimiter, optional header row).
using System.Text;

namespace Native.Classes;

public partial class Csv : NObj
{
    readonly List<string> names = new();
    readonly List<List<string>> rows = new();

    public string Delimiter { get; set; } = ",";
    public bool HasColumnNames { get; set; }
    public bool Crlf { get; set; } = true;
    public bool AutoTrim { get; set; }
    public bool EscapeBackslash { get; set; }
    public int NumRows => rows.Count;
    public int NumColumns => HasColumnNames ? names.Count : rows.Count > 0 ? rows.Max(r => r.Count) : 0;

    char Delim => string.IsNullOrEmpty(Delimiter) ? ',' : Delimiter[0];

    // ---- load ----

    public bool LoadFile(string path) => LoadFile2(path, "utf-8");
    public bool LoadFile2(string filename, string charset)
    {
        if (!File.Exists(filename)) return Fail("cannot open " + filename);
        var bytes = File.ReadAllBytes(filename);
        var enc = Codec.Charset(charset);
        var bom = Codec.Bom(charset);
        int skip = bom.Length > 0 && bytes.AsSpan().StartsWith(bom) ? bom.Length : 0;
        return LoadFromString(enc.GetString(bytes, skip, bytes.Length - skip));
    }

    public bool LoadFromString(string csvData)
    {
        var parsed = new List<List<string>>();
        var row = new List<string>();
        var cell = new System.Text.StringBuilder();
        string s = csvData ?? "";
        bool quoted = false, wasQuoted = false;
        char d = Delim;
        void EndCell() { var c = cell.ToString(); row.Add(AutoTrim && !wasQuoted ? c.Trim() : c); cell.Clear(); wasQuoted = false; }
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (quoted)
            {
                if (c == '"' && i + 1 < s.Length && s[i + 1] == '"') { cell.Append('"'); i++; }
                else if (c == '"') quoted = false;
                else if (c == '\\' && EscapeBackslash && i + 1 < s.Length) cell.Append(s[++i]);
                else cell.Append(c);
            }
            else if (c == '"' && cell.ToString().Trim().Length == 0) { quoted = wasQuoted = true; cell.Clear(); }
            else if (c == d) EndCell();
            else if (c == '\r' || c == '\n')
            {
                if (c == '\r' && i + 1 < s.Length && s[i + 1] == '\n') i++;
                EndCell();
                if (!(row.Count == 1 && row[0].Length == 0)) parsed.Add(row);
                row = new List<string>();
            }
            else cell.Append(c);
        }
        if (quoted) return Fail("a quoted field is not closed");
        if (cell.Length > 0 || row.Count > 0) { EndCell(); parsed.Add(row); }
        names.Clear();
        rows.Clear();
        if (HasColumnNames && parsed.Count > 0) { names.AddRange(parsed[0]); parsed.RemoveAt(0); }
        rows.AddRange(parsed);
        return true;
    }

    // ---- read ----

    public string GetCell(int row, int col) =>
        row >= 0 && row < rows.Count && col >= 0 && col < rows[row].Count ? rows[row][col]
            : Fail<string>("cell (" + row + "," + col + ") is out of range");
    public string GetCellByName(int rowIndex, string columnName) { int c = GetIndex(columnName); return c < 0 ? Fail<string>("no column named " + columnName) : GetCell(rowIndex, c); }
    public string GetColumnName(int index) => index >= 0 && index < names.Count ? names[index] : Fail<string>("column " + index + " is out of range");
    public int GetIndex(string columnName) => names.FindIndex(n => string.Equals(n, columnName, StringComparison.OrdinalIgnoreCase));
    public int GetNumCols(int row) => row >= 0 && row < rows.Count ? rows[row].Count : -1;

    public bool RowMatches(int rowIndex, string matchPattern, bool caseSensitive)
    {
        if (rowIndex < 0 || rowIndex >= rows.Count) return Fail("row " + rowIndex + " is out of range");
        var re = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(matchPattern ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$",
            caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        return rows[rowIndex].Any(re.IsMatch);
    }

    // ---- write ----

    static void Grow(List<string> l, int n) { while (l.Count < n) l.Add(""); }

    public bool SetColumnName(int index, string columnName)
    {
        if (index < 0) return Fail("column index " + index + " is negative");
        Grow(names, index + 1);
        names[index] = columnName ?? "";
        HasColumnNames = true;
        return true;
    }

    public bool SetCell(int row, int col, string content)
    {
        if (row < 0 || col < 0) return Fail("cell (" + row + "," + col + ") is out of range");
        while (rows.Count <= row) rows.Add(new List<string>());
        Grow(rows[row], col + 1);
        rows[row][col] = content ?? "";
        return true;
    }
    public bool SetCellByName(int rowIndex, string columnName, string contentStr) { int c = GetIndex(columnName); return c < 0 ? Fail("no column named " + columnName) : SetCell(rowIndex, c, contentStr); }

    string Field(string v)
    {
        bool quote = v.IndexOfAny(new[] { Delim, '"', '\r', '\n' }) >= 0 || (v.Length > 0 && (v[0] == ' ' || v[^1] == ' '));
        return quote ? "\"" + v.Replace("\"", "\"\"") + "\"" : v;
    }

    public string SaveToString()
    {
        var sb = new System.Text.StringBuilder();
        string nl = Crlf ? "\r\n" : "\n";
        if (HasColumnNames && names.Count > 0) sb.Append(string.Join(Delim, names.Select(Field))).Append(nl);
        foreach (var r in rows) sb.Append(string.Join(Delim, r.Select(Field))).Append(nl);
        return sb.ToString();
    }
    public bool SaveFile(string path) => SaveFile2(path, "utf-8");
    public bool SaveFile2(string filename, string charset) { File.WriteAllBytes(filename, Codec.Charset(charset).GetBytes(SaveToString())); return true; }

    // ---- edit ----

    public bool DeleteRow(int index) { if (index < 0 || index >= rows.Count) return Fail("row " + index + " is out of range"); rows.RemoveAt(index); return true; }
    public bool DeleteColumn(int index)
    {
        if (index < 0 || index >= NumColumns) return Fail("column " + index + " is out of range");
        if (index < names.Count) names.RemoveAt(index);
        foreach (var r in rows) if (index < r.Count) r.RemoveAt(index);
        return true;
    }
    public bool DeleteColumnByName(string columnName) { int c = GetIndex(columnName); return c < 0 ? Fail("no column named " + columnName) : DeleteColumn(c); }

    public bool SortByColumn(string columnName, bool ascending, bool caseSensitive)
    {
        int c = GetIndex(columnName);
        if (c < 0) return Fail("no column named " + columnName);
        var cmp = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
        var sorted = (ascending ? rows.OrderBy(r => c < r.Count ? r[c] : "", cmp) : rows.OrderByDescending(r => c < r.Count ? r[c] : "", cmp)).ToList();
        rows.Clear();
        rows.AddRange(sorted);
        return true;
    }
}
