// Stand-in for the native library cyviLin-9_5_0: JsonArray, a JSON array, sharing its node like
// JsonObject; read, edit and emit by index.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Native.Classes;

public partial class JsonArray : NObj
{
    public System.Text.Json.Nodes.JsonArray Arr = new();

    public bool EmitCompact { get; set; } = true;
    public bool EmitCrlf { get; set; } = true;
    public int Size => Arr.Count;

    public bool Load(string jsonArray)
    {
        try { Arr = JsonObject.Parse<System.Text.Json.Nodes.JsonArray>(jsonArray); return true; }
        catch (Exception e) when (e is JsonException or FormatException) { return Fail("the JSON is not valid: " + e.Message); }
    }
    public bool LoadSb(StringBuilder sb) => Load(sb.Text.ToString());
    public string Emit() => JsonObject.EmitNode(Arr, EmitCompact, EmitCrlf);
    public bool EmitSb(StringBuilder sb) { sb.Text.Append(Emit()); return true; }

    bool At(int index, out JsonNode n)
    {
        n = null;
        if (index < 0 || index >= Arr.Count) return Fail("index " + index + " is out of range (Size is " + Arr.Count + ")");
        n = Arr[index];
        return true;
    }
    public int TypeAt(int index) => At(index, out var n) ? JsonObject.TypeOf(n, true) : -1;
    public string StringAt(int index) => At(index, out var n) ? JsonObject.Text(n) ?? "null" : null;
    public int IntAt(int index) => At(index, out var n) ? JsonObject.ToInt(n) : 0;
    public bool BoolAt(int index) => At(index, out var n) && JsonObject.ToBool(n);
    public bool IsNullAt(int index) => At(index, out var n) && n == null;
    public JsonObject ObjectAt(int index) => At(index, out var n) && n is System.Text.Json.Nodes.JsonObject o ? new JsonObject { Obj = o } : Fail<JsonObject>("no object at index " + index);
    public JsonArray ArrayAt(int index) => At(index, out var n) && n is System.Text.Json.Nodes.JsonArray a ? new JsonArray { Arr = a } : Fail<JsonArray>("no array at index " + index);

    /// <summary>Inserts at index; -1 (or the size) appends.</summary>
    bool Add(int index, JsonNode value)
    {
        if (index < 0 || index >= Arr.Count) Arr.Add(value); else Arr.Insert(index, value);
        return true;
    }
    public bool AddStringAt(int index, string value) => Add(index, JsonValue.Create(value ?? ""));
    public bool AddIntAt(int index, int value) => Add(index, JsonValue.Create(value));
    public bool AddBoolAt(int index, bool value) => Add(index, JsonValue.Create(value));
    public bool AddNullAt(int index) => Add(index, null);
    public bool AddNumberAt(int index, string numericStr) => Add(index, JsonObject.Number(numericStr));
    public bool AddObjectAt(int index) => Add(index, new System.Text.Json.Nodes.JsonObject());
    public bool AddArrayAt(int index) => Add(index, new System.Text.Json.Nodes.JsonArray());

    bool Set(int index, JsonNode value) { if (!At(index, out _)) return false; Arr[index] = value; return true; }
    public bool SetStringAt(int index, string value) => Set(index, JsonValue.Create(value ?? ""));
    public bool SetIntAt(int index, int value) => Set(index, JsonValue.Create(value));
    public bool SetBoolAt(int index, bool value) => Set(index, JsonValue.Create(value));
    public bool SetNullAt(int index) => Set(index, null);
    public bool SetNumberAt(int index, string value) => Set(index, JsonObject.Number(value));
    public bool DeleteAt(int index) { if (!At(index, out _)) return false; Arr.RemoveAt(index); return true; }
}
