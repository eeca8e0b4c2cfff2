// This is a generated source file for Chilkat version 9.5.0.70
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// CLASS: AuthAzureAD
	/// </summary>
	public class AuthAzureAD  : CkObject
	{
		/// <summary>
		/// Handle to the native AuthAzureAD object; it becomes IntPtr.Zero after disposeUnmanaged,
		/// and later calls forward that zero handle unchecked.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Same binding and string rules as the other wrappers: one native library, UTF-16 strings,
		/// and booleans passed as int.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_Create2W(int bCallbackOwned);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_DisposeW(IntPtr handle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_accessTokenW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putAccessTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_clientIdW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putClientIdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_clientSecretW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putClientSecretW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_lastErrorTextW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getNumSecondsRemainingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_resourceW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putResourceW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_tenantIdW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putTenantIdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getValidW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAzureADU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_versionW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAzureADU_ObtainAccessTokenW(IntPtr objHandle, IntPtr connection);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_ObtainAccessTokenAsyncW(IntPtr objHandle, IntPtr connection);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAzureADU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		/// <summary>
		/// Callback setters pass a managed delegate to native code. The marshaller keeps the
		/// delegate alive only for the duration of the setter call, so each setter keeps its own
		/// reference for as long as the native side may invoke it.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnAbortCheckW(IntPtr objHandle, AbortCheck delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnPercentDoneW(IntPtr objHandle, PercentDone delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAzureADU_setFnTextDataW(IntPtr objHandle, TextData delegateFn);
		/// <summary>
		/// Guarantees that the native dispose call runs at most once per instance, whether reached
		/// through Dispose or the finalizer.
		/// </summary>
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		/// <summary>
		/// Normally, users of this class should be using the "using" statement. For example:
		///		"using (Chilkat.AuthAzureAD obj = new Chilkat.AuthAzureAD())"
		/// </summary>
		public AuthAzureAD()
		{
			// Creates the native object with bCallbackOwned set to 1; this instance owns the
			// handle and releases it in disposeUnmanaged.
			m_pObj = CkAuthAzureADU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it: disposal releases p, so the caller
		/// must not release it too.
		/// </summary>
		public AuthAzureAD(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Automatically called by the .NET framework when the .NET object is garbage collected (if the Dispose method is not called by the application).
		/// Normally, users of this class should be using the "using" statement. For example:
		///		"using (Chilkat.AuthAzureAD obj = new Chilkat.AuthAzureAD())"
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the handle zeroed before the native release, so calling this
			// again does nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmpObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAuthAzureADU_DisposeW(tmpObj);
			}
		}

		/// <summary>
		/// Provides a destructor in case the finalize method is not called. However, this does not guarantee the object will be disposed. 
		/// Normally, users of this class should be using the "using" statement. For example:
		///		"using (Chilkat.AuthAzureAD obj = new Chilkat.AuthAzureAD())"
		/// </summary>
		~AuthAzureAD()
		{
			// Fallback release for when Dispose is never called; timing and thread are chosen by
			// the garbage collector.
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle; it is valid only until this wrapper is disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Provides a callback for aborting.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The delegate is stored on the native side too; the managed reference kept here stops it
			// from being collected while native code still calls it.
			m_abortCheckCb = callbackObj;
			CkAuthAzureADU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Delegate type for the AbortCheck callback.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Provides a callback for monitoring progress in terms of a percentage value (0 to 100).
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// The field keeps the delegate reachable for as long as progress may be reported.
			m_percentDoneCb = callbackObj;
			CkAuthAzureADU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Delegate type for the PercentDone callback.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Provides a callback for names and values (such as from HTTP headers or form post parameters.)
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkAuthAzureADU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Delegate type for the ProgressInfo callback.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// Provides a numeric identifier for a task.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			// Used with tasks from ObtainAccessTokenAsync; taskId identifies which task has
			// completed.
			m_taskIdCompletedCb = callbackObj;
			CkAuthAzureADU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Delegate type for the TaskIdCompleted callback.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// Provides a callback for text coming from some external source (such as email headers, HTML/XML content, etc.)
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkAuthAzureADU_setFnTextDataW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Delegate type for the TextData callback.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

		/// <summary>
		/// The OAUTH2 access token for accessing an Azure AD resource.
		/// </summary>
		public string AccessToken {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_accessTokenW(m_pObj)); }
			set { CkAuthAzureADU_putAccessTokenW(m_pObj, value); }
		}

		/// <summary>
		/// The application's Client Id (also called the Application Id.)
		/// </summary>
		public string ClientId {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_clientIdW(m_pObj)); }
			set { CkAuthAzureADU_putClientIdW(m_pObj, value); }
		}

		/// <summary>
		/// The application's client secret (a password.)
		/// </summary>
		public string ClientSecret {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_clientSecretW(m_pObj)); }
			set { CkAuthAzureADU_putClientSecretW(m_pObj, value); }
		}

		/// <summary>
		/// If the VerboseLogging property is set, then additional information is logged
		/// to this file when the method is called. Setting the DebugLogFilePath property
		/// is one way to direct the logging output to a file.
		/// </summary>
		public string DebugLogFilePath {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAzureADU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Provides HTML information about the last error that occurred.
		/// </summary>
		public string LastErrorHtml {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides plain text information about the last error that occurred.
		/// </summary>
		public string LastErrorText {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides XML information about the last error that occurred.
		/// </summary>
		public string LastErrorXml {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates whether the last method called succeeded or failed. Methods that do not
		/// return a boolean and that do not set this property should be assumed to succeed. For
		/// example, properties are getter/setter methods that do not return a boolean.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkAuthAzureADU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkAuthAzureADU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only. The number of seconds that the current OAuth2 access token is valid.
		/// </summary>
		public int NumSecondsRemaining {
			// Read-only and computed by the native side, so it changes over time without any call
			// from this wrapper.
			get { return CkAuthAzureADU_getNumSecondsRemainingW(m_pObj); }
		}

		/// <summary>
		/// The ID URI of the resource for which to get an access token. For example, "https://graph.microsoft.com"
		/// for access to the Microsoft Graph API.
		/// </summary>
		public string Resource {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_resourceW(m_pObj)); }
			set { CkAuthAzureADU_putResourceW(m_pObj, value); }
		}

		/// <summary>
		/// The Azure Active Directory (AAD) tenant ID.
		/// </summary>
		public string TenantId {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_tenantIdW(m_pObj)); }
			set { CkAuthAzureADU_putTenantIdW(m_pObj, value); }
		}

		/// <summary>
		/// Returns true if the current access token is valid, and will remain valid for at least 5 seconds.
		/// </summary>
		public bool Valid {
			// Valid is stricter than NumSecondsRemaining being greater than 0: a token with fewer
			// than 5 seconds left already reports false.
			get { return CkAuthAzureADU_getValidW(m_pObj) != 0; }
		}

		public bool VerboseLogging {
			get { return CkAuthAzureADU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkAuthAzureADU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAzureADU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Finds or renews an access token required for accessing the desired Azure AD resource. When the method returns
		/// successfully, then the AccessToken property is pointing to a valid access token. The NumSecondsRemaining property
		/// indicates the number of seconds that the current access token is valid.
		/// </summary>
		public bool ObtainAccessToken(Socket connection)
		{
			// A null connection is passed as IntPtr.Zero rather than raising an exception; the
			// native result 0 means failure.
			int callResult = CkAuthAzureADU_ObtainAccessTokenW(m_pObj, (connection == null) ? System.IntPtr.Zero : connection.getImpl());
			return (callResult != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ObtainAccessToken method with the arguments provided.
		/// Use Task.Run (or Task.Factory.StartNew with the TaskCreationOptions.LongRunning option) to schedule the task on the thread pool.
		/// Or, alternatively, call the Start and Wait methods (available in .NET 4.0 and later) to run and wait for the task.
		/// </summary>
		public Task ObtainAccessTokenAsync(Socket connection)
		{
			// Only builds the task; nothing runs until the task is started. The Socket must stay
			// alive and undisposed until the task finishes, because only its raw handle is passed
			// along.
			IntPtr retObj = CkAuthAzureADU_ObtainAccessTokenAsyncW(m_pObj, (connection == null) ? System.IntPtr.Zero : connection.getImpl());
			// A zero handle from native code means the task could not be created, and null is
			// returned instead of throwing an exception; callers must check for null.
			if (retObj == IntPtr.Zero) { return null; } return new Task(retObj);
		}
		/// <summary>
		/// Writes the last-error information to a log file. This is the means for
		/// capturing diagnostic information for a failure that occurs at an unknown
		/// location in another person's software. When an error occurs, have them
		/// call this method and send you the generated log file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// Native result 0 means the last-error information was not written to path.
			int callResult = CkAuthAzureADU_SaveLastErrorW(m_pObj, path);
			return (callResult != 0);
		}
	}
}
