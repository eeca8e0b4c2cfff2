/*
 * Wraps a native charset-conversion object in a managed class. One constructor creates the native
 * object and the other adopts an existing handle. The properties and conversion methods forward
 * that handle to a matching P/Invoke entry point. Strings go in as UTF-16 and come back as native
 * pointers, which the inherited ckFromUni converts. Byte arrays are copied into temporary native
 * byte-data handles for each call, and results are copied out of an output handle into a new
 * managed array. Native ints become bools with zero as false, and the handle is released at most
 * once, through disposeUnmanaged or the finalizer.
 */
namespace Chilkat
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Derives from CkObject. Its inherited helpers (ckFromUni, newCkByteData, ckFromBytes,
	/// ckToBytes, disposeCkByteData) do all of the marshalling in this class, and disposeUnmanaged
	/// overrides its release hook.
	/// </summary>
	public class Charset : CkObject
	{
		/// <summary>
		/// Native handle passed as the first argument to every entry point below; it is reset to
		/// Zero when the wrapper is disposed.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every import binds to the same native library with CharSet.Unicode, so string arguments
		/// are marshaled as UTF-16. Entry points that produce text are declared as returning IntPtr
		/// instead of string. The marshaler therefore neither converts nor frees that memory, and
		/// ckFromUni does the conversion.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_altToCharsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putAltToCharsetW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getErrorActionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putErrorActionW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_fromCharsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putFromCharsetW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastInputAsHexW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastInputAsQPW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastOutputAsHexW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lastOutputAsQPW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getSaveLastW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putSaveLastW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_toCharsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putToCharsetW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_CharsetToCodePageW(IntPtr pObj, string charsetName);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_codePageToCharsetW(IntPtr pObj, int codePage);
		/// <summary>
		/// Byte arguments and results travel as IntPtr handles made by newCkByteData. The native
		/// side reads input from one handle and writes output into the pRetVal handle supplied by
		/// the caller.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertDataW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFileW(IntPtr pObj, string inPath, string destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFileNoPreambleW(IntPtr pObj, string inPath, string destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFromUnicodeW(IntPtr pObj, string inData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertFromUtf16W(IntPtr pObj, IntPtr uniData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertHtmlW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertHtmlFileW(IntPtr pObj, string inPath, string destPath);
		/// <summary>
		/// Returns a string pointer directly instead of filling an output handle, so its wrapper
		/// needs no output byte-data handle.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_convertToUnicodeW(IntPtr pObj, IntPtr inData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ConvertToUtf16W(IntPtr pObj, IntPtr mbData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_entityEncodeDecW(IntPtr pObj, string str);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_entityEncodeHexW(IntPtr pObj, string str);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_getHtmlCharsetW(IntPtr pObj, IntPtr inData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_getHtmlFileCharsetW(IntPtr pObj, string htmlFilePath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_htmlDecodeToStrW(IntPtr pObj, string inStr);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_HtmlEntityDecodeW(IntPtr pObj, IntPtr inHtml, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_HtmlEntityDecodeFileW(IntPtr pObj, string inPath, string destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_IsUnlockedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_lowerCaseW(IntPtr pObj, string inStr);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_ReadFileW(IntPtr pObj, string path, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_readFileToStringW(IntPtr pObj, string path, string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_SetErrorBytesW(IntPtr pObj, IntPtr data);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCharsetU_SetErrorStringW(IntPtr pObj, string str, string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_UnlockComponentW(IntPtr pObj, string unlockCode);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_upperCaseW(IntPtr pObj, string inStr);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCharsetU_urlDecodeStrW(IntPtr pObj, string inStr);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_VerifyDataW(IntPtr pObj, string charset, IntPtr inData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_VerifyFileW(IntPtr pObj, string charset, string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_WriteFileW(IntPtr pObj, string path, IntPtr byteData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkCharsetU_WriteStringToFileW(IntPtr pObj, string textData, string path, string charset);



		/// <summary>
		/// True while this wrapper owns m_pObj. Both constructors set it, and disposeUnmanaged
		/// clears it before releasing, which is what makes release happen at most once.
		/// </summary>
		bool m_needDisposal = false;
		public Charset()
		{
			m_pObj = CkCharsetU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts p and marks it for disposal, so this wrapper owns the handle from now on. If
		/// another owner also releases p, the same native object is released twice.
		/// </summary>
		public Charset(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the flag and moves m_pObj to Zero before calling the native dispose. A second
		/// call, such as the finalizer running after an explicit dispose, then finds m_needDisposal
		/// false and does nothing.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkCharsetU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Fallback for wrappers that are never disposed explicitly. It goes through the same
		/// guarded path, so a handle that was already released is not released again.
		/// </summary>
		~Charset()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Hands out the raw handle without transferring ownership. After disposal this returns
		/// Zero, and any copy taken earlier no longer refers to a live native object.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// String properties share one pattern: the getter converts the returned native pointer
		/// with ckFromUni, and the setter passes the managed string straight through as UTF-16.
		/// </summary>
		public string AltToCharset {
			get { return ckFromUni(CkCharsetU_altToCharsetW(m_pObj)); }
			set { CkCharsetU_putAltToCharsetW(m_pObj, value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkCharsetU_debugLogFilePathW(m_pObj)); }
			set { CkCharsetU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Any int is forwarded unchanged in both directions; this side does no range check or
		/// mapping.
		/// </summary>
		public int ErrorAction {
			get { return CkCharsetU_getErrorActionW(m_pObj); }
			set { CkCharsetU_putErrorActionW(m_pObj, value); }
		}

		public string FromCharset {
			get { return ckFromUni(CkCharsetU_fromCharsetW(m_pObj)); }
			set { CkCharsetU_putFromCharsetW(m_pObj, value); }
		}

		/// <summary>
		/// The LastError properties have getters only, so they can be read but not assigned from
		/// managed code.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkCharsetU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkCharsetU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkCharsetU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Read-only, like the other LastInput and LastOutput properties; each read fetches a fresh
		/// native string and converts it.
		/// </summary>
		public string LastInputAsHex {
			get { return ckFromUni(CkCharsetU_lastInputAsHexW(m_pObj)); }
		}

		public string LastInputAsQP {
			get { return ckFromUni(CkCharsetU_lastInputAsQPW(m_pObj)); }
		}

		/// <summary>
		/// Bool properties map the native int as zero to false and any other value to true, so a
		/// native 2 reads as true. The setter always writes exactly 1 or 0.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkCharsetU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
			set { CkCharsetU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public string LastOutputAsHex {
			get { return ckFromUni(CkCharsetU_lastOutputAsHexW(m_pObj)); }
		}

		public string LastOutputAsQP {
			get { return ckFromUni(CkCharsetU_lastOutputAsQPW(m_pObj)); }
		}

		public bool SaveLast {
			get { return (CkCharsetU_getSaveLastW(m_pObj) == 0) ? false : true; }
			set { CkCharsetU_putSaveLastW(m_pObj, value ? 1 : 0); }
		}

		public string ToCharset {
			get { return ckFromUni(CkCharsetU_toCharsetW(m_pObj)); }
			set { CkCharsetU_putToCharsetW(m_pObj, value); }
		}

		public bool VerboseLogging {
			get { return (CkCharsetU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
			set { CkCharsetU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public string Version {
			get { return ckFromUni(CkCharsetU_versionW(m_pObj)); }
		}

		// ----------------------
		// Methods
		// ----------------------
		public int CharsetToCodePage(string charsetName)
		{
			int retVal = CkCharsetU_CharsetToCodePageW(m_pObj, charsetName);
			return retVal;
		}

		/// <summary>
		/// The single int argument needs no marshalling; only the returned pointer goes through
		/// ckFromUni.
		/// </summary>
		public string CodePageToCharset(int codePage)
		{
			IntPtr tmp_pRetStr = CkCharsetU_codePageToCharsetW(m_pObj, codePage);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// Byte-to-byte conversion, with the setup and teardown order shared by ConvertFromUtf16,
		/// ConvertHtml, ConvertToUtf16 and HtmlEntityDecode.
		/// </summary>
		public byte[] ConvertData(byte[] inData)
		{
			// The output handle is created first and stays alive until its bytes have been copied
			// out at the end.
			IntPtr outData = newCkByteData();
			IntPtr tmp_inData = newCkByteData();
			// ckFromBytes fills tmp_inData from the managed array. When its returned pointer is
			// not Zero, that block is freed with FreeHGlobal only after the native call has
			// finished with the input.
			IntPtr zz_inData = ckFromBytes(inData, tmp_inData);
				
			CkCharsetU_ConvertDataW(m_pObj, tmp_inData, outData);

			// Input memory is released before the output is read, in two steps: the HGlobal block,
			// then the byte-data handle.
			if (zz_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_inData);
			disposeCkByteData(tmp_inData);

			// The bytes are copied into a managed array before the output handle is disposed;
			// reading after disposeCkByteData would touch released native memory.
			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		/// <summary>
		/// File converters pass both paths as UTF-16 strings, and a native zero becomes false with
		/// any other value true.
		/// </summary>
		public bool ConvertFile(string inPath, string destPath)
		{
			int retVal = CkCharsetU_ConvertFileW(m_pObj, inPath, destPath);
			return (retVal == 0) ? false : true;
		}

		public bool ConvertFileNoPreamble(string inPath, string destPath)
		{
			int retVal = CkCharsetU_ConvertFileNoPreambleW(m_pObj, inPath, destPath);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The input is a managed string marshaled by the runtime, so this method needs only an
		/// output handle and has no input buffer to free.
		/// </summary>
		public byte[] ConvertFromUnicode(string inData)
		{
			IntPtr outData = newCkByteData();
			CkCharsetU_ConvertFromUnicodeW(m_pObj, inData, outData);

			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		/// <summary>
		/// Same sequence as ConvertData: the input goes into its own handle, the input is freed
		/// after the call, and the output is copied out before disposal.
		/// </summary>
		public byte[] ConvertFromUtf16(byte[] uniData)
		{
			IntPtr outData = newCkByteData();
			IntPtr tmp_uniData = newCkByteData();
			IntPtr zz_uniData = ckFromBytes(uniData, tmp_uniData);
				
			CkCharsetU_ConvertFromUtf16W(m_pObj, tmp_uniData, outData);

			if (zz_uniData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_uniData);
			disposeCkByteData(tmp_uniData);

			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		public byte[] ConvertHtml(byte[] inData)
		{
			IntPtr outData = newCkByteData();
			IntPtr tmp_inData = newCkByteData();
			IntPtr zz_inData = ckFromBytes(inData, tmp_inData);
				
			CkCharsetU_ConvertHtmlW(m_pObj, tmp_inData, outData);

			if (zz_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_inData);
			disposeCkByteData(tmp_inData);

			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		public bool ConvertHtmlFile(string inPath, string destPath)
		{
			int retVal = CkCharsetU_ConvertHtmlFileW(m_pObj, inPath, destPath);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The input buffers are freed before the returned pointer is converted, and ckFromUni is
		/// the last step.
		/// </summary>
		public string ConvertToUnicode(byte[] inData)
		{
			IntPtr tmp_inData = newCkByteData();
			IntPtr zz_inData = ckFromBytes(inData, tmp_inData);
			
			IntPtr tmp_pRetStr = CkCharsetU_convertToUnicodeW(m_pObj, tmp_inData);
			if (zz_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_inData);
			disposeCkByteData(tmp_inData);
			return ckFromUni(tmp_pRetStr);
		}

		public byte[] ConvertToUtf16(byte[] mbData)
		{
			IntPtr outData = newCkByteData();
			IntPtr tmp_mbData = newCkByteData();
			IntPtr zz_mbData = ckFromBytes(mbData, tmp_mbData);
				
			CkCharsetU_ConvertToUtf16W(m_pObj, tmp_mbData, outData);

			if (zz_mbData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_mbData);
			disposeCkByteData(tmp_mbData);

			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		/// <summary>
		/// String in and string pointer out, with no byte-data handles involved; EntityEncodeHex
		/// below follows the same shape.
		/// </summary>
		public string EntityEncodeDec(string str)
		{
			IntPtr tmp_pRetStr = CkCharsetU_entityEncodeDecW(m_pObj, str);
			return ckFromUni(tmp_pRetStr);
		}

		public string EntityEncodeHex(string str)
		{
			IntPtr tmp_pRetStr = CkCharsetU_entityEncodeHexW(m_pObj, str);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// Takes bytes but returns text. The input goes through the usual ckFromBytes and
		/// FreeHGlobal lifecycle, and only the result pointer is converted.
		/// </summary>
		public string GetHtmlCharset(byte[] inData)
		{
			IntPtr tmp_inData = newCkByteData();
			IntPtr zz_inData = ckFromBytes(inData, tmp_inData);
			
			IntPtr tmp_pRetStr = CkCharsetU_getHtmlCharsetW(m_pObj, tmp_inData);
			if (zz_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_inData);
			disposeCkByteData(tmp_inData);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// Only the path crosses as a string here; reading the file itself happens on the native
		/// side.
		/// </summary>
		public string GetHtmlFileCharset(string htmlFilePath)
		{
			IntPtr tmp_pRetStr = CkCharsetU_getHtmlFileCharsetW(m_pObj, htmlFilePath);
			return ckFromUni(tmp_pRetStr);
		}

		public string HtmlDecodeToStr(string inStr)
		{
			IntPtr tmp_pRetStr = CkCharsetU_htmlDecodeToStrW(m_pObj, inStr);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// Like ConvertData, except that the input handle is built from the HTML bytes in inHtml.
		/// </summary>
		public byte[] HtmlEntityDecode(byte[] inHtml)
		{
			IntPtr outData = newCkByteData();
			IntPtr tmp_inHtml = newCkByteData();
			IntPtr zz_inHtml = ckFromBytes(inHtml, tmp_inHtml);
				
			CkCharsetU_HtmlEntityDecodeW(m_pObj, tmp_inHtml, outData);

			if (zz_inHtml != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_inHtml);
			disposeCkByteData(tmp_inHtml);

			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		public bool HtmlEntityDecodeFile(string inPath, string destPath)
		{
			int retVal = CkCharsetU_HtmlEntityDecodeFileW(m_pObj, inPath, destPath);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The native int maps to a bool, so any nonzero status reads as true.
		/// </summary>
		public bool IsUnlocked()
		{
			int retVal = CkCharsetU_IsUnlockedW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		public string LowerCase(string inStr)
		{
			IntPtr tmp_pRetStr = CkCharsetU_lowerCaseW(m_pObj, inStr);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// The path goes in as a string and the file contents come back through a single output
		/// handle, copied into a managed array before that handle is disposed.
		/// </summary>
		public byte[] ReadFile(string path)
		{
			IntPtr outData = newCkByteData();
				
			CkCharsetU_ReadFileW(m_pObj, path, outData);

			byte[] retBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return retBytes;
		}

		/// <summary>
		/// The charset name is passed as a string and forwarded without validation on this side.
		/// </summary>
		public string ReadFileToString(string path, string charset)
		{
			IntPtr tmp_pRetStr = CkCharsetU_readFileToStringW(m_pObj, path, charset);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// Writes to the given path natively and reports the outcome as a bool, with zero as false.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkCharsetU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Has no return value; the input block and handle are still freed after the call, in the
		/// same order as the converters use.
		/// </summary>
		public void SetErrorBytes(byte[] data)
		{
			IntPtr tmp_data = newCkByteData();
			IntPtr zz_data = ckFromBytes(data, tmp_data);
			
			CkCharsetU_SetErrorBytesW(m_pObj, tmp_data);
			if (zz_data != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_data);
			disposeCkByteData(tmp_data);
		}

		/// <summary>
		/// Both arguments are forwarded as UTF-16 strings with no conversion on this side.
		/// </summary>
		public void SetErrorString(string str, string charset)
		{
			CkCharsetU_SetErrorStringW(m_pObj, str, charset);
		}

		/// <summary>
		/// The code string is forwarded unchanged, and the native int result is mapped to a bool.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			int retVal = CkCharsetU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal == 0) ? false : true;
		}

		public string UpperCase(string inStr)
		{
			IntPtr tmp_pRetStr = CkCharsetU_upperCaseW(m_pObj, inStr);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// String in and string pointer out; the result is converted with ckFromUni like the other
		/// text helpers.
		/// </summary>
		public string UrlDecodeStr(string inStr)
		{
			IntPtr tmp_pRetStr = CkCharsetU_urlDecodeStrW(m_pObj, inStr);
			return ckFromUni(tmp_pRetStr);
		}

		/// <summary>
		/// The result is captured in retVal before the input buffers are freed, and it is mapped to
		/// a bool only after cleanup.
		/// </summary>
		public bool VerifyData(string charset, byte[] inData)
		{
			IntPtr tmp_inData = newCkByteData();
			IntPtr zz_inData = ckFromBytes(inData, tmp_inData);
				
			int retVal = CkCharsetU_VerifyDataW(m_pObj, charset, tmp_inData);

			if (zz_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_inData);
			disposeCkByteData(tmp_inData);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Checks a file by path; the native int maps to a bool with zero as false.
		/// </summary>
		public bool VerifyFile(string charset, string path)
		{
			int retVal = CkCharsetU_VerifyFileW(m_pObj, charset, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The bytes to write are staged in a temporary handle, and the status is kept until that
		/// handle has been released.
		/// </summary>
		public bool WriteFile(string path, byte[] byteData)
		{
			IntPtr tmp_byteData = newCkByteData();
			IntPtr zz_byteData = ckFromBytes(byteData, tmp_byteData);
				
			int retVal = CkCharsetU_WriteFileW(m_pObj, path, tmp_byteData);

			if (zz_byteData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(zz_byteData);
			disposeCkByteData(tmp_byteData);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The arguments are ordered text, path, charset, unlike ReadFileToString's
		/// path-then-charset, and they are forwarded to the native call in that same order.
		/// </summary>
		public bool WriteStringToFile(string textData, string path, string charset)
		{
			int retVal = CkCharsetU_WriteStringToFileW(m_pObj, textData, path, charset);
			return (retVal == 0) ? false : true;
		}
	}
}
