namespace Chilkat {

	using System;
	using System.Runtime.InteropServices;

	using Chilkat;
	/**
	 * Manages a list of trusted Certificate Authority (CA) root certificates. 
	 * The list can be loaded from a PEM file, from a Java keystore, or directly from a Cert object.
	 */

	public class TrustedRoots : CkObject
	{
	    private IntPtr m_pObj;

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_Create2W(int bCallbackOwned);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_DisposeW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_debugLogFilePathW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_lastErrorHtmlW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_lastErrorTextW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_lastErrorXmlW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_getLastMethodSuccessW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_getNumCertsW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_getTrustSystemCaRootsW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_putTrustSystemCaRootsW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_getVerboseLoggingW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_putVerboseLoggingW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_versionW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_ActivateW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_AddCertW(IntPtr pObj, IntPtr cert);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_AddJavaKeyStoreW(IntPtr pObj, IntPtr keystore);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_AddJavaKeyStoreAsyncW(IntPtr pObj, IntPtr keystore);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_DeactivateW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_GetCertW(IntPtr pObj, int index);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_LoadCaCertsPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTrustedRootsU_LoadCaCertsPemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTrustedRootsU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
	    /// <summary>
	    /// Each delegate is handed to native code as a function pointer, and the setters keep a
	    /// reference to it, so the garbage collector cannot reclaim it while callbacks can fire.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_setFnAbortCheckW(IntPtr pObj, Chilkat.TrustedRoots.AbortCheck delegateFn);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_setFnPercentDoneW(IntPtr pObj, Chilkat.TrustedRoots.PercentDone delegateFn);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_setFnProgressInfoW(IntPtr pObj, Chilkat.TrustedRoots.ProgressInfo delegateFn);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_setFnTaskIdCompletedW(IntPtr pObj, Chilkat.TrustedRoots.TaskIdCompleted delegateFn);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTrustedRootsU_setFnTextDataW(IntPtr pObj, Chilkat.TrustedRoots.TextData delegateFn);


		bool m_needDisposal = false;
		AbortCheck m_abortCheckCb;
		PercentDone m_percentDoneCb;
		ProgressInfo m_progressInfoCb;
		TaskIdCompleted m_taskIdCompletedCb;
		TextData m_textDataCb;
		public TrustedRoots()
		{
		    // The constructor passes 1 as bCallbackOwned to the native create call, while the
		    // IntPtr constructor below makes no such call.
		    m_pObj = CkTrustedRootsU_Create2W(1);
		    m_needDisposal = true;
		}

		/// <summary>
		/// Takes ownership of an existing native handle and disposes it later. The same pointer
		/// must never be wrapped by two instances.
		/// </summary>
		public TrustedRoots(IntPtr p)
		{
		    m_pObj = p;
		    m_needDisposal = true;
		}

