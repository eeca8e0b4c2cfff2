// Stand-in for the native library cyviLin-9_5_0: JsonObject, a JSON object. A JsonObject handed out
// for a member shares the node, so edits through it show in the parent.
namespace Native.Classes;

public partial class JsonObject : NObj
{
    public System.Text.Json.Nodes.JsonObject Obj = new();
}
