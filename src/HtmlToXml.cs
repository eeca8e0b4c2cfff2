namespace Chilkat {

using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// A class for converting HTML to XML.
	/// </summary>
	public class HtmlToXml : CkObject
	{
		#region DLL Marshalling
		/// <summary>
		/// Every entry point is imported with CharSet.Unicode and each string argument is
		/// marshalled as LPWStr, so text always crosses the boundary as UTF-16. These "W" imports
		/// must stay consistent with one another.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_DisposeW(IntPtr handle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_getDropCustomTagsW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putDropCustomTagsW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_htmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putHtmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_lastErrorTextW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_lastErrorXmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_getNbspW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putNbspW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_versionW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_xmlCharsetW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_putXmlCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_ConvertFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inHtmlPath, [MarshalAs(UnmanagedType.LPWStr)]string destXmlPath);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_DropTagTypeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string tagName);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_DropTextFormattingTagsW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_IsUnlockedW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_ReadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_readFileToStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string srcCharset);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_SetHtmlBytesW(IntPtr objHandle, IntPtr inData);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_SetHtmlFromFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string filename);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkHtmlToXmlU_toXmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_UndropTagTypeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string tagName);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkHtmlToXmlU_UndropTextFormattingTagsW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_WriteFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path, IntPtr fileData);
		[DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkHtmlToXmlU_WriteStringToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string stringToWrite, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		#endregion

		IntPtr m_pObj;
		private bool m_needDisposal = false;

		/// <summary>
		/// Creates an instance of the C# Chilkat.HtmlToXml class.
		/// </summary>
		public HtmlToXml()
		{
			// The wrapper owns the handle it creates here, and releases it in disposeUnmanaged.
			m_pObj = CkHtmlToXmlU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native object handle. The wrapper takes ownership of the handle.
		/// </summary>
		public HtmlToXml(IntPtr p)
		{
			// The passed handle becomes owned by this instance, because m_needDisposal is set
			// true. Disposing this wrapper frees p, so the caller must not free it separately or
			// hand it to a second owning wrapper.
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object owned by this instance.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Dispose only if we own the native object
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle and the flag are cleared before the native dispose call. If
				// disposeUnmanaged runs again (Dispose followed by the finalizer), m_needDisposal
				// is already false, so nothing is freed twice.
				IntPtr tmp = m_pObj;
				// After disposal every wrapper call passes IntPtr.Zero instead of the freed
				// handle, and getImpl returns Zero.
				m_pObj = System.IntPtr.Zero;
				CkHtmlToXmlU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Implicitly called by GC to clean up unmanaged resources.
		/// Users should explicitly call Dispose when finished with the C# Chilkat.HtmlToXml object.
		/// </summary>
		~HtmlToXml()
		{
			// Runs on the finalizer thread if Dispose was never called. The flag check in
			// disposeUnmanaged makes this a no-op after an explicit Dispose.
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			// This handle stays owned by this instance. It is valid only until the wrapper is
			// disposed or finalized, after which this returns Zero.
			return m_pObj;
		}

		/// <summary>
		/// For debugging purposes only. Provides a filepath where the log text should be
		/// saved to.
		/// </summary>
		public string DebugLogFilePath {
			// The path string is converted from the native pointer on every read. Nothing is
			// cached in the wrapper, so each get reflects the current native value.
			get { return ckFromUni(CkHtmlToXmlU_debugLogFilePathW(m_pObj)); }
			set { CkHtmlToXmlU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// If true, then tags that are not normal HTML tags are dropped.
		/// </summary>
		public bool DropCustomTags {
			// Native booleans are ints: any nonzero value reads as true.
			get { return CkHtmlToXmlU_getDropCustomTagsW(m_pObj) != 0; }
			// This writes exactly 1 or 0 back to the native side.
			set { CkHtmlToXmlU_putDropCustomTagsW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The HTML (as a string) to be converted.
		/// </summary>
		public string Html {
			// Each read of Html builds a new managed string from the native value. Repeated reads
			// of a large document copy it each time.
			get { return ckFromUni(CkHtmlToXmlU_htmlW(m_pObj)); }
			set { CkHtmlToXmlU_putHtmlW(m_pObj, value); }
		}

		/// <summary>
		/// Information about the last method call, as HTML.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkHtmlToXmlU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Information about the last method call, as plain text.
		/// </summary>
		public string LastErrorText {
			// This text describes the most recent method call on this object, so read it right
			// after the call of interest, before calling anything else.
			get { return ckFromUni(CkHtmlToXmlU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Information about the last method call, as XML.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkHtmlToXmlU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates if an object's method succeeded or failed.
		/// </summary>
		public bool LastMethodSuccess {
			// This uses the same int-to-bool mapping as the other flags: nonzero means the last
			// method succeeded.
			get { return CkHtmlToXmlU_getLastMethodSuccessW(m_pObj) != 0; }
			// The value is stored as 1 or 0, so a caller can reset the flag before a call.
			set { CkHtmlToXmlU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Controls how the conversion handles the HTML &amp;nbsp; entity: the character
		/// code it is converted to.
		/// </summary>
		public int Nbsp {
			// The int is passed through unchanged in both directions; no range is checked on the
			// managed side.
			get { return CkHtmlToXmlU_getNbspW(m_pObj); }
			set { CkHtmlToXmlU_putNbspW(m_pObj, value); }
		}

		/// <summary>
		/// If set true, then additional debug information is automatically generated for
		/// each method call.
		/// </summary>
		public bool VerboseLogging {
			get { return CkHtmlToXmlU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkHtmlToXmlU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkHtmlToXmlU_versionW(m_pObj)); }
		}

		/// <summary>
		/// The charset used for the XML.
		/// </summary>
		public string XmlCharset {
			get { return ckFromUni(CkHtmlToXmlU_xmlCharsetW(m_pObj)); }
			set { CkHtmlToXmlU_putXmlCharsetW(m_pObj, value); }
		}

		/// <summary>
		/// Converts an .htm file to the corresponding .xml file.
		/// </summary>
		/// <param name="inHtmlPath">Path of the input HTML file.</param>
		/// <param name="destXmlPath">Path of the resulting XML file.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool ConvertFile(string inHtmlPath, string destXmlPath)
		{
			// The native result is an int, and any nonzero value is reported as success.
			int retval = CkHtmlToXmlU_ConvertFileW(m_pObj, inHtmlPath, destXmlPath);
			return (retval != 0);
		}

		/// <summary>
		/// Causes all tags of the specified type to be discarded.
		/// </summary>
		/// <param name="tagName">The HTML tag name.</param>
		public void DropTagType(string tagName)
		{
			CkHtmlToXmlU_DropTagTypeW(m_pObj, tagName);
		}

		/// <summary>
		/// Causes text formatting tags to be discarded.
		/// </summary>
		public void DropTextFormattingTags()
		{
			CkHtmlToXmlU_DropTextFormattingTagsW(m_pObj);
		}

		/// <summary>
		/// Queries whether the component is unlocked.
		/// </summary>
		/// <returns>true if unlocked, false if locked.</returns>
		public bool IsUnlocked()
		{
			// Nonzero means unlocked.
			int retval = CkHtmlToXmlU_IsUnlockedW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Reads a file into a byte array.
		/// </summary>
		/// <param name="path">The path of the file to read.</param>
		/// <returns>The file contents as a byte array.</returns>
		public byte[] ReadFile(string path)
		{
			// Native code fills this byte-data object. Its contents are copied into a managed
			// array before it is disposed, so the returned array does not depend on native memory.
			IntPtr ret_ckByteData = newCkByteData();
			// The native int result is not checked here. The returned array is whatever ckToBytes
			// yields from the object after the call.
			CkHtmlToXmlU_ReadFileW(m_pObj, path, ret_ckByteData);
			byte[] ret = ckToBytes(ret_ckByteData);
			// The byte-data object is disposed only after ckToBytes has produced the managed copy.
			// Reversing these two lines would read released memory.
			disposeCkByteData(ret_ckByteData);
			return ret;
		}

		/// <summary>
		/// Reads a text file in the given charset and returns its contents as a string.
		/// </summary>
		/// <param name="filename">The name of the file to read.</param>
		/// <param name="srcCharset">The character encoding of the file, such as "windows-1252",
		/// "utf-8", "utf-16", etc.</param>
		/// <returns>A string containing the contents of the file.</returns>
		public string ReadFileToString(string filename, string srcCharset)
		{
			// The native call returns a pointer to UTF-16 text, and ckFromUni turns it into a
			// managed string.
			IntPtr retval = CkHtmlToXmlU_readFileToStringW(m_pObj, filename, srcCharset);
			return ckFromUni(retval);
		}

		/// <summary>
		/// Saves the information about the last method call to a file.
		/// </summary>
		/// <param name="path">File path to save to.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SaveLastError(string path)
		{
			// Nonzero means the last-call information was written to the file.
			int retval = CkHtmlToXmlU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}

		/// <summary>
		/// Sets the HTML to be converted from an array of bytes.
		/// </summary>
		/// <param name="inData">The HTML as an array of bytes.</param>
		public void SetHtmlBytes(byte[] inData)
		{
			IntPtr inData_ck = newCkByteData();
			// ckFromBytes points inData_ck at an unmanaged buffer. That buffer must stay allocated
			// until the native call below has returned, so it is freed only afterwards.
			IntPtr inData_ptr = ckFromBytes(inData, inData_ck);
			// SetHtmlBytes returns nothing, so a failure surfaces only through the native object's
			// state, not through a result here.
			CkHtmlToXmlU_SetHtmlBytesW(m_pObj, inData_ck);
			// A nonzero pointer means a buffer was allocated and must be released with
			// FreeHGlobal. A Zero result leaves nothing to free.
			if (inData_ptr != System.IntPtr.Zero) Marshal.FreeHGlobal(inData_ptr);
			// The byte-data object is released last, after the buffer it referred to is no longer
			// needed.
			disposeCkByteData(inData_ck);
		}

		/// <summary>
		/// Sets the HTML to be converted from an HTML file.
		/// </summary>
		/// <param name="filename">The file to read the HTML into the internal HtmlToXml.Html
		/// property.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SetHtmlFromFile(string filename)
		{
			// Nonzero means the file was read into the Html property.
			int retval = CkHtmlToXmlU_SetHtmlFromFileW(m_pObj, filename);
			return (retval != 0);
		}

		/// <summary>
		/// The converted XML contained in a string.
		/// </summary>
		/// <returns>The XML contained in a string.</returns>
		public string ToXml()
		{
			IntPtr retval = CkHtmlToXmlU_toXmlW(m_pObj);
			return ckFromUni(retval);
		}

		/// <summary>
		/// Causes a previously dropped tag type to no longer be dropped.
		/// </summary>
		/// <param name="tagName">Tag name to be added to the list of tags that should not
		/// be discarded.</param>
		public void UndropTagType(string tagName)
		{
			CkHtmlToXmlU_UndropTagTypeW(m_pObj, tagName);
		}

		/// <summary>
		/// Causes text formatting tags to no longer be discarded.
		/// </summary>
		public void UndropTextFormattingTags()
		{
			CkHtmlToXmlU_UndropTextFormattingTagsW(m_pObj);
		}

		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		/// <param name="unlockCode">Text unlock code.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool UnlockComponent(string unlockCode)
		{
			// Nonzero means the unlock code was accepted.
			int retval = CkHtmlToXmlU_UnlockComponentW(m_pObj, unlockCode);
			return (retval != 0);
		}

		/// <summary>
		/// Writes a byte array to a file.
		/// </summary>
		/// <param name="path">The path of the file to write.</param>
		/// <param name="fileData">The file contents.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool WriteFile(string path, byte[] fileData)
		{
			IntPtr fileData_ck = newCkByteData();
			// This follows the same buffer lifetime as SetHtmlBytes: the buffer must outlive the
			// native write, then it and fileData_ck are released in that order.
			IntPtr fileData_ptr = ckFromBytes(fileData, fileData_ck);
			int retval = CkHtmlToXmlU_WriteFileW(m_pObj, path, fileData_ck);
			if (fileData_ptr != System.IntPtr.Zero) Marshal.FreeHGlobal(fileData_ptr);
			disposeCkByteData(fileData_ck);
			// The result is computed before the cleanup and returned after it, so the temporaries
			// are released on both success and failure.
			return (retval != 0);
		}

		/// <summary>
		/// Writes a string to a file using the specified charset encoding.
		/// </summary>
		/// <param name="stringToWrite">The string to be written.</param>
		/// <param name="filename">The file to be written.</param>
		/// <param name="charset">The character encoding: "Windows-1252", "utf-16", "ucs-2",
		/// "ascii", "utf-7", "euc-kr", "utf-32", etc.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool WriteStringToFile(string stringToWrite, string filename, string charset)
		{
			// Nonzero means the string was written in the given charset.
			int retval = CkHtmlToXmlU_WriteStringToFileW(m_pObj, stringToWrite, filename, charset);
			return (retval != 0);
		}
	}
}
