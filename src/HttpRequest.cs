/*
 * Wraps a native HTTP request object in a managed class. A constructor either creates a native
 * handle or adopts one that is passed in, and stores it in m_pObj. Each property and method then
 * forwards that handle and its arguments to a matching native entry point. Strings go out as
 * UTF-16 pointers, and string results come back as native pointers that the inherited ckFromUni
 * helper turns into managed strings. Native int results become bool, with zero meaning false. The
 * handle is released at most once through disposeUnmanaged, which the finalizer also calls, and
 * getImpl hands the raw handle to other wrappers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat
{
	/// <summary>
	/// CLASS: HttpRequest
	/// </summary>
	public class HttpRequest : CkObject
	{
		/// <summary>
		/// Native handle that every extern call in this class receives as its first argument; it is
		/// set by a constructor and reset to IntPtr.Zero when disposeUnmanaged runs.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every import here uses CharSet.Unicode, and string parameters are marked LPWStr, so
		/// managed strings cross as null-terminated UTF-16 pointers. A changed signature must keep
		/// this pairing or the native side would read mismatched text.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_DisposeW(IntPtr handle);
		/// <summary>
		/// String getters are declared as returning IntPtr rather than string, so the marshaller
		/// does not take ownership of the native buffer. The wrapper properties pass that pointer
		/// to ckFromUni instead.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_boundaryW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putBoundaryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_charsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_contentTypeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putContentTypeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_entireHeaderW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putEntireHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_httpVerbW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putHttpVerbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_httpVersionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putHttpVersionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_lastErrorXmlW(IntPtr pObj);
		/// <summary>
		/// Booleans cross the boundary as int. The wrapper properties map zero to false and any
		/// other value to true, and they send 1 or 0 when setting.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_getNumHeaderFieldsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_getNumParamsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_pathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putPathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_getSendCharsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putSendCharsetW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_versionW(IntPtr pObj);
		/// <summary>
		/// The byte payload is an IntPtr to a native byte-data object built by the caller, not a
		/// managed array. See AddBytesForUpload for how it is created and freed around the call.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddBytesForUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string remoteFileName, IntPtr byteData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddBytesForUpload2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string remoteFileName, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)]string contentType);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddFileForUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string filePath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddFileForUpload2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string filePath, [MarshalAs(UnmanagedType.LPWStr)]string contentType);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_AddHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddMwsSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string domain, [MarshalAs(UnmanagedType.LPWStr)]string mwsSecretKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_AddParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddStringForUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string strData, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddStringForUpload2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string strData, [MarshalAs(UnmanagedType.LPWStr)]string charset, [MarshalAs(UnmanagedType.LPWStr)]string contentType);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_AddSubHeaderW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_GenerateRequestFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_generateRequestTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getHeaderFieldW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getHeaderNameW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getHeaderValueW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getParamNameW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getParamValueW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkHttpRequestU_getUrlEncodedParamsW(IntPtr pObj);
		/// <summary>
		/// Takes the raw handle of another wrapper object, obtained through its getImpl. A null
		/// wrapper is sent as IntPtr.Zero by LoadBodyFromBd.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_LoadBodyFromBdW(IntPtr pObj, IntPtr requestBody);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_LoadBodyFromBytesW(IntPtr pObj, IntPtr byteData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_LoadBodyFromFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filePath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_LoadBodyFromSbW(IntPtr pObj, IntPtr requestBody, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_LoadBodyFromStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string bodyStr, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_RemoveAllParamsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_RemoveHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_RemoveParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_SetFromUrlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string url);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_StreamBodyFromFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filePath);
		/// <summary>
		/// offset and numBytes are declared as strings, so the wrapper passes them as text with no
		/// numeric parsing or range checking of its own.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkHttpRequestU_StreamChunkFromFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path, [MarshalAs(UnmanagedType.LPWStr)]string offset, [MarshalAs(UnmanagedType.LPWStr)]string numBytes);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UseGetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UseHeadW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UsePostW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UsePostMultipartFormW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UsePutW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UseUploadW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UseUploadPutW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkHttpRequestU_UseXmlHttpW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string xmlBody);

		/// <summary>
		/// Ownership flag: true means this instance must call the native dispose function for
		/// m_pObj. It is cleared before disposal, so a second disposeUnmanaged call does nothing.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// Creates a fresh native request object and takes ownership of it. m_pObj holds whatever
		/// the create call returned; no check for IntPtr.Zero is made here.
		/// </summary>
		public HttpRequest()
		{
			m_pObj = CkHttpRequestU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and also marks it for disposal. After this, the wrapper
		/// owns the handle and will release it in disposeUnmanaged, so the supplier of pObj must
		/// not release it separately.
		/// </summary>
		public HttpRequest(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object at most once. The flag test and reset make repeated calls,
		/// such as an explicit dispose followed by the finalizer, harmless.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				m_needDisposal = false;
				// The handle is copied to a local and m_pObj is zeroed before the native release.
				// From then on any call on this instance passes IntPtr.Zero rather than the
				// released pointer.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkHttpRequestU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Finalizer fallback that releases the native object when the instance is collected
		/// without prior disposal. It relies on the same once-only flag in disposeUnmanaged.
		/// </summary>
		~HttpRequest()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass it to their own native calls, in the
		/// same way LoadBodyFromBd uses BinData.getImpl. Ownership stays with this instance, so the
		/// value is only usable while this object has not been disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}


		/// <summary>
		/// Each string property follows the same pattern. The getter converts the native pointer
		/// through ckFromUni, and the setter sends the managed string straight to the native put
		/// function. No caching happens on the managed side, so every read reflects the current
		/// native state.
		/// </summary>
		public string Boundary
		{
			get { return ckFromUni(CkHttpRequestU_boundaryW(m_pObj)); }
			set { CkHttpRequestU_putBoundaryW(m_pObj,value); }
		}

		public string Charset
		{
			get { return ckFromUni(CkHttpRequestU_charsetW(m_pObj)); }
			set { CkHttpRequestU_putCharsetW(m_pObj,value); }
		}

		public string ContentType
		{
			get { return ckFromUni(CkHttpRequestU_contentTypeW(m_pObj)); }
			set { CkHttpRequestU_putContentTypeW(m_pObj,value); }
		}

		public string DebugLogFilePath
		{
			get { return ckFromUni(CkHttpRequestU_debugLogFilePathW(m_pObj)); }
			set { CkHttpRequestU_putDebugLogFilePathW(m_pObj,value); }
		}

		public string EntireHeader
		{
			get { return ckFromUni(CkHttpRequestU_entireHeaderW(m_pObj)); }
			set { CkHttpRequestU_putEntireHeaderW(m_pObj,value); }
		}

		public string HttpVerb
		{
			get { return ckFromUni(CkHttpRequestU_httpVerbW(m_pObj)); }
			set { CkHttpRequestU_putHttpVerbW(m_pObj,value); }
		}

		public string HttpVersion
		{
			get { return ckFromUni(CkHttpRequestU_httpVersionW(m_pObj)); }
			set { CkHttpRequestU_putHttpVersionW(m_pObj,value); }
		}

		/// <summary>
		/// The three LastError properties are read-only here: only getters are defined, and each
		/// reads the native object's state on every access.
		/// </summary>
		public string LastErrorHtml
		{
			get { return ckFromUni(CkHttpRequestU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText
		{
			get { return ckFromUni(CkHttpRequestU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml
		{
			get { return ckFromUni(CkHttpRequestU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// The native object keeps this success flag itself. It is readable after any call, and it
		/// is also writable from managed code, which sends 1 for true and 0 for false.
		/// </summary>
		public bool LastMethodSuccess
		{
			get { int retval = CkHttpRequestU_getLastMethodSuccessW(m_pObj); return (retval == 0) ? false : true; }
			set { CkHttpRequestU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Count read live from the native side. It is the only bound the caller has for the index
		/// accepted by GetHeaderName and GetHeaderValue, which do no range check of their own.
		/// </summary>
		public int NumHeaderFields
		{
			get { return CkHttpRequestU_getNumHeaderFieldsW(m_pObj); }
		}

		public int NumParams
		{
			get { return CkHttpRequestU_getNumParamsW(m_pObj); }
		}

		public string Path
		{
			get { return ckFromUni(CkHttpRequestU_pathW(m_pObj)); }
			set { CkHttpRequestU_putPathW(m_pObj,value); }
		}

		/// <summary>
		/// Same int-to-bool mapping as LastMethodSuccess: any non-zero native value reads as true.
		/// </summary>
		public bool SendCharset
		{
			get { int retval = CkHttpRequestU_getSendCharsetW(m_pObj); return (retval == 0) ? false : true; }
			set { CkHttpRequestU_putSendCharsetW(m_pObj,value ? 1 : 0); }
		}

		public bool VerboseLogging
		{
			get { int retval = CkHttpRequestU_getVerboseLoggingW(m_pObj); return (retval == 0) ? false : true; }
			set { CkHttpRequestU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		public string Version
		{
			get { return ckFromUni(CkHttpRequestU_versionW(m_pObj)); }
		}


		// method: AddBytesForUpload
		public bool AddBytesForUpload(string name, string remoteFileName, byte[] byteData)
		{
			// Byte arrays need two temporaries. newCkByteData creates a native byte-data object,
			// and ckFromBytes fills it from byteData and returns an unmanaged block, which may be
			// IntPtr.Zero. Both must stay alive until the native call below has returned.
			IntPtr inByteData = newCkByteData();
			IntPtr objBytesPtr1 = ckFromBytes(byteData,inByteData);
			int retval = CkHttpRequestU_AddBytesForUploadW(m_pObj, name, remoteFileName, inByteData);
			// The unmanaged block is freed only after the native call, because freeing it earlier
			// would leave the native side reading released memory. The zero check skips freeing
			// when ckFromBytes returned no block.
			if (objBytesPtr1 != IntPtr.Zero) Marshal.FreeHGlobal(objBytesPtr1);
			// Releases the temporary byte-data object created above, so this method leaves no
			// native allocation behind whatever the result.
			disposeCkByteData(inByteData);
			return (retval == 0) ? false : true;
		}

		// method: AddBytesForUpload2
		public bool AddBytesForUpload2(string name, string remoteFileName, byte[] byteData, string contentType)
		{
			// Same allocate, call, then free sequence as AddBytesForUpload, with contentType
			// passed through as an extra string.
			IntPtr inByteData = newCkByteData();
			IntPtr objBytesPtr1 = ckFromBytes(byteData,inByteData);
			int retval = CkHttpRequestU_AddBytesForUpload2W(m_pObj, name, remoteFileName, inByteData, contentType);
			if (objBytesPtr1 != IntPtr.Zero) Marshal.FreeHGlobal(objBytesPtr1);
			disposeCkByteData(inByteData);
			return (retval == 0) ? false : true;
		}

		// method: AddFileForUpload
		public bool AddFileForUpload(string name, string filePath)
		{
			// File-based uploads pass only paths and names, so unlike the byte variants no native
			// buffers are allocated or freed on the managed side.
			int retval = CkHttpRequestU_AddFileForUploadW(m_pObj, name, filePath);
			return (retval == 0) ? false : true;
		}

		// method: AddFileForUpload2
		public bool AddFileForUpload2(string name, string filePath, string contentType)
		{
			int retval = CkHttpRequestU_AddFileForUpload2W(m_pObj, name, filePath, contentType);
			return (retval == 0) ? false : true;
		}

		// method: AddHeader
		public void AddHeader(string name, string value)
		{
			// Returns nothing, so a caller cannot learn the outcome from this call's return value.
			CkHttpRequestU_AddHeaderW(m_pObj, name, value);
		}

		// method: AddMwsSignature
		public bool AddMwsSignature(string domain, string mwsSecretKey)
		{
			// Both strings, including mwsSecretKey, are passed to the native call as given; the
			// wrapper neither validates nor keeps them.
			int retval = CkHttpRequestU_AddMwsSignatureW(m_pObj, domain, mwsSecretKey);
			return (retval == 0) ? false : true;
		}

		// method: AddParam
		public void AddParam(string name, string value)
		{
			CkHttpRequestU_AddParamW(m_pObj, name, value);
		}

		// method: AddStringForUpload
		public bool AddStringForUpload(string name, string filename, string strData, string charset)
		{
			int retval = CkHttpRequestU_AddStringForUploadW(m_pObj, name, filename, strData, charset);
			return (retval == 0) ? false : true;
		}

		// method: AddStringForUpload2
		public bool AddStringForUpload2(string name, string filename, string strData, string charset, string contentType)
		{
			int retval = CkHttpRequestU_AddStringForUpload2W(m_pObj, name, filename, strData, charset, contentType);
			return (retval == 0) ? false : true;
		}

		// method: AddSubHeader
		public bool AddSubHeader(int index, string name, string value)
		{
			// index is forwarded unchecked; any rejection of a bad index can only surface as a
			// false result from the native call.
			int retval = CkHttpRequestU_AddSubHeaderW(m_pObj, index, name, value);
			return (retval == 0) ? false : true;
		}


		// method: GenerateRequestFile
		public bool GenerateRequestFile(string path)
		{
			int retval = CkHttpRequestU_GenerateRequestFileW(m_pObj, path);
			return (retval == 0) ? false : true;
		}

		// method: GenerateRequestText
		public string GenerateRequestText()
		{
			// Builds the request text on the native side and converts it through ckFromUni;
			// nothing is stored on the managed side.
			IntPtr retval = CkHttpRequestU_generateRequestTextW(m_pObj);
			return ckFromUni(retval);
		}

		// method: GetHeaderField
		public string GetHeaderField(string name)
		{
			IntPtr retval = CkHttpRequestU_getHeaderFieldW(m_pObj, name);
			return ckFromUni(retval);
		}

		// method: GetHeaderName
		public string GetHeaderName(int index)
		{
			// Paired with GetHeaderValue using the same index, so a loop from 0 to NumHeaderFields
			// minus one reads name and value pairs. The wrapper itself performs no bounds check.
			IntPtr retval = CkHttpRequestU_getHeaderNameW(m_pObj, index);
			return ckFromUni(retval);
		}

		// method: GetHeaderValue
		public string GetHeaderValue(int index)
		{
			IntPtr retval = CkHttpRequestU_getHeaderValueW(m_pObj, index);
			return ckFromUni(retval);
		}

		// method: GetParam
		public string GetParam(string name)
		{
			// Looks a parameter up by name; GetParamName and GetParamValue below give index-based
			// access bounded by NumParams.
			IntPtr retval = CkHttpRequestU_getParamW(m_pObj, name);
			return ckFromUni(retval);
		}

		// method: GetParamName
		public string GetParamName(int index)
		{
			IntPtr retval = CkHttpRequestU_getParamNameW(m_pObj, index);
			return ckFromUni(retval);
		}

		// method: GetParamValue
		public string GetParamValue(int index)
		{
			IntPtr retval = CkHttpRequestU_getParamValueW(m_pObj, index);
			return ckFromUni(retval);
		}

		// method: GetUrlEncodedParams
		public string GetUrlEncodedParams()
		{
			// Whatever text the native side produces is returned through ckFromUni unchanged; the
			// wrapper does no encoding of its own.
			IntPtr retval = CkHttpRequestU_getUrlEncodedParamsW(m_pObj);
			return ckFromUni(retval);
		}

		// method: LoadBodyFromBd
		public bool LoadBodyFromBd(Chilkat.BinData requestBody)
		{
			// A null BinData is not rejected here; it is sent as IntPtr.Zero and left to the
			// native call, whose int result becomes the returned bool.
			int retval = CkHttpRequestU_LoadBodyFromBdW(m_pObj, requestBody == null ? IntPtr.Zero : requestBody.getImpl());
			return (retval == 0) ? false : true;
		}

		// method: LoadBodyFromBytes
		public bool LoadBodyFromBytes(byte[] byteData)
		{
			// Uses the same temporary native byte-data lifecycle as AddBytesForUpload: allocate,
			// fill, call, then free the unmanaged block and dispose the byte-data object.
			IntPtr inByteData = newCkByteData();
			IntPtr objBytesPtr1 = ckFromBytes(byteData,inByteData);
			int retval = CkHttpRequestU_LoadBodyFromBytesW(m_pObj, inByteData);
			if (objBytesPtr1 != IntPtr.Zero) Marshal.FreeHGlobal(objBytesPtr1);
			disposeCkByteData(inByteData);
			return (retval == 0) ? false : true;
		}

		// method: LoadBodyFromFile
		public bool LoadBodyFromFile(string filePath)
		{
			int retval = CkHttpRequestU_LoadBodyFromFileW(m_pObj, filePath);
			return (retval == 0) ? false : true;
		}

		// method: LoadBodyFromSb
		public bool LoadBodyFromSb(Chilkat.StringBuilder requestBody, string charset)
		{
			// As in LoadBodyFromBd, a null StringBuilder becomes IntPtr.Zero. charset travels with
			// the text so the native side receives both together.
			int retval = CkHttpRequestU_LoadBodyFromSbW(m_pObj, requestBody == null ? IntPtr.Zero : requestBody.getImpl(), charset);
			return (retval == 0) ? false : true;
		}

		// method: LoadBodyFromString
		public bool LoadBodyFromString(string bodyStr, string charset)
		{
			int retval = CkHttpRequestU_LoadBodyFromStringW(m_pObj, bodyStr, charset);
			return (retval == 0) ? false : true;
		}

		// method: RemoveAllParams
		public void RemoveAllParams()
		{
			// Void call; the parameter count can be checked afterwards through NumParams.
			CkHttpRequestU_RemoveAllParamsW(m_pObj);
		}

		// method: RemoveHeader
		public bool RemoveHeader(string name)
		{
			// Unlike RemoveParam, this returns the native int result mapped to bool, so a caller
			// can tell whether the native side reported success.
			int retval = CkHttpRequestU_RemoveHeaderW(m_pObj, name);
			return (retval == 0) ? false : true;
		}

		// method: RemoveParam
		public void RemoveParam(string name)
		{
			// Void call, so the managed side gets no indication from it whether the named
			// parameter existed.
			CkHttpRequestU_RemoveParamW(m_pObj, name);
		}

		// method: SaveLastError
		public bool SaveLastError(string path)
		{
			// The path is passed as given; the returned bool is the only outcome the wrapper
			// reports.
			int retval = CkHttpRequestU_SaveLastErrorW(m_pObj, path);
			return (retval == 0) ? false : true;
		}

		// method: SetFromUrl
		public void SetFromUrl(string url)
		{
			// Void call; any effect shows only through later reads such as Path or the header
			// properties.
			CkHttpRequestU_SetFromUrlW(m_pObj, url);
		}

		// method: StreamBodyFromFile
		public bool StreamBodyFromFile(string filePath)
		{
			int retval = CkHttpRequestU_StreamBodyFromFileW(m_pObj, filePath);
			return (retval == 0) ? false : true;
		}

		// method: StreamChunkFromFile
		public bool StreamChunkFromFile(string path, string offset, string numBytes)
		{
			// Both numeric values reach the native side as strings. The wrapper does no
			// conversion, so a caller with a long value must format it as text, for example
			// 1048576 becomes "1048576".
			int retval = CkHttpRequestU_StreamChunkFromFileW(m_pObj, path, offset, numBytes);
			return (retval == 0) ? false : true;
		}

		// method: UseGet
		public void UseGet()
		{
			// The Use methods each make one void native call with no managed-side state; the
			// resulting choice can be read back through HttpVerb.
			CkHttpRequestU_UseGetW(m_pObj);
		}

		// method: UseHead
		public void UseHead()
		{
			CkHttpRequestU_UseHeadW(m_pObj);
		}

		// method: UsePost
		public void UsePost()
		{
			CkHttpRequestU_UsePostW(m_pObj);
		}

		// method: UsePostMultipartForm
		public void UsePostMultipartForm()
		{
			CkHttpRequestU_UsePostMultipartFormW(m_pObj);
		}

		// method: UsePut
		public void UsePut()
		{
			CkHttpRequestU_UsePutW(m_pObj);
		}

		// method: UseUpload
		public void UseUpload()
		{
			CkHttpRequestU_UseUploadW(m_pObj);
		}

		// method: UseUploadPut
		public void UseUploadPut()
		{
			CkHttpRequestU_UseUploadPutW(m_pObj);
		}

		// method: UseXmlHttp
		public void UseXmlHttp(string xmlBody)
		{
			// The XML body is passed as a UTF-16 string in the same call that selects this mode,
			// so no separate body-loading call is made here.
			CkHttpRequestU_UseXmlHttpW(m_pObj, xmlBody);
		}
	}
}
