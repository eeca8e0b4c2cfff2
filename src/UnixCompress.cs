using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Unix Z Compress
	/// 
	/// </summary>
	public class UnixCompress : CkObject
	{
		private IntPtr m_pObj;
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;



        public UnixCompress()
        {
            // The argument 1 is passed as bCallbackOwned when the native object is created.
            m_pObj = CkUnixCompressU_Create2W(1);
            m_needDisposal = true;
        }

        public UnixCompress(IntPtr p)
		{
			// The wrapper takes ownership of the passed handle: disposeUnmanaged will release it,
			// so the caller must not dispose it separately or it is released twice.
			m_pObj = p;
            m_needDisposal = true;
		}

        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                // The flag is cleared and the field zeroed before the native dispose call so a
                // second call, from Dispose and then the finalizer, finds nothing to release and
                // never frees the same handle twice.
                m_needDisposal = false;
                IntPtr objVal = m_pObj;
                m_pObj = IntPtr.Zero;
                CkUnixCompressU_DisposeW(objVal);
            }
        }

		/// <summary>
		/// The finalizer is the fallback release path when the object is not disposed explicitly;
		/// it relies on the guarded disposeUnmanaged so that running after an explicit dispose does
		/// nothing.
		/// </summary>
		~UnixCompress()
		{
            disposeUnmanaged();
		}

        /// <summary>
        /// Returns the raw native handle without transferring ownership; it becomes IntPtr.Zero
        /// once this object is disposed, so callers must not keep it beyond this object's lifetime.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

