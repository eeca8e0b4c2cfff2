namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// CLS-compliant Wrapper class for the Chilkat AuthGoogle class/control.<br/>
	/// Google service account                             
	/// </summary>
	public class AuthGoogle : CkObject  {
            /// <summary>
            /// Handle to the native AuthGoogle object. It is set to zero once the object has been
            /// released, so later calls pass a zero handle.
            /// </summary>
            private IntPtr m_pObj;

            // Holds the registered delegates so they stay reachable while native code may call them.
            private AbortCheck m_abortCheckCb;
            private PercentDone m_percentDoneCb;
            private ProgressInfo m_progressInfoCb;
            private TaskIdCompleted m_taskIdCompletedCb;
            private TextData m_textDataCb;

            /// <summary>
            /// Every entry point below comes from the same native library. CharSet.Unicode marshals
            /// the managed strings as UTF-16 to match the W-suffixed exports.
            /// </summary>
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_Create2W(int bCallbackOwned);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_DisposeW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_accessTokenW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putAccessTokenW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_debugLogFilePathW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putDebugLogFilePathW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_emailAddressW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putEmailAddressW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_getExpireNumSecondsW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putExpireNumSecondsW(IntPtr pObj, int newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_jsonKeyW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putJsonKeyW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_lastErrorHtmlW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_lastErrorTextW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_lastErrorXmlW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_getLastMethodSuccessW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putLastMethodSuccessW(IntPtr pObj, int newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_getNumSecondsRemainingW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_scopeW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putScopeW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_subEmailAddressW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putSubEmailAddressW(IntPtr pObj, string newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_getValidW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_getVerboseLoggingW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_putVerboseLoggingW(IntPtr pObj, int newVal);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_versionW(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_GetP12W(IntPtr pObj);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_ObtainAccessTokenW(IntPtr pObj, IntPtr connection);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern IntPtr CkAuthGoogleU_ObtainAccessTokenAsyncW(IntPtr pObj, IntPtr connection);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_SaveLastErrorW(IntPtr pObj, string path);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern int CkAuthGoogleU_SetP12W(IntPtr pObj, IntPtr key);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
            [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
            private static extern void CkAuthGoogleU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

            /// <summary>
            /// Records whether this wrapper still has to release the native object. It is checked
            /// so the native dispose runs at most once.
            /// </summary>
            private bool m_needDisposal = false;
			
		/// <summary>
		/// Creates an instance of the AuthGoogle object
		/// </summary>
		public AuthGoogle()
		{
			    // The 1 is passed as the bCallbackOwned argument. This wrapper owns the new native
			    // object, so it is released on disposal.
			    m_pObj = CkAuthGoogleU_Create2W(1);
			    m_needDisposal = true;
		}

		/// <summary>
		/// Used internally by Chilkat..
		/// </summary>
		public AuthGoogle(System.IntPtr pNative)
		{
			    // Adopts a handle produced by native code, for example one returned from another
			    // wrapper's method. Disposing this wrapper frees that handle, so no other owner
			    // may free it too.
			    m_pObj = pNative;
			    m_needDisposal = true;
		}
		
		/// <summary>
		/// Called when the class is disposed.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag stops a second release when both an explicit dispose and the finalizer run.
			if (m_needDisposal)
			    {
				// The flag is cleared and the handle zeroed before the native call. A repeated or
				// reentrant call then sees no handle instead of freeing it twice.
				m_needDisposal = false;
				IntPtr tempVoid = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkAuthGoogleU_DisposeW(tempVoid);
			    }
		}

		/// <summary>
		/// Allows for garbage collection.
		/// </summary>
		~AuthGoogle()
		{
			    // If the caller never disposed the object, the finalizer still releases the native
			    // object. This relies on the same guard, so it does nothing after an explicit
			    // dispose.
			    disposeUnmanaged();
		}

		
		/// <summary>
		/// Used internally by Chilkat..
		/// </summary>
		public System.IntPtr getImpl()
		{
			    // Exposes the raw handle so other wrappers can pass this object to native calls.
			    // It is zero after disposal.
			    return m_pObj;
		}

		/// <summary>
		/// Delegate type that allows for AbortCheck callbacks.<br/>
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool), Out] out bool abort);


		/// <summary>
		/// Sets the function that will be called when the AbortCheck event occurs. <br/>
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			    // The native code calls this delegate to ask whether the current operation should
			    // stop. Setting the out parameter to true requests the abort.
			    m_abortCheckCb = callbackObj;
			    CkAuthGoogleU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Delegate type that allows for PercentDone callbacks.<br/>
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4), In] int pctDone, [MarshalAs(UnmanagedType.Bool), Out] out bool abort);


		/// <summary>
		/// Sets the function that will be called when the PercentDone event occurs. <br/>
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			    // The native code reports progress as an int percentage through this delegate. The
			    // callback's out flag can request an abort.
			    m_percentDoneCb = callbackObj;
			    CkAuthGoogleU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Delegate type that allows for ProgressInfo callbacks.<br/>
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr), In] String name, [MarshalAs(UnmanagedType.LPWStr), In] String value);


		/// <summary>
		/// Sets the function that will be called when the ProgressInfo event occurs. <br/>
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			    // The native code passes name/value pairs as UTF-16 strings through this delegate.
			    m_progressInfoCb = callbackObj;
			    CkAuthGoogleU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Delegate type that allows for TaskIdCompleted callbacks.<br/>
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		public delegate void TaskIdCompleted([MarshalAs(UnmanagedType.I4), In] int taskId);


		/// <summary>
		/// Sets the function that will be called when the TaskIdCompleted event occurs. <br/>
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			    // Reports the integer id of a finished task through this delegate.
			    m_taskIdCompletedCb = callbackObj;
			    CkAuthGoogleU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Delegate type that allows for TextData callbacks.<br/>
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr), In] String data);


		/// <summary>
		/// Sets the function that will be called when the TextData event occurs. <br/>
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			    // The native code passes a single UTF-16 text string through this delegate.
			    m_textDataCb = callbackObj;
			    CkAuthGoogleU_setFnTextDataW(m_pObj,callbackObj);
		}

		/// <summary>
		/// This is set after a successful call to ObtainAccessToken. It can then be used for
		/// subsequent Google API calls until the number of seconds indicated by the ExpireNumSeconds
		/// property.<br/>
		/// Default value is "".
		/// </summary>
		public string AccessToken {
			get {
				// The native getter returns a string pointer, which ckFromUni copies into a
				// managed string.
				return ckFromUni(CkAuthGoogleU_accessTokenW(m_pObj));
			}
			set {
				// The setter passes the managed string straight through, marshaled as UTF-16.
				CkAuthGoogleU_putAccessTokenW(m_pObj, value);
			}
		}

		/// <summary>
		/// When set to the full path of a filename, will turn on internal debug log
		/// capabilities. When turned on, the object will internally write and append
		/// to this file verbose progress events as methods are called.<br/>
		/// Default value is "".
		/// </summary>
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkAuthGoogleU_debugLogFilePathW(m_pObj));
			}
			set {
				CkAuthGoogleU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		/// <summary>
		/// This is the email address value retrived from the .json or .p12 file. It is the email
		/// address of the service account owner..<br/>
		/// Default value is "".
		/// </summary>
		public string EmailAddress {
			get {
				return ckFromUni(CkAuthGoogleU_emailAddressW(m_pObj));
			}
			set {
				CkAuthGoogleU_putEmailAddressW(m_pObj, value);
			}
		}

		/// <summary>
		/// The number of seconds for the access token to remain valid (e.g. maximum of 3600 = 1-hour).
		/// The access token expires the  number of seconds specified this property.<br/>
		/// Default value is 0.
		/// </summary>
		public int ExpireNumSeconds {
			get {
				// The value is passed through unchanged. The wrapper does no range check, so any
				// limit is applied natively.
				return CkAuthGoogleU_getExpireNumSecondsW(m_pObj);
			}
			set {
				CkAuthGoogleU_putExpireNumSecondsW(m_pObj, value);
			}
		}

		/// <summary>
		/// The full contents of the JSON private private key file. This is initially provide by Google
		/// when you create an API in the Google developer console.<br/>
		/// Default value is "".
		/// </summary>
		public string JsonKey {
			get {
				return ckFromUni(CkAuthGoogleU_jsonKeyW(m_pObj));
			}
			set {
				CkAuthGoogleU_putJsonKeyW(m_pObj, value);
			}
		}

		/// <summary>
		/// When an HTTP method fails, this contains an HTML equivalent of the information in the LastErrorText
		/// property.<br/>
		/// Default value is "".
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkAuthGoogleU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// When an HTTP method fails, this property contains a plain-text error/failure message that describes why
		/// the method failed.<br/>
		/// Default value is "".
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkAuthGoogleU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// When an HTTP method fails, this contains an XML equivalent of the information in the LastErrorText
		/// property.<br/>
		/// Default value is "".
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkAuthGoogleU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// The  LastMethodSuccess property is set to  true  or  false  when certain methods are called.<br/>
		/// Default value is false.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				// The native side reports booleans as int. Any nonzero value counts as true.
				int val = CkAuthGoogleU_getLastMethodSuccessW(m_pObj);
				return (val != 0) ? true : false;
			}
			set {
				// A managed bool is sent as 1 or 0 because the native setter takes an int.
				CkAuthGoogleU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// This property is updated whenever the Valid method is called. When Valid returns success,
		/// this property told the number of seconds remaining with the access token is expired/invalid.
		/// Initialized to 0.
		/// </summary>
		public int NumSecondsRemaining {
			get {
				// Read-only here, because the native object updates it when Valid is read. Reading
				// it before Valid returns whatever value it was last set to.
				return CkAuthGoogleU_getNumSecondsRemainingW(m_pObj);
			}
		}

		/// <summary>
		/// The scope (e.g. https://www.googleapis.com/auth/pubsub'). This should be set
		/// before calling ObtainAccessToken. It can only be set once per lifetime of this
		/// AuthGoogle object. A single space character must separate multiple scopes.<br/>
		/// Default value is "".
		/// </summary>
		public string Scope {
			get {
				return ckFromUni(CkAuthGoogleU_scopeW(m_pObj));
			}
			set {
				// The value is forwarded as-is. Multiple scopes must already be joined with single
				// spaces, because the wrapper does not join or split them.
				CkAuthGoogleU_putScopeW(m_pObj, value);
			}
		}

		/// <summary>
		/// The email address of a G-Suite (formerly Google Apps) user (i.e. a user within
		/// the same G-Suite domain as the owner of the service account).<br/>
		/// Default value is "".
		/// </summary>
		public string SubEmailAddress {
			get {
				return ckFromUni(CkAuthGoogleU_subEmailAddressW(m_pObj));
			}
			set {
				CkAuthGoogleU_putSubEmailAddressW(m_pObj, value);
			}
		}

		/// <summary>
		/// If called after ObtainAccessToken returns success, this indicates whether the access token
		/// is valid and non-expired. The NumSecondsRemaining property will contain the number of seconds
		/// until expiration.
		/// </summary>
		public bool Valid {
			get {
				// Each read calls into native code and also refreshes NumSecondsRemaining. Read
				// this first when both values are needed.
				int val = CkAuthGoogleU_getValidW(m_pObj);
				return (val != 0) ? true : false;
			}
		}

		/// <summary>
		/// When true, indicates that verbose logging is enabled to aid in debugging.<br/>
		/// Default value is false.
		/// </summary>
		public bool VerboseLogging {
			get {
				int val = CkAuthGoogleU_getVerboseLoggingW(m_pObj);
				return (val != 0) ? true : false;
			}
			set {
				CkAuthGoogleU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Version of the Chilkat AuthGoogle API/DLL.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkAuthGoogleU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Contains the certificate and private key to be used for JWT signing (if the JsonKey
		/// property is empty). You can either set these internal objects directly, or call SetP12 to
		/// transfer the certificate and private key from a Chilkat PFX object into this object. This
		/// object can internally use RSA/SHA-256 to sign.<br/>
		/// <b>Returns:</b> A PFX that is owned by the caller. This PFX must be disposed when called is
		/// finished with it.
		/// </summary>
		public Chilkat.Pfx GetP12()
		{
			    // A zero handle means there is no PFX to return, and it is mapped to null.
			    IntPtr retObj = CkAuthGoogleU_GetP12W(m_pObj);
			    if (retObj == System.IntPtr.Zero) {
				
			        return null;
			    }
				else {
				    // The new Pfx wrapper takes ownership of the returned handle, so the caller
				    // must dispose it.
				    return new Chilkat.Pfx(retObj);
			    }
		}

		/// <summary>
		/// Connects to the Google servers and obtains the access token. The access token can then
		/// be used in subsequent API calls until it expires. Additional method calls must be
		/// made until an access token is ultimately obtained. (See the Chilkat example for code samples.)<br/>
		/// <b>Returns:</b> Returns true if an access token is obtained. Returns false if not.
		/// </summary>
		/// <param name="connection">An optional parameter to provide an already-connected Socket for the connection to Google.
		/// (The connection will be to www.googleapis.com and accounts.google.com on port 443. If no connection
		/// object is passed, the connection will be automatically created.)</param>
		public bool ObtainAccessToken(Chilkat.Socket connection)
		{
			    // A null socket is sent as a zero handle. In that case the native side opens its
			    // own connection; otherwise it uses the given socket's handle.
			    int retval = CkAuthGoogleU_ObtainAccessTokenW(m_pObj, (connection == null) ? System.IntPtr.Zero : connection.getImpl());
			
			    // A nonzero native result maps to true, meaning an access token was obtained.
			    return (retval != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ObtainAccessToken method with the arguments provided.<br/>
		/// <b>Returns:</b> The task object or NULL if failure.
		/// </summary>
		/// <param name="connection">The connection argument.</param>
		public Chilkat.Task ObtainAccessTokenAsync(Chilkat.Socket connection)
		{
			    // The socket argument is handled the same way as in ObtainAccessToken. Here the
			    // call only starts a task and does not wait for the token.
			    IntPtr retObj = CkAuthGoogleU_ObtainAccessTokenAsyncW(m_pObj, (connection == null) ? System.IntPtr.Zero : connection.getImpl());
			    // A zero task handle signals that the task could not be created, and it is mapped
			    // to null.
			    if (retObj == System.IntPtr.Zero) {
				
			        return null;
			    }
				else {
				    // The Task wrapper owns the returned handle.
				    return new Chilkat.Task(retObj);
			    }
		}

		/// <summary>
		/// Saves the LastErrorText property to a file.<br/>
		/// <b>Returns:</b> Returns true for success, false for failure.
		/// </summary>
		/// <param name="path">The file path to save to.</param>
		public bool SaveLastError(string path)
		{
			    // Nonzero means the file was written.
			    int retval = CkAuthGoogleU_SaveLastErrorW(m_pObj, path);
			
			    return (retval != 0);
		}

		/// <summary>
		/// Provide a Chilkat PFX object, which provides both the certificate and the corresponding private
		/// key, to be used for JWT signing (in the cases where the JsonKey property is left empty). A
		/// limitation with just using the private key in the PVK format is that PVK format does not support
		/// RSA/SHA-256. If only a PVK private key is available, this object will internally
		/// revert to using RSA/SHA-1.<br/>
		/// <b>Returns:</b> Returns true for success, false for failure.
		/// </summary>
		/// <param name="key">Contains the certifcate for the Google service account and the corresponding private key</param>
		public bool SetP12(Chilkat.Pfx key)
		{
			    // A null PFX is sent as a zero handle, so the native call receives no key. The
			    // result then shows whether it was accepted.
			    int retval = CkAuthGoogleU_SetP12W(m_pObj, (key == null) ? System.IntPtr.Zero : key.getImpl());
			
			    return (retval != 0);
		}
	}
	
}
