/*
 * Wraps one native zip entry object in a managed class: each property and most methods forward to
 * a P/Invoke entry point, passing the handle held in m_pObj as the first argument. Native integers
 * become bools by testing for nonzero, native string pointers are converted through ckFromUni, and
 * byte arrays travel through a temporary native byte buffer that is created and released around
 * each call. Synchronous operations report success as a bool. Each Async variant instead returns a
 * native task pointer wrapped in Task, or null when that pointer is zero. Entries obtained from
 * NextEntry or NextMatchingEntry are new wrappers that own their own handles, and every wrapper
 * releases its handle once, through disposeUnmanaged.
 */
namespace Chilkat {
	using System;
	using System.Text;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Managed wrapper whose lifetime controls one native object; the conversion helpers it calls
	/// unqualified (ckFromUni, ckFromBytes, ckToBytes, newCkByteData, disposeCkByteData) come from
	/// its base class.
	/// </summary>
	public class ZipEntry : CkObject {
		/// <summary>
		/// Native handle for this entry, passed first to every native call; it is set to
		/// IntPtr.Zero once disposeUnmanaged has released it, and calls made after that pass the
		/// zero value through unchanged.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// All imports bind to the same native library. CharSet.Unicode marshals each string
		/// parameter as UTF-16, while entry points that produce text return an IntPtr that the
		/// wrapper converts itself with ckFromUni. Boolean values cross the boundary as int.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_Create2W(int bCallbackOwned);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_DisposeW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_commentW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putCommentW(IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern uint CkZipEntryU_getCompressedLengthW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern long CkZipEntryU_getCompressedLength64W(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getCompressionLevelW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putCompressionLevelW(IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getCompressionMethodW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putCompressionMethodW(IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getCrcW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_debugLogFilePathW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getEncryptionKeyLenW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getEntryIDW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getEntryTypeW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_fileDateTimeStrW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putFileDateTimeStrW(IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_fileNameW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putFileNameW(IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_fileNameHexW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getHeartbeatMsW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getIsAesEncryptedW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getIsDirectoryW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_lastErrorHtmlW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_lastErrorTextW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_lastErrorXmlW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getLastMethodSuccessW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getTextFlagW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putTextFlagW(IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern uint CkZipEntryU_getUncompressedLengthW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern long CkZipEntryU_getUncompressedLength64W(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_getVerboseLoggingW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_versionW(IntPtr pObj);
		/// <summary>
		/// Each synchronous operation returns an int status that the wrapper tests for nonzero; its
		/// Async twin returns an IntPtr to a task object instead, which the wrapper either wraps or
		/// maps to null.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_AppendDataW(IntPtr pObj, IntPtr inData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_AppendDataAsyncW(IntPtr pObj, IntPtr inData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_AppendStringW(IntPtr pObj, string strContent, string charset);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_AppendStringAsyncW(IntPtr pObj, string strContent, string charset);
		/// <summary>
		/// CopyW and InflateW write their output into the byte buffer handle passed as pRetVal, and
		/// the wrapper reads that buffer back afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_CopyW(IntPtr pObj, IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_copyToBase64W(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_copyToHexW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_ExtractW(IntPtr pObj, string dirPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_ExtractAsyncW(IntPtr pObj, string dirPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_ExtractIntoW(IntPtr pObj, string dirPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_ExtractIntoAsyncW(IntPtr pObj, string dirPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_GetDtW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_InflateW(IntPtr pObj, IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_InflateAsyncW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_NextEntryW(IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_NextMatchingEntryW(IntPtr pObj, string matchStr);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_ReplaceDataW(IntPtr pObj, IntPtr inData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_ReplaceStringW(IntPtr pObj, string strContent, string charset);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_SaveLastErrorW(IntPtr pObj, string path);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_SetDtW(IntPtr pObj, IntPtr dt);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_UnzipToBdW(IntPtr pObj, IntPtr binData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_UnzipToBdAsyncW(IntPtr pObj, IntPtr binData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_UnzipToSbW(IntPtr pObj, int lineEndingBehavior, string srcCharset, IntPtr sb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_UnzipToSbAsyncW(IntPtr pObj, int lineEndingBehavior, string srcCharset, IntPtr sb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkZipEntryU_UnzipToStreamW(IntPtr pObj, IntPtr toStream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_UnzipToStreamAsyncW(IntPtr pObj, IntPtr toStream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_unzipToStringW(IntPtr pObj, int lineEndingBehavior, string srcCharset);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkZipEntryU_UnzipToStringAsyncW(IntPtr pObj, int lineEndingBehavior, string srcCharset);