#region API Functions




		/// <summary>
		/// The abort flag is an out parameter marshalled as a Win32 BOOL, so the handler must
		/// always assign it; setting it true requests that the running method stop.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // Only the delegate reaches native code; the managed reference kept here stops the
            // garbage collector from collecting it while callbacks can fire.
            m_abortCheckCb = callbackObj;
            CkUnixCompressU_setFnAbortCheckW(m_pObj,callbackObj);
        }

		/// <summary>
		/// pctDone is marshalled as a 32-bit integer; the out abort flag works as in AbortCheck and
		/// must always be assigned.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkUnixCompressU_setFnPercentDoneW(m_pObj,callbackObj);
        }

		/// <summary>
		/// Both strings are marshalled as UTF-16 and are only valid for the duration of the call as
		/// managed copies.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String value);

        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkUnixCompressU_setFnProgressInfoW(m_pObj,callbackObj);
        }

		/// <summary>
		/// Receives the id of an asynchronous task when it finishes, which lets callers match
		/// completions with the Task objects returned by the Async methods.
		/// </summary>
		public delegate void TaskIdCompleted(Int32 taskId);

        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkUnixCompressU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] String data);

        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkUnixCompressU_setFnTextDataW(m_pObj,callbackObj);
        }




		/// <summary>
		/// When set to 1 (true), will abort any method that is currently running.
		/// 
		/// The property value automatically resets to 0 (false) after the method aborts.
		/// </summary>
		public bool AbortCurrent {
			// Native booleans are 32-bit integers; any nonzero value reads as true, and writes
			// always send exactly 1 or 0.
			get { return CkUnixCompressU_getAbortCurrentW(m_pObj) != 0;  }
			set { CkUnixCompressU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}




		/// <summary>
		/// If DebugLogFilePath is set to a non-empty string, automation debug
		/// log information will be appended to this file. This is useful when an
		/// exception is thrown in the .NET environment, and the app cannot provide
		/// the end user with access to the local Computer.
		/// </summary>
		public string DebugLogFilePath {
			// The native call returns a pointer to a UTF-16 string that ckFromUni converts to a
			// managed string.
			get { return ckFromUni(CkUnixCompressU_debugLogFilePathW(m_pObj)); }
			set { CkUnixCompressU_putDebugLogFilePathW(m_pObj,value); }
		}



		/// <summary>
		/// Specifies the interval, in milliseconds, at which the UnixCompress
		/// AbortCheck callback is called (if any progress is being made).
		/// 
		/// </summary>
		public Int32 HeartbeatMs {
			get { return CkUnixCompressU_getHeartbeatMsW(m_pObj); }
			set { CkUnixCompressU_putHeartbeatMsW(m_pObj, value); }
		}



		/// <summary>
		/// 	Read-only. Provides an HTML-formatted version of the last-error information.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkUnixCompressU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// 	Read-only. Provides a plain-text version of the last-error information (primarily for logging purposes).
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkUnixCompressU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// 	Read-only. Provides an XML version of the last-error information.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkUnixCompressU_lastErrorXmlW(m_pObj)); }
		}



		/// <summary>
		/// When the LastMethodSuccess property is set to false (0), it indicates the last method called did not succeed. When true (1), it indicates the last method call was successful.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkUnixCompressU_getLastMethodSuccessW(m_pObj) != 0;  }
			set { CkUnixCompressU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}



		/// <summary>
		/// If VerboseLogging is set to true, a verbose version of the XML log
		/// is accessible via the LastErrorXml property.
		/// </summary>
		public bool VerboseLogging {
			get { return CkUnixCompressU_getVerboseLoggingW(m_pObj) != 0;  }
			set { CkUnixCompressU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}



		/// <summary>
		/// Read-only. The Chilkat API version number.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkUnixCompressU_versionW(m_pObj)); }
		}


		/// <summary>
		/// Compresses a GIF or UNIX compressed file (.Z extension) from
		/// a filesystem file to a destination specified
		/// by a destination path.
		/// </summary>
		public bool CompressFile(string inFilename, string destPath)
		{
            return CkUnixCompressU_CompressFileW(m_pObj,inFilename, destPath) != 0;
		}



		/// <summary>
		/// Asynchronously compresses a GIF or UNIX compressed file (.Z extension) from
		/// a filesystem file to a destination specified
		/// by a destination path.
		/// </summary>
		public Task CompressFileAsync(string inFilename, string destPath)
		{
            // The native call returns a task handle, or IntPtr.Zero when the task could not be
            // created; in that case this returns null rather than a Task, so callers must check
            // for null before starting or waiting on it.
            IntPtr retIntPtr = CkUnixCompressU_CompressFileAsyncW(m_pObj,inFilename, destPath);
            return (retIntPtr == IntPtr.Zero) ? null : new Task(retIntPtr);
		}


		/// <summary>
		/// Compresses a GIF or UNIX compressed file (.Z extension) from
		/// a filesystem file to a memory buffer.
		/// </summary>
		public byte[] CompressFileToMem(string inFilename)
		{
            // The native call fills a byte-data object allocated here; its own return code is
            // ignored, so failure shows only through LastMethodSuccess and whatever bytes
            // ckToBytes finds.
            IntPtr bdata = newCkByteData();
            CkUnixCompressU_CompressFileToMemW(m_pObj, inFilename, bdata);
            byte[] resultBytes = ckToBytes(bdata);
            // The byte-data object is freed only after its contents are copied into the managed
            // array, so the returned array does not depend on native memory.
            disposeCkByteData(bdata);
            return resultBytes;
		}



		/// <summary>
		/// Asynchronously compresses a GIF or UNIX compressed file (.Z extension) from
		/// a filesystem file to a memory buffer.
		/// </summary>
		public Task CompressFileToMemAsync(string inFilename)
		{
            IntPtr retIntPtr = CkUnixCompressU_CompressFileToMemAsyncW(m_pObj,inFilename);
            return (retIntPtr == IntPtr.Zero) ? null : new Task(retIntPtr);
		}


		/// <summary>
		/// Compresses a memory buffer.
		/// </summary>
		public byte[] CompressMemory(byte[] inData)
		{
            // Two native byte-data objects are used: one receives the output and one wraps the
            // input bytes.
            IntPtr bdata = newCkByteData();
            IntPtr bind_inData = newCkByteData();
            // ckFromBytes may allocate unmanaged memory to hold a copy of the input and returns
            // that pointer, or IntPtr.Zero when it allocated nothing.
            IntPtr ckDataPtr_inData = ckFromBytes(inData,bind_inData);
            CkUnixCompressU_CompressMemoryW(m_pObj, bind_inData, bdata);
            // The unmanaged input copy is freed only after the native call returns, because the
            // input wrapper points at it during compression; it is freed before the wrapper is
            // disposed.
            if (ckDataPtr_inData != IntPtr.Zero) Marshal.FreeHGlobal(ckDataPtr_inData);
            disposeCkByteData(bind_inData);
            // The output is copied to a managed array before its native holder is disposed;
            // reordering these two lines would read freed memory.
            byte[] resultBytes = ckToBytes(bdata);
            disposeCkByteData(bdata);
            return resultBytes;
		}


		/// <summary>
		/// Compresses a memory buffer and saves the GIF or UNIX compressed file to a destination path.
		/// </summary>
		public bool CompressMemToFile(byte[] inData, string destPath)
		{
            IntPtr bind_inData = newCkByteData();
            IntPtr ckDataPtr_inData = ckFromBytes(inData,bind_inData);
            // The native result is saved before the input buffers are released so the return value
            // reflects the compression and not the cleanup.
            Int32 bResult = CkUnixCompressU_CompressMemToFileW(m_pObj, bind_inData, destPath);
            if (ckDataPtr_inData != IntPtr.Zero) Marshal.FreeHGlobal(ckDataPtr_inData);
            disposeCkByteData(bind_inData);
            return bResult != 0;
		}


		/// <summary>
		/// Compresses a string to a GIF or UNIX compressed memory buffer using the specified charset.
		/// </summary>
		public byte[] CompressString(string inStr, string charset)
		{
            IntPtr bdata = newCkByteData();
            // The charset names the encoding used to turn inStr into bytes before compression; the
            // native return code is ignored here, as in CompressFileToMem.
            CkUnixCompressU_CompressStringW(m_pObj, inStr, charset, bdata);
            byte[] resultBytes = ckToBytes(bdata);
            disposeCkByteData(bdata);
            return resultBytes;
		}



		/// <summary>
		/// Compresses a string to a GIF or UNIX compressed file using the specified charset, to be saved in destPath.
		/// </summary>
		public bool CompressStringToFile(string inStr, string charset, string destPath)
		{
            return CkUnixCompressU_CompressStringToFileW(m_pObj,inStr, charset, destPath) != 0;
		}



		/// <summary>
		/// Returns true if the component is already unlocked -- either from a previous
		/// call to UnlockComponent, or because the component was unlocked
		/// automatically due to the expiration of the fully-functional evaluation period.
		/// </summary>
		public bool IsUnlocked()
		{
            return CkUnixCompressU_IsUnlockedW(m_pObj) != 0;
		}


		/// <summary>
		/// Saves the LastErrorXml property to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
            return CkUnixCompressU_SaveLastErrorW(m_pObj, path) != 0;
		}

		/// <summary>
		/// Uncompresses a GIF or UNIX compressed file (.Z extension) from 1 filesystem file to another filesystem file.
		/// </summary>
		public bool UncompressFile(string inFilename, string destPath)
		{
            return CkUnixCompressU_UncompressFileW(m_pObj,inFilename, destPath) != 0;
		}



		/// <summary>
		/// Asynchronously uncompresses a GIF or UNIX compressed file (.Z extension) from 1 filesystem file to another filesystem file.
		/// </summary>
		public Task UncompressFileAsync(string inFilename, string destPath)
		{
            IntPtr retIntPtr = CkUnixCompressU_UncompressFileAsyncW(m_pObj,inFilename, destPath);
            return (retIntPtr == IntPtr.Zero) ? null : new Task(retIntPtr);
		}


		/// <summary>
		/// Decompresses a GIF or UNIX compressed file (.Z extension) from a filesystem file to a memory buffer.
		/// </summary>
		public byte[] UncompressFileToMem(string inFilename)
		{
            IntPtr bdata = newCkByteData();
            CkUnixCompressU_UncompressFileToMemW(m_pObj, inFilename, bdata);
            byte[] resultBytes = ckToBytes(bdata);
            disposeCkByteData(bdata);
            return resultBytes;
		}



		/// <summary>
		/// Asynchronously decompresses a GIF or UNIX compressed file (.Z extension) from a filesystem file to a memory buffer.
		/// </summary>
		public Task UncompressFileToMemAsync(string inFilename)
		{
            IntPtr retIntPtr = CkUnixCompressU_UncompressFileToMemAsyncW(m_pObj,inFilename);
            return (retIntPtr == IntPtr.Zero) ? null : new Task(retIntPtr);
		}


		/// <summary>
		/// Uncompresses a GIF or UNIX compressed file and returns the uncompressed string.
		/// </summary>
		public string UncompressFileToString(string zFilename, string charset)
		{
            // The returned pointer refers to a string owned by the native object; it is converted
            // at once, before any other call on this object could replace it.
            IntPtr retStr = CkUnixCompressU_uncompressFileToStringW(m_pObj,zFilename, charset);
            return ckFromUni(retStr);
		}



		/// <summary>
		/// Asynchronously uncompresses a GIF or UNIX compressed file and returns the uncompressed string.
		/// </summary>
		public Task UncompressFileToStringAsync(string zFilename, string charset)
		{
            IntPtr retIntPtr = CkUnixCompressU_UncompressFileToStringAsyncW(m_pObj,zFilename, charset);
            return (retIntPtr == IntPtr.Zero) ? null : new Task(retIntPtr);
		}


		/// <summary>
		/// Uncompresses a GIF or UNIX compressed memory buffer.
		/// </summary>
		public byte[] UncompressMemory(byte[] inData)
		{
            IntPtr bdata = newCkByteData();
            IntPtr bind_inData = newCkByteData();
            IntPtr ckDataPtr_inData = ckFromBytes(inData,bind_inData);
            CkUnixCompressU_UncompressMemoryW(m_pObj, bind_inData, bdata);
            if (ckDataPtr_inData != IntPtr.Zero) Marshal.FreeHGlobal(ckDataPtr_inData);
            disposeCkByteData(bind_inData);
            byte[] resultBytes = ckToBytes(bdata);
            disposeCkByteData(bdata);
            return resultBytes;
		}


		/// <summary>
		/// Uncompresses a GIF or UNIX compressed memory buffer and saves the uncompressed result to a filesystem file.
		/// </summary>
		public bool UncompressMemToFile(byte[] inData, string destPath)
		{
            IntPtr bind_inData = newCkByteData();
            IntPtr ckDataPtr_inData = ckFromBytes(inData,bind_inData);
            Int32 bResult = CkUnixCompressU_UncompressMemToFileW(m_pObj, bind_inData, destPath);
            if (ckDataPtr_inData != IntPtr.Zero) Marshal.FreeHGlobal(ckDataPtr_inData);
            disposeCkByteData(bind_inData);
            return bResult != 0;
		}


		/// <summary>
		/// Uncompresses a memory buffer that contains GIF or UNIX compressed string data.
		/// </summary>
		public string UncompressString(byte[] inCompressedData, string charset)
		{
            IntPtr bind_inCompressedData = newCkByteData();
            IntPtr ckDataPtr_inCompressedData = ckFromBytes(inCompressedData,bind_inCompressedData);
            // The returned string pointer is kept while the input buffers are released and
            // converted afterwards; this relies on the string being owned by the native object
            // rather than by the input data.
            IntPtr retStr = CkUnixCompressU_uncompressStringW(m_pObj, bind_inCompressedData, charset);
            if (ckDataPtr_inCompressedData != IntPtr.Zero) Marshal.FreeHGlobal(ckDataPtr_inCompressedData);
            disposeCkByteData(bind_inCompressedData);
            return ckFromUni(retStr);
		}


		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// 
		/// Parameter unlockCode:
		/// 	An arbitrary string. Quotation characters must be removed.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
            return CkUnixCompressU_UnlockComponentW(m_pObj,unlockCode) != 0;
		}

		/// <summary>
		/// Uncompresses a UNIX compressed .tar.Z file and extracts its contents to destDir.
		/// </summary>
		public bool UnTarZ(string zFilename, string destDir, bool bNoAbsolute)
		{
            // bNoAbsolute is passed as 1 or 0 because the native function takes an integer flag
            // rather than a marshalled bool.
            return CkUnixCompressU_UnTarZW(m_pObj,zFilename, destDir, (bNoAbsolute == true) ? 1 : 0) != 0;
		}



		/// <summary>
		/// Asynchronously uncompresses a UNIX compressed .tar.Z file and extracts its contents to destDir.
		/// </summary>
		public Task UnTarZAsync(string zFilename, string destDir, bool bNoAbsolute)
		{
            // As with the other Async methods, a null return means the native task could not be
            // created.
            IntPtr retIntPtr = CkUnixCompressU_UnTarZAsyncW(m_pObj,zFilename, destDir, (bNoAbsolute == true) ? 1 : 0);
            return (retIntPtr == IntPtr.Zero) ? null : new Task(retIntPtr);
		}