		override protected void disposeUnmanaged()
		{
			if (m_needDisposal) 
			{
				// The flag is cleared and the field zeroed before the native dispose call, so a
				// second call from the finalizer or from explicit disposal does nothing.
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTrustedRootsU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer only releases the native handle.
		/// </summary>
		~TrustedRoots()
		{
		    disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle for other wrappers' native calls. It is valid only while this
		/// object is undisposed.
		/// </summary>
		public IntPtr getImpl()
		{
		    return m_pObj;
		}

		/// <summary>
		/// Sets the callback function that is called periodically during
		/// the course of executing a method.  If the application wishes to abort,
		/// it sets the value of the abort parameter.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
		    // Passing null hands a null function pointer to native code.
		    m_abortCheckCb = callbackObj;
		    CkTrustedRootsU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Sets the callback function that reports the percentage of completion
		/// during the execution of a method.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
		    m_percentDoneCb = callbackObj;
		    CkTrustedRootsU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Sets the callback function that receives "name-value" progress information
		/// during the course of executing a method.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
		    m_progressInfoCb = callbackObj;
		    CkTrustedRootsU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Sets the callback function that is called when an asynchronous task completes.
		/// It receives the ID of the completed task.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
		    m_taskIdCompletedCb = callbackObj;
		    CkTrustedRootsU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Sets the callback function that receives text data.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
		    m_textDataCb = callbackObj;
		    CkTrustedRootsU_setFnTextDataW(m_pObj,callbackObj);
		}

		/// <summary>
		/// If set, specifies the path of a file to which debug log information is written.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkTrustedRootsU_debugLogFilePathW(m_pObj)); }
			set { CkTrustedRootsU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Provides HTML-formatted information about the last failure.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkTrustedRootsU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides plain-text information about the last failure.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkTrustedRootsU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides XML-formatted information about the last failure.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkTrustedRootsU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkTrustedRootsU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkTrustedRootsU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The number of certificates in the trust list.
		/// </summary>
		public int NumCerts {
			get { return CkTrustedRootsU_getNumCertsW(m_pObj); }
		}

		/// <summary>
		/// If true, the CA root certificates of the underlying operating system are trusted.
		/// </summary>
		public bool TrustSystemCaRoots {
			get { return CkTrustedRootsU_getTrustSystemCaRootsW(m_pObj) != 0; }
			set { CkTrustedRootsU_putTrustSystemCaRootsW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Specifies whether verbose logging is enabled.
		/// </summary>
		public bool VerboseLogging {
			get { return CkTrustedRootsU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkTrustedRootsU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version
		/// </summary>
		public string Version {
			get { return ckFromUni(CkTrustedRootsU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Once a list of CA roots has been loaded, calling the Activate method causes the trusted root
		/// certs to be used for all subsequent network connections in the current
		/// process.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool Activate()
		{
		    // The effect applies to the whole process, not just this object, so it also changes
		    // certificate validation for unrelated connections. Deactivate reverses it.
		    int retval = CkTrustedRootsU_ActivateW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Adds a certificate to the trusted roots.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool AddCert(Cert cert)
		{
		    // A null cert is passed as IntPtr.Zero, and the native return value signals whether
		    // the add failed.
		    int retval = CkTrustedRootsU_AddCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Adds certificates from a JavaKeyStore (JKS) as trusted CAs.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool AddJavaKeyStore(JavaKeyStore keystore)
		{
		    int retval = CkTrustedRootsU_AddJavaKeyStoreW(m_pObj,(keystore == null) ? IntPtr.Zero : keystore.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Adds certificates from a JavaKeyStore (JKS) as trusted CAs.
		/// </summary>
		/// <returns>null on failure, a new Task object if successful.</returns>
		public Task AddJavaKeyStoreAsync(JavaKeyStore keystore)
		{
		    // Returns a new Task that owns its native handle, or null when the native call gives
		    // IntPtr.Zero. Work presumably starts only when the task is run, and the keystore
		    // wrapper must stay alive until then.
		    IntPtr retval = CkTrustedRootsU_AddJavaKeyStoreAsyncW(m_pObj,(keystore == null) ? IntPtr.Zero : keystore.getImpl());
			if (retval == IntPtr.Zero)
			    return null;

			return new Task(retval);
		}

		/// <summary>
		/// The Deactivate method causes all subsequent network connections in the
		/// current process to not use the trusted roots for server certificate
		/// validation.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool Deactivate()
		{
		    // This also applies process-wide, so every later connection stops using this list for
		    // server certificate validation.
		    int retval = CkTrustedRootsU_DeactivateW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Returns the trusted root cert at the specified index in the list.
		/// 
		/// </summary>
		/// <returns>null on failure, a new Cert object if successful.</returns>
		public Cert GetCert(int index)
		{
		    // An out-of-range index gives null rather than an exception. Valid indices run from 0
		    // to NumCerts minus 1, and each returned Cert owns its own native handle.
		    IntPtr retval = CkTrustedRootsU_GetCertW(m_pObj,index);
			if (retval == IntPtr.Zero)
			    return null;

			return new Cert(retval);
		}

		/// <summary>
		/// Loads a PEM file of certificates.  PEM certificates are files that have
		/// the text "----BEGIN CERTIFICATE----" in them.
		/// 
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool LoadCaCertsPem(string path)
		{
		    int retval = CkTrustedRootsU_LoadCaCertsPemW(m_pObj,path);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a PEM file of certificates.  PEM certificates are files that have
		/// the text "----BEGIN CERTIFICATE----" in them.
		/// 
		/// </summary>
		/// <returns>null on failure, a new Task object if successful.</returns>
		public Task LoadCaCertsPemAsync(string path)
		{
		    // A zero pointer from native code becomes null. A non-null Task takes ownership of the
		    // returned handle.
		    IntPtr retval = CkTrustedRootsU_LoadCaCertsPemAsyncW(m_pObj,path);
			if (retval == IntPtr.Zero)
			    return null;

			return new Task(retval);
		}

		/// <summary>
		/// Saves the last error to a file for diagnostic purposes.
		/// </summary>
		public bool SaveLastError(string path)
		{
		    int retval = CkTrustedRootsU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
		}

		    /// <summary>
		    /// Native code reads abort after each call. Setting it to true asks the running
		    /// operation to stop.
		    /// </summary>
		    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		    /// <summary>
		    /// pctDone is marshalled as a 32-bit int, and abort works the same way as in
		    /// AbortCheck.
		    /// </summary>
		    public delegate void PercentDone(
				[MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		    
		    /// <summary>
		    /// The strings are marshalled as UTF-16 and are only valid as managed copies made
		    /// during the call.
		    /// </summary>
		    public delegate void ProgressInfo(
				[MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		    
		    public delegate void TaskIdCompleted(int taskId);

		    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	}
}