		// CkCallback functions
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkZipEntryU_setFnTextDataW(IntPtr pObj, TextData delegateFn);


	// ***** Begin Callbacks

		// void __stdcall AbortCheck(BOOL * abort)
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		// void __stdcall PercentDone(int pctDone, BOOL *abort)
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone,[MarshalAs(UnmanagedType.Bool)] out bool abort);

		// void __stdcall ProgressInfo(const wchar_t * name, const wchar_t *value)
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name,[MarshalAs(UnmanagedType.LPWStr)] string value);

		// void __stdcall TaskIdCompleted(int taskId)
		public delegate void TaskIdCompleted(int taskId);

		// void __stdcall TextData(const wchar_t *data)
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);


	// ***** End Callbacks

		private bool m_needDisposal = false;
		/// <summary>
		/// These fields hold the delegates handed to the native registration calls. The runtime may
		/// collect a delegate that no managed code references, even while native code still holds
		/// its function pointer, so each setter stores its delegate here to keep it alive as long
		/// as this wrapper.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		public ZipEntry() 
		{
			// Creates a fresh native object, passing 1 as its only argument, and marks this
			// wrapper as the one that must release it.
			m_pObj = CkZipEntryU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle, as NextEntry and NextMatchingEntry do with the handles
		/// they receive. The wrapper marks itself as owner, so disposeUnmanaged will release p; a
		/// handle that is still released elsewhere must not be passed here, or it would be released
		/// twice.
		/// </summary>
		public ZipEntry(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object at most once. The flag is cleared and m_pObj is zeroed before
		/// the native dispose runs, so a second call, such as the finalizer running after an
		/// earlier call, finds m_needDisposal false and does nothing.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// Copying the handle first lets the field be cleared before the native release, so
				// m_pObj never holds a handle that has already been disposed.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkZipEntryU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Finalizer fallback: releases the native object if disposeUnmanaged has not run yet;
		/// otherwise the cleared flag makes this call do nothing.
		/// </summary>
		~ZipEntry() 
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this entry to native calls, in the
		/// same way this class passes dt, binData, sb and toStream through their getImpl. Returns
		/// IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Stores the delegate before registering it, so the field already references it by the
		/// time native code holds the pointer. Calling again replaces the field, which drops this
		/// wrapper's reference to the previous delegate.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkZipEntryU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Same pattern as setAbortCheckCb: keep the PercentDone delegate in its field, then
		/// register it natively.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkZipEntryU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Keeps the ProgressInfo delegate reachable through its field before handing it to native
		/// code.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkZipEntryU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Keeps the TaskIdCompleted delegate reachable through its field before handing it to
		/// native code.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkZipEntryU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Keeps the TextData delegate reachable through its field before handing it to native
		/// code.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkZipEntryU_setFnTextDataW(m_pObj,callbackObj);
		}

    /// <summary>
    /// The getter reads a native string pointer and converts it with ckFromUni; the setter passes
    /// the managed string straight to native code as UTF-16.
    /// </summary>
    public string Comment {
			get { 
				IntPtr ptr = CkZipEntryU_commentW(m_pObj);
				return ckFromUni(ptr);
			}
			set { CkZipEntryU_putCommentW(m_pObj,value); }
		}

    /// <summary>
    /// 32-bit size, which cannot exceed 4,294,967,295 as a uint; CompressedLength64 reads the same
    /// kind of value as Int64 for anything larger.
    /// </summary>
    public uint CompressedLength {
			get { return CkZipEntryU_getCompressedLengthW(m_pObj); }
		}

    public Int64 CompressedLength64 {
			get { return CkZipEntryU_getCompressedLength64W(m_pObj); }
		}

    /// <summary>
    /// Read-write int forwarded unchanged; nothing on the managed side checks its range.
    /// </summary>
    public int CompressionLevel {
			get { return CkZipEntryU_getCompressionLevelW(m_pObj); }
			set { CkZipEntryU_putCompressionLevelW(m_pObj,value); }
		}

    /// <summary>
    /// As with CompressionLevel, the value is forwarded in both directions without managed checks.
    /// </summary>
    public int CompressionMethod {
			get { return CkZipEntryU_getCompressionMethodW(m_pObj); }
			set { CkZipEntryU_putCompressionMethodW(m_pObj,value); }
		}

    /// <summary>
    /// Returned as a signed int, so a value with its top bit set reads as negative;
    /// unchecked((uint)Crc) gives the unsigned view, for example -1 becomes 4294967295.
    /// </summary>
    public int Crc {
			get { return CkZipEntryU_getCrcW(m_pObj); }
		}

    /// <summary>
    /// Read-write string that this wrapper only forwards to and from native code.
    /// </summary>
    public string DebugLogFilePath {
			get { 
				IntPtr ptr = CkZipEntryU_debugLogFilePathW(m_pObj);
				return ckFromUni(ptr);
			}
			set { CkZipEntryU_putDebugLogFilePathW(m_pObj,value); }
		}

    /// <summary>
    /// Read-only int forwarded from native code with no conversion.
    /// </summary>
    public int EncryptionKeyLen {
			get { return CkZipEntryU_getEncryptionKeyLenW(m_pObj); }
		}

    public int EntryID {
			get { return CkZipEntryU_getEntryIDW(m_pObj); }
		}

    public int EntryType {
			get { return CkZipEntryU_getEntryTypeW(m_pObj); }
		}

    /// <summary>
    /// Read-write text forwarded in both directions; its accepted format is decided on the native
    /// side, not checked here.
    /// </summary>
    public string FileDateTimeStr {
			get { 
				IntPtr ptr = CkZipEntryU_fileDateTimeStrW(m_pObj);
				return ckFromUni(ptr);
			}
			set { CkZipEntryU_putFileDateTimeStrW(m_pObj,value); }
		}

    /// <summary>
    /// The setter forwards the new name to the native object as UTF-16; the getter converts the
    /// native result with ckFromUni.
    /// </summary>
    public string FileName {
			get { 
				IntPtr ptr = CkZipEntryU_fileNameW(m_pObj);
				return ckFromUni(ptr);
			}
			set { CkZipEntryU_putFileNameW(m_pObj,value); }
		}

    /// <summary>
    /// Read-only string; there is no setter counterpart to FileName here.
    /// </summary>
    public string FileNameHex {
			get { 
				IntPtr ptr = CkZipEntryU_fileNameHexW(m_pObj);
				return ckFromUni(ptr);
			}
		}

    /// <summary>
    /// Read-write int forwarded unchanged.
    /// </summary>
    public int HeartbeatMs {
			get { return CkZipEntryU_getHeartbeatMsW(m_pObj); }
			set { CkZipEntryU_putHeartbeatMsW(m_pObj,value); }
		}

    /// <summary>
    /// The native int is mapped to bool by testing for nonzero, so any nonzero value, not only 1,
    /// reads as true.
    /// </summary>
    public bool IsAesEncrypted {
			get { return (CkZipEntryU_getIsAesEncryptedW(m_pObj) != 0); }
		}

    public bool IsDirectory {
			get { return (CkZipEntryU_getIsDirectoryW(m_pObj) != 0); }
		}

    /// <summary>
    /// The three LastError properties each query native code again on every access, so reading them
    /// after another call can give a different result.
    /// </summary>
    public string LastErrorHtml {
			get { 
				IntPtr ptr = CkZipEntryU_lastErrorHtmlW(m_pObj);
				return ckFromUni(ptr);
			}
		}

    public string LastErrorText {
			get { 
				IntPtr ptr = CkZipEntryU_lastErrorTextW(m_pObj);
				return ckFromUni(ptr);
			}
		}

    public string LastErrorXml {
			get { 
				IntPtr ptr = CkZipEntryU_lastErrorXmlW(m_pObj);
				return ckFromUni(ptr);
			}
		}

    /// <summary>
    /// Read-write flag: the getter tests for nonzero, and the setter always sends exactly 1 or 0.
    /// </summary>
    public bool LastMethodSuccess {
			get { return (CkZipEntryU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkZipEntryU_putLastMethodSuccessW(m_pObj,(value==true)?1:0); }
		}

    /// <summary>
    /// Same int-to-bool mapping in both directions as LastMethodSuccess.
    /// </summary>
    public bool TextFlag {
			get { return (CkZipEntryU_getTextFlagW(m_pObj) != 0); }
			set { CkZipEntryU_putTextFlagW(m_pObj,(value==true)?1:0); }
		}

    /// <summary>
    /// 32-bit size limited to the uint range; UncompressedLength64 returns the same kind of value
    /// as Int64.
    /// </summary>
    public uint UncompressedLength {
			get { return CkZipEntryU_getUncompressedLengthW(m_pObj); }
		}

    public Int64 UncompressedLength64 {
			get { return CkZipEntryU_getUncompressedLength64W(m_pObj); }
		}

    /// <summary>
    /// Same int-to-bool mapping in both directions as LastMethodSuccess.
    /// </summary>
    public bool VerboseLogging {
			get { return (CkZipEntryU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkZipEntryU_putVerboseLoggingW(m_pObj,(value==true)?1:0); }
		}

    /// <summary>
    /// Read-only string converted from the native pointer on each read.
    /// </summary>
    public string Version {
			get { 
				IntPtr ptr = CkZipEntryU_versionW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		// method: AppendData
		public bool AppendData(byte[] inData)
		{
			// Creates a native byte buffer, fills it from inData with ckFromBytes, and passes the
			// buffer handle to native code. The block returned by ckFromBytes is freed with
			// FreeHGlobal only when it is nonzero, and only after the native call returns, as is
			// the buffer, because the call needs the filled buffer while it runs.
			IntPtr skByteDat0 = newCkByteData();
			IntPtr in0 = ckFromBytes(inData,skByteDat0);
			int retval = CkZipEntryU_AppendDataW(m_pObj,skByteDat0);
			if (in0 != IntPtr.Zero) Marshal.FreeHGlobal(in0);
			disposeCkByteData(skByteDat0);
			return (retval != 0);
		}

		// method: AppendDataAsync
		public Task AppendDataAsync(byte[] inData)
		{
			// Same buffer setup and release as AppendData, but the native call returns a task
			// pointer; a zero pointer yields null instead of a Task.
			IntPtr skByteDat0 = newCkByteData();
			IntPtr in0 = ckFromBytes(inData,skByteDat0);
			IntPtr retptr = CkZipEntryU_AppendDataAsyncW(m_pObj,skByteDat0);
			if (in0 != IntPtr.Zero) Marshal.FreeHGlobal(in0);
			disposeCkByteData(skByteDat0);
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

		// method: AppendString
		public bool AppendString(string strContent, string charset)
		{
			// Both strings are forwarded unchanged, and a nonzero native status maps to true.
			int retval = CkZipEntryU_AppendStringW(m_pObj,strContent,charset);
			return (retval != 0);
		}

		// method: AppendStringAsync
		public Task AppendStringAsync(string strContent, string charset)
		{
			// A zero task pointer means no task was created and yields null.
			IntPtr retptr = CkZipEntryU_AppendStringAsyncW(m_pObj,strContent,charset);
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

		// method: Copy
		public byte[] Copy()
		{
			// Allocates an output buffer, lets native code fill it, and copies it into a managed
			// array with ckToBytes before disposing the buffer; the copy has to come first because
			// the bytes live only in that buffer. The int returned by CopyW is not examined here.
			IntPtr skByteDat0 = newCkByteData();
			CkZipEntryU_CopyW(m_pObj,skByteDat0);
			byte[] ret = ckToBytes(skByteDat0);
			disposeCkByteData(skByteDat0);
			return ret;
		}

    // method: CopyToBase64
    public string CopyToBase64()
		{
			// The data comes back as a native string pointer converted with ckFromUni, so no byte
			// buffer object is needed, unlike Copy.
			IntPtr retval = CkZipEntryU_copyToBase64W(m_pObj);
			return ckFromUni(retval);
		}

    // method: CopyToHex
    public string CopyToHex()
		{
			// Same shape as CopyToBase64: a native string pointer converted with ckFromUni.
			IntPtr retval = CkZipEntryU_copyToHexW(m_pObj);
			return ckFromUni(retval);
		}

		// method: Extract
		public bool Extract(string dirPath)
		{
			// dirPath is passed as is; a nonzero result maps to true.
			int retval = CkZipEntryU_ExtractW(m_pObj,dirPath);
			return (retval != 0);
		}

		// method: ExtractAsync
		public Task ExtractAsync(string dirPath)
		{
			// A zero task pointer yields null; otherwise the pointer is wrapped in a new Task.
			IntPtr retptr = CkZipEntryU_ExtractAsyncW(m_pObj,dirPath);
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

		// method: ExtractInto
		public bool ExtractInto(string dirPath)
		{
			// Same shape as Extract but calls a separate native entry point; nonzero maps to true.
			int retval = CkZipEntryU_ExtractIntoW(m_pObj,dirPath);
			return (retval != 0);
		}

		// method: ExtractIntoAsync
		public Task ExtractIntoAsync(string dirPath)
		{
			// A zero task pointer yields null; otherwise the pointer is wrapped in a new Task.
			IntPtr retptr = CkZipEntryU_ExtractIntoAsyncW(m_pObj,dirPath);
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

    // method: GetDt
    public CkDateTime GetDt()
		{
			// A zero handle becomes null; otherwise a new CkDateTime wraps the returned handle.
			IntPtr retval = CkZipEntryU_GetDtW(m_pObj);
			if (retval == IntPtr.Zero) return null; return new CkDateTime(retval);
		}

		// method: Inflate
		public byte[] Inflate()
		{
			// Same output-buffer sequence as Copy, using InflateW: fill, copy out with ckToBytes,
			// then dispose; the native int result is not examined.
			IntPtr skByteDat0 = newCkByteData();
			CkZipEntryU_InflateW(m_pObj,skByteDat0);
			byte[] ret = ckToBytes(skByteDat0);
			disposeCkByteData(skByteDat0);
			return ret;
		}

		// method: InflateAsync
		public Task InflateAsync()
		{
			// A zero task pointer yields null; otherwise the pointer is wrapped in a new Task.
			IntPtr retptr = CkZipEntryU_InflateAsyncW(m_pObj);
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

    // method: NextEntry
    public ZipEntry NextEntry()
		{
			// Each call returns a new ZipEntry that owns its own handle through the IntPtr
			// constructor, separate from this one. The result is null when native code returns
			// zero, which a loop can use as its stop condition.
			IntPtr retval = CkZipEntryU_NextEntryW(m_pObj);
			if (retval == IntPtr.Zero) return null; return new ZipEntry(retval);
		}

    // method: NextMatchingEntry
    public ZipEntry NextMatchingEntry(string matchStr)
		{
			// Same as NextEntry, but matchStr is forwarded for the native side to match against;
			// null when no handle comes back.
			IntPtr retval = CkZipEntryU_NextMatchingEntryW(m_pObj,matchStr);
			if (retval == IntPtr.Zero) return null; return new ZipEntry(retval);
		}

		// method: ReplaceData
		public bool ReplaceData(byte[] inData)
		{
			// Same buffer lifecycle as AppendData, with a different native entry point; nonzero
			// status maps to true.
			IntPtr skByteDat0 = newCkByteData();
			IntPtr in0 = ckFromBytes(inData,skByteDat0);
			int retval = CkZipEntryU_ReplaceDataW(m_pObj,skByteDat0);
			if (in0 != IntPtr.Zero) Marshal.FreeHGlobal(in0);
			disposeCkByteData(skByteDat0);
			return (retval != 0);
		}

		// method: ReplaceString
		public bool ReplaceString(string strContent, string charset)
		{
			// Both strings are forwarded unchanged, and a nonzero native status maps to true.
			int retval = CkZipEntryU_ReplaceStringW(m_pObj,strContent,charset);
			return (retval != 0);
		}

		// method: SaveLastError
		public bool SaveLastError(string path)
		{
			// path is forwarded as is; nonzero maps to true.
			int retval = CkZipEntryU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
		}

		// method: SetDt
		public void SetDt(CkDateTime dt)
		{
			// A null dt is sent as IntPtr.Zero instead of calling getImpl on null; otherwise the
			// handle of dt is passed, and this method does not dispose dt.
			CkZipEntryU_SetDtW(m_pObj,(dt == null) ? IntPtr.Zero : dt.getImpl());
		}

    // method: UnzipToBd
    public bool UnzipToBd(BinData binData)
		{
			// A null binData is sent as IntPtr.Zero; otherwise its handle is passed, and a nonzero
			// status maps to true.
			int retval = CkZipEntryU_UnzipToBdW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}

		// method: UnzipToBdAsync
		public Task UnzipToBdAsync(BinData binData)
		{
			// Same null-to-zero handling as UnzipToBd; a zero task pointer yields null.
			IntPtr retptr = CkZipEntryU_UnzipToBdAsyncW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

    // method: UnzipToSb
    public bool UnzipToSb(int lineEndingBehavior, string srcCharset, StringBuilder sb)
		{
			// StringBuilder here is the type whose getImpl supplies a native handle, not
			// System.Text's. A null sb is sent as IntPtr.Zero, and lineEndingBehavior and
			// srcCharset are forwarded unchanged.
			int retval = CkZipEntryU_UnzipToSbW(m_pObj,lineEndingBehavior,srcCharset,(sb == null) ? IntPtr.Zero : sb.getImpl());
			return (retval != 0);
		}

		// method: UnzipToSbAsync
		public Task UnzipToSbAsync(int lineEndingBehavior, string srcCharset, StringBuilder sb)
		{
			// Same arguments as UnzipToSb; a zero task pointer yields null.
			IntPtr retptr = CkZipEntryU_UnzipToSbAsyncW(m_pObj,lineEndingBehavior,srcCharset,(sb == null) ? IntPtr.Zero : sb.getImpl());
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

    // method: UnzipToStream
    public bool UnzipToStream(Stream toStream)
		{
			// Stream here is the type whose getImpl supplies a native handle; a null toStream is
			// sent as IntPtr.Zero, and nonzero maps to true.
			int retval = CkZipEntryU_UnzipToStreamW(m_pObj,(toStream == null) ? IntPtr.Zero : toStream.getImpl());
			return (retval != 0);
		}

		// method: UnzipToStreamAsync
		public Task UnzipToStreamAsync(Stream toStream)
		{
			// Same null-to-zero handling as UnzipToStream; a zero task pointer yields null.
			IntPtr retptr = CkZipEntryU_UnzipToStreamAsyncW(m_pObj,(toStream == null) ? IntPtr.Zero : toStream.getImpl());
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}

    // method: UnzipToString
    public string UnzipToString(int lineEndingBehavior, string srcCharset)
		{
			// Takes the same two leading arguments as UnzipToSb, but the text comes back as a
			// native string pointer converted with ckFromUni instead of being written into a
			// builder.
			IntPtr retval = CkZipEntryU_unzipToStringW(m_pObj,lineEndingBehavior,srcCharset);
			return ckFromUni(retval);
		}

		// method: UnzipToStringAsync
		public Task UnzipToStringAsync(int lineEndingBehavior, string srcCharset)
		{
			// A zero task pointer yields null; otherwise the pointer is wrapped in a new Task.
			IntPtr retptr = CkZipEntryU_UnzipToStringAsyncW(m_pObj,lineEndingBehavior,srcCharset);
			if (retptr == IntPtr.Zero) return null; return new Task(retptr);
		}
	}

}
