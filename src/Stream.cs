/*
 * Wraps a native stream object in a managed class and forwards its properties and methods through
 * P/Invoke entry points that take the native handle as their first argument. The handle comes from
 * the parameterless constructor or is adopted from a pointer. It lives in m_pObj and is released
 * at most once by disposeUnmanaged, whether that runs from an explicit call or from the finalizer.
 * Native ints become bools by treating zero as false, and string results pass through the
 * inherited ckFromUni helper. Byte arrays cross the boundary through temporary native byte-data
 * objects that each method allocates and frees around its own call. Async methods return a Task
 * wrapping the native task handle, or null when that handle is zero, and delegates registered as
 * native callbacks are held in fields.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
/// <summary>
/// The helpers used below without qualification (ckFromUni, newCkByteData, ckToBytes, ckFromBytes,
/// disposeCkByteData) are not defined in this class, so they come from CkObject or one of its
/// bases, which also declares disposeUnmanaged.
/// </summary>
public class Stream: CkObject  { 

        /// <summary>
        /// Every extern call receives this value as pObj. It is set to IntPtr.Zero inside
        /// disposeUnmanaged, so any call made after disposal passes a zero handle to the native
        /// side.
        /// </summary>
        private IntPtr m_pObj = IntPtr.Zero;
        /// <summary>
        /// The out parameter is marshaled as a four-byte Win32 BOOL, and the handler reports its
        /// abort decision through it rather than through a return value.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// Every import here binds to the same native library with CharSet.Unicode, so plain string
        /// parameters are marshaled as UTF-16. The explicit LPWStr attributes on some parameters
        /// give the same result. Create2W returns the new native handle, and the constructor passes
        /// 1 for bCallbackOwned.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_Create2W(int bCallbackOwned);

        /// <summary>
        /// Frees a handle obtained from Create2W or adopted through the IntPtr constructor. Only
        /// disposeUnmanaged calls it, and its flag guard limits it to one call per instance.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_DisposeW(IntPtr pObj);

        /// <summary>
        /// Flag getters and setters exchange int values. The matching C# properties convert them to
        /// and from bool, so these signatures must stay int.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getAbortCurrentW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putAbortCurrentW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getCanReadW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getCanWriteW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getDataAvailableW(IntPtr pObj);

        /// <summary>
        /// String getters imported under lowercase names return an IntPtr instead of a marshaled
        /// string, and the properties and methods turn that pointer into text with ckFromUni.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_debugLogFilePathW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putDebugLogFilePathW(IntPtr pObj, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getDefaultChunkSizeW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putDefaultChunkSizeW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getEndOfStreamW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getIsWriteClosedW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_lastErrorHtmlW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_lastErrorTextW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_lastErrorXmlW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getLastMethodSuccessW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        /// <summary>
        /// Length travels as a 64-bit integer. The Length32 pair below exchanges a 32-bit int
        /// instead.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int64 CkStreamU_getLengthW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putLengthW(IntPtr pObj, Int64 newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getLength32W(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putLength32W(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int64 CkStreamU_getNumReceivedW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern Int64 CkStreamU_getNumSentW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getReadFailReasonW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getReadTimeoutMsW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putReadTimeoutMsW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_sinkFileW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putSinkFileW(IntPtr pObj, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_sourceFileW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putSourceFileW(IntPtr pObj, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getSourceFilePartW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putSourceFilePartW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getSourceFilePartSizeW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putSourceFilePartSizeW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getStringBomW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putStringBomW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_stringCharsetW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putStringCharsetW(IntPtr pObj, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getVerboseLoggingW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_versionW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getWriteFailReasonW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_getWriteTimeoutMsW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_putWriteTimeoutMsW(IntPtr pObj, int newVal);

        /// <summary>
        /// Each synchronous operation returns an int status. Its Async twin returns an IntPtr task
        /// handle that the wrapper compares with zero before building a Task.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_ReadBdW(IntPtr pObj, IntPtr binData);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadBdAsyncW(IntPtr pObj, IntPtr binData);

        /// <summary>
        /// The bytes are not returned directly: the native call fills the byte-data object passed
        /// as pRetVal, which the caller creates and later frees.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_ReadBytesW(IntPtr pObj, IntPtr pRetVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadBytesAsyncW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_readBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_ReadNBytesW(IntPtr pObj, int numBytes, IntPtr pRetVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadNBytesAsyncW(IntPtr pObj, int numBytes);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_readNBytesENCW(IntPtr pObj, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadNBytesENCAsyncW(IntPtr pObj, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_ReadSbW(IntPtr pObj, IntPtr sb);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadSbAsyncW(IntPtr pObj, IntPtr sb);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_readStringW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadStringAsyncW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_readToCRLFW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadToCRLFAsyncW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_readUntilMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string matchStr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_ReadUntilMatchAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string matchStr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_ResetW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_RunStreamW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_RunStreamAsyncW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_SetSinkStreamW(IntPtr pObj, IntPtr strm);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_SetSourceBytesW(IntPtr pObj, IntPtr sourceData);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_SetSourceStreamW(IntPtr pObj, IntPtr strm);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_SetSourceStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcStr, [MarshalAs(UnmanagedType.LPWStr)] string charset);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteBdW(IntPtr pObj, IntPtr binData);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_WriteBdAsyncW(IntPtr pObj, IntPtr binData);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteByteW(IntPtr pObj, int byteVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_WriteByteAsyncW(IntPtr pObj, int byteVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteBytesW(IntPtr pObj, IntPtr byteData);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_WriteBytesAsyncW(IntPtr pObj, IntPtr byteData);

        /// <summary>
        /// Unlike WriteBytesW, which takes a native byte-data object, this variant takes the data
        /// as a string together with an encoding name.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_WriteBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteCloseW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteSbW(IntPtr pObj, IntPtr sb);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_WriteSbAsyncW(IntPtr pObj, IntPtr sb);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkStreamU_WriteStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkStreamU_WriteStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);


        /// <summary>
        /// Each setFn import passes a managed delegate to native code. The marshaler turns it into
        /// a function pointer that stays valid only while the delegate object is still reachable.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_setFnAbortCheckW(IntPtr pObj, Stream.AbortCheck delegateFn);

        /// <summary>
        /// pctDone arrives as a four-byte integer, and abort is a Win32 BOOL out parameter that the
        /// handler sets before returning.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_setFnPercentDoneW(IntPtr pObj, Stream.PercentDone delegateFn);

        /// <summary>
        /// Both arguments arrive as UTF-16 pointers and are marshaled into managed strings for the
        /// duration of the callback.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_setFnProgressInfoW(IntPtr pObj, Stream.ProgressInfo delegateFn);

        /// <summary>
        /// The task id arrives as a plain int with no conversion.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_setFnTaskIdCompletedW(IntPtr pObj, Stream.TaskIdCompleted delegateFn);

        /// <summary>
        /// The text arrives as a UTF-16 pointer marshaled into a managed string.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkStreamU_setFnTextDataW(IntPtr pObj, Stream.TextData delegateFn);



		// ***********************************************************************

        bool m_needDisposal = false;

        // Keep the registered delegates reachable while native code holds their function pointers.
        private AbortCheck m_abortCheckCb;
        /// <summary>
        /// Each field is overwritten by its setter, so registering a new delegate drops this
        /// object's reference to the previous one.
        /// </summary>
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

		/// <summary>
		/// Creates a fresh native stream and marks it as owned, so disposeUnmanaged will free it.
		/// </summary>
		public Stream()
		{
		    // The returned pointer is stored as is and becomes the handle for every later call on
		    // this instance.
		    m_pObj = CkStreamU_Create2W(1);
		    m_needDisposal = true;
		}

		// This constructor is used internally when returning Stream objects.
		public Stream(IntPtr p)
		{
		    // Takes ownership of p: setting m_needDisposal means this instance frees p when it is
		    // disposed or finalized, so nothing else may free the same pointer.
		    m_pObj = p;
		    m_needDisposal = true;
		}

		/// <summary>
		/// m_needDisposal is cleared and m_pObj zeroed before DisposeW runs. A second call, such as
		/// the finalizer after an earlier disposal, then finds the flag false and does nothing, so
		/// the native object is never freed twice.
		/// </summary>
		protected override void disposeUnmanaged()
		{
		    if (m_needDisposal) {
			    m_needDisposal = false;
			    // The handle is copied to a local so the field is already zero when the native
			    // object is freed, and the field never keeps a freed pointer.
			    IntPtr tmp = m_pObj;
			    m_pObj = IntPtr.Zero;
			    CkStreamU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer frees the native object only if disposeUnmanaged has not already done so,
		/// because the flag check makes the call idempotent.
		/// </summary>
		~Stream()
		{
		    disposeUnmanaged();
		}
		/// <summary>
		/// Other wrappers use this raw handle to pass the stream to native calls, as SetSinkStream
		/// and SetSourceStream do with their argument. It returns IntPtr.Zero after disposal, and
		/// ownership stays with this instance.
		/// </summary>
		public IntPtr getImpl()
		{
		    return m_pObj;
		}
		
	
		/// <summary>
		/// The delegate is stored in a field before it is registered, so it remains reachable
		/// through this object while native code holds its function pointer.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj) {
			m_abortCheckCb = callbackObj;
			CkStreamU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// PercentDone handlers receive pctDone and set the abort out flag. Storing the delegate
		/// keeps its function pointer valid for as long as this instance is reachable.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj) {
			m_percentDoneCb = callbackObj;
			CkStreamU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// ProgressInfo handlers receive a name and a value string. The field keeps the delegate
		/// reachable after registration.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj) {
			m_progressInfoCb = callbackObj;
			CkStreamU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// The TaskIdCompleted delegate is retained in m_taskIdCompletedCb for the same
		/// reachability reason before native registration.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) {
			m_taskIdCompletedCb = callbackObj;
			CkStreamU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// TextData handlers receive one string. The field holds the delegate so its marshaled
		/// pointer is not invalidated by collection.
		/// </summary>
		public void setTextDataCb(TextData callbackObj) {
			m_textDataCb = callbackObj;
			CkStreamU_setFnTextDataW(m_pObj, callbackObj);
		}
	
		
		/// <summary>
		/// Any nonzero native value reads as true, so 2 or -1 both become true. The setter always
		/// sends exactly 0 or 1.
		/// </summary>
		public bool AbortCurrent { 
			get { 
				int v = CkStreamU_getAbortCurrentW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
			set {
                int v = (value == false) ? 0 : 1;
				CkStreamU_putAbortCurrentW(m_pObj,v);
        	} 
		}

		/// <summary>
		/// Read-only, because no native setter is imported for this flag.
		/// </summary>
		public bool CanRead { 
			get { 
				int v = CkStreamU_getCanReadW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
		}

		public bool CanWrite { 
			get { 
				int v = CkStreamU_getCanWriteW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
		}

		/// <summary>
		/// Converted like the other flags: 0 gives false and any other int gives true.
		/// </summary>
		public bool DataAvailable { 
			get { 
				int v = CkStreamU_getDataAvailableW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
		}

		/// <summary>
		/// The getter converts the native pointer with ckFromUni, and the setter passes the managed
		/// string through UTF-16 marshaling unchanged.
		/// </summary>
		public string DebugLogFilePath { 
			get { return ckFromUni(CkStreamU_debugLogFilePathW(m_pObj)); } 
			set { CkStreamU_putDebugLogFilePathW(m_pObj,value); } 
		}

		/// <summary>
		/// Passed straight through as an int. This wrapper applies no range check, so zero or
		/// negative values reach the native side as given.
		/// </summary>
		public int DefaultChunkSize { 
			get { return CkStreamU_getDefaultChunkSizeW(m_pObj); } 
			set { CkStreamU_putDefaultChunkSizeW(m_pObj,value); } 
		}

		/// <summary>
		/// Read-only flag, queried from native code on every access with nothing cached.
		/// </summary>
		public bool EndOfStream { 
			get { 
				int v = CkStreamU_getEndOfStreamW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
		}

		public bool IsWriteClosed { 
			get { 
				int v = CkStreamU_getIsWriteClosedW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
		}

		/// <summary>
		/// The three LastError properties are read fresh from native code on each access, so each
		/// one reflects the native state at the moment it is read.
		/// </summary>
		public string LastErrorHtml { 
			get { return ckFromUni(CkStreamU_lastErrorHtmlW(m_pObj)); } 
		}

		public string LastErrorText { 
			get { return ckFromUni(CkStreamU_lastErrorTextW(m_pObj)); } 
		}

		public string LastErrorXml { 
			get { return ckFromUni(CkStreamU_lastErrorXmlW(m_pObj)); } 
		}

		/// <summary>
		/// Unlike the other status flags, this one also has a setter, which sends 0 or 1.
		/// </summary>
		public bool LastMethodSuccess { 
			get { 
				int v = CkStreamU_getLastMethodSuccessW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
			set {
                int v = (value == false) ? 0 : 1;
				CkStreamU_putLastMethodSuccessW(m_pObj,v);
        	} 
		}

		/// <summary>
		/// Uses the 64-bit native pair. Values above 2,147,483,647 fit here but not in the int that
		/// Length32 exchanges.
		/// </summary>
		public long Length { 
			get { return CkStreamU_getLengthW(m_pObj); } 
			set { CkStreamU_putLengthW(m_pObj,value); } 
		}

		/// <summary>
		/// Exchanges an int through a separate native getter and setter, passed through with no
		/// conversion or range check here.
		/// </summary>
		public int Length32 { 
			get { return CkStreamU_getLength32W(m_pObj); } 
			set { CkStreamU_putLength32W(m_pObj,value); } 
		}

		/// <summary>
		/// NumReceived and NumSent are read-only 64-bit values, fetched from native code on every
		/// access.
		/// </summary>
		public long NumReceived { 
			get { return CkStreamU_getNumReceivedW(m_pObj); } 
		}

		public long NumSent { 
			get { return CkStreamU_getNumSentW(m_pObj); } 
		}

		/// <summary>
		/// The int code is returned unchanged, and any meaning it carries is assigned on the native
		/// side.
		/// </summary>
		public int ReadFailReason { 
			get { return CkStreamU_getReadFailReasonW(m_pObj); } 
		}

		/// <summary>
		/// The value is forwarded as given, and this wrapper does not validate zero or negative
		/// numbers.
		/// </summary>
		public int ReadTimeoutMs { 
			get { return CkStreamU_getReadTimeoutMsW(m_pObj); } 
			set { CkStreamU_putReadTimeoutMsW(m_pObj,value); } 
		}

		/// <summary>
		/// The file path strings are marshaled as UTF-16 in the setter and converted with ckFromUni
		/// in the getter.
		/// </summary>
		public string SinkFile { 
			get { return ckFromUni(CkStreamU_sinkFileW(m_pObj)); } 
			set { CkStreamU_putSinkFileW(m_pObj,value); } 
		}

		public string SourceFile { 
			get { return ckFromUni(CkStreamU_sourceFileW(m_pObj)); } 
			set { CkStreamU_putSourceFileW(m_pObj,value); } 
		}

		/// <summary>
		/// Both file-part settings are ints forwarded to native code without validation.
		/// </summary>
		public int SourceFilePart { 
			get { return CkStreamU_getSourceFilePartW(m_pObj); } 
			set { CkStreamU_putSourceFilePartW(m_pObj,value); } 
		}

		public int SourceFilePartSize { 
			get { return CkStreamU_getSourceFilePartSizeW(m_pObj); } 
			set { CkStreamU_putSourceFilePartSizeW(m_pObj,value); } 
		}

		/// <summary>
		/// The bool is sent as 0 or 1 and read back with nonzero meaning true, like the other
		/// flags.
		/// </summary>
		public bool StringBom { 
			get { 
				int v = CkStreamU_getStringBomW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
			set {
                int v = (value == false) ? 0 : 1;
				CkStreamU_putStringBomW(m_pObj,v);
        	} 
		}

		/// <summary>
		/// The charset name is passed as text, and the wrapper does not check that it is valid.
		/// </summary>
		public string StringCharset { 
			get { return ckFromUni(CkStreamU_stringCharsetW(m_pObj)); } 
			set { CkStreamU_putStringCharsetW(m_pObj,value); } 
		}

		public bool VerboseLogging { 
			get { 
				int v = CkStreamU_getVerboseLoggingW(m_pObj);
                bool retval = (v == 0) ? false : true;
				return retval; 
			} 
			set {
                int v = (value == false) ? 0 : 1;
				CkStreamU_putVerboseLoggingW(m_pObj,v);
        	} 
		}

		/// <summary>
		/// Read-only, and built from the native pointer through ckFromUni on each access.
		/// </summary>
		public string Version { 
			get { return ckFromUni(CkStreamU_versionW(m_pObj)); } 
		}

		/// <summary>
		/// The int code is returned unchanged from native code, mirroring ReadFailReason.
		/// </summary>
		public int WriteFailReason { 
			get { return CkStreamU_getWriteFailReasonW(m_pObj); } 
		}

		/// <summary>
		/// Forwarded unchanged, like ReadTimeoutMs.
		/// </summary>
		public int WriteTimeoutMs { 
			get { return CkStreamU_getWriteTimeoutMsW(m_pObj); } 
			set { CkStreamU_putWriteTimeoutMsW(m_pObj,value); } 
		}


        
        // ----------------------------------------------------
		// Methods
		// ----------------------------------------------------
		// Bool Chilkat.Stream.ReadBd(Chilkat.BinData binData);
		public bool ReadBd(Chilkat.BinData binData)
		{
		
			// A null binData becomes a zero handle instead of throwing, so the native call decides
			// how to handle a missing target.
			int retVal = CkStreamU_ReadBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.ReadBdAsync(Chilkat.BinData binData);
		public Chilkat.Task ReadBdAsync(Chilkat.BinData binData)
		{
		
			// A zero task pointer yields null, so callers must check the result before using it.
			// Otherwise the Task wrapper takes the native task handle.
			IntPtr retVal = CkStreamU_ReadBdAsyncW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Byte[] Chilkat.Stream.ReadBytes();
		public byte[] ReadBytes()
		{
		
			// A temporary native byte-data object receives the data. ckToBytes then copies it into
			// a managed array before the temporary is freed. The int status from ReadBytesW is
			// discarded, so the result depends only on what ckToBytes extracts.
			IntPtr m_retVal = newCkByteData();
			CkStreamU_ReadBytesW(m_pObj, m_retVal);
			byte[] bRetVal = ckToBytes(m_retVal);
			// Freeing must come after ckToBytes, because the managed array is built from this
			// object's contents.
			disposeCkByteData(m_retVal);
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.ReadBytesAsync();
		public Chilkat.Task ReadBytesAsync()
		{
		
			IntPtr retVal = CkStreamU_ReadBytesAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// String Chilkat.Stream.ReadBytesENC(String encoding);
		public string ReadBytesENC(string encoding)
		{
		
			// The encoding name is forwarded unchanged, and the returned pointer becomes the
			// result string through ckFromUni.
			IntPtr retPtr = CkStreamU_readBytesENCW(m_pObj, encoding);
			return ckFromUni(retPtr);
		}

		// async: Chilkat.Task Chilkat.Stream.ReadBytesENCAsync(String encoding);
		public Chilkat.Task ReadBytesENCAsync(string encoding)
		{
		
			// Same null-or-Task pattern as the other Async methods, with the encoding forwarded as
			// UTF-16.
			IntPtr retVal = CkStreamU_ReadBytesENCAsyncW(m_pObj, encoding);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Byte[] Chilkat.Stream.ReadNBytes(int numBytes);
		public byte[] ReadNBytes(int numBytes)
		{
		
			// Same allocate, fill, copy and free sequence as ReadBytes, with numBytes forwarded
			// unchanged. Zero or negative counts are not filtered here, and the native status is
			// again discarded.
			IntPtr m_retVal = newCkByteData();
			CkStreamU_ReadNBytesW(m_pObj, numBytes, m_retVal);
			byte[] bRetVal = ckToBytes(m_retVal);
			disposeCkByteData(m_retVal);
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.ReadNBytesAsync(int numBytes);
		public Chilkat.Task ReadNBytesAsync(int numBytes)
		{
		
			IntPtr retVal = CkStreamU_ReadNBytesAsyncW(m_pObj, numBytes);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// String Chilkat.Stream.ReadNBytesENC(int numBytes, String encoding);
		public string ReadNBytesENC(int numBytes, string encoding)
		{
		
			// Forwards both numBytes and the encoding name, then converts the returned pointer
			// with ckFromUni.
			IntPtr retPtr = CkStreamU_readNBytesENCW(m_pObj, numBytes, encoding);
			return ckFromUni(retPtr);
		}

		// async: Chilkat.Task Chilkat.Stream.ReadNBytesENCAsync(int numBytes, String encoding);
		public Chilkat.Task ReadNBytesENCAsync(int numBytes, string encoding)
		{
		
			IntPtr retVal = CkStreamU_ReadNBytesENCAsyncW(m_pObj, numBytes, encoding);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.ReadSb(Chilkat.StringBuilder sb);
		public bool ReadSb(Chilkat.StringBuilder sb)
		{
		
			// A null StringBuilder is passed as a zero handle, and a nonzero native status becomes
			// true.
			int retVal = CkStreamU_ReadSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.ReadSbAsync(Chilkat.StringBuilder sb);
		public Chilkat.Task ReadSbAsync(Chilkat.StringBuilder sb)
		{
		
			IntPtr retVal = CkStreamU_ReadSbAsyncW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// String Chilkat.Stream.ReadString();
		public string ReadString()
		{
		
			// The whole result comes back as a native string pointer that ckFromUni converts.
			IntPtr retPtr = CkStreamU_readStringW(m_pObj);
			return ckFromUni(retPtr);
		}

		// async: Chilkat.Task Chilkat.Stream.ReadStringAsync();
		public Chilkat.Task ReadStringAsync()
		{
		
			IntPtr retVal = CkStreamU_ReadStringAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// String Chilkat.Stream.ReadToCRLF();
		public string ReadToCRLF()
		{
		
			// Returns whatever text the native call produces, converted with ckFromUni.
			IntPtr retPtr = CkStreamU_readToCRLFW(m_pObj);
			return ckFromUni(retPtr);
		}

		// async: Chilkat.Task Chilkat.Stream.ReadToCRLFAsync();
		public Chilkat.Task ReadToCRLFAsync()
		{
		
			IntPtr retVal = CkStreamU_ReadToCRLFAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// String Chilkat.Stream.ReadUntilMatch(String matchStr);
		public string ReadUntilMatch(string matchStr)
		{
		
			// matchStr is marshaled as UTF-16 and passed unchanged, so an empty or null value
			// reaches the native side as given.
			IntPtr retPtr = CkStreamU_readUntilMatchW(m_pObj, matchStr);
			return ckFromUni(retPtr);
		}

		// async: Chilkat.Task Chilkat.Stream.ReadUntilMatchAsync(String matchStr);
		public Chilkat.Task ReadUntilMatchAsync(string matchStr)
		{
		
			IntPtr retVal = CkStreamU_ReadUntilMatchAsyncW(m_pObj, matchStr);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// void Chilkat.Stream.Reset();
		public void Reset()
		{
		
			// No status comes back, so this call gives the caller no failure signal.
			CkStreamU_ResetW(m_pObj);
		}

		// Bool Chilkat.Stream.RunStream();
		public bool RunStream()
		{
		
			// The native int status is reduced to a bool, with zero meaning false.
			int retVal = CkStreamU_RunStreamW(m_pObj);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.RunStreamAsync();
		public Chilkat.Task RunStreamAsync()
		{
		
			IntPtr retVal = CkStreamU_RunStreamAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.SaveLastError(String path);
		public bool SaveLastError(string path)
		{
		
			// The path is forwarded as given, and a nonzero native result becomes true.
			int retVal = CkStreamU_SaveLastErrorW(m_pObj, path);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// Bool Chilkat.Stream.SetSinkStream(Chilkat.Stream strm);
		public bool SetSinkStream(Chilkat.Stream strm)
		{
		
			// Passes strm's current handle. A null strm, or one that has already been disposed,
			// therefore sends IntPtr.Zero.
			int retVal = CkStreamU_SetSinkStreamW(m_pObj, (strm == null) ? IntPtr.Zero : strm.getImpl());

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// Bool Chilkat.Stream.SetSourceBytes(Byte[] sourceData);
		public bool SetSourceBytes(byte[] sourceData)
		{
		
			// ckFromBytes copies the array into native memory tied to m_sourceData and returns an
			// unmanaged buffer pointer. That buffer is released with FreeHGlobal only when the
			// pointer is nonzero, and only after the native call has returned, followed by
			// disposal of the byte-data object.
			IntPtr m_sourceData = newCkByteData();
			IntPtr vecPtr_sourceData = ckFromBytes(sourceData, m_sourceData);
			int retVal = CkStreamU_SetSourceBytesW(m_pObj, m_sourceData);
			if (vecPtr_sourceData != IntPtr.Zero) Marshal.FreeHGlobal(vecPtr_sourceData);
			disposeCkByteData(m_sourceData);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// Bool Chilkat.Stream.SetSourceStream(Chilkat.Stream strm);
		public bool SetSourceStream(Chilkat.Stream strm)
		{
		
			// Like SetSinkStream, this sends the argument's handle, or zero when strm is null.
			int retVal = CkStreamU_SetSourceStreamW(m_pObj, (strm == null) ? IntPtr.Zero : strm.getImpl());

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// Bool Chilkat.Stream.SetSourceString(String srcStr, String charset);
		public bool SetSourceString(string srcStr, string charset)
		{
		
			// Both the text and the charset name are marshaled as UTF-16 and forwarded unchanged.
			int retVal = CkStreamU_SetSourceStringW(m_pObj, srcStr, charset);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// Bool Chilkat.Stream.WriteBd(Chilkat.BinData binData);
		public bool WriteBd(Chilkat.BinData binData)
		{
		
			// A null binData becomes a zero handle, and the status converts to bool.
			int retVal = CkStreamU_WriteBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.WriteBdAsync(Chilkat.BinData binData);
		public Chilkat.Task WriteBdAsync(Chilkat.BinData binData)
		{
		
			IntPtr retVal = CkStreamU_WriteBdAsyncW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.WriteByte(int byteVal);
		public bool WriteByte(int byteVal)
		{
		
			// byteVal is forwarded as an int, and values outside 0 to 255 are not filtered here.
			int retVal = CkStreamU_WriteByteW(m_pObj, byteVal);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.WriteByteAsync(int byteVal);
		public Chilkat.Task WriteByteAsync(int byteVal)
		{
		
			IntPtr retVal = CkStreamU_WriteByteAsyncW(m_pObj, byteVal);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.WriteBytes(Byte[] byteData);
		public bool WriteBytes(byte[] byteData)
		{
		
			// Same copy-in sequence as SetSourceBytes: copy into native memory, call, free the
			// buffer if nonzero, then dispose the byte-data object.
			IntPtr m_byteData = newCkByteData();
			IntPtr vecPtr_byteData = ckFromBytes(byteData, m_byteData);
			int retVal = CkStreamU_WriteBytesW(m_pObj, m_byteData);
			if (vecPtr_byteData != IntPtr.Zero) Marshal.FreeHGlobal(vecPtr_byteData);
			disposeCkByteData(m_byteData);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.WriteBytesAsync(Byte[] byteData);
		public Chilkat.Task WriteBytesAsync(byte[] byteData)
		{
		
			// Both temporaries are freed as soon as the native call returns and before the Task
			// wrapper is created.
			IntPtr m_byteData = newCkByteData();
			IntPtr vecPtr_byteData = ckFromBytes(byteData, m_byteData);
			IntPtr retVal = CkStreamU_WriteBytesAsyncW(m_pObj, m_byteData);
			if (vecPtr_byteData != IntPtr.Zero) Marshal.FreeHGlobal(vecPtr_byteData);
			disposeCkByteData(m_byteData);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.WriteBytesENC(String byteData, String encoding);
		public bool WriteBytesENC(string byteData, string encoding)
		{
		
			// The string data and encoding name are forwarded together, and a nonzero result means
			// true.
			int retVal = CkStreamU_WriteBytesENCW(m_pObj, byteData, encoding);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.WriteBytesENCAsync(String byteData, String encoding);
		public Chilkat.Task WriteBytesENCAsync(string byteData, string encoding)
		{
		
			IntPtr retVal = CkStreamU_WriteBytesENCAsyncW(m_pObj, byteData, encoding);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.WriteClose();
		public bool WriteClose()
		{
		
			// Takes no arguments, and its int status converts to bool like the other writes.
			int retVal = CkStreamU_WriteCloseW(m_pObj);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// Bool Chilkat.Stream.WriteSb(Chilkat.StringBuilder sb);
		public bool WriteSb(Chilkat.StringBuilder sb)
		{
		
			// A null sb becomes a zero handle passed to native code.
			int retVal = CkStreamU_WriteSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.WriteSbAsync(Chilkat.StringBuilder sb);
		public Chilkat.Task WriteSbAsync(Chilkat.StringBuilder sb)
		{
		
			IntPtr retVal = CkStreamU_WriteSbAsyncW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

		// Bool Chilkat.Stream.WriteString(String str);
		public bool WriteString(string str)
		{
		
			// The string is marshaled as UTF-16 for the call, and a nonzero result becomes true.
			int retVal = CkStreamU_WriteStringW(m_pObj, str);

			bool bRetVal = (retVal == 0) ? false : true;
			return bRetVal;
		}

		// async: Chilkat.Task Chilkat.Stream.WriteStringAsync(String str);
		public Chilkat.Task WriteStringAsync(string str)
		{
		
			// Returns null when the native task pointer is zero, and otherwise a Task that owns
			// the handle.
			IntPtr retVal = CkStreamU_WriteStringAsyncW(m_pObj, str);
			if (retVal == IntPtr.Zero) { return null; } else { return new Chilkat.Task(retVal); }
		}

	}
}
