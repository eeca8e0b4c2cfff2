using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	
	/// <summary>
	/// CLASS: SshTunnel
	/// </summary>
	public class SshTunnel : Chilkat.CkObject
	{
	private IntPtr m_pObj;

	// <summary>
	// m_needDisposal is true while this wrapper owns the native object: both constructors set it, and
	// disposal clears it before the native dispose.
	// </summary>
	private bool m_needDisposal;
	private AbortCheck m_abortCheckCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;

		#region P/Invokes
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_Create2W(int bCallbackOwned);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getAbortCurrentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_acceptLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putAcceptLogW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_acceptLogPathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putAcceptLogPathW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getConnectTimeoutMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_destHostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDestHostnameW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getDestPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDestPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getDynamicPortForwardingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putDynamicPortForwardingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_hostKeyFingerprintW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyAuthMethodW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyAuthMethodW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyDomainW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyDomainW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyHostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyHostnameW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyPasswordW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getHttpProxyPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_httpProxyUsernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putHttpProxyUsernameW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getIdleTimeoutMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_inboundSocksPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putInboundSocksPasswordW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_inboundSocksUsernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putInboundSocksUsernameW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getIsAcceptingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getKeepAcceptLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putKeepAcceptLogW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getKeepTunnelLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putKeepTunnelLogW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_listenBindIpAddressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putListenBindIpAddressW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getListenPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_outboundBindIpAddressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putOutboundBindIpAddressW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getOutboundBindPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putOutboundBindPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getPreferIpv6W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putPreferIpv6W(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_socksHostnameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksHostnameW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_socksPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksPasswordW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSocksPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_socksUsernameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksUsernameW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSocksVersionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSocksVersionW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSoRcvBufW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSoRcvBufW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getSoSndBufW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putSoSndBufW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getTcpNoDelayW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putTcpNoDelayW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_tunnelLogW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putTunnelLogW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_tunnelLogPathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putTunnelLogPathW(IntPtr pObj, string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticatePkW(IntPtr pObj, string username, IntPtr privateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticatePkAsyncW(IntPtr pObj, string username, IntPtr privateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticatePwW(IntPtr pObj, string login, string password);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticatePwAsyncW(IntPtr pObj, string login, string password);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_AuthenticatePwPkW(IntPtr pObj, string username, string password, IntPtr privateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_AuthenticatePwPkAsyncW(IntPtr pObj, string username, string password, IntPtr privateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_BeginAcceptingW(IntPtr pObj, int listenPort);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_BeginAcceptingAsyncW(IntPtr pObj, int listenPort);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_CloseTunnelW(IntPtr pObj, int waitForThreads);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_ConnectW(IntPtr pObj, string hostname, int port);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_ConnectAsyncW(IntPtr pObj, string hostname, int port);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_ConnectThroughSshW(IntPtr pObj, System.IntPtr ssh, string hostname, int port);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_ConnectThroughSshAsyncW(IntPtr pObj, System.IntPtr ssh, string hostname, int port);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_DisconnectAllClientsW(IntPtr pObj, int waitForThreads);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshTunnelU_getCurrentStateW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_IsSshConnectedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_StopAcceptingW(IntPtr pObj, int waitForThread);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSshTunnelU_UnlockComponentW(IntPtr pObj, string unlockCode);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshTunnelU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		#endregion

		public SshTunnel()
		{
			// The argument 1 is passed as bCallbackOwned to the native create call. This
			// constructor always marks the new native object as owned by this wrapper, so disposal
			// frees it.
			m_pObj = CkSshTunnelU_Create2W(1);
			m_needDisposal = true;
		}

		/// <exclude/>
		public SshTunnel(IntPtr pNative)
		{
			// The native handle is wrapped exactly as given, with no check for IntPtr.Zero. The
			// wrapper takes on disposal of it through the flag set on the next line.
			m_pObj = pNative;
			// With this flag set, finalization or disposal of this wrapper calls the native
			// dispose on pNative. Two wrappers built around the same pointer would each dispose
			// it.
			m_needDisposal = true;
		}

		/// <summary>
		/// Called when the object is being disposed.
		/// <remarks>
		/// Don't call this directly.. Let the .NET runtime call it when the object is garbage collected.
		/// <para>Example: obj = null; // Causes disposeUnmanaged to be called when the object is destroyed.</para>
		/// </remarks>
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Disposal runs at most once per instance. The flag is cleared before the native call,
			// so a second call from the finalizer or a base-class dispose path finds it false and
			// does nothing. If the flag were cleared after the call, an exception or re-entry in
			// between could free the same native object twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied to a local and the field is zeroed before the native object
				// is freed. From this point any later property read or method call on this wrapper
				// passes IntPtr.Zero to the library rather than a pointer to freed memory.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				// This must stay the last step. The field and flag are already reset, so the
				// wrapper is in its final state no matter what the native dispose does.
				CkSshTunnelU_DisposeW(tmp);
			}
		}

		/// <exclude/>
		~SshTunnel()
		{
			// The finalizer uses the same guarded path as explicit disposal. An object that was
			// disposed earlier therefore gets no second native dispose here.
			disposeUnmanaged();
		}

		/// <exclude/>
		public IntPtr getImpl()
		{
			// Returns the raw native handle, which other wrappers pass into native calls. After
			// disposal this is IntPtr.Zero. The handle must not outlive this wrapper, because the
			// wrapper's finalizer frees it.
			return m_pObj;
		}

		/// <summary>
		/// Callback to cancel a method call that is in-progress.
		/// <para><b>Callback Method Signature</b></para>
		/// Chilkat.AbortCheck(out bool abort)
		/// <para><b>Callback Method Parameters</b></para>
		/// <para>
		/// Type <b>bool</b>: <b>abort</b><para>To cancel a method call that is in-progress, set this to true</para><para>Default Value: False</para>
		/// </para>
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The delegate instance is marshalled to a native function pointer on each call.
			// Passing a new callback replaces the one in effect for this native object.
			m_abortCheckCb = callbackObj;
			CkSshTunnelU_setFnAbortCheckW(m_pObj, callbackObj);
		}
		/// <summary>
		/// Callback method to receive percent values for any method that does work in the background 
		/// <para><b>Callback Method Signature</b></para>
		/// Chilkat.PercentDone(int pctDone, out bool abort)
		/// <para><b>Callback Method Parameters</b></para>
		/// <para>
		/// Type <b>int</b>: <para>Contains the percent done, and will range from 0 to 100</para>
		/// </para>
		/// <para>
		/// Type <b>bool</b>: <b>abort</b><para>To cancel a method call that is in-progress, set this to true</para><para>Default Value: False</para>
		/// </para>
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// As with the other callback setters, the delegate is handed straight to the native
			// object. The PercentDone signature's out bool lets the callback request cancellation.
			m_percentDoneCb = callbackObj;
			CkSshTunnelU_setFnPercentDoneW(m_pObj, callbackObj);
		}
		/// <summary>
		/// Callback method to receive information states.<br />
		///        (The category of values is specific to the object and method being called.)
		/// <para><b>Callback Method Signature</b></para>
		/// Chilkat.ProgressInfo(string name, string value)
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			// Name and value reach the callback as LPWStr strings, as declared on the ProgressInfo
			// delegate.
			m_progressInfoCb = callbackObj;
			CkSshTunnelU_setFnProgressInfoW(m_pObj, callbackObj);
		}
		/// <summary>
		/// Callback method to receive the Task ID for asynchronous methods that have callbacks.
		/// <para><b>Callback Method Signature</b></para>
		/// Chilkat.TaskIdCompleted(int taskId)
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			// The native side reports the task id through this callback, as an int.
			m_taskIdCompletedCb = callbackObj;
			CkSshTunnelU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}
		/// <summary>
		/// Callback method to receive String data from methods such as an Async WebSocket Receive.
		/// <para><b>Callback Method Signature</b></para>
		/// Chilkat.TextData(string data)
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			// The text arrives as a single LPWStr string, per the TextData delegate.
			m_textDataCb = callbackObj;
			CkSshTunnelU_setFnTextDataW(m_pObj, callbackObj);
		}
		
		/// <summary>
		/// Used to abort the SshTunnel.Connect 
		/// method, or to abort the next SSH method call. 
		/// In other words, a call to some SSH method running in one 
		/// thread can  be aborted by setting AbortCurrent to True 
		/// in another thread. 
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool AbortCurrent {
			// The native library returns booleans as int. Any nonzero value reads as true, and
			// writes send exactly 1 or 0.
			get { return (0 != CkSshTunnelU_getAbortCurrentW(m_pObj)); }
			// This property can be set from another thread while a call on this object is running.
			// For example, setting it to true while Connect blocks on one thread is how that
			// Connect is interrupted.
			set { CkSshTunnelU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// A log of all acceptance attempts, whether successful or not.
		/// </summary>
		public string AcceptLog {
			// Native string getters return a pointer, and ckFromUni turns it into a managed
			// string. The pointer is not kept past this getter.
			get { return ckFromUni(CkSshTunnelU_acceptLogW(m_pObj)); }
			set { CkSshTunnelU_putAcceptLogW(m_pObj, value); }
		}
		/// <summary>
		/// The file path where the accept log is stored when KeepAcceptLog is true.
		/// </summary>
		public string AcceptLogPath {
			get { return ckFromUni(CkSshTunnelU_acceptLogPathW(m_pObj)); }
			set { CkSshTunnelU_putAcceptLogPathW(m_pObj, value); }
		}
		/// <summary>
		/// The connect timeout, in milliseconds.
		/// <para>
		/// <b>Default Value:</b> 8000
		/// </para>
		/// </summary>
		public int ConnectTimeoutMs {
			get { return CkSshTunnelU_getConnectTimeoutMsW(m_pObj); }
			set { CkSshTunnelU_putConnectTimeoutMsW(m_pObj, value); }
		}
		/// <summary>
		/// The file path to use for the debug log.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkSshTunnelU_debugLogFilePathW(m_pObj)); }
			set { CkSshTunnelU_putDebugLogFilePathW(m_pObj, value); }
		}
		/// <summary>
		/// The destination hostname or IP address where the tunnel will be delivered.
		/// </summary>
		public string DestHostname {
			get { return ckFromUni(CkSshTunnelU_destHostnameW(m_pObj)); }
			set { CkSshTunnelU_putDestHostnameW(m_pObj, value); }
		}
		/// <summary>
		/// The destination port where the tunnel will be delivered.
		/// <para>
		/// <b>Default Value:</b> 0
		/// </para>
		/// </summary>
		public int DestPort {
			get { return CkSshTunnelU_getDestPortW(m_pObj); }
			set { CkSshTunnelU_putDestPortW(m_pObj, value); }
		}
		/// <summary>
		/// If true, dynamic port forwarding is enabled, in which case the Destination Hostname and Port are 
		/// determined at runtime by communicating via the Socks4 or Socks5 protocol.
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool DynamicPortForwarding {
			// When true, the destination is chosen per connection through SOCKS4 or SOCKS5, and
			// DestHostname and DestPort serve only as static settings.
			get { return (0 != CkSshTunnelU_getDynamicPortForwardingW(m_pObj)); }
			set { CkSshTunnelU_putDynamicPortForwardingW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// The remote host's SSH key fingerprint.
		/// </summary>
		public string HostKeyFingerprint {
			// This property is read-only. No put function exists for it, and its value comes from
			// the SSH server during connection.
			get { return ckFromUni(CkSshTunnelU_hostKeyFingerprintW(m_pObj)); }
		}
		/// <summary>
		/// The authentication method to be used when accessing the HTTP proxy server. Possible values are "basic" and
		///      "ntlm". The default value is "basic".
		/// </summary>
		public string HttpProxyAuthMethod {
			get { return ckFromUni(CkSshTunnelU_httpProxyAuthMethodW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyAuthMethodW(m_pObj, value); }
		}
		/// <summary>
		/// The authentication domain to be used when accessing the proxy server. This only applies when the proxy
		///        authentication method is NTLM. This is sometimes called the authentication realm.
		/// </summary>
		public string HttpProxyDomain {
			get { return ckFromUni(CkSshTunnelU_httpProxyDomainW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyDomainW(m_pObj, value); }
		}
		/// <summary>
		/// The HTTP proxy hostname that will be used when communicating with the SSH server via HTTP CONNECT.
		/// </summary>
		public string HttpProxyHostname {
			get { return ckFromUni(CkSshTunnelU_httpProxyHostnameW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyHostnameW(m_pObj, value); }
		}
		/// <summary>
		/// The authentication password used to access the HTTP proxy server.
		/// </summary>
		public string HttpProxyPassword {
			get { return ckFromUni(CkSshTunnelU_httpProxyPasswordW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyPasswordW(m_pObj, value); }
		}
		/// <summary>
		/// The port on the proxy server to connect to.
		/// <para>
		/// <b>Default Value:</b> 0
		/// </para>
		/// </summary>
		public int HttpProxyPort {
			get { return CkSshTunnelU_getHttpProxyPortW(m_pObj); }
			set { CkSshTunnelU_putHttpProxyPortW(m_pObj, value); }
		}
		/// <summary>
		/// The authentication login used to access the HTTP proxy server.
		/// </summary>
		public string HttpProxyUsername {
			get { return ckFromUni(CkSshTunnelU_httpProxyUsernameW(m_pObj)); }
			set { CkSshTunnelU_putHttpProxyUsernameW(m_pObj, value); }
		}
		/// <summary>
		/// If no activity is seen in a tunneled connection for IdleTimeoutMs milliseconds, then it is
		/// assumed the connection is lost and the tunneled socket is closed. The default value is 300,000 (5 minutes).
		/// <para>
		/// <b>Default Value:</b> 300000
		/// </para>
		/// </summary>
		public int IdleTimeoutMs {
			get { return CkSshTunnelU_getIdleTimeoutMsW(m_pObj); }
			set { CkSshTunnelU_putIdleTimeoutMsW(m_pObj, value); }
		}
		/// <summary>
		/// The inbound SOCKS password.
		/// </summary>
		public string InboundSocksPassword {
			get { return ckFromUni(CkSshTunnelU_inboundSocksPasswordW(m_pObj)); }
			set { CkSshTunnelU_putInboundSocksPasswordW(m_pObj, value); }
		}
		/// <summary>
		/// The inbound SOCKS username. This username must be given when inbound client SOCKS connections are established.
		/// </summary>
		public string InboundSocksUsername {
			get { return ckFromUni(CkSshTunnelU_inboundSocksUsernameW(m_pObj)); }
			set { CkSshTunnelU_putInboundSocksUsernameW(m_pObj, value); }
		}
		/// <summary>
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool IsAccepting {
			// Read-only state reported by the native side. Set true by BeginAccepting and false by
			// StopAccepting or closing. The wrapper holds no copy of its own.
			get { return (0 != CkSshTunnelU_getIsAcceptingW(m_pObj)); }
		}
		/// <summary>
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool KeepAcceptLog {
			get { return (0 != CkSshTunnelU_getKeepAcceptLogW(m_pObj)); }
			set { CkSshTunnelU_putKeepAcceptLogW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool KeepTunnelLog {
			get { return (0 != CkSshTunnelU_getKeepTunnelLogW(m_pObj)); }
			set { CkSshTunnelU_putKeepTunnelLogW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Detailed information about the last error that occurred in the object when a method call failed or the last property setting failed. An application does not need to check this property until there is belief that an error has occurred (i.e. a method returned a failure code or a property setting failed). This property is meant for the sake of debugging and troubleshooting. The content is a snapshot of the error information state of the object at the conclusion of the last method call invocation. Additional succeeding method calls (e.g. those only to obtain information) will likely modify the contents of this property.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkSshTunnelU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// Detailed information about the last error that occurred in the object when a method call failed or the last property setting failed. An application does not need to check this property until there is belief that an error has occurred (i.e. a method returned a failure code or a property setting failed). This property is meant for the sake of debugging and troubleshooting. The content is a snapshot of the error information state of the object at the conclusion of the last method call invocation. Additional succeeding method calls (e.g. those only to obtain information) will likely modify the contents of this property.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkSshTunnelU_lastErrorTextW(m_pObj)); }
		}
		/// <summary>
		/// Detailed information about the last error that occurred in the object when a method call failed or the last property setting failed. An application does not need to check this property until there is belief that an error has occurred (i.e. a method returned a failure code or a property setting failed). This property is meant for the sake of debugging and troubleshooting. The content is a snapshot of the error information state of the object at the conclusion of the last method call invocation. Additional succeeding method calls (e.g. those only to obtain information) will likely modify the contents of this property.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkSshTunnelU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Set this property to true if the last method succeeded, otherwise set to false. This property should be managed internally by the component and is intended to be read-only. In certain scenario's it may be useful for an application to explicitly set or clear the flag. (For example, after receiving an "out" object from one method that is subsequently passed as an "in" argument, in which the following method does not set this property..)
		/// </summary>
		public bool LastMethodSuccess {
			get { return (0 != CkSshTunnelU_getLastMethodSuccessW(m_pObj)); }
			// Writable on purpose, so a caller can reset the success flag between calls that do
			// not update it themselves.
			set { CkSshTunnelU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Tells the SSH port forwarder to only accept inbound connections from an IP address
		/// that matches the one given by this property. If set to empty string or an IP address
		/// that is non-existent, then acceptance of inbound connections is disabled. If set to "*",
		/// then all IP addresses are allowed.
		/// 
		/// The default value is 127.0.0.1 meaning that only applications on the local computer
		/// can connect to the tunnel.
		/// 
		/// This property should only be set BEFORE calling BeginAccepting or BeginAcceptingAsync.
		/// <para>
		/// <b>Default Value:</b> 127.0.0.1
		/// </para>
		/// </summary>
		public string ListenBindIpAddress {
			// Set this before BeginAccepting. An empty string or an address that does not exist
			// disables inbound acceptance, and "*" allows any address.
			get { return ckFromUni(CkSshTunnelU_listenBindIpAddressW(m_pObj)); }
			set { CkSshTunnelU_putListenBindIpAddressW(m_pObj, value); }
		}
		/// <summary>
		/// This property only has meaning if IsAccepting = true. It indicates the
		/// actual listening port the SSH tunnel is using. This usually matches what
		/// is passed as the listenPort parameter, unless that parameter is called
		/// with 0, which indicates the SSH port forwarder is allowed to select a port
		/// automatically.
		/// 
		/// If the listenPort is 0 and the port forwarder automaically selects a port at
		/// the time acceptance is started, the ListenPort property gives this selected port.
		/// 
		/// If the port forwarder is not accepting connections, this property will be 0.
		/// </summary>
		public int ListenPort {
			// Holds 0 while the tunnel is not accepting. After BeginAccepting(0) it gives the port
			// the system chose. For example, BeginAccepting(0) might lead to a ListenPort of
			// 51234.
			get { return CkSshTunnelU_getListenPortW(m_pObj); }
		}
		/// <summary>
		/// Tells the SSH port forwarder to bind to a specific IP address for outgoing
		/// connections to destinations (hosts).
		/// 
		/// The default value is 0.0.0.0 which tells the port forwarder
		/// to allow the destination's network connection library (i.e. winsock on Windows systems)
		/// to select an IP address automatically and allow the selection of a dynamic port.
		/// <para>
		/// <b>Default Value:</b> 0.0.0.0
		/// </para>
		/// </summary>
		public string OutboundBindIpAddress {
			get { return ckFromUni(CkSshTunnelU_outboundBindIpAddressW(m_pObj)); }
			set { CkSshTunnelU_putOutboundBindIpAddressW(m_pObj, value); }
		}
		/// <summary>
		/// Tells the SSH port forwarder to bind to a specific TCP port number for
		/// outgoing connections to destinations (hosts)
		/// 
		/// Specifying 0 allows an OS dynamic port to be selected automatically by the destination's network connection library
		/// (i.e. winsock on Windows systems)
		/// <para>
		/// <b>Default Value:</b> 0
		/// </para>
		/// </summary>
		public int OutboundBindPort {
			get { return CkSshTunnelU_getOutboundBindPortW(m_pObj); }
			set { CkSshTunnelU_putOutboundBindPortW(m_pObj, value); }
		}
		/// <summary>
		/// If true, causes the tunnel to prefer IPv6 if both an IPv4 and IPv6 connection can be made.
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool PreferIpv6 {
			get { return (0 != CkSshTunnelU_getPreferIpv6W(m_pObj)); }
			set { CkSshTunnelU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// The outgoing SOCKS hostname to used when making outgoing connections through a SOCKS server.
		/// </summary>
		public string SocksHostname {
			get { return ckFromUni(CkSshTunnelU_socksHostnameW(m_pObj)); }
			set { CkSshTunnelU_putSocksHostnameW(m_pObj, value); }
		}
		/// <summary>
		/// The outgoing socks password.
		/// </summary>
		public string SocksPassword {
			get { return ckFromUni(CkSshTunnelU_socksPasswordW(m_pObj)); }
			set { CkSshTunnelU_putSocksPasswordW(m_pObj, value); }
		}
		/// <summary>
		/// The SOCKS port to use when communicating with the remote SOCKS server. Typically, this should be 1080.
		/// <para>
		/// <b>Default Value:</b> 1080
		/// </para>
		/// </summary>
		public int SocksPort {
			get { return CkSshTunnelU_getSocksPortW(m_pObj); }
			set { CkSshTunnelU_putSocksPortW(m_pObj, value); }
		}
		/// <summary>
		/// The outgoing socks username. Only applies when connecting via a SOCKS proxy.
		/// </summary>
		public string SocksUsername {
			get { return ckFromUni(CkSshTunnelU_socksUsernameW(m_pObj)); }
			set { CkSshTunnelU_putSocksUsernameW(m_pObj, value); }
		}
		/// <summary>
		/// The SOCKS version to use when connecting through a SOCKS server. May be either 4 or 5.
		/// <para>
		/// <b>Default Value:</b> 5
		/// </para>
		/// </summary>
		public int SocksVersion {
			// Valid values are 4 or 5, and 5 is the default. No checking is done in this wrapper,
			// so any int is passed through to the native side.
			get { return CkSshTunnelU_getSocksVersionW(m_pObj); }
			set { CkSshTunnelU_putSocksVersionW(m_pObj, value); }
		}
		/// <summary>
		/// The size, in bytes, of the SO_RCVBUF winsock socket option. Sockets will receive data from the network (internet) and hold it in a buffer until it is retrieved by the application. This value controls the size of the buffer. Larger values will allow for more data to be moved from the network into the user-space buffer. Smaller values will put more back-pressure on the sender (i.e. won't allow the sender to send as much data at once).
		/// </summary>
		public int SoRcvBuf {
			get { return CkSshTunnelU_getSoRcvBufW(m_pObj); }
			set { CkSshTunnelU_putSoRcvBufW(m_pObj, value); }
		}
		/// <summary>
		/// The size, in bytes, of the SO_SNDBUF winsock socket option.
		/// </summary>
		public int SoSndBuf {
			get { return CkSshTunnelU_getSoSndBufW(m_pObj); }
			set { CkSshTunnelU_putSoSndBufW(m_pObj, value); }
		}
		/// <summary>
		/// Meant for debugging purposes only and controls the socket TCP_NODELAY option.
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool TcpNoDelay {
			get { return (0 != CkSshTunnelU_getTcpNoDelayW(m_pObj)); }
			set { CkSshTunnelU_putTcpNoDelayW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// If KeepTunnelLog equals true, then tunnel events are appended to this log.
		/// </summary>
		public string TunnelLog {
			get { return ckFromUni(CkSshTunnelU_tunnelLogW(m_pObj)); }
			set { CkSshTunnelU_putTunnelLogW(m_pObj, value); }
		}
		/// <summary>
		/// The file path where the tunnel log is stored when KeepTunnelLog is true.
		/// </summary>
		public string TunnelLogPath {
			get { return ckFromUni(CkSshTunnelU_tunnelLogPathW(m_pObj)); }
			set { CkSshTunnelU_putTunnelLogPathW(m_pObj, value); }
		}
		/// <summary>
		/// <para>
		/// <b>Default Value:</b> false
		/// </para>
		/// </summary>
		public bool VerboseLogging {
			get { return (0 != CkSshTunnelU_getVerboseLoggingW(m_pObj)); }
			set { CkSshTunnelU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSshTunnelU_versionW(m_pObj)); }
		}
		/// <summary>
		/// Authenticates using public key authentication. (This is the preferred authentication method.)
		/// </summary>
		public bool AuthenticatePk(string username, SshKey privateKey)
		{
			// A null key is sent to the native side as IntPtr.Zero rather than throwing here. The
			// native call then decides how to fail, and the result comes back as false.
			int retVal = CkSshTunnelU_AuthenticatePkW(m_pObj, username, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
			return (0 != retVal);
		}

		/// <summary>
		/// Authenticates using public key authentication. (This is the preferred authentication method.)
		/// </summary>
		public Chilkat.Task AuthenticatePkAsync(string username, SshKey privateKey)
		{
			// The same null-key mapping as the synchronous version applies. The native call hands
			// back a task handle, or IntPtr.Zero on failure.
			IntPtr retObj = CkSshTunnelU_AuthenticatePkAsyncW(m_pObj, username, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
			// A zero task handle becomes null rather than a Task wrapping a zero pointer. Callers
			// must check for null before starting or waiting on the task.
			if (retObj == IntPtr.Zero) { return null; }
			// The returned Task wraps the native task handle. The task object is separate from
			// this tunnel, which has to stay alive while the task runs.
			return new Chilkat.Task(retObj);
		}
		/// <summary>
		/// Authenticates using password authentication.
		/// </summary>
		public bool AuthenticatePw(string login, string password)
		{
			// Login and password are marshalled as UTF-16 strings because of CharSet.Unicode. A
			// null string reaches the native side as a null pointer.
			int retVal = CkSshTunnelU_AuthenticatePwW(m_pObj, login, password);
			return (0 != retVal);
		}

		/// <summary>
		/// Authenticates using password authentication.
		/// </summary>
		public Chilkat.Task AuthenticatePwAsync(string login, string password)
		{
			IntPtr retObj = CkSshTunnelU_AuthenticatePwAsyncW(m_pObj, login, password);
			// A zero handle means the async call could not be started. It maps to null, the same
			// as in every other async method here.
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.Task(retObj);
		}
		/// <summary>
		/// Authenticates (using username/password and public key) within the same SSH2 userauth message. Not
		///       all SSH servers support this method. It is useful when the SSH server requires both username/password
		///       and username/public key authentication. In such cases, the two authentication steps can be combined into
		///       one message.
		/// </summary>
		public bool AuthenticatePwPk(string username, string password, SshKey privateKey)
		{
			// Password and key travel in one call, as the summary describes. A null key is still
			// passed as IntPtr.Zero.
			int retVal = CkSshTunnelU_AuthenticatePwPkW(m_pObj, username, password, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
			return (0 != retVal);
		}

		/// <summary>
		/// Authenticates (using username/password and public key) within the same SSH2 userauth message. Not
		///       all SSH servers support this method. It is useful when the SSH server requires both username/password
		///       and username/public key authentication. In such cases, the two authentication steps can be combined into
		///       one message.
		/// </summary>
		public Chilkat.Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey)
		{
			// The same null mapping applies to both the key and the zero task handle as in the
			// other async calls.
			IntPtr retObj = CkSshTunnelU_AuthenticatePwPkAsyncW(m_pObj, username, password, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.Task(retObj);
		}
		/// <summary>
		/// Begins accepting inbound connections from applications desiring to communicate to the
		/// remote destination via the SSH secure tunnel. SSH (port) forwarding must be explicitly
		/// enabled in the SSH server configuration. (Some SSH servers have port forwarding disabled
		/// by default.) You must be authenticated before you can use port forwarding. You cannot
		/// use port forwarding until after successfully calling AuthenticatePw or AuthenticatePk.
		/// 
		/// The listenPort may be 0, in which case the operating system will select a dynamic port at
		/// the time it starts accepting.
		/// </summary>
		public bool BeginAccepting(int listenPort)
		{
			// Only succeeds once authenticated. A listenPort of 0 lets the system pick the port,
			// which ListenPort then reports.
			int retVal = CkSshTunnelU_BeginAcceptingW(m_pObj, listenPort);
			return (0 != retVal);
		}

		/// <summary>
		/// Begins accepting inbound connections from applications desiring to communicate to the
		/// remote destination via the SSH secure tunnel. SSH (port) forwarding must be explicitly
		/// enabled in the SSH server configuration. (Some SSH servers have port forwarding disabled
		/// by default.) You must be authenticated before you can use port forwarding. You cannot
		/// use port forwarding until after successfully calling AuthenticatePw or AuthenticatePk.
		/// 
		/// The listenPort may be 0, in which case the operating system will select a dynamic port at
		/// the time it starts accepting.
		/// </summary>
		public Chilkat.Task BeginAcceptingAsync(int listenPort)
		{
			// The listening port is fixed when the task runs, so ListenPort is meaningful only
			// once IsAccepting becomes true.
			IntPtr retObj = CkSshTunnelU_BeginAcceptingAsyncW(m_pObj, listenPort);
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.Task(retObj);
		}
		/// <summary>
		/// Closes the tunnel.
		/// </summary>
		public bool CloseTunnel(bool waitForThreads)
		{
			// When waitForThreads is true, the call blocks until the worker threads end. The
			// summary on StopAccepting suggests calling it first to avoid blocking here.
			int retVal = CkSshTunnelU_CloseTunnelW(m_pObj, waitForThreads ? 1 : 0);
			return (0 != retVal);
		}
		/// <summary>
		/// Establishes a TCP connection with the SSH server. The hostname can be a hostname or IP address.
		/// </summary>
		public bool Connect(string hostname, int port)
		{
			// This only opens the TCP and SSH connection. Authentication must follow before
			// BeginAccepting can succeed.
			int retVal = CkSshTunnelU_ConnectW(m_pObj, hostname, port);
			return (0 != retVal);
		}

		/// <summary>
		/// Establishes a TCP connection with the SSH server. The hostname can be a hostname or IP address.
		/// </summary>
		public Chilkat.Task ConnectAsync(string hostname, int port)
		{
			IntPtr retObj = CkSshTunnelU_ConnectAsyncW(m_pObj, hostname, port);
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.Task(retObj);
		}
		/// <summary>
		/// Creates a tunnel (port forwarder) through an existing SSH connection. The ssh argument is an instance of
		/// an Chilkat SSH object that is currently connected and authenticated.
		/// </summary>
		public bool ConnectThroughSsh(Ssh ssh, string hostname, int port)
		{
			// A null ssh argument is passed as IntPtr.Zero. The ssh object must already be
			// connected and authenticated, and it must stay alive while this tunnel uses it.
			int retVal = CkSshTunnelU_ConnectThroughSshW(m_pObj, ssh == null ? System.IntPtr.Zero : ssh.getImpl(), hostname, port);
			return (0 != retVal);
		}

		/// <summary>
		/// Creates a tunnel (port forwarder) through an existing SSH connection. The ssh argument is an instance of
		/// an Chilkat SSH object that is currently connected and authenticated.
		/// </summary>
		public Chilkat.Task ConnectThroughSshAsync(Ssh ssh, string hostname, int port)
		{
			// The ssh handle is captured when this call is made, so the Ssh instance must outlive
			// the returned task.
			IntPtr retObj = CkSshTunnelU_ConnectThroughSshAsyncW(m_pObj, ssh == null ? System.IntPtr.Zero : ssh.getImpl(), hostname, port);
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.Task(retObj);
		}
		/// <summary>
		/// Close all existing tunneled connections. The StopAccepting method leaves existing open connections active, whereas
		/// the DisconnectAllClients method closes all existing open tunneled connections (if any).
		/// </summary>
		public bool DisconnectAllClients(bool waitForThreads)
		{
			// Closes tunneled connections that are already open but leaves the listener running.
			// StopAccepting does the reverse.
			int retVal = CkSshTunnelU_DisconnectAllClientsW(m_pObj, waitForThreads ? 1 : 0);
			return (0 != retVal);
		}
		/// <summary>
		/// Returns the current state of the SshTunnel as one of these strings:
		/// 
		///  
		/// not-connected
		///   -  The SshTunnel object is not connected to anything. This is the initial state after creating a Chilkat SshTunnel object, or after calling CloseTunnel.
		/// awaiting-auth
		///   -  The SshTunnel object is connected to the SSH server, but the user has not been authenticated yet.
		/// idle
		///   -  The SshTunnel object is connected to the SSH server and authenticated.
		/// accepting
		///   -  The SshTunnel object is actively accepting connections from new clients.
		///
		/// </summary>
		public string GetCurrentState()
		{
			// Expected values are "not-connected", "awaiting-auth", "idle" and "accepting", as
			// listed in the summary above.
			IntPtr retVal = CkSshTunnelU_getCurrentStateW(m_pObj);
			return ckFromUni(retVal);
		}
		/// <summary>
		/// Returns true if the SshTunnel is connected to the SSH server.
		/// </summary>
		public bool IsSshConnected()
		{
			// This reports the SSH server connection only. It is independent of IsAccepting and of
			// any open client connections.
			int retVal = CkSshTunnelU_IsSshConnectedW(m_pObj);
			return (0 != retVal);
		}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkSshTunnelU_SaveLastErrorW(m_pObj, path);
			return (0 != retVal);
		}
		/// <summary>
		/// Stops the SshTunnel from accepting new connections. 
		/// The StopAccepting method does not close any existing open tunneled connections. <br />
		/// <br />
		/// The CloseTunnel and DisconnectAllClients methods will automatically close any 
		/// actively accepting connections and close all open tunneled connections. 
		/// To avoid blocking, it's safer to explicitly call StopAccepting prior 
		/// to calling CloseTunnel or DisconnectAllClients.
		/// </summary>
		public bool StopAccepting(bool waitForThread)
		{
			// Existing tunneled connections stay open after this call. Only new accepts stop.
			int retVal = CkSshTunnelU_StopAcceptingW(m_pObj, waitForThread ? 1 : 0);
			return (0 != retVal);
		}
		/// <summary>
		/// Unlocks the component. This must be called once before calling any other method.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			// Per its summary, this must succeed once before the other methods are used. Its
			// return value should be checked, because failure is reported only as false.
			int retVal = CkSshTunnelU_UnlockComponentW(m_pObj, unlockCode);
			return (0 != retVal);
		}

		/// <exclude/>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);
		/// <exclude/>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);
		/// <exclude/>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		/// <exclude/>
		public delegate void TaskIdCompleted(int taskId);
		/// <exclude/>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);

	}
	
}

#pragma warning restore 1591
