using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
    public class Scp : CkObject  {
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_Create2W")]
		static extern IntPtr CkScpU_Create2W(int bCallbackOwned);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DisposeW")]
		static extern void CkScpU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_getAbortCurrentW")]
		static extern int CkScpU_getAbortCurrentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putAbortCurrentW")]
		static extern void CkScpU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_debugLogFilePathW")]
		static extern IntPtr CkScpU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putDebugLogFilePathW")]
		static extern void CkScpU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_getHeartbeatMsW")]
		static extern int CkScpU_getHeartbeatMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putHeartbeatMsW")]
		static extern void CkScpU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_lastErrorHtmlW")]
		static extern IntPtr CkScpU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_lastErrorTextW")]
		static extern IntPtr CkScpU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_lastErrorXmlW")]
		static extern IntPtr CkScpU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_getLastMethodSuccessW")]
		static extern int CkScpU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putLastMethodSuccessW")]
		static extern void CkScpU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_getPercentDoneScaleW")]
		static extern int CkScpU_getPercentDoneScaleW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putPercentDoneScaleW")]
		static extern void CkScpU_putPercentDoneScaleW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_syncedFilesW")]
		static extern IntPtr CkScpU_syncedFilesW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putSyncedFilesW")]
		static extern void CkScpU_putSyncedFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_syncMustMatchW")]
		static extern IntPtr CkScpU_syncMustMatchW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putSyncMustMatchW")]
		static extern void CkScpU_putSyncMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_syncMustMatchDirW")]
		static extern IntPtr CkScpU_syncMustMatchDirW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putSyncMustMatchDirW")]
		static extern void CkScpU_putSyncMustMatchDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_syncMustNotMatchW")]
		static extern IntPtr CkScpU_syncMustNotMatchW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putSyncMustNotMatchW")]
		static extern void CkScpU_putSyncMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_syncMustNotMatchDirW")]
		static extern IntPtr CkScpU_syncMustNotMatchDirW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putSyncMustNotMatchDirW")]
		static extern void CkScpU_putSyncMustNotMatchDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_getVerboseLoggingW")]
		static extern int CkScpU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_putVerboseLoggingW")]
		static extern void CkScpU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_versionW")]
		static extern IntPtr CkScpU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DownloadBinaryW")]
		static extern int CkScpU_DownloadBinaryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DownloadBinaryAsyncW")]
		static extern IntPtr CkScpU_DownloadBinaryAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_downloadBinaryEncodedW")]
		static extern IntPtr CkScpU_downloadBinaryEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string encoding);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DownloadBinaryEncodedAsyncW")]
		static extern IntPtr CkScpU_DownloadBinaryEncodedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string encoding);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DownloadFileW")]
		static extern int CkScpU_DownloadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string localPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DownloadFileAsyncW")]
		static extern IntPtr CkScpU_DownloadFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string localPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_downloadStringW")]
		static extern IntPtr CkScpU_downloadStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_DownloadStringAsyncW")]
		static extern IntPtr CkScpU_DownloadStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_SaveLastErrorW")]
		static extern int CkScpU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_SyncTreeDownloadW")]
		static extern int CkScpU_SyncTreeDownloadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)]  string localRoot, int mode, int bRecurse);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_SyncTreeDownloadAsyncW")]
		static extern IntPtr CkScpU_SyncTreeDownloadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)]  string localRoot, int mode, int bRecurse);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_SyncTreeUploadW")]
		static extern int CkScpU_SyncTreeUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)]  string remoteBaseDir, int mode, int bRecurse);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_SyncTreeUploadAsyncW")]
		static extern IntPtr CkScpU_SyncTreeUploadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)]  string remoteBaseDir, int mode, int bRecurse);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadBinaryW")]
		static extern int CkScpU_UploadBinaryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, IntPtr binData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadBinaryAsyncW")]
		static extern IntPtr CkScpU_UploadBinaryAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, IntPtr binData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadBinaryEncodedW")]
		static extern int CkScpU_UploadBinaryEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string encodedData, [MarshalAs(UnmanagedType.LPWStr)]  string encoding);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadBinaryEncodedAsyncW")]
		static extern IntPtr CkScpU_UploadBinaryEncodedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string encodedData, [MarshalAs(UnmanagedType.LPWStr)]  string encoding);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadFileW")]
		static extern int CkScpU_UploadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localPath, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadFileAsyncW")]
		static extern IntPtr CkScpU_UploadFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localPath, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadStringW")]
		static extern int CkScpU_UploadStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string textData, [MarshalAs(UnmanagedType.LPWStr)]  string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UploadStringAsyncW")]
		static extern IntPtr CkScpU_UploadStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string textData, [MarshalAs(UnmanagedType.LPWStr)]  string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_UseSshW")]
		static extern int CkScpU_UseSshW(IntPtr pObj, IntPtr sshConnection);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_setFnAbortCheckW")]
		static extern void CkScpU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_setFnPercentDoneW")]
		static extern void CkScpU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_setFnProgressInfoW")]
		static extern void CkScpU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_setFnTaskIdCompletedW")]
		static extern void CkScpU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkScpU_setFnTextDataW")]
		static extern void CkScpU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		public Scp() {
			// The argument 1 is passed as bCallbackOwned; the callback delegates registered below
			// are then tied to this native object.
			m_pObj = CkScpU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// This constructor takes ownership of a native object created elsewhere, such as one
		/// handed back by the native layer, and will release it on disposal just as if this class
		/// had created it.
		/// </summary>
		public Scp(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

/// <summary>
/// The abort flag is an out parameter marshalled as a 4-byte Win32 BOOL; setting it true asks the
/// running method to stop early.
/// </summary>
public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

/// <summary>
/// pctDone is measured on the scale set by PercentDoneScale. With a scale of 1000, a value of 500
/// means half done.
/// </summary>
public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]  string name, [MarshalAs(UnmanagedType.LPWStr)]  string value);

