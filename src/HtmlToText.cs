namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// CLASS HtmlToText
	///
	/// <para>Extracts text from HTML, removing all HTML tags.</para>
	/// </summary>
	public class HtmlToText : CkObject
	{
		

		// Pointer to the C++ implementation object.
		private IntPtr m_pObj;
		/// <summary>
		/// All exports come from the same native library as the other wrappers and take the handle
		/// stored in m_pObj.
		/// </summary>
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_CreateW();
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_getDecodeHtmlEntitiesW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_putDecodeHtmlEntitiesW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_getRightMarginW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_putRightMarginW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_getSuppressLinksW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_putSuppressLinksW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHtmlToTextU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_IsUnlockedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_readFileToStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, [MarshalAs(UnmanagedType.LPWStr)] string srcCharset);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHtmlToTextU_toTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string html);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string code);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHtmlToTextU_WriteStringToFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string stringToWrite, [MarshalAs(UnmanagedType.LPWStr)] string filename, [MarshalAs(UnmanagedType.LPWStr)] string charset);

		/// <summary>
		/// Both constructors set this flag, so every instance owns its native object and releases
		/// it once.
		/// </summary>
		private bool m_needDisposal = false;
	    // Constructor
		public HtmlToText() 
		{
			m_pObj = CkHtmlToTextU_CreateW();
			m_needDisposal = true;
		}

		// Internal constructor deals with the native object as an IntPtr.
		public HtmlToText(IntPtr p) 
		{
			// Ownership of p passes to this wrapper; disposing the wrapper frees the native
			// object, so the same handle must not be wrapped twice.
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged() 
		{
			// Clearing the flag and zeroing m_pObj first keeps a repeated call, including the one
			// from the finalizer, from releasing the handle twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkHtmlToTextU_DisposeW(tmp);
			}
		}


		// Destructor
		~HtmlToText() 
		{
			// Only releases the native object when Dispose was not already called, because
			// disposeUnmanaged checks m_needDisposal.
			disposeUnmanaged();
		}

		// Get the pointer to the C++ implementation.
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		
		/// <summary>
		/// Path of a file to which debug log information is written.
		/// </summary>
		public string DebugLogFilePath {
			// Each read goes to the native object and converts the returned UTF-16 pointer, so no
			// value is cached on the managed side.
			get { return ckFromUni(CkHtmlToTextU_debugLogFilePathW(m_pObj)); }
			set { CkHtmlToTextU_putDebugLogFilePathW(m_pObj, value); }
		}

		
		/// <summary>
		/// Controls whether HTML entities are decoded to their representation or left as-is.
		/// </summary>
		public bool DecodeHtmlEntities {
			get { return CkHtmlToTextU_getDecodeHtmlEntitiesW(m_pObj) != 0; }
			// Booleans cross the boundary as 1 or 0; the getter treats any nonzero value as true.
			set { CkHtmlToTextU_putDecodeHtmlEntitiesW(m_pObj, (value == true) ? 1 : 0); }
		}

		
		/// <summary>
		/// Provides information about the last error (if any).
		/// </summary>
		public string LastErrorHtml {
			// The three LastError properties read the same error state in different formats, each
			// fetched from the native object on every access.
			get { return ckFromUni(CkHtmlToTextU_lastErrorHtmlW(m_pObj)); }
		}

		
		/// <summary>
		/// Provides information about the last error (if any).
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkHtmlToTextU_lastErrorTextW(m_pObj)); }
		}

		
		/// <summary>
		/// Provides information about the last error (if any).
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkHtmlToTextU_lastErrorXmlW(m_pObj)); }
		}

		
		/// <summary>
		/// This property is set only by methods. Essentially, it spares the user from declaring a variable just to check the 
		/// success/failure of every method call.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkHtmlToTextU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkHtmlToTextU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
		}

		
		/// <summary>
		/// Right margin used to limit the length of lines in the result.
		/// </summary>
		public int RightMargin {
			// Passed through without range checks; any limit on the margin value is up to the
			// native side.
			get { return CkHtmlToTextU_getRightMarginW(m_pObj); }
			set { CkHtmlToTextU_putRightMarginW(m_pObj, value); }
		}

		
		/// <summary>
		/// If true, then hyperlink URLs are removed.
		/// </summary>
		public bool SuppressLinks {
			get { return CkHtmlToTextU_getSuppressLinksW(m_pObj) != 0; }
			set { CkHtmlToTextU_putSuppressLinksW(m_pObj, (value == true) ? 1 : 0); }
		}

		
		/// <summary>
		/// If true, error information is more verbose.
		/// </summary>
		public bool VerboseLogging {
			get { return CkHtmlToTextU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkHtmlToTextU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0); }
		}

		
		/// <summary>
		/// Returns the component/library version.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkHtmlToTextU_versionW(m_pObj)); }
		}

		
		/// <summary>
		/// Returns true if the component has been unlocked, or false otherwise.
		/// </summary>
		public bool IsUnlocked()
		{
			
			// Reports the native unlock state; a nonzero return counts as unlocked.
			int retVal = CkHtmlToTextU_IsUnlockedW(m_pObj);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Returns the contents of a text file. srcCharset is the expected character encoding of the text file.
		/// </summary>
		public string ReadFileToString(string filename, string srcCharset)
		{
			
			// Returns the ckFromUni conversion of the native pointer, so a failed read shows up
			// through that conversion and LastMethodSuccess, not as an exception.
			IntPtr ptr = CkHtmlToTextU_readFileToStringW(m_pObj, filename, srcCharset);
			return ckFromUni(ptr);
		}

		
		/// <summary>
		/// Saves the information about the last error to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			
			int retVal = CkHtmlToTextU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Provide the html to convert to text, and get the resulting plain-text.
		/// </summary>
		public string ToText(string html)
		{
			
			// Conversion follows the current DecodeHtmlEntities, RightMargin and SuppressLinks
			// settings, so set those before calling.
			IntPtr ptr = CkHtmlToTextU_toTextW(m_pObj, html);
			return ckFromUni(ptr);
		}

		
		/// <summary>
		/// Unlocks the component with the given code.
		/// </summary>
		public bool UnlockComponent(string code)
		{
			
			// The code string is passed as UTF-16 without checks; the result is the native unlock
			// outcome.
			int retVal = CkHtmlToTextU_UnlockComponentW(m_pObj, code);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Writes a string to a file using a given charset.
		/// </summary>
		public bool WriteStringToFile(string stringToWrite, string filename, string charset)
		{
			
			// Both the output file name and its charset go to the native side unchanged; failure
			// is reported only through the return value.
			int retVal = CkHtmlToTextU_WriteStringToFileW(m_pObj, stringToWrite, filename, charset);
			return (retVal != 0);
		}

		
	}
}
