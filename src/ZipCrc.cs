using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// CRC32 calculator.
	/// </summary>
	public class ZipCrc : Chilkat.CkObject
	{
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_Create2W", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkZipCrcU_Create2W(int bCallbackOwned);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_DisposeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkZipCrcU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_BeginStreamW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_BeginStreamW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_CalculateCrcW", CharSet = CharSet.Unicode)]
		private static extern uint CkZipCrcU_CalculateCrcW(IntPtr pObj, IntPtr data);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_EndStreamW", CharSet = CharSet.Unicode)]
		private static extern uint CkZipCrcU_EndStreamW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_FileCrcW", CharSet = CharSet.Unicode)]
		private static extern uint CkZipCrcU_FileCrcW(IntPtr pObj, string path);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_FileCrcAsyncW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkZipCrcU_FileCrcAsyncW(IntPtr pObj, string path);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_MoreDataW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_MoreDataW(IntPtr pObj, IntPtr data);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_toHexW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkZipCrcU_toHexW(IntPtr pObj, int crc);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_setFnAbortCheckW(IntPtr pObj, ZipCrc.AbortCheck delegateFn);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_setFnPercentDoneW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_setFnPercentDoneW(IntPtr pObj, ZipCrc.PercentDone delegateFn);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_setFnProgressInfoW(IntPtr pObj, ZipCrc.ProgressInfo delegateFn);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_setFnTaskIdCompletedW(IntPtr pObj, ZipCrc.TaskIdCompleted delegateFn);

		[DllImport("cyviLin-9_5_0", EntryPoint = "CkZipCrcU_setFnTextDataW", CharSet = CharSet.Unicode)]
		private static extern void CkZipCrcU_setFnTextDataW(IntPtr pObj, ZipCrc.TextData delegateFn);

		private bool m_needDisposal = false;
		private ZipCrc.AbortCheck m_abortCheckCb;
		private ZipCrc.PercentDone m_percentDoneCb;
		private ZipCrc.ProgressInfo m_progressInfoCb;
		private ZipCrc.TaskIdCompleted m_taskIdCompletedCb;
		private ZipCrc.TextData m_textDataCb;

		public ZipCrc()
		{
			// Passing 1 marks the callbacks as owned by this object.
			m_pObj = CkZipCrcU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Takes ownership of an existing native handle; it will be disposed when this wrapper is
		/// disposed or finalized, so the caller must not dispose it separately.
		/// </summary>
		public ZipCrc(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// Clearing the flag before freeing makes a second call (explicit dispose followed by
			// the finalizer) a no-op, so the native object is never disposed twice.
			if (!m_needDisposal) { return; }
			m_needDisposal = false;
			IntPtr tempObj = m_pObj;
			// The field is zeroed before the native dispose so later calls through this wrapper
			// pass a null handle rather than a dangling one.
			m_pObj = IntPtr.Zero;
			CkZipCrcU_DisposeW(tempObj);
		}

		/// <summary>
		/// Provides access to the unmanaged .Net peer implementation
		/// </summary>
		public System.IntPtr getImpl()
		{
			return m_pObj;
		}

		// Destructor
		~ZipCrc()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Sets the abort check method.
		/// </summary>
		public void setAbortCheckCb(ZipCrc.AbortCheck callbackObj)
		{
			// The delegate is handed to native code, which keeps only a function pointer; the field
			// keeps the delegate referenced for as long as callbacks may fire.
			m_abortCheckCb = callbackObj;
			CkZipCrcU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the percent-done callback method.
		/// </summary>
		public void setPercentDoneCb(ZipCrc.PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkZipCrcU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the progress-info callback method.
		/// </summary>
		public void setProgressInfoCb(ZipCrc.ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkZipCrcU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the task-completed callback method.
		/// </summary>
		public void setTaskIdCompletedCb(ZipCrc.TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkZipCrcU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the text-data callback method.
		/// </summary>
		public void setTextDataCb(ZipCrc.TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkZipCrcU_setFnTextDataW(m_pObj, callbackObj);
		}

		public bool LastMethodSuccess {
			// The native side reports success as an int, and any non-zero value is treated as
			// true.
			get { return (CkZipCrcU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkZipCrcU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		

		/// <summary>
		/// Begin a multipart CRC32 calculation. Call MoreData for
		/// each subsequent block of data, and finally call EndStream to return the final CRC.
		/// </summary>
		public void BeginStream()
		{
			// Resets the running state, so a stream already in progress is discarded; MoreData and
			// EndStream are only meaningful after this call.
			CkZipCrcU_BeginStreamW(m_pObj);
		}


		/// <summary>
		/// Calculates CRC32 for the data
		/// </summary>
		/// <param name="data"> The data</param>
		/// <returns>Returns the CRC</returns>
		public uint CalculateCrc(byte[] data)
		{
			IntPtr dataBytes = newCkByteData();
			// ckFromBytes may return a pinned or copied buffer; when it returns non-zero, that
			// memory must be freed with FreeHGlobal only after the native call, or the native side
			// would read freed memory.
			IntPtr pin1 = ckFromBytes(data,dataBytes);
			uint retVal = CkZipCrcU_CalculateCrcW(m_pObj, dataBytes);
			if ( pin1 != IntPtr.Zero ) { Marshal.FreeHGlobal(pin1); }
			// The byte-data wrapper is created per call and must be disposed on every path; it is
			// not reused between calls.
			disposeCkByteData(dataBytes);
			return retVal;
		}

		/// <summary>
		/// End a multipart CRC32 calculation. Call BeginStream to start the calculation,
		/// call MoreData for each subsequent block of data, and finally call EndStream to
		/// return the final CRC.
		/// </summary>
		/// <returns>Returns the CRC</returns>
		public uint EndStream()
		{
			
			// The returned value is the CRC over all blocks passed to MoreData since the last
			// BeginStream.
			uint retVal = CkZipCrcU_EndStreamW(m_pObj);
			return retVal;

		}


		/// <summary>
		/// Calculates CRC32 from the contents of the specified file.
		/// </summary>
		/// <param name="path"> The path</param>
		/// <returns>Returns the CRC</returns>
		public uint FileCrc(string path)
		{
			
			// The native layer opens and reads the file; the path is marshalled as UTF-16 because
			// of CharSet.Unicode.
			uint retVal = CkZipCrcU_FileCrcW(m_pObj, path);
			return retVal;

		}


		/// <summary>
		/// Calculates CRC32 for the contents of the specified file asynchronously.
		/// </summary>
		/// <param name="path"> The path</param>
		/// <returns>Returns an asynchronous Task that must have Task.Run called on it to begin execution, and can have ContinueWith called</returns>
		public Task FileCrcAsync(string path)
		{
			
			IntPtr retValIntPtr = CkZipCrcU_FileCrcAsyncW(m_pObj, path);
			Task retVal;
			// A zero handle means the task could not be created, and null is returned instead of a
			// Task; callers must check before calling Run.
			if (retValIntPtr == IntPtr.Zero) { return null; } else { retVal = new Task(retValIntPtr); }

			return retVal;
		}


		/// <summary>
		/// Continues a multipart CRC32 calculation that was begun with a call to BeginStream.
		/// </summary>
		/// <param name="data"> The data</param>
		public void MoreData(byte[] data)
		{
			IntPtr dataBytes = newCkByteData();
			IntPtr pin1 = ckFromBytes(data,dataBytes);
			CkZipCrcU_MoreDataW(m_pObj, dataBytes);
			// Same ownership rule as in CalculateCrc: the pinned copy lives only for the duration
			// of the native call.
			if ( pin1 != IntPtr.Zero ) { Marshal.FreeHGlobal(pin1); }
			disposeCkByteData(dataBytes);

		}


		/// <summary>
		/// Converts a CRC32 integer value to an 8-digit hexidecimal string.
		/// </summary>
		/// <param name="crc"> The crc</param>
		/// <returns>Returns the hexidecimal string</returns>
		public string ToHex(int crc)
		{
			
			// The parameter is int while the CRC methods return uint; values above int.MaxValue
			// must be cast unchecked, so 0xFFFFFFFF is passed as -1.
			IntPtr retStr = CkZipCrcU_toHexW(m_pObj, crc);
			// ckFromUni converts the native UTF-16 result into a managed string.
			return ckFromUni(retStr);
		}


		#region Delegates

	// This is a delegate type that can be used for the AbortCheck callback
	public delegate 		void AbortCheck(
		[MarshalAs(UnmanagedType.Bool)] out bool abort
		);


	// This is a delegate type that can be used for the PercentDone callback
	public delegate 		void PercentDone(
		[MarshalAs(UnmanagedType.I4)] int pctDone, // pctDone is 0 to 100 inclusive
		[MarshalAs(UnmanagedType.Bool)] out bool abort
		);


	// This is a delegate type that can be used for the ProgressInfo callback
	public delegate 		void ProgressInfo(
		[MarshalAs(UnmanagedType.LPWStr)] String name,
		[MarshalAs(UnmanagedType.LPWStr)] String value
		);


	// This is a delegate type that can be used for the TaskIdCompleted callback
	public delegate 		void TaskIdCompleted(
		int taskId
		);


	// This is a delegate type that can be used for the TextData callback
	public delegate 		void TextData(
		[MarshalAs(UnmanagedType.LPWStr)] String data
		);


		#endregion


	}
}
