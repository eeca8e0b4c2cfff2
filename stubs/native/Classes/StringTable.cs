// Stand-in for the native library cyviLin-9_5_0: StringTable, an indexed list of strings.
namespace Native.Classes;

public partial class StringTable : NObj
{
    public readonly List<string> Items = new();

    public int Count => Items.Count;

    public bool Append(string value)
    {
        Items.Add(value ?? "");
        return true;
    }

    public string StringAt(int index) =>
        index >= 0 && index < Items.Count ? Items[index] : Fail<string>("index " + index + " is out of range (Count is " + Items.Count + ")");
}
