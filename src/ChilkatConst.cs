namespace Chilkat
{
    /// <summary>
    /// The native library's name, used by the interop declarations of AuthAws, AuthAzureAD, Csv and Dh.
    /// </summary>
    static class ChilkatConst
    {
        /// <summary>
        /// Changing it breaks loading for those calls.
        /// </summary>
        public const string DllPath = "cyviLin-9_5_0";
    }
}
