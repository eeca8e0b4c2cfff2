namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Ssh provides secure command-line API. The Ssh class allows one to create an SSH client that can connect and authenticate to an SSH server, send shell commands, and get the responses.
	/// 
	///  <para>The Ssh component can be used with version 1 or version 2 of the SSH protocol, but can only be  used to start SSH clients that originate outbound connections.</para>
	/// </summary>
	public class Ssh : CkObject {
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_Create2W")]
		private static extern IntPtr CkSshU_Create2W(int bCallbackOwned);


		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_DisposeW")]
		private static extern void CkSshU_DisposeW(IntPtr handle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getAbortCurrentW")]
		private static extern int CkSshU_getAbortCurrentW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putAbortCurrentW")]
		private static extern void CkSshU_putAbortCurrentW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getAuthFailReasonW")]
		private static extern int CkSshU_getAuthFailReasonW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getCaretControlW")]
		private static extern int CkSshU_getCaretControlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putCaretControlW")]
		private static extern void CkSshU_putCaretControlW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getChannelOpenFailCodeW")]
		private static extern int CkSshU_getChannelOpenFailCodeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_channelOpenFailReasonW")]
		private static extern IntPtr CkSshU_channelOpenFailReasonW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_clientIdentifierW")]
		private static extern IntPtr CkSshU_clientIdentifierW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putClientIdentifierW")]
		private static extern void CkSshU_putClientIdentifierW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_clientIpAddressW")]
		private static extern IntPtr CkSshU_clientIpAddressW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putClientIpAddressW")]
		private static extern void CkSshU_putClientIpAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getConnectTimeoutMsW")]
		private static extern int CkSshU_getConnectTimeoutMsW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putConnectTimeoutMsW")]
		private static extern void CkSshU_putConnectTimeoutMsW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_debugLogFilePathW")]
		private static extern IntPtr CkSshU_debugLogFilePathW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putDebugLogFilePathW")]
		private static extern void CkSshU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getDisconnectCodeW")]
		private static extern int CkSshU_getDisconnectCodeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_disconnectReasonW")]
		private static extern IntPtr CkSshU_disconnectReasonW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getEnableCompressionW")]
		private static extern int CkSshU_getEnableCompressionW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putEnableCompressionW")]
		private static extern void CkSshU_putEnableCompressionW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_forceCipherW")]
		private static extern IntPtr CkSshU_forceCipherW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putForceCipherW")]
		private static extern void CkSshU_putForceCipherW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getHeartbeatMsW")]
		private static extern int CkSshU_getHeartbeatMsW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHeartbeatMsW")]
		private static extern void CkSshU_putHeartbeatMsW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_hostKeyAlgW")]
		private static extern IntPtr CkSshU_hostKeyAlgW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHostKeyAlgW")]
		private static extern void CkSshU_putHostKeyAlgW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_hostKeyFingerprintW")]
		private static extern IntPtr CkSshU_hostKeyFingerprintW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_httpProxyAuthMethodW")]
		private static extern IntPtr CkSshU_httpProxyAuthMethodW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHttpProxyAuthMethodW")]
		private static extern void CkSshU_putHttpProxyAuthMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_httpProxyDomainW")]
		private static extern IntPtr CkSshU_httpProxyDomainW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHttpProxyDomainW")]
		private static extern void CkSshU_putHttpProxyDomainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_httpProxyHostnameW")]
		private static extern IntPtr CkSshU_httpProxyHostnameW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHttpProxyHostnameW")]
		private static extern void CkSshU_putHttpProxyHostnameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_httpProxyPasswordW")]
		private static extern IntPtr CkSshU_httpProxyPasswordW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHttpProxyPasswordW")]
		private static extern void CkSshU_putHttpProxyPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getHttpProxyPortW")]
		private static extern int CkSshU_getHttpProxyPortW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHttpProxyPortW")]
		private static extern void CkSshU_putHttpProxyPortW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_httpProxyUsernameW")]
		private static extern IntPtr CkSshU_httpProxyUsernameW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putHttpProxyUsernameW")]
		private static extern void CkSshU_putHttpProxyUsernameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getIdleTimeoutMsW")]
		private static extern int CkSshU_getIdleTimeoutMsW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putIdleTimeoutMsW")]
		private static extern void CkSshU_putIdleTimeoutMsW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getIsConnectedW")]
		private static extern int CkSshU_getIsConnectedW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getKeepSessionLogW")]
		private static extern int CkSshU_getKeepSessionLogW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putKeepSessionLogW")]
		private static extern void CkSshU_putKeepSessionLogW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_lastErrorHtmlW")]
		private static extern IntPtr CkSshU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_lastErrorTextW")]
		private static extern IntPtr CkSshU_lastErrorTextW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_lastErrorXmlW")]
		private static extern IntPtr CkSshU_lastErrorXmlW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getLastMethodSuccessW")]
		private static extern int CkSshU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putLastMethodSuccessW")]
		private static extern void CkSshU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getMaxPacketSizeW")]
		private static extern int CkSshU_getMaxPacketSizeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putMaxPacketSizeW")]
		private static extern void CkSshU_putMaxPacketSizeW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getNumOpenChannelsW")]
		private static extern int CkSshU_getNumOpenChannelsW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getPasswordChangeRequestedW")]
		private static extern int CkSshU_getPasswordChangeRequestedW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getPreferIpv6W")]
		private static extern int CkSshU_getPreferIpv6W(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putPreferIpv6W")]
		private static extern void CkSshU_putPreferIpv6W(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getReadTimeoutMsW")]
		private static extern int CkSshU_getReadTimeoutMsW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putReadTimeoutMsW")]
		private static extern void CkSshU_putReadTimeoutMsW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_reqExecCharsetW")]
		private static extern IntPtr CkSshU_reqExecCharsetW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putReqExecCharsetW")]
		private static extern void CkSshU_putReqExecCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_sessionLogW")]
		private static extern IntPtr CkSshU_sessionLogW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_socksHostnameW")]
		private static extern IntPtr CkSshU_socksHostnameW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSocksHostnameW")]
		private static extern void CkSshU_putSocksHostnameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_socksPasswordW")]
		private static extern IntPtr CkSshU_socksPasswordW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSocksPasswordW")]
		private static extern void CkSshU_putSocksPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getSocksPortW")]
		private static extern int CkSshU_getSocksPortW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSocksPortW")]
		private static extern void CkSshU_putSocksPortW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_socksUsernameW")]
		private static extern IntPtr CkSshU_socksUsernameW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSocksUsernameW")]
		private static extern void CkSshU_putSocksUsernameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getSocksVersionW")]
		private static extern int CkSshU_getSocksVersionW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSocksVersionW")]
		private static extern void CkSshU_putSocksVersionW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getSoRcvBufW")]
		private static extern int CkSshU_getSoRcvBufW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSoRcvBufW")]
		private static extern void CkSshU_putSoRcvBufW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getSoSndBufW")]
		private static extern int CkSshU_getSoSndBufW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putSoSndBufW")]
		private static extern void CkSshU_putSoSndBufW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getStderrToStdoutW")]
		private static extern int CkSshU_getStderrToStdoutW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putStderrToStdoutW")]
		private static extern void CkSshU_putStderrToStdoutW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getStripColorCodesW")]
		private static extern int CkSshU_getStripColorCodesW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putStripColorCodesW")]
		private static extern void CkSshU_putStripColorCodesW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getTcpNoDelayW")]
		private static extern int CkSshU_getTcpNoDelayW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putTcpNoDelayW")]
		private static extern void CkSshU_putTcpNoDelayW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_userAuthBannerW")]
		private static extern IntPtr CkSshU_userAuthBannerW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putUserAuthBannerW")]
		private static extern void CkSshU_putUserAuthBannerW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getVerboseLoggingW")]
		private static extern int CkSshU_getVerboseLoggingW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_putVerboseLoggingW")]
		private static extern void CkSshU_putVerboseLoggingW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_versionW")]
		private static extern IntPtr CkSshU_versionW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_AuthenticatePkW")]
		private static extern int CkSshU_AuthenticatePkW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string username, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_AuthenticatePkAsyncW")]
		private static extern IntPtr CkSshU_AuthenticatePkAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string username, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_AuthenticatePwW")]
		private static extern int CkSshU_AuthenticatePwW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string login, [MarshalAs(UnmanagedType.LPWStr)]string password);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_AuthenticatePwAsyncW")]
		private static extern IntPtr CkSshU_AuthenticatePwAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string login, [MarshalAs(UnmanagedType.LPWStr)]string password);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_AuthenticatePwPkW")]
		private static extern int CkSshU_AuthenticatePwPkW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string username, [MarshalAs(UnmanagedType.LPWStr)]string password, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_AuthenticatePwPkAsyncW")]
		private static extern IntPtr CkSshU_AuthenticatePwPkAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string username, [MarshalAs(UnmanagedType.LPWStr)]string password, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelIsOpenW")]
		private static extern int CkSshU_ChannelIsOpenW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelPollW")]
		private static extern int CkSshU_ChannelPollW(IntPtr objHandle, int channelNum, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelPollAsyncW")]
		private static extern IntPtr CkSshU_ChannelPollAsyncW(IntPtr objHandle, int channelNum, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReadW")]
		private static extern int CkSshU_ChannelReadW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReadAsyncW")]
		private static extern IntPtr CkSshU_ChannelReadAsyncW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReadAndPollW")]
		private static extern int CkSshU_ChannelReadAndPollW(IntPtr objHandle, int channelNum, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReadAndPollAsyncW")]
		private static extern IntPtr CkSshU_ChannelReadAndPollAsyncW(IntPtr objHandle, int channelNum, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReadAndPoll2W")]
		private static extern int CkSshU_ChannelReadAndPoll2W(IntPtr objHandle, int channelNum, int pollTimeoutMs, int maxNumBytes);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReadAndPoll2AsyncW")]
		private static extern IntPtr CkSshU_ChannelReadAndPoll2AsyncW(IntPtr objHandle, int channelNum, int pollTimeoutMs, int maxNumBytes);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceivedCloseW")]
		private static extern int CkSshU_ChannelReceivedCloseW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceivedEofW")]
		private static extern int CkSshU_ChannelReceivedEofW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceivedExitStatusW")]
		private static extern int CkSshU_ChannelReceivedExitStatusW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceiveToCloseW")]
		private static extern int CkSshU_ChannelReceiveToCloseW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceiveToCloseAsyncW")]
		private static extern IntPtr CkSshU_ChannelReceiveToCloseAsyncW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceiveUntilMatchW")]
		private static extern int CkSshU_ChannelReceiveUntilMatchW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string matchPattern, [MarshalAs(UnmanagedType.LPWStr)]string charset, int caseSensitive);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceiveUntilMatchAsyncW")]
		private static extern IntPtr CkSshU_ChannelReceiveUntilMatchAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string matchPattern, [MarshalAs(UnmanagedType.LPWStr)]string charset, int caseSensitive);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceiveUntilMatchNW")]
		private static extern int CkSshU_ChannelReceiveUntilMatchNW(IntPtr objHandle, int channelNum, IntPtr matchPatterns, [MarshalAs(UnmanagedType.LPWStr)]string charset, int caseSensitive);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReceiveUntilMatchNAsyncW")]
		private static extern IntPtr CkSshU_ChannelReceiveUntilMatchNAsyncW(IntPtr objHandle, int channelNum, IntPtr matchPatterns, [MarshalAs(UnmanagedType.LPWStr)]string charset, int caseSensitive);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelReleaseW")]
		private static extern void CkSshU_ChannelReleaseW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendCloseW")]
		private static extern int CkSshU_ChannelSendCloseW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendCloseAsyncW")]
		private static extern IntPtr CkSshU_ChannelSendCloseAsyncW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendDataW")]
		private static extern int CkSshU_ChannelSendDataW(IntPtr objHandle, int channelNum, IntPtr byteData);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendDataAsyncW")]
		private static extern IntPtr CkSshU_ChannelSendDataAsyncW(IntPtr objHandle, int channelNum, IntPtr byteData);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendEofW")]
		private static extern int CkSshU_ChannelSendEofW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendEofAsyncW")]
		private static extern IntPtr CkSshU_ChannelSendEofAsyncW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendStringW")]
		private static extern int CkSshU_ChannelSendStringW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string textData, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ChannelSendStringAsyncW")]
		private static extern IntPtr CkSshU_ChannelSendStringAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string textData, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_CheckConnectionW")]
		private static extern int CkSshU_CheckConnectionW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ClearTtyModesW")]
		private static extern void CkSshU_ClearTtyModesW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ConnectW")]
		private static extern int CkSshU_ConnectW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string domainName, int port);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ConnectAsyncW")]
		private static extern IntPtr CkSshU_ConnectAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string domainName, int port);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ConnectThroughSshW")]
		private static extern int CkSshU_ConnectThroughSshW(IntPtr objHandle, IntPtr ssh, [MarshalAs(UnmanagedType.LPWStr)]string hostname, int port);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ConnectThroughSshAsyncW")]
		private static extern IntPtr CkSshU_ConnectThroughSshAsyncW(IntPtr objHandle, IntPtr ssh, [MarshalAs(UnmanagedType.LPWStr)]string hostname, int port);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_continueKeyboardAuthW")]
		private static extern IntPtr CkSshU_continueKeyboardAuthW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string response);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ContinueKeyboardAuthAsyncW")]
		private static extern IntPtr CkSshU_ContinueKeyboardAuthAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string response);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_DisconnectW")]
		private static extern void CkSshU_DisconnectW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_GetChannelExitStatusW")]
		private static extern int CkSshU_GetChannelExitStatusW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_GetChannelNumberW")]
		private static extern int CkSshU_GetChannelNumberW(IntPtr objHandle, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getChannelTypeW")]
		private static extern IntPtr CkSshU_getChannelTypeW(IntPtr objHandle, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_GetReceivedDataW")]
		private static extern int CkSshU_GetReceivedDataW(IntPtr objHandle, int channelNum, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_GetReceivedDataNW")]
		private static extern int CkSshU_GetReceivedDataNW(IntPtr objHandle, int channelNum, int maxNumBytes, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_GetReceivedNumBytesW")]
		private static extern int CkSshU_GetReceivedNumBytesW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_GetReceivedStderrW")]
		private static extern int CkSshU_GetReceivedStderrW(IntPtr objHandle, int channelNum, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getReceivedStderrTextW")]
		private static extern IntPtr CkSshU_getReceivedStderrTextW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getReceivedTextW")]
		private static extern IntPtr CkSshU_getReceivedTextW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_getReceivedTextSW")]
		private static extern IntPtr CkSshU_getReceivedTextSW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string substr, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_OpenCustomChannelW")]
		private static extern int CkSshU_OpenCustomChannelW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string channelType);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_OpenCustomChannelAsyncW")]
		private static extern IntPtr CkSshU_OpenCustomChannelAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string channelType);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_OpenDirectTcpIpChannelW")]
		private static extern int CkSshU_OpenDirectTcpIpChannelW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string targetHostname, int targetPort);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_OpenDirectTcpIpChannelAsyncW")]
		private static extern IntPtr CkSshU_OpenDirectTcpIpChannelAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string targetHostname, int targetPort);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_OpenSessionChannelW")]
		private static extern int CkSshU_OpenSessionChannelW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_OpenSessionChannelAsyncW")]
		private static extern IntPtr CkSshU_OpenSessionChannelAsyncW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_peekReceivedTextW")]
		private static extern IntPtr CkSshU_peekReceivedTextW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickCmdCheckW")]
		private static extern int CkSshU_QuickCmdCheckW(IntPtr objHandle, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickCmdCheckAsyncW")]
		private static extern IntPtr CkSshU_QuickCmdCheckAsyncW(IntPtr objHandle, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickCmdSendW")]
		private static extern int CkSshU_QuickCmdSendW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string command);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickCmdSendAsyncW")]
		private static extern IntPtr CkSshU_QuickCmdSendAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string command);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_quickCommandW")]
		private static extern IntPtr CkSshU_quickCommandW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string command, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickCommandAsyncW")]
		private static extern IntPtr CkSshU_QuickCommandAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string command, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickShellW")]
		private static extern int CkSshU_QuickShellW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_QuickShellAsyncW")]
		private static extern IntPtr CkSshU_QuickShellAsyncW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ReKeyW")]
		private static extern int CkSshU_ReKeyW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_ReKeyAsyncW")]
		private static extern IntPtr CkSshU_ReKeyAsyncW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SaveLastErrorW")]
		private static extern int CkSshU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendIgnoreW")]
		private static extern int CkSshU_SendIgnoreW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendIgnoreAsyncW")]
		private static extern IntPtr CkSshU_SendIgnoreAsyncW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqExecW")]
		private static extern int CkSshU_SendReqExecW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string commandLine);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqExecAsyncW")]
		private static extern IntPtr CkSshU_SendReqExecAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string commandLine);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqPtyW")]
		private static extern int CkSshU_SendReqPtyW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqPtyAsyncW")]
		private static extern IntPtr CkSshU_SendReqPtyAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqSetEnvW")]
		private static extern int CkSshU_SendReqSetEnvW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqSetEnvAsyncW")]
		private static extern IntPtr CkSshU_SendReqSetEnvAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqShellW")]
		private static extern int CkSshU_SendReqShellW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqShellAsyncW")]
		private static extern IntPtr CkSshU_SendReqShellAsyncW(IntPtr objHandle, int channelNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqSignalW")]
		private static extern int CkSshU_SendReqSignalW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string signalName);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqSignalAsyncW")]
		private static extern IntPtr CkSshU_SendReqSignalAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string signalName);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqSubsystemW")]
		private static extern int CkSshU_SendReqSubsystemW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string subsystemName);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqSubsystemAsyncW")]
		private static extern IntPtr CkSshU_SendReqSubsystemAsyncW(IntPtr objHandle, int channelNum, [MarshalAs(UnmanagedType.LPWStr)]string subsystemName);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqWindowChangeW")]
		private static extern int CkSshU_SendReqWindowChangeW(IntPtr objHandle, int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqWindowChangeAsyncW")]
		private static extern IntPtr CkSshU_SendReqWindowChangeAsyncW(IntPtr objHandle, int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqX11ForwardingW")]
		private static extern int CkSshU_SendReqX11ForwardingW(IntPtr objHandle, int channelNum, int singleConnection, [MarshalAs(UnmanagedType.LPWStr)]string authProt, [MarshalAs(UnmanagedType.LPWStr)]string authCookie, int screenNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqX11ForwardingAsyncW")]
		private static extern IntPtr CkSshU_SendReqX11ForwardingAsyncW(IntPtr objHandle, int channelNum, int singleConnection, [MarshalAs(UnmanagedType.LPWStr)]string authProt, [MarshalAs(UnmanagedType.LPWStr)]string authCookie, int screenNum);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqXonXoffW")]
		private static extern int CkSshU_SendReqXonXoffW(IntPtr objHandle, int channelNum, int clientCanDo);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SendReqXonXoffAsyncW")]
		private static extern IntPtr CkSshU_SendReqXonXoffAsyncW(IntPtr objHandle, int channelNum, int clientCanDo);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_SetTtyModeW")]
		private static extern int CkSshU_SetTtyModeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string ttyName, int ttyValue);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_startKeyboardAuthW")]
		private static extern IntPtr CkSshU_startKeyboardAuthW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string login);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_StartKeyboardAuthAsyncW")]
		private static extern IntPtr CkSshU_StartKeyboardAuthAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string login);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_UnlockComponentW")]
		private static extern int CkSshU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_WaitForChannelMessageW")]
		private static extern int CkSshU_WaitForChannelMessageW(IntPtr objHandle, int pollTimeoutMs);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_WaitForChannelMessageAsyncW")]
		private static extern IntPtr CkSshU_WaitForChannelMessageAsyncW(IntPtr objHandle, int pollTimeoutMs);



		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_setFnAbortCheckW")]
		private static extern void CkSshU_setFnAbortCheckW(IntPtr ptr, AbortCheck delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_setFnPercentDoneW")]
		private static extern void CkSshU_setFnPercentDoneW(IntPtr ptr, PercentDone delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_setFnProgressInfoW")]
		private static extern void CkSshU_setFnProgressInfoW(IntPtr ptr, ProgressInfo delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_setFnTaskIdCompletedW")]
		private static extern void CkSshU_setFnTaskIdCompletedW(IntPtr ptr, TaskIdCompleted delegateFn);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkSshU_setFnTextDataW")]
		private static extern void CkSshU_setFnTextDataW(IntPtr ptr, TextData delegateFn);

		private bool m_needDisposal;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		// Constructor
		public Ssh()
		{
			// The argument 1 is passed as bCallbackOwned; the object is created through the
			// Create2 entry point rather than a plain create.
			m_pObj = CkSshU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a native handle that already exists and takes ownership of it: the handle is
		/// disposed with this object, so the caller must not release it separately or hand the same
		/// handle to a second wrapper.
		/// </summary>
		public Ssh(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// m_needDisposal is the single guard for releasing the native object; both
			// constructors set it to true, so every instance owns the handle it holds.
			if (m_needDisposal) {
				m_needDisposal = false;
				// Clearing the flag and nulling m_pObj before the native dispose makes a second
				// call, whether from Dispose or from the finalizer, do nothing, so the handle is
				// released only once.
				IntPtr tmp = m_pObj;
				// m_pObj is zeroed before the handle is released, so any later call on this
				// wrapper passes IntPtr.Zero to the native side rather than a freed pointer.
				m_pObj = IntPtr.Zero;
				CkSshU_DisposeW(tmp);
			}
		}

		~Ssh()
		{
			// The finalizer releases the native object if Dispose was never called;
			// disposeUnmanaged is idempotent, so running both is harmless.
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle so other wrappers, such as ConnectThroughSsh on another
		/// Ssh, can pass this object to native calls. After disposal this returns IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl()
			{ return m_pObj; }


		/// <summary>
		/// Callback method that will be called during operations supporting partial results (such as downloads).
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// </summary>
		/// <param name="callbackObj"> A delegate defined in your code and passed to this method. </param>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The delegate is handed to native code as a function pointer. The runtime does not
			// keep the delegate alive for the native side, so the wrapper holds a reference to it.
			m_abortCheckCb = callbackObj;
			CkSshU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Callback method that will be called the percent done changes, which is often during a lengthy downloading or uploading operation.
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// </summary>
		/// <param name="callbackObj"> A delegate defined in your code and passed to this method. </param>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// The delegate becomes a native function pointer; keep the delegate referenced from
			// managed code for as long as this object may call it.
			m_percentDoneCb = callbackObj;
			CkSshU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Callback method that will be called for sink calls that generate progress information.
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// </summary>
		/// <param name="callbackObj"> A delegate defined in your code and passed to this method. </param>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			// The delegate becomes a native function pointer; it must stay referenced from managed
			// code while progress callbacks can arrive.
			m_progressInfoCb = callbackObj;
			CkSshU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Callback method that will be called when an asynchronous task completes.
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// </summary>
		/// <param name="callbackObj"> A delegate defined in your code and passed to this method. </param>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			// Task completion can arrive after the starting call has returned, so the delegate
			// must stay referenced until every task started here has finished.
			m_taskIdCompletedCb = callbackObj;
			CkSshU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		/// <summary>
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// </summary>
		/// <param name="callbackObj"> A delegate defined in your code and passed to this method. </param>
		public void setTextDataCb(TextData callbackObj)
		{
			// The delegate becomes a native function pointer; it must stay referenced from managed
			// code while text callbacks can arrive.
			m_textDataCb = callbackObj;
			CkSshU_setFnTextDataW(m_pObj,callbackObj);
		}


		/// <summary>
		/// When abort is called, this property indicates if the current operation is aborted.
		/// </summary>
		public bool AbortCurrent 
		{
			// Native booleans come back as int: any nonzero value maps to true, and only 0 maps to
			// false. Every bool property and method in this class follows this rule.
			get { int retval = CkSshU_getAbortCurrentW(m_pObj); return (retval == 0) ? false : true; }
			// true is written as 1 and false as 0.
			set { CkSshU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Indicates the reason why authentication failed for the last authentication attempt. If no authentication was attempted, or if authentication was successful, the value is 0.
		/// 
		/// Possible return values:	
		/// 
		/// 0  = not applicable because no authentication attempt has been made, or the last attempt succeeded
		/// 1  = login name was rejected
		/// 2  = password was rejected
		/// </summary>
		public int AuthFailReason {
			// 0 means there was no attempt or the attempt succeeded, 1 means the login name was
			// rejected, and 2 means the password was rejected.
			get { return CkSshU_getAuthFailReasonW(m_pObj); }
		}

		/// <summary>
		/// If set to true, the heartbeat status messages will not be displayed if a foreground channel has been opened to receive the output of a long-running process. Chilkat's SSH class sends regular heartbeat status messages and the messages will end up in the channel in cases where the caller has set a foreground channel for a long-running process. For example, if a "sleep 10" command is sent to the SSH server, heartbeat messages will come back, and they will also be received in the foreground channel prior to the completion of the sleep. To avoid this, set CaretControl to true if you will have a foreground channel open to get the output of a long-running process.
		/// </summary>
		public bool CaretControl 
		{
			get { int retval = CkSshU_getCaretControlW(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putCaretControlW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// If a remote channel could not be opened in response to a <b>SendReqSignal</b> call, this property will contain a valid reason code. (See the channel opening failure reason codes further below.) This property is only valid if the <b>SendReqSignal</b> method returns failure.
		/// 
		/// Here are the possible values:
		/// 
		/// 1 = administratively prohibited
		/// 2 = connect failed
		/// 3 = unknown channel type
		/// 4 = resource shortage
		/// </summary>
		public int ChannelOpenFailCode {
			// Valid only after a SendReqSignal failure: 1 administratively prohibited, 2 connect
			// failed, 3 unknown channel type, 4 resource shortage.
			get { return CkSshU_getChannelOpenFailCodeW(m_pObj); }
		}

		/// <summary>
		/// If a remote channel could not be opened in response to a <b>SendReqSignal</b> call, this property will contain a reason string. This property is only valid if the <b>SendReqSignal</b> method returns failure.
		/// </summary>
		public String ChannelOpenFailReason {
			// ckFromUni converts the native wide string into a managed string; every String
			// property and method here returns through it.
			get { return ckFromUni(CkSshU_channelOpenFailReasonW(m_pObj)); }
		}

		/// <summary>
		/// Optional client identifier string. Defaults to SSH-2.0-ChilkatSSH_vvvv (where vvvv is the version of the Chilkat SSH symmetric component being used). This property may be set prior to calling one of the Connect methods.
		/// </summary>
		public String ClientIdentifier {
			get { return ckFromUni(CkSshU_clientIdentifierW(m_pObj)); }
			// Set this before a Connect call for it to be sent.
			set { CkSshU_putClientIdentifierW(m_pObj,value); }
		}

		/// <summary>
		/// The local IP address to use when creating the outbound socket connection. If left empty, the operating system chooses the IP address.
		/// </summary>
		public String ClientIpAddress {
			get { return ckFromUni(CkSshU_clientIpAddressW(m_pObj)); }
			set { CkSshU_putClientIpAddressW(m_pObj,value); }
		}

		/// <summary>
		/// The amount of time (in milliseconds) to wait before giving up while attempting to make the connection. The default value is 20000 (20 seconds).
		/// </summary>
		public int ConnectTimeoutMs {
			get { return CkSshU_getConnectTimeoutMsW(m_pObj); }
			set { CkSshU_putConnectTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// Verbose logging goes here while connecting and authenticating. This is provided to help troubleshoot potential connection and authentication issues.
		/// </summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkSshU_debugLogFilePathW(m_pObj)); }
			set { CkSshU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// Contains the disconnect code received from the SSH server if the server initiates the closing of the connection.
		/// </summary>
		public int DisconnectCode {
			get { return CkSshU_getDisconnectCodeW(m_pObj); }
		}

		/// <summary>
		/// Contains the disconnect reason received from the SSH server if the server initiates the closing of the connection.
		/// </summary>
		public String DisconnectReason {
			get { return ckFromUni(CkSshU_disconnectReasonW(m_pObj)); }
		}

		/// <summary>
		/// Enables low-level compression. By default, low-level compression is false.
		/// </summary>
		public bool EnableCompression {
			get { int retval = CkSshU_getEnableCompressionW(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putEnableCompressionW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Forces a single cipher algorithm to be used for encryption.
		/// 
		/// Possible values are: "aes256-ctr", "aes256-gcm@openssh.com", "aes256-cbc", "aes192-ctr",  "aes192-cbc", "aes128-ctr", "aes128-gcm@openssh.com",  "aes128-cbc", "blowfish-ctr", "blowfish-cbc", "cast128-ctr", "cast128-cbc", "arcfour", "chacha20-poly1305@openssh.com", and "3des-cbc".
		/// 
		/// It is useful to set this property to "3des-cbc" when trapping and debugging SSH communications.
		/// 
		/// This property may only be set prior to calling a Connect method.
		/// </summary>
		public String ForceCipher {
			get { return ckFromUni(CkSshU_forceCipherW(m_pObj)); }
			// Takes effect only when it is set before a Connect call.
			set { CkSshU_putForceCipherW(m_pObj,value); }
		}

		/// <summary>
		/// If set to a non-zero value, heartbeat status messages will be automatically sent. The default value is 0, which means the HeartbeatMs will have no effect.
		/// </summary>
		public int HeartbeatMs {
			get { return CkSshU_getHeartbeatMsW(m_pObj); }
			// 0 turns heartbeats off; the value is in milliseconds.
			set { CkSshU_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// The host key algorithm. A server is identified by a host key. The host key is used in two ways: (1) to verify the authenticity/identification of a server, and (2) to exchange the session key. Mostly, host keys are suitable for both. There are, however, separate specifications for public key and certificate-based host key algorithms.
		/// 
		/// The allowable values are "ssh-ed25519", "rsa-sha2-256", "rsa-sha2-512", "ecdsa-sha2-nistp256", "ecdsa-sha2-nistp384", "ecdsa-sha2-nistp521", "ssh-rsa", and "ssh-dss".
		/// 
		/// You generally will not need to set this property. It is made available to provide maximum control when dealing with special cases. Your program can choose an alternate host key algorithm if the algorithm chosen by the server is not acceptable for some reason. A potential use case would be to override the server's choice by forcing one to use a weak algorithm that's easier to break. However, this would be foolish, and you should never force the use of a weak algorithm. But in your own test environment, you can experiment with this to simulate the conditions under which a man-in-the-middle might attack.
		/// 
		/// This property is generally set after calling Connect, but prior to AuthenticatePw or AuthenticatePk.
		/// </summary>
		public String HostKeyAlg {
			get { return ckFromUni(CkSshU_hostKeyAlgW(m_pObj)); }
			// Set this after Connect and before the Authenticate calls.
			set { CkSshU_putHostKeyAlgW(m_pObj,value); }
		}

		/// <summary>
		/// The base64-encoded fingerprint of the SHA-256 hash of the host's public key.
		/// </summary>
		public String HostKeyFingerprint {
			get { return ckFromUni(CkSshU_hostKeyFingerprintW(m_pObj)); }
		}

		/// <summary>
		/// Sets the authentication method for the HTTP proxy. (In this context, HTTP refers to the HTTP CONNECT method used to tunnel.)
		/// 
		/// Chilkat currently supports "BASIC", "DIGEST", and "NTLM" authentication method names.
		/// 
		/// If authentication is not needed, set HttpProxyPort to 0, HttpProxyAuthMethod to "", and HttpProxyLogin to "". (However, if your code sets HttpProxyLogin to "" and HttpProxyPassword to "" and HttpProxyAuthMethod is not equal to "", your code will not force proxy authentication.)
		/// </summary>
		public String HttpProxyAuthMethod {
			get { return ckFromUni(CkSshU_httpProxyAuthMethodW(m_pObj)); }
			set { CkSshU_putHttpProxyAuthMethodW(m_pObj,value); }
		}

		/// <summary>
		/// Specifies the Windows domain name to be used for NTLM authentication to an HTTP proxy server. If not using HTTP+NTLM proxy authentication, this property is ignored.
		/// </summary>
		public String HttpProxyDomain {
			get { return ckFromUni(CkSshU_httpProxyDomainW(m_pObj)); }
			set { CkSshU_putHttpProxyDomainW(m_pObj,value); }
		}

		/// <summary>
		/// The domain name of the HTTP proxy used when accessing the web through a proxy server. Setting this property to the empty string means no HTTP proxy should be used. (A proxy is not needed when accessing a server on the local network.)
		/// Example: "203.0.113.93"
		/// </summary>
		public String HttpProxyHostname {
			get { return ckFromUni(CkSshU_httpProxyHostnameW(m_pObj)); }
			set { CkSshU_putHttpProxyHostnameW(m_pObj,value); }
		}

		/// <summary>
		/// The password to be supplied to the proxy server when a password is required to authenticate with the proxy server. If not using proxy authentication, this property is ignored.
		/// </summary>
		public String HttpProxyPassword {
			get { return ckFromUni(CkSshU_httpProxyPasswordW(m_pObj)); }
			set { CkSshU_putHttpProxyPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// The port number of the HTTP proxy used when accessing the web through a proxy server.
		/// </summary>
		public int HttpProxyPort {
			get { return CkSshU_getHttpProxyPortW(m_pObj); }
			set { CkSshU_putHttpProxyPortW(m_pObj,value); }
		}

		/// <summary>
		/// The username to be supplied to the proxy server when a username is required to authenticate with the proxy server. If not using proxy authentication, this property is ignored.
		/// </summary>
		public String HttpProxyUsername {
			get { return ckFromUni(CkSshU_httpProxyUsernameW(m_pObj)); }
			set { CkSshU_putHttpProxyUsernameW(m_pObj,value); }
		}

		/// <summary>
		/// The amount of time (in milliseconds) before closing sockets that are idle. The default value is 600000 (10 minutes).
		/// 
		/// If the value is set to greater than 0, a background thread will automatically close idle sockets after the elapsed time. Whenever a socket is automatically opened and connected (i.e. the connection remembered so that it can be automatically reconnected at any point in the future), a timer is reset for the milliseconds specified by IdleTimeoutMs. If more than IdleTimeoutMs elapses and the remembered connection has not been used, it will be automatically closed.
		/// 
		/// This behavior feature can be disabled by setting IdleTimeoutMs to 0.
		/// </summary>
		public int IdleTimeoutMs {
			get { return CkSshU_getIdleTimeoutMsW(m_pObj); }
			// 0 turns off the automatic closing of idle sockets.
			set { CkSshU_putIdleTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// Indicates whether the object has an open connection with an SSH server.
		/// </summary>
		public bool IsConnected {
			get { int retval = CkSshU_getIsConnectedW(m_pObj); return (retval == 0) ? false : true; }
		}

		/// <summary>
		/// If set to true, a connection log is kept. The log can then be fetched via the SessionLog property. For security reasons, be sure keep KeepSessionLog set to its default value of false for all normal operations. Only set KeepSessionLog to true for debugging purposes when trapping SSH/SFTP communications between your program and an SSH (or SFTP) server.
		/// </summary>
		public bool KeepSessionLog {
			get { int retval = CkSshU_getKeepSessionLogW(m_pObj); return (retval == 0) ? false : true; }
			// The log is filled only if this is set before Connect; the log holds session traffic.
			set { CkSshU_putKeepSessionLogW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Provides a detailed error description formatted in HTML.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkSshU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides a detailed error description formatted in plain text.
		/// </summary>
		public String LastErrorText {
			get { return ckFromUni(CkSshU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides a detailed error description formatted in XML.
		/// </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkSshU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Chilkat provides both synchronous and asynchronous versions of most methods for maximum flexibility. This property indicates the success or failure of the most recently called synchronous method.
		/// It has no meaning for asynchronous methods. When you choose the synchronous method of calling a method, this property will be set to indicate whether the method succeeded or failed.
		/// For asynchronous methods, check the <b>LastMethodSuccess</b> property in the object passed to your callback (FinishedEvent or ProgressEvent).
		/// </summary>
		public bool LastMethodSuccess {
			get { int retval = CkSshU_getLastMethodSuccessW(m_pObj); return (retval == 0) ? false : true; }
			// Describes only the most recent synchronous call; an Async method does not update it.
			set { CkSshU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Maximum size of incoming SSH packets. The default value is 256 kilobytes (256*1024).
		/// </summary>
		public int MaxPacketSize {
			get { return CkSshU_getMaxPacketSizeW(m_pObj); }
			// The size is in bytes; the default is 256*1024 = 262144.
			set { CkSshU_putMaxPacketSizeW(m_pObj,value); }
		}

		/// <summary>
		/// Returns the current number of open channels. Each time a call is made to <b>SendReqSignal</b> or <b>SendReqSubsystem</b> there is a possibility of a new channel being opened. Chilkat will keep track of all opened channels, and sending/receiving signals from the channels may be done by referring to the channel number.
		/// </summary>
		public int NumOpenChannels {
			get { return CkSshU_getNumOpenChannelsW(m_pObj); }
		}

		/// <summary>
		/// This property is set to true after authentication (via AuthenticatePw) when the SSH server indicates that the password change is required before authentication may continue. The login name will be rejected until the password is changed.
		/// </summary>
		public bool PasswordChangeRequested {
			get { int retval = CkSshU_getPasswordChangeRequestedW(m_pObj); return (retval == 0) ? false : true; }
		}

		/// <summary>
		/// Set to true if IPv6 should be used when the domain name is passed to a Connect method. Setting PreferIpv6 to false (the default), means that IPv4 is used. This has no effect for the Chilkat Ssh component, and is ignored. (This property is defined in Chilkat version 9.5.0.62 and is deprecated.)
		/// </summary>
		public bool PreferIpv6 {
			get { int retval = CkSshU_getPreferIpv6W(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putPreferIpv6W(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The amount of time to wait when performing a read operation on a socket before timing out. A value of 0 (the default) indicates no timeout.
		/// 
		/// The value of this property applies when arbitrarily reading/writing to a closed SSH channel. (To close a channel, use the ChannelSendEof or ChannelSendClose methods.)
		/// </summary>
		public int ReadTimeoutMs {
			get { return CkSshU_getReadTimeoutMsW(m_pObj); }
			// 0 means no read timeout.
			set { CkSshU_putReadTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// The character encoding to be used when SendReqExec is called to send a command-line. The possible values are "Windows-2000", "Windows-1252", "utf-8", "unicode", "utf-7", "shift_jis", "Dos-862", or "ebcdic". The default value is "Windows-1252".
		/// </summary>
		public String ReqExecCharset {
			get { return ckFromUni(CkSshU_reqExecCharsetW(m_pObj)); }
			set { CkSshU_putReqExecCharsetW(m_pObj,value); }
		}

		/// <summary>
		/// The most recent SSH session log. Only populated if the KeepSessionLog property is set to true prior to calling Connect.
		/// 
		/// For security reasons, be sure keep KeepSessionLog set to its default value of false for all normal operations. Only set KeepSessionLog to true for debugging purposes when trapping SSH communications between your program and an SSH server.
		/// </summary>
		public String SessionLog {
			get { return ckFromUni(CkSshU_sessionLogW(m_pObj)); }
		}

		/// <summary>
		/// The domain name of the SOCKS proxy used when accessing the Internet through a SOCKS firewall.
		/// Example: "192.168.1.55"
		/// </summary>
		public String SocksHostname {
			get { return ckFromUni(CkSshU_socksHostnameW(m_pObj)); }
			set { CkSshU_putSocksHostnameW(m_pObj,value); }
		}

		/// <summary>
		/// The password for the SOCKS proxy. If the value is non-empty, then user/password SOCKS authentication is used when connecting to the SOCKS proxy, where the user is specified by the SocksUsername property and the password is specified by this property.
		/// 
		/// If this property is empty and SocksUsername is set to a non-empty value, then the authentication method is set to "no authentication required".
		/// </summary>
		public String SocksPassword {
			get { return ckFromUni(CkSshU_socksPasswordW(m_pObj)); }
			set { CkSshU_putSocksPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// The TCP port of the SOCKS proxy used when accessing the Internet through a SOCKS firewall. This is usually 1080, but not always.
		/// </summary>
		public int SocksPort {
			get { return CkSshU_getSocksPortW(m_pObj); }
			set { CkSshU_putSocksPortW(m_pObj,value); }
		}

		/// <summary>
		/// The username for the SOCKS proxy.
		/// 
		/// If the username is empty, then the no authentication method is used.
		/// </summary>
		public String SocksUsername {
			get { return ckFromUni(CkSshU_socksUsernameW(m_pObj)); }
			set { CkSshU_putSocksUsernameW(m_pObj,value); }
		}

		/// <summary>
		/// SOCKS protocol version. Allowable values are 4 or 5 (the default is 5)
		/// </summary>
		public int SocksVersion {
			get { return CkSshU_getSocksVersionW(m_pObj); }
			// The documented values are 4 and 5.
			set { CkSshU_putSocksVersionW(m_pObj,value); }
		}

		/// <summary>
		/// The minimum sizeof the TCP receive buffer. Setting a value of 0 means that the operating system default size should be used. The default value of this property is 32768.
		/// If a smaller value is set, the SSH class will enlarge the buffer to 32768 bytes by default. Other components (such as HTTP, FTP2, IMAP, POP3, SMTP, etc.) will default to 131070 bytes.
		/// </summary>
		public int SoRcvBuf {
			get { return CkSshU_getSoRcvBufW(m_pObj); }
			// 0 means the operating system default size is used.
			set { CkSshU_putSoRcvBufW(m_pObj,value); }
		}

		/// <summary>
		/// The size of the TCP send buffer. Setting explicit values for send and receive buffer sized can make a dramatic difference in performance in some cases. The default value is 0 which means the operating system default size is used. For best performance, set the send buffer size to the maximum amount of data the program will ever send at once, or at least to a large chunk. (For example, set to 8196 if your program will only write to the socket in chunks of 8 kilobytes or less.)
		/// </summary>
		public int SoSndBuf {
			get { return CkSshU_getSoSndBufW(m_pObj); }
			// 0 means the operating system default size is used.
			set { CkSshU_putSoSndBufW(m_pObj,value); }
		}

		/// <summary>
		/// Indicates if standard error data should be redirected to standard out.
		/// </summary>
		public bool StderrToStdout {
			get { int retval = CkSshU_getStderrToStdoutW(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putStderrToStdoutW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Determines if color codes should be stripped when returning text.
		/// 
		/// By default, this property is false. Setting this property to true causes all color/formatting codes to be stripped. The following codes are currently understood: Cisco, Juniper, and DrayTek.
		/// </summary>
		public bool StripColorCodes {
			get { int retval = CkSshU_getStripColorCodesW(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putStripColorCodesW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// This property controls the underlying socket, setting the TCP_NODELAY option when true.
		/// </summary>
		public bool TcpNoDelay {
			get { int retval = CkSshU_getTcpNoDelayW(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putTcpNoDelayW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The banner received from the SSH2 server after authenticating.
		/// The banner string will be empty if the SSH2 server did not send a banner.
		/// 
		/// A banner is automatically received after authentication if the server sends a banner.  You don't have to ask for it.
		/// </summary>
		public String UserAuthBanner {
			get { return ckFromUni(CkSshU_userAuthBannerW(m_pObj)); }
			set { CkSshU_putUserAuthBannerW(m_pObj,value); }
		}

		/// <summary>
		/// Indicates whether to use verbose diagnostic logging while the connection is being made.
		/// 
		/// Note: DebugLogFilePath must be set to the name of an existent log file to ensure that the verbose logging is appended to that file.
		/// </summary>
		public bool VerboseLogging {
			get { int retval = CkSshU_getVerboseLoggingW(m_pObj); return (retval == 0) ? false : true; }
			set { CkSshU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the Chilkat SSH2 component.
		/// </summary>
		public String Version {
			get { return ckFromUni(CkSshU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Authenticates using a client's private key.
		/// </summary>
		/// <param name="username"> The user's login name. </param>
		/// <param name="privateKey"> The client's private key. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool AuthenticatePk(String username, SshKey privateKey)
		{
			// A null key is passed to the native side as IntPtr.Zero instead of throwing; the
			// native call decides how to treat the missing key.
			int retval = CkSshU_AuthenticatePkW(m_pObj, username, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the AuthenticatePk method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task AuthenticatePkAsync(String username, SshKey privateKey)
		{
			// The key is reduced to its native handle before the task is created; the SshKey
			// wrapper must not be disposed while the task can still use it.
			IntPtr ptr_privateKey = (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl();

			IntPtr retval = CkSshU_AuthenticatePkAsyncW(m_pObj, username, ptr_privateKey);
			// IntPtr.Zero from the native side means no task could be created, and this method
			// then returns null rather than throwing; every Async method here follows this rule.
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Authenticates using a login (or username) and password.
		/// </summary>
		/// <param name="login"> The login string. </param>
		/// <param name="password"> The password string. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool AuthenticatePw(String login, String password)
		{
			int retval = CkSshU_AuthenticatePwW(m_pObj, login, password);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the AuthenticatePw method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task AuthenticatePwAsync(String login, String password)
		{

			// Strings are marshaled as LPWStr for the duration of the call that creates the task.
			IntPtr retval = CkSshU_AuthenticatePwAsyncW(m_pObj, login, password);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Authenticates using both a password and a privateKey.
		/// </summary>
		/// <param name="username"> The login name. </param>
		/// <param name="password"> The user's password. </param>
		/// <param name="privateKey"> The client's private key. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool AuthenticatePwPk(String username, String password, SshKey privateKey)
		{
			// A null key becomes IntPtr.Zero; the password and the key are both sent in this
			// single call.
			int retval = CkSshU_AuthenticatePwPkW(m_pObj, username, password, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the AuthenticatePwPk method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task AuthenticatePwPkAsync(String username, String password, SshKey privateKey)
		{
			// The key handle is taken up front; keep the SshKey alive until the task has
			// completed.
			IntPtr ptr_privateKey = (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl();

			IntPtr retval = CkSshU_AuthenticatePwPkAsyncW(m_pObj, username, password, ptr_privateKey);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Checks to see if a session channel is open.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns true if the channelNum is valid, and the channel is open, or false if it is not open. </returns>
		public bool ChannelIsOpen(int channelNum)
		{
			int retval = CkSshU_ChannelIsOpenW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Checks for incoming data on the channel and returns the number of bytes that were received or sent.
		/// </summary>
		/// <param name="channelNum"> The number of the channel this command was sent through. </param>
		/// <param name="pollTimeoutMs"> The maximum number of milliseconds to wait before timing out (if no incoming data on the channel is available). </param>
		/// <returns> Returns the number of bytes received, or sent. Returns -1 on failure. </returns>
		public int ChannelPoll(int channelNum, int pollTimeoutMs)
		{
			// The count is returned as is; -1 marks failure, so callers must test for a negative
			// value before treating it as a byte count.
			int retval = CkSshU_ChannelPollW(m_pObj, channelNum, pollTimeoutMs);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelPoll method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelPollAsync(int channelNum, int pollTimeoutMs)
		{

			IntPtr retval = CkSshU_ChannelPollAsyncW(m_pObj, channelNum, pollTimeoutMs);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Waits for incoming data on the channel and reads it.
		/// </summary>
		/// <param name="channelNum"> The number of the channel this command was sent through. </param>
		/// <returns> Returns the number of bytes received, or sent. Returns -1 on failure. </returns>
		public int ChannelRead(int channelNum)
		{
			// Blocks until data arrives; -1 means failure.
			int retval = CkSshU_ChannelReadW(m_pObj, channelNum);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelRead method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelReadAsync(int channelNum)
		{

			IntPtr retval = CkSshU_ChannelReadAsyncW(m_pObj, channelNum);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Checks for incoming data on the channel and reads it, returning the number of bytes that were received or sent.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <param name="pollTimeoutMs"> The maximum number of milliseconds to wait for incoming data on the channel. </param>
		/// <returns> Returns the number of bytes that were received or sent. Returns -1 on failure. </returns>
		public int ChannelReadAndPoll(int channelNum, int pollTimeoutMs)
		{
			// -1 means failure. Any other value, including 0, is the byte count reported by the
			// native call.
			int retval = CkSshU_ChannelReadAndPollW(m_pObj, channelNum, pollTimeoutMs);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelReadAndPoll method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelReadAndPollAsync(int channelNum, int pollTimeoutMs)
		{

			IntPtr retval = CkSshU_ChannelReadAndPollAsyncW(m_pObj, channelNum, pollTimeoutMs);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Checks for incoming data on the channel and reads it (up to maxNumBytes), returning the number of bytes that were actually read.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <param name="pollTimeoutMs"> The maximum number of milliseconds to wait for incoming data on the channel. </param>
		/// <param name="maxNumBytes"> The maximum number of bytes that should be read. </param>
		/// <returns> Returns the number of bytes that were actually read. Returns -1 on failure. </returns>
		public int ChannelReadAndPoll2(int channelNum, int pollTimeoutMs, int maxNumBytes)
		{
			// Returns at most maxNumBytes bytes, or -1 on failure.
			int retval = CkSshU_ChannelReadAndPoll2W(m_pObj, channelNum, pollTimeoutMs, maxNumBytes);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelReadAndPoll2 method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelReadAndPoll2Async(int channelNum, int pollTimeoutMs, int maxNumBytes)
		{

			IntPtr retval = CkSshU_ChannelReadAndPoll2AsyncW(m_pObj, channelNum, pollTimeoutMs, maxNumBytes);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Indicates if a close message has been received by the remote side after the EOF and/or exit status messages have been received. This is an indication that there will be no further data.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns true if a channel close message has been received from the remote SSH server, or false if this channel has not been closed. </returns>
		public bool ChannelReceivedClose(int channelNum)
		{
			int retval = CkSshU_ChannelReceivedCloseW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Indicates if the remote side has indicated that there will be no further outgoing data flowing from the remote side.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns true if the EOF (end-of-file) has been received from the remote SSH server, or false if this channel has not already received EOF. </returns>
		public bool ChannelReceivedEof(int channelNum)
		{
			int retval = CkSshU_ChannelReceivedEofW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Indicates if the remote side has sent an exit status message.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <returns> Returns true if the remote side has sent an exit status message, or false otherwise. </returns>
		public bool ChannelReceivedExitStatus(int channelNum)
		{
			int retval = CkSshU_ChannelReceivedExitStatusW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Waits for a close message to be received by the remote side after the EOF and/or exit status messages have been received. This is an indication that there will be no further data.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns true if a channel close message has been received from the remote SSH server, or false if this channel has not been closed. </returns>
		public bool ChannelReceiveToClose(int channelNum)
		{
			int retval = CkSshU_ChannelReceiveToCloseW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelReceiveToClose method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelReceiveToCloseAsync(int channelNum)
		{

			IntPtr retval = CkSshU_ChannelReceiveToCloseAsyncW(m_pObj, channelNum);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Receives (i.e. waits for the arrival of) incoming data on a particular channel (channelNum) until a pattern match (matchPattern) occurs.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <param name="matchPattern"> The pattern to match. (The syntax is described below.) </param>
		/// <param name="charset"> The charset to be used for the received match text. </param>
		/// <param name="caseSensitive"> Specifies if the pattern matching should have case sensitivity. </param>
		/// <returns> Returns true if a match is found. Returns false if a failure occurs, if the connection was closed before a match was found, or if the ReadTimeoutMs expired before a match was found. </returns>
		/// <remarks>
		/// When the matchPattern occurs, the data received UP TO AND INCLUDING the matched characters is consumed. For example, if all incoming data is received into a string variable S, then after a successful ChannelReceiveUntilMatch the characters S.matchedText will be in S. Any data preceding the match will also be in S, but also is discarded from the channel. (It is discarded because its purpose is to determine when to stop reading the incoming data. Therefore once we've stopped, we no longer have a need for the intermediate unmatched data.)
		/// <para><b>Pattern Matching Wildcard Syntax:</b></para>
		/// <para><b>*</b> (single-star) matches any number of characters except for a CR/LF.</para>
		/// <para><b>**</b> (double-star) matches any number of characters including CR/LF.</para>
		/// <para><b>More Info on Double Star:</b></para>
		/// <para>Single-star prevents matching across more than one line.</para>
		/// <para>Double-star allows a match to span multiple lines.</para>
		/// <para>Case Sensitivity:</para>
		/// <para>Whether the matching is case sensitive or case insensitive depends on the value of the last-passed caseSensitive argument.</para>
		/// </remarks>
		public bool ChannelReceiveUntilMatch(int channelNum, String matchPattern, String charset, bool caseSensitive)
		{
			// The bool is passed to the native side as 1 or 0, because the import declares an int
			// parameter.
			int retval = CkSshU_ChannelReceiveUntilMatchW(m_pObj, channelNum, matchPattern, charset, ((caseSensitive) ? 1 : 0));
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelReceiveUntilMatch method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelReceiveUntilMatchAsync(int channelNum, String matchPattern, String charset, bool caseSensitive)
		{

			IntPtr retval = CkSshU_ChannelReceiveUntilMatchAsyncW(m_pObj, channelNum, matchPattern, charset, ((caseSensitive) ? 1 : 0));
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Receives (i.e. waits for the arrival of) incoming data on a particular channel (channelNum) until any one of a set of matching patterns occurs (matchPatterns).
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <param name="matchPatterns"> Any number of matching patterns, possibly containing the special wildcard characters.
		/// </param>
		/// <param name="charset"> The charset to be used for the received match text. </param>
		/// <param name="caseSensitive"> Specifies if the pattern matching should have case sensitivity. </param>
		/// <returns> Returns true if a match is found. Returns false if a failure occurs, if the connection was closed before a match was found, or if the ReadTimeoutMs expired before a match was found. </returns>
		/// <remarks>
		/// When the matchPattern occurs, the data received UP TO AND INCLUDING the matched characters is consumed. For example, if all incoming data is received into a string variable S, then after a successful ChannelReceiveUntilMatch the characters S.matchedText will be in S. Any data preceding the match will also be in S, but also is discarded from the channel. (It is discarded because its purpose is to determine when to stop reading the incoming data. Therefore once we've stopped, we no longer have a need for the intermediate unmatched data.)
		/// 
		/// <para>Pattern Matching Wildcard Syntax:</para><para>* (single-star) matches any number of characters except for a CR/LF.</para>
		/// <para>** (double-star) matches any number of characters including CR/LF.</para>
		/// <para>More Info on Double Star:</para>
		/// <para>Single-star prevents matching across more than one line.</para>
		/// <para>Double-star allows a match to span multiple lines.</para>
		/// <para>Case Sensitivity:</para>
		/// <para>Whether the matching is case sensitive or case insensitive depends on the value of the last-argument to this method (caseSensitive).</para>
		/// 
		/// </remarks>
		public bool ChannelReceiveUntilMatchN(int channelNum, StringArray matchPatterns, String charset, bool caseSensitive)
		{
			// A null pattern list is passed as IntPtr.Zero. caseSensitive goes to the native side
			// as 1 or 0.
			int retval = CkSshU_ChannelReceiveUntilMatchNW(m_pObj, channelNum, ((matchPatterns == null) ? System.IntPtr.Zero : matchPatterns.getImpl()), charset, ((caseSensitive) ? 1 : 0));
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelReceiveUntilMatchN method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelReceiveUntilMatchNAsync(int channelNum, StringArray matchPatterns, String charset, bool caseSensitive)
		{
			// The StringArray is reduced to its handle; keep it undisposed until the task has
			// finished.
			IntPtr ptr_matchPatterns = (matchPatterns == null) ? System.IntPtr.Zero : matchPatterns.getImpl();

			IntPtr retval = CkSshU_ChannelReceiveUntilMatchNAsyncW(m_pObj, channelNum, ptr_matchPatterns, charset, ((caseSensitive) ? 1 : 0));
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Immediately removes a session channel from memory without performing any closing steps.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <remarks>
		/// To close a channel properly, use ChannelSendEof, ChannelSendClose, and then ChannelRelease following desired method(s) for handling received data.
		/// </remarks>
		public void ChannelRelease(int channelNum)
		{
			// Frees the channel locally without sending anything to the server; send EOF and close
			// first if the remote side should be told.
			CkSshU_ChannelReleaseW(m_pObj, channelNum);
		}

		/// <summary>
		/// Sends a close message on a session channel, indicating that we will no longer send channel data.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool ChannelSendClose(int channelNum)
		{
			int retval = CkSshU_ChannelSendCloseW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelSendClose method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelSendCloseAsync(int channelNum)
		{

			IntPtr retval = CkSshU_ChannelSendCloseAsyncW(m_pObj, channelNum);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends raw data on the channel.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <param name="byteData"> The bytes to send. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool ChannelSendData(int channelNum, byte[] byteData)
		{
			// The byte array is copied into a native byte container; ptr_bytes is the unmanaged
			// block that ckFromBytes allocates for it, or IntPtr.Zero when there is nothing to
			// free.
			IntPtr ptr_byteData = newCkByteData();
			IntPtr ptr_bytes = ckFromBytes(byteData, ptr_byteData);

			int retval = CkSshU_ChannelSendDataW(m_pObj, channelNum, ptr_byteData);
			// Both native buffers are released after the send returns, so nothing allocated here
			// outlives the call; the order is memory block first, then the container that referred
			// to it.
			if (ptr_bytes != IntPtr.Zero) Marshal.FreeHGlobal(ptr_bytes);
			disposeCkByteData(ptr_byteData);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelSendData method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelSendDataAsync(int channelNum, byte[] byteData)
		{
			// Same marshaling as ChannelSendData: the bytes are copied into a native container
			// that is released before this method returns.
			IntPtr ptr_byteData = newCkByteData();
			IntPtr ptr_bytes = ckFromBytes(byteData, ptr_byteData);

			IntPtr retval = CkSshU_ChannelSendDataAsyncW(m_pObj, channelNum, ptr_byteData);
			// The unmanaged copy and its container are freed as soon as the task has been created,
			// not when the task finishes.
			if (ptr_bytes != IntPtr.Zero) Marshal.FreeHGlobal(ptr_bytes);
			disposeCkByteData(ptr_byteData);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends an EOF (end-of-file) on a session channel, indicating that we will no longer send channel data.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool ChannelSendEof(int channelNum)
		{
			int retval = CkSshU_ChannelSendEofW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelSendEof method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelSendEofAsync(int channelNum)
		{

			IntPtr retval = CkSshU_ChannelSendEofAsyncW(m_pObj, channelNum);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends text on the channel using the given character set.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <param name="textData"> The string of text that will be sent. </param>
		/// <param name="charset"> The character set to be used when converting the text to bytes that will be sent. Possible character set names are "Ansi", "Windows-1252", "Windows-1253", "Windows-1254", "Windows-1255","Windows-1256", "Windows-1257", "Windows-1258", "Windows-2000", "Windows-1251", "Windows-1250", "iso-8859-9", "iso-8859-8", "iso-8859-8-i", "iso-8859-15", "iso-8859-7", "iso-8859-6", "iso-8859-5", "iso-8859-4", "iso-8859-3", "iso-8859-2", "iso-8859-1", "ucs2", "ucs-2", "unicode", "utf-16", "utf-8", "utf-7", "us-ascii", "x-user-defined", and "x-sjis". Other character sets may be available, depending on the language/platform. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool ChannelSendString(int channelNum, String textData, String charset)
		{
			int retval = CkSshU_ChannelSendStringW(m_pObj, channelNum, textData, charset);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ChannelSendString method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ChannelSendStringAsync(int channelNum, String textData, String charset)
		{

			IntPtr retval = CkSshU_ChannelSendStringAsyncW(m_pObj, channelNum, textData, charset);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Causes the SSH library to check to see if the connection is closed and reconnects if needed. The return value indicates if the connection exists either from before this method was called, or if the connection has been reestablished.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool CheckConnection()
		{
			// This call may reconnect; true means a connection exists, whether it is the old one
			// or a new one.
			int retval = CkSshU_CheckConnectionW(m_pObj);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Clears any terminal modes that may have been previously added via SetTtyMode.
		/// </summary>
		public void ClearTtyModes()
		{
			CkSshU_ClearTtyModesW(m_pObj);
		}

		/// <summary>
		/// Establishes a secure SSH connection with an SSH server.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool Connect(String domainName, int port)
		{
			// Settings marked as "before Connect", such as ForceCipher, ClientIdentifier and
			// KeepSessionLog, must already be set when this call is made.
			int retval = CkSshU_ConnectW(m_pObj, domainName, port);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Connect method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ConnectAsync(String domainName, int port)
		{

			IntPtr retval = CkSshU_ConnectAsyncW(m_pObj, domainName, port);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Connect to an SSH server through an SSH tunnel on ssh.
		/// </summary>
		/// <param name="ssh"> An existing SSH connection. </param>
		/// <param name="hostname"> A hostname or IP address of an SSH server that is reachable from within the existing ssh connection. </param>
		/// <param name="port"> The TCP port to be used for the SSH connection to hostname. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool ConnectThroughSsh(Ssh ssh, String hostname, int port)
		{
			// The other Ssh is passed as its native handle, and a null becomes IntPtr.Zero. The
			// tunnel runs through that connection, so it must stay connected and undisposed for as
			// long as this one is in use.
			int retval = CkSshU_ConnectThroughSshW(m_pObj, ssh == null ? System.IntPtr.Zero : ssh.getImpl(), hostname, port);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ConnectThroughSsh method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ConnectThroughSshAsync(Ssh ssh, String hostname, int port)
		{
			// Only the native handle of the tunnel connection is captured; that Ssh must outlive
			// the task and the connection built on it.
			IntPtr ptr_ssh = (ssh == null) ? System.IntPtr.Zero : ssh.getImpl();

			IntPtr retval = CkSshU_ConnectThroughSshAsyncW(m_pObj, ptr_ssh, hostname, port);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// To be called at step 3 in the keyboard authentication sequence. This method is called to pass the user's password to the server. The user is first identified by a call to StartKeyboardAuth (step 1), and StartKeyboardAuth returns a hint for the type of password (step 2), and then this method is called to pass the actual password.
		/// </summary>
		/// <returns> Returns a hint for the type of password. </returns>
		public String ContinueKeyboardAuth(String response)
		{
			// Step 3 of keyboard-interactive authentication; it must follow StartKeyboardAuth on
			// the same connection.
			return ckFromUni(CkSshU_continueKeyboardAuthW(m_pObj, response));
		}

		/// <summary>
		/// Creates an asynchronous task to call the ContinueKeyboardAuth method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ContinueKeyboardAuthAsync(String response)
		{

			IntPtr retval = CkSshU_ContinueKeyboardAuthAsyncW(m_pObj, response);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Disconnects from the SSH server.
		/// </summary>
		public void Disconnect()
		{
			// The return type is void, so the outcome is visible only through IsConnected.
			CkSshU_DisconnectW(m_pObj);
		}

		/// <summary>
		/// Get the exit status from the channel (this value would have been initialized via the exit-status signal).
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns the exit status value that was received via the exit-status signal when this channel was closing. </returns>
		public int GetChannelExitStatus(int channelNum)
		{
			// The value is meaningful only after ChannelReceivedExitStatus returns true for the
			// same channel.
			int retval = CkSshU_GetChannelExitStatusW(m_pObj, channelNum);
			return retval;
		}

		/// <summary>
		/// Return the channel number for an open channel given its index. The value of index must be in the range 0 to (Ssh.NumOpenChannels-1).
		/// </summary>
		/// <returns> Returns the associated channel number for a particular index. The value of index must be in the range 0 to (Ssh.NumOpenChannels-1). Returns -1 on failure. In this case, call LastErrorText to find out what caused the failure. </returns>
		public int GetChannelNumber(int index)
		{
			// index runs from 0 to NumOpenChannels-1; the method returns -1 when the index is out
			// of range or the call fails.
			int retval = CkSshU_GetChannelNumberW(m_pObj, index);
			return retval;
		}

		/// <summary>
		/// Returns the type of the open channel whose associated index is given. The value of index must be in the range 0 to (Ssh.NumOpenChannels-1). Possible return values include "session", "direct-tcpip" and "custom".
		/// </summary>
		/// <returns> Returns the type of the open channel whose associated index is given in the index parameter. </returns>
		public String GetChannelType(int index)
		{
			return ckFromUni(CkSshU_getChannelTypeW(m_pObj, index));
		}

		/// <summary>
		/// Gets all bytes currently queued to be read on channel chanNum. No waiting will occur if no bytes are currently in the queue.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <returns> Returns the bytes received. </returns>
		/// <remarks>
		/// It is not necessary to call GetReceivedData directly, unless you simply wish to get the bytes without waiting. GetReceivedData is automatically called by higher-level functions such as ChannelReadAndPoll.
		/// </remarks>
		public byte[] GetReceivedData(int channelNum)
		{
			// The native side fills a byte container owned by this method; ckToBytes copies it
			// into a managed array before the container is disposed, so the returned array stays
			// valid afterwards.
			IntPtr ptr_pRetVal = newCkByteData();
			// The native return value is ignored; on failure the container stays as it was and the
			// copied array reflects that, so callers cannot tell an error from an empty queue here
			// without checking LastMethodSuccess.
			CkSshU_GetReceivedDataW(m_pObj, channelNum, ptr_pRetVal);
			byte[] outArr = ckToBytes(ptr_pRetVal);
			disposeCkByteData(ptr_pRetVal);
			return outArr;
		}

		/// <summary>
		/// Gets the number of bytes specified by maxNumBytes currently queued to be read on channel channelNum. No waiting will occur if no bytes are currently in the queue.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <param name="maxNumBytes"> The maximum number of bytes to be read. Set to 2147483647 (0x7FFFFFFF) to read all available data.
		/// </param>
		/// <returns> Returns the bytes received. </returns>
		/// <remarks>
		/// It is not necessary to call GetReceivedDataN directly, unless you simply wish to get the bytes without waiting. GetReceivedDataN is automatically called by higher-level functions such as ChannelReadAndPoll2.
		/// </remarks>
		public byte[] GetReceivedDataN(int channelNum, int maxNumBytes)
		{
			IntPtr ptr_pRetVal = newCkByteData();
			// maxNumBytes caps the copy; the XML docs give 2147483647 as the value meaning all
			// available data. The native status is ignored, as in GetReceivedData.
			CkSshU_GetReceivedDataNW(m_pObj, channelNum, maxNumBytes, ptr_pRetVal);
			byte[] outArr = ckToBytes(ptr_pRetVal);
			disposeCkByteData(ptr_pRetVal);
			return outArr;
		}

		/// <summary>
		/// Returns the number of bytes currently in the channel's receive buffer.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <returns> Returns the number of bytes in the channel's receive buffer. </returns>
		public int GetReceivedNumBytes(int channelNum)
		{
			int retval = CkSshU_GetReceivedNumBytesW(m_pObj, channelNum);
			return retval;
		}

		/// <summary>
		/// Gets the stderr output directed to the channel (for whatever use the protocol defines).
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns the stderr output of the channel. </returns>
		public byte[] GetReceivedStderr(int channelNum)
		{
			IntPtr ptr_pRetVal = newCkByteData();
			// Same copy-then-dispose pattern as GetReceivedData, reading the stderr stream of the
			// channel instead of stdout.
			CkSshU_GetReceivedStderrW(m_pObj, channelNum, ptr_pRetVal);
			byte[] outArr = ckToBytes(ptr_pRetVal);
			disposeCkByteData(ptr_pRetVal);
			return outArr;
		}

		/// <summary>
		/// Gets the stderr output (sent to the standard error descriptor (fd 2)) and interprets the bytes using charset.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <returns> Returns the stderr output of the channel. </returns>
		public String GetReceivedStderrText(int channelNum, String charset)
		{
			// Decodes the stderr bytes with charset.
			return ckFromUni(CkSshU_getReceivedStderrTextW(m_pObj, channelNum, charset));
		}

		/// <summary>
		/// Receives (i.e. waits for the arrival of) incoming data, and converts it to text using the specified character set.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <param name="charset"> The character set to be used when converting the bytes that have been read to a string. Possible character set names are "Ansi", "Windows-1252", "Windows-1253", "Windows-1254", "Windows-1255","Windows-1256", "Windows-1257", "Windows-1258", "Windows-2000", "Windows-1251", "Windows-1250", "iso-8859-9", "iso-8859-8", "iso-8859-8-i", "iso-8859-15", "iso-8859-7", "iso-8859-6", "iso-8859-5", "iso-8859-4", "iso-8859-3", "iso-8859-2", "iso-8859-1", "ucs2", "ucs-2", "unicode", "utf-16", "utf-8", "utf-7", "us-ascii", "x-user-defined", and "x-sjis". Other character sets may be available, depending on the language/platform. </param>
		/// <returns> Returns the string of received character data. </returns>
		public String GetReceivedText(int channelNum, String charset)
		{
			// Consumes the received bytes while converting them to text with charset.
			return ckFromUni(CkSshU_getReceivedTextW(m_pObj, channelNum, charset));
		}

		/// <summary>
		/// Gets all incoming data up to and including the first occurrence of the substr in the incoming data. Any incoming data including the substr is consumed and no longer exists in the channel.
		/// </summary>
		/// <param name="channelNum"> The channel number. </param>
		/// <param name="substr"> The pattern tried to detect. </param>
		/// <param name="charset"> Specifies the character set to be used when converting the incoming data to text. The incoming data is stored as bytes, and can be converted to text at any time by specifying a character set. </param>
		/// <returns> Returns the incoming text up to and including the first occurrence of substr. An empty string is returned on error or if substr could not be found in the incoming data. </returns>
		public String GetReceivedTextS(int channelNum, String substr, String charset)
		{
			// Consumes the channel data up to and including substr. An empty string means an error
			// or no match, so it cannot tell an empty result from a missing one.
			return ckFromUni(CkSshU_getReceivedTextSW(m_pObj, channelNum, substr, charset));
		}

		/// <summary>
		/// Opens a custom channel to the SSH server that must have a channel type explicitly supported by the server.
		/// </summary>
		/// <returns> Returns the channel number of the newly opened custom channel. </returns>
		public int OpenCustomChannel(String channelType)
		{
			// The returned int is a channel number to pass to the Channel* methods.
			int retval = CkSshU_OpenCustomChannelW(m_pObj, channelType);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the OpenCustomChannel method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task OpenCustomChannelAsync(String channelType)
		{

			IntPtr retval = CkSshU_OpenCustomChannelAsyncW(m_pObj, channelType);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Opens a direct TCP/IP channel to targetHostname:targetPort on the SSH server.
		/// </summary>
		/// <param name="targetHostname"> The hostname of the target. </param>
		/// <param name="targetPort"> The TCP port number of the target. </param>
		/// <returns> Returns the channel number of the newly opened direct TCP/IP channel. Returns -1 on failure. Call LastErrorText to get the reason for the failure. </returns>
		public int OpenDirectTcpIpChannel(String targetHostname, int targetPort)
		{
			// Returns -1 on failure, otherwise the new channel number.
			int retval = CkSshU_OpenDirectTcpIpChannelW(m_pObj, targetHostname, targetPort);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the OpenDirectTcpIpChannel method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task OpenDirectTcpIpChannelAsync(String targetHostname, int targetPort)
		{

			IntPtr retval = CkSshU_OpenDirectTcpIpChannelAsyncW(m_pObj, targetHostname, targetPort);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Opens a session channel to the SSH server.
		/// </summary>
		/// <returns> Returns the channel number of the newly opened channel, or -1 on failure. </returns>
		public int OpenSessionChannel()
		{
			// Returns -1 on failure; keep the returned number, since every later channel call
			// takes it.
			int retval = CkSshU_OpenSessionChannelW(m_pObj);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the OpenSessionChannel method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task OpenSessionChannelAsync()
		{

			IntPtr retval = CkSshU_OpenSessionChannelAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Returns the incoming text without consuming it.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <param name="charset"> Specifies the character set to be used when converting the incoming data to text. The incoming data is stored as bytes, and can be converted to text at any time by specifying a character set. </param>
		/// <returns> Returns the incoming text without consuming it.  An empty string is returned in the case of an error. </returns>
		/// <remarks>This method does not block -- it simply returns what is in the buffer, regardless of whether there is a match for the user's pattern. The data received by this method is NOT consumed and is still in the buffer after the PeekReceivedText method returns.</remarks>
		public String PeekReceivedText(int channelNum, String charset)
		{
			// Reads without consuming, so calling it again returns the same text plus any data
			// that has arrived since.
			return ckFromUni(CkSshU_peekReceivedTextW(m_pObj, channelNum, charset));
		}

		/// <summary>
		/// Makes a quick command/response test, polling pollTimeoutMs for the command response.
		/// </summary>
		/// <returns> Returns 1 for success, 0 for failure, -1 for timeout. </returns>
		public int QuickCmdCheck(int pollTimeoutMs)
		{
			// Three results, not a bool: 1 for success, 0 for failure, -1 for timeout.
			int retval = CkSshU_QuickCmdCheckW(m_pObj, pollTimeoutMs);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the QuickCmdCheck method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task QuickCmdCheckAsync(int pollTimeoutMs)
		{

			IntPtr retval = CkSshU_QuickCmdCheckAsyncW(m_pObj, pollTimeoutMs);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Opens a new session channel and sends the command to the server.
		/// </summary>
		/// <returns> Returns the channel number used for the command. </returns>
		public int QuickCmdSend(String command)
		{
			// The returned value is the channel number to poll with QuickCmdCheck.
			int retval = CkSshU_QuickCmdSendW(m_pObj, command);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the QuickCmdSend method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task QuickCmdSendAsync(String command)
		{

			IntPtr retval = CkSshU_QuickCmdSendAsyncW(m_pObj, command);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Opens a new session, sends the command, closes the session, and returns the output of command received from the server, using the specified character encoding.
		/// </summary>
		/// <param name="command"> The OS shell command to be sent to the SSH server. </param>
		/// <param name="charset"> The charset used to interpret the bytes sent by the server as a string. The value of this argument would be the charset the SSH server uses to encoding it's output. Possible character set names are "Ansi", "Windows-1252", "Windows-1253", "Windows-1254", "Windows-1255","Windows-1256", "Windows-1257", "Windows-1258", "Windows-2000", "Windows-1251", "Windows-1250", "iso-8859-9", "iso-8859-8", "iso-8859-8-i", "iso-8859-15", "iso-8859-7", "iso-8859-6", "iso-8859-5", "iso-8859-4", "iso-8859-3", "iso-8859-2", "iso-8859-1", "ucs2", "ucs-2", "unicode", "utf-16", "utf-8", "utf-7", "us-ascii", "x-user-defined", and "x-sjis". Other character sets may be available, depending on the language/platform. </param>
		/// <returns> Returns the output received from the SSH server when command is sent to the server. </returns>
		public String QuickCommand(String command, String charset)
		{
			// Opens a session, runs the command and closes it in one call; the output is decoded
			// with charset.
			return ckFromUni(CkSshU_quickCommandW(m_pObj, command, charset));
		}

		/// <summary>
		/// Creates an asynchronous task to call the QuickCommand method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task QuickCommandAsync(String command, String charset)
		{

			IntPtr retval = CkSshU_QuickCommandAsyncW(m_pObj, command, charset);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Opens a new session channel and starts a shell on it.
		/// </summary>
		/// <returns> Returns the channel number of the shell session. </returns>
		public int QuickShell()
		{
			// The returned value is the channel number of the shell.
			int retval = CkSshU_QuickShellW(m_pObj);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the QuickShell method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task QuickShellAsync()
		{

			IntPtr retval = CkSshU_QuickShellAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Performs an explicit key re-exchange.
		/// Normally, Chilkat will automatically perform a re-key according to the RFCs (which say certain conditions are to cause automatic re-keys). However, this method can be called to perform an immediate re-key.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool ReKey()
		{
			int retval = CkSshU_ReKeyW(m_pObj);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ReKey method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task ReKeyAsync()
		{

			IntPtr retval = CkSshU_ReKeyAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Saves the last-error information to a file in either XML or HTML format.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SaveLastError(String path)
		{
			int retval = CkSshU_SaveLastErrorW(m_pObj, path);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Sends an SSH2_MSG_IGNORE message.
		/// </summary>
		/// <returns> Returns true for success. Returns false for failure. </returns>
		public bool SendIgnore()
		{
			int retval = CkSshU_SendIgnoreW(m_pObj);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendIgnore method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendIgnoreAsync()
		{

			IntPtr retval = CkSshU_SendIgnoreAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a shell command to the server.
		/// </summary>
		/// <param name="channelNum"> The number (index) of the opened channel . </param>
		/// <param name="commandLine"> The shell command to be executed on the SSH server. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		/// <remarks>
		/// Before commandLine is transmitted, its character encoding is changed to the character encoding specified by the ReqExecCharset property.
		/// </remarks>
		public bool SendReqExec(int channelNum, String commandLine)
		{
			// commandLine is re-encoded with ReqExecCharset before sending, so set that property
			// first.
			int retval = CkSshU_SendReqExecW(m_pObj, channelNum, commandLine);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqExec method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqExecAsync(int channelNum, String commandLine)
		{

			IntPtr retval = CkSshU_SendReqExecAsyncW(m_pObj, channelNum, commandLine);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a request-PTY (pseudo-terminal) signal to the SSH server.
		/// </summary>
		/// <param name="channelNum"> The index of the channel (must be an open channel of type "session". </param>
		/// <param name="termType"> The terminal type string. Common values include: vt52, vt100 , vt102 , vt200 , vt220. </param>
		/// <param name="widthInChars"> The width of the terminal in number of character columns. </param>
		/// <param name="heightInChars"> The height of the terminal in number of character rows. </param>
		/// <param name="widthInPixels"> The width of the terminal in number of pixels. </param>
		/// <param name="heightInPixels"> The height of the terminal in number of pixels. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqPty(int channelNum, String termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
		{
			// channelNum must be an open channel of type "session".
			int retval = CkSshU_SendReqPtyW(m_pObj, channelNum, termType, widthInChars, heightInChars, widthInPixels, heightInPixels);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqPty method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqPtyAsync(int channelNum, String termType, int widthInChars, int heightInChars, int widthInPixels, int heightInPixels)
		{

			IntPtr retval = CkSshU_SendReqPtyAsyncW(m_pObj, channelNum, termType, widthInChars, heightInChars, widthInPixels, heightInPixels);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends an environment signal to the server.
		/// </summary>
		/// <param name="channelNum"> The number (index) of the opened channel. </param>
		/// <param name="name"> Name of the environment variable. </param>
		/// <param name="value"> Value of the environment variable. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqSetEnv(int channelNum, String name, String value)
		{
			int retval = CkSshU_SendReqSetEnvW(m_pObj, channelNum, name, value);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqSetEnv method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqSetEnvAsync(int channelNum, String name, String value)
		{

			IntPtr retval = CkSshU_SendReqSetEnvAsyncW(m_pObj, channelNum, name, value);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a shell command to the server.
		/// </summary>
		/// <param name="channelNum"> The number (index) of the opened channel. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqShell(int channelNum)
		{
			int retval = CkSshU_SendReqShellW(m_pObj, channelNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqShell method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqShellAsync(int channelNum)
		{

			IntPtr retval = CkSshU_SendReqShellAsyncW(m_pObj, channelNum);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a signal on the channel to the SSH server.
		/// </summary>
		/// <param name="channelNum"> The index of the channel. </param>
		/// <param name="signalName"> The signal name to be sent. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqSignal(int channelNum, String signalName)
		{
			int retval = CkSshU_SendReqSignalW(m_pObj, channelNum, signalName);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqSignal method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqSignalAsync(int channelNum, String signalName)
		{

			IntPtr retval = CkSshU_SendReqSignalAsyncW(m_pObj, channelNum, signalName);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a subsystem request in the currently open channel. The subsystem may be "sftp" if the SSH server supports SFTP.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqSubsystem(int channelNum, String subsystemName)
		{
			int retval = CkSshU_SendReqSubsystemW(m_pObj, channelNum, subsystemName);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqSubsystem method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqSubsystemAsync(int channelNum, String subsystemName)
		{

			IntPtr retval = CkSshU_SendReqSubsystemAsyncW(m_pObj, channelNum, subsystemName);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a request-window-change signal to the SSH2 server.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqWindowChange(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight)
		{
			int retval = CkSshU_SendReqWindowChangeW(m_pObj, channelNum, widthInChars, heightInRows, pixWidth, pixHeight);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqWindowChange method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqWindowChangeAsync(int channelNum, int widthInChars, int heightInRows, int pixWidth, int pixHeight)
		{

			IntPtr retval = CkSshU_SendReqWindowChangeAsyncW(m_pObj, channelNum, widthInChars, heightInRows, pixWidth, pixHeight);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends an X11 channel forwarding request on an open session channel.
		/// </summary>
		/// <param name="channelNum"> The index of the channel (must be an open channel of type "session". </param>
		/// <param name="singleConnection"> Set to true if only a single X11 connection should be externally forwarded over the channel. Otherwise set to false. </param>
		/// <param name="authProt"> The X11 authentication protocol to be used, such as "MIT-MAGIC-COOKIE-1". </param>
		/// <param name="authCookie"> The authentication cookie encoded using hexadecimal digits. </param>
		/// <param name="screenNum"> The screen number of the X11 display. Typically, 0 is used. (In the X Window System, a display refers to a single computer, which may have multiple monitors. A screen refers to a particular monitor when having multiple monitors, and the X numbering scheme numbers screens starting at 0.) </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqX11Forwarding(int channelNum, bool singleConnection, String authProt, String authCookie, int screenNum)
		{
			// singleConnection is passed as 1 or 0; authCookie is expected as hexadecimal digits.
			int retval = CkSshU_SendReqX11ForwardingW(m_pObj, channelNum, ((singleConnection) ? 1 : 0), authProt, authCookie, screenNum);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqX11Forwarding method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqX11ForwardingAsync(int channelNum, bool singleConnection, String authProt, String authCookie, int screenNum)
		{

			IntPtr retval = CkSshU_SendReqX11ForwardingAsyncW(m_pObj, channelNum, ((singleConnection) ? 1 : 0), authProt, authCookie, screenNum);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sends a request-xon-xoff signal to the SSH server.
		/// </summary>
		/// <param name="channelNum"> The number (index) of the open channel. </param>
		/// <param name="clientCanDo"> If true, then the client (i.e. the Chilkat component instance) may wish to take over implementing XON/XOFF. </param>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SendReqXonXoff(int channelNum, bool clientCanDo)
		{
			// clientCanDo is passed as 1 or 0.
			int retval = CkSshU_SendReqXonXoffW(m_pObj, channelNum, ((clientCanDo) ? 1 : 0));
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendReqXonXoff method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task SendReqXonXoffAsync(int channelNum, bool clientCanDo)
		{

			IntPtr retval = CkSshU_SendReqXonXoffAsyncW(m_pObj, channelNum, ((clientCanDo) ? 1 : 0));
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Sets a tty mode value to be sent to the SSH server.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool SetTtyMode(String ttyName, int ttyValue)
		{
			// Modes are queued on this object and stay until ClearTtyModes is called.
			int retval = CkSshU_SetTtyModeW(m_pObj, ttyName, ttyValue);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// To be called at step 1 in the keyboard authentication sequence. This method is called to specify the user's identity with the "Keyboard-Interactive" method.
		/// </summary>
		/// <returns> Returns a hint for the type of password. For example, the return value may be "Password" indicating the user needs to enter their password. </returns>
		public String StartKeyboardAuth(String login)
		{
			// Step 1 of keyboard-interactive authentication: call it after Connect and before
			// ContinueKeyboardAuth.
			return ckFromUni(CkSshU_startKeyboardAuthW(m_pObj, login));
		}

		/// <summary>
		/// Creates an asynchronous task to call the StartKeyboardAuth method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task StartKeyboardAuthAsync(String login)
		{

			IntPtr retval = CkSshU_StartKeyboardAuthAsyncW(m_pObj, login);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		/// <returns> Returns true for success, false for failure. </returns>
		public bool UnlockComponent(String unlockCode)
		{
			// Returns false when the unlock code is not accepted.
			int retval = CkSshU_UnlockComponentW(m_pObj, unlockCode);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Waits for any open channel to receive new incoming data, or receive an incoming close or eof message from the server. The return value indicates the session channel number that has received incoming data. The incoming data can be consumed on this channel by calling any of the ChannelRead* methods.
		/// </summary>
		/// <param name="pollTimeoutMs"> The maximum number of milliseconds to wait before timing out (if no incoming data has been received by a channel). </param>
		/// <returns> Returns the channel number that has received incoming data. Returns -1 on failure. </returns>
		public int WaitForChannelMessage(int pollTimeoutMs)
		{
			// Returns the number of the channel with pending data, or -1 on failure or when the
			// wait times out.
			int retval = CkSshU_WaitForChannelMessageW(m_pObj, pollTimeoutMs);
			return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the WaitForChannelMessage method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance</returns>
		public Task WaitForChannelMessageAsync(int pollTimeoutMs)
		{

			IntPtr retval = CkSshU_WaitForChannelMessageAsyncW(m_pObj, pollTimeoutMs);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Callback method that will be called during operations supporting partial results (such as downloads).
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// 
		/// </summary><param name="abort">Set to true to abort the operation in progress.</param>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Callback method that will be called the percent done changes, which is often during a lengthy downloading or uploading operation.
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// 
		/// </summary><param name="pctDone">The percent done (an integer value between 0 and 100)</param><param name="abort">Set to true to abort the operation in progress.</param>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Callback method that will be called for sink calls that generate progress information.
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// 
		/// </summary><param name="name">The name of the value</param><param name="value">The value</param>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String value);

		/// <summary>
		/// Callback method that will be called when an asynchronous task completes.
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// 
		/// </summary><param name="taskId">The ID of the completed task.</param>
		public delegate void TaskIdCompleted(int taskId);

		/// <summary>
		/// 
		/// Note: This C# callback type should be used only for legacy applications.
		/// 
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] String data);
	}
}
