/*
 * Wraps one native client object behind a managed class. The constructor obtains a native handle,
 * and each property and method passes that handle, plus its arguments, to a matching P/Invoke
 * entry point. Results come back converted: nonzero ints become true, string pointers go through
 * ckFromUni, and object pointers are wrapped in new managed instances. Callback delegates are
 * registered with native code and also stored in fields, so they stay reachable. Most operations
 * come in two forms: a blocking call that returns a status or value, and an Async call that
 * returns a Task wrapper or null. The handle is released once, by disposeUnmanaged, which the
 * finalizer also calls; m_pObj is zero afterwards.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Inherits from CkObject the conversion helpers used throughout: ckFromUni, newCkByteData,
	/// ckFromBytes, ckToBytes and disposeCkByteData. It overrides CkObject's disposeUnmanaged so
	/// the native handle is released at the point the base class chooses.
	/// </summary>
	public class Ftp2 : CkObject {
		/// <summary>
		/// Native code invokes this through a marshalled function pointer. C# requires the handler
		/// to assign abort before returning. UnmanagedType.Bool sends it back as a 4-byte integer,
		/// so true arrives on the native side as a nonzero int.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// path is converted from a native UTF-16 pointer to a managed string for the handler. The
		/// handler must assign skip, which returns as a 4-byte BOOL: false becomes 0 and true
		/// becomes nonzero.
		/// </summary>
		public delegate void BeginDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
		/// <summary>
		/// Same shape as BeginDownloadFile: a UTF-16 path in and a 4-byte BOOL skip flag out.
		/// Keeping the two delegate types separate lets each be registered through its own setter.
		/// </summary>
		public delegate void BeginUploadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
		/// <summary>
		/// byteCount crosses as a signed 64-bit value (I8) and bytesPerSec as an unsigned 32-bit
		/// value (U4). A count of 5,000,000,000 therefore fits, while a rate is capped at
		/// 4,294,967,295.
		/// </summary>
		public delegate void DownloadRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
		/// <summary>
		/// Has no out parameter, so the handler cannot send a decision back. It only receives the
		/// path and a signed 64-bit byte count.
		/// </summary>
		public delegate void EndDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long byteCount);
		/// <summary>
		/// Upload counterpart of EndDownloadFile, with the same UTF-16 path and I8 count and no
		/// value returned to native code.
		/// </summary>
		public delegate void EndUploadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long byteCount);
		/// <summary>
		/// pctDone arrives as a signed 4-byte int. abort is an out parameter the handler must set;
		/// it flows back as a 4-byte BOOL on every invocation, not just when the handler wants to
		/// stop.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both strings are marshalled from UTF-16 pointers. The void return and lack of out
		/// parameters make this notify-only: nothing the handler does is passed back through the
		/// signature.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// The only delegate without MarshalAs attributes. Its single int uses default blittable
		/// marshalling, which is a 4-byte signed value.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// Receives one UTF-16 string and returns nothing to native code.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		/// <summary>
		/// Same layout as DownloadRate: a 64-bit signed count and a 32-bit unsigned rate.
		/// </summary>
		public delegate void UploadRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
		/// <summary>
		/// The four Verify delegates share this shape: a UTF-16 path in, and a skip flag out as a
		/// 4-byte BOOL. The handler must assign skip on every call because it is an out parameter.
		/// </summary>
		public delegate void VerifyDeleteDir([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
		/// <summary>
		/// Separate type from VerifyDeleteDir so files and directories can have different handlers,
		/// each held in its own field.
		/// </summary>
		public delegate void VerifyDeleteFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
		/// <summary>
		/// Same signature as the other Verify delegates; its handler is stored in
		/// m_verifyDownloadDirCb.
		/// </summary>
		public delegate void VerifyDownloadDir([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
		/// <summary>
		/// Same signature again; its handler is stored in m_verifyUploadDirCb.
		/// </summary>
		public delegate void VerifyUploadDir([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);

		/// <summary>
		/// Each entry point is bound by name to the same native library with default DllImport
		/// settings, so every name must match an export exactly. A missing library or export shows
		/// up as an exception at the first call that needs it, not when the class loads.
		/// </summary>
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_Create2W(int bCallbackOwned);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAbortCurrentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_accountW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAccountW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getActivePortRangeEndW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putActivePortRangeEndW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getActivePortRangeStartW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putActivePortRangeStartW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern uint CkFtp2U_getAllocateSizeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAllocateSizeW(IntPtr pObj, uint newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAllowMlsdW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAllowMlsdW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern uint CkFtp2U_getAsyncBytesReceivedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern Int64 CkFtp2U_getAsyncBytesReceived64W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern uint CkFtp2U_getAsyncBytesSentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern Int64 CkFtp2U_getAsyncBytesSent64W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAsyncFinishedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_asyncLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern uint CkFtp2U_getAsyncPercentDoneW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAsyncSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAuthSslW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAuthSslW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAuthTlsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAuthTlsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoFeatW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoFeatW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoFixW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoFixW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoGetSizeForProgressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoGetSizeForProgressW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoOptsUtf8W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoOptsUtf8W(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoSetUseEpsvW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoSetUseEpsvW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoSystW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoSystW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getAutoXcrcW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putAutoXcrcW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getBandwidthThrottleDownW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putBandwidthThrottleDownW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getBandwidthThrottleUpW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putBandwidthThrottleUpW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_clientIpAddressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_commandCharsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putCommandCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getConnectFailReasonW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getConnectTimeoutW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putConnectTimeoutW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getConnectVerifiedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getCrlfModeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putCrlfModeW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_dataProtectionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putDataProtectionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_dirListingCharsetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putDirListingCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getDownloadTransferRateW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_forcePortIpAddressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putForcePortIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_greetingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getHasModeZW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getHeartbeatMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_hostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_httpProxyAuthMethodW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHttpProxyAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_httpProxyDomainW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHttpProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_httpProxyHostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHttpProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_httpProxyPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHttpProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getHttpProxyPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHttpProxyPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_httpProxyUsernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putHttpProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getIdleTimeoutMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putIdleTimeoutMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getIsConnectedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getKeepSessionLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putKeepSessionLogW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getLargeFileMeasuresW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putLargeFileMeasuresW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_lastReplyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_listPatternW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putListPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getLoginVerifiedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getNumFilesAndDirsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPartialTransferW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPassiveW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPassiveW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPassiveUseHostAddrW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPassiveUseHostAddrW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_passwordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPercentDoneScaleW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPercentDoneScaleW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPreferIpv6W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPreferIpv6W(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getPreferNlstW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putPreferNlstW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getProgressMonSizeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProgressMonSizeW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern Int64 CkFtp2U_getProgressMonSize64W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProgressMonSize64W(IntPtr pObj, Int64 newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_proxyHostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getProxyMethodW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProxyMethodW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_proxyPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getProxyPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProxyPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_proxyUsernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getReadTimeoutW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putReadTimeoutW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getRequireSslCertVerifyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putRequireSslCertVerifyW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getRestartNextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putRestartNextW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSendBufferSizeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSendBufferSizeW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_sessionLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSkipFinalReplyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSkipFinalReplyW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_socksHostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSocksHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_socksPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSocksPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSocksPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSocksPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_socksUsernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSocksUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSocksVersionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSocksVersionW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSoRcvBufW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSoRcvBufW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSoSndBufW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSoSndBufW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSslW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSslW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_sslAllowedCiphersW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSslAllowedCiphersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_sslProtocolW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSslProtocolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getSslServerCertVerifiedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_syncedFilesW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSyncedFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_syncMustMatchW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSyncMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_syncMustNotMatchW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putSyncMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_syncPreviewW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_tlsCipherSuiteW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_tlsPinSetW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putTlsPinSetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_tlsVersionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getUploadTransferRateW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getUseEpsvW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putUseEpsvW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_usernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_AppendFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_AppendFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_AppendFileFromBinaryDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, IntPtr content);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_AppendFileFromBinaryDataAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, IntPtr content);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_AppendFileFromTextDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_AppendFileFromTextDataAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_AsyncAbortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_AsyncAppendFileStartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilename, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_AsyncGetFileStartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string localFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_AsyncPutFileStartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilename, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_ChangeRemoteDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_ChangeRemoteDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_CheckConnectionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_CheckConnectionAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_ClearControlChannelW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_ClearControlChannelAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_ClearDirCacheW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_ClearSessionLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_ConnectW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_ConnectAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_ConnectOnlyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_ConnectOnlyAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_ConvertToTlsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_ConvertToTlsAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_createPlanW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localDir);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_CreatePlanAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localDir);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_CreateRemoteDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_CreateRemoteDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_DeleteMatchingW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DeleteMatchingAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_DeleteRemoteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DeleteRemoteFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_DeleteTreeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DeleteTreeAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_DetermineProxyMethodW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DetermineProxyMethodAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_determineSettingsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DetermineSettingsAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_dirTreeXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DirTreeXmlAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_DisconnectW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DisconnectAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_DownloadTreeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_DownloadTreeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_featW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_FeatAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCreateDtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCreateDtAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCreateDtByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCreateDtByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getCreateTimeByNameStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCreateTimeByNameStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getCreateTimeStrW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCreateTimeStrAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getCurrentRemoteDirW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetCurrentRemoteDirAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetDirCountW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetDirCountAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetFileBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, IntPtr binData);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetFileBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, IntPtr binData);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getFilenameW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetFilenameAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetFileSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr sb);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetFileSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr sb);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetFileToStreamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, IntPtr toStream);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetFileToStreamAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath, IntPtr toStream);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getGroupW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetGroupAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetIsDirectoryW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetIsDirectoryAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetIsSymbolicLinkW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetIsSymbolicLinkAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastAccessDtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastAccessDtAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastAccessDtByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastAccessDtByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getLastAccessTimeByNameStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastAccessTimeByNameStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getLastAccessTimeStrW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastAccessTimeStrAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastModDtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastModDtAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastModDtByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastModDtByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getLastModifiedTimeByNameStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getLastModifiedTimeStrW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetLastModifiedTimeStrAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getOwnerW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetOwnerAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getPermissionsW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetPermissionsAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getPermTypeW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetPermTypeAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetRemoteFileBinaryDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, IntPtr pRetVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetRemoteFileBinaryDataAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getRemoteFileTextCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetRemoteFileTextCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getRemoteFileTextDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetRemoteFileTextDataAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetSizeW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetSizeAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern Int64 CkFtp2U_GetSize64W(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_GetSizeByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetSizeByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern Int64 CkFtp2U_GetSizeByName64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getSizeStrW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetSizeStrAsyncW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getSizeStrByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetSizeStrByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetSslServerCertW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getTextDirListingW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetTextDirListingAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_getXmlDirListingW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_GetXmlDirListingAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_IsUnlockedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_LargeFileUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localPath, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, int chunkSize);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_LargeFileUploadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localPath, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, int chunkSize);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_LoginAfterConnectOnlyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_LoginAfterConnectOnlyAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_MGetFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePattern, [MarshalAs(UnmanagedType.LPWStr)] string localDir);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_MGetFilesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePattern, [MarshalAs(UnmanagedType.LPWStr)] string localDir);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_MPutFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_MPutFilesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_nlstXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_NlstXmlAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_NoopW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_NoopAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutFileBdW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutFileBdAsyncW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutFileFromBinaryDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, IntPtr content);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutFileFromBinaryDataAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, IntPtr content);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutFileFromTextDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutFileFromTextDataAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutFileSbW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string charset, int includeBom, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutFileSbAsyncW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string charset, int includeBom, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutPlanW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string plan, [MarshalAs(UnmanagedType.LPWStr)] string alreadyDoneFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutPlanAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string plan, [MarshalAs(UnmanagedType.LPWStr)] string alreadyDoneFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_PutTreeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localDir);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_PutTreeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localDir);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_QuoteW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string cmd);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_QuoteAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string cmd);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_RemoveRemoteDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_RemoveRemoteDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteDirPath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_RenameRemoteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string existingRemoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string newRemoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_RenameRemoteFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string existingRemoteFilePath, [MarshalAs(UnmanagedType.LPWStr)] string newRemoteFilePath);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_sendCommandW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string cmd);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SendCommandAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string cmd);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetModeZW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SetModeZAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_SetOldestDateStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldestDateTimeStr);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetOptionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string option);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetRemoteFileDateTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SetRemoteFileDateTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetRemoteFileDtW(IntPtr pObj, IntPtr dt, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SetRemoteFileDtAsyncW(IntPtr pObj, IntPtr dt, [MarshalAs(UnmanagedType.LPWStr)] string remoteFilename);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_SetSslCertRequirementW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string reqName, [MarshalAs(UnmanagedType.LPWStr)] string reqValue);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetSslClientCertW(IntPtr pObj, IntPtr cert);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetSslClientCertPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemDataOrFilename, [MarshalAs(UnmanagedType.LPWStr)] string pemPassword);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetSslClientCertPfxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] string pfxPassword);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetTypeAsciiW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SetTypeAsciiAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SetTypeBinaryW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SetTypeBinaryAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SiteW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string siteCommand);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SiteAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string siteCommand);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_SleepMsW(IntPtr pObj, int millisec);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_statW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_StatAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SyncDeleteRemoteW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SyncDeleteRemoteAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SyncLocalDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SyncLocalDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SyncLocalTreeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SyncLocalTreeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SyncRemoteTreeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SyncRemoteTreeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_SyncRemoteTree2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localDirPath, int mode, int bDescend, int bPreviewOnly);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SyncRemoteTree2AsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localDirPath, int mode, int bDescend, int bPreviewOnly);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_systW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkFtp2U_SystAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkFtp2U_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnBeginDownloadFileW(IntPtr pObj, BeginDownloadFile delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnBeginUploadFileW(IntPtr pObj, BeginUploadFile delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnDownloadRateW(IntPtr pObj, DownloadRate delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnEndDownloadFileW(IntPtr pObj, EndDownloadFile delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnEndUploadFileW(IntPtr pObj, EndUploadFile delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnTextDataW(IntPtr pObj, TextData delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnUploadRateW(IntPtr pObj, UploadRate delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnVerifyDeleteDirW(IntPtr pObj, VerifyDeleteDir delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnVerifyDeleteFileW(IntPtr pObj, VerifyDeleteFile delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnVerifyDownloadDirW(IntPtr pObj, VerifyDownloadDir delegateFn);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkFtp2U_setFnVerifyUploadDirW(IntPtr pObj, VerifyUploadDir delegateFn);

		/// <summary>
		/// Native handle passed as the first argument by every member. It is IntPtr.Zero after
		/// disposeUnmanaged runs.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// True while this wrapper must still call DisposeW. It is cleared before the native call,
		/// so a second disposeUnmanaged, such as from the finalizer after an explicit dispose, does
		/// nothing.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// Each of these fields keeps only the most recently registered delegate for one event.
		/// They are written by the setters and never read; their job is to hold a reference.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private BeginDownloadFile m_beginDownloadFileCb;
		private BeginUploadFile m_beginUploadFileCb;
		private DownloadRate m_downloadRateCb;
		private EndDownloadFile m_endDownloadFileCb;
		private EndUploadFile m_endUploadFileCb;
		private PercentDone m_percentDoneCb;
		/// <summary>
		/// A new registration replaces the previous reference in the field. Only one handler per
		/// event is retained by a given Ftp2 instance.
		/// </summary>
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		private UploadRate m_uploadRateCb;
		private VerifyDeleteDir m_verifyDeleteDirCb;
		private VerifyDeleteFile m_verifyDeleteFileCb;
		private VerifyDownloadDir m_verifyDownloadDirCb;
		/// <summary>
		/// Fifteen fields, one per delegate type declared at the top of the class.
		/// </summary>
		private VerifyUploadDir m_verifyUploadDirCb;

		/// <summary>
		/// Creates a new native object, passes 1 for bCallbackOwned, and marks the handle as owned
		/// so disposeUnmanaged will release it.
		/// </summary>
		public Ftp2()
		{
			m_pObj = CkFtp2U_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it: DisposeW will be called on p when
		/// this wrapper is released. Wrapping the same handle in two Ftp2 instances would therefore
		/// release it twice.
		/// </summary>
		public Ftp2(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object at most once. The flag is cleared and m_pObj zeroed before
		/// DisposeW runs, so repeated or re-entrant calls find nothing left to free.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied to a local so the field can be zeroed before the native
				// release call uses the value.
				IntPtr objID = m_pObj;
				m_pObj = IntPtr.Zero;
				CkFtp2U_DisposeW(objID);
			}
		}

		// Finalizer (in case Dispose is not called explicitly)
		~Ftp2()
		{
			// Runs on the finalizer thread. Because of the m_needDisposal guard, it does nothing
			// if disposal already happened.
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this object to native calls. The
		/// caller does not gain ownership, and the value is IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The delegate is handed to native code, and this wrapper keeps a reference to it, so the
		/// garbage collector cannot reclaim it while its function pointer is registered.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The field is assigned first, so the new delegate is already referenced from this
			// object by the time native code receives its pointer.
			m_abortCheckCb = callbackObj;
			CkFtp2U_setFnAbortCheckW(m_pObj,callbackObj);
		}

		public void setBeginDownloadFileCb(BeginDownloadFile callbackObj)
		{
			// Passing null clears the stored reference and hands a null function pointer to native
			// code.
			m_beginDownloadFileCb = callbackObj;
			CkFtp2U_setFnBeginDownloadFileW(m_pObj,callbackObj);
		}

		public void setBeginUploadFileCb(BeginUploadFile callbackObj)
		{
			// Same keep-alive pattern. A second call replaces the stored BeginUploadFile handler
			// rather than adding another.
			m_beginUploadFileCb = callbackObj;
			CkFtp2U_setFnBeginUploadFileW(m_pObj,callbackObj);
		}

		public void setDownloadRateCb(DownloadRate callbackObj)
		{
			// Registration is per instance: two Ftp2 objects keep separate DownloadRate handlers
			// in separate fields.
			m_downloadRateCb = callbackObj;
			CkFtp2U_setFnDownloadRateW(m_pObj,callbackObj);
		}

		public void setEndDownloadFileCb(EndDownloadFile callbackObj)
		{
			// The stored delegate stays reachable until it is replaced or this wrapper is
			// collected.
			m_endDownloadFileCb = callbackObj;
			CkFtp2U_setFnEndDownloadFileW(m_pObj,callbackObj);
		}

		public void setEndUploadFileCb(EndUploadFile callbackObj)
		{
			// Mirrors setEndDownloadFileCb for the upload event, with its own field and native
			// setter.
			m_endUploadFileCb = callbackObj;
			CkFtp2U_setFnEndUploadFileW(m_pObj,callbackObj);
		}

		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// The handler stored here is invoked with the pctDone and abort parameters described
			// on the PercentDone delegate.
			m_percentDoneCb = callbackObj;
			CkFtp2U_setFnPercentDoneW(m_pObj,callbackObj);
		}

		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			// Stores and registers the ProgressInfo handler; like the others, it does not check
			// callbackObj for null.
			m_progressInfoCb = callbackObj;
			CkFtp2U_setFnProgressInfoW(m_pObj,callbackObj);
		}

		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			// The TaskIdCompleted handler receives a plain int. Nothing in the wrapper relates
			// that number to a Task object.
			m_taskIdCompletedCb = callbackObj;
			CkFtp2U_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		public void setTextDataCb(TextData callbackObj)
		{
			// Same two-step store-then-register sequence as every other setter.
			m_textDataCb = callbackObj;
			CkFtp2U_setFnTextDataW(m_pObj,callbackObj);
		}

		public void setUploadRateCb(UploadRate callbackObj)
		{
			// Upload counterpart of setDownloadRateCb, held in m_uploadRateCb.
			m_uploadRateCb = callbackObj;
			CkFtp2U_setFnUploadRateW(m_pObj,callbackObj);
		}

		public void setVerifyDeleteDirCb(VerifyDeleteDir callbackObj)
		{
			// The handler must assign skip on each call because the delegate declares it out.
			m_verifyDeleteDirCb = callbackObj;
			CkFtp2U_setFnVerifyDeleteDirW(m_pObj,callbackObj);
		}

		public void setVerifyDeleteFileCb(VerifyDeleteFile callbackObj)
		{
			// Registers the file-level Verify handler separately from the directory-level one
			// above.
			m_verifyDeleteFileCb = callbackObj;
			CkFtp2U_setFnVerifyDeleteFileW(m_pObj,callbackObj);
		}

		public void setVerifyDownloadDirCb(VerifyDownloadDir callbackObj)
		{
			// Keeps the VerifyDownloadDir delegate in its field for as long as it is registered.
			m_verifyDownloadDirCb = callbackObj;
			CkFtp2U_setFnVerifyDownloadDirW(m_pObj,callbackObj);
		}

		public void setVerifyUploadDirCb(VerifyUploadDir callbackObj)
		{
			// Last of the fifteen setters; all follow the same store-then-register order.
			m_verifyUploadDirCb = callbackObj;
			CkFtp2U_setFnVerifyUploadDirW(m_pObj,callbackObj);
		}



		/// <summary>
		/// No managed copy is cached: each read asks the native object, and each write sends 1 for
		/// true or 0 for false. A native reply of 0 reads as false; 1 or any other nonzero value
		/// reads as true.
		/// </summary>
		public bool AbortCurrent {
		get {
			int retval = CkFtp2U_getAbortCurrentW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAbortCurrentW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// The getter converts the native pointer with ckFromUni. The setter passes the managed
		/// string as a UTF-16 pointer that lives only for the call.
		/// </summary>
		public string Account {
			get { return ckFromUni(CkFtp2U_accountW(m_pObj)); }
			set { CkFtp2U_putAccountW(m_pObj,value); }
		}


		/// <summary>
		/// Passed to native code unchanged. The wrapper does not compare it with
		/// ActivePortRangeStart, so Start 6000 with End 5000 reaches native code exactly as given.
		/// </summary>
		public int ActivePortRangeEnd {
		get {
			return CkFtp2U_getActivePortRangeEndW(m_pObj);
		}
		set {
			CkFtp2U_putActivePortRangeEndW(m_pObj,value);
		}
		}


		/// <summary>
		/// Lower bound of the pair with ActivePortRangeEnd. The int is not checked against the 0 to
		/// 65535 TCP port span in managed code.
		/// </summary>
		public int ActivePortRangeStart {
		get {
			return CkFtp2U_getActivePortRangeStartW(m_pObj);
		}
		set {
			CkFtp2U_putActivePortRangeStartW(m_pObj,value);
		}
		}


		/// <summary>
		/// uint, so negative sizes cannot be expressed; the largest value that can be set is
		/// 4,294,967,295.
		/// </summary>
		public uint AllocateSize {
		get {
			return CkFtp2U_getAllocateSizeW(m_pObj);
		}
		set {
			CkFtp2U_putAllocateSizeW(m_pObj,value);
		}
		}


		/// <summary>
		/// Uses the same nonzero-to-true read and 1/0 write as every bool property in this class.
		/// </summary>
		public bool AllowMlsd {
		get {
			int retval = CkFtp2U_getAllowMlsdW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAllowMlsdW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Read-only 32-bit count. For a 5,000,000,000-byte transfer the uint type cannot hold the
		/// figure, so read AsyncBytesReceived64 instead.
		/// </summary>
		public uint AsyncBytesReceived {
			get { return CkFtp2U_getAsyncBytesReceivedW(m_pObj); }
		}


		/// <summary>
		/// Signed 64-bit counterpart of AsyncBytesReceived, read fresh from native code on each
		/// access.
		/// </summary>
		public Int64 AsyncBytesReceived64 {
			get { return CkFtp2U_getAsyncBytesReceived64W(m_pObj); }
		}


		/// <summary>
		/// Read-only 32-bit count with the same 4,294,967,295 ceiling as AsyncBytesReceived.
		/// </summary>
		public uint AsyncBytesSent {
			get { return CkFtp2U_getAsyncBytesSentW(m_pObj); }
		}


		/// <summary>
		/// Use this form when the count may exceed what the uint property can hold.
		/// </summary>
		public Int64 AsyncBytesSent64 {
			get { return CkFtp2U_getAsyncBytesSent64W(m_pObj); }
		}


		/// <summary>
		/// Read-only; a native 0 gives false, and anything else gives true.
		/// </summary>
		public bool AsyncFinished {
		get {
			int retval = CkFtp2U_getAsyncFinishedW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Read-only string produced by converting the native pointer with ckFromUni on every
		/// access.
		/// </summary>
		public string AsyncLog {
			get { return ckFromUni(CkFtp2U_asyncLogW(m_pObj)); }
		}


		/// <summary>
		/// uint, so it cannot go negative; the wrapper does not clamp it to 100.
		/// </summary>
		public uint AsyncPercentDone {
			get { return CkFtp2U_getAsyncPercentDoneW(m_pObj); }
		}


		/// <summary>
		/// Read-only bool, independent of AsyncFinished in the wrapper; each is fetched with its
		/// own native call.
		/// </summary>
		public bool AsyncSuccess {
		get {
			int retval = CkFtp2U_getAsyncSuccessW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Independent of AuthTls here: setting one does not change the other in managed code.
		/// </summary>
		public bool AuthSsl {
		get {
			int retval = CkFtp2U_getAuthSslW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAuthSslW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Sends 1 or 0; any interaction with AuthSsl or Ssl happens, if at all, inside native
		/// code.
		/// </summary>
		public bool AuthTls {
		get {
			int retval = CkFtp2U_getAuthTlsW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAuthTlsW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Each Auto* flag below is a separate bool round-trip with no managed caching.
		/// </summary>
		public bool AutoFeat {
		get {
			int retval = CkFtp2U_getAutoFeatW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoFeatW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Read and written as 0/1 ints like the other Auto* flags.
		/// </summary>
		public bool AutoFix {
		get {
			int retval = CkFtp2U_getAutoFixW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoFixW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Same bool-to-int mapping; no managed effect beyond storing the flag natively.
		/// </summary>
		public bool AutoGetSizeForProgress {
		get {
			int retval = CkFtp2U_getAutoGetSizeForProgressW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoGetSizeForProgressW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Bool flag; true is sent as 1.
		/// </summary>
		public bool AutoOptsUtf8 {
		get {
			int retval = CkFtp2U_getAutoOptsUtf8W(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoOptsUtf8W(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Bool flag; a native value of 0 reads back as false.
		/// </summary>
		public bool AutoSetUseEpsv {
		get {
			int retval = CkFtp2U_getAutoSetUseEpsvW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoSetUseEpsvW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Bool flag with the same conversion.
		/// </summary>
		public bool AutoSyst {
		get {
			int retval = CkFtp2U_getAutoSystW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoSystW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Last of the Auto* flags, with the same 0/1 mapping.
		/// </summary>
		public bool AutoXcrc {
		get {
			int retval = CkFtp2U_getAutoXcrcW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putAutoXcrcW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Signed int passed unchanged, so the wrapper accepts negative values and forwards them as
		/// they are.
		/// </summary>
		public int BandwidthThrottleDown {
		get {
			return CkFtp2U_getBandwidthThrottleDownW(m_pObj);
		}
		set {
			CkFtp2U_putBandwidthThrottleDownW(m_pObj,value);
		}
		}


		/// <summary>
		/// Upload counterpart of BandwidthThrottleDown, also forwarded unchanged.
		/// </summary>
		public int BandwidthThrottleUp {
		get {
			return CkFtp2U_getBandwidthThrottleUpW(m_pObj);
		}
		set {
			CkFtp2U_putBandwidthThrottleUpW(m_pObj,value);
		}
		}


		/// <summary>
		/// The string is stored natively; the wrapper does not parse or validate it as an address.
		/// </summary>
		public string ClientIpAddress {
			get { return ckFromUni(CkFtp2U_clientIpAddressW(m_pObj)); }
			set { CkFtp2U_putClientIpAddressW(m_pObj,value); }
		}


		/// <summary>
		/// The charset name is forwarded as text; no encoding is applied by the wrapper.
		/// </summary>
		public string CommandCharset {
			get { return ckFromUni(CkFtp2U_commandCharsetW(m_pObj)); }
			set { CkFtp2U_putCommandCharsetW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only int returned exactly as native code reports it, without conversion to bool.
		/// </summary>
		public int ConnectFailReason {
		get {
			return CkFtp2U_getConnectFailReasonW(m_pObj);
		}
		}


		/// <summary>
		/// Signed int forwarded unchanged; the wrapper adds no unit conversion.
		/// </summary>
		public int ConnectTimeout {
		get {
			return CkFtp2U_getConnectTimeoutW(m_pObj);
		}
		set {
			CkFtp2U_putConnectTimeoutW(m_pObj,value);
		}
		}


		/// <summary>
		/// Read-only bool with no setter; only native code changes it.
		/// </summary>
		public bool ConnectVerified {
		get {
			int retval = CkFtp2U_getConnectVerifiedW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Plain int rather than bool, so values other than 0 and 1 pass through untouched.
		/// </summary>
		public int CrlfMode {
		get {
			return CkFtp2U_getCrlfModeW(m_pObj);
		}
		set {
			CkFtp2U_putCrlfModeW(m_pObj,value);
		}
		}


		/// <summary>
		/// String setting stored natively and read back with ckFromUni.
		/// </summary>
		public string DataProtection {
			get { return ckFromUni(CkFtp2U_dataProtectionW(m_pObj)); }
			set { CkFtp2U_putDataProtectionW(m_pObj,value); }
		}


		/// <summary>
		/// The path string is forwarded as given; the wrapper does not touch the file system.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkFtp2U_debugLogFilePathW(m_pObj)); }
			set { CkFtp2U_putDebugLogFilePathW(m_pObj,value); }
		}


		/// <summary>
		/// Charset name stored natively; like CommandCharset, it is just text to the wrapper.
		/// </summary>
		public string DirListingCharset {
			get { return ckFromUni(CkFtp2U_dirListingCharsetW(m_pObj)); }
			set { CkFtp2U_putDirListingCharsetW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only int with no 64-bit variant.
		/// </summary>
		public int DownloadTransferRate {
		get {
			return CkFtp2U_getDownloadTransferRateW(m_pObj);
		}
		}


		/// <summary>
		/// Forwarded as text with no address validation in managed code.
		/// </summary>
		public string ForcePortIpAddress {
			get { return ckFromUni(CkFtp2U_forcePortIpAddressW(m_pObj)); }
			set { CkFtp2U_putForcePortIpAddressW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only string fetched on each access.
		/// </summary>
		public string Greeting {
			get { return ckFromUni(CkFtp2U_greetingW(m_pObj)); }
		}


		/// <summary>
		/// Read-only bool; SetModeZ below is the method that shares the name.
		/// </summary>
		public bool HasModeZ {
		get {
			int retval = CkFtp2U_getHasModeZW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Signed int forwarded unchanged.
		/// </summary>
		public int HeartbeatMs {
		get {
			return CkFtp2U_getHeartbeatMsW(m_pObj);
		}
		set {
			CkFtp2U_putHeartbeatMsW(m_pObj,value);
		}
		}


		/// <summary>
		/// The setter only stores the text natively; no managed code opens a connection here.
		/// </summary>
		public string Hostname {
			get { return ckFromUni(CkFtp2U_hostnameW(m_pObj)); }
			set { CkFtp2U_putHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// The HttpProxy* strings and port are each stored with their own native put call.
		/// </summary>
		public string HttpProxyAuthMethod {
			get { return ckFromUni(CkFtp2U_httpProxyAuthMethodW(m_pObj)); }
			set { CkFtp2U_putHttpProxyAuthMethodW(m_pObj,value); }
		}


		/// <summary>
		/// String round-trip through ckFromUni, like the other HttpProxy* strings.
		/// </summary>
		public string HttpProxyDomain {
			get { return ckFromUni(CkFtp2U_httpProxyDomainW(m_pObj)); }
			set { CkFtp2U_putHttpProxyDomainW(m_pObj,value); }
		}


		/// <summary>
		/// Stored natively; the wrapper does not resolve the name.
		/// </summary>
		public string HttpProxyHostname {
			get { return ckFromUni(CkFtp2U_httpProxyHostnameW(m_pObj)); }
			set { CkFtp2U_putHttpProxyHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// Readable back through the getter, so the stored value can be retrieved from this object
		/// after it is set.
		/// </summary>
		public string HttpProxyPassword {
			get { return ckFromUni(CkFtp2U_httpProxyPasswordW(m_pObj)); }
			set { CkFtp2U_putHttpProxyPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// Int port forwarded without a range check.
		/// </summary>
		public int HttpProxyPort {
		get {
			return CkFtp2U_getHttpProxyPortW(m_pObj);
		}
		set {
			CkFtp2U_putHttpProxyPortW(m_pObj,value);
		}
		}


		/// <summary>
		/// Same string round-trip as the other HttpProxy* members.
		/// </summary>
		public string HttpProxyUsername {
			get { return ckFromUni(CkFtp2U_httpProxyUsernameW(m_pObj)); }
			set { CkFtp2U_putHttpProxyUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Signed int forwarded unchanged; the wrapper does no unit conversion.
		/// </summary>
		public int IdleTimeoutMs {
		get {
			return CkFtp2U_getIdleTimeoutMsW(m_pObj);
		}
		set {
			CkFtp2U_putIdleTimeoutMsW(m_pObj,value);
		}
		}


		/// <summary>
		/// Read-only and queried on each access; no managed flag tracks connection state.
		/// </summary>
		public bool IsConnected {
		get {
			int retval = CkFtp2U_getIsConnectedW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Bool flag; SessionLog and ClearSessionLog are the related read and clear members.
		/// </summary>
		public bool KeepSessionLog {
		get {
			int retval = CkFtp2U_getKeepSessionLogW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putKeepSessionLogW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Bool flag with the standard 0/1 mapping.
		/// </summary>
		public bool LargeFileMeasures {
		get {
			int retval = CkFtp2U_getLargeFileMeasuresW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putLargeFileMeasuresW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// The three LastError properties are separate native reads; each converts its own pointer
		/// with ckFromUni.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkFtp2U_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// Read-only text form, fetched fresh on each access.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkFtp2U_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// Read-only XML-named form; the wrapper does not parse the string.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkFtp2U_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Writable, unlike the other status reads, so a caller can set it before an operation and
		/// inspect it afterwards.
		/// </summary>
		public bool LastMethodSuccess {
		get {
			int retval = CkFtp2U_getLastMethodSuccessW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Read-only string fetched from native state on each access.
		/// </summary>
		public string LastReply {
			get { return ckFromUni(CkFtp2U_lastReplyW(m_pObj)); }
		}


		/// <summary>
		/// String stored natively and returned with ckFromUni.
		/// </summary>
		public string ListPattern {
			get { return ckFromUni(CkFtp2U_listPatternW(m_pObj)); }
			set { CkFtp2U_putListPatternW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only bool with no setter.
		/// </summary>
		public bool LoginVerified {
		get {
			int retval = CkFtp2U_getLoginVerifiedW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Read-only int. The index-based getters further down take ints and rely on native code
		/// for any bounds handling.
		/// </summary>
		public int NumFilesAndDirs {
		get {
			return CkFtp2U_getNumFilesAndDirsW(m_pObj);
		}
		}


		/// <summary>
		/// Read-only bool reported by native code.
		/// </summary>
		public bool PartialTransfer {
		get {
			int retval = CkFtp2U_getPartialTransferW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Bool flag; true is sent as 1.
		/// </summary>
		public bool Passive {
		get {
			int retval = CkFtp2U_getPassiveW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putPassiveW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Separate bool flag from Passive, stored with its own native call.
		/// </summary>
		public bool PassiveUseHostAddr {
		get {
			int retval = CkFtp2U_getPassiveUseHostAddrW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putPassiveUseHostAddrW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Readable back through the getter once set, like HttpProxyPassword.
		/// </summary>
		public string Password {
			get { return ckFromUni(CkFtp2U_passwordW(m_pObj)); }
			set { CkFtp2U_putPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// Plain int passed unchanged; the wrapper does not relate it to the pctDone values the
		/// PercentDone delegate receives.
		/// </summary>
		public int PercentDoneScale {
		get {
			return CkFtp2U_getPercentDoneScaleW(m_pObj);
		}
		set {
			CkFtp2U_putPercentDoneScaleW(m_pObj,value);
		}
		}


		/// <summary>
		/// Int forwarded without a 0 to 65535 range check.
		/// </summary>
		public int Port {
		get {
			return CkFtp2U_getPortW(m_pObj);
		}
		set {
			CkFtp2U_putPortW(m_pObj,value);
		}
		}


		/// <summary>
		/// Bool flag with the 0/1 mapping.
		/// </summary>
		public bool PreferIpv6 {
		get {
			int retval = CkFtp2U_getPreferIpv6W(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putPreferIpv6W(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Bool flag with the 0/1 mapping.
		/// </summary>
		public bool PreferNlst {
		get {
			int retval = CkFtp2U_getPreferNlstW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putPreferNlstW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// 32-bit form; a value above 2,147,483,647 needs ProgressMonSize64.
		/// </summary>
		public int ProgressMonSize {
		get {
			return CkFtp2U_getProgressMonSizeW(m_pObj);
		}
		set {
			CkFtp2U_putProgressMonSizeW(m_pObj,value);
		}
		}


		/// <summary>
		/// 64-bit counterpart that can carry sizes such as 5,000,000,000.
		/// </summary>
		public Int64 ProgressMonSize64 {
		get {
			return CkFtp2U_getProgressMonSize64W(m_pObj);
		}
		set {
			CkFtp2U_putProgressMonSize64W(m_pObj,value);
		}
		}


		/// <summary>
		/// Proxy* strings and ints are each stored through their own native put call.
		/// </summary>
		public string ProxyHostname {
			get { return ckFromUni(CkFtp2U_proxyHostnameW(m_pObj)); }
			set { CkFtp2U_putProxyHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// Raw int, and the same type DetermineProxyMethod returns; the wrapper does not copy one
		/// into the other.
		/// </summary>
		public int ProxyMethod {
		get {
			return CkFtp2U_getProxyMethodW(m_pObj);
		}
		set {
			CkFtp2U_putProxyMethodW(m_pObj,value);
		}
		}


		/// <summary>
		/// String stored natively and readable back through the getter.
		/// </summary>
		public string ProxyPassword {
			get { return ckFromUni(CkFtp2U_proxyPasswordW(m_pObj)); }
			set { CkFtp2U_putProxyPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// Int port forwarded without validation.
		/// </summary>
		public int ProxyPort {
		get {
			return CkFtp2U_getProxyPortW(m_pObj);
		}
		set {
			CkFtp2U_putProxyPortW(m_pObj,value);
		}
		}


		/// <summary>
		/// String round-trip through ckFromUni.
		/// </summary>
		public string ProxyUsername {
			get { return ckFromUni(CkFtp2U_proxyUsernameW(m_pObj)); }
			set { CkFtp2U_putProxyUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Signed int forwarded unchanged.
		/// </summary>
		public int ReadTimeout {
		get {
			return CkFtp2U_getReadTimeoutW(m_pObj);
		}
		set {
			CkFtp2U_putReadTimeoutW(m_pObj,value);
		}
		}


		/// <summary>
		/// Bool flag sent as 1 or 0.
		/// </summary>
		public bool RequireSslCertVerify {
		get {
			int retval = CkFtp2U_getRequireSslCertVerifyW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Bool flag sent as 1 or 0; the wrapper does not reset it.
		/// </summary>
		public bool RestartNext {
		get {
			int retval = CkFtp2U_getRestartNextW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putRestartNextW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Signed int forwarded unchanged.
		/// </summary>
		public int SendBufferSize {
		get {
			return CkFtp2U_getSendBufferSizeW(m_pObj);
		}
		set {
			CkFtp2U_putSendBufferSizeW(m_pObj,value);
		}
		}


		/// <summary>
		/// Read-only string; ClearSessionLog is the method that empties it on the native side.
		/// </summary>
		public string SessionLog {
			get { return ckFromUni(CkFtp2U_sessionLogW(m_pObj)); }
		}


		/// <summary>
		/// Bool flag with the 0/1 mapping.
		/// </summary>
		public bool SkipFinalReply {
		get {
			int retval = CkFtp2U_getSkipFinalReplyW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putSkipFinalReplyW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// The Socks* strings and ints follow the same pattern as the Proxy* group.
		/// </summary>
		public string SocksHostname {
			get { return ckFromUni(CkFtp2U_socksHostnameW(m_pObj)); }
			set { CkFtp2U_putSocksHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// String stored natively and readable back.
		/// </summary>
		public string SocksPassword {
			get { return ckFromUni(CkFtp2U_socksPasswordW(m_pObj)); }
			set { CkFtp2U_putSocksPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// Int port forwarded without validation.
		/// </summary>
		public int SocksPort {
		get {
			return CkFtp2U_getSocksPortW(m_pObj);
		}
		set {
			CkFtp2U_putSocksPortW(m_pObj,value);
		}
		}


		/// <summary>
		/// String round-trip through ckFromUni.
		/// </summary>
		public string SocksUsername {
			get { return ckFromUni(CkFtp2U_socksUsernameW(m_pObj)); }
			set { CkFtp2U_putSocksUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Int passed through unchanged; the wrapper does not restrict it to particular values.
		/// </summary>
		public int SocksVersion {
		get {
			return CkFtp2U_getSocksVersionW(m_pObj);
		}
		set {
			CkFtp2U_putSocksVersionW(m_pObj,value);
		}
		}


		/// <summary>
		/// Signed int forwarded unchanged.
		/// </summary>
		public int SoRcvBuf {
		get {
			return CkFtp2U_getSoRcvBufW(m_pObj);
		}
		set {
			CkFtp2U_putSoRcvBufW(m_pObj,value);
		}
		}


		/// <summary>
		/// Send-side partner of SoRcvBuf, also forwarded unchanged.
		/// </summary>
		public int SoSndBuf {
		get {
			return CkFtp2U_getSoSndBufW(m_pObj);
		}
		set {
			CkFtp2U_putSoSndBufW(m_pObj,value);
		}
		}


		/// <summary>
		/// Separate bool from AuthSsl and AuthTls, each stored with its own call.
		/// </summary>
		public bool Ssl {
		get {
			int retval = CkFtp2U_getSslW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putSslW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// The cipher list is opaque text to the wrapper.
		/// </summary>
		public string SslAllowedCiphers {
			get { return ckFromUni(CkFtp2U_sslAllowedCiphersW(m_pObj)); }
			set { CkFtp2U_putSslAllowedCiphersW(m_pObj,value); }
		}


		/// <summary>
		/// String setting forwarded unchanged.
		/// </summary>
		public string SslProtocol {
			get { return ckFromUni(CkFtp2U_sslProtocolW(m_pObj)); }
			set { CkFtp2U_putSslProtocolW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only bool with no setter.
		/// </summary>
		public bool SslServerCertVerified {
		get {
			int retval = CkFtp2U_getSslServerCertVerifiedW(m_pObj);
			return retval != 0;
		}
		}


		/// <summary>
		/// Writable string, so a caller can replace the stored text as well as read it.
		/// </summary>
		public string SyncedFiles {
			get { return ckFromUni(CkFtp2U_syncedFilesW(m_pObj)); }
			set { CkFtp2U_putSyncedFilesW(m_pObj,value); }
		}


		/// <summary>
		/// Stored as text; any pattern matching happens natively.
		/// </summary>
		public string SyncMustMatch {
			get { return ckFromUni(CkFtp2U_syncMustMatchW(m_pObj)); }
			set { CkFtp2U_putSyncMustMatchW(m_pObj,value); }
		}


		/// <summary>
		/// Counterpart of SyncMustMatch, stored with its own native call.
		/// </summary>
		public string SyncMustNotMatch {
			get { return ckFromUni(CkFtp2U_syncMustNotMatchW(m_pObj)); }
			set { CkFtp2U_putSyncMustNotMatchW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only string; SyncRemoteTree2's preview flag is the one method argument with a
		/// matching name.
		/// </summary>
		public string SyncPreview {
			get { return ckFromUni(CkFtp2U_syncPreviewW(m_pObj)); }
		}


		/// <summary>
		/// Read-only string fetched on each access.
		/// </summary>
		public string TlsCipherSuite {
			get { return ckFromUni(CkFtp2U_tlsCipherSuiteW(m_pObj)); }
		}


		/// <summary>
		/// Writable string forwarded unchanged.
		/// </summary>
		public string TlsPinSet {
			get { return ckFromUni(CkFtp2U_tlsPinSetW(m_pObj)); }
			set { CkFtp2U_putTlsPinSetW(m_pObj,value); }
		}


		/// <summary>
		/// Read-only string fetched on each access.
		/// </summary>
		public string TlsVersion {
			get { return ckFromUni(CkFtp2U_tlsVersionW(m_pObj)); }
		}


		/// <summary>
		/// Read-only int with no 64-bit form.
		/// </summary>
		public int UploadTransferRate {
		get {
			return CkFtp2U_getUploadTransferRateW(m_pObj);
		}
		}


		/// <summary>
		/// Bool flag, stored separately from AutoSetUseEpsv.
		/// </summary>
		public bool UseEpsv {
		get {
			int retval = CkFtp2U_getUseEpsvW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putUseEpsvW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// String stored natively and returned with ckFromUni.
		/// </summary>
		public string Username {
			get { return ckFromUni(CkFtp2U_usernameW(m_pObj)); }
			set { CkFtp2U_putUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Bool flag with the 0/1 mapping.
		/// </summary>
		public bool VerboseLogging {
		get {
			int retval = CkFtp2U_getVerboseLoggingW(m_pObj);
			return retval != 0;
		}
		set {
			CkFtp2U_putVerboseLoggingW(m_pObj,value ? 1 : 0);
		}
		}


		/// <summary>
		/// Read-only string fetched from native code on each access.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkFtp2U_versionW(m_pObj)); }
		}


		/// <summary>
		/// Blocks until the native call returns. The local path is passed first and the remote path
		/// second; a status of 0 gives false and any other value gives true.
		/// </summary>
		public bool AppendFile(string localFilePath, string remoteFilePath)
		{
			int retVal = CkFtp2U_AppendFileW(m_pObj,localFilePath,remoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the AppendFile method with the arguments provided.
		/// </summary>
		public Task AppendFileAsync(string localFilePath, string remoteFilePath)
		{
			// A zero task pointer becomes null, so callers must null-check before using the
			// result.
			IntPtr retObj = CkFtp2U_AppendFileAsyncW(m_pObj,localFilePath,remoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Copies the array into a temporary native byte container, makes the call, then frees the
		/// helper buffer and the container before converting the status.
		/// </summary>
		public bool AppendFileFromBinaryData(string remoteFilename, byte[] content)
		{
			// Allocates the native container that the entry point takes in place of a managed
			// array.
			IntPtr bd_content = newCkByteData();
			// Fills the container from content. The returned pointer is released below with
			// Marshal.FreeHGlobal when it is non-zero.
			IntPtr buf_content = ckFromBytes(content, bd_content);
			int retVal = CkFtp2U_AppendFileFromBinaryDataW(m_pObj,remoteFilename,bd_content);
			// Freed before the container is disposed, which reverses the order of allocation.
			if (buf_content != IntPtr.Zero) Marshal.FreeHGlobal(buf_content);
			// Releases the container created by newCkByteData; this wrapper does not keep it.
			disposeCkByteData(bd_content);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the AppendFileFromBinaryData method with the arguments provided.
		/// </summary>
		public Task AppendFileFromBinaryDataAsync(string remoteFilename, byte[] content)
		{
			// Builds the same temporary byte container as the blocking form.
			IntPtr bd_content = newCkByteData();
			IntPtr buf_content = ckFromBytes(content, bd_content);
			IntPtr retObj = CkFtp2U_AppendFileFromBinaryDataAsyncW(m_pObj,remoteFilename,bd_content);
			// The side buffer and container are released before the Task wrapper is built, so the
			// managed side keeps no reference to them.
			if (buf_content != IntPtr.Zero) Marshal.FreeHGlobal(buf_content);
			disposeCkByteData(bd_content);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// The text crosses as UTF-16 and the charset is sent as a separate string; the wrapper
		/// does no encoding itself.
		/// </summary>
		public bool AppendFileFromTextData(string remoteFilename, string textData, string charset)
		{
			int retVal = CkFtp2U_AppendFileFromTextDataW(m_pObj,remoteFilename,textData,charset);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the AppendFileFromTextData method with the arguments provided.
		/// </summary>
		public Task AppendFileFromTextDataAsync(string remoteFilename, string textData, string charset)
		{
			// Same argument order as the blocking form; a zero result becomes null.
			IntPtr retObj = CkFtp2U_AppendFileFromTextDataAsyncW(m_pObj,remoteFilename,textData,charset);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// The native function returns nothing, so there is no status here.
		/// </summary>
		public void AsyncAbort()
		{
			CkFtp2U_AsyncAbortW(m_pObj);
		}

		/// <summary>
		/// Returns a bool rather than a Task, so this call produces no object to wait on.
		/// </summary>
		public bool AsyncAppendFileStart(string localFilename, string remoteFilename)
		{
			int retVal = CkFtp2U_AsyncAppendFileStartW(m_pObj,localFilename,remoteFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// The remote name comes first and the local name second, the reverse of AsyncPutFileStart
		/// and AsyncAppendFileStart.
		/// </summary>
		public bool AsyncGetFileStart(string remoteFilename, string localFilename)
		{
			int retVal = CkFtp2U_AsyncGetFileStartW(m_pObj,remoteFilename,localFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// Local name first and remote second, the same order as AppendFile and PutFile.
		/// </summary>
		public bool AsyncPutFileStart(string localFilename, string remoteFilename)
		{
			int retVal = CkFtp2U_AsyncPutFileStartW(m_pObj,localFilename,remoteFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// A status of 0 gives false; no managed copy of the directory is kept.
		/// </summary>
		public bool ChangeRemoteDir(string remoteDirPath)
		{
			int retVal = CkFtp2U_ChangeRemoteDirW(m_pObj,remoteDirPath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChangeRemoteDir method with the arguments provided.
		/// </summary>
		public Task ChangeRemoteDirAsync(string remoteDirPath)
		{
			// Wraps the native task pointer, or returns null for IntPtr.Zero.
			IntPtr retObj = CkFtp2U_ChangeRemoteDirAsyncW(m_pObj,remoteDirPath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Takes no arguments beyond the handle; a nonzero status gives true.
		/// </summary>
		public bool CheckConnection()
		{
			int retVal = CkFtp2U_CheckConnectionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CheckConnection method with no arguments.
		/// </summary>
		public Task CheckConnectionAsync()
		{
			IntPtr retObj = CkFtp2U_CheckConnectionAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool result built from the native int status.
		/// </summary>
		public bool ClearControlChannel()
		{
			int retVal = CkFtp2U_ClearControlChannelW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ClearControlChannel method with no arguments.
		/// </summary>
		public Task ClearControlChannelAsync()
		{
			IntPtr retObj = CkFtp2U_ClearControlChannelAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Void on both sides, so there is nothing to check afterwards.
		/// </summary>
		public void ClearDirCache()
		{
			CkFtp2U_ClearDirCacheW(m_pObj);
		}

		/// <summary>
		/// Returns nothing; SessionLog reads the native text it affects.
		/// </summary>
		public void ClearSessionLog()
		{
			CkFtp2U_ClearSessionLogW(m_pObj);
		}

		/// <summary>
		/// Uses the settings already stored on the native object; no arguments are passed here.
		/// </summary>
		public bool Connect()
		{
			int retVal = CkFtp2U_ConnectW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Connect method with no arguments.
		/// </summary>
		public Task ConnectAsync()
		{
			// A null return means no task object was produced.
			IntPtr retObj = CkFtp2U_ConnectAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// The wrapper keeps no managed state between this and LoginAfterConnectOnly; each is a
		/// separate native call.
		/// </summary>
		public bool ConnectOnly()
		{
			int retVal = CkFtp2U_ConnectOnlyW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ConnectOnly method with no arguments.
		/// </summary>
		public Task ConnectOnlyAsync()
		{
			IntPtr retObj = CkFtp2U_ConnectOnlyAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool result from the native status; takes no arguments.
		/// </summary>
		public bool ConvertToTls()
		{
			int retVal = CkFtp2U_ConvertToTlsW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ConvertToTls method with no arguments.
		/// </summary>
		public Task ConvertToTlsAsync()
		{
			IntPtr retObj = CkFtp2U_ConvertToTlsAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Returns text converted with ckFromUni; PutPlan accepts a string of the same type.
		/// </summary>
		public string CreatePlan(string localDir)
		{
			IntPtr retStr = CkFtp2U_createPlanW(m_pObj,localDir);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CreatePlan method with the arguments provided.
		/// </summary>
		public Task CreatePlanAsync(string localDir)
		{
			IntPtr retObj = CkFtp2U_CreatePlanAsyncW(m_pObj,localDir);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Nonzero status gives true.
		/// </summary>
		public bool CreateRemoteDir(string remoteDirPath)
		{
			int retVal = CkFtp2U_CreateRemoteDirW(m_pObj,remoteDirPath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CreateRemoteDir method with the arguments provided.
		/// </summary>
		public Task CreateRemoteDirAsync(string remoteDirPath)
		{
			IntPtr retObj = CkFtp2U_CreateRemoteDirAsyncW(m_pObj,remoteDirPath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// The native int is returned unchanged rather than reduced to bool, so callers receive the
		/// full value.
		/// </summary>
		public int DeleteMatching(string remotePattern)
		{
			int retVal = CkFtp2U_DeleteMatchingW(m_pObj,remotePattern);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the DeleteMatching method with the arguments provided.
		/// </summary>
		public Task DeleteMatchingAsync(string remotePattern)
		{
			IntPtr retObj = CkFtp2U_DeleteMatchingAsyncW(m_pObj,remotePattern);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Nonzero status gives true.
		/// </summary>
		public bool DeleteRemoteFile(string remoteFilePath)
		{
			int retVal = CkFtp2U_DeleteRemoteFileW(m_pObj,remoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DeleteRemoteFile method with the arguments provided.
		/// </summary>
		public Task DeleteRemoteFileAsync(string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_DeleteRemoteFileAsyncW(m_pObj,remoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Takes no path argument, so whatever it acts on comes from state already held by the
		/// native object.
		/// </summary>
		public bool DeleteTree()
		{
			int retVal = CkFtp2U_DeleteTreeW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DeleteTree method with no arguments.
		/// </summary>
		public Task DeleteTreeAsync()
		{
			IntPtr retObj = CkFtp2U_DeleteTreeAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Returns the raw int; it is not written into ProxyMethod by the wrapper.
		/// </summary>
		public int DetermineProxyMethod()
		{
			int retVal = CkFtp2U_DetermineProxyMethodW(m_pObj);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the DetermineProxyMethod method with no arguments.
		/// </summary>
		public Task DetermineProxyMethodAsync()
		{
			IntPtr retObj = CkFtp2U_DetermineProxyMethodAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result converted with ckFromUni.
		/// </summary>
		public string DetermineSettings()
		{
			IntPtr retStr = CkFtp2U_determineSettingsW(m_pObj);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DetermineSettings method with no arguments.
		/// </summary>
		public Task DetermineSettingsAsync()
		{
			IntPtr retObj = CkFtp2U_DetermineSettingsAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result; the wrapper does not parse the XML-named output.
		/// </summary>
		public string DirTreeXml()
		{
			IntPtr retStr = CkFtp2U_dirTreeXmlW(m_pObj);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DirTreeXml method with no arguments.
		/// </summary>
		public Task DirTreeXmlAsync()
		{
			IntPtr retObj = CkFtp2U_DirTreeXmlAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Does not release the native object; the handle stays valid, and disposeUnmanaged remains
		/// the only release path.
		/// </summary>
		public bool Disconnect()
		{
			int retVal = CkFtp2U_DisconnectW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Disconnect method with no arguments.
		/// </summary>
		public Task DisconnectAsync()
		{
			IntPtr retObj = CkFtp2U_DisconnectAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool from the native status; localRoot is passed through as given.
		/// </summary>
		public bool DownloadTree(string localRoot)
		{
			int retVal = CkFtp2U_DownloadTreeW(m_pObj,localRoot);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DownloadTree method with the arguments provided.
		/// </summary>
		public Task DownloadTreeAsync(string localRoot)
		{
			IntPtr retObj = CkFtp2U_DownloadTreeAsyncW(m_pObj,localRoot);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result converted with ckFromUni.
		/// </summary>
		public string Feat()
		{
			IntPtr retStr = CkFtp2U_featW(m_pObj);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Feat method with no arguments.
		/// </summary>
		public Task FeatAsync()
		{
			IntPtr retObj = CkFtp2U_FeatAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// A non-zero pointer is wrapped in a new CkDateTime that receives the handle, and
		/// IntPtr.Zero gives null. Each call builds a separate wrapper object.
		/// </summary>
		public CkDateTime GetCreateDt(int index)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj); }
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetCreateDt method with the arguments provided.
		/// </summary>
		public Task GetCreateDtAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Same wrapping rule as GetCreateDt, but the entry is chosen by name rather than index.
		/// </summary>
		public CkDateTime GetCreateDtByName(string filename)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtByNameW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj); }
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetCreateDtByName method with the arguments provided.
		/// </summary>
		public Task GetCreateDtByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetCreateDtByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String form of the by-name creation time, converted with ckFromUni.
		/// </summary>
		public string GetCreateTimeByNameStr(string filename)
		{
			IntPtr retStr = CkFtp2U_getCreateTimeByNameStrW(m_pObj,filename);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetCreateTimeByNameStr method with the arguments provided.
		/// </summary>
		public Task GetCreateTimeByNameStrAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetCreateTimeByNameStrAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// index is passed unchanged with no managed bounds check.
		/// </summary>
		public string GetCreateTimeStr(int index)
		{
			IntPtr retStr = CkFtp2U_getCreateTimeStrW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetCreateTimeStr method with the arguments provided.
		/// </summary>
		public Task GetCreateTimeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetCreateTimeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result converted with ckFromUni.
		/// </summary>
		public string GetCurrentRemoteDir()
		{
			IntPtr retStr = CkFtp2U_getCurrentRemoteDirW(m_pObj);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetCurrentRemoteDir method with no arguments.
		/// </summary>
		public Task GetCurrentRemoteDirAsync()
		{
			IntPtr retObj = CkFtp2U_GetCurrentRemoteDirAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Returns the raw int count rather than a bool.
		/// </summary>
		public int GetDirCount()
		{
			int retVal = CkFtp2U_GetDirCountW(m_pObj);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetDirCount method with no arguments.
		/// </summary>
		public Task GetDirCountAsync()
		{
			IntPtr retObj = CkFtp2U_GetDirCountAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Remote path first and local path second, the reverse of PutFile.
		/// </summary>
		public bool GetFile(string remoteFilePath, string localFilePath)
		{
			int retVal = CkFtp2U_GetFileW(m_pObj,remoteFilePath,localFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFile method with the arguments provided.
		/// </summary>
		public Task GetFileAsync(string remoteFilePath, string localFilePath)
		{
			IntPtr retObj = CkFtp2U_GetFileAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// A null binData is sent as IntPtr.Zero rather than raising an exception in managed code.
		/// </summary>
		public bool GetFileBd(string remoteFilePath, BinData binData)
		{
			int retVal = CkFtp2U_GetFileBdW(m_pObj,remoteFilePath,binData == null ? IntPtr.Zero : binData.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileBd method with the arguments provided.
		/// </summary>
		public Task GetFileBdAsync(string remoteFilePath, BinData binData)
		{
			IntPtr retObj = CkFtp2U_GetFileBdAsyncW(m_pObj,remoteFilePath,binData == null ? IntPtr.Zero : binData.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// index is passed unchanged; NumFilesAndDirs is the read-only count alongside it.
		/// </summary>
		public string GetFilename(int index)
		{
			IntPtr retStr = CkFtp2U_getFilenameW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFilename method with the arguments provided.
		/// </summary>
		public Task GetFilenameAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetFilenameAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// This StringBuilder exposes getImpl, so it is not the System.Text type: names in the
		/// enclosing namespace are found before the file-level using directive.
		/// </summary>
		public bool GetFileSb(string remoteFilePath, string charset, StringBuilder sb)
		{
			int retVal = CkFtp2U_GetFileSbW(m_pObj,remoteFilePath,charset,sb == null ? IntPtr.Zero : sb.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileSb method with the arguments provided.
		/// </summary>
		public Task GetFileSbAsync(string remoteFilePath, string charset, StringBuilder sb)
		{
			IntPtr retObj = CkFtp2U_GetFileSbAsyncW(m_pObj,remoteFilePath,charset,sb == null ? IntPtr.Zero : sb.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Stream likewise must expose getImpl; a null argument is sent as IntPtr.Zero.
		/// </summary>
		public bool GetFileToStream(string remoteFilePath, Stream toStream)
		{
			int retVal = CkFtp2U_GetFileToStreamW(m_pObj,remoteFilePath,toStream == null ? IntPtr.Zero : toStream.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileToStream method with the arguments provided.
		/// </summary>
		public Task GetFileToStreamAsync(string remoteFilePath, Stream toStream)
		{
			IntPtr retObj = CkFtp2U_GetFileToStreamAsyncW(m_pObj,remoteFilePath,toStream == null ? IntPtr.Zero : toStream.getImpl());
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result for the given index.
		/// </summary>
		public string GetGroup(int index)
		{
			IntPtr retStr = CkFtp2U_getGroupW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetGroup method with the arguments provided.
		/// </summary>
		public Task GetGroupAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetGroupAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// A nonzero native result gives true.
		/// </summary>
		public bool GetIsDirectory(int index)
		{
			int retVal = CkFtp2U_GetIsDirectoryW(m_pObj,index);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetIsDirectory method with the arguments provided.
		/// </summary>
		public Task GetIsDirectoryAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetIsDirectoryAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Same bool conversion as GetIsDirectory.
		/// </summary>
		public bool GetIsSymbolicLink(int index)
		{
			int retVal = CkFtp2U_GetIsSymbolicLinkW(m_pObj,index);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetIsSymbolicLink method with the arguments provided.
		/// </summary>
		public Task GetIsSymbolicLinkAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetIsSymbolicLinkAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Wraps a non-zero pointer in a new CkDateTime and returns null for IntPtr.Zero.
		/// </summary>
		public CkDateTime GetLastAccessDt(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastAccessDtW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj); }
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastAccessDt method with the arguments provided.
		/// </summary>
		public Task GetLastAccessDtAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastAccessDtAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// By-name variant with the same null-or-wrapper result.
		/// </summary>
		public CkDateTime GetLastAccessDtByName(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastAccessDtByNameW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj); }
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastAccessDtByName method with the arguments provided.
		/// </summary>
		public Task GetLastAccessDtByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastAccessDtByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String form converted with ckFromUni.
		/// </summary>
		public string GetLastAccessTimeByNameStr(string filename)
		{
			IntPtr retStr = CkFtp2U_getLastAccessTimeByNameStrW(m_pObj,filename);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastAccessTimeByNameStr method with the arguments provided.
		/// </summary>
		public Task GetLastAccessTimeByNameStrAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastAccessTimeByNameStrAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String form selected by index.
		/// </summary>
		public string GetLastAccessTimeStr(int index)
		{
			IntPtr retStr = CkFtp2U_getLastAccessTimeStrW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastAccessTimeStr method with the arguments provided.
		/// </summary>
		public Task GetLastAccessTimeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastAccessTimeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// New CkDateTime per call, or null.
		/// </summary>
		public CkDateTime GetLastModDt(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj); }
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastModDt method with the arguments provided.
		/// </summary>
		public Task GetLastModDtAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// By-name variant of GetLastModDt.
		/// </summary>
		public CkDateTime GetLastModDtByName(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtByNameW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new CkDateTime(retObj); }
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastModDtByName method with the arguments provided.
		/// </summary>
		public Task GetLastModDtByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastModDtByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result for the named entry.
		/// </summary>
		public string GetLastModifiedTimeByNameStr(string filename)
		{
			IntPtr retStr = CkFtp2U_getLastModifiedTimeByNameStrW(m_pObj,filename);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastModifiedTimeByNameStr method with the arguments provided.
		/// </summary>
		public Task GetLastModifiedTimeByNameStrAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result for the indexed entry.
		/// </summary>
		public string GetLastModifiedTimeStr(int index)
		{
			IntPtr retStr = CkFtp2U_getLastModifiedTimeStrW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetLastModifiedTimeStr method with the arguments provided.
		/// </summary>
		public Task GetLastModifiedTimeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetLastModifiedTimeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result; index is not range-checked here.
		/// </summary>
		public string GetOwner(int index)
		{
			IntPtr retStr = CkFtp2U_getOwnerW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetOwner method with the arguments provided.
		/// </summary>
		public Task GetOwnerAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetOwnerAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result for the given index.
		/// </summary>
		public string GetPermissions(int index)
		{
			IntPtr retStr = CkFtp2U_getPermissionsW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetPermissions method with the arguments provided.
		/// </summary>
		public Task GetPermissionsAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetPermissionsAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result for the given index.
		/// </summary>
		public string GetPermType(int index)
		{
			IntPtr retStr = CkFtp2U_getPermTypeW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetPermType method with the arguments provided.
		/// </summary>
		public Task GetPermTypeAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetPermTypeAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Builds the byte array from a native output container. The int status from native code is
		/// discarded, so this method cannot report failure through its return value.
		/// </summary>
		public byte[] GetRemoteFileBinaryData(string remoteFilename)
		{
			// The container must exist before the call because native code writes into it.
			IntPtr bd_pRetVal = newCkByteData();
			CkFtp2U_GetRemoteFileBinaryDataW(m_pObj,remoteFilename,bd_pRetVal);
			// Copies the container contents into a managed array before the container is released
			// on the next line.
			byte[] returnedValue = ckToBytes(bd_pRetVal);
			disposeCkByteData(bd_pRetVal);
			return returnedValue;
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetRemoteFileBinaryData method with the arguments provided.
		/// </summary>
		public Task GetRemoteFileBinaryDataAsync(string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_GetRemoteFileBinaryDataAsyncW(m_pObj,remoteFilename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Both strings are passed as UTF-16; the result is converted with ckFromUni.
		/// </summary>
		public string GetRemoteFileTextC(string remoteFilename, string charset)
		{
			IntPtr retStr = CkFtp2U_getRemoteFileTextCW(m_pObj,remoteFilename,charset);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetRemoteFileTextC method with the arguments provided.
		/// </summary>
		public Task GetRemoteFileTextCAsync(string remoteFilename, string charset)
		{
			IntPtr retObj = CkFtp2U_GetRemoteFileTextCAsyncW(m_pObj,remoteFilename,charset);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Same as GetRemoteFileTextC without a charset argument.
		/// </summary>
		public string GetRemoteFileTextData(string remoteFilename)
		{
			IntPtr retStr = CkFtp2U_getRemoteFileTextDataW(m_pObj,remoteFilename);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetRemoteFileTextData method with the arguments provided.
		/// </summary>
		public Task GetRemoteFileTextDataAsync(string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_GetRemoteFileTextDataAsyncW(m_pObj,remoteFilename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Returns a signed 32-bit size. A 3,000,000,000-byte file is larger than int.MaxValue,
		/// 2,147,483,647, so use GetSize64 or GetSizeStr for it.
		/// </summary>
		public int GetSize(int index)
		{
			int retVal = CkFtp2U_GetSizeW(m_pObj,index);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetSize method with the arguments provided.
		/// </summary>
		public Task GetSizeAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetSizeAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// 64-bit form with no Async counterpart.
		/// </summary>
		public Int64 GetSize64(int index)
		{
			Int64 retVal = CkFtp2U_GetSize64W(m_pObj,index);
			return retVal;
		}

		/// <summary>
		/// 32-bit by-name form with the same 2,147,483,647 ceiling as GetSize.
		/// </summary>
		public int GetSizeByName(string filename)
		{
			int retVal = CkFtp2U_GetSizeByNameW(m_pObj,filename);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetSizeByName method with the arguments provided.
		/// </summary>
		public Task GetSizeByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetSizeByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// 64-bit by-name form; like GetSize64, it has no Async variant.
		/// </summary>
		public Int64 GetSizeByName64(string filename)
		{
			Int64 retVal = CkFtp2U_GetSizeByName64W(m_pObj,filename);
			return retVal;
		}

		/// <summary>
		/// Returns the size as text, so the int range limit of GetSize does not apply to the value
		/// the caller receives.
		/// </summary>
		public string GetSizeStr(int index)
		{
			IntPtr retStr = CkFtp2U_getSizeStrW(m_pObj,index);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetSizeStr method with the arguments provided.
		/// </summary>
		public Task GetSizeStrAsync(int index)
		{
			IntPtr retObj = CkFtp2U_GetSizeStrAsyncW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// By-name string form of the size.
		/// </summary>
		public string GetSizeStrByName(string filename)
		{
			IntPtr retStr = CkFtp2U_getSizeStrByNameW(m_pObj,filename);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetSizeStrByName method with the arguments provided.
		/// </summary>
		public Task GetSizeStrByNameAsync(string filename)
		{
			IntPtr retObj = CkFtp2U_GetSizeStrByNameAsyncW(m_pObj,filename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Wraps a non-zero pointer in a new Cert and returns null for IntPtr.Zero; there is no
		/// Async form.
		/// </summary>
		public Cert GetSslServerCert()
		{
			IntPtr retObj = CkFtp2U_GetSslServerCertW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Cert(retObj); }
		}

		/// <summary>
		/// pattern is forwarded as given, and the listing comes back as text.
		/// </summary>
		public string GetTextDirListing(string pattern)
		{
			IntPtr retStr = CkFtp2U_getTextDirListingW(m_pObj,pattern);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetTextDirListing method with the arguments provided.
		/// </summary>
		public Task GetTextDirListingAsync(string pattern)
		{
			IntPtr retObj = CkFtp2U_GetTextDirListingAsyncW(m_pObj,pattern);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Same pattern argument; the returned text is not parsed here.
		/// </summary>
		public string GetXmlDirListing(string pattern)
		{
			IntPtr retStr = CkFtp2U_getXmlDirListingW(m_pObj,pattern);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetXmlDirListing method with the arguments provided.
		/// </summary>
		public Task GetXmlDirListingAsync(string pattern)
		{
			IntPtr retObj = CkFtp2U_GetXmlDirListingAsyncW(m_pObj,pattern);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Blocking only; a nonzero status gives true.
		/// </summary>
		public bool IsUnlocked()
		{
			int retVal = CkFtp2U_IsUnlockedW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// chunkSize is forwarded unchanged; the wrapper accepts zero or negative values and leaves
		/// them to native code.
		/// </summary>
		public bool LargeFileUpload(string localPath, string remotePath, int chunkSize)
		{
			int retVal = CkFtp2U_LargeFileUploadW(m_pObj,localPath,remotePath,chunkSize);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the LargeFileUpload method with the arguments provided.
		/// </summary>
		public Task LargeFileUploadAsync(string localPath, string remotePath, int chunkSize)
		{
			IntPtr retObj = CkFtp2U_LargeFileUploadAsyncW(m_pObj,localPath,remotePath,chunkSize);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool from the native status; no managed flag records whether ConnectOnly ran first.
		/// </summary>
		public bool LoginAfterConnectOnly()
		{
			int retVal = CkFtp2U_LoginAfterConnectOnlyW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the LoginAfterConnectOnly method with no arguments.
		/// </summary>
		public Task LoginAfterConnectOnlyAsync()
		{
			IntPtr retObj = CkFtp2U_LoginAfterConnectOnlyAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Returns the raw int from native code instead of a bool.
		/// </summary>
		public int MGetFiles(string remotePattern, string localDir)
		{
			int retVal = CkFtp2U_MGetFilesW(m_pObj,remotePattern,localDir);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the MGetFiles method with the arguments provided.
		/// </summary>
		public Task MGetFilesAsync(string remotePattern, string localDir)
		{
			IntPtr retObj = CkFtp2U_MGetFilesAsyncW(m_pObj,remotePattern,localDir);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Takes only a pattern and returns the raw int unchanged.
		/// </summary>
		public int MPutFiles(string pattern)
		{
			int retVal = CkFtp2U_MPutFilesW(m_pObj,pattern);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the MPutFiles method with the arguments provided.
		/// </summary>
		public Task MPutFilesAsync(string pattern)
		{
			IntPtr retObj = CkFtp2U_MPutFilesAsyncW(m_pObj,pattern);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result converted with ckFromUni.
		/// </summary>
		public string NlstXml(string remoteDirPattern)
		{
			IntPtr retStr = CkFtp2U_nlstXmlW(m_pObj,remoteDirPattern);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the NlstXml method with the arguments provided.
		/// </summary>
		public Task NlstXmlAsync(string remoteDirPattern)
		{
			IntPtr retObj = CkFtp2U_NlstXmlAsyncW(m_pObj,remoteDirPattern);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool from the native status; takes no arguments.
		/// </summary>
		public bool Noop()
		{
			int retVal = CkFtp2U_NoopW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Noop method with no arguments.
		/// </summary>
		public Task NoopAsync()
		{
			IntPtr retObj = CkFtp2U_NoopAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Local path first and remote path second; nonzero status gives true.
		/// </summary>
		public bool PutFile(string localFilePath, string remoteFilePath)
		{
			int retVal = CkFtp2U_PutFileW(m_pObj,localFilePath,remoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutFile method with the arguments provided.
		/// </summary>
		public Task PutFileAsync(string localFilePath, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_PutFileAsyncW(m_pObj,localFilePath,remoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// The data handle comes before the remote path, the reverse of GetFileBd. A null binData
		/// is sent as IntPtr.Zero.
		/// </summary>
		public bool PutFileBd(BinData binData, string remoteFilePath)
		{
			int retVal = CkFtp2U_PutFileBdW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl(),remoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutFileBd method with the arguments provided.
		/// </summary>
		public Task PutFileBdAsync(BinData binData, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_PutFileBdAsyncW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl(),remoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Uses the same temporary container sequence as AppendFileFromBinaryData: allocate, fill,
		/// call, free the buffer, dispose the container.
		/// </summary>
		public bool PutFileFromBinaryData(string remoteFilename, byte[] content)
		{
			IntPtr bd_content = newCkByteData();
			IntPtr buf_content = ckFromBytes(content, bd_content);
			// The container handle, not the managed array, is what native code receives.
			int retVal = CkFtp2U_PutFileFromBinaryDataW(m_pObj,remoteFilename,bd_content);
			if (buf_content != IntPtr.Zero) Marshal.FreeHGlobal(buf_content);
			disposeCkByteData(bd_content);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutFileFromBinaryData method with the arguments provided.
		/// </summary>
		public Task PutFileFromBinaryDataAsync(string remoteFilename, byte[] content)
		{
			// The temporaries are cleaned up in the same order as in the blocking form, before the
			// Task wrapper is built.
			IntPtr bd_content = newCkByteData();
			IntPtr buf_content = ckFromBytes(content, bd_content);
			IntPtr retObj = CkFtp2U_PutFileFromBinaryDataAsyncW(m_pObj,remoteFilename,bd_content);
			if (buf_content != IntPtr.Zero) Marshal.FreeHGlobal(buf_content);
			disposeCkByteData(bd_content);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// The text is sent as UTF-16 with the charset name alongside it.
		/// </summary>
		public bool PutFileFromTextData(string remoteFilename, string textData, string charset)
		{
			int retVal = CkFtp2U_PutFileFromTextDataW(m_pObj,remoteFilename,textData,charset);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutFileFromTextData method with the arguments provided.
		/// </summary>
		public Task PutFileFromTextDataAsync(string remoteFilename, string textData, string charset)
		{
			IntPtr retObj = CkFtp2U_PutFileFromTextDataAsyncW(m_pObj,remoteFilename,textData,charset);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// includeBom becomes an int: true sends 1 and false sends 0. A null sb is sent as
		/// IntPtr.Zero.
		/// </summary>
		public bool PutFileSb(StringBuilder sb, string charset, bool includeBom, string remoteFilePath)
		{
			int retVal = CkFtp2U_PutFileSbW(m_pObj,sb == null ? IntPtr.Zero : sb.getImpl(),charset,(includeBom) ? 1 : 0,remoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutFileSb method with the arguments provided.
		/// </summary>
		public Task PutFileSbAsync(StringBuilder sb, string charset, bool includeBom, string remoteFilePath)
		{
			IntPtr retObj = CkFtp2U_PutFileSbAsyncW(m_pObj,sb == null ? IntPtr.Zero : sb.getImpl(),charset,(includeBom) ? 1 : 0,remoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Takes the plan as a string, the type CreatePlan returns; the wrapper does not parse it.
		/// </summary>
		public bool PutPlan(string plan, string alreadyDoneFilename)
		{
			int retVal = CkFtp2U_PutPlanW(m_pObj,plan,alreadyDoneFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutPlan method with the arguments provided.
		/// </summary>
		public Task PutPlanAsync(string plan, string alreadyDoneFilename)
		{
			IntPtr retObj = CkFtp2U_PutPlanAsyncW(m_pObj,plan,alreadyDoneFilename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool from the native status; localDir is forwarded unchanged.
		/// </summary>
		public bool PutTree(string localDir)
		{
			int retVal = CkFtp2U_PutTreeW(m_pObj,localDir);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the PutTree method with the arguments provided.
		/// </summary>
		public Task PutTreeAsync(string localDir)
		{
			IntPtr retObj = CkFtp2U_PutTreeAsyncW(m_pObj,localDir);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Returns only a bool status, while SendCommand returns the reply text.
		/// </summary>
		public bool Quote(string cmd)
		{
			int retVal = CkFtp2U_QuoteW(m_pObj,cmd);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Quote method with the arguments provided.
		/// </summary>
		public Task QuoteAsync(string cmd)
		{
			IntPtr retObj = CkFtp2U_QuoteAsyncW(m_pObj,cmd);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Nonzero status gives true.
		/// </summary>
		public bool RemoveRemoteDir(string remoteDirPath)
		{
			int retVal = CkFtp2U_RemoveRemoteDirW(m_pObj,remoteDirPath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RemoveRemoteDir method with the arguments provided.
		/// </summary>
		public Task RemoveRemoteDirAsync(string remoteDirPath)
		{
			IntPtr retObj = CkFtp2U_RemoveRemoteDirAsyncW(m_pObj,remoteDirPath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Existing path first, new path second, both as UTF-16 strings.
		/// </summary>
		public bool RenameRemoteFile(string existingRemoteFilePath, string newRemoteFilePath)
		{
			int retVal = CkFtp2U_RenameRemoteFileW(m_pObj,existingRemoteFilePath,newRemoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RenameRemoteFile method with the arguments provided.
		/// </summary>
		public Task RenameRemoteFileAsync(string existingRemoteFilePath, string newRemoteFilePath)
		{
			IntPtr retObj = CkFtp2U_RenameRemoteFileAsyncW(m_pObj,existingRemoteFilePath,newRemoteFilePath);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Blocking only; the path is forwarded as given.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkFtp2U_SaveLastErrorW(m_pObj,path);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns text converted with ckFromUni instead of a status flag.
		/// </summary>
		public string SendCommand(string cmd)
		{
			IntPtr retStr = CkFtp2U_sendCommandW(m_pObj,cmd);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendCommand method with the arguments provided.
		/// </summary>
		public Task SendCommandAsync(string cmd)
		{
			IntPtr retObj = CkFtp2U_SendCommandAsyncW(m_pObj,cmd);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Bool from the native status; HasModeZ is a separate read-only property.
		/// </summary>
		public bool SetModeZ()
		{
			int retVal = CkFtp2U_SetModeZW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetModeZ method with no arguments.
		/// </summary>
		public Task SetModeZAsync()
		{
			IntPtr retObj = CkFtp2U_SetModeZAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Void, so there is no status to check.
		/// </summary>
		public void SetOldestDateStr(string oldestDateTimeStr)
		{
			CkFtp2U_SetOldestDateStrW(m_pObj,oldestDateTimeStr);
		}

		/// <summary>
		/// Returns a bool; the option text is opaque to the wrapper.
		/// </summary>
		public bool SetOption(string option)
		{
			int retVal = CkFtp2U_SetOptionW(m_pObj,option);
			return (retVal != 0);
		}

		/// <summary>
		/// The date string comes before the file name, the same order as SetRemoteFileDt.
		/// </summary>
		public bool SetRemoteFileDateTimeStr(string dateTimeStr, string remoteFilename)
		{
			int retVal = CkFtp2U_SetRemoteFileDateTimeStrW(m_pObj,dateTimeStr,remoteFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetRemoteFileDateTimeStr method with the arguments provided.
		/// </summary>
		public Task SetRemoteFileDateTimeStrAsync(string dateTimeStr, string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_SetRemoteFileDateTimeStrAsyncW(m_pObj,dateTimeStr,remoteFilename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// A null dt is sent as IntPtr.Zero rather than raising an exception in managed code.
		/// </summary>
		public bool SetRemoteFileDt(CkDateTime dt, string remoteFilename)
		{
			int retVal = CkFtp2U_SetRemoteFileDtW(m_pObj,dt == null ? IntPtr.Zero : dt.getImpl(),remoteFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetRemoteFileDt method with the arguments provided.
		/// </summary>
		public Task SetRemoteFileDtAsync(CkDateTime dt, string remoteFilename)
		{
			IntPtr retObj = CkFtp2U_SetRemoteFileDtAsyncW(m_pObj,dt == null ? IntPtr.Zero : dt.getImpl(),remoteFilename);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Void: both strings are forwarded and no result comes back.
		/// </summary>
		public void SetSslCertRequirement(string reqName, string reqValue)
		{
			CkFtp2U_SetSslCertRequirementW(m_pObj,reqName,reqValue);
		}

		/// <summary>
		/// A null cert is sent as IntPtr.Zero; nonzero status gives true.
		/// </summary>
		public bool SetSslClientCert(Cert cert)
		{
			int retVal = CkFtp2U_SetSslClientCertW(m_pObj,cert == null ? IntPtr.Zero : cert.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Both strings are forwarded as given; the wrapper does not read any file itself.
		/// </summary>
		public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
		{
			int retVal = CkFtp2U_SetSslClientCertPemW(m_pObj,pemDataOrFilename,pemPassword);
			return (retVal != 0);
		}

		/// <summary>
		/// Same pattern as the PEM variant, with a file name and password string.
		/// </summary>
		public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
		{
			int retVal = CkFtp2U_SetSslClientCertPfxW(m_pObj,pfxFilename,pfxPassword);
			return (retVal != 0);
		}

		/// <summary>
		/// Bool from the native status; takes no arguments.
		/// </summary>
		public bool SetTypeAscii()
		{
			int retVal = CkFtp2U_SetTypeAsciiW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetTypeAscii method with no arguments.
		/// </summary>
		public Task SetTypeAsciiAsync()
		{
			IntPtr retObj = CkFtp2U_SetTypeAsciiAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Counterpart of SetTypeAscii with the same bool conversion.
		/// </summary>
		public bool SetTypeBinary()
		{
			int retVal = CkFtp2U_SetTypeBinaryW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetTypeBinary method with no arguments.
		/// </summary>
		public Task SetTypeBinaryAsync()
		{
			IntPtr retObj = CkFtp2U_SetTypeBinaryAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// siteCommand is forwarded unchanged; the result is a bool status.
		/// </summary>
		public bool Site(string siteCommand)
		{
			int retVal = CkFtp2U_SiteW(m_pObj,siteCommand);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Site method with the arguments provided.
		/// </summary>
		public Task SiteAsync(string siteCommand)
		{
			IntPtr retObj = CkFtp2U_SiteAsyncW(m_pObj,siteCommand);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// No status is returned, and the int is forwarded unchanged, including zero or negative
		/// values.
		/// </summary>
		public void SleepMs(int millisec)
		{
			CkFtp2U_SleepMsW(m_pObj,millisec);
		}

		/// <summary>
		/// String result converted with ckFromUni.
		/// </summary>
		public string Stat()
		{
			IntPtr retStr = CkFtp2U_statW(m_pObj);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Stat method with no arguments.
		/// </summary>
		public Task StatAsync()
		{
			IntPtr retObj = CkFtp2U_StatAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// localRoot is forwarded unchanged; nonzero status gives true.
		/// </summary>
		public bool SyncDeleteRemote(string localRoot)
		{
			int retVal = CkFtp2U_SyncDeleteRemoteW(m_pObj,localRoot);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncDeleteRemote method with the arguments provided.
		/// </summary>
		public Task SyncDeleteRemoteAsync(string localRoot)
		{
			IntPtr retObj = CkFtp2U_SyncDeleteRemoteAsyncW(m_pObj,localRoot);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// mode is a raw int passed straight through; the wrapper does not check it.
		/// </summary>
		public bool SyncLocalDir(string localRoot, int mode)
		{
			int retVal = CkFtp2U_SyncLocalDirW(m_pObj,localRoot,mode);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncLocalDir method with the arguments provided.
		/// </summary>
		public Task SyncLocalDirAsync(string localRoot, int mode)
		{
			IntPtr retObj = CkFtp2U_SyncLocalDirAsyncW(m_pObj,localRoot,mode);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Same arguments as SyncLocalDir, but a separate native entry point.
		/// </summary>
		public bool SyncLocalTree(string localRoot, int mode)
		{
			int retVal = CkFtp2U_SyncLocalTreeW(m_pObj,localRoot,mode);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncLocalTree method with the arguments provided.
		/// </summary>
		public Task SyncLocalTreeAsync(string localRoot, int mode)
		{
			IntPtr retObj = CkFtp2U_SyncLocalTreeAsyncW(m_pObj,localRoot,mode);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Same argument shape as SyncLocalTree.
		/// </summary>
		public bool SyncRemoteTree(string localRoot, int mode)
		{
			int retVal = CkFtp2U_SyncRemoteTreeW(m_pObj,localRoot,mode);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncRemoteTree method with the arguments provided.
		/// </summary>
		public Task SyncRemoteTreeAsync(string localRoot, int mode)
		{
			IntPtr retObj = CkFtp2U_SyncRemoteTreeAsyncW(m_pObj,localRoot,mode);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Each bool becomes a 1/0 int. For example, bDescend true with bPreviewOnly false sends 1
		/// and 0 after mode.
		/// </summary>
		public bool SyncRemoteTree2(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
		{
			int retVal = CkFtp2U_SyncRemoteTree2W(m_pObj,localDirPath,mode,(bDescend) ? 1 : 0,(bPreviewOnly) ? 1 : 0);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncRemoteTree2 method with the arguments provided.
		/// </summary>
		public Task SyncRemoteTree2Async(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
		{
			IntPtr retObj = CkFtp2U_SyncRemoteTree2AsyncW(m_pObj,localDirPath,mode,(bDescend) ? 1 : 0,(bPreviewOnly) ? 1 : 0);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// String result converted with ckFromUni.
		/// </summary>
		public string Syst()
		{
			IntPtr retStr = CkFtp2U_systW(m_pObj);
			return ckFromUni(retStr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Syst method with no arguments.
		/// </summary>
		public Task SystAsync()
		{
			IntPtr retObj = CkFtp2U_SystAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
		}

		/// <summary>
		/// Blocking only; the code is forwarded as a UTF-16 string, and a nonzero status gives
		/// true.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			int retVal = CkFtp2U_UnlockComponentW(m_pObj,unlockCode);
			return (retVal != 0);
		}
	}
}

#pragma warning restore 1591
