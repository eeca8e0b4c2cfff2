// Stand-in for the native library cyviLin-9_5_0: Global. Its settings are process-wide, so every
// Global object shares one bag. UnlockBundle always refuses: no licence exists for the stand-in.
using System.Collections.Concurrent;

namespace Native.Classes;

public partial class Global : NObj
{
    static readonly Dictionary<string, object> settings = new(StringComparer.OrdinalIgnoreCase);

    public Global() => Bag = settings;

    internal static volatile int Ansi = 1252;
    internal static volatile bool Utf8 = true;

    public int UnlockStatus => 0;
    /// <summary>The code page that the charset "ansi" names, process-wide.</summary>
    public int AnsiCodePage { get => Ansi; set => Ansi = value; }
    /// <summary>Whether a charset left unnamed means UTF-8 (else the ANSI code page), process-wide.</summary>
    public bool DefaultUtf8 { get => Utf8; set => Utf8 = value; }

    public bool UnlockBundle(string bundleUnlockCode) => Fail("UnlockBundle refused: no licence is available.");

    public bool DnsClearCache() => true;

    public bool FinalizeThreadPool() => true;
}
