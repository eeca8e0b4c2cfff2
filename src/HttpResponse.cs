/*
 * Wraps a native HTTP response object in a managed class, and each property and method forwards to
 * an imported native function with the handle held in m_pObj. String results come back as native
 * pointers that the inherited ckFromUni helper turns into managed strings. Booleans cross the
 * boundary as ints, where nonzero means true and the setters send 1 or 0. A constructor creates or
 * adopts the handle, and disposeUnmanaged releases it once and leaves m_pObj at zero, so any call
 * made after disposal passes a zero handle to the native side.
 */
using System;
using System.Runtime.InteropServices;

using System.Text;

namespace Chilkat {
	public class HttpResponse : CkObject {
		
        /// <summary>
        /// Native handle for the response, passed as the first argument to every import below.
        /// disposeUnmanaged sets it back to IntPtr.Zero once the handle is released.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Every import uses CharSet.Unicode, so string arguments are marshalled as UTF-16 wide
        /// strings. String results are declared as IntPtr rather than string, so the marshaller
        /// does not take ownership of the native buffer; ckFromUni reads them instead.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkHttpResponseU_DisposeW(IntPtr handle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkHttpResponseU_getBodyW(IntPtr objHandle, IntPtr outBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_bodyQPW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_bodyStrW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_charsetW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern uint CkHttpResponseU_getContentLengthW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_dateStrW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkHttpResponseU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_domainW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_finalRedirectUrlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_fullMimeW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_headerW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_lastErrorTextW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkHttpResponseU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_getNumCookiesW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_getNumHeaderFieldsW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_getStatusCodeW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_statusLineW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_statusTextW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkHttpResponseU_putVerboseLoggingW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_versionW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_GetBodyBdW(IntPtr objHandle, IntPtr bData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_GetBodySbW(IntPtr objHandle, IntPtr sbResponseBody);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getCookieDomainW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getCookieExpiresStrW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getCookieNameW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getCookiePathW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getCookieValueW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getHeaderFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string fieldName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getHeaderFieldAttrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string fieldName, [MarshalAs(UnmanagedType.LPWStr)]string attrName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getHeaderNameW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_getHeaderValueW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_LoadTaskResultW(IntPtr objHandle, IntPtr task);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_SaveBodyBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_SaveBodyTextW(IntPtr objHandle, int bCrlf, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkHttpResponseU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkHttpResponseU_urlEncParamValueW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string encodedParamString, [MarshalAs(UnmanagedType.LPWStr)]string paramName);

		

	    /// <summary>
	    /// True while this wrapper owns a live handle. disposeUnmanaged clears it before releasing
	    /// the handle, so a second call, for example from the finalizer after an explicit dispose,
	    /// does nothing instead of releasing the same handle twice.
	    /// </summary>
	    private bool m_needDisposal = false;
		public HttpResponse()
		{
            // Allocates a new native response, which this wrapper now owns.
            m_pObj = CkHttpResponseU_CreateW();
            m_needDisposal = true;
		}

        /// <summary>
        /// Adopts a handle created elsewhere and takes ownership of it. This object will release it
        /// on disposal, so the handle must not also be released by whoever supplied it.
        /// </summary>
        public HttpResponse(IntPtr handle)
        {
            m_pObj = handle;
            m_needDisposal = true;
        }

		/// <summary>
		/// The flag is cleared and the field zeroed before the native release runs. Because of this
		/// order, a repeated call sees m_needDisposal false and returns, and the wrapper never
		/// keeps a handle that has already been freed.
		/// </summary>
		protected override void disposeUnmanaged() 
		{
			if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr h = m_pObj;
                m_pObj = IntPtr.Zero;
				CkHttpResponseU_DisposeW(h);
			}
		}

