// Stand-in for the native library cyviLin-9_5_0: ServerSentEvent, one text/event-stream event block
// parsed into its fields (several "data:" lines are joined with a line feed).
namespace Native.Classes;

public partial class ServerSentEvent : NObj
{
    public string EventName { get; private set; } = "";
    public string Data { get; private set; } = "";
    public string LastEventId { get; private set; } = "";
    public int Retry { get; private set; }

    public bool LoadEvent(string eventText)
    {
        if (!Parse(eventText, out var name, out var data, out var id, out var retry)) return Fail("the text holds no event field");
        (EventName, Data, LastEventId, Retry) = (name, data, id, retry);
        return true;
    }

    /// <summary>Parses "field: value" lines; lines starting with ':' are comments. Shared with ServerSideEvent.</summary>
    internal static bool Parse(string text, out string name, out string data, out string id, out int retry)
    {
        name = ""; id = ""; retry = 0;
        var dataLines = new List<string>();
        bool any = false;
        foreach (var raw in (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
        {
            if (raw.Length == 0 || raw[0] == ':') continue;
            int colon = raw.IndexOf(':');
            string field = colon < 0 ? raw : raw[..colon], value = colon < 0 ? "" : raw[(colon + 1)..];
            if (value.StartsWith(' ')) value = value[1..];
            switch (field)
            {
                case "event": name = value; any = true; break;
                case "data": dataLines.Add(value); any = true; break;
                case "id": id = value; any = true; break;
                case "retry": if (int.TryParse(value, out var r)) { retry = r; any = true; } break;
            }
        }
        data = string.Join("\n", dataLines);
        return any;
    }
}
