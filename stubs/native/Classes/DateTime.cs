// Stand-in for the native library cyviLin-9_5_0: CkDateTime, a point in time held in UTC.
namespace Native.Classes;

public partial class DateTime : NObj
{
    public System.DateTime Utc = System.DateTime.SpecifyKind(default, DateTimeKind.Utc);
}
