// Stand-in for the native library cyviLin-9_5_0: ServerSideEvent, the near-twin of ServerSentEvent:
// one event block parsed into its fields.
namespace Native.Classes;

public partial class ServerSideEvent : NObj
{
    public string EventName { get; private set; } = "";
    public string Data { get; private set; } = "";
    public string LastEventId { get; private set; } = "";
    public int Retry { get; private set; }

    public bool LoadEvent(string eventText)
    {
        if (!ServerSentEvent.Parse(eventText, out var name, out var data, out var id, out var retry)) return Fail("the text holds no event field");
        (EventName, Data, LastEventId, Retry) = (name, data, id, retry);
        return true;
    }
}