		/// <summary>
		/// The finalizer runs the same release path, so a response that is never disposed
		/// explicitly still frees its native object when it is collected.
		/// </summary>
		~HttpResponse()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so it can be passed to native calls, just as this class passes
		/// binData.getImpl() and task.getImpl(). The value is IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		
		/// <summary>
		/// Each read allocates a temporary native byte container, lets the native side fill it,
		/// copies the bytes into a new managed array and then frees the container. The copy is
		/// taken before the container is released, and every read returns a fresh array.
		/// </summary>
		public byte[] Body {
            get {
                IntPtr outBytes = newCkByteData();
				CkHttpResponseU_getBodyW(m_pObj, outBytes);
                byte[] outBytesRet = ckToBytes(outBytes);
                disposeCkByteData(outBytes);
                return outBytesRet;
			}
		}

		
		public string BodyQP {
			get {
				return ckFromUni(CkHttpResponseU_bodyQPW(m_pObj));
			}
		}

		
		public string BodyStr {
			get {
				return ckFromUni(CkHttpResponseU_bodyStrW(m_pObj));
			}
		}

		
		public string Charset {
			get {
				return ckFromUni(CkHttpResponseU_charsetW(m_pObj));
			}
		}

		
		/// <summary>
		/// Comes straight from the native object as an unsigned 32-bit value, with no conversion or
		/// range check in this wrapper.
		/// </summary>
		public uint ContentLength {
			get {
				return CkHttpResponseU_getContentLengthW(m_pObj);
			}
		}

		
		public string DateStr {
			get {
				return ckFromUni(CkHttpResponseU_dateStrW(m_pObj));
			}
		}
		
