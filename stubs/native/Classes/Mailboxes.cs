// Stand-in for the native library cyviLin-9_5_0: Mailboxes, the names and flags of the IMAP
// mailboxes that Imap.ListMailboxes found.
namespace Native.Classes;

public partial class Mailboxes : NObj
{
    public readonly List<(string Name, List<string> Flags)> Boxes = new();

    public int Count => Boxes.Count;

    bool In(int i) => i >= 0 && i < Boxes.Count;
    public string GetName(int index) => In(index) ? Boxes[index].Name : Fail<string>("no mailbox " + index);
    public int GetNumFlags(int index) => In(index) ? Boxes[index].Flags.Count : -1;
    public string GetNthFlag(int index, int flagIndex) => In(index) && flagIndex >= 0 && flagIndex < Boxes[index].Flags.Count ? Boxes[index].Flags[flagIndex] : Fail<string>("no flag " + flagIndex);
    public string GetFlags(int index) => In(index) ? string.Join(" ", Boxes[index].Flags) : Fail<string>("no mailbox " + index);
    public bool HasFlag(int index, string flagName) => In(index) && Boxes[index].Flags.Contains(flagName, StringComparer.OrdinalIgnoreCase);
    public bool IsSelectable(int index) => In(index) && !HasFlag(index, "\\Noselect") && !HasFlag(index, "\\NonExistent");
    public bool HasInferiors(int index) => In(index) && !HasFlag(index, "\\Noinferiors") && !HasFlag(index, "\\HasNoChildren");
    public bool IsMarked(int index) => HasFlag(index, "\\Marked");
    public int GetMailboxIndex(string mbxName) => Boxes.FindIndex(b => b.Name == mbxName);
}
