using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// The Task object is returned by asynchronous
	/// methods. Asynchronous methods allow the caller to start an operation and periodically check for completion
	/// without blocking. This allows for responsive programs and user interfaces. Only a single task may
	/// be started at a time.
	/// 
	/// Most Chilkat methods are synchronous. There are only a few methods that are available in both synchronous and asynchronous forms. Each method that has an asynchronous form has the word "Async" at the end of the method name. An asynchronous method will
	/// return a reference to a Task object. The Task.Run method is then called to start the task in
	/// the background. The asynchronous method may be started on multiple Chilkat objects at the same time, but
	/// only a single task will actually be running at any given time. Therefore, a single Task object may be re-used and passed to other Chilkat asynchronous methods.
	/// </summary>
	public class Task : CkObject {
		/// <summary>
		/// The native handle that every call in this class passes first. It becomes IntPtr.Zero
		/// once disposeUnmanaged has released it, and it is never reassigned after that.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point is declared with CharSet.Unicode, so string arguments are marshalled
		/// as UTF-16. Any new import for this handle should use the same attribute so its strings
		/// are marshalled the same way.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_CreateW();

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_DisposeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_debugLogFilePathW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getFinishedW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getHeartbeatMsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putHeartbeatMsW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getInertW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getKeepProgressLogW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putKeepProgressLogW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_lastErrorTextW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_lastErrorXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getLiveW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getPercentDoneW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getProgressLogSizeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_resultErrorTextW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_resultTypeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_statusW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getStatusIntW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getTaskIdW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getTaskSuccessW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_userDataW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putUserDataW(IntPtr pObj, string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_versionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_CancelW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_ClearProgressLogW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_CopyResultBytesW(IntPtr pObj, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_GetResultBoolW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_GetResultBytesW(IntPtr pObj, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_GetResultIntW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_getResultStringW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_progressInfoNameW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskU_progressInfoValueW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_RemoveProgressInfoW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_RunW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_RunSynchronouslyW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_SaveLastErrorW(IntPtr pObj, string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_SleepMsW(IntPtr pObj, int numMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_WaitW(IntPtr pObj, int maxWaitMs);

		/// <summary>
		/// This flag guards the single native release. It is set only after a handle has been
		/// stored, and it is cleared before the release call.
		/// </summary>
		private bool m_needDisposal = false;

		public Task()
		{
			// The wrapper creates the native object, so this instance owns it and must free it
			// exactly once.
			m_pObj = CkTaskU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// This constructor takes ownership of an existing native handle. Disposing or finalizing
		/// this wrapper frees it, so the caller must not free the same handle elsewhere. The same
		/// handle must also not be wrapped by two instances, or it would be freed twice.
		/// </summary>
		public Task(System.IntPtr p)
		{
		    m_pObj = p;
		    m_needDisposal = true;
		}

		/// <summary>
		/// This runs from the finalizer and from the base class's disposal path, so it can be
		/// reached more than once for one object.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// The flag is cleared and the field is zeroed before the native dispose call. A
				// second call then finds m_needDisposal false and does nothing, instead of passing
				// an already freed handle back to the library.
				m_needDisposal = false;
				// The handle is copied to a local so the field can be zeroed first. Only the local
				// copy is handed to the release function.
				IntPtr h = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTaskU_DisposeW(h);
			}

			return;
		}

		~Task()
		{
			// The finalizer shares the same guarded path as explicit disposal, so an object that
			// was already disposed is not released again here.
			disposeUnmanaged();

		}

		/// <summary>
		/// This returns the raw handle for use by other wrappers. It is only valid while this
		/// object is alive and undisposed, and it reads as IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The debug log file path. This name of the end of the log is also included in the default debug logs ("LastErrorText").
		/// </summary>
		public string DebugLogFilePath {
			get {
				IntPtr impl;
				impl = CkTaskU_debugLogFilePathW(m_pObj);
				// Each string getter converts the native wide-string pointer through ckFromUni and
				// returns a managed string.
				return ckFromUni(impl);
			}
			set {
				// The value is marshalled as a UTF-16 string for the native call.
				CkTaskU_putDebugLogFilePathW(m_pObj,value);
			}
		}

		/// <summary>
		/// This property is externally set to true when the asynchronous task completes. This property
		/// remains false while the Task is in progress. A caller may periodically poll this property to
		/// determine when a Task has completed.
		/// </summary>
		public bool Finished {
			get {
				int i;
				// Any non-zero native value becomes true, and only zero becomes false. For
				// example, a native 2 or -1 both read as true.
				if (CkTaskU_getFinishedW(m_pObj) == 0) { i = 0; } else { i = 1; }
				return (i < 0) ? true : i != 0;
			}
		}

		/// <summary>
		/// An asynchronous method returns a reference to a Task object. The Chilkat object that returned the Task object
		/// also starts a background thread that waits for the specified number of milliseconds and then
		/// aborts the processing if it has not yet completed its work. This property has no meaning, or
		/// purpose, once a Task has begun execution. In other words, a Task does not check the value
		/// of this property during the course of its execution.
		/// 
		/// Important: The Chilkat background thread that waits for the specified number of ms
		/// is only aware of the Task at the time when it was started. To set a new value for the
		/// HeartbeatMs, the caller must call the SetHeartbeatMs method
		/// on the object whereby the background wait thread will terminate the task.
		/// </summary>
		public int HeartbeatMs {
			get {
				int n;
				// The value is passed through unchanged, with no range check on this side.
				n = CkTaskU_getHeartbeatMsW(m_pObj);
				return n;
			}
			set {
				// No validation happens here. Zero, negative or very large values all reach the
				// native library as given.
				CkTaskU_putHeartbeatMsW(m_pObj,value);
			}
		}

		/// <summary>
		/// This property is externally set to true of a task was never started (even though it exists).
		/// </summary>
		public bool Inert {
			get {
				int i;
				// Native zero means false and any other value means true, the same mapping as
				// Finished.
				if (CkTaskU_getInertW(m_pObj) == 0) { i = 0; } else { i = 1; }
				return (i < 0) ? true : i != 0;
			}
		}

		/// <summary>
		/// Normally, each time an asynchronous method is called it clears the progress log. To keep
		/// the progress log state from previous asynchronous calls, set this properly true. The default
		/// value for this property is false. The ProgressLogSize property inside a Task
		/// may be polled as is it is being accumulated.
		/// </summary>
		public bool KeepProgressLog {
			get {
				int i;
				// Any non-zero native value reads as true.
				if (CkTaskU_getKeepProgressLogW(m_pObj) == 0) { i = 0; } else { i = 1; }
				return (i < 0) ? true : i != 0;
			}
			set {
				// The setter always sends exactly 1 or 0 to the native side.
				CkTaskU_putKeepProgressLogW(m_pObj,(value?1:0));
			}
		}

		/// <summary>
		/// This is the same as LastErrorText except it provides the information in HTML.
		/// </summary>
		public string LastErrorHtml {
			get {
				IntPtr impl;
				impl = CkTaskU_lastErrorHtmlW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// Provides information in plain-text format about the last method called.
		/// </summary>
		public string LastErrorText {
			get {
				IntPtr impl;
				impl = CkTaskU_lastErrorTextW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// This is the same as LastErrorText except it provides the information in XML format.
		/// </summary>
		public string LastErrorXml {
			get {
				IntPtr impl;
				impl = CkTaskU_lastErrorXmlW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// When a method is called in an exception-style programming language (such as C++, C#, Java, VB.NET, etc.), the value of this
		/// property is the same as the method's return value. Of course, for those methods that have a void return value,
		/// the usefulness of this property is limited. However, it may be externally set to the success/failure status
		/// of a method. This is because setting this property to false causes the last error information to become the same as default
		/// last error information for a method that returned false. Therefore, a caller may set this property to false to ensure consistency
		/// in behavior depending on the programming language.<br/>
		/// </summary>
		public bool LastMethodSuccess {
			get {
				int i;
				if (CkTaskU_getLastMethodSuccessW(m_pObj) == 0) { i = 0; } else { i = 1; }
				// Any non-zero native value reads as true.
				return (i < 0) ? true : i != 0;
			}
			set {
				// The setter always sends exactly 1 or 0.
				CkTaskU_putLastMethodSuccessW(m_pObj,(value?1:0));
			}
		}

		/// <summary>
		/// This property is externally set to true if an asynchronous task is currently running.
		/// </summary>
		public bool Live {
			get {
				int i;
				if (CkTaskU_getLiveW(m_pObj) == 0) { i = 0; } else { i = 1; }
				// Any non-zero native value reads as true. This value can change between two reads
				// while a background run is in progress.
				return (i < 0) ? true : i != 0;
			}
		}

		/// <summary>
		/// This property contains the last percent-done notification (from 0 to 100) value.
		/// </summary>
		public int CurrentPercentDone {
			get {
				int n;
				n = CkTaskU_getPercentDoneW(m_pObj);
				return n;
			}
		}

		/// <summary>
		/// The number of items that have been written to the Task.ProgressInfo property. (Will be 0 unless the
		/// KeepProgressLog property is set to true before the Task.Run method is called.)
		/// </summary>
		public int ProgressLogSize {
			get {
				int n;
				n = CkTaskU_getProgressLogSizeW(m_pObj);
				return n;
			}
		}

		/// <summary>
		/// This property is set when the task finishes successfuly but the result is a failure indicator. This property is always "" if the TaskSuccess property is false. Also, this property is always "" if the task succcessfully produced a result.  (The distinction is that for a discrete result, such as an unsigned integer result or a boolean result that is false, the task was a success because it successfully derived the final result. In this case, ResultErrorText will be "". On the other hand, a result may be a failure indicator, such as a boolean result that is true, and then this property is set to a description of the failed task. Another, common example is when the result is an integer that indicates a status code with 0 indicating success and a non-zero indicating a failure status. In this case, ResultErrorText would be set to the last error text.
		/// </summary>
		public string ResultErrorText {
			get {
				IntPtr impl;
				impl = CkTaskU_resultErrorTextW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// A string indicating the kind of result the task produces. The types are bool, string, int, and bytes. If the Run or RunSynchronously
		/// methods return false, then ResultType will be Unknown until the task has finished (as indicated by the value of LastMethodSuccess).
		/// </summary>
		public string ResultType {
			get {
				IntPtr impl;
				impl = CkTaskU_resultTypeW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// The current status of a task.
		/// </summary>
		public string Status {
			get {
				IntPtr impl;
				impl = CkTaskU_statusW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// The status integer code.
		/// </summary>
		public int StatusInt {
			get {
				int n;
				n = CkTaskU_getStatusIntW(m_pObj);
				return n;
			}
		}

		/// <summary>
		/// The task's unique identifier. This is an integer that is incremented globally
		/// for each task that is started by a Chilkat object. The first task object
		/// started has an Id equal to 0. As more tasks are started,
		/// their assigned Id is equal to the previous Id + 1, and so on.
		/// </summary>
		public int TaskId {
			get {
				int n;
				n = CkTaskU_getTaskIdW(m_pObj);
				return n;
			}
		}

		/// <summary>
		/// This property is set when the task is finished. If the task successfully ran, then Success
		/// will be true. If the task ended prematurely due to failure, abort (by HeartbeatMs timeout, or
		/// by a call to Cancel), then Success will be false. Because a Task can be re-used in
		/// another asynchronous method call (by a different Chilkat object, for example), this property is
		/// cleared at the beginning of each asynchronous task.
		/// </summary>
		public bool TaskSuccess {
			get {
				int i;
				if (CkTaskU_getTaskSuccessW(m_pObj) == 0) { i = 0; } else { i = 1; }
				// Any non-zero native value reads as true.
				return (i < 0) ? true : i != 0;
			}
		}

		/// <summary>
		/// UserData is a blank property that may be used for anything.
		/// </summary>
		public string UserData {
			get {
				IntPtr impl;
				impl = CkTaskU_userDataW(m_pObj);
				return ckFromUni(impl);
			}
			set {
				// The value is marshalled as UTF-16 and stored by the native object. Reading it
				// back goes through ckFromUni.
				CkTaskU_putUserDataW(m_pObj,value);
			}
		}

		/// <summary>
		/// Indicates the level of verbose detail when LastErrorText is accumulated.
		/// </summary>
		public bool VerboseLogging {
			get {
				int i;
				if (CkTaskU_getVerboseLoggingW(m_pObj) == 0) { i = 0; } else { i = 1; }
				return (i < 0) ? true : i != 0;
			}
			set {
				// The setter always sends exactly 1 or 0.
				CkTaskU_putVerboseLoggingW(m_pObj,(value?1:0));
			}
		}

		/// <summary>
		/// Returns the version number of the Chilkat library currently being used by the Task
		/// </summary>
		public string Version {
			get {
				IntPtr impl;
				impl = CkTaskU_versionW(m_pObj);
				return ckFromUni(impl);
			}
		}

		/// <summary>
		/// A call to Cancel causes the Task to abort. It signifies success/failure
		/// by setting the value of the TaskSuccess property, which may be checked by the caller.
		/// </summary>
		public bool Cancel()
		{
			int value0;
			bool retBool;
			value0 = CkTaskU_CancelW(m_pObj);
			// Native zero maps to false and any other value maps to true. The same mapping is used
			// for every bool-returning method in this class.
			retBool = (value0==0) ? false : true;
			return retBool;
		}


		/// <summary>
		/// Normally, each time an asynchronous method is called it clears the progress log. To keep
		/// the progress log state from previous asynchronous calls, set Task.KeepProgressLog
		/// property to true before starting the the asynchronous method. A caller may clear the progress log
		/// at other times by calling ClearProgressLog.
		/// </summary>
		public void ClearProgressLog()
		{
			CkTaskU_ClearProgressLogW(m_pObj);
		}


		/// <summary>
		/// Returns the result bytes. Before calling, examine the ResultType property to determine the type. Typically, a caller knows the type of result at design-time and therefore will not need to examine the ResultType property. For example, it is known that UploadAsync will produce a boolean result. It is also known that FtpDirAsync will produce an XML string.
		/// </summary>
		public byte[] CopyResultBytes()
		{
			// A temporary native byte container receives the result. Its contents are copied into
			// a managed array before the container is disposed, so the returned array does not
			// depend on native memory.
			IntPtr bdObj = newCkByteData();
			int value0;
			byte[] retBytes;
			// The result is taken from whatever the container holds after this call, whether or
			// not the native call reports success.
			value0 = CkTaskU_CopyResultBytesW(m_pObj,bdObj);
			retBytes = ckToBytes(bdObj);
			// The container is released on every path through this method, so each call allocates
			// and frees exactly one container.
			disposeCkByteData(bdObj);
			return retBytes;
		}


		/// <summary>
		/// Returns the Boolean result for a task that has ResultType = "Bool". (See the description of the ResultType property.) Only call this method if ResultType = "Bool".. Note: After a call to GetResultBool, a call to CopyResultBytes will return the same boolean (as a string, "true" or "false") as a byte array, and a call to GetResultInt will also return the value as an integer.
		/// </summary>
		public bool GetResultBool()
		{
			int value0;
			bool retBool;
			value0 = CkTaskU_GetResultBoolW(m_pObj);
			// Any non-zero native result reads as true.
			retBool = (value0==0) ? false : true;
			return retBool;
		}


		/// <summary>
		/// Returns the result bytes. (Will only be populated if the ResultType property = "Bytes")
		/// </summary>
		public byte[] GetResultBytes()
		{
			// The same allocate, copy and dispose sequence as CopyResultBytes is used here. The
			// returned array is a managed copy that stays valid after the container is gone.
			IntPtr bdObj = newCkByteData();
			int value0;
			byte[] retBytes;
			value0 = CkTaskU_GetResultBytesW(m_pObj,bdObj);
			retBytes = ckToBytes(bdObj);
			// Disposal happens only after ckToBytes has produced the managed copy. Reversing these
			// two lines would read from a freed container.
			disposeCkByteData(bdObj);
			return retBytes;
		}


		/// <summary>
		/// Returns the integer result for a task that has a result type of integer. The ResultType property will equal "Int". Only call this method if the ResultType = "Int". If called before the asynchronous task completes then the return value is always 0. 
		/// </summary>
		public int GetResultInt()
		{
			int value0;
			// The native integer is returned as is, with no check that ResultType is "Int".
			value0 = CkTaskU_GetResultIntW(m_pObj);
			return value0;
		}


		/// <summary>
		/// Returns the result as a string. (Will only be populated if the ResultType property = "String")
		/// </summary>
		public string GetResultString()
		{
			IntPtr value0;
			value0 = CkTaskU_getResultStringW(m_pObj);
			// This returns the converted native string without checking ResultType first.
			return ckFromUni(value0);
		}


		/// <summary>
		/// Returns the ProgressInfo name at the specified index
		/// </summary>
		public string ProgressInfoName(int index)
		{
			IntPtr value0;
			// The index is passed through without a bounds check on this side. Range handling is
			// left to the native library.
			value0 = CkTaskU_progressInfoNameW(m_pObj, index);
			return ckFromUni(value0);
		}


		/// <summary>
		/// Returns the ProgressInfo value at the specified index
		/// </summary>
		public string ProgressInfoValue(int index)
		{
			IntPtr value0;
			// The index is passed through unchecked, as in ProgressInfoName.
			value0 = CkTaskU_progressInfoValueW(m_pObj, index);
			return ckFromUni(value0);
		}


		/// <summary>
		/// Removes the ProgressInfo entry at the specified index.
		/// </summary>
		public void RemoveProgressInfo(int index)
		{
			// The index is passed through unchecked. Removing an entry may change which entry
			// later indexes refer to.
			CkTaskU_RemoveProgressInfoW(m_pObj, index);
		}

		/// <summary>
		/// This method starts the Task in a background thread and then returns immediately.
		/// If the Task has already been started, then nothing happens and the method 
		/// returns immediately as well (currently with no return value or success/failure indication).
		/// The Live property is set true by the background thread immediately
		/// if not already set true. 
		/// <br/><br/>
		/// Hint: It may be beneficial to set the Live property = true before calling Run if your
		/// program immediately examines the Live property in the main thread after calling Run. Otherwise,
		/// the background task thread may have not yet had a chance to set the Live property to true.
		/// <br/>
		/// </summary>
		public bool Run()
		{
			int value0;
			bool retBool;
			// This only starts the work and returns. Finished, Live and the result properties must
			// then be polled, or Wait used.
			value0 = CkTaskU_RunW(m_pObj);
			retBool = (value0==0) ? false : true;
			return retBool;
		}

		/// <summary>
		/// Runs the task synchronously in the current thread. This is the same as calling the corresponding synchronous method.
		/// </summary>
		public bool RunSynchronously()
		{
			int value0;
			bool retBool;
			// This blocks the calling thread until the work completes, so the result properties
			// can be read straight after it returns.
			value0 = CkTaskU_RunSynchronouslyW(m_pObj);
			retBool = (value0==0) ? false : true;
			return retBool;
		}


		/// <summary>
		/// Saves the LastErrorText, LastErrorHtml, and LastErrorXml properties to three files having the suffixes ".log.txt", ".log.html", and ".log.xml" appended to the specified path.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int value0;
			bool retBool;
			// The path is marshalled as UTF-16. The native side appends its own suffixes, so the
			// path should be passed without an extension.
			value0 = CkTaskU_SaveLastErrorW(m_pObj, path);
			retBool = (value0==0) ? false : true;
			return retBool;
		}


		/// <summary>
		/// Causes the current thread to sleep for numMs milliseconds.
		/// </summary>
		public void SleepMs(int numMs)
		{
			// This blocks the calling thread. numMs is passed through without validation.
			CkTaskU_SleepMsW(m_pObj, numMs);
		}

		/// <summary>
		/// This method waits the specified number of milliseconds for the Task to complete. If the Task is still running after the specified number of milliseconds, the method returns
		/// immediately with a return value of false (with no change to the Success property). If the
		/// task finishes prior to the expiration of maxWaitMs, the method returns immediately with a return value of true. 
		/// Upon returning, the Success property indicates whether the task succeeded or not. While waiting,
		/// the caller must not access the properties or methods of the Task or call any Chilkat method
		/// that takes the Task as an argument.
		/// <br/>
		/// </summary>
		public bool Wait(int maxWaitMs)
		{
			int value0;
			bool retBool;
			// True means the task finished within maxWaitMs. False means it was still running when
			// the wait ended.
			value0 = CkTaskU_WaitW(m_pObj, maxWaitMs);
			retBool = (value0==0) ? false : true;
			return retBool;
		}

	}
	}
