namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// CLS-compliant Wrapper class for the Chilkat AuthUtil class/control.<br/>
	/// Assortment of miscellaneous authentication methods.
	/// </summary>
	public class AuthUtil : CkObject  {
            /// <summary>
            /// Handle to the native AuthUtil object. It is zero after it has been released.
            /// </summary>
            private IntPtr m_pObj;

            /// <summary>
            /// Unlike AuthGoogle, the constructor takes no callback-ownership flag. Strings are
            /// marshaled as UTF-16 for the W exports.
            /// </summary>
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_CreateW();
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthUtilU_DisposeW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_debugLogFilePathW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthUtilU_putDebugLogFilePathW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_lastErrorHtmlW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_lastErrorTextW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_lastErrorXmlW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthUtilU_getLastMethodSuccessW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthUtilU_putLastMethodSuccessW(IntPtr pObj, int newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthUtilU_getVerboseLoggingW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthUtilU_putVerboseLoggingW(IntPtr pObj, int newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_versionW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthUtilU_SaveLastErrorW(IntPtr pObj, string path);
            /// <summary>
            /// All four arguments are marshaled as UTF-16 strings. The result is a pointer to a
            /// native string.
            /// </summary>
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthUtilU_walmartSignatureW(IntPtr pObj, string requestUrl, string consumerId, string privateKey, string requestMethod);

            /// <summary>
            /// Records whether the native object still needs releasing. It keeps the native dispose
            /// to a single call.
            /// </summary>
            private bool m_needDisposal = false;
			
		/// <summary>
		/// Creates an instance of the AuthUtil object
		/// </summary>
		public AuthUtil()
		{
			    // This wrapper owns the object created here and frees it on disposal.
			    m_pObj = CkAuthUtilU_CreateW();
			    m_needDisposal = true;
		}

		/// <summary>
		/// Used internally by Chilkat..
		/// </summary>
		public AuthUtil(System.IntPtr pNative)
		{
			    // Adopts an existing native handle and takes ownership of it, so disposal frees
			    // it. It must not also be freed elsewhere.
			    m_pObj = pNative;
			    m_needDisposal = true;
		}
		
		/// <summary>
		/// Called when the class is disposed.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The guard makes disposal idempotent across an explicit dispose and the finalizer.
			if (m_needDisposal)
			    {
				// The handle is cleared before the native release, so any call after this point
				// sees zero instead of a freed pointer.
				m_needDisposal = false;
				IntPtr tempVoid = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkAuthUtilU_DisposeW(tempVoid);
			    }
		}

		/// <summary>
		/// Allows for garbage collection.
		/// </summary>
		~AuthUtil()
		{
			    // Releases the native object when the caller never disposed it. It does nothing if
			    // disposal already ran.
			    disposeUnmanaged();
		}

		
		/// <summary>
		/// Used internally by Chilkat..
		/// </summary>
		public System.IntPtr getImpl()
		{
			    // Gives other wrappers the raw handle for native calls. It is zero once disposed.
			    return m_pObj;
		}

		/// <summary>
		/// When set to the full path of a filename, will turn on internal debug log
		/// capabilities. When turned on, the object will internally write and append
		/// to this file verbose progress events as methods are called.<br/>
		/// Default value is "".
		/// </summary>
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkAuthUtilU_debugLogFilePathW(m_pObj));
			}
			set {
				CkAuthUtilU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		/// <summary>
		/// When an HTTP method fails, this contains an HTML equivalent of the information in the LastErrorText
		/// property.<br/>
		/// Default value is "".
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkAuthUtilU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// When an HTTP method fails, this property contains a plain-text error/failure message that describes why
		/// the method failed.<br/>
		/// Default value is "".
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkAuthUtilU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// When an HTTP method fails, this contains an XML equivalent of the information in the LastErrorText
		/// property.<br/>
		/// Default value is "".
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkAuthUtilU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// The  LastMethodSuccess property is set to  true  or  false  when certain methods are called.<br/>
		/// Default value is false.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				// A nonzero native int maps to true.
				int val = CkAuthUtilU_getLastMethodSuccessW(m_pObj);
				return (val != 0) ? true : false;
			}
			set {
				// Sent as 1 or 0 because the native setter takes an int.
				CkAuthUtilU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// When true, indicates that verbose logging is enabled to aid in debugging.<br/>
		/// Default value is false.
		/// </summary>
		public bool VerboseLogging {
			get {
				int val = CkAuthUtilU_getVerboseLoggingW(m_pObj);
				return (val != 0) ? true : false;
			}
			set {
				CkAuthUtilU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Version of the Chilkat AuthUtil API/DLL.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkAuthUtilU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Saves the LastErrorText property to a file.<br/>
		/// <b>Returns:</b> Returns true for success, false for failure.
		/// </summary>
		/// <param name="path">The file path to save to.</param>
		public bool SaveLastError(string path)
		{
			    // Nonzero from native code means the file was saved.
			    int retval = CkAuthUtilU_SaveLastErrorW(m_pObj, path);
			
			    return (retval != 0);
		}

		/// <summary>
		/// Computes the Walmart API "WM_SEC.AUTH_SIGNATURE" header.<br/>
		/// <br/>
		/// https://developer.walmart.com/#/doc/intro/ff#signingAQuery<br/>
		/// <br/>
		/// requestUrl - The request URL.<br/>
		/// consumerId - The client ID provided by Walmart<br/>
		/// privateKey - The private key for signing (PEM or MIME format).<br/>
		/// requestMethod - "GET" or "POST"<br/>
		/// <br/>
		/// <b>Returns:</b> The signature.
		/// </summary>
		/// <param name="requestUrl">The request URL.</param>
		/// <param name="consumerId">The client ID provided by Walmart</param>
		/// <param name="privateKey">The private key for signing (PEM or MIME format).</param>
		/// <param name="requestMethod">"GET" or "POST"</param>
		public string WalmartSignature(string requestUrl, string consumerId, string privateKey, string requestMethod)
		{
			    // The whole signature is computed natively from the URL, consumer id, key text and
			    // method, and the wrapper does no validation. The returned string pointer is
			    // converted by ckFromUni.
			    IntPtr retval = CkAuthUtilU_walmartSignatureW(m_pObj, requestUrl, consumerId, privateKey, requestMethod);
			
			    return ckFromUni(retval);
		}
	}
	
}
