// Stand-in for the native library cyviLin-9_5_0: JsonArray, a JSON array, sharing its node like JsonObject.
namespace Native.Classes;

public partial class JsonArray : NObj
{
    public System.Text.Json.Nodes.JsonArray Arr = new();
}
