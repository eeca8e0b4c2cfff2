namespace Chilkat {

	using System;
	using System.Runtime.InteropServices;

	using Chilkat;
	/**
	 * Provides an easy-to-use API for executing a chain of tasks.
	 * Tasks are appended to the chain, and then the chain is run asynchronously
	 * or synchronously.
	 */

	public class TaskChain : CkObject
	{
	    private IntPtr m_pObj;

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_CreateW();
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_DisposeW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_debugLogFilePathW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getFinishedW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getHeartbeatMsW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_putHeartbeatMsW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getInertW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_lastErrorHtmlW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_lastErrorTextW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_lastErrorXmlW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getLastMethodSuccessW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getLiveW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getNumTasksW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_statusW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getStatusIntW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getStopOnFailedTaskW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_putStopOnFailedTaskW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_getVerboseLoggingW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_putVerboseLoggingW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_versionW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_AppendW(IntPtr pObj, IntPtr task);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_CancelW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkTaskChainU_GetTaskW(IntPtr pObj, int index);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_RunW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_RunSynchronouslyW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkTaskChainU_SleepMsW(IntPtr pObj, int numMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkTaskChainU_WaitW(IntPtr pObj, int maxWaitMs);

		/// <summary>
		/// Guards disposeUnmanaged so the native handle is released at most once, whether the call
		/// comes from explicit disposal or from the finalizer.
		/// </summary>
		bool m_needDisposal = false;
		public TaskChain()
		{
		    m_pObj = CkTaskChainU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Takes ownership of a handle that native code already created, for example one returned
		/// by a Task-producing call. This wrapper will dispose it, so the same pointer must not be
		/// wrapped twice.
		/// </summary>
		public TaskChain(IntPtr p)
		{
		    m_pObj = p;
			m_needDisposal = true;
		}

		override protected void disposeUnmanaged()
		{
			if (m_needDisposal) 
			{
				// The flag is cleared and the field zeroed before the native dispose call. A
				// second pass then finds nothing to free, and later property calls on this object
				// pass IntPtr.Zero instead of a freed pointer.
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTaskChainU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer runs on the finalizer thread with no ordering against other objects. It
		/// only releases the native handle and touches no managed members.
		/// </summary>
		~TaskChain()
		{
		    disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle so sibling wrappers can pass it to their own native calls.
		/// The pointer stays valid only while this object is undisposed and reachable.
		/// </summary>
		public IntPtr getImpl()
		{
		    return m_pObj;
		}

		/// <summary>
		/// If set, specifies the path of a file to which debug log information is written.
		/// </summary>
		public string DebugLogFilePath {
			// Native strings come back as a pointer and are converted by ckFromUni. The native
			// side keeps ownership of the buffer, so it is never freed here.
			get { return ckFromUni(CkTaskChainU_debugLogFilePathW(m_pObj)); }
			set { CkTaskChainU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// TRUE if the task chain is finished.
		/// </summary>
		public bool Finished {
			// The native layer reports booleans as int, so any nonzero value counts as true.
			get { return CkTaskChainU_getFinishedW(m_pObj) != 0; }
		}

		/// <summary>
		/// The heartbeat interval in milliseconds.
		/// </summary>
		public int HeartbeatMs {
			get { return CkTaskChainU_getHeartbeatMsW(m_pObj); }
			set { CkTaskChainU_putHeartbeatMsW(m_pObj, value); }
		}

		/// <summary>
		/// TRUE if the chain is inert (not doing anything).
		/// </summary>
		public bool Inert {
			get { return CkTaskChainU_getInertW(m_pObj) != 0; }
		}

		/// <summary>
		/// Provides HTML-formatted information about the last failure.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkTaskChainU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides plain-text information about the last failure.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkTaskChainU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides XML-formatted information about the last failure.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkTaskChainU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkTaskChainU_getLastMethodSuccessW(m_pObj) != 0; }
			// Booleans are sent to native code as 1 or 0.
			set { CkTaskChainU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// TRUE if the task chain is live.
		/// </summary>
		public bool Live {
			get { return CkTaskChainU_getLiveW(m_pObj) != 0; }
		}

		/// <summary>
		/// The number of tasks this chain holds.
		/// </summary>
		public int NumTasks {
			get { return CkTaskChainU_getNumTasksW(m_pObj); }
		}

		/// <summary>
		/// Provides a textual one-line status of the current task chain, such as
		/// "waiting" or "running", or "complete", "aborted", etc.
		/// </summary>
		public string Status {
			get { return ckFromUni(CkTaskChainU_statusW(m_pObj)); }
		}

		/// <summary>
		/// Returns an integer code corresponding to the status.
		/// </summary>
		public int StatusInt {
			get { return CkTaskChainU_getStatusIntW(m_pObj); }
		}

		/// <summary>
		/// If true, the chain stops running the remaining tasks when a task fails.
		/// </summary>
		public bool StopOnFailedTask {
			get { return CkTaskChainU_getStopOnFailedTaskW(m_pObj) != 0; }
			set { CkTaskChainU_putStopOnFailedTaskW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Specifies whether verbose logging is enabled.
		/// </summary>
		public bool VerboseLogging {
			get { return CkTaskChainU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkTaskChainU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version
		/// </summary>
		public string Version {
			get { return ckFromUni(CkTaskChainU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Append a task to the end of the chain.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool Append(Task task)
		{
		    // A null task is passed as IntPtr.Zero, so the native call decides how to treat it and
		    // reports the result through the return value.
		    int retval = CkTaskChainU_AppendW(m_pObj,(task == null) ? IntPtr.Zero : task.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Cancel a task chain.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool Cancel()
		{
		    int retval = CkTaskChainU_CancelW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Return the task in the chain at the specified index. The 
		/// 1st task added to the chain is at index 0, the second at index 1, and so on.
		/// </summary>
		public Task GetTask(int index)
		{
		    // A zero pointer, for example from an out-of-range index, yields null rather than an
		    // exception. Each non-null result is a new wrapper that owns its own native handle and
		    // frees it on disposal.
		    IntPtr retval = CkTaskChainU_GetTaskW(m_pObj,index);
			if (retval == IntPtr.Zero)
			    return null;

			return new Task(retval);
		}

		/// <summary>
		/// Run a chain of tasks asynchronously.
		/// 
		/// LastErrorText provides diagnostic information if the method fails.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool Run()
		{
		    // The call returns once the chain has been started. Use Wait, Finished or Status to
		    // learn when it is done.
		    int retval = CkTaskChainU_RunW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Run a chain of tasks synchronously.
		/// 
		/// LastErrorText provides diagnostic information if the method fails.
		/// </summary>
		/// <returns>true for success, false for failure</returns>
		public bool RunSynchronously()
		{
		    int retval = CkTaskChainU_RunSynchronouslyW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Saves the last error to a file for diagnostic purposes.
		/// </summary>
		public bool SaveLastError(string path)
		{
		    int retval = CkTaskChainU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
		}
		/// <summary>
		/// Sleeps the calling thread for the specified number of milliseconds.
		/// </summary>
		public void SleepMs(int numMs)
		{
		    // Blocks the calling thread. Calling it on a UI thread freezes that thread for numMs
		    // milliseconds.
		    CkTaskChainU_SleepMsW(m_pObj,numMs);
		}

		/// <summary>
		/// Wait (block) until the task chain completes, or a max # milliseconds
		/// has elapsed.
		/// </summary>
		/// <returns>true if the task chain completes within the specified max # milliseconds</returns>
		public bool Wait(int maxWaitMs)
		{
		    // The result is true only if the chain finished within maxWaitMs. False means the
		    // timeout passed or the call failed, and it does not cancel the chain.
		    int retval = CkTaskChainU_WaitW(m_pObj,maxWaitMs);
			return (retval != 0);
		}
	
	}
}
