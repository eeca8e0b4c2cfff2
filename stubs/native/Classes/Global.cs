// Stand-in for the native library cyviLin-9_5_0: Global. Its settings are process-wide, so every
// Global object shares one bag. UnlockBundle always refuses: no licence exists for the stand-in.
using System.Collections.Concurrent;

namespace Native.Classes;

public partial class Global : NObj
{
    static readonly Dictionary<string, object> settings = new(StringComparer.OrdinalIgnoreCase);

    public Global() => Bag = settings;

    public int UnlockStatus => 0;

    public bool UnlockBundle(string bundleUnlockCode) => Fail("UnlockBundle refused: no licence is available.");

    public bool DnsClearCache() => true;

    public bool FinalizeThreadPool() => true;
}
