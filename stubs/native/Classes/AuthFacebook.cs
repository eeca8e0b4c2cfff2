// Stand-in for the native library cyviLin-9_5_0: AuthFacebook, a holder of a Facebook app's
// credentials (AppId, AppSecret); it sends nothing itself.
namespace Native.Classes;

public partial class AuthFacebook : NObj
{
    public string AppId { get; set; } = "";
    public string AppSecret { get; set; } = "";
}
