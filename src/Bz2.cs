/*
 * Exposes a native compression and decompression engine as a managed class. Each public member
 * forwards to an imported function of one native library and passes the handle held in m_pObj.
 * Native int results become bools by testing for nonzero, and native string results pass through
 * ckFromUni. Byte arrays are staged in temporary native byte-data buffers, which each method
 * creates, fills and disposes around its single native call. Async variants return a Chilkat.Task
 * that wraps the native task handle, or null when that handle is zero.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// disposeUnmanaged overrides a member of CkObject. The unqualified helpers used below, such as
	/// ckFromUni, ckToBytes, ckFromBytes, newCkByteData and disposeCkByteData, are not declared in
	/// this class.
	/// </summary>
	public class Bz2 : CkObject
	{
		/// <summary>
		/// Every native call passes this handle first. It is zero before a constructor assigns it
		/// and zero again after disposeUnmanaged, and from then on every member still forwards that
		/// zero handle to the library.
		/// </summary>
		private IntPtr m_pObj = IntPtr.Zero;

		/// <summary>
		/// Every import names the same library. Int results stand for booleans, and IntPtr results
		/// carry strings or task handles. String parameters are marshaled as LPWStr, so the native
		/// side receives UTF-16 pointers that are valid only for the duration of the call.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_Create2W(int bCallbackOwned);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_DisposeW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_getAbortCurrentW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_putAbortCurrentW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_debugLogFilePathW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_getHeartbeatMsW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_putHeartbeatMsW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_lastErrorTextW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_lastErrorXmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_versionW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_CompressFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_CompressFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_CompressFileToMemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_CompressFileToMemAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_CompressMemoryW(IntPtr objHandle, IntPtr inData, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_CompressMemoryAsyncW(IntPtr objHandle, IntPtr inData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_CompressMemToFileW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_CompressMemToFileAsyncW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_UncompressFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_UncompressFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_UncompressFileToMemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_UncompressFileToMemAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string inFilename);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_UncompressMemoryW(IntPtr objHandle, IntPtr inData, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_UncompressMemoryAsyncW(IntPtr objHandle, IntPtr inData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_UncompressMemToFileW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBz2U_UncompressMemToFileAsyncW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]string toPath);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkBz2U_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string regCode);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_setFnAbortCheckW(IntPtr objHandle, AbortCheck delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_setFnPercentDoneW(IntPtr objHandle, PercentDone delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_setFnProgressInfoW(IntPtr objHandle, ProgressInfo delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBz2U_setFnTextDataW(IntPtr objHandle, TextData delegateFn);

		/// <summary>
		/// Both constructors set this flag and the first disposeUnmanaged call clears it, so the
		/// native object is released at most once.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// These five fields hold the registered delegates. Nothing reads them; their only role is
		/// to stay referenced from this instance.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		//  Default constructor
		public Bz2()
		{
			// Creates a fresh native object, passing 1 as the bCallbackOwned argument, and marks
			// it for release on disposal.
			m_pObj = CkBz2U_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and takes ownership of it. Because m_needDisposal is
		/// set, this wrapper's disposal releases the handle, so no other holder should release it
		/// as well.
		/// </summary>
		public Bz2(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged() 
		{
			// The flag is cleared and the field zeroed before the native release. A repeat call,
			// such as the finalizer running after an explicit dispose, therefore finds the flag
			// false and does nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkBz2U_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Handles instances that were never disposed explicitly, going through the same guarded
		/// release.
		/// </summary>
		~Bz2()
		{
			disposeUnmanaged();
		}


		/// <summary>
		/// Returns the raw handle without transferring ownership. A handle obtained here refers to
		/// a released object once this wrapper is disposed, and reading it after disposal gives
		/// zero.
		/// </summary>
		public IntPtr getImpl() 
		{
			return m_pObj;
		}

		/// <summary>
		/// The native side may call these delegates during any operation. Only the function pointer
		/// is handed over, so each setter keeps the delegate object alive for as long as it is
		/// registered.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);
		public void setAbortCheckCb(AbortCheck callbackObj) 
		{
			// Each setter replaces the callback held by the native object and keeps the delegate
			// reachable from managed code.
			m_abortCheckCb = callbackObj;
			CkBz2U_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Like AbortCheck, this delegate returns its bool through the out abort parameter,
		/// marshaled as a 4-byte Win32 BOOL. pctDone arrives as a 32-bit int.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);
		public void setPercentDoneCb(PercentDone callbackObj) 
		{
			m_percentDoneCb = callbackObj;
			CkBz2U_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Both strings are marshaled from UTF-16 pointers into managed strings on each invocation.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		public void setProgressInfoCb(ProgressInfo callbackObj) 
		{
			m_progressInfoCb = callbackObj;
			CkBz2U_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// The task id arrives as a plain 32-bit int with no marshaling attribute.
		/// </summary>
		public delegate void TaskIdCompleted(Int32 taskId);
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) 
		{
			m_taskIdCompletedCb = callbackObj;
			CkBz2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);
		public void setTextDataCb(TextData callbackObj) 
		{
			m_textDataCb = callbackObj;
			CkBz2U_setFnTextDataW(m_pObj, callbackObj);
		}

		// property AbortCurrent
		public bool AbortCurrent {
			// Any nonzero value from the native getter reads as true, so a raw 2 still yields
			// true. The setter always sends exactly 1 or 0.
			get { return (0 != CkBz2U_getAbortCurrentW(m_pObj)); }
			set { CkBz2U_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}

		// property DebugLogFilePath
		public string DebugLogFilePath {
			// The getter converts the returned native pointer to a managed string with ckFromUni.
			// The setter passes value to the native object as a UTF-16 pointer.
			get { return ckFromUni(CkBz2U_debugLogFilePathW(m_pObj)); }
			set { CkBz2U_putDebugLogFilePathW(m_pObj, value); }
		}

		// property HeartbeatMs
		public int HeartbeatMs {
			// The value passes through unchanged in both directions. No range check exists on the
			// managed side, so negative or zero values reach the native object as given.
			get { return CkBz2U_getHeartbeatMsW(m_pObj); }
			set { CkBz2U_putHeartbeatMsW(m_pObj, value); }
		}

		// property LastErrorHtml
		public string LastErrorHtml {
			// LastErrorHtml, LastErrorText and LastErrorXml have no setters, and each one fetches
			// the current native text on every read.
			get { return ckFromUni(CkBz2U_lastErrorHtmlW(m_pObj)); }
		}

		// property LastErrorText
		public string LastErrorText {
			get { return ckFromUni(CkBz2U_lastErrorTextW(m_pObj)); }
		}

		// property LastErrorXml
		public string LastErrorXml {
			get { return ckFromUni(CkBz2U_lastErrorXmlW(m_pObj)); }
		}

		// property LastMethodSuccess
		public bool LastMethodSuccess {
			// Unlike the error-text properties, this flag can be written as well as read, using
			// the same 1-or-0 encoding as AbortCurrent.
			get { return (0 != CkBz2U_getLastMethodSuccessW(m_pObj)); }
			set { CkBz2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		// property VerboseLogging
		public bool VerboseLogging {
			get { return (0 != CkBz2U_getVerboseLoggingW(m_pObj)); }
			set { CkBz2U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		// property Version
		public string Version {
			get { return ckFromUni(CkBz2U_versionW(m_pObj)); }
		}
		// method CompressFile
		public bool CompressFile(string inFilename, string toPath)
		{
			// Every bool-returning method follows the same pattern: the native int is compared
			// with zero, so any nonzero result means true.
			int retVal = CkBz2U_CompressFileW(m_pObj, inFilename, toPath);
			return (retVal != 0);
		}

		// method CompressFileAsync
		public Chilkat.Task CompressFileAsync(string inFilename, string toPath)
		{
			// A zero native handle becomes null rather than a Task, so callers must check for
			// null. Each nonzero handle is wrapped in a new Chilkat.Task on every call.
			IntPtr retObj = CkBz2U_CompressFileAsyncW(m_pObj, inFilename, toPath);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method CompressFileToMem
		public byte[] CompressFileToMem(string inFilename)
		{
			// The output buffer is created before the call and disposed only after ckToBytes has
			// produced bArr, so the array is read while the buffer is still live.
			IntPtr outData = newCkByteData();
			// The native int result is discarded, and the returned array comes only from what
			// ckToBytes reads out of outData.
			CkBz2U_CompressFileToMemW(m_pObj, inFilename, outData);
			byte[] bArr = ckToBytes(outData);
			disposeCkByteData(outData);
			return bArr;
		}

		// method CompressFileToMemAsync
		public Chilkat.Task CompressFileToMemAsync(string inFilename)
		{
			IntPtr retObj = CkBz2U_CompressFileToMemAsyncW(m_pObj, inFilename);
			// Takes only the input path, with no output buffer; a zero task handle yields null.
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method CompressMemory
		public byte[] CompressMemory(byte[] inData)
		{
			// Two native buffers exist during the call: outData receives the result, and
			// ckFromBytes fills inData_bd from inData.
			IntPtr outData = newCkByteData();
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			CkBz2U_CompressMemoryW(m_pObj, inData_bd, outData);
			// Input resources are freed in reverse order of setup. The pointer that ckFromBytes
			// returned, when not zero, is freed with Marshal.FreeHGlobal, and then the byte-data
			// buffer that referenced it is disposed.
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			// The output is read only after the input buffers have been released, and outData is
			// disposed last.
			byte[] bArr = ckToBytes(outData);
			disposeCkByteData(outData);
			return bArr;
		}

		// method CompressMemoryAsync
		public Chilkat.Task CompressMemoryAsync(byte[] inData)
		{
			IntPtr inData_bd = newCkByteData();
			// Input staging and cleanup follow CompressMemory, but this method creates no output
			// buffer.
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			IntPtr retObj = CkBz2U_CompressMemoryAsyncW(m_pObj, inData_bd);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method CompressMemToFile
		public bool CompressMemToFile(byte[] inData, string toPath)
		{
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			// Staging and cleanup match CompressMemory, with a file path in place of an output
			// buffer. The int result is converted to a bool only after cleanup.
			int retVal = CkBz2U_CompressMemToFileW(m_pObj, inData_bd, toPath);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			return (retVal != 0);
		}

		// method CompressMemToFileAsync
		public Chilkat.Task CompressMemToFileAsync(byte[] inData, string toPath)
		{
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			// Combines the input staging of CompressMemToFile with the null-or-Task return of the
			// other async methods.
			IntPtr retObj = CkBz2U_CompressMemToFileAsyncW(m_pObj, inData_bd, toPath);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method SaveLastError
		public bool SaveLastError(string path)
		{
			// The path goes to the native object as a UTF-16 pointer, and a nonzero result means
			// true.
			int retVal = CkBz2U_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}

		// method UncompressFile
		public bool UncompressFile(string inFilename, string toPath)
		{
			int retVal = CkBz2U_UncompressFileW(m_pObj, inFilename, toPath);
			return (retVal != 0);
		}

		// method UncompressFileAsync
		public Chilkat.Task UncompressFileAsync(string inFilename, string toPath)
		{
			IntPtr retObj = CkBz2U_UncompressFileAsyncW(m_pObj, inFilename, toPath);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method UncompressFileToMem
		public byte[] UncompressFileToMem(string inFilename)
		{
			IntPtr outData = newCkByteData();
			// As in CompressFileToMem, the native result is ignored and the bytes come from
			// outData.
			CkBz2U_UncompressFileToMemW(m_pObj, inFilename, outData);
			byte[] bArr = ckToBytes(outData);
			disposeCkByteData(outData);
			return bArr;
		}

		// method UncompressFileToMemAsync
		public Chilkat.Task UncompressFileToMemAsync(string inFilename)
		{
			// Differs from CompressFileToMemAsync only in the native function it calls.
			IntPtr retObj = CkBz2U_UncompressFileToMemAsyncW(m_pObj, inFilename);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method UncompressMemory
		public byte[] UncompressMemory(byte[] inData)
		{
			IntPtr outData = newCkByteData();
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			// Follows CompressMemory step for step with the uncompress function, and the int
			// result is discarded here too.
			CkBz2U_UncompressMemoryW(m_pObj, inData_bd, outData);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			byte[] bArr = ckToBytes(outData);
			disposeCkByteData(outData);
			return bArr;
		}

		// method UncompressMemoryAsync
		public Chilkat.Task UncompressMemoryAsync(byte[] inData)
		{
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			// Uses the same input staging as UncompressMemory but has no output buffer; a zero
			// handle yields null.
			IntPtr retObj = CkBz2U_UncompressMemoryAsyncW(m_pObj, inData_bd);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method UncompressMemToFile
		public bool UncompressMemToFile(byte[] inData, string toPath)
		{
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			// Follows the same staging, cleanup and zero test as CompressMemToFile.
			int retVal = CkBz2U_UncompressMemToFileW(m_pObj, inData_bd, toPath);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			return (retVal != 0);
		}

		// method UncompressMemToFileAsync
		public Chilkat.Task UncompressMemToFileAsync(byte[] inData, string toPath)
		{
			IntPtr inData_bd = newCkByteData();
			IntPtr inData_arr = ckFromBytes(inData, inData_bd);
			// Mirrors CompressMemToFileAsync with the uncompress function.
			IntPtr retObj = CkBz2U_UncompressMemToFileAsyncW(m_pObj, inData_bd, toPath);
			if (inData_arr != IntPtr.Zero) { Marshal.FreeHGlobal(inData_arr); }
			disposeCkByteData(inData_bd);
			return (retObj == IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		// method UnlockComponent
		public bool UnlockComponent(string regCode)
		{
			// regCode is passed as a UTF-16 pointer, and a nonzero native result becomes true.
			int retVal = CkBz2U_UnlockComponentW(m_pObj, regCode);
			return (retVal != 0);
		}
	}
}
