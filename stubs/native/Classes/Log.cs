// Stand-in for the native library cyviLin-9_5_0: Log, an application's own nested context log in the
// style of LastErrorText ("tag:" opens a context, "--tag" closes it, entries indented inside).
using System.Text;

namespace Native.Classes;

public partial class Log : NObj
{
    readonly List<string> lines = new();
    readonly Stack<string> open = new();
    string rootTag = "Log";

    void Add(string entry) { lines.Add(new string(' ', (open.Count + 1) * 2) + entry); Render(); }

    /// <summary>Writes the log into LastErrorText, where the caller reads it (open contexts shown closed).</summary>
    void Render()
    {
        var sb = new System.Text.StringBuilder(rootTag).Append(":\n");
        foreach (var l in lines) sb.Append(l).Append('\n');
        int depth = open.Count;
        foreach (var tag in open) sb.Append(new string(' ', depth-- * 2)).Append("--").Append(tag).Append('\n');
        sb.Append("--").Append(rootTag).Append('\n');
        LastErrorText = sb.ToString();
    }

    public void Clear(string initialTag)
    {
        lines.Clear();
        open.Clear();
        rootTag = string.IsNullOrEmpty(initialTag) ? "Log" : initialTag;
        Render();
    }

    public void EnterContext(string tag) { Add(tag + ":"); open.Push(tag); Render(); }
    public void LeaveContext()
    {
        if (open.Count == 0) { Render(); return; }
        var tag = open.Pop();
        Add("--" + tag);
    }

    public void LogInfo(string message) => Add(message);
    public void LogError(string message) => Add("Error: " + message);
    public void LogData(string tag, string message) => Add(tag + ": " + message);
    public void LogDataMax(string tag, string message, int maxNumChars) =>
        LogData(tag, message != null && maxNumChars >= 0 && message.Length > maxNumChars ? message[..maxNumChars] + "..." : message);
    public void LogInt(string tag, int value) => LogData(tag, value.ToString());
    public void LogInt64(string tag, long value) => LogData(tag, value.ToString());
    public void LogDataHex(string tag, byte[] data) => LogData(tag, Codec.Encode(data, "hex"));
    public void LogDataBase64(string tag, byte[] data) => LogData(tag, Codec.Encode(data, "base64"));
    public void LogDateTime(string tag, bool gmt)
    {
        var dt = new DateTime();
        dt.SetFromCurrentSystemTime();
        LogData(tag, dt.GetAsRfc822(!gmt));
    }
    public void LogTimestamp(string tag) => LogData(tag, System.DateTime.Now.ToString("HH:mm:ss.fff"));

    public new bool SaveLastError(string path)
    {
        Render();
        File.WriteAllText(path, LastErrorText);
        return true;
    }
}
