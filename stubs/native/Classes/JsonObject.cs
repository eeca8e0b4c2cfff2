// Stand-in for the native library cyviLin-9_5_0: JsonObject, a JSON object. A JsonObject handed out
// for a member shares the node, so edits through it show in the parent. Parsing and emitting go to
// System.Text.Json; paths ("a.b[2].c", with [i]/[j]/[k] taken from I/J/K) are walked here.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Native.Classes;

public partial class JsonObject : NObj
{
    public System.Text.Json.Nodes.JsonObject Obj = new();

    // Objects handed out by other members name their class in error texts too.
    public JsonObject() => ClassName = "JsonObject";

    public bool EmitCompact { get; set; } = true;
    public bool EmitCrLf { get; set; } = true;
    public string DelimiterChar { get; set; } = ".";
    public int I { get; set; }
    public int J { get; set; }
    public int K { get; set; }
    public int Size => Obj.Count;

    // ---- shared helpers (JsonArray uses them too) ----

    internal static string EmitNode(JsonNode node, bool compact, bool crlf)
    {
        using var ms = new MemoryStream();
        using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = !compact, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
        {
            if (node == null) w.WriteNullValue(); else node.WriteTo(w);
        }
        var s = System.Text.Encoding.UTF8.GetString(ms.ToArray());
        return compact ? s : (crlf ? s.Replace("\n", "\r\n") : s) + (crlf ? "\r\n" : "\n");
    }

    /// <summary>1 string, 2 number, 3 object, 4 array, 5 bool, 6 null; -1 when missing.</summary>
    internal static int TypeOf(JsonNode n, bool exists)
    {
        if (!exists) return -1;
        if (n == null) return 6;
        return n.GetValueKind() switch
        {
            JsonValueKind.String => 1, JsonValueKind.Number => 2, JsonValueKind.Object => 3,
            JsonValueKind.Array => 4, JsonValueKind.True or JsonValueKind.False => 5, _ => 6,
        };
    }

    internal static string Text(JsonNode n) => n == null ? null : n.GetValueKind() == JsonValueKind.String ? n.GetValue<string>() : EmitNode(n, true, false);

    internal static int ToInt(JsonNode n)
    {
        var s = Text(n);
        if (int.TryParse(s, out var i)) return i;
        return double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? (int)d : 0;
    }

    internal static bool ToBool(JsonNode n) => n != null && (n.GetValueKind() == JsonValueKind.True || Text(n) == "1" || string.Equals(Text(n), "true", StringComparison.OrdinalIgnoreCase));

