namespace Chilkat {
using System;
using System.Runtime.InteropServices;



/// <summary>
/// CLS-Compliant Class Ping.
/// </summary>
public class Ping : CkObject
{
    private IntPtr m_pObj;

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_Create2W(int bCallbackOwned);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_DisposeW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_debugLogFilePathW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_getFailReasonW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_lastErrorHtmlW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_lastErrorTextW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_lastErrorXmlW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_getNumHopsW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_getRoundtripTimeMsW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_getTtlW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_putTtlW(IntPtr pObj, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_getVerboseLoggingW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_versionW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_InitW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string dest, int timeoutMs);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_InitAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string dest, int timeoutMs);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string path);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPingU_SendW(IntPtr pObj, int timeoutMs);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPingU_SendAsyncW(IntPtr pObj, int timeoutMs);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPingU_setFnTextDataW(IntPtr pObj, TextData delegateFn);


    /// <summary>
    /// Creates an instance of the Ping class.
    /// </summary>
    public Ping()
    {
        // Create2W(1) sets the native flag named bCallbackOwned to 1. Pfx uses a different
        // constructor that takes no such argument.
        m_pObj = CkPingU_Create2W(1);
        m_needDisposal = true;
    }

    /// <summary>
    /// Wraps an existing native object pointer.
    /// </summary>
    public Ping(IntPtr p)
    {
        // The wrapper owns the given handle and releases it on dispose, so the handle must not be
        // shared with another wrapper.
        m_pObj = p;
        m_needDisposal = true;
    }

    /// <summary>
    /// For internal use.
    /// Returns the native object pointer contained in this wrapper class.
    /// </summary>
    /// <returns>The native object pointer.</returns>
    public IntPtr getImpl()
    {
        return m_pObj;
    }

    private bool m_needDisposal;
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;
    // IDisposable
    /// <summary>
    /// Utility function for Dispose. (For internal use only.)
    /// </summary>
    override
    protected void disposeUnmanaged()
    {
        if (m_needDisposal) {
            m_needDisposal = false;
            IntPtr tmp_pObj = m_pObj;
            m_pObj = IntPtr.Zero;
            // Same one-time release as in Pfx: the flag and pointer are cleared before the native
            // dispose, so calls after disposal pass a zero handle.
            CkPingU_DisposeW(tmp_pObj);
        } 
    }

    // Finalizer
    /// <summary>
    /// For internal use only.
    /// </summary>
    ~Ping()
    {
        // This only frees the native object when Dispose was not already called.
        disposeUnmanaged();
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
        // The wrapper keeps a managed reference to the delegate, so it is not collected while
        // native code may call it.
        m_abortCheckCb = callbackObj;
        CkPingU_setFnAbortCheckW(m_pObj, callbackObj);
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    public void setPercentDoneCb(PercentDone callbackObj)
    {
        m_percentDoneCb = callbackObj;
        CkPingU_setFnPercentDoneW(m_pObj, callbackObj);
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
        m_progressInfoCb = callbackObj;
        CkPingU_setFnProgressInfoW(m_pObj, callbackObj);
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
        // This callback receives the id of an async task that has finished. The delegate must stay
        // referenced until every task started by InitAsync or SendAsync has completed.
        m_taskIdCompletedCb = callbackObj;
        CkPingU_setFnTaskIdCompletedW(m_pObj, callbackObj);
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    public void setTextDataCb(TextData callbackObj)
    {
        m_textDataCb = callbackObj;
        CkPingU_setFnTextDataW(m_pObj, callbackObj);
    }

    /// <summary>
    /// Path to a text file that will contain automatically-logged information for debug purposes. 
    /// </summary>
    public string DebugLogFilePath {
        get { return ckFromUni(CkPingU_debugLogFilePathW(m_pObj)); }
        set { CkPingU_putDebugLogFilePathW(m_pObj, value); }
    }

    /// <summary>
    /// If a ping failed to reach the destination, this property indicates the reason why.
    /// </summary>
    public int FailReason {
        // This is a native code, returned as an int with no mapping on this side. Read it only
        // after a failed Send.
        get { return CkPingU_getFailReasonW(m_pObj); }
    }

    /// <summary>
    /// When an error occurs within a Ping method where LastMethodSuccess = false, this property
    /// may contain an HTML formatted string describing the error.
    /// </summary>
    public string LastErrorHtml {
        get { return ckFromUni(CkPingU_lastErrorHtmlW(m_pObj)); }
    }

    /// <summary>
    /// When an error occurs within a Ping method where LastMethodSuccess = false, this
    /// property may contain an text message describing the error.
    /// </summary>
    public string LastErrorText {
        get { return ckFromUni(CkPingU_lastErrorTextW(m_pObj)); }
    }

    /// <summary>
    /// When an error occurs within a Ping method where LastMethodSuccess = false, this
    /// property may contain an XML document describing the error.
    /// </summary>
    public string LastErrorXml {
        get { return ckFromUni(CkPingU_lastErrorXmlW(m_pObj)); }
    }

    /// <summary>
    /// Indicates whether the last method called on this object was successful or not. A value
    /// of true indicates success, and a value of false indicates failure.
    /// </summary>
    public bool LastMethodSuccess {
        get { return (0 != CkPingU_getLastMethodSuccessW(m_pObj)); }
        set { CkPingU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// The number of hops to the destination.
    /// </summary>
    public int NumHops {
        get { return CkPingU_getNumHopsW(m_pObj); }
    }

    /// <summary>
    /// The time taken to make the round trip, in milliseconds.
    /// </summary>
    public int RoundtripTimeMs {
        get { return CkPingU_getRoundtripTimeMsW(m_pObj); }
    }

    /// <summary>
    /// Max number of hops before failure is raised.
    /// </summary>
    public int Ttl {
        // The setter passes the value straight through with no range check here, so limits are
        // enforced, if at all, by the native library.
        get { return CkPingU_getTtlW(m_pObj); }
        set { CkPingU_putTtlW(m_pObj, value); }
    }

    /// <summary>
    /// If set to true, then additional information is written to the log (see LastErrorText).
    /// </summary>
    public bool VerboseLogging {
        get { return (0 != CkPingU_getVerboseLoggingW(m_pObj)); }
        set { CkPingU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// Version of the component/library.
    /// </summary>
    public string Version {
        get { return ckFromUni(CkPingU_versionW(m_pObj)); }
    }

    /// <summary>
    /// Ping Initialization.
    /// </summary>
    /// <param name="dest">Destination machine that we would like to ping. Can be a host name or an IP address.</param>
    /// <param name="timeoutMs">The timeout in milliseconds</param>
    /// <returns>true for success, false for failure</returns>
    public bool Init(string dest, int timeoutMs)
    {
        // Init must succeed before Send, because Send pings the destination chosen here.
        int retVal = CkPingU_InitW(m_pObj, dest, timeoutMs);
        return (retVal != 0);
    }

    /// <summary>
    /// Creates an asynchronous task to call the Init method with the arguments provided.
    /// </summary>
    /// <param name="dest">Destination machine that we would like to ping. Can be a host name or an IP address.</param>
    /// <param name="timeoutMs">The timeout in milliseconds</param>
    /// <returns>The new task if successful, otherwise null</returns>
    public Task InitAsync(string dest, int timeoutMs)
    {
        
        // A zero handle from the native side becomes null instead of a Task, so callers must check
        // for null before starting or waiting on it.
        IntPtr retObj = CkPingU_InitAsyncW(m_pObj, dest, timeoutMs);
        if (retObj == IntPtr.Zero) {
            return null;
        }
        else {
            return new Task(retObj);
        }
    }

    // function wrapper
    /// <summary>
    /// Saves the last-error information to a file (for debugging/troubleshooting purposes).
    /// </summary>
    /// <param name="path">The file path of where to save the error.</param>
    /// <returns>true for success, false for failure</returns>
    public bool SaveLastError(string path)
    {
        int retVal = CkPingU_SaveLastErrorW(m_pObj, path);
        return (retVal != 0);
    }

    /// <summary>
    /// Pings the destination that was specified in a previous call to Init.
    /// </summary>
    /// <param name="timeoutMs">The max number of milliseconds to wait until a reply is received from the destination. If no reply is received within this time, then Send returns false.</param>
    /// <returns>true for success, false for failure</returns>
    public bool Send(int timeoutMs)
    {
        // A false result covers both a timeout and an unreachable host. FailReason, NumHops and
        // RoundtripTimeMs give the detail.
        int retVal = CkPingU_SendW(m_pObj, timeoutMs);
        return (retVal != 0);
    }

    /// <summary>
    /// Creates an asynchronous task to call the Send method.
    /// </summary>
    /// <param name="timeoutMs">The max number of milliseconds to wait until a reply is received from the destination. If no reply is received within this time, then Send returns false.</param>
    /// <returns>The new task if successful, otherwise null</returns>
    public Task SendAsync(int timeoutMs)
    {
        
        // Returns null when the native side cannot create the task. Otherwise the Task owns the
        // returned handle.
        IntPtr retObj = CkPingU_SendAsyncW(m_pObj, timeoutMs);
        if (retObj == IntPtr.Zero) {
            return null;
        }
        else {
            return new Task(retObj);
        }
    }

        // Event Callbacks
        /// <summary>
        /// For internal use only.
        /// </summary>
        public delegate void AbortCheck(
            [MarshalAs(UnmanagedType.Bool)]out bool abort);

        /// <summary>
        /// For internal use only.
        /// </summary>
        public delegate void PercentDone(
            [MarshalAs(UnmanagedType.I4)]Int32 pctDone,
            [MarshalAs(UnmanagedType.Bool)]out bool abort);

        /// <summary>
        /// For internal use only.
        /// </summary>
        public delegate void ProgressInfo(
            [MarshalAs(UnmanagedType.LPWStr)]String name,
            [MarshalAs(UnmanagedType.LPWStr)]String value); 

        /// <summary>
        /// For internal use only.
        /// </summary>
        public delegate void TaskIdCompleted(
            int taskId); 

        /// <summary>
        /// For internal use only.
        /// </summary>
        public delegate void TextData(
            [MarshalAs(UnmanagedType.LPWStr)]String data); 
}
}