public delegate void TaskIdCompleted(Int32 taskId);

public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]  string data);

		protected override void disposeUnmanaged() {
			// The flag is cleared before the native call so a second call, whether from Dispose or
			// the finalizer, finds it false and never frees the same native object twice.
			if (m_needDisposal == true) {
				m_needDisposal = false;
				// The handle is copied and the field zeroed before freeing, so any later member
				// call passes IntPtr.Zero to the native side instead of a pointer to freed memory.
				var tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkScpU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer reaches the same path as explicit disposal; the m_needDisposal guard keeps
		/// the two from both releasing the native object.
		/// </summary>
		~Scp() {
			disposeUnmanaged();
		}

		/// <summary>
		/// Typically for internal use by Chilkat.
		/// </summary>
		public IntPtr getImpl() {
			return m_pObj;
		}

		/// <summary>
		/// Callback to check on whether to prematurely abort a method call.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkScpU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Callback to check on the percent-done during a method call.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkScpU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		/// <summary>
		/// The progress callback called with name-value pairs.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkScpU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Callback occurs in a secondary thread when a task completes (either successfully, failed, or aborted).
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkScpU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Callback returns a chunk of text data downloaded.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkScpU_setFnTextDataW(m_pObj,callbackObj);
		}
		/// <summary>
		/// Causes any currently running method to prematurely abort/return.
		/// </summary>
		public bool AbortCurrent {
			// Native booleans come back as ints; any nonzero value is read as true.
			get { return (0 != CkScpU_getAbortCurrentW(m_pObj)); }
			set { CkScpU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// The path of the debug log file.
		/// </summary>
		public string DebugLogFilePath {
			// The returned native string pointer is converted by ckFromUni; a zero pointer, as on
			// failure, becomes null.
			get { return ckFromUni(CkScpU_debugLogFilePathW(m_pObj)); }
			set { CkScpU_putDebugLogFilePathW(m_pObj,value); }
		}
		/// <summary>
		/// The interval, in milliseconds, between "heartbeat" callback events.
		/// </summary>
		public int HeartbeatMs {
			get { return CkScpU_getHeartbeatMsW(m_pObj); }
			set { CkScpU_putHeartbeatMsW(m_pObj,value); }
		}
		/// <summary>
		/// Provides diagnostic information about the last method called if the last call failed.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkScpU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// Provides diagnostic information about the last method called if the last call failed.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkScpU_lastErrorTextW(m_pObj)); }
		}
		/// <summary>
		/// Provides diagnostic information about the last method called if the last call failed.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkScpU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Indicates the success or failure of the last method called.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (0 != CkScpU_getLastMethodSuccessW(m_pObj)); }
			set { CkScpU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// The scale used for the values passed to the PercentDone callback.
		/// </summary>
		public int PercentDoneScale {
			get { return CkScpU_getPercentDoneScaleW(m_pObj); }
			set { CkScpU_putPercentDoneScaleW(m_pObj,value); }
		}
		/// <summary>
		/// A newline-delimited list of paths relative to the common sub-directory (that were synchronized).
		/// </summary>
		public string SyncedFiles {
			// The value is newline-delimited, so a caller splits on newlines to get one path per
			// entry, each relative to the common sub-directory.
			get { return ckFromUni(CkScpU_syncedFilesW(m_pObj)); }
			set { CkScpU_putSyncedFilesW(m_pObj,value); }
		}
		/// <summary>
		/// A pattern selectively controlling which files are synchronized.
		/// </summary>
		public string SyncMustMatch {
			get { return ckFromUni(CkScpU_syncMustMatchW(m_pObj)); }
			set { CkScpU_putSyncMustMatchW(m_pObj,value); }
		}
		/// <summary>
		/// A pattern selectively controlling which sub-directories to recurse into.
		/// </summary>
		public string SyncMustMatchDir {
			get { return ckFromUni(CkScpU_syncMustMatchDirW(m_pObj)); }
			set { CkScpU_putSyncMustMatchDirW(m_pObj,value); }
		}
		/// <summary>
		/// A pattern selectively excluding files from synchronization.
		/// </summary>
		public string SyncMustNotMatch {
			get { return ckFromUni(CkScpU_syncMustNotMatchW(m_pObj)); }
			set { CkScpU_putSyncMustNotMatchW(m_pObj,value); }
		}
		/// <summary>
		/// A pattern selectively excluding which sub-directories to recurse into.
		/// </summary>
		public string SyncMustNotMatchDir {
			get { return ckFromUni(CkScpU_syncMustNotMatchDirW(m_pObj)); }
			set { CkScpU_putSyncMustNotMatchDirW(m_pObj,value); }
		}
		/// <summary>
		/// If true, enables verbose logging which is useful for debugging.
		/// </summary>
		public bool VerboseLogging {
			get { return (0 != CkScpU_getVerboseLoggingW(m_pObj)); }
			set { CkScpU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}
		/// <summary>
		/// Version of the component/library, such as "9.5.0.48"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkScpU_versionW(m_pObj)); }
		}
		/// <summary>
		/// Downloads binary data from a remote file.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to download.</param>
    /// <returns>Binary downloaded from the file at remotePath or null on failure</returns>
		public byte[] DownloadBinary(string remotePath)
		{
			// A native byte buffer receives the download. It is created before the call and
			// disposed after the bytes are copied out, so it is freed whatever the download
			// result. The int result of the native call is discarded; success or failure is read
			// from LastMethodSuccess or from what the copy-out returns.
			IntPtr impl_binData = newCkByteData();
			CkScpU_DownloadBinaryW(m_pObj,remotePath,impl_binData);
			// The bytes are copied into a managed array before the native buffer is disposed on
			// the next line, so the array stays valid after disposal.
			byte[] outBytes = ckToBytes(impl_binData);
			disposeCkByteData(impl_binData);
			return outBytes;
		}

		/// <summary>
		/// Creates and returns a task to call the DownloadBinary method asynchronously.
		/// The returned task must be run in order for the task to call DownloadBinary.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.DownloadBinaryAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// byte[] retBinary = task.GetBinaryResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // DownloadBinary synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task DownloadBinaryAsync(string remotePath)
		{
			IntPtr impl_retTask = CkScpU_DownloadBinaryAsyncW(m_pObj,remotePath);
			// A zero handle from the native side means no task was created, and null is returned
			// instead of a Task around a null pointer. Every Async method below follows the same
			// rule.
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Downloads binary data from a remote file. The binary data is read into
		/// a string using the specified encoding (such as "base64" or "hex"). The string is then returned.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to download.</param>
		/// <param name="encoding">The encoding to use, such as base64 or hex.</param>
    /// <returns>The encoded string downloaded from remotePath or null on failure</returns>
		public string DownloadBinaryEncoded(string remotePath, string encoding)
		{
			// A failed download yields a zero pointer from native code, which ckFromUni turns into
			// null; this is the null on failure that the doc comment promises.
			IntPtr ptr = CkScpU_downloadBinaryEncodedW(m_pObj,remotePath,encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Creates and returns a task to call the DownloadBinaryEncoded method asynchronously.
		/// The returned task must be run in order for the task to call DownloadBinaryEncoded.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.DownloadBinaryEncodedAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// string retStr = task.GetStringResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // DownloadBinaryEncoded synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task DownloadBinaryEncodedAsync(string remotePath, string encoding)
		{
			IntPtr impl_retTask = CkScpU_DownloadBinaryEncodedAsyncW(m_pObj,remotePath,encoding);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Downloads a remote file to a local file.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to download.</param>
		/// <param name="localPath">The path of where the downloaded file should be saved.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool DownloadFile(string remotePath, string localPath)
		{
			int retVal = CkScpU_DownloadFileW(m_pObj,remotePath,localPath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the DownloadFile method asynchronously.
		/// The returned task must be run in order for the task to call DownloadFile.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.DownloadFileAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // DownloadFile synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task DownloadFileAsync(string remotePath, string localPath)
		{
			IntPtr impl_retTask = CkScpU_DownloadFileAsyncW(m_pObj,remotePath,localPath);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Downloads the content of a remote file to a string.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to download.</param>
		/// <param name="charset">The charset of the remote file, such as "utf-8"</param>
    /// <returns>The text downloaded from remotePath or null on failure</returns>
		public string DownloadString(string remotePath, string charset)
		{
			IntPtr ptr = CkScpU_downloadStringW(m_pObj,remotePath,charset);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Creates and returns a task to call the DownloadString method asynchronously.
		/// The returned task must be run in order for the task to call DownloadString.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.DownloadStringAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// string retStr = task.GetStringResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // DownloadString synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task DownloadStringAsync(string remotePath, string charset)
		{
			IntPtr impl_retTask = CkScpU_DownloadStringAsyncW(m_pObj,remotePath,charset);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Saves the last-error text to a file.
		/// </summary>
		/// <param name="path">The path of the file to save.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool SaveLastError(string path)
		{
			int retVal = CkScpU_SaveLastErrorW(m_pObj,path);
			return (retVal != 0);
		}

		/// <summary>
		/// Synchronize a remote tree by downloading new and changed files.
		/// </summary>
		/// <param name="remoteRoot">Path of the remote root directory.</param>
		/// <param name="localRoot">Path of the local root directory.</param>
		/// <param name="mode">The synchronization mode.</param>
		/// <param name="bRecurse">Whether to recurse to sub-directories.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool bRecurse)
		{
			// The bool is turned into the 0 or 1 the native signature expects. The meaning of mode
			// is decided entirely by the native code.
			int retVal = CkScpU_SyncTreeDownloadW(m_pObj,remoteRoot,localRoot,mode,((bRecurse == true)?1:0));
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the SyncTreeDownload method asynchronously.
		/// The returned task must be run in order for the task to call SyncTreeDownload.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.SyncTreeDownloadAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // SyncTreeDownload synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task SyncTreeDownloadAsync(string remoteRoot, string localRoot, int mode, bool bRecurse)
		{
			IntPtr impl_retTask = CkScpU_SyncTreeDownloadAsyncW(m_pObj,remoteRoot,localRoot,mode,((bRecurse == true)?1:0));
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Synchronize a local tree by uploading new and changed files.
		/// </summary>
		/// <param name="localBaseDir">Local base directory path.</param>
		/// <param name="remoteBaseDir">Remote base directory path.</param>
		/// <param name="mode">The synchronization mode.</param>
		/// <param name="bRecurse">Whether to recurse to sub-directories.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
		{
			int retVal = CkScpU_SyncTreeUploadW(m_pObj,localBaseDir,remoteBaseDir,mode,((bRecurse == true)?1:0));
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the SyncTreeUpload method asynchronously.
		/// The returned task must be run in order for the task to call SyncTreeUpload.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.SyncTreeUploadAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // SyncTreeUpload synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task SyncTreeUploadAsync(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
		{
			IntPtr impl_retTask = CkScpU_SyncTreeUploadAsyncW(m_pObj,localBaseDir,remoteBaseDir,mode,((bRecurse == true)?1:0));
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Uploads binary data to a remote file.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to upload.</param>
		/// <param name="binData">The binary data to upload.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool UploadBinary(string remotePath, byte[] binData)
		{
			// The managed array is copied into a native byte buffer for the call. ckFromBytes may
			// return an unmanaged allocation, which is freed with FreeHGlobal after the call. A
			// zero handle means nothing was allocated, and then nothing is freed.
			IntPtr bindata_impl_binData = newCkByteData();
			IntPtr ptr_binData = ckFromBytes(binData,bindata_impl_binData);
			int retVal = CkScpU_UploadBinaryW(m_pObj,remotePath,bindata_impl_binData);
			if (ptr_binData != IntPtr.Zero) { Marshal.FreeHGlobal(ptr_binData); }
			disposeCkByteData(bindata_impl_binData);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the UploadBinary method asynchronously.
		/// The returned task must be run in order for the task to call UploadBinary.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.UploadBinaryAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // UploadBinary synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task UploadBinaryAsync(string remotePath, byte[] binData)
		{
			// The temporary buffers are released right after the task is created, before the task
			// runs, so this relies on the native task having taken its own copy of the data when
			// it was created.
			IntPtr bindata_impl_binData = newCkByteData();
			IntPtr ptr_binData = ckFromBytes(binData,bindata_impl_binData);
			IntPtr impl_retTask = CkScpU_UploadBinaryAsyncW(m_pObj,remotePath,bindata_impl_binData);
			if (ptr_binData != IntPtr.Zero) { Marshal.FreeHGlobal(ptr_binData); }
			disposeCkByteData(bindata_impl_binData);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Uploads encoded binary data to a remote file.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to upload.</param>
		/// <param name="encodedData">The encoded binary data, such as base64, hex, etc.</param>
		/// <param name="encoding">The encoding of the data, such as base64, hex, etc.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool UploadBinaryEncoded(string remotePath, string encodedData, string encoding)
		{
			int retVal = CkScpU_UploadBinaryEncodedW(m_pObj,remotePath,encodedData,encoding);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the UploadBinaryEncoded method asynchronously.
		/// The returned task must be run in order for the task to call UploadBinaryEncoded.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.UploadBinaryEncodedAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // UploadBinaryEncoded synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task UploadBinaryEncodedAsync(string remotePath, string encodedData, string encoding)
		{
			IntPtr impl_retTask = CkScpU_UploadBinaryEncodedAsyncW(m_pObj,remotePath,encodedData,encoding);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Uploads a local file to a remote file.
		/// </summary>
		/// <param name="localPath">The path of the local file to upload.</param>
		/// <param name="remotePath">The path of the upload destination on the remote file.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool UploadFile(string localPath, string remotePath)
		{
			int retVal = CkScpU_UploadFileW(m_pObj,localPath,remotePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the UploadFile method asynchronously.
		/// The returned task must be run in order for the task to call UploadFile.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.UploadFileAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // UploadFile synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task UploadFileAsync(string localPath, string remotePath)
		{
			IntPtr impl_retTask = CkScpU_UploadFileAsyncW(m_pObj,localPath,remotePath);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Uploads a string to a file. The string is written to the file using the specified charset, such as "utf-8", "Latin1", etc.
		/// </summary>
		/// <param name="remotePath">The path of the remote file to upload.</param>
		/// <param name="textData">The string to upload.</param>
		/// <param name="charset">The charset, such as utf-8.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool UploadString(string remotePath, string textData, string charset)
		{
			int retVal = CkScpU_UploadStringW(m_pObj,remotePath,textData,charset);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates and returns a task to call the UploadString method asynchronously.
		/// The returned task must be run in order for the task to call UploadString.
		/// </summary>
		/// <example>
		/// <code>
		/// // Start the task:
		/// Chilkat.Task task = scp.UploadStringAsync(...);
		/// 
		/// // Run the task in a background thread:
		/// task.Run();
		/// 
		/// // Poll until the task has finished.
		/// while (!task.Finished)
		/// {
		///   System.Threading.Thread.Sleep(200);
		/// }
		/// 
		/// // Get the return value:
		/// bool retBool = task.GetBoolResult();
		/// if (task.LastMethodSuccess != true)
		/// {
		///    // The method failed.
		///    Console.WriteLine(task.LastErrorText);
		///    return;
		/// }
		/// 
		/// // Test the return value the same as you would if calling 
		/// // UploadString synchronously.
		/// 
		/// // Dispose the task when done with it.
		/// task.Dispose();
		/// </code>
		/// </example>
		public Task UploadStringAsync(string remotePath, string textData, string charset)
		{
			IntPtr impl_retTask = CkScpU_UploadStringAsyncW(m_pObj,remotePath,textData,charset);
			return (impl_retTask == IntPtr.Zero) ? null : new Task(impl_retTask);
		}

		/// <summary>
		/// Uses an existing SSH connection for the SCP transfers.
		/// </summary>
		/// <param name="sshConnection">The SSH connection to use.</param>
    /// <returns>True for success, False for failure.</returns>
		public bool UseSsh(Ssh sshConnection)
		{
			// A null connection is passed to native code as IntPtr.Zero and is not rejected here;
			// the native side decides the outcome, which is reported through the return value.
			int retVal = CkScpU_UseSshW(m_pObj,(sshConnection == null) ? IntPtr.Zero : sshConnection.getImpl());
			return (retVal != 0);
		}
    }

}
