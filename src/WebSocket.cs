/*
 * Exposes a native WebSocket object to .NET by forwarding every property and method through
 * P/Invoke to exports of one native library. The managed class keeps no protocol state of its own.
 * Each member passes the handle in m_pObj to a matching export and converts the result: a nonzero
 * int becomes true, and a returned string pointer goes through ckFromUni. Each Async method wraps
 * a returned task handle in a Chilkat.Task, or returns null when that handle is zero. The handle
 * is released once, by disposeUnmanaged, which the finalizer also calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {

	public class WebSocket : CkObject {

		/// <summary>
		/// Handle to the native object; every export call passes it. disposeUnmanaged sets it to
		/// IntPtr.Zero, so any member called after disposal passes a zero handle to native code.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Guards the native dispose so it runs at most once. Both constructors set it to true, so
		/// a wrapper built around an existing handle also frees that handle.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// Each of these five fields holds the latest delegate given to its setter. A later call to
		/// the same setter replaces the reference.
		/// </summary>
		private WebSocket.AbortCheck m_abortCheckCb;
		private WebSocket.PercentDone m_percentDoneCb;
		private WebSocket.ProgressInfo m_progressInfoCb;
		private WebSocket.TaskIdCompleted m_taskIdCompletedCb;
		private WebSocket.TextData m_textDataCb;

		/// <summary>
		/// Creates a new native object, passing 1 for bCallbackOwned, and marks it for disposal by
		/// this wrapper.
		/// </summary>
		public WebSocket()
		{
			m_pObj = CkWebSocketU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Takes ownership of a handle created elsewhere: it is disposed with this wrapper, so the
		/// same handle must not also be disposed through another wrapper.
		/// </summary>
		public WebSocket(IntPtr pObj) {
			m_pObj = pObj;
			m_needDisposal = true;
		}

		/// <summary>
		/// The flag is cleared and the field zeroed before the native dispose runs, using a local
		/// copy of the handle. A second call, such as the finalizer after an explicit dispose,
		/// therefore finds the flag false and skips the native call.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr h = m_pObj;
				m_pObj = IntPtr.Zero;
				CkWebSocketU_DisposeW(h);
			}
		}

		/// <summary>
		/// Because of the flag check in disposeUnmanaged, finalizing an already disposed wrapper
		/// does nothing.
		/// </summary>
		~WebSocket()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle, or IntPtr.Zero after disposal. The BinData, StringBuilder and
		/// Rest arguments in this class are passed to native code the same way, through their own
		/// getImpl.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Every import names the same library and uses CharSet.Unicode, so string parameters are
		/// marshaled as UTF-16.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_Create2W(int bCallbackOwned);


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_DisposeW(IntPtr handle);


		/// <summary>
		/// Boolean settings cross the boundary as int. The matching C# properties map true and
		/// false to 1 and 0 and treat any nonzero return as true.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getCloseAutoRespondW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putCloseAutoRespondW(IntPtr pObj, int newVal);
		


		/// <summary>
		/// String getters are declared as returning IntPtr rather than string, so the marshaler
		/// does not take ownership of or free the native buffer. The property converts the pointer
		/// with ckFromUni.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_closeReasonW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getCloseReceivedW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getCloseStatusCodeW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_debugLogFilePathW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getFinalFrameW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getFrameDataLenW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_frameOpcodeW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getFrameOpcodeIntW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getIdleTimeoutMsW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getIsConnectedW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_lastErrorHtmlW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_lastErrorTextW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_lastErrorXmlW(IntPtr pObj);
		



		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getLastMethodSuccessW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getNeedSendPongW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getPingAutoRespondW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putPingAutoRespondW(IntPtr pObj, int newVal);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getPongAutoConsumeW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putPongAutoConsumeW(IntPtr pObj, int newVal);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getPongConsumedW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getReadFrameFailReasonW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_getVerboseLoggingW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_putVerboseLoggingW(IntPtr pObj, int newVal);



		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_versionW(IntPtr pObj);
		


		/// <summary>
		/// Each synchronous method export returns an int status that the wrapper turns into a bool.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_AddClientHeadersW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_CloseConnectionW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_getFrameDataW(IntPtr pObj);
		


		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_GetFrameDataBdW(IntPtr pObj, IntPtr binData);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_GetFrameDataSbW(IntPtr pObj, IntPtr sb);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_PollDataAvailableW(IntPtr pObj);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_ReadFrameW(IntPtr pObj);

		

		/// <summary>
		/// Async exports return a native task handle. A zero handle means no task was returned, and
		/// the wrapper maps it to null.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_ReadFrameAsyncW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SaveLastErrorW(IntPtr pObj, string path);
		

		/// <summary>
		/// includeStatus crosses as an int, while statusCode and reason are always passed, whatever
		/// includeStatus is.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SendCloseW(IntPtr pObj, int includeStatus, int statusCode, string reason);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_SendCloseAsyncW(IntPtr pObj, int includeStatus, int statusCode, string reason);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SendFrameW(IntPtr pObj, string stringToSend, int finalFrame);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_SendFrameAsyncW(IntPtr pObj, string stringToSend, int finalFrame);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SendFrameBdW(IntPtr pObj, IntPtr bdToSend, int finalFrame);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_SendFrameBdAsyncW(IntPtr pObj, IntPtr bdToSend, int finalFrame);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SendFrameSbW(IntPtr pObj, IntPtr sbToSend, int finalFrame);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_SendFrameSbAsyncW(IntPtr pObj, IntPtr sbToSend, int finalFrame);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SendPingW(IntPtr pObj, string pingData);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_SendPingAsyncW(IntPtr pObj, string pingData);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_SendPongW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkWebSocketU_SendPongAsyncW(IntPtr pObj);
		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_UseConnectionW(IntPtr pObj, IntPtr connection);

		

		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkWebSocketU_ValidateServerHandshakeW(IntPtr pObj);




		/// <summary>
		/// Each delegate passed to these setters is handed to native code as a function pointer;
		/// the marshaler does not keep the delegate alive, so the setters hold a reference to it.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_setFnAbortCheckW(IntPtr pObj, WebSocket.AbortCheck delegateFn);
		/// <summary>
		/// These setters share the signature of setFnAbortCheckW. Each passes a delegate that the
		/// marshaler turns into a native function pointer.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_setFnPercentDoneW(IntPtr pObj, WebSocket.PercentDone delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_setFnProgressInfoW(IntPtr pObj, WebSocket.ProgressInfo delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_setFnTaskIdCompletedW(IntPtr pObj, WebSocket.TaskIdCompleted delegateFn);
		[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkWebSocketU_setFnTextDataW(IntPtr pObj, WebSocket.TextData delegateFn);

		/// <summary>
		/// The out bool uses UnmanagedType.Bool, a 4-byte value, so the native side reads the abort
		/// flag as a 32-bit int.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);


		// PercentDone : Provides a way for the caller to be notified as to the approximate percent completion for asynchronous method calls.
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);


		// ProgressInfo : This callback provides various bits of information pertaining to the asynchronous task.
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);


		/// <summary>
		/// Receives the task id as a plain int; no marshaling attribute is needed for it.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);


		/// <summary>
		/// Receives one UTF-16 string from native code per call.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);


		/// <summary>
		/// Registers the delegate and keeps it referenced while callbacks may fire.
		/// </summary>
		public void setAbortCheckCb( WebSocket.AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkWebSocketU_setFnAbortCheckW(m_pObj,callbackObj);
			return;
		}

		/// <summary>
		/// As in setAbortCheckCb, the field is written before the native registration. This way the
		/// delegate is already referenced by the object when native code first gets its pointer.
		/// </summary>
		public void setPercentDoneCb( WebSocket.PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkWebSocketU_setFnPercentDoneW(m_pObj,callbackObj);
			return;
		}

		/// <summary>
		/// Replacing a callback drops this class's reference to the previous delegate once the new
		/// one is stored.
		/// </summary>
		public void setProgressInfoCb( WebSocket.ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkWebSocketU_setFnProgressInfoW(m_pObj,callbackObj);
			return;
		}

		public void setTaskIdCompletedCb( WebSocket.TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkWebSocketU_setFnTaskIdCompletedW(m_pObj,callbackObj);
			return;
		}

		public void setTextDataCb( WebSocket.TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkWebSocketU_setFnTextDataW(m_pObj,callbackObj);
			return;
		}

		/// <summary>
		/// Read and written straight through to native state. Setting true sends 1 and false sends
		/// 0, and any nonzero value reads back as true.
		/// </summary>
		public bool CloseAutoRespond {
			get {
				int retval = CkWebSocketU_getCloseAutoRespondW(m_pObj);
				return (retval != 0);
			}

			set {
				CkWebSocketU_putCloseAutoRespondW(m_pObj,value?1:0);
			}
		}



		/// <summary>
		/// Read-only. The text comes from the native object's state and is converted from its
		/// returned pointer on every read.
		/// </summary>
		public string CloseReason {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_closeReasonW(m_pObj);
				return ckFromUni(p_retval);
			}
		}



		public bool CloseReceived {
			get {
				int retval = CkWebSocketU_getCloseReceivedW(m_pObj);
				return (retval != 0);
			}
		}



		/// <summary>
		/// Returned unchanged from native code, with no range check or mapping on the managed side.
		/// </summary>
		public int CloseStatusCode {
			get {
				int retval = CkWebSocketU_getCloseStatusCodeW(m_pObj);
				return retval;
			}
		}


		/// <summary>
		/// The setter passes the string directly, as UTF-16. A null value is marshaled as a null
		/// pointer.
		/// </summary>
		public string DebugLogFilePath {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_debugLogFilePathW(m_pObj);
				return ckFromUni(p_retval);
			}

			set {
				CkWebSocketU_putDebugLogFilePathW(m_pObj, value);
			}
		}


		/// <summary>
		/// Read-only flag taken from native state, and converted on each read from int to bool with
		/// nonzero meaning true.
		/// </summary>
		public bool FinalFrame {
			get {
				int retval = CkWebSocketU_getFinalFrameW(m_pObj);
				return (retval != 0);
			}
		}



		/// <summary>
		/// An int length reported by native code. This wrapper does not compare it with the data
		/// that GetFrameData returns.
		/// </summary>
		public int FrameDataLen {
			get {
				int retval = CkWebSocketU_getFrameDataLenW(m_pObj);
				return retval;
			}
		}



		/// <summary>
		/// The opcode as a string, while FrameOpcodeInt reads it as an int; both are read straight
		/// from native state.
		/// </summary>
		public string FrameOpcode {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_frameOpcodeW(m_pObj);
				return ckFromUni(p_retval);
			}
		}



		public int FrameOpcodeInt {
			get {
				int retval = CkWebSocketU_getFrameOpcodeIntW(m_pObj);
				return retval;
			}
		}



		/// <summary>
		/// Stored in native state in milliseconds, as the name shows. The setter forwards any int,
		/// including zero or negative values, without checking.
		/// </summary>
		public int IdleTimeoutMs {
			get {
				int retval = CkWebSocketU_getIdleTimeoutMsW(m_pObj);
				return retval;
			}

			set {
				CkWebSocketU_putIdleTimeoutMsW(m_pObj,value);
			}
		}



		/// <summary>
		/// Re-read from native code on every access, so the value can change between two reads.
		/// </summary>
		public bool IsConnected {
			get {
				int retval = CkWebSocketU_getIsConnectedW(m_pObj);
				return (retval != 0);
			}
		}



		public string LastErrorHtml {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_lastErrorHtmlW(m_pObj);
				return ckFromUni(p_retval);
			}
		}



		/// <summary>
		/// The three LastError properties read native state that each call may update, so they are
		/// read right after the call whose failure is being looked at.
		/// </summary>
		public string LastErrorText {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_lastErrorTextW(m_pObj);
				return ckFromUni(p_retval);
			}
		}



		public string LastErrorXml {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_lastErrorXmlW(m_pObj);
				return ckFromUni(p_retval);
			}
		}



		/// <summary>
		/// Settable as well as readable. A value written here is passed to native code as 1 or 0.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				int retval = CkWebSocketU_getLastMethodSuccessW(m_pObj);
				return (retval != 0);
			}

			set {
				CkWebSocketU_putLastMethodSuccessW(m_pObj,value?1:0);
			}
		}



		/// <summary>
		/// Read-only here; SendPong and SendPongAsync are the members that send the pong.
		/// </summary>
		public bool NeedSendPong {
			get {
				int retval = CkWebSocketU_getNeedSendPongW(m_pObj);
				return (retval != 0);
			}
		}



		public bool PingAutoRespond {
			get {
				int retval = CkWebSocketU_getPingAutoRespondW(m_pObj);
				return (retval != 0);
			}

			set {
				CkWebSocketU_putPingAutoRespondW(m_pObj,value?1:0);
			}
		}



		/// <summary>
		/// Uses the same int-to-bool mapping as the other boolean settings.
		/// </summary>
		public bool PongAutoConsume {
			get {
				int retval = CkWebSocketU_getPongAutoConsumeW(m_pObj);
				return (retval != 0);
			}

			set {
				CkWebSocketU_putPongAutoConsumeW(m_pObj,value?1:0);
			}
		}



		public bool PongConsumed {
			get {
				int retval = CkWebSocketU_getPongConsumedW(m_pObj);
				return (retval != 0);
			}
		}



		/// <summary>
		/// Returned as a raw int code; the wrapper gives it no meaning of its own.
		/// </summary>
		public int ReadFrameFailReason {
			get {
				int retval = CkWebSocketU_getReadFrameFailReasonW(m_pObj);
				return retval;
			}
		}


		/// <summary>
		/// Like the other settings, it is forwarded to native state at once, with no copy kept in
		/// managed code.
		/// </summary>
		public bool VerboseLogging {
			get {
				int retval = CkWebSocketU_getVerboseLoggingW(m_pObj);
				return (retval != 0);
			}

			set {
				CkWebSocketU_putVerboseLoggingW(m_pObj,value?1:0);
			}
		}



		/// <summary>
		/// Read-only string, converted with ckFromUni from a pointer held by native code.
		/// </summary>
		public string Version {
			get {
				IntPtr p_retval;
				p_retval = CkWebSocketU_versionW(m_pObj);
				return ckFromUni(p_retval);
			}
		}



		/// <summary>
		/// This and the other bool methods return false only when the export returns exactly 0. Any
		/// other value, such as 1 or -1, yields true.
		/// </summary>
		public bool AddClientHeaders()
		{
			int retval = CkWebSocketU_AddClientHeadersW(m_pObj);
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// Only forwards the handle; it does not dispose this wrapper or clear m_pObj, so the
		/// object can still be used afterwards.
		/// </summary>
		public bool CloseConnection()
		{
			int retval = CkWebSocketU_CloseConnectionW(m_pObj);
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// Unlike the Bd and Sb variants, this one returns the data as a string instead of filling
		/// a caller-supplied object.
		/// </summary>
		public string GetFrameData()
		{
			IntPtr p_retval;
			p_retval = CkWebSocketU_getFrameDataW(m_pObj);
			return ckFromUni(p_retval);
		}



		/// <summary>
		/// A null binData is passed as IntPtr.Zero, so native code decides the result for that
		/// case; no exception is thrown here.
		/// </summary>
		public bool GetFrameDataBd(Chilkat.BinData binData)
		{
			int retval = CkWebSocketU_GetFrameDataBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// A null sb is mapped to IntPtr.Zero, in the same way as binData in GetFrameDataBd.
		/// </summary>
		public bool GetFrameDataSb(Chilkat.StringBuilder sb)
		{
			int retval = CkWebSocketU_GetFrameDataSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
			return (retval == 0) ? false : true;
		}



		public bool PollDataAvailable()
		{
			int retval = CkWebSocketU_PollDataAvailableW(m_pObj);
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// The bool comes from the native status. ReadFrameFailReason and the LastError properties
		/// are read from native state afterwards.
		/// </summary>
		public bool ReadFrame()
		{
			int retval = CkWebSocketU_ReadFrameW(m_pObj);
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// Returns null when the native call gives a zero handle, so callers must check for null
		/// before using the task. Otherwise the handle is wrapped with the Chilkat.Task(IntPtr)
		/// constructor.
		/// </summary>
		public Chilkat.Task ReadFrameAsync()
		{
			IntPtr retval = CkWebSocketU_ReadFrameAsyncW(m_pObj);
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// The path goes to native code as a UTF-16 string; the bool reflects the native status.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = CkWebSocketU_SaveLastErrorW(m_pObj,path);
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// For example, SendClose(false, 1000, "bye") still passes 1000 and "bye" to native code,
		/// together with 0 for includeStatus.
		/// </summary>
		public bool SendClose(bool includeStatus, int statusCode, string reason)
		{
			int retval = CkWebSocketU_SendCloseW(m_pObj,((includeStatus)?1:0),statusCode,reason);
			return (retval == 0) ? false : true;
		}



		public Chilkat.Task SendCloseAsync(bool includeStatus, int statusCode, string reason)
		{
			IntPtr retval = CkWebSocketU_SendCloseAsyncW(m_pObj,((includeStatus)?1:0),statusCode,reason);
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// finalFrame is sent as 1 or 0.
		/// </summary>
		public bool SendFrame(string stringToSend, bool finalFrame)
		{
			int retval = CkWebSocketU_SendFrameW(m_pObj,stringToSend,((finalFrame)?1:0));
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// Uses the same null-on-zero-handle rule as ReadFrameAsync.
		/// </summary>
		public Chilkat.Task SendFrameAsync(string stringToSend, bool finalFrame)
		{
			IntPtr retval = CkWebSocketU_SendFrameAsyncW(m_pObj,stringToSend,((finalFrame)?1:0));
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// A null bdToSend becomes IntPtr.Zero, and finalFrame is still converted to 1 or 0.
		/// </summary>
		public bool SendFrameBd(Chilkat.BinData bdToSend, bool finalFrame)
		{
			int retval = CkWebSocketU_SendFrameBdW(m_pObj, (bdToSend == null) ? IntPtr.Zero : bdToSend.getImpl(),((finalFrame)?1:0));
			return (retval == 0) ? false : true;
		}



		public Chilkat.Task SendFrameBdAsync(Chilkat.BinData bdToSend, bool finalFrame)
		{
			IntPtr retval = CkWebSocketU_SendFrameBdAsyncW(m_pObj, (bdToSend == null) ? IntPtr.Zero : bdToSend.getImpl(),((finalFrame)?1:0));
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// Mirrors SendFrameBd, with a Chilkat.StringBuilder as the payload.
		/// </summary>
		public bool SendFrameSb(Chilkat.StringBuilder sbToSend, bool finalFrame)
		{
			int retval = CkWebSocketU_SendFrameSbW(m_pObj, (sbToSend == null) ? IntPtr.Zero : sbToSend.getImpl(),((finalFrame)?1:0));
			return (retval == 0) ? false : true;
		}



		public Chilkat.Task SendFrameSbAsync(Chilkat.StringBuilder sbToSend, bool finalFrame)
		{
			IntPtr retval = CkWebSocketU_SendFrameSbAsyncW(m_pObj, (sbToSend == null) ? IntPtr.Zero : sbToSend.getImpl(),((finalFrame)?1:0));
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// pingData is marshaled as UTF-16; a null string is marshaled as a null pointer.
		/// </summary>
		public bool SendPing(string pingData)
		{
			int retval = CkWebSocketU_SendPingW(m_pObj,pingData);
			return (retval == 0) ? false : true;
		}



		public Chilkat.Task SendPingAsync(string pingData)
		{
			IntPtr retval = CkWebSocketU_SendPingAsyncW(m_pObj,pingData);
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// No payload argument is passed; native code decides what the pong carries.
		/// </summary>
		public bool SendPong()
		{
			int retval = CkWebSocketU_SendPongW(m_pObj);
			return (retval == 0) ? false : true;
		}



		public Chilkat.Task SendPongAsync()
		{
			IntPtr retval = CkWebSocketU_SendPongAsyncW(m_pObj);
			if (retval == IntPtr.Zero) { return null; }
			else { return new Chilkat.Task(retval); }
		}



		/// <summary>
		/// Hands the native object behind a Chilkat.Rest to this object; a null connection is
		/// passed as IntPtr.Zero.
		/// </summary>
		public bool UseConnection(Chilkat.Rest connection)
		{
			int retval = CkWebSocketU_UseConnectionW(m_pObj, (connection == null) ? IntPtr.Zero : connection.getImpl());
			return (retval == 0) ? false : true;
		}



		/// <summary>
		/// Takes no arguments and checks what native state already holds; the result is the usual
		/// nonzero-is-true status.
		/// </summary>
		public bool ValidateServerHandshake()
		{
			int retval = CkWebSocketU_ValidateServerHandshakeW(m_pObj);
			return (retval == 0) ? false : true;
		}



	}
}
