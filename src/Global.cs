/*
 * Exposes a native object through P/Invoke. The constructor gets a handle from the native library,
 * or takes one passed in, and stores it in m_pObj. Every property accessor and method passes that
 * handle as the first argument to a matching exported function. Booleans cross the boundary as
 * Int32 values, and string results come back as pointers that ckFromUni, inherited from CkObject,
 * turns into managed strings. disposeUnmanaged releases the handle once, guarded by
 * m_needDisposal, and then sets m_pObj to IntPtr.Zero, so any later call passes a zero pointer to
 * the native side.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;


	/// <summary>
	/// CLASS: Global
	/// </summary>
	public class Global  : CkObject {

		/// <summary>
		/// Native handle shared by every accessor and method; it is set to IntPtr.Zero once
		/// disposal has run.
		/// </summary>
		private IntPtr m_pObj;

        /// <summary>
        /// Every import binds to the same native library with CharSet.Unicode; string arguments are
        /// marshalled as LPWStr, and string results are declared as IntPtr so the marshaller does
        /// not try to free the native buffer before ckFromUni reads it.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getAnsiCodePageW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putAnsiCodePageW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getDefaultNtlmVersionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putDefaultNtlmVersionW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getDefaultUtf8W(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putDefaultUtf8W(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getDnsTimeToLiveW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putDnsTimeToLiveW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getEnableDnsCachingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putEnableDnsCachingW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putLastMethodSuccessW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getMaxThreadsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putMaxThreadsW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getPreferIpv6W(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putPreferIpv6W(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_threadPoolLogPathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putThreadPoolLogPathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getUnlockStatusW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getUsePkcsConstructedEncodingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putUsePkcsConstructedEncodingW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int32 CkGlobalU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkGlobalU_putVerboseLoggingW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkGlobalU_versionW(IntPtr pObj);
        /// <summary>
        /// These four return bool with default marshalling, which reads a 4-byte native BOOL value.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern bool CkGlobalU_DnsClearCacheW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern bool CkGlobalU_FinalizeThreadPoolW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern bool CkGlobalU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern bool CkGlobalU_UnlockBundleW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string bundleUnlockCode);

        /// <summary>
        /// Set to true by both constructors and cleared on the first disposal, so the native
        /// Dispose runs at most once per instance.
        /// </summary>
        private bool m_needDisposal;

		/// <summary>
		/// Creates a fresh native object that this instance owns and must release.
		/// </summary>
		public Global()
		{
			m_pObj = CkGlobalU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it: disposal will call the native
		/// Dispose on p, so the caller must not release it separately.
		/// </summary>
		public Global(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// The flag is cleared and the field zeroed before the native Dispose call, so a second
		/// call finds the flag false and does nothing, and m_pObj never holds a released pointer.
		/// </summary>
		override protected void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkGlobalU_DisposeW(tmp);
			}
		}

		// Destructor
		~Global()
		{
            // The finalizer path reuses the same guard, so a finalizer running after an earlier
            // disposal does not release the handle twice.
            disposeUnmanaged();
		}

        /// <summary>
        /// Returns the raw handle without transferring ownership; it reads IntPtr.Zero after
        /// disposal.
        /// </summary>
        public IntPtr getImpl()
		{
			return m_pObj;
		}

        /// <summary>
        /// Int32 properties pass values through unchanged, with no range checks on the managed
        /// side.
        /// </summary>
        public Int32 AnsiCodePage {
			
			get { return CkGlobalU_getAnsiCodePageW(m_pObj); }
			set { CkGlobalU_putAnsiCodePageW(m_pObj, value); }
		}

        public String DebugLogFilePath {
			
			// The setter sends the string as UTF-16; a null value marshals as a null pointer.
			get { return ckFromUni(CkGlobalU_debugLogFilePathW(m_pObj)); }
			set { CkGlobalU_putDebugLogFilePathW(m_pObj, value); }
		}

        public Int32 DefaultNtlmVersion {
			
			get { return CkGlobalU_getDefaultNtlmVersionW(m_pObj); }
			set { CkGlobalU_putDefaultNtlmVersionW(m_pObj, value); }
		}

        public Boolean DefaultUtf8 {
			
			// Any nonzero native value reads as true, so 2 gives true and 0 gives false; the
			// setter always sends 1 or 0.
			get { return (0 != CkGlobalU_getDefaultUtf8W(m_pObj)); }
			set { CkGlobalU_putDefaultUtf8W(m_pObj, value ? 1 : 0); }
		}

        public Int32 DnsTimeToLive {
			
			get { return CkGlobalU_getDnsTimeToLiveW(m_pObj); }
			set { CkGlobalU_putDnsTimeToLiveW(m_pObj, value); }
		}

        public Boolean EnableDnsCaching {
			
			get { return (0 != CkGlobalU_getEnableDnsCachingW(m_pObj)); }
			set { CkGlobalU_putEnableDnsCachingW(m_pObj, value ? 1 : 0); }
		}

        /// <summary>
        /// LastErrorHtml, LastErrorText and LastErrorXml are read-only and are fetched again from
        /// the native object on every read.
        /// </summary>
        public String LastErrorHtml {
			get { return ckFromUni(CkGlobalU_lastErrorHtmlW(m_pObj)); }
		}

        public String LastErrorText {
			get { return ckFromUni(CkGlobalU_lastErrorTextW(m_pObj)); }
		}

        public String LastErrorXml {
			get { return ckFromUni(CkGlobalU_lastErrorXmlW(m_pObj)); }
		}

        /// <summary>
        /// This boolean has a setter, so callers can reset it themselves before a call.
        /// </summary>
        public Boolean LastMethodSuccess {
			
			get { return (0 != CkGlobalU_getLastMethodSuccessW(m_pObj)); }
			set { CkGlobalU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

        public Int32 MaxThreads {
			
			get { return CkGlobalU_getMaxThreadsW(m_pObj); }
			set { CkGlobalU_putMaxThreadsW(m_pObj, value); }
		}

        public Boolean PreferIpv6 {
			
			get { return (0 != CkGlobalU_getPreferIpv6W(m_pObj)); }
			set { CkGlobalU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}

        public String ThreadPoolLogPath {
			
			get { return ckFromUni(CkGlobalU_threadPoolLogPathW(m_pObj)); }
			set { CkGlobalU_putThreadPoolLogPathW(m_pObj, value); }
		}

        /// <summary>
        /// Read-only Int32, returned exactly as the native side reports it.
        /// </summary>
        public Int32 UnlockStatus {
			get { return CkGlobalU_getUnlockStatusW(m_pObj); }
		}

        public Boolean UsePkcsConstructedEncoding {
			
			get { return (0 != CkGlobalU_getUsePkcsConstructedEncodingW(m_pObj)); }
			set { CkGlobalU_putUsePkcsConstructedEncodingW(m_pObj, value ? 1 : 0); }
		}

        public Boolean VerboseLogging {
			
			get { return (0 != CkGlobalU_getVerboseLoggingW(m_pObj)); }
			set { CkGlobalU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

        /// <summary>
        /// Read-only string, converted by ckFromUni on every access.
        /// </summary>
        public String Version {
			get { return ckFromUni(CkGlobalU_versionW(m_pObj)); }
        }

		// ----------------------
		// Methods
		// ----------------------

		public Boolean DnsClearCache()
		{
			// The native result is returned directly; this wrapper does not set or read
			// LastMethodSuccess around the call.
			bool retVal = CkGlobalU_DnsClearCacheW(m_pObj);
			return retVal;
		}


		public Boolean FinalizeThreadPool()
		{
			bool retVal = CkGlobalU_FinalizeThreadPoolW(m_pObj);
			return retVal;
		}


		public Boolean SaveLastError(String path)
		{
			// The path is passed as a UTF-16 string; a null path marshals as a null pointer, and
			// the native return value comes back unchanged.
			bool retVal = CkGlobalU_SaveLastErrorW(m_pObj, path);
			return retVal;
		}


		public Boolean UnlockBundle(String bundleUnlockCode)
		{
			// The unlock code is forwarded as given; the outcome can afterwards be read through
			// UnlockStatus on the same handle.
			bool retVal = CkGlobalU_UnlockBundleW(m_pObj, bundleUnlockCode);
			return retVal;
		}
	}
}