		/// <summary>
		/// The getter and setter go to separate native functions. The setter marshals value as an
		/// LPWStr and does nothing else with it.
		/// </summary>
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkHttpResponseU_debugLogFilePathW(m_pObj));
			}
			set {
                CkHttpResponseU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		
		public string Domain {
			get {
				return ckFromUni(CkHttpResponseU_domainW(m_pObj));
			}
		}

		
		public string FinalRedirectUrl {
			get {
				return ckFromUni(CkHttpResponseU_finalRedirectUrlW(m_pObj));
			}
		}

		
		public string FullMime {
			get {
				return ckFromUni(CkHttpResponseU_fullMimeW(m_pObj));
			}
		}

		
		public string Header {
			get {
				return ckFromUni(CkHttpResponseU_headerW(m_pObj));
			}
		}

		
		public string LastErrorHtml {
			get {
				return ckFromUni(CkHttpResponseU_lastErrorHtmlW(m_pObj));
			}
		}

		
		public string LastErrorText {
			get {
				return ckFromUni(CkHttpResponseU_lastErrorTextW(m_pObj));
			}
		}

		
		public string LastErrorXml {
			get {
				return ckFromUni(CkHttpResponseU_lastErrorXmlW(m_pObj));
			}
		}

		
		/// <summary>
		/// Both directions convert between int and bool, so a native value of 2 still reads as
		/// true, and writing true always sends exactly 1.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				int retval = CkHttpResponseU_getLastMethodSuccessW(m_pObj);
				return (retval != 0);
			}
			set {
				CkHttpResponseU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}


		
		/// <summary>
		/// A native count read on every access and never cached, so it reflects the native object's
		/// state at the time of the call.
		/// </summary>
		public int NumCookies {
			get {
				return CkHttpResponseU_getNumCookiesW(m_pObj);
			}
		}


		
		/// <summary>
		/// Read from the native side on each access, in the same way as NumCookies.
		/// </summary>
		public int NumHeaderFields {
			get {
				return CkHttpResponseU_getNumHeaderFieldsW(m_pObj);
			}
		}


		
		public int StatusCode {
			get {
				return CkHttpResponseU_getStatusCodeW(m_pObj);
			}
		}

		
		public string StatusLine {
			get {
				return ckFromUni(CkHttpResponseU_statusLineW(m_pObj));
			}
		}

		
		public string StatusText {
			get {
				return ckFromUni(CkHttpResponseU_statusTextW(m_pObj));
			}
		}

		
		public bool VerboseLogging {
			get {
				int retval = CkHttpResponseU_getVerboseLoggingW(m_pObj);
				return (retval != 0);
			}
			set {
				CkHttpResponseU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}

		
		public string Version {
			get {
				return ckFromUni(CkHttpResponseU_versionW(m_pObj));
			}
		}

		


		// method GetBodyBd
		public bool GetBodyBd(Chilkat.BinData binData)
		{
			// A null binData is passed as IntPtr.Zero instead of calling getImpl on it, so no
			// NullReferenceException is thrown here and the native function decides the outcome. A
			// nonzero result becomes true.
			int retval = CkHttpResponseU_GetBodyBdW(m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}


		// method GetBodySb
		public bool GetBodySb(Chilkat.StringBuilder sb)
		{
			// Follows the same null-to-IntPtr.Zero rule as GetBodyBd, here with the string-builder
			// handle.
			int retval = CkHttpResponseU_GetBodySbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
			return (retval != 0);
		}


		// method GetCookieDomain
		public string GetCookieDomain(int index)
		{
			// The index is passed through unchecked, so the native side decides what an
			// out-of-range or negative index returns. The other GetCookie methods below follow the
			// same pattern.
			IntPtr ptr = CkHttpResponseU_getCookieDomainW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method GetCookieExpiresStr
		public string GetCookieExpiresStr(int index)
		{
			IntPtr ptr = CkHttpResponseU_getCookieExpiresStrW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method GetCookieName
		public string GetCookieName(int index)
		{
			IntPtr ptr = CkHttpResponseU_getCookieNameW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method GetCookiePath
		public string GetCookiePath(int index)
		{
			IntPtr ptr = CkHttpResponseU_getCookiePathW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method GetCookieValue
		public string GetCookieValue(int index)
		{
			IntPtr ptr = CkHttpResponseU_getCookieValueW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method GetHeaderField
		public string GetHeaderField(string fieldName)
		{
			// Looks the header up by field name, whereas GetHeaderName and GetHeaderValue take a
			// positional index.
			IntPtr ptr = CkHttpResponseU_getHeaderFieldW(m_pObj, fieldName);
			return ckFromUni(ptr);
		}


		// method GetHeaderFieldAttr
		public string GetHeaderFieldAttr(string fieldName, string attrName)
		{
			// Both names are marshalled as wide strings and forwarded unchanged, with no trimming
			// or case folding in this wrapper.
			IntPtr ptr = CkHttpResponseU_getHeaderFieldAttrW(m_pObj, fieldName, attrName);
			return ckFromUni(ptr);
		}


		// method GetHeaderName
		public string GetHeaderName(int index)
		{
			IntPtr ptr = CkHttpResponseU_getHeaderNameW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method GetHeaderValue
		public string GetHeaderValue(int index)
		{
			IntPtr ptr = CkHttpResponseU_getHeaderValueW(m_pObj, index);
			return ckFromUni(ptr);
		}


		// method LoadTaskResult
		public bool LoadTaskResult(Chilkat.Task task)
		{
			// A null task becomes IntPtr.Zero, following the same null handling as GetBodyBd, and
			// the int result is mapped to bool.
			int retval = CkHttpResponseU_LoadTaskResultW(m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl());
			return (retval != 0);
		}


		// method SaveBodyBinary
		public bool SaveBodyBinary(string path)
		{
			// The path is forwarded as given, and only the native int result reports success, with
			// nonzero meaning true.
			int retval = CkHttpResponseU_SaveBodyBinaryW(m_pObj, path);
			return (retval != 0);
		}
		
		// method SaveBodyText
		public bool SaveBodyText(bool bCrlf, string path)
		{
			// Converts bCrlf to 1 or 0 before the call, since the native function takes an int
			// flag.
			int retval = CkHttpResponseU_SaveBodyTextW(m_pObj, ((bCrlf == true)?1:0), path);
			return (retval != 0);
		}
		
		// method SaveLastError
		public bool SaveLastError(string path)
		{
			// The path goes to the native side unchanged; a nonzero result becomes true.
			int retval = CkHttpResponseU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}
		

		// method UrlEncParamValue
		public string UrlEncParamValue(string encodedParamString, string paramName)
		{
			// Both strings are passed unchanged to the native function with the response handle,
			// and its pointer result is turned into a managed string through ckFromUni.
			IntPtr ptr = CkHttpResponseU_urlEncParamValueW(m_pObj, encodedParamString, paramName);
			return ckFromUni(ptr);
		}
        
    }
}