    internal static JsonNode Number(string s) =>
        double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _)
            ? JsonNode.Parse(s.Trim()) : throw new FormatException("not a number: " + s);

    internal static T Parse<T>(string text) where T : JsonNode =>
        JsonNode.Parse(text ?? "", documentOptions: new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }) as T
            ?? throw new FormatException("the JSON text is not a " + (typeof(T) == typeof(System.Text.Json.Nodes.JsonObject) ? "JSON object" : "JSON array"));

    // ---- paths ----

    List<object> Segments(string path)
    {
        var segs = new List<object>();
        char d = string.IsNullOrEmpty(DelimiterChar) ? '.' : DelimiterChar[0];
        foreach (var part in (path ?? "").Split(d))
        {
            var p = part;
            int b = p.IndexOf('[');
            if (b != 0 || p.Length == 0) segs.Add(b < 0 ? p : p[..b]);
            while (b >= 0)
            {
                int e = p.IndexOf(']', b);
                if (e < 0) throw new FormatException("bad path " + path);
                var idx = p[(b + 1)..e].Trim().ToLowerInvariant();
                segs.Add(idx switch { "i" => I, "j" => J, "k" => K, _ => int.Parse(idx) });
                p = p[(e + 1)..];
                b = p.IndexOf('[');
            }
        }
        return segs;
    }

    /// <summary>Walks a path; creates missing objects/arrays when create is set. Returns the parent and the last segment.</summary>
    bool Walk(string path, bool create, out JsonNode parent, out object last)
    {
        var segs = Segments(path);
        JsonNode cur = Obj;
        parent = null; last = null;
        for (int i = 0; i < segs.Count; i++)
        {
            parent = cur; last = segs[i];
            if (i == segs.Count - 1) return cur is System.Text.Json.Nodes.JsonObject || cur is System.Text.Json.Nodes.JsonArray;
            JsonNode next = Child(cur, segs[i], out bool has);
            if (!has || next == null)
            {
                if (!create) return false;
                next = segs[i + 1] is int ? new System.Text.Json.Nodes.JsonArray() : new System.Text.Json.Nodes.JsonObject();
                if (!SetChild(cur, segs[i], next)) return false;
            }
            cur = next;
        }
        return false;
    }

    static JsonNode Child(JsonNode cur, object seg, out bool has)
    {
        has = false;
        if (cur is System.Text.Json.Nodes.JsonObject o && seg is string s) { has = o.TryGetPropertyValue(s, out var n); return n; }
        if (cur is System.Text.Json.Nodes.JsonArray a && seg is int i && i >= 0 && i < a.Count) { has = true; return a[i]; }
        return null;
    }

    static bool SetChild(JsonNode cur, object seg, JsonNode value)
    {
        if (cur is System.Text.Json.Nodes.JsonObject o && seg is string s) { o[s] = value; return true; }
        if (cur is System.Text.Json.Nodes.JsonArray a && seg is int i && i >= 0 && i <= a.Count)
        {
            if (i == a.Count) a.Add(value); else a[i] = value;
            return true;
        }
        return false;
    }

    JsonNode Get(string path, out bool found)
    {
        found = false;
        return Walk(path, false, out var parent, out var last) ? Child(parent, last, out found) : null;
    }

    bool Set(string path, JsonNode value, bool create) =>
        Walk(path, create, out var parent, out var last) && (create || Child(parent, last, out bool has) != null || has)
            ? SetChild(parent, last, value) : Fail("the path " + path + " is not found");

    // ---- load and emit ----

    public bool Load(string json)
    {
        try { Obj = Parse<System.Text.Json.Nodes.JsonObject>(json); return true; }
        catch (Exception e) when (e is JsonException or FormatException) { return Fail("the JSON is not valid: " + e.Message); }
    }
    public bool LoadFile(string path) => File.Exists(path) ? Load(File.ReadAllText(path)) : Fail("cannot open " + path);
    public bool LoadSb(StringBuilder sb) => Load(sb.Text.ToString());

    // Predefined JSON, kept by name for the whole process.
    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> predefined = new();
    public bool Predefine(string name) { predefined[name ?? ""] = Obj.ToJsonString(); return true; }
    public bool LoadPredefined(string name) => predefined.TryGetValue(name ?? "", out var json) ? Load(json) : Fail("nothing is predefined as " + name);
    public string Emit() => EmitNode(Obj, EmitCompact, EmitCrLf);
    public bool EmitSb(StringBuilder sb) { sb.Text.Append(Emit()); return true; }
    public JsonObject Clone() => new() { Obj = (System.Text.Json.Nodes.JsonObject)Obj.DeepClone() };
    public JsonObject GetDocRoot() => new() { Obj = (System.Text.Json.Nodes.JsonObject)Obj.Root };

    public string EmitWithSubs(Hashtable subs, bool omitEmpty)
    {
        var copy = (System.Text.Json.Nodes.JsonObject)Obj.DeepClone();
        void Sub(JsonNode n)
        {
            if (n is System.Text.Json.Nodes.JsonObject o)
                foreach (var (k, v) in o.ToList())
                {
                    if (v is JsonValue && v.GetValueKind() == JsonValueKind.String)
                    {
                        var s = v.GetValue<string>();
                        foreach (var (sk, sv) in subs.Map) s = s.Replace("{$" + sk + "}", sv);
                        if (omitEmpty && s.Length == 0) o.Remove(k); else o[k] = s;
                    }
                    else Sub(v);
                }
            else if (n is System.Text.Json.Nodes.JsonArray a) foreach (var c in a) Sub(c);
        }
        Sub(copy);
        return EmitNode(copy, EmitCompact, EmitCrLf);
    }

    // ---- read by path ----

    public string StringOf(string jsonPath) { var n = Get(jsonPath, out var f); return f ? Text(n) ?? "null" : Fail<string>("the path " + jsonPath + " is not found"); }
    public bool StringOfSb(string jsonPath, StringBuilder sb) { var s = StringOf(jsonPath); if (s == null) return false; sb.Text.Append(s); return true; }
    public int IntOf(string jsonPath) { var n = Get(jsonPath, out var f); if (!f) Fail("the path " + jsonPath + " is not found"); return ToInt(n); }
    public bool BoolOf(string jsonPath) => ToBool(Get(jsonPath, out _));
    public bool HasMember(string jsonPath) { Get(jsonPath, out var f); return f; }
    public bool IsNullOf(string jsonPath) { var n = Get(jsonPath, out var f); return f && n == null; }
    public int JsonTypeOf(string jsonPath) { var n = Get(jsonPath, out var f); return TypeOf(n, f); }
    public int SizeOfArray(string jsonPath) => Get(jsonPath, out _) is System.Text.Json.Nodes.JsonArray a ? a.Count : -1;
    public JsonObject ObjectOf(string jsonPath) => Get(jsonPath, out _) is System.Text.Json.Nodes.JsonObject o ? new JsonObject { Obj = o } : Fail<JsonObject>("no object at " + jsonPath);
    public JsonArray ArrayOf(string jsonPath) => Get(jsonPath, out _) is System.Text.Json.Nodes.JsonArray a ? new JsonArray { Arr = a } : Fail<JsonArray>("no array at " + jsonPath);

    public bool BytesOf(string jsonPath, string encoding, BinData bd)
    {
        var s = StringOf(jsonPath);
        if (s == null) return false;
        bd.Data = bd.Data.Concat(Codec.Decode(s, encoding)).ToArray();
        return true;
    }

    // ---- read by index ----

    bool At(int index, out KeyValuePair<string, JsonNode> kv)
    {
        kv = default;
        if (index < 0 || index >= Obj.Count) return Fail("index " + index + " is out of range (Size is " + Obj.Count + ")");
        kv = Obj.GetAt(index);
        return true;
    }
    public string NameAt(int index) => At(index, out var kv) ? kv.Key : null;
    public string StringAt(int index) => At(index, out var kv) ? Text(kv.Value) ?? "null" : null;
    public int IntAt(int index) => At(index, out var kv) ? ToInt(kv.Value) : 0;
    public bool BoolAt(int index) => At(index, out var kv) && ToBool(kv.Value);
    public bool IsNullAt(int index) => At(index, out var kv) && kv.Value == null;
    public int TypeAt(int index) => At(index, out var kv) ? TypeOf(kv.Value, true) : -1;
    public JsonObject ObjectAt(int index) => At(index, out var kv) && kv.Value is System.Text.Json.Nodes.JsonObject o ? new JsonObject { Obj = o } : Fail<JsonObject>("no object at index " + index);
    public JsonArray ArrayAt(int index) => At(index, out var kv) && kv.Value is System.Text.Json.Nodes.JsonArray a ? new JsonArray { Arr = a } : Fail<JsonArray>("no array at index " + index);
    public int IndexOf(string name) => Obj.IndexOf(name);

    // ---- build and edit ----

    bool Insert(int index, string name, JsonNode value)
    {
        if (Obj.ContainsKey(name)) return Fail("a member named " + name + " already exists");
        if (index < 0 || index >= Obj.Count) Obj.Add(name, value); else Obj.Insert(index, name, value);
        return true;
    }
    public bool AppendString(string name, string value) => Insert(-1, name, JsonValue.Create(value ?? ""));
    public bool AppendInt(string name, int value) => Insert(-1, name, JsonValue.Create(value));
    public bool AppendBool(string name, bool value) => Insert(-1, name, JsonValue.Create(value));
    public JsonObject AppendObject(string name) { var o = new System.Text.Json.Nodes.JsonObject(); return Insert(-1, name, o) ? new JsonObject { Obj = o } : null; }
    public JsonArray AppendArray(string name) { var a = new System.Text.Json.Nodes.JsonArray(); return Insert(-1, name, a) ? new JsonArray { Arr = a } : null; }
    public bool AppendStringArray(string name, StringTable values) => Insert(-1, name, new System.Text.Json.Nodes.JsonArray(values.Items.Select(s => (JsonNode)JsonValue.Create(s)).ToArray()));
    public bool AddStringAt(int index, string name, string value) => Insert(index, name, JsonValue.Create(value ?? ""));
    public bool AddIntAt(int index, string name, int value) => Insert(index, name, JsonValue.Create(value));
    public bool AddBoolAt(int index, string name, bool value) => Insert(index, name, JsonValue.Create(value));
    public bool AddNullAt(int index, string name) => Insert(index, name, null);
    public bool AddNumberAt(int index, string name, string numericStr) => Insert(index, name, Number(numericStr));
    public bool AddObjectAt(int index, string name) => Insert(index, name, new System.Text.Json.Nodes.JsonObject());
    public bool AddArrayAt(int index, string name) => Insert(index, name, new System.Text.Json.Nodes.JsonArray());

    bool SetAt(int index, JsonNode value) { if (!At(index, out _)) return false; Obj[Obj.GetAt(index).Key] = value; return true; }
    public bool SetStringAt(int index, string value) => SetAt(index, JsonValue.Create(value ?? ""));
    public bool SetIntAt(int index, int value) => SetAt(index, JsonValue.Create(value));
    public bool SetBoolAt(int index, bool value) => SetAt(index, JsonValue.Create(value));
    public bool SetNullAt(int index) => SetAt(index, null);
    public bool SetNumberAt(int index, string value) => SetAt(index, Number(value));

    public bool SetStringOf(string jsonPath, string value) => Set(jsonPath, JsonValue.Create(value ?? ""), false);
    public bool SetIntOf(string jsonPath, int value) => Set(jsonPath, JsonValue.Create(value), false);
    public bool SetBoolOf(string jsonPath, bool value) => Set(jsonPath, JsonValue.Create(value), false);
    public bool SetNullOf(string jsonPath) => Set(jsonPath, null, false);
    public bool SetNumberOf(string jsonPath, string value) => Set(jsonPath, Number(value), false);
    public bool UpdateString(string jsonPath, string value) => Set(jsonPath, JsonValue.Create(value ?? ""), true);
    public bool UpdateInt(string jsonPath, int value) => Set(jsonPath, JsonValue.Create(value), true);
    public bool UpdateBool(string jsonPath, bool value) => Set(jsonPath, JsonValue.Create(value), true);
    public bool UpdateNull(string jsonPath) => Set(jsonPath, null, true);
    public bool UpdateNumber(string jsonPath, string numericStr) => Set(jsonPath, Number(numericStr), true);
    public bool UpdateSb(string jsonPath, StringBuilder sb) => UpdateString(jsonPath, sb.Text.ToString());
    public bool UpdateBd(string jsonPath, string encoding, BinData bd) => UpdateString(jsonPath, Codec.Encode(bd.Data, encoding));

    public bool Delete(string name) => Obj.Remove(name) || Fail("no member named " + name);
    public bool DeleteAt(int index) { if (!At(index, out var kv)) return false; Obj.Remove(kv.Key); return true; }
    public bool Rename(string oldName, string newName) { int i = Obj.IndexOf(oldName); return i >= 0 ? RenameAt(i, newName) : Fail("no member named " + oldName); }
    public bool RenameAt(int index, string name)
    {
        if (!At(index, out var kv)) return false;
        Obj.RemoveAt(index);
        Obj.Insert(index, name, kv.Value);
        return true;
    }

    // ---- search ----

    static bool Like(string s, string pattern, bool caseSensitive) =>
        s != null && System.Text.RegularExpressions.Regex.IsMatch(s, "^" + System.Text.RegularExpressions.Regex.Escape(pattern ?? "").Replace("\\*", ".*") + "$",
            caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    public JsonObject FindRecord(string arrayPath, string relPath, string value, bool caseSensitive)
    {
        if (Get(arrayPath, out _) is not System.Text.Json.Nodes.JsonArray a) return Fail<JsonObject>("no array at " + arrayPath);
        foreach (var rec in a.OfType<System.Text.Json.Nodes.JsonObject>())
        {
            var r = new JsonObject { Obj = rec, DelimiterChar = DelimiterChar };
            if (Like(Text(r.Get(relPath, out _)), value, caseSensitive)) return r;
        }
        return Fail<JsonObject>("no record has " + relPath + " matching " + value);
    }

    public string FindRecordString(string arrayPath, string relPath, string value, bool caseSensitive, string retRelPath)
    {
        var r = FindRecord(arrayPath, relPath, value, caseSensitive);
        return r == null ? null : r.StringOf(retRelPath) ?? Fail<string>("the record has no " + retRelPath);
    }

    public JsonObject FindObjectWithMember(string name)
    {
        JsonObject Search(JsonNode n) => n switch
        {
            System.Text.Json.Nodes.JsonObject o when o.ContainsKey(name) => new JsonObject { Obj = o },
            System.Text.Json.Nodes.JsonObject o => o.Select(kv => Search(kv.Value)).FirstOrDefault(r => r != null),
            System.Text.Json.Nodes.JsonArray a => a.Select(Search).FirstOrDefault(r => r != null),
            _ => null,
        };
        return Search(Obj) ?? Fail<JsonObject>("no object has a member named " + name);
    }

    // ---- Firebase events: paths are "/a/b", data is JSON text ----

    public bool FirebasePut(string jsonPath, string value) => Firebase(jsonPath, value, false);
    public bool FirebasePatch(string jsonPath, string jsonData) => Firebase(jsonPath, jsonData, true);

    public bool FirebaseApplyEvent(string name, string data)
    {
        var ev = Parse<System.Text.Json.Nodes.JsonObject>(data);
        string path = ev["path"]?.GetValue<string>() ?? "/", d = EmitNode(ev["data"], true, false);
        return name switch { "put" => FirebasePut(path, d), "patch" => FirebasePatch(path, d), _ => Fail("unknown event " + name) };
    }

    bool Firebase(string path, string json, bool patch)
    {
        var value = JsonNode.Parse(string.IsNullOrWhiteSpace(json) ? "null" : json);
        var parts = (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
        JsonNode target = Obj;
        for (int i = 0; i < parts.Length; i++)
        {
            var o = (System.Text.Json.Nodes.JsonObject)target;
            if (i == parts.Length - 1 && !patch) { if (value == null) o.Remove(parts[i]); else o[parts[i]] = value; return true; }
            if (o[parts[i]] is not System.Text.Json.Nodes.JsonObject child) o[parts[i]] = child = new System.Text.Json.Nodes.JsonObject();
            target = child;
        }
        var t = (System.Text.Json.Nodes.JsonObject)target;
        if (!patch)
        {
            // A put at the root replaces the whole document.
            t.Clear();
            if (value is System.Text.Json.Nodes.JsonObject vo) foreach (var (k, v) in vo.ToList()) { vo.Remove(k); t[k] = v; }
            return true;
        }
        if (value is not System.Text.Json.Nodes.JsonObject po) return Fail("patch data must be a JSON object");
        foreach (var (k, v) in po.ToList()) { po.Remove(k); if (v == null) t.Remove(k); else t[k] = v; }
        return true;
    }
}
