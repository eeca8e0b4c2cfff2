/*
 * Wraps a native OAuth2 object in a managed class. The constructor gets a native handle, and the
 * properties and public methods pass that handle to a P/Invoke entry point, while disposal
 * releases it once. Strings come back as native pointers that the inherited ckFromUni converts.
 * Booleans cross the boundary as ints, and any non-zero value means true. Callback setters hand
 * delegates to native code and also store them in fields of this object, and the async methods
 * return a Task around a native handle, or null when that handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

#pragma warning disable 1591

	public class OAuth2 : CkObject
	{
		/// <summary>
		/// Native handle used by every forwarding call. disposeUnmanaged sets it to IntPtr.Zero, so
		/// any call made after disposal passes a zero handle to native code.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// The default constructor passes 1 for bCallbackOwned, and the handle it returns becomes
		/// m_pObj.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_Create2W(int bCallbackOwned);

		/// <summary>
		/// Only disposeUnmanaged calls this, and m_needDisposal makes a later Dispose or finalizer
		/// call skip it.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_DisposeW(IntPtr handle);





		/// <summary>
		/// String getters are declared as returning IntPtr rather than string, so the wrapper
		/// converts the pointer itself with ckFromUni. String setters marshal the managed value as
		/// a UTF-16 pointer, and a null string becomes a null pointer.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_accessTokenW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putAccessTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_accessTokenResponseW(IntPtr objHandle);

		/// <summary>
		/// Read-only state is exposed as a raw int; the AuthFlowState property passes it through
		/// without mapping it to named values.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getAuthFlowStateW(IntPtr objHandle);


		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_authorizationEndpointW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putAuthorizationEndpointW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_clientIdW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putClientIdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_clientSecretW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putClientSecretW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		/// <summary>
		/// Boolean settings travel as int in both directions; the CodeChallenge property turns them
		/// into bool.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getCodeChallengeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putCodeChallengeW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_codeChallengeMethodW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putCodeChallengeMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_debugLogFilePathW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_failureInfoW(IntPtr objHandle);


		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_lastErrorHtmlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_lastErrorTextW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_lastErrorXmlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		/// <summary>
		/// Port values are plain ints with no range check on this side; ListenPort and
		/// ListenPortRangeEnd forward whatever the caller sets.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getListenPortW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putListenPortW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getListenPortRangeEndW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putListenPortRangeEndW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_localHostW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putLocalHostW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_redirectAllowHtmlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putRedirectAllowHtmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_redirectDenyHtmlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putRedirectDenyHtmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_refreshTokenW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putRefreshTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_resourceW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putResourceW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_scopeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putScopeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_tokenEndpointW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putTokenEndpointW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_tokenTypeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putTokenTypeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getVerboseLoggingW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putVerboseLoggingW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_versionW(IntPtr objHandle);

		/// <summary>
		/// Method results come back as int success flags, or as IntPtr for strings and Task
		/// handles, and each public method converts them.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_CancelW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_getRedirectRequestParamW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string paramName);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_MonitorW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_MonitorAsyncW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_RefreshAccessTokenW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_RefreshAccessTokenAsyncW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_SleepMsW(IntPtr objHandle, int millisec);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_startAuthW(IntPtr objHandle);

		/// <summary>
		/// sock is the native handle of a Socket wrapper, obtained through its getImpl, or
		/// IntPtr.Zero for a null Socket.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_UseConnectionW(IntPtr objHandle, IntPtr sock);






		/// <summary>
		/// Each setFn entry point registers one delegate on the native object named by pObj, and
		/// the marshaler passes it to native code as a function pointer.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnAbortCheckW(IntPtr pObj, AbortCheck fnAbortCheck);



		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnPercentDoneW(IntPtr pObj, PercentDone fnPercentDone);
		/// <summary>
		/// abort is an out parameter marshalled as a 4-byte BOOL, so a handler must assign it
		/// before returning, as C# requires of out parameters.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out Boolean abort);
		/// <summary>
		/// pctDone is forced to a 32-bit int, matching the I4 in the native signature.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out Boolean abort);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo fnProgressInfo);
		/// <summary>
		/// The marshaler converts both UTF-16 pointers to managed strings for the duration of each
		/// callback.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted fnTaskIdCompleted);
		/// <summary>
		/// Receives the native task id as a plain int when a task completes.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnTextDataW(IntPtr pObj, TextData fnTextData);
		/// <summary>
		/// data arrives as one UTF-16 string per call.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);


		/// <summary>
		/// Both constructors set this to true, so every wrapper, including one built around an
		/// existing pointer, owns and releases its handle.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// These fields hold the delegate most recently given to each setter; a later call to the
		/// same setter replaces the stored reference and the native registration together.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		// default constructor
		public OAuth2()
		{
			// Stores the handle and marks it for release by disposeUnmanaged.
			m_pObj = CkOAuth2U_Create2W(1);
			m_needDisposal = true;
		}

		// constructor for internal use when the C++ object already exists
		public OAuth2(IntPtr p)
		{
			// This wrapper takes ownership of p, so disposing or finalizing it releases p; whoever
			// passed p must not release it a second time.
			m_pObj = p;
			m_needDisposal = true;
		}

		// Dispose is called by the client app.
		protected override void disposeUnmanaged()
		{
			// Clearing the flag first makes a second call, such as an explicit dispose followed by
			// the finalizer, do nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				// m_pObj is copied and then zeroed before the native release, so this wrapper
				// never keeps a handle that has already been released.
				IntPtr tmpObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkOAuth2U_DisposeW(tmpObj);
			}
		}

		~OAuth2()
		{
			// Releases the native object during garbage collection if disposeUnmanaged has not
			// already run.
			disposeUnmanaged();
		}

		// Get this object's internal C++ object handle. Call only if you want to pass this object to a C language function wrapped by C#.
		public IntPtr getImpl()
		{
			// Returns the handle without giving up ownership; this wrapper still releases it, and
			// the value is IntPtr.Zero after disposal.
			return m_pObj;
		}

		/// <summary>
		/// The delegate is handed to native code as a function pointer; the marshaler does not keep the
		/// delegate alive, so this wrapper keeps a reference to it.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{ m_abortCheckCb = callbackObj; CkOAuth2U_setFnAbortCheckW(m_pObj,callbackObj); }

		/// <summary>
		/// pctDone arrives as a 32-bit int, and setting abort to true asks the operation to stop.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{ m_percentDoneCb = callbackObj; CkOAuth2U_setFnPercentDoneW(m_pObj,callbackObj); }

		/// <summary>
		/// Follows the same pattern as the other setters: the field keeps the delegate reachable
		/// while native code holds its function pointer.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{ m_progressInfoCb = callbackObj; CkOAuth2U_setFnProgressInfoW(m_pObj,callbackObj); }

		/// <summary>
		/// Stores the delegate and registers it natively in that order, so the delegate is already
		/// reachable when native code receives its pointer.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{ m_taskIdCompletedCb = callbackObj; CkOAuth2U_setFnTaskIdCompletedW(m_pObj,callbackObj); }

		/// <summary>
		/// Passing null stores null and hands native code a null function pointer, which the
		/// marshaler produces for a null delegate.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{ m_textDataCb = callbackObj; CkOAuth2U_setFnTextDataW(m_pObj,callbackObj); }

		// ----------------------
		// Properties
		// ----------------------
		public string AccessToken {
			// Each read makes a fresh native call and conversion; nothing is cached on the managed
			// side.
			get { return ckFromUni(CkOAuth2U_accessTokenW(m_pObj)); }
			set { CkOAuth2U_putAccessTokenW(m_pObj,value); }
		}

		public string AccessTokenResponse {
			// Read-only: no put entry point is declared for this value.
			get { return ckFromUni(CkOAuth2U_accessTokenResponseW(m_pObj)); }
		}

		public int AuthFlowState {
			// Returned unchanged from native code; this wrapper gives the numbers no meaning.
			get { return CkOAuth2U_getAuthFlowStateW(m_pObj); }
		}

		public string AuthorizationEndpoint {
			get { return ckFromUni(CkOAuth2U_authorizationEndpointW(m_pObj)); }
			set { CkOAuth2U_putAuthorizationEndpointW(m_pObj,value); }
		}

		public string ClientId {
			get { return ckFromUni(CkOAuth2U_clientIdW(m_pObj)); }
			set { CkOAuth2U_putClientIdW(m_pObj,value); }
		}

		public string ClientSecret {
			get { return ckFromUni(CkOAuth2U_clientSecretW(m_pObj)); }
			set { CkOAuth2U_putClientSecretW(m_pObj,value); }
		}

		public bool CodeChallenge {
			// Any non-zero native value reads as true, and the setter always writes 1 or 0.
			get { return (CkOAuth2U_getCodeChallengeW(m_pObj) != 0); }
			set { CkOAuth2U_putCodeChallengeW(m_pObj,value ? 1 : 0); }
		}

		public string CodeChallengeMethod {
			get { return ckFromUni(CkOAuth2U_codeChallengeMethodW(m_pObj)); }
			set { CkOAuth2U_putCodeChallengeMethodW(m_pObj,value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkOAuth2U_debugLogFilePathW(m_pObj)); }
			set { CkOAuth2U_putDebugLogFilePathW(m_pObj,value); }
		}

		public string FailureInfo {
			get { return ckFromUni(CkOAuth2U_failureInfoW(m_pObj)); }
		}

		public string LastErrorHtml {
			get { return ckFromUni(CkOAuth2U_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkOAuth2U_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkOAuth2U_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			// Writable, so a caller can reset the flag that native calls report through.
			get { return (CkOAuth2U_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkOAuth2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		public int ListenPort {
			// Forwarded as-is, including zero or negative values.
			get { return CkOAuth2U_getListenPortW(m_pObj); }
			set { CkOAuth2U_putListenPortW(m_pObj,value); }
		}

		public int ListenPortRangeEnd {
			// Stored separately from ListenPort, and the wrapper does not check that it is at
			// least ListenPort.
			get { return CkOAuth2U_getListenPortRangeEndW(m_pObj); }
			set { CkOAuth2U_putListenPortRangeEndW(m_pObj,value); }
		}

		public string LocalHost {
			get { return ckFromUni(CkOAuth2U_localHostW(m_pObj)); }
			set { CkOAuth2U_putLocalHostW(m_pObj,value); }
		}

		public string RedirectAllowHtml {
			get { return ckFromUni(CkOAuth2U_redirectAllowHtmlW(m_pObj)); }
			set { CkOAuth2U_putRedirectAllowHtmlW(m_pObj,value); }
		}

		public string RedirectDenyHtml {
			get { return ckFromUni(CkOAuth2U_redirectDenyHtmlW(m_pObj)); }
			set { CkOAuth2U_putRedirectDenyHtmlW(m_pObj,value); }
		}

		public string RefreshToken {
			get { return ckFromUni(CkOAuth2U_refreshTokenW(m_pObj)); }
			set { CkOAuth2U_putRefreshTokenW(m_pObj,value); }
		}

		public string Resource {
			get { return ckFromUni(CkOAuth2U_resourceW(m_pObj)); }
			set { CkOAuth2U_putResourceW(m_pObj,value); }
		}

		public string Scope {
			get { return ckFromUni(CkOAuth2U_scopeW(m_pObj)); }
			set { CkOAuth2U_putScopeW(m_pObj,value); }
		}

		public string TokenEndpoint {
			get { return ckFromUni(CkOAuth2U_tokenEndpointW(m_pObj)); }
			set { CkOAuth2U_putTokenEndpointW(m_pObj,value); }
		}

		public string TokenType {
			get { return ckFromUni(CkOAuth2U_tokenTypeW(m_pObj)); }
			set { CkOAuth2U_putTokenTypeW(m_pObj,value); }
		}

		public bool VerboseLogging {
			get { return (CkOAuth2U_getVerboseLoggingW(m_pObj) != 0); }
			set { CkOAuth2U_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		public string Version {
			// Read-only, and converted like the other string getters.
			get { return ckFromUni(CkOAuth2U_versionW(m_pObj)); }
		}


		// ----------------------
		// Methods
		// ----------------------
		public bool Cancel()
		{
			// Converts the native int result, so any non-zero value becomes true.
			int retVal = CkOAuth2U_CancelW(m_pObj);
			return (retVal != 0);
		}

		public string GetRedirectRequestParam(string paramName)
		{
			// A null paramName reaches native code as a null pointer, and the result goes through
			// ckFromUni like the property strings.
			IntPtr retVal = CkOAuth2U_getRedirectRequestParamW(m_pObj, paramName);
			string strRet = ckFromUni(retVal);
			return strRet;
		}

		public bool Monitor()
		{
			// Blocking form of MonitorAsync; the result is the native int flag turned into bool.
			int retVal = CkOAuth2U_MonitorW(m_pObj);
			return (retVal != 0);
		}

		public Task MonitorAsync()
		{
			// A zero handle means no task was created, so callers must check for null before using
			// the result.
			IntPtr retVal = CkOAuth2U_MonitorAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) { return null; }
			// The new Task wraps the returned handle.
			return new Task(retVal);
		}

		public bool RefreshAccessToken()
		{
			// Synchronous counterpart of RefreshAccessTokenAsync, and its result is converted the
			// same way.
			int retVal = CkOAuth2U_RefreshAccessTokenW(m_pObj);
			return (retVal != 0);
		}

		public Task RefreshAccessTokenAsync()
		{
			// As with MonitorAsync, a zero handle comes back as null instead of a Task.
			IntPtr retVal = CkOAuth2U_RefreshAccessTokenAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) { return null; }
			return new Task(retVal);
		}

		public bool SaveLastError(string path)
		{
			// path is marshalled as a UTF-16 pointer, and a non-zero native result becomes true.
			int retVal = CkOAuth2U_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}

		public void SleepMs(int millisec)
		{
			// millisec is forwarded without validation, so negative values reach native code
			// unchanged.
			CkOAuth2U_SleepMsW(m_pObj, millisec);
		}

		public string StartAuth()
		{
			// Returns the converted native string, or whatever ckFromUni yields for the pointer it
			// is given.
			IntPtr retVal = CkOAuth2U_startAuthW(m_pObj);
			string strRet = ckFromUni(retVal);
			return strRet;
		}

		public bool UseConnection(Socket sock)
		{
			// A null Socket becomes IntPtr.Zero instead of throwing on sock.getImpl().
			int retVal = CkOAuth2U_UseConnectionW(m_pObj, (sock == null) ? IntPtr.Zero : sock.getImpl());
			return (retVal != 0);
		}
	}
#pragma warning restore 1591
}
