// Stand-in for the native library cyviLin-9_5_0: DtObj, the broken-down date/time fields that
// CkDateTime hands out and takes back.
namespace Native.Classes;

public partial class DtObj : NObj
{
    public int Year { get; set; }
    public int Month { get; set; }
    public int Day { get; set; }
    public int Hour { get; set; }
    public int Minute { get; set; }
    public int Second { get; set; }
    public bool Utc { get; set; }
    public int StructTmYear { get => Year - 1900; set => Year = value + 1900; }
    public int StructTmMonth { get => Month - 1; set => Month = value + 1; }

    public string Serialize() => string.Join(",", Year, Month, Day, Hour, Minute, Second, Utc ? 1 : 0);

    public void DeSerialize(string serializedDtObj)
    {
        var p = (serializedDtObj ?? "").Split(',');
        if (p.Length != 7 || !p.All(x => int.TryParse(x, out _))) { Fail("not a serialized DtObj: " + serializedDtObj); return; }
        var v = p.Select(int.Parse).ToArray();
        (Year, Month, Day, Hour, Minute, Second, Utc) = (v[0], v[1], v[2], v[3], v[4], v[5], v[6] != 0);
    }
}
