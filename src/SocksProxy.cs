namespace Chilkat
{
	using System;
	using System.Runtime.InteropServices;

	// CLASS: CkSocksProxy
	/// <summary>
	/// A minimalist SOCKS proxy server (both SOCKS4 and SOCKS5 protocols). Software that has a built-in SOCKS proxy client, can
	/// connect to this server to make outbound connections.
	/// </summary>
	public class SocksProxy :  CkObject
	{
		/// <summary>
		/// This is the native handle for all calls. It becomes IntPtr.Zero after disposal, and
		/// every call after that passes a zero handle to native code.
		/// </summary>
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_Create2W(int bCallbackOwned);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_DisposeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getAllowUnauthenticatedSocks5W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_putAllowUnauthenticatedSocks5W(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getAuthenticatedSocks5W(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_clientIpW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getClientPortW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getConnectionPendingW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_lastErrorTextW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_lastErrorXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_listenBindIpAddressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_putListenBindIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_loginW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_outboundBindIpAddressW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_putOutboundBindIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getOutboundBindPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_putOutboundBindPortW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_passwordW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_serverIpW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getServerPortW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getSocksVersionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_versionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_AllowConnectionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern IntPtr CkSocksProxyU_getTunnelsXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_InitializeW(IntPtr pObj, int port);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_ProceedSocks5W(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_RejectConnectionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_StopAllTunnelsW(IntPtr pObj, int maxWaitMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern int CkSocksProxyU_WaitForConnectionW(IntPtr pObj, int maxWaitMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode) ]
		private static extern void CkSocksProxyU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		/// <summary>
		/// Set only after a handle is stored. disposeUnmanaged frees native memory only while this
		/// flag is true.
		/// </summary>
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private ProgressInfo m_progressInfoCb;
		/// <summary>
		/// Default Constructor
		/// </summary>
		public  SocksProxy()
		{
			// The argument 1 is passed as bCallbackOwned. This instance owns the native object and
			// frees it on disposal.
			m_pObj = CkSocksProxyU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		/// <param name="p">For internal use.</param>
		public  SocksProxy(IntPtr p)
		{
			// This wraps a handle created elsewhere, and the wrapper still takes ownership. The
			// handle is freed when this object is disposed, so the caller must not free it
			// separately or wrap it twice.
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// Only the first call frees the native object: the flag is cleared before the native
			// dispose, so a later Dispose after the finalizer, or the reverse, does nothing more.
			if (m_needDisposal)
			{
				m_needDisposal = false;
				// The field is zeroed before the native call, so once disposal has begun no member
				// of this object can reach the freed handle through m_pObj.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSocksProxyU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer frees the native object even if Dispose was never called. The flag in
		/// disposeUnmanaged keeps this from freeing the object twice.
		/// </summary>
		~SocksProxy()
		{
			// DON'T write code here.
			// This destructor is called by the garbage collector if the programmer 
			// of this class forgot to call the Dispose method.  
			// Cleanup of native resources will occur indirectly by calling the base-class
			// disposeUnmanaged method.
			disposeUnmanaged();
		}
		

		/// <summary>
		/// For internal use only.
		/// </summary>
		public IntPtr getImpl()
		{
			// The raw handle is returned without a check, so it may be IntPtr.Zero after disposal.
			// The caller must not keep it longer than this object lives.
			return m_pObj;
		}


		/// <summary>
		/// Sets a callback object to be called from within methods that download or upload data
		/// so that an application can conveniently perform an early abort.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The delegate is passed to native code as a function pointer, and this class holds a
			// reference to it, so the garbage collector cannot collect it while it is still in use.
			m_abortCheckCb = callbackObj;
			CkSocksProxyU_setFnAbortCheckW(m_pObj, callbackObj);
		}


		/// <summary>
		/// Sets a callback object to be called to provide feedback for internal long-running operations.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkSocksProxyU_setFnProgressInfoW(m_pObj, callbackObj);
		}


		/// <summary>
		/// Set to true to allow unauthenticated SOCKS5. (UsernamePassword
		/// method, with 0 length username and password).
		/// </summary>
		public bool AllowUnauthenticatedSocks5 {
			// The native side uses int flags: 0 means false and any other value means true.
			get { return (CkSocksProxyU_getAllowUnauthenticatedSocks5W(m_pObj) == 0) ? false : true; }
			set { CkSocksProxyU_putAllowUnauthenticatedSocks5W(m_pObj, (value) ? 1 : 0); }
		}

		/// <summary>
		/// True if a password and login was required and was successfully provided. Only applies
		/// to SOCKS5.
		/// </summary>
		public bool AuthenticatedSocks5 {
			get { return (CkSocksProxyU_getAuthenticatedSocks5W(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// The client's IP address. This is the IP address of the connecting software.
		/// </summary>
		public string ClientIp {
			// Native strings are converted by ckFromUni on each read, so every access makes a new
			// native call and returns a new string.
			get { return ckFromUni(CkSocksProxyU_clientIpW(m_pObj)); }
		}

		/// <summary>
		/// The client's port number.
		/// </summary>
		public int ClientPort {
			get { return CkSocksProxyU_getClientPortW(m_pObj); }
		}

		/// <summary>
		/// True if a connection is pending.
		/// </summary>
		public bool ConnectionPending {
			get { return (CkSocksProxyU_getConnectionPendingW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// Specifies a file path into which the socks proxy will save debug logging info.
		/// </summary>
		/// <remarks>
		/// Typically used for debugging when requested by Chilkat support.
		/// </remarks>
		public string DebugLogFilePath {
			get { return ckFromUni(CkSocksProxyU_debugLogFilePathW(m_pObj)); }
			// A null value is marshalled as a null LPWStr pointer.
			set { CkSocksProxyU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Provides detailed information about the last method called if that method failed.
		/// It is useful for diagnosing problems when a method calls returns failure.
		/// </summary>
		/// <remarks>
		/// This property returns the same information as LastErrorText, but in an HTML document.
		/// for displaying in an HTML-based environment.
		/// </remarks>
		public string LastErrorHtml {
			get { return ckFromUni(CkSocksProxyU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides detailed information about the last method called if that method
		/// failed.  It is useful for diagnosing problems when a method call returns
		/// failure.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkSocksProxyU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides detailed information about the last method called if that method
		/// failed.  It is useful for diagnosing problems when a method call returns
		/// failure.
		/// </summary>
		/// <remarks>
		/// This property returns the same information as LastErrorText, but in an XML format.
		/// for display in an XML-based environment.
		/// </remarks>
		public string LastErrorXml {
			get { return ckFromUni(CkSocksProxyU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Specifies a local IP address that the SOCKS proxy will listen on.  This can be used in a
		/// computer with multiple IP addresses to control which specific IP
		/// address that the proxy listens on.
		/// </summary>
		public string ListenBindIpAddress {
			get { return ckFromUni(CkSocksProxyU_listenBindIpAddressW(m_pObj)); }
			set { CkSocksProxyU_putListenBindIpAddressW(m_pObj, value); }
		}

		/// <summary>
		/// The user login name, in cases where the client requested and provided the username
		/// and password in a Username/Password subnegotiation (UsernamePassword).
		/// </summary>
		public string Login {
			// Login and Password hold values for the current request and apply only when the
			// client used Username/Password subnegotiation.
			get { return ckFromUni(CkSocksProxyU_loginW(m_pObj)); }
		}

		/// <summary>
		/// Specifies a a local IP address for proxy connections.  This
		/// is useful in cases where proxy connections should be made from a
		/// specific local IP and port.  For example, ftp clients typically
		/// open a listen port and put their IP address and listen port
		/// number in the PORT/or EPORT command before making a data
		/// connection.  When the FTP server (or client) connecting through
		/// this SOCKS proxy receives the PORT/EPORT request, it must
		/// open a listen socket at this external IP address to receive
		/// an incoming data connection from the destination.
		/// </summary>
		public string OutboundBindIpAddress {
			get { return ckFromUni(CkSocksProxyU_outboundBindIpAddressW(m_pObj)); }
			// Set this before allowing connections. It controls the local address used for
			// outbound proxy connections.
			set { CkSocksProxyU_putOutboundBindIpAddressW(m_pObj, value); }
		}

		/// <summary>
		/// Specifies a a local port for proxy connections.  This
		/// is useful in cases where proxy connections should be made from a
		/// specific local IP and port.  For example, ftp clients typically
		/// open a listen port and put their IP address and listen port
		/// number in the PORT/or EPORT command before making a data
		/// connection.  When the FTP server (or client) connecting through
		/// this SOCKS proxy receives the PORT/EPORT request, it must
		/// open a listen socket at this external IP address to receive
		/// an incoming data connection from the destination.
		/// </summary>
		public int OutboundBindPort {
			get { return CkSocksProxyU_getOutboundBindPortW(m_pObj); }
			set { CkSocksProxyU_putOutboundBindPortW(m_pObj, value); }
		}

		/// <summary>
		/// The user password, in cases where the client requested and provided the username
		/// and password in a Username/Password subnegotiation (UsernamePassword).
		/// </summary>
		public string Password {
			get { return ckFromUni(CkSocksProxyU_passwordW(m_pObj)); }
		}

		/// <summary>
		/// The desired server IP address. Not to be confused with the
		/// IP address of the SOCKS server itself.
		/// </summary>
		public string ServerIp {
			get { return ckFromUni(CkSocksProxyU_serverIpW(m_pObj)); }
		}

		/// <summary>
		/// The desired server port number. Not to be confused with the listen
		/// port of the SOCKS server itself.
		/// </summary>
		public int ServerPort {
			get { return CkSocksProxyU_getServerPortW(m_pObj); }
		}

		/// <summary>
		/// Returns 4 or 5 depending on which Socks version the client is using.
		/// </summary>
		public int SocksVersion {
			// The value describes the pending client, 4 or 5. It tells you whether ProceedSocks5
			// applies.
			get { return CkSocksProxyU_getSocksVersionW(m_pObj); }
		}

		/// <summary>
		/// Causes a log file to be created on subsequent socks sessions. The
		/// location of the log file is the root of the C drive.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkSocksProxyU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
			set { CkSocksProxyU_putVerboseLoggingW(m_pObj, (value) ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSocksProxyU_versionW(m_pObj)); }
		}

		/// <summary>
		/// After calling WaitForConnection and the ConnectionPending
		/// property is true, call this method to allow the firewall to
		/// proceed. This method completes the connection request by
		/// responding "allow".  The actual socks client-specific
		/// "go ahead" response will be sent if this method returns
		/// true. Note that for SOCKS5, calling AllowConnection is
		/// equivalent to calling AllowUnauthenticatedSocks5, followed
		/// by ProceedSocks5.
		/// </summary>
		public bool AllowConnection()
		{
			// Call this only after WaitForConnection has returned true and ConnectionPending is
			// true, since it answers the pending request. A return of 0 maps to false, and
			// LastErrorText then holds the detail.
			int retVal = CkSocksProxyU_AllowConnectionW(m_pObj);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// Returns an XML document containing information about internal data structures
		/// for active tunnels.
		/// </summary>
		public string GetTunnelsXml()
		{
			IntPtr ptr0 = CkSocksProxyU_getTunnelsXmlW(m_pObj);
			return ckFromUni(ptr0);
		}


		/// <summary>
		/// Starts the socks proxy server on the given port number.
		/// </summary>
		public bool Initialize(int port)
		{
			// Set ListenBindIpAddress before this call if you need to, because the listener starts
			// here on the given port.
			int retVal = CkSocksProxyU_InitializeW(m_pObj, port);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// After calling WaitForConnection and the ConnectionPending
		/// property is true, call this method to allow the SOCKS5 connection.
		/// This method completes the connection request by
		/// responding "proceed".  
		/// </summary>
		public bool ProceedSocks5()
		{
			// This applies only to a pending SOCKS5 request. Check SocksVersion against 5 before
			// calling it.
			int retVal = CkSocksProxyU_ProceedSocks5W(m_pObj);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// After calling WaitForConnection and the ConnectionPending
		/// property is true, call this method to deny the socks client
		/// connection.  This will cause the socks proxy typically to
		/// send back a "Connection refused" response before closing the
		/// connection.
		/// </summary>
		public bool RejectConnection()
		{
			// Like AllowConnection, this answers the current pending request and is meaningful
			// only while ConnectionPending is true.
			int retVal = CkSocksProxyU_RejectConnectionW(m_pObj);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// Saves the last-error information to a log file. This can be useful for debugging when requested by Chilkat support.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkSocksProxyU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// Stops all tunnels which are active. This will cause all client connections on all
		/// tunnels to be disconnected.
		/// </summary>
		public bool StopAllTunnels(int maxWaitMs)
		{
			// maxWaitMs limits how long this call waits for the tunnels to stop. A false result
			// means the call failed, and LastErrorText gives the reason.
			int retVal = CkSocksProxyU_StopAllTunnelsW(m_pObj, maxWaitMs);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// This method must be called one time to unlock this component.
		/// Pass a unlock code or purchased key.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			// Call this once before Initialize. A false result means the component stays locked.
			int retVal = CkSocksProxyU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// Wait until either the ConnectionPending property becomes true, or maxWaitMs (milliseconds)
		/// has elapsed. If maxWaitMs = 0, then maximum wait time is infinite. Normally, a client
		/// would call WaitForConnection in a loop, checking to see if each iteration should
		/// abort based on GUI action taken by the user. If WaitForConnection returns true
		/// and the ConnectionPending is true, then the client should call
		/// AllowConnection if to allow the connection to proceed.
		/// </summary>
		public bool WaitForConnection(int maxWaitMs)
		{
			// A maxWaitMs of 0 waits with no limit and blocks the calling thread until a client
			// connects. A true result alone does not mean a request is pending, so check
			// ConnectionPending before you allow or reject.
			int retVal = CkSocksProxyU_WaitForConnectionW(m_pObj, maxWaitMs);
			return (retVal == 0) ? false : true;

		}

		/// <summary>
		/// Delegate definition for the AbortCheck event callback.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Delegate definition for the ProgressInfo event callback.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String value);
	}
}
