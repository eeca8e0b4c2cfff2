namespace Chilkat
{
    /// <summary>
    /// Shared by every interop declaration, so all calls bind one native library.
    /// </summary>
    static class ChilkatConst
    {
        /// <summary>
        /// Renaming this breaks loading for all wrapper calls.
        /// </summary>
        public const string DllPath = "cyviLin-9_5_0";
    }
}
