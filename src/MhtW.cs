namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Managed wrapper over one native MHT object; every member forwards to the native library
    /// through m_pObj, so no member may be used after disposeUnmanaged has cleared that handle.
    /// </summary>
    public class Mht 
      : CkObject
    {
	/// <summary>
	/// Native handle. It is zero only after disposal, and every native call passes it without a
	/// check, so a disposed instance hands zero to the library.
	/// </summary>
	nint m_pObj = System.IntPtr.Zero;
	/// <summary>
	/// True while this wrapper is responsible for releasing m_pObj; it is cleared before the
	/// release so a second dispose or the finalizer does nothing.
	/// </summary>
	private bool m_needDisposal = false;
	private AbortCheck m_abortCheckCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;

	public Mht()
	  {
	    // The argument 1 is passed as bCallbackOwned; the constructor taking a pointer skips this
	    // call and adopts an existing handle instead.
	    m_pObj = CkMhtU_Create2W(1);

	    m_needDisposal = true;
	  }

	/// <summary>
	/// Adopts a native handle created elsewhere and takes ownership of it, so the handle is
	/// released when this object is disposed or finalized. Passing a handle that another wrapper
	/// also owns would release it twice.
	/// </summary>
	public Mht(System.IntPtr p)
	  {
	    m_pObj = p;
	    m_needDisposal = true;
	  }

	// Dispose method
	protected override void disposeUnmanaged()
	  {
	    // Guards against releasing the same native object twice, since both an explicit dispose
	    // and the finalizer reach this method.
	    if (m_needDisposal)
	      {
		// The flag and the field are cleared before the native release, so a re-entrant or
		// repeated call sees nothing left to free.
		m_needDisposal = false;
		// The handle is copied to a local so m_pObj reads zero before CkMhtU_DisposeW runs.
		nint tmp = m_pObj;
		m_pObj = System.IntPtr.Zero;
		CkMhtU_DisposeW(tmp);
	      }

	    return;
	  }


	// Finalizer
	~Mht()
	  {

	    // The finalizer releases the native object only if it was not already disposed;
	    // m_needDisposal makes this a no-op after an explicit dispose.
	    disposeUnmanaged();
	  }


	// ***** Begin C-to-C# Marshaling Code ***** 

        public nint getImpl()
          {
            // Returns the raw native handle without transferring ownership; it becomes zero after
            // disposal, and the caller must not release it.
            return m_pObj;
          }

	/// <summary>
	/// Native code calls this with an out flag; setting abort to true asks the running operation to
	/// stop. The flag is marshalled as a 4-byte Win32 BOOL.
	/// </summary>
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// Receives progress as an integer percentage along with an out abort flag, so a caller can
	/// cancel from inside a progress report.
	/// </summary>
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// Both strings arrive as UTF-16 pointers that the marshaller copies into managed strings for
	/// the length of the call.
	/// </summary>
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	/// <summary>
	/// Receives the id of a background task that has finished.
	/// </summary>
	public delegate void TaskIdCompleted(int taskId);
	/// <summary>
	/// Receives text as a UTF-16 string copied in by the marshaller.
	/// </summary>
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	/// <summary>
	/// Hands the delegate to native code. The native side keeps only a function pointer, so the
	/// wrapper keeps a reference to the delegate for as long as callbacks can fire.
	/// </summary>
	public void setAbortCheckCb(AbortCheck callbackObj)
	  {
	      m_abortCheckCb = callbackObj;
	      CkMhtU_setFnAbortCheckW(m_pObj,callbackObj);
	  }

	/// <summary>
	/// Registers the percent-done delegate.
	/// </summary>
	public void setPercentDoneCb(PercentDone callbackObj)
	  {
	      m_percentDoneCb = callbackObj;
	      CkMhtU_setFnPercentDoneW(m_pObj,callbackObj);
	  }

	/// <summary>
	/// Registers the progress-info delegate.
	/// </summary>
	public void setProgressInfoCb(ProgressInfo callbackObj)
	  {
	      m_progressInfoCb = callbackObj;
	      CkMhtU_setFnProgressInfoW(m_pObj,callbackObj);
	  }

	/// <summary>
	/// Registers the task-completion delegate.
	/// </summary>
	public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
	  {
	      m_taskIdCompletedCb = callbackObj;
	      CkMhtU_setFnTaskIdCompletedW(m_pObj,callbackObj);
	  }

	/// <summary>
	/// Registers the text-data delegate.
	/// </summary>
	public void setTextDataCb(TextData callbackObj)
	  {
	      m_textDataCb = callbackObj;
	      CkMhtU_setFnTextDataW(m_pObj,callbackObj);
	  }


	/// <summary>
	/// All imports use CharSet.Unicode and the W entry points, so strings cross the boundary as
	/// UTF-16. String results come back as IntPtr and are converted by ckFromUni rather than by the
	/// marshaller.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern nint CkMhtU_Create2W(int bCallbackOwned);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_DisposeW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getAbortCurrentW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putAbortCurrentW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_baseUrlW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putBaseUrlW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getConnectTimeoutW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putConnectTimeoutW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_debugHtmlAfterW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putDebugHtmlAfterW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_debugHtmlBeforeW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putDebugHtmlBeforeW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_debugLogFilePathW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putDebugLogFilePathW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getDebugTagCleaningW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putDebugTagCleaningW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getEmbedImagesW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putEmbedImagesW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getEmbedLocalOnlyW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putEmbedLocalOnlyW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getFetchFromCacheW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putFetchFromCacheW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getHeartbeatMsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putHeartbeatMsW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getIgnoreMustRevalidateW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putIgnoreMustRevalidateW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getIgnoreNoCacheW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putIgnoreNoCacheW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_lastErrorHtmlW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_lastErrorTextW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_lastErrorXmlW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getLastMethodSuccessW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putLastMethodSuccessW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getNoScriptsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putNoScriptsW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getNtlmAuthW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putNtlmAuthW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getNumCacheLevelsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putNumCacheLevelsW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getNumCacheRootsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getPreferIpv6W(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putPreferIpv6W(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getPreferMHTScriptsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putPreferMHTScriptsW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_proxyW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putProxyW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_proxyLoginW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putProxyLoginW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_proxyPasswordW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putProxyPasswordW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getReadTimeoutW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putReadTimeoutW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getRequireSslCertVerifyW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putRequireSslCertVerifyW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_socksHostnameW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putSocksHostnameW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_socksPasswordW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putSocksPasswordW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getSocksPortW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putSocksPortW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_socksUsernameW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putSocksUsernameW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getSocksVersionW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putSocksVersionW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUnpackDirectW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUnpackDirectW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUnpackUseRelPathsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUnpackUseRelPathsW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUpdateCacheW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUpdateCacheW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUseCidsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUseCidsW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUseFilenameW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUseFilenameW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUseIEProxyW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUseIEProxyW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getUseInlineW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putUseInlineW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_getVerboseLoggingW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putVerboseLoggingW(nint pObj, int newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_versionW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_webSiteLoginW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putWebSiteLoginW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_webSiteLoginDomainW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putWebSiteLoginDomainW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_webSitePasswordW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_putWebSitePasswordW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_AddCacheRootW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string dir);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_AddCustomHeaderW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_AddExternalStyleSheetW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_ClearCustomHeadersW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_ExcludeImagesMatchingW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_GetAndSaveEMLW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string emlPath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_GetAndSaveEMLAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string emlPath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_GetAndSaveMHTW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string mhtPath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_GetAndSaveMHTAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string mhtPath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_GetAndZipEMLW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string zipEntryFilename, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_GetAndZipEMLAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string zipEntryFilename, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_GetAndZipMHTW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string zipEntryFilename, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_GetAndZipMHTAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath, [MarshalAs(UnmanagedType.LPWStr)] string zipEntryFilename, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_getCacheRootW(nint pObj, int index);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_getEMLW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_GetEMLAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_getMHTW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_GetMHTAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string url_or_htmlFilepath);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_htmlToEMLW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string htmlText);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_HtmlToEMLAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string htmlText);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_HtmlToEMLFileW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string html, [MarshalAs(UnmanagedType.LPWStr)] string emlFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_HtmlToEMLFileAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string html, [MarshalAs(UnmanagedType.LPWStr)] string emlFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_htmlToMHTW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string htmlText);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_HtmlToMHTAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string htmlText);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_HtmlToMHTFileW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string html, [MarshalAs(UnmanagedType.LPWStr)] string mhtFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern System.IntPtr CkMhtU_HtmlToMHTFileAsyncW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string html, [MarshalAs(UnmanagedType.LPWStr)] string mhtFilename);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_IsUnlockedW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_RemoveCustomHeaderW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_RestoreDefaultsW(nint pObj);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_SaveLastErrorW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

	/// <summary>
	/// The unlock code is passed through unchanged; the result comes back as a nonzero or zero int.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_UnlockComponentW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_UnpackMHTW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string mhtFilename, [MarshalAs(UnmanagedType.LPWStr)] string unpackDir, [MarshalAs(UnmanagedType.LPWStr)] string htmlFilename, [MarshalAs(UnmanagedType.LPWStr)] string partsSubDir);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkMhtU_UnpackMHTStringW(nint pObj, [MarshalAs(UnmanagedType.LPWStr)] string mhtString, [MarshalAs(UnmanagedType.LPWStr)] string unpackDir, [MarshalAs(UnmanagedType.LPWStr)] string htmlFilename, [MarshalAs(UnmanagedType.LPWStr)] string partsSubDir);

	/// <summary>
	/// These setters take the delegate types directly, so the marshaller builds a native function
	/// pointer that stays valid only while the delegate is reachable.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_setFnAbortCheckW(nint pObj, AbortCheck delegateFn);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_setFnPercentDoneW(nint pObj, PercentDone delegateFn);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_setFnProgressInfoW(nint pObj, ProgressInfo delegateFn);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_setFnTaskIdCompletedW(nint pObj, TaskIdCompleted delegateFn);

	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkMhtU_setFnTextDataW(nint pObj, TextData delegateFn);


	// ***** End C-to-C# Marshaling Code ***** 


	/*
	A flag that can be checked periodically to see if the method call should be aborted.
	*/
	public bool AbortCurrent {
	    get {
		// The native getter returns an int; any nonzero value is read as true.
		int resultInt = 0;
		
		resultInt = CkMhtU_getAbortCurrentW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		// Booleans are sent as 1 or 0 because the native side takes an int. Setting this while an
		// operation runs is how a caller can request an abort from another thread.
		CkMhtU_putAbortCurrentW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	The base URL to be used by the Internet browser engine to resolve relative paths in the document being retrieved.
	*/
	public string BaseUrl {
	    get {
		// The native call returns a pointer to a UTF-16 string; ckFromUni turns it into a managed
		// string, or into whatever it yields for a zero pointer.
		IntPtr ptr = CkMhtU_baseUrlW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		// A null value is marshalled as a null LPWStr pointer; how that is read is up to the
		// native setter.
		CkMhtU_putBaseUrlW(m_pObj,value);
	      }
	}


	/*
	The connect timeout, in milliseconds, to be used when fetching HTTP resources in the target HTML document (such as the HTML itself or the page's embedded images, CSS links, etc.). The default connect timeout is 10 seconds (10000 ms), As an example, if the total number of unique URLs to be fetched from the web server for all parts of the resulting document is 7, then a maximum of 70 seconds could elapse (7 * 10000 ms == 70000 ms).
	*/
	public int ConnectTimeout {
	    get {
		// The value is in milliseconds and applies to each connection. With the 10000 ms default
		// and 7 URLs to fetch, the worst case is 7 × 10000 = 70000 ms.
		return CkMhtU_getConnectTimeoutW(m_pObj);
	      }
	    set {
		// The value is passed as is, with no range check on the managed side.
		CkMhtU_putConnectTimeoutW(m_pObj,value);
	      }
	}


	/*
	Similar to DebugHtmlBefore, except this property's value is the HTML fragment injected immediately before the closing HEAD tag.
	*/
	public string DebugHtmlAfter {
	    get {
		IntPtr ptr = CkMhtU_debugHtmlAfterW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putDebugHtmlAfterW(m_pObj,value);
	      }
	}


	/*
	A debug HTML snippet that is injected into the assembled target HTML doc's HEAD immediately after the opening HEAD tag.
	*/
	public string DebugHtmlBefore {
	    get {
		IntPtr ptr = CkMhtU_debugHtmlBeforeW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putDebugHtmlBeforeW(m_pObj,value);
	      }
	}


	/*
	This property is deprecated, but can be used to save all HTTP request headers and responses to a log file for the purpose of debugging. The VerboseLogging property should be set when using this.
	*/
	public string DebugLogFilePath {
	    get {
		IntPtr ptr = CkMhtU_debugLogFilePathW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putDebugLogFilePathW(m_pObj,value);
	      }
	}


	/*
	If True, CSS and Javascript are cleaned from the output -- useful when debugging.
	*/
	public bool DebugTagCleaning {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getDebugTagCleaningW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putDebugTagCleaningW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True, embedded images are included in the MHT.
	*/
	public bool EmbedImages {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getEmbedImagesW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putEmbedImagesW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True only local loopback URLs (127.0.0.1) or URLs based on relative paths (i.e. file://) are embedded in the MHT. Remote URLs are not embedded.
	*/
	public bool EmbedLocalOnly {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getEmbedLocalOnlyW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putEmbedLocalOnlyW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If true, the most recent cached version of the URL(s) will be used, otherwise a call will be made to the remote URL(s) each time
	*/
	public bool FetchFromCache {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getFetchFromCacheW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putFetchFromCacheW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	The heartbeat interval, in milliseconds, to be used for progress monitoring via the generated heartbeat events. Set to 0 for no heartbeat events. The default value is 0, and no heartbeat events are generated.
	*/
	public int HeartbeatMs {
	    get {
		// 0 means no heartbeat events; any other value is the interval in milliseconds.
		return CkMhtU_getHeartbeatMsW(m_pObj);
	      }
	    set {
		CkMhtU_putHeartbeatMsW(m_pObj,value);
	      }
	}


	/*
	If true, ignores the MUST-REVALIDATE HTTP header when checking whether a cached copy of the web page is still valid.
	*/
	public bool IgnoreMustRevalidate {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getIgnoreMustRevalidateW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putIgnoreMustRevalidateW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If true, ignores the NO-CACHE HTTP header when checking whether a cached copy of the web page is still valid.
	*/
	public bool IgnoreNoCache {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getIgnoreNoCacheW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putIgnoreNoCacheW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	Additional information about the failure provided in HTML format. May be empty or NULL.
	*/
	public string LastErrorHtml {
	    get {
		// The error properties are read-only views of the state the native object recorded after
		// its last call, so they must be read before the next call replaces them.
		IntPtr ptr = CkMhtU_lastErrorHtmlW(m_pObj);
		return ckFromUni(ptr);
	      }
	}


	/*
	Additional information about the failure provided in plain text format. May be empty or NULL.
	*/
	public string LastErrorText {
	    get {
		IntPtr ptr = CkMhtU_lastErrorTextW(m_pObj);
		return ckFromUni(ptr);
	      }
	}


	/*
	Additional information about the failure provided in XML format. May be empty or NULL.
	*/
	public string LastErrorXml {
	    get {
		IntPtr ptr = CkMhtU_lastErrorXmlW(m_pObj);
		return ckFromUni(ptr);
	      }
	}


	/*
	This property is set to True or False after each method call to indicate whether the method succeeded or not. Some methods return a value, and this property will also contain the same return value. Other methods return a separate status, and this property will contain a value that is separate from the actual return value. Refer to the documentation for each method to understand how the LastMethodSuccess is set after each method call.
	*/
	public bool LastMethodSuccess {
	    get {
		int resultInt = 0;
		
		// Reports the result of the most recent native method on this object, so it has to be read
		// right after the call it is meant to describe.
		resultInt = CkMhtU_getLastMethodSuccessW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True, then Javascript is cleaned from the output.
	*/
	public bool NoScripts {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getNoScriptsW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putNoScriptsW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True and WebSiteLogin is set, then NTLM authentication is selected for web-site HTTP authentication.
	*/
	public bool NtlmAuth {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getNtlmAuthW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putNtlmAuthW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	The cache system is built into a tree structure. This is determined by the number of cache levels, and the number of sub-folders in each sub-tree. By default, NumCacheLevels = 2 and NumCacheSubs = 16. Thus each sub-tree has 16 direct sub-folders. There are also 16 x 16 sub-trees at level 2. So summed together, there are: 
	16 + (16 * 16) folders to be monitored.

	If NumCacheLevels were changed to 3, this would be:
	16 + (16 * 16) + (16 * 16 * 16) folders that would need to monitored.
	*/
	public int NumCacheLevels {
	    get {
		// The number of folders grows geometrically. With 16 subfolders per level, 2 levels give
		// 16 + 16×16 = 272 folders and 3 levels give 272 + 4096 = 4368.
		return CkMhtU_getNumCacheLevelsW(m_pObj);
	      }
	    set {
		CkMhtU_putNumCacheLevelsW(m_pObj,value);
	      }
	}


	/*
	The number of cache roots that have been added with the AddCacheRoot method.
	*/
	public int NumCacheRoots {
	    get {
		// Read-only; this is the valid upper bound, exclusive, for GetCacheRoot indexes.
		return CkMhtU_getNumCacheRootsW(m_pObj);
	      }
	}


	/*
	Controls whether IPv6 is preferred. The default value is True. To force IPv4, set this property to False.
	*/
	public bool PreferIpv6 {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getPreferIpv6W(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putPreferIpv6W(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	When True, the MHT scripts are preferred by using CSS display:none items to replace the HTML scripts.
	*/
	public bool PreferMHTScripts {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getPreferMHTScriptsW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putPreferMHTScriptsW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	Can contain a domain:port or IPv4:port to direct all HTTP requests through an HTTP proxy.
	*/
	public string Proxy {
	    get {
		IntPtr ptr = CkMhtU_proxyW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putProxyW(m_pObj,value);
	      }
	}


	/*
	Login for the HTTP proxy if HTTP proxy authentication is required.
	*/
	public string ProxyLogin {
	    get {
		IntPtr ptr = CkMhtU_proxyLoginW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putProxyLoginW(m_pObj,value);
	      }
	}


	/*
	Password for the HTTP proxy if HTTP proxy authentication is required.
	*/
	public string ProxyPassword {
	    get {
		IntPtr ptr = CkMhtU_proxyPasswordW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putProxyPasswordW(m_pObj,value);
	      }
	}


	/*
	The amount of time, in millseconds, to wait when reading each packet of data. The default is 10 seconds (10000ms). As an example, if the total number of unique URLs to be fetched from the web server for all parts of the resulting document is 10, then a maximum of 100 seconds could elapse (10 * 10000 ms == 100000 ms).
	*/
	public int ReadTimeout {
	    get {
		// Milliseconds per packet read. With the 10000 ms default and 10 URLs, the worst case is
		// 10 × 10000 = 100000 ms.
		return CkMhtU_getReadTimeoutW(m_pObj);
	      }
	    set {
		CkMhtU_putReadTimeoutW(m_pObj,value);
	      }
	}


	/*
	Determines if the SSL/TLS server's certificate is to be verified. The server's certificate is verified by processing the cert's chain of authority. For each certificate in the chain, the digital signature is verified, and the chain is followed until a root (self-signed) cert is encountered.
	*/
	public bool RequireSslCertVerify {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getRequireSslCertVerifyW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		// Sent as 1 or 0 to the native side, which decides how certificates are checked.
		CkMhtU_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	Holds the SOCKS hostname if a SOCKS proxy is used.
	*/
	public string SocksHostname {
	    get {
		IntPtr ptr = CkMhtU_socksHostnameW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putSocksHostnameW(m_pObj,value);
	      }
	}


	/*
	Holds the SOCKS password if one is required.
	*/
	public string SocksPassword {
	    get {
		IntPtr ptr = CkMhtU_socksPasswordW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putSocksPasswordW(m_pObj,value);
	      }
	}


	/*
	The SOCKS proxy port if a SOCKS proxy is used.
	*/
	public int SocksPort {
	    get {
		return CkMhtU_getSocksPortW(m_pObj);
	      }
	    set {
		CkMhtU_putSocksPortW(m_pObj,value);
	      }
	}


	/*
	Holds the SOCKS username if one is required.
	*/
	public string SocksUsername {
	    get {
		IntPtr ptr = CkMhtU_socksUsernameW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putSocksUsernameW(m_pObj,value);
	      }
	}


	/*
	Holds the SOCKS version, either 4 or 5.
	*/
	public int SocksVersion {
	    get {
		return CkMhtU_getSocksVersionW(m_pObj);
	      }
	    set {
		// Documented values are 4 or 5; the wrapper passes any int through without checking.
		CkMhtU_putSocksVersionW(m_pObj,value);
	      }
	}


	/*
	If true, then all files (HTML and parts) are written directly to the current directory without creating any additional sub-directories.
	*/
	public bool UnpackDirect {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUnpackDirectW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUnpackDirectW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	Indicates whether relative paths (relative to the HTML file) are used in the rewritten HTML when using UnpackMHT.
	*/
	public bool UnpackUseRelPaths {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUnpackUseRelPathsW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUnpackUseRelPathsW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If true, then previously cached resources are overwritten by the latest version fetched from the Internet. Otherwise, previously cached resource are reused.
	*/
	public bool UpdateCache {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUpdateCacheW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUpdateCacheW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True, then embedded images are referenced as CIDs instead of using the image URLs in SRC links.
	*/
	public bool UseCids {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUseCidsW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUseCidsW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True, then embedded images are referenced by their filenames instead of using the image URLs in SRC links.
	*/
	public bool UseFilename {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUseFilenameW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUseFilenameW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	Indicates whether to use IE's automatic proxy detection method. This is synonymous with WinHttp's WINHTTP_AUTOPROXY_AUTO_DETECT flag.
	*/
	public bool UseIEProxy {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUseIEProxyW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUseIEProxyW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	If True, then all embedded HTML links are replaced with inline base64 equivalents.
	*/
	public bool UseInline {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getUseInlineW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putUseInlineW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	This property is deprecated.

	If true, then verbose logging is enabled. When an error is encountered, the owner of the component / DLL more easily determine the cause it verbose logging is enabled. It is recommended that normal usage be VerboseLogging = False. When a problem is encountered, VerboseLogging = True can be set to get more information on the failure.
	*/
	public bool VerboseLogging {
	    get {
		int resultInt = 0;
		
		resultInt = CkMhtU_getVerboseLoggingW(m_pObj);
		return (resultInt != 0);
	      }
	    set {
		CkMhtU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
	      }
	}


	/*
	Version of the component / DLL.
	*/
	public string Version {
	    get {
		IntPtr ptr = CkMhtU_versionW(m_pObj);
		return ckFromUni(ptr);
	      }
	}


	/*
	If a website requires a login, set the WebSiteLogin and WebSitePassword as needed.
	*/
	public string WebSiteLogin {
	    get {
		IntPtr ptr = CkMhtU_webSiteLoginW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putWebSiteLoginW(m_pObj,value);
	      }
	}


	/*
	Web-site login authentication domain. This is necessary when NtlmAuth = true.
	*/
	public string WebSiteLoginDomain {
	    get {
		IntPtr ptr = CkMhtU_webSiteLoginDomainW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putWebSiteLoginDomainW(m_pObj,value);
	      }
	}


	/*
	Web-site login password
	*/
	public string WebSitePassword {
	    get {
		IntPtr ptr = CkMhtU_webSitePasswordW(m_pObj);
		return ckFromUni(ptr);
	      }
	    set {
		CkMhtU_putWebSitePasswordW(m_pObj,value);
	      }
	}


	/*
	Adds a root directory to be used for cached web resources. It is possible to add multiple root directories for both fetching and storing cached resources. Cached resources are stored as non-hidden files and may be viewed and traversed via applications such as Windows Explorer.

	A custom cache root path may be specified after the new CkMht object has been instantiated, but prior to calling a method to generate a web page from a URL.

	Each cache root directory has a cache tree comprised of directories and cached resources. The cache tree relative to a cache root directory is composed of sub-directories whose names are 2-character strings starting with "00" and ending with "ff" to indicate hexadecimal numbers from 00 to ff (i.e. 0 to 255 decimal). (As examples: "00" corresponds to hex 00 which is equal to decimal 0, "0a" corresponds to hex 0a which is equal to decimal 10, "0f" corresponds to hex 0f which is equal to decimal 15, "10" corresponds to hex 10 which is equal to decimal 16, "ff" corresponds to hex ff which is equal to decimal 255.) Under each of these root-level sub-directories are another set of 2-character named sub-directories, and so forth until the cache tree's maximum depth is reached. At the maximum depth, the leaf directories will contain cached web resources (HTML and related files) where the 2-character directory names indicate a hexidecimal ASCII code value for the first (directory position 0), second (position 1), third (position 2), and fourth (position 3) characters of the directory name. For example, "72" corresponds to hexadecimal 72 which is equal to decimal 114 which is equal to the ASCII code for lower-case "r". "6d" corresponds to hexadecimal 6d which is equal to decimal 109 which is equal to the ASCII code for lower-case "m". __The cache root path (i.e. the value of the "dir" argument) MUST NOT be terminated with a slash!!__ 
	*/
	public void AddCacheRoot(string dir) {
	    // Per the documentation, dir must not end with a slash, and the root should be added
	    // before any method that fetches a URL.
	    CkMhtU_AddCacheRootW(m_pObj,dir);

	    return;
	}

	/*
	Adds a custom header that will be sent with HTTP requests. The potential uses for custom headers are many. This is not meant to be a complete list, but gives an idea of headers that might be added in specialized cases: If-Match, If-Modified-Since, If-None-Match, Range, Proxy-Authorization, SOAPAction, WWW-Authenticate.
	*/
	public void AddCustomHeader(string name, string value) {
	    // Headers accumulate on the native object until RemoveCustomHeader or ClearCustomHeaders
	    // is called, so they apply to every later request.
	    CkMhtU_AddCustomHeaderW(m_pObj,name,value);

	    return;
	}

	/*
	Adds an external style sheet. The HTML in the MHT will reference this file. If the file already exists in the resulting MHT, it is not added twice.
	*/
	public void AddExternalStyleSheet(string url) {
	    CkMhtU_AddExternalStyleSheetW(m_pObj,url);

	    return;
	}

	/*
	Clears all of the accumlated custom HTTP headers. (Custom headers are added using the AddCustomHeader method.)
	*/
	public void ClearCustomHeaders() {
	    CkMhtU_ClearCustomHeadersW(m_pObj);

	    return;
	}

	/*
	Allows wildcards to be used on image URL SRC links to be excluded. For example, it may be desirable to exclude any images on a banner host from being embedded. This would be accomplish by calling:
	mht.ExcludeImagesMatching("* //banners.example/*");
	Note: This method may be called more than once to exclude images that match different patterns.
	*/
	public void ExcludeImagesMatching(string pattern) {
	    // Patterns accumulate, so each call adds one more exclusion rather than replacing the
	    // earlier ones.
	    CkMhtU_ExcludeImagesMatchingW(m_pObj,pattern);

	    return;
	}

	/*
	Creates an EML from a URL or a file and saves to a given path.

	NOTE: An EML is the same thing as an RFC822 message. It is a single file and embedded images are based on MIME parts.
	*/
	public bool GetAndSaveEML(string url_or_htmlFilepath, string emlPath) {
	    // The native call returns an int status; zero maps to false and any other value to true.
	    // LastErrorText explains a failure.
	    var m_retval = CkMhtU_GetAndSaveEMLW(m_pObj,url_or_htmlFilepath,emlPath);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}
	/// <summary>
	/// Starts the operation as a native task. A zero handle, meaning the task could not be created,
	/// yields null instead of a Task, so callers must check for null.
	/// </summary>
	public Task GetAndSaveEMLAsync(string url_or_htmlFilepath, string emlPath) {
	    var m_retval = CkMhtU_GetAndSaveEMLAsyncW(m_pObj,url_or_htmlFilepath,emlPath);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    // The Task wrapper takes the native task handle returned here.
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an MHT from a URL and saves to a given path.

	NOTE: An MHT is also known as a MIME HTML file. It is a single file and embedded images are based on MIME parts.
	*/
	public bool GetAndSaveMHT(string url_or_htmlFilepath, string mhtPath) {
	    var m_retval = CkMhtU_GetAndSaveMHTW(m_pObj,url_or_htmlFilepath,mhtPath);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task GetAndSaveMHTAsync(string url_or_htmlFilepath, string mhtPath) {
	    var m_retval = CkMhtU_GetAndSaveMHTAsyncW(m_pObj,url_or_htmlFilepath,mhtPath);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an EML from a URL or a file and saves to a zip file.
	*/
	public bool GetAndZipEML(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename) {
	    var m_retval = CkMhtU_GetAndZipEMLW(m_pObj,url_or_htmlFilepath,zipEntryFilename,zipFilename);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task GetAndZipEMLAsync(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename) {
	    var m_retval = CkMhtU_GetAndZipEMLAsyncW(m_pObj,url_or_htmlFilepath,zipEntryFilename,zipFilename);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an MHT from a URL or a file and saves to a zip file.
	*/
	public bool GetAndZipMHT(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename) {
	    var m_retval = CkMhtU_GetAndZipMHTW(m_pObj,url_or_htmlFilepath,zipEntryFilename,zipFilename);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task GetAndZipMHTAsync(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename) {
	    var m_retval = CkMhtU_GetAndZipMHTAsyncW(m_pObj,url_or_htmlFilepath,zipEntryFilename,zipFilename);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Returns a cache root directory by index. Index should range from 0 to mht.NumCacheRoots - 1.
	*/
	public string GetCacheRoot(int index) {
		// The index should lie between 0 and NumCacheRoots - 1; anything out of range goes to the
		// native side unchecked, and the result depends on how ckFromUni treats the pointer that
		// comes back.
		IntPtr ptrStr = CkMhtU_getCacheRootW(m_pObj,index);
		return ckFromUni(ptrStr);

	}

	/*
	Creates an EML from a URL or local HTML file and returns as a string.
	*/
	public string GetEML(string url_or_htmlFilepath) {
	    // The whole EML is returned as one managed string; on failure the result depends on what
	    // ckFromUni yields for the returned pointer, so check LastMethodSuccess.
	    var m_str = CkMhtU_getEMLW(m_pObj,url_or_htmlFilepath);
	    return ckFromUni(m_str);
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task GetEMLAsync(string url_or_htmlFilepath) {
	    var m_retval = CkMhtU_GetEMLAsyncW(m_pObj,url_or_htmlFilepath);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an MHT from a URL or local HTML file and returns as a string.
	*/
	public string GetMHT(string url_or_htmlFilepath) {
	    // The whole MHT is returned in memory as one string; check LastMethodSuccess to detect
	    // failure.
	    var m_str = CkMhtU_getMHTW(m_pObj,url_or_htmlFilepath);
	    return ckFromUni(m_str);
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task GetMHTAsync(string url_or_htmlFilepath) {
	    var m_retval = CkMhtU_GetMHTAsyncW(m_pObj,url_or_htmlFilepath);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an EML from an HTML string and returns as an EML string.
	*/
	public string HtmlToEML(string htmlText) {
	    // Relative URLs in htmlText are resolved against BaseUrl, so set BaseUrl before calling.
	    var m_str = CkMhtU_htmlToEMLW(m_pObj,htmlText);
	    return ckFromUni(m_str);
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task HtmlToEMLAsync(string htmlText) {
	    var m_retval = CkMhtU_HtmlToEMLAsyncW(m_pObj,htmlText);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an EML from HTML and saves to an EML file. The "html" argument may contain HTML, or a filename. If the "html" argument contains a filename then CkMht.BaseUrl must be set to the base URL used by any relative URLs in the HTML file.
	*/
	public bool HtmlToEMLFile(string html, string emlFilename) {
	    // html may be markup or a file name. When it is a file name, BaseUrl must be set first so
	    // relative links can be resolved.
	    var m_retval = CkMhtU_HtmlToEMLFileW(m_pObj,html,emlFilename);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task HtmlToEMLFileAsync(string html, string emlFilename) {
	    var m_retval = CkMhtU_HtmlToEMLFileAsyncW(m_pObj,html,emlFilename);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an MHT from an HTML string and returns as an MHT string.
	*/
	public string HtmlToMHT(string htmlText) {
	    // Relative URLs in htmlText are resolved against BaseUrl.
	    var m_str = CkMhtU_htmlToMHTW(m_pObj,htmlText);
	    return ckFromUni(m_str);
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task HtmlToMHTAsync(string htmlText) {
	    var m_retval = CkMhtU_HtmlToMHTAsyncW(m_pObj,htmlText);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Creates an MHT from HTML and saves to an MHT file. The "html" argument may contain HTML, or a filename. If the "html" argument contains a filename then CkMht.BaseUrl must be set to the base URL used by any relative URLs in the HTML file.
	*/
	public bool HtmlToMHTFile(string html, string mhtFilename) {
	    // html may be markup or a file name. When it is a file name, BaseUrl must be set first.
	    var m_retval = CkMhtU_HtmlToMHTFileW(m_pObj,html,mhtFilename);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}
	/// <summary>
	/// Returns null when the native side returns no task handle.
	/// </summary>
	public Task HtmlToMHTFileAsync(string html, string mhtFilename) {
	    var m_retval = CkMhtU_HtmlToMHTFileAsyncW(m_pObj,html,mhtFilename);
	    if (m_retval == System.IntPtr.Zero) { return null; }
	    Task obj = new Task(m_retval);
	    return obj;
	}

	/*
	Returns true if the component / DLL is unlocked.
	*/
	public bool IsUnlocked() {
	    var m_retval = CkMhtU_IsUnlockedW(m_pObj);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}

	/*
	Removes a custom HTTP header that was previously added. Note: the use cases described for calling the AddCustomHeader method.
	*/
	public void RemoveCustomHeader(string name) {
	    CkMhtU_RemoveCustomHeaderW(m_pObj,name);

	    return;
	}

	/*
	Restores all properties to the default (initial) value. These default values are set each time a CkMht object is created, thus calling RestoreDefaults is only necessary when re-using an existing CkMht instance, calling RestoreDefaults, then re-using the instance as if it was new.
	*/
	public void RestoreDefaults() {
	    // Resets the properties to their initial values. Whether accumulated headers, cache roots
	    // and exclusion patterns are cleared as well is decided on the native side.
	    CkMhtU_RestoreDefaultsW(m_pObj);

	    return;
	}

	/*
	Saves the last-error information to a file in either XML or HTML format. To save in XML, the filename must be *.xml, otherwise the information is saved in HTML format.
	*/
	public bool SaveLastError(string path) {
	    // The file format follows the extension: a name ending in .xml gets XML, and any other
	    // name gets HTML.
	    var m_retval = CkMhtU_SaveLastErrorW(m_pObj,path);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}

	/*
	Unlocks the component allowing for the full functionality to be used.
	*/
	public bool UnlockComponent(string unlockCode) {
	    var m_retval = CkMhtU_UnlockComponentW(m_pObj,unlockCode);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}

	/*
	Unpacks an existing MHT into an HTML file and sub-directory with parts.
	*/
	public bool UnpackMHT(string mhtFilename, string unpackDir, string htmlFilename, string partsSubDir) {
	    // Where files land depends on UnpackDirect and UnpackUseRelPaths; when UnpackDirect is
	    // true, no parts subdirectory is created.
	    var m_retval = CkMhtU_UnpackMHTW(m_pObj,mhtFilename,unpackDir,htmlFilename,partsSubDir);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}

	/*
	Unpacks an MHT string into files.
	*/
	public bool UnpackMHTString(string mhtString, string unpackDir, string htmlFilename, string partsSubDir) {
	    // Same as UnpackMHT, but the archive comes from a string in memory; the output location is
	    // shaped by the same unpack properties.
	    var m_retval = CkMhtU_UnpackMHTStringW(m_pObj,mhtString,unpackDir,htmlFilename,partsSubDir);
	    bool retval = (m_retval == 0 ? false : true);

	    return retval;
	}

    }

}