#endregion

		/// <summary>
		/// All entry points use CharSet.Unicode, and string parameters are explicitly marshalled as
		/// LPWStr, so native code receives UTF-16 strings.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_Create2W(int bCallbackOwned);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_getAbortCurrentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_getHeartbeatMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_CompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_CompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_CompressFileToMemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_CompressFileToMemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_CompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_CompressMemToFileW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_CompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inStr, [MarshalAs(UnmanagedType.LPWStr)]  string  charset, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_CompressStringToFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inStr, [MarshalAs(UnmanagedType.LPWStr)]  string  charset, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_IsUnlockedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_UncompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_UncompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_UncompressFileToMemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_UncompressFileToMemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  inFilename);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_uncompressFileToStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  zFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_UncompressFileToStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  zFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_UncompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_UncompressMemToFileW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]  string  destPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_uncompressStringW(IntPtr pObj, IntPtr inCompressedData, [MarshalAs(UnmanagedType.LPWStr)]  string  charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  unlockCode);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern int CkUnixCompressU_UnTarZW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  zFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  destDir, int bNoAbsolute);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern IntPtr CkUnixCompressU_UnTarZAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string  zFilename, [MarshalAs(UnmanagedType.LPWStr)]  string  destDir, int bNoAbsolute);
        /// <summary>
        /// Delegates passed here are marshalled as function pointers; the native side keeps the
        /// pointer but not the delegate, so the setters keep a reference to the delegate.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
        
        private static extern void CkUnixCompressU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
	}
}
