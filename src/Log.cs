/*
 * Wraps a native log object in a managed class. Each property and method forwards to a matching
 * P/Invoke entry point, and the stored handle is always the first argument. Strings go to native
 * code as UTF-16 through CharSet.Unicode and LPWStr marshalling, and string results come back as
 * pointers that ckFromUni turns into managed strings. Native ints stand in for booleans in both
 * directions, with zero meaning false. A constructor creates or adopts the handle, and
 * disposeUnmanaged releases it once; the finalizer also calls disposeUnmanaged.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

    public class Log : CkObject  {

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkLogU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkLogU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkLogU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkLogU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkLogU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkLogU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkLogU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkLogU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_ClearW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string initialTag);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_EnterContextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LeaveContextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string message);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogDataBase64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, IntPtr data);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogDataHexW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, IntPtr data);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogDataMaxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string message, int maxNumChars);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogDateTimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int gmt);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string message);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogInfoW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string message);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogIntW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int value);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogInt64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, long value);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkLogU_LogTimestampW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkLogU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

    	/// <summary>
    	/// Native handle passed to every entry point below; it is set to IntPtr.Zero once disposal
    	/// runs.
    	/// </summary>
    	IntPtr m_pObj;
    	/// <summary>
    	/// Both constructors set this flag, so the wrapper always owns the handle it holds; the
    	/// first disposal clears it so the native dispose runs at most once.
    	/// </summary>
    	private bool m_needDisposal = false;

		public Log()
		{
			m_pObj = CkLogU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and takes ownership of it: because m_needDisposal is
		/// set, disposing this wrapper disposes p, so no other owner should release the same
		/// handle.
		/// </summary>
		public Log(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native call, so a second call
			// finds the flag false and does nothing. The finalizer running after an earlier
			// disposal is one such second call.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr ptr = m_pObj;
			    m_pObj = System.IntPtr.Zero;
				CkLogU_DisposeW(ptr);
			}
		}

		~Log()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle for passing to other native calls; this wrapper still owns it,
		/// and it reads IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		public string DebugLogFilePath {
			get {  return ckFromUni(CkLogU_debugLogFilePathW(m_pObj)); }
			set { CkLogU_putDebugLogFilePathW(m_pObj,value); }
			}

		public string LastErrorHtml {
			get { return ckFromUni(CkLogU_lastErrorHtmlW(m_pObj)); }
			}

		public string LastErrorText {
			get { return ckFromUni(CkLogU_lastErrorTextW(m_pObj)); }
			}

		public string LastErrorXml {
			get { return ckFromUni(CkLogU_lastErrorXmlW(m_pObj)); }
			}

		public bool LastMethodSuccess {
			// Any non-zero value from the native getter reads as true, for example 2 gives true;
			// the setter writes only 1 or 0.
			get { int retval = CkLogU_getLastMethodSuccessW(m_pObj); if (retval == 0) { return false; } else { return true; } }
			set { CkLogU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

		public bool VerboseLogging {
			get { int retval = CkLogU_getVerboseLoggingW(m_pObj); if (retval == 0) { return false; } else { return true; } }
			set { CkLogU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
			}

		public string Version {
			get { return ckFromUni(CkLogU_versionW(m_pObj)); }
			}

		public void Clear(string initialTag)
		{
			
			CkLogU_ClearW(m_pObj,initialTag);
		}

		public void EnterContext(string tag)
		{
			
			CkLogU_EnterContextW(m_pObj,tag);
		}

		public void LeaveContext()
		{
			
			CkLogU_LeaveContextW(m_pObj);
		}

		public void LogData(string tag, string message)
		{
			
			CkLogU_LogDataW(m_pObj,tag,message);
		}

		public void LogDataBase64(string tag, byte[] data)
		{
			
			// The bytes are first copied into a temporary native byte-data container. ckFromBytes
			// may also return an unmanaged buffer that has to be freed with FreeHGlobal; a zero
			// return means there is nothing to free. That buffer is freed only after the native
			// call has used the data, and the container is released last.
			IntPtr local_data = newCkByteData();
			IntPtr neededFree_data = ckFromBytes(data,local_data);
			CkLogU_LogDataBase64W(m_pObj,tag,local_data);
			if (neededFree_data != IntPtr.Zero) { Marshal.FreeHGlobal(neededFree_data); }
			disposeCkByteData(local_data);
		}

		public void LogDataHex(string tag, byte[] data)
		{
			
			// Follows the same marshalling sequence as LogDataBase64: fill a temporary container,
			// make the call, free any returned buffer, then release the container.
			IntPtr local_data = newCkByteData();
			IntPtr neededFree_data = ckFromBytes(data,local_data);
			CkLogU_LogDataHexW(m_pObj,tag,local_data);
			if (neededFree_data != IntPtr.Zero) { Marshal.FreeHGlobal(neededFree_data); }
			disposeCkByteData(local_data);
		}

		public void LogDataMax(string tag, string message, int maxNumChars)
		{
			
			// maxNumChars is passed through unchanged, with no range check on the managed side.
			CkLogU_LogDataMaxW(m_pObj,tag,message,maxNumChars);
		}

		public void LogDateTime(string tag, bool gmt)
		{
			
			// The bool crosses as an int, 1 for true and 0 for false.
			CkLogU_LogDateTimeW(m_pObj,tag,gmt ? 1 : 0);
		}

		public void LogError(string message)
		{
			
			CkLogU_LogErrorW(m_pObj,message);
		}

		public void LogInfo(string message)
		{
			
			CkLogU_LogInfoW(m_pObj,message);
		}

		public void LogInt(string tag, int value)
		{
			
			CkLogU_LogIntW(m_pObj,tag,value);
		}

		public void LogInt64(string tag, long value)
		{
			
			CkLogU_LogInt64W(m_pObj,tag,value);
		}

		public void LogTimestamp(string tag)
		{
			
			CkLogU_LogTimestampW(m_pObj,tag);
		}

		public bool SaveLastError(string path)
		{
			
			int retval = CkLogU_SaveLastErrorW(m_pObj,path);
			// A non-zero result from the native save is reported as true, and zero as false.
			return (retval == 0) ? false : true;
		}
	}
}
