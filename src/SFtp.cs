using System;
using System.Runtime.InteropServices;
namespace Chilkat {

	/// <summary>
	/// Chilkat SFtp class
	/// </summary>
	public class SFtp : CkObject
	{
		private IntPtr m_pObj;

		/// <summary>
		/// Every import uses CharSet.Unicode, and string parameters are marshaled as LPWStr, so
		/// text crosses the boundary as UTF-16 in both directions. Native booleans are ints here
		/// and are converted with != 0 or value?1:0 in the wrappers.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_Create2W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_Create2W(int bCallbackOwned);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_DisposeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getAbortCurrentW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getAbortCurrentW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putAbortCurrentW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putAbortCurrentW(IntPtr pObj, int newVal);

		/// <summary>
		/// pRetVal is a native byte container supplied by the caller and filled by the library. It
		/// is not a return value.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getAccumulateBufferW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_getAccumulateBufferW(IntPtr pObj, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getAuthFailReasonW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getAuthFailReasonW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getBandwidthThrottleDownW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getBandwidthThrottleDownW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putBandwidthThrottleDownW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putBandwidthThrottleDownW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getBandwidthThrottleUpW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getBandwidthThrottleUpW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putBandwidthThrottleUpW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putBandwidthThrottleUpW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_clientIdentifierW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_clientIdentifierW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putClientIdentifierW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putClientIdentifierW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_clientIpAddressW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_clientIpAddressW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putClientIpAddressW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getConnectTimeoutMsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getConnectTimeoutMsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putConnectTimeoutMsW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putConnectTimeoutMsW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_debugLogFilePathW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getDisconnectCodeW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getDisconnectCodeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_disconnectReasonW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_disconnectReasonW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getEnableCacheW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getEnableCacheW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putEnableCacheW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putEnableCacheW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getEnableCompressionW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getEnableCompressionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putEnableCompressionW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putEnableCompressionW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_filenameCharsetW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_filenameCharsetW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putFilenameCharsetW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putFilenameCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_forceCipherW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_forceCipherW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putForceCipherW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putForceCipherW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getForceV3W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getForceV3W(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putForceV3W", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putForceV3W(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getHeartbeatMsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHeartbeatMsW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_hostKeyAlgW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_hostKeyAlgW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHostKeyAlgW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHostKeyAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_hostKeyFingerprintW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_hostKeyFingerprintW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_httpProxyAuthMethodW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_httpProxyAuthMethodW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHttpProxyAuthMethodW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHttpProxyAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_httpProxyDomainW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_httpProxyDomainW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHttpProxyDomainW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHttpProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_httpProxyHostnameW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_httpProxyHostnameW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHttpProxyHostnameW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHttpProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_httpProxyPasswordW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_httpProxyPasswordW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHttpProxyPasswordW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHttpProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getHttpProxyPortW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getHttpProxyPortW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHttpProxyPortW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHttpProxyPortW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_httpProxyUsernameW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_httpProxyUsernameW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putHttpProxyUsernameW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putHttpProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getIdleTimeoutMsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getIdleTimeoutMsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putIdleTimeoutMsW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putIdleTimeoutMsW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getIncludeDotDirsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getIncludeDotDirsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putIncludeDotDirsW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putIncludeDotDirsW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getInitializeFailCodeW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getInitializeFailCodeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_initializeFailReasonW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_initializeFailReasonW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getIsConnectedW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getIsConnectedW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getKeepSessionLogW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getKeepSessionLogW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putKeepSessionLogW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putKeepSessionLogW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_lastErrorTextW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_lastErrorXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getMaxPacketSizeW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getMaxPacketSizeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putMaxPacketSizeW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putMaxPacketSizeW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getPasswordChangeRequestedW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getPasswordChangeRequestedW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getPercentDoneScaleW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getPercentDoneScaleW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putPercentDoneScaleW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putPercentDoneScaleW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getPreferIpv6W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getPreferIpv6W(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putPreferIpv6W", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putPreferIpv6W(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getPreserveDateW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getPreserveDateW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putPreserveDateW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putPreserveDateW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getProtocolVersionW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getProtocolVersionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_readDirMustMatchW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_readDirMustMatchW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putReadDirMustMatchW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putReadDirMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_readDirMustNotMatchW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_readDirMustNotMatchW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putReadDirMustNotMatchW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putReadDirMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_sessionLogW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_sessionLogW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_socksHostnameW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_socksHostnameW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSocksHostnameW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSocksHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_socksPasswordW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_socksPasswordW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSocksPasswordW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSocksPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getSocksPortW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getSocksPortW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSocksPortW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSocksPortW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_socksUsernameW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_socksUsernameW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSocksUsernameW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSocksUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getSocksVersionW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getSocksVersionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSocksVersionW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSocksVersionW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getSoRcvBufW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getSoRcvBufW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSoRcvBufW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSoRcvBufW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getSoSndBufW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getSoSndBufW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSoSndBufW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSoSndBufW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_syncDirectivesW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_syncDirectivesW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSyncDirectivesW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSyncDirectivesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_syncedFilesW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_syncedFilesW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSyncedFilesW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSyncedFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_syncMustMatchW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_syncMustMatchW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSyncMustMatchW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSyncMustMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_syncMustNotMatchW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_syncMustNotMatchW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putSyncMustNotMatchW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putSyncMustNotMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getTcpNoDelayW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getTcpNoDelayW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putTcpNoDelayW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putTcpNoDelayW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getUploadChunkSizeW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getUploadChunkSizeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putUploadChunkSizeW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putUploadChunkSizeW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getUtcModeW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getUtcModeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putUtcModeW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putUtcModeW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_versionW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_versionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AccumulateBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_AccumulateBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int maxBytes);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AccumulateBytesAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_AccumulateBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int maxBytes);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_add64W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_add64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string n1, [MarshalAs(UnmanagedType.LPWStr)]  string n2);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AuthenticatePkW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_AuthenticatePkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string username, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AuthenticatePkAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_AuthenticatePkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string username, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AuthenticatePwW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_AuthenticatePwW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string login, [MarshalAs(UnmanagedType.LPWStr)]  string password);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AuthenticatePwAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_AuthenticatePwAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string login, [MarshalAs(UnmanagedType.LPWStr)]  string password);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AuthenticatePwPkW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_AuthenticatePwPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string username, [MarshalAs(UnmanagedType.LPWStr)]  string password, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_AuthenticatePwPkAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_AuthenticatePwPkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string username, [MarshalAs(UnmanagedType.LPWStr)]  string password, IntPtr privateKey);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ClearAccumulateBufferW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_ClearAccumulateBufferW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ClearCacheW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_ClearCacheW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ClearSessionLogW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_ClearSessionLogW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_CloseHandleW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_CloseHandleW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_CloseHandleAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_CloseHandleAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ConnectW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ConnectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string domainName, int port);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ConnectAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ConnectAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string domainName, int port);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ConnectThroughSshW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ConnectThroughSshW(IntPtr pObj, IntPtr sshConn, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ConnectThroughSshAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ConnectThroughSshAsyncW(IntPtr pObj, IntPtr sshConn, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_CopyFileAttrW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_CopyFileAttrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localFilename, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilename, int isHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_CopyFileAttrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_CopyFileAttrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localFilename, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilename, int isHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_CreateDirW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_CreateDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_CreateDirAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_CreateDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DisconnectW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_DisconnectW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadBdW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_DownloadBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, IntPtr binData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadBdAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_DownloadBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, IntPtr binData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadFileW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_DownloadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string toFilename);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_DownloadFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string toFilename);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadFileByNameW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_DownloadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadFileByNameAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_DownloadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadSbW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_DownloadSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string charset, IntPtr sb);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_DownloadSbAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_DownloadSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string charset, IntPtr sb);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_EofW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_EofW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_FileExistsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_FileExistsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, int followLinks);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_FileExistsAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_FileExistsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, int followLinks);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileCreateDtW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileCreateDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileCreateDtAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileCreateDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getFileCreateTimeStrW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_getFileCreateTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileCreateTimeStrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileCreateTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getFileGroupW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_getFileGroupW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileGroupAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileGroupAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileLastAccessDtW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileLastAccessDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileLastAccessDtAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileLastAccessDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getFileLastAccessStrW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_getFileLastAccessStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileLastAccessStrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileLastAccessStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileLastModifiedDtW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileLastModifiedDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileLastModifiedDtAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileLastModifiedDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getFileLastModifiedStrW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_getFileLastModifiedStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileLastModifiedStrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileLastModifiedStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getFileOwnerW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_getFileOwnerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileOwnerAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFileOwnerAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFilePermissionsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_GetFilePermissionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFilePermissionsAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_GetFilePermissionsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileSize32W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_GetFileSize32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_GetFileSize64W", CharSet=CharSet.Unicode)]
		private static extern long CkSFtpU_GetFileSize64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_getFileSizeStrW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_getFileSizeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bFollowLinks, int bIsHandle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_InitializeSftpW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_InitializeSftpW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_InitializeSftpAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_InitializeSftpAsyncW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_LastReadFailedW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_LastReadFailedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_LastReadNumBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_LastReadNumBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_openDirW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_openDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_OpenDirAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_OpenDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_openFileW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_openFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string access, [MarshalAs(UnmanagedType.LPWStr)]  string createDisposition);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_OpenFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_OpenFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remotePath, [MarshalAs(UnmanagedType.LPWStr)]  string access, [MarshalAs(UnmanagedType.LPWStr)]  string createDisposition);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadDirW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ReadDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadDirAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ReadDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadFileBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ReadFileBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int numBytes, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadFileBytesAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ReadFileBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int numBytes);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadFileBytes32W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ReadFileBytes32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int offset, int numBytes, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadFileBytes64W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ReadFileBytes64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, long offset, int numBytes, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadFileBytes64sW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ReadFileBytes64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string offset, int numBytes, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_readFileTextW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_readFileTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string charset);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ReadFileTextAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ReadFileTextAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string charset);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_readFileText32W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_readFileText32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string charset);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_readFileText64W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_readFileText64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, long offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string charset);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_readFileText64sW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_readFileText64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string charset);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_realPathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_realPathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string originalPath, [MarshalAs(UnmanagedType.LPWStr)]  string composePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RealPathAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_RealPathAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string originalPath, [MarshalAs(UnmanagedType.LPWStr)]  string composePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RemoveDirW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_RemoveDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RemoveDirAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_RemoveDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RemoveFileW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_RemoveFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string filename);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RemoveFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_RemoveFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string filename);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RenameFileOrDirW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_RenameFileOrDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string oldPath, [MarshalAs(UnmanagedType.LPWStr)]  string newPath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_RenameFileOrDirAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_RenameFileOrDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string oldPath, [MarshalAs(UnmanagedType.LPWStr)]  string newPath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ResumeDownloadFileByNameW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ResumeDownloadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ResumeDownloadFileByNameAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ResumeDownloadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ResumeUploadFileByNameW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_ResumeUploadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_ResumeUploadFileByNameAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_ResumeUploadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string path);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SendIgnoreW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SendIgnoreW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SendIgnoreAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SendIgnoreAsyncW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetCreateDtW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetCreateDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, IntPtr createDateTime);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetCreateDtAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetCreateDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, IntPtr createDateTime);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetCreateTimeStrW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetCreateTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetCreateTimeStrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetCreateTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastAccessDtW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetLastAccessDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, IntPtr accessDateTime);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastAccessDtAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetLastAccessDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, IntPtr accessDateTime);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastAccessTimeStrW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetLastAccessTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastAccessTimeStrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetLastAccessTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastModifiedDtW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetLastModifiedDtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, IntPtr modifiedDateTime);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastModifiedDtAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetLastModifiedDtAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, IntPtr modifiedDateTime);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastModifiedTimeStrW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetLastModifiedTimeStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetLastModifiedTimeStrAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetLastModifiedTimeStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int bIsHandle, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetOwnerAndGroupW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetOwnerAndGroupW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, [MarshalAs(UnmanagedType.LPWStr)]  string owner, [MarshalAs(UnmanagedType.LPWStr)]  string group);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetOwnerAndGroupAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetOwnerAndGroupAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, [MarshalAs(UnmanagedType.LPWStr)]  string owner, [MarshalAs(UnmanagedType.LPWStr)]  string group);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetPermissionsW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SetPermissionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, int permissions);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SetPermissionsAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SetPermissionsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string pathOrHandle, int isHandle, int permissions);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SyncTreeDownloadW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SyncTreeDownloadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)]  string localRoot, int mode, int recurse);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SyncTreeDownloadAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SyncTreeDownloadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)]  string localRoot, int mode, int recurse);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SyncTreeUploadW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_SyncTreeUploadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)]  string remoteBaseDir, int mode, int bRecurse);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_SyncTreeUploadAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_SyncTreeUploadAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)]  string remoteBaseDir, int mode, int bRecurse);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UnlockComponentW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string unlockCode);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadBdW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_UploadBdW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadBdAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_UploadBdAsyncW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadFileW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_UploadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string fromFilename);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_UploadFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string fromFilename);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadFileByNameW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_UploadFileByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadFileByNameAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_UploadFileByNameAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string localFilePath);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadSbW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_UploadSbW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string charset, int includeBom);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_UploadSbAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_UploadSbAsyncW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)]  string remoteFilePath, [MarshalAs(UnmanagedType.LPWStr)]  string charset, int includeBom);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, IntPtr byteData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileBytesAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_WriteFileBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, IntPtr byteData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileBytes32W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileBytes32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int offset, IntPtr data);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileBytes64W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileBytes64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, long offset64, IntPtr data);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileBytes64sW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileBytes64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string offset64, IntPtr data);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileTextW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileTextW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string charset, [MarshalAs(UnmanagedType.LPWStr)]  string textData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileTextAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkSFtpU_WriteFileTextAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string charset, [MarshalAs(UnmanagedType.LPWStr)]  string textData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileText32W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileText32W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, int offset32, [MarshalAs(UnmanagedType.LPWStr)]  string charset, [MarshalAs(UnmanagedType.LPWStr)]  string textData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileText64W", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileText64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, long offset64, [MarshalAs(UnmanagedType.LPWStr)]  string charset, [MarshalAs(UnmanagedType.LPWStr)]  string textData);

		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_WriteFileText64sW", CharSet=CharSet.Unicode)]
		private static extern int CkSFtpU_WriteFileText64sW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]  string handle, [MarshalAs(UnmanagedType.LPWStr)]  string offset64, [MarshalAs(UnmanagedType.LPWStr)]  string charset, [MarshalAs(UnmanagedType.LPWStr)]  string textData);

		/// <summary>
		/// Starts false, so a wrapper with no native object behind it never calls the native
		/// release.
		/// </summary>
		private bool m_needDisposal = false;
		public SFtp() {
			// Passes 1 as bCallbackOwned when creating the native object. The object is marked for
			// disposal right away because this wrapper created it.
			m_pObj = CkSFtpU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a native object created elsewhere, such as one returned by the library. Setting
		/// m_needDisposal means this wrapper takes ownership and releases the pointer on disposal,
		/// so the caller must not release it too.
		/// </summary>
		public SFtp(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the flag before calling into native code, so a second call (an explicit dispose
		/// followed by the finalizer, or two dispose calls) does nothing and the native object is
		/// released only once.
		/// </summary>
		protected override void disposeUnmanaged() {
			if (m_needDisposal) {
				m_needDisposal = false;
				// The pointer is copied and the field set to IntPtr.Zero before the native
				// release, so no path through this object can pass an already-freed pointer back
				// to the library. Any call made after disposal passes IntPtr.Zero instead.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSFtpU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer reaches the native release only through the m_needDisposal guard. An
		/// object already disposed explicitly is not released a second time here.
		/// </summary>
		~SFtp()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Provides access to the internal C++ implementation object. FOR INTERNAL USE ONLY.
		/// </summary>
		public IntPtr getImpl()
		{
			// Exposes the raw native pointer so other wrappers can pass this object to native
			// calls. The pointer becomes IntPtr.Zero after disposal.
			return m_pObj;
		}

		/// <summary>
		/// The out parameter is marshaled as a 4-byte Win32 BOOL. The native side reads back
		/// whatever the delegate assigns, which is how a running method is asked to stop.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj) {
			// The delegate is handed to native code as a function pointer, and the native object
			// calls it during later operations.
			m_abortCheckCb = callbackObj;
			CkSFtpU_setFnAbortCheckW(m_pObj, callbackObj);
		}
		private AbortCheck m_abortCheckCb;
		private DownloadRate m_downloadRateCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		private UploadRate m_uploadRateCb;
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);


		/// <summary>
		/// byteCount is marshaled as a 64-bit signed value, so totals past 4 GB fit. bytesPerSec is
		/// an unsigned 32-bit value.
		/// </summary>
		public delegate void DownloadRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setDownloadRateCb(DownloadRate callbackObj) {
			m_downloadRateCb = callbackObj;
			CkSFtpU_setFnDownloadRateW(m_pObj, callbackObj);
		}
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnDownloadRateW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnDownloadRateW(IntPtr pObj, DownloadRate delegateFn);


		/// <summary>
		/// Receives progress as an int percentage. Setting abort to true in the callback asks the
		/// running method to stop.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj) {
			m_percentDoneCb = callbackObj;
			CkSFtpU_setFnPercentDoneW(m_pObj, callbackObj);
		}
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);


		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj) {
			m_progressInfoCb = callbackObj;
			CkSFtpU_setFnProgressInfoW(m_pObj, callbackObj);
		}
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);


		/// <summary>
		/// The taskId identifies which background task finished when several run on the same
		/// object.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) {
			m_taskIdCompletedCb = callbackObj;
			CkSFtpU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);


		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setTextDataCb(TextData callbackObj) {
			m_textDataCb = callbackObj;
			CkSFtpU_setFnTextDataW(m_pObj, callbackObj);
		}
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnTextDataW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnTextDataW(IntPtr pObj, TextData delegateFn);


		/// <summary>
		/// Uses the same marshaling as DownloadRate, but applies to uploads.
		/// </summary>
		public delegate void UploadRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);

		/// <summary>
		/// Sets the callback. The callback list is owned by the Chilkat.SFtp object, not by this .NET wrapper.
		/// </summary>
		public void setUploadRateCb(UploadRate callbackObj) {
			m_uploadRateCb = callbackObj;
			CkSFtpU_setFnUploadRateW(m_pObj, callbackObj);
		}
		[DllImport("cyviLin-9_5_0", EntryPoint="CkSFtpU_setFnUploadRateW", CharSet=CharSet.Unicode)]
		private static extern void CkSFtpU_setFnUploadRateW(IntPtr pObj, UploadRate delegateFn);

		/// <summary>
		/// Setting this property to true will abort any method currently running in a background thread. 
		/// Causes the method to exit with the AbortCurrent property equal to false. 
		/// (Some methods may check for this abort condition every 100ms, others may check less frequently.)
		/// </summary>
		public bool AbortCurrent {
			get { return CkSFtpU_getAbortCurrentW(m_pObj) != 0; }
			// Setting true asks a background method to stop. Per the summary, the method then
			// exits with the property back at false.
			set { CkSFtpU_putAbortCurrentW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// The buffer holding the bytes captured by AccumulateBytes.
		/// </summary>
		public byte[] AccumulateBuffer {
			get {
				// A native byte container is created, filled by the library, and copied into a
				// managed array before it is disposed. Reversing the last two steps would copy
				// from released memory.
				IntPtr outStringBytes = newCkByteData();
				CkSFtpU_getAccumulateBufferW(m_pObj,outStringBytes);
				byte[] returnBytes = ckToBytes(outStringBytes);
				disposeCkByteData(outStringBytes);
				return returnBytes;
			}
		}

		/// <summary>
		/// If authentication fails, this property indicates the reason.
		/// </summary>
		public int AuthFailReason {
			get { return CkSFtpU_getAuthFailReasonW(m_pObj); }
		}

		/// <summary>
		/// The maximum download bandwidth in bytes per second.
		/// </summary>
		public int BandwidthThrottleDown {
			get { return CkSFtpU_getBandwidthThrottleDownW(m_pObj); }
			set { CkSFtpU_putBandwidthThrottleDownW(m_pObj,value); }
		}

		/// <summary>
		/// The maximum upload bandwidth in bytes per second.
		/// </summary>
		public int BandwidthThrottleUp {
			get { return CkSFtpU_getBandwidthThrottleUpW(m_pObj); }
			set { CkSFtpU_putBandwidthThrottleUpW(m_pObj,value); }
		}

		/// <summary>
		/// Used to identify a particular Chilkat SFTP client to a Server. It is the
		/// first text passed in the "SSH-2.0-..." version exchange.
		/// </summary>
		public string ClientIdentifier {
			get { return ckFromUni(CkSFtpU_clientIdentifierW(m_pObj)); }
			set { CkSFtpU_putClientIdentifierW(m_pObj,value); }
		}

		/// <summary>
		/// When making connections, binds the client to a particular local IP
		/// address when this property is set to a dotted IP address.
		/// </summary>
		public string ClientIpAddress {
			get { return ckFromUni(CkSFtpU_clientIpAddressW(m_pObj)); }
			set { CkSFtpU_putClientIpAddressW(m_pObj,value); }
		}

		/// <summary>
		/// The Connect timeout in milliseconds.
		/// </summary>
		public int ConnectTimeoutMs {
			get { return CkSFtpU_getConnectTimeoutMsW(m_pObj); }
			set { CkSFtpU_putConnectTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// When enableDebugLogging is equal to true, this is the file path to
		/// the debug log that is generated.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkSFtpU_debugLogFilePathW(m_pObj)); }
			set { CkSFtpU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// The code reported for the last disconnect.
		/// </summary>
		public int DisconnectCode {
			get { return CkSFtpU_getDisconnectCodeW(m_pObj); }
		}

		/// <summary>
		/// The log corresponding to the DisconnectCode
		/// </summary>
		public string DisconnectReason {
			get { return ckFromUni(CkSFtpU_disconnectReasonW(m_pObj)); }
		}

		/// <summary>
		/// Enables response caching which permits readdir to be called multiple
		/// times by sorting when necessary. If not enabled, readdir may be called
		/// only once per handle.
		/// </summary>
		public bool EnableCache {
			get { return CkSFtpU_getEnableCacheW(m_pObj) != 0; }
			set { CkSFtpU_putEnableCacheW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Both client and server SFTP extensions negotiate the use of stream compression via zlib.
		/// Controlling the detailed use of compression using SFTP extensions is not possible. The user 
		/// application simply sets this property to true to set preference for compression. Setting 
		/// this property to false (the default) will not ask for compression, but will accept an offer for compression.
		/// </summary>
		public bool EnableCompression {
			get { return CkSFtpU_getEnableCompressionW(m_pObj) != 0; }
			set { CkSFtpU_putEnableCompressionW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// May be set to "ASCII", "ISO-8859-1", "UTF-8", "UTF-16", or "unicode". 
		/// This property is normally not changed from the default value of "ASCII". 
		/// It should only be set to a value other than ASCII when filenames contain 
		/// non-ASCII characters, and then only if "SFTP Unicode-filename Version 2001" was 
		/// agreed upon during the SFTP negotiation. The default value is 
		/// "ASCII", but it will automatically be changed to "UTF-8" if the server and client negotiate 
		/// "SFTP Unicode-filename Version 2001".
		/// </summary>
		public string FilenameCharset {
			get { return ckFromUni(CkSFtpU_filenameCharsetW(m_pObj)); }
			set { CkSFtpU_putFilenameCharsetW(m_pObj,value); }
		}

		/// <summary>
		/// Forces use of acipher to be the specified value. This property is no longer used. 
		/// In rare cases, for diagnostic purposes, it may be desirable to see if interoperation is 
		/// possible when only the use of a certain cipher is permitted. For example, to determine if
		/// interoperation with a server is possible when only 3des is used. Normally, however, this 
		/// property should be left with an empty string. 
		/// </summary>
		public string ForceCipher {
			get { return ckFromUni(CkSFtpU_forceCipherW(m_pObj)); }
			set { CkSFtpU_putForceCipherW(m_pObj,value); }
		}

		/// <summary>
		/// Deprecated -- This property has been replaced by the ProtocolVersion property.
		/// </summary>
		public bool ForceV3 {
			get { return CkSFtpU_getForceV3W(m_pObj) != 0; }
			set { CkSFtpU_putForceV3W(m_pObj,value?1:0); }
		}

		/// <summary>
		/// If this property is set non-zero, the client will send the string "keep-alive@putty.projects.tartarus.org"
		/// to the server after every HeartbeatMs milliseconds from the current time to keep the connection alive.
		/// Each time an operation takes place the last heartbeat time is reset to the current time.
		/// </summary>
		public int HeartbeatMs {
			// Zero disables the heartbeat. Any operation resets the heartbeat timer.
			get { return CkSFtpU_getHeartbeatMsW(m_pObj); }
			set { CkSFtpU_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// Controls the algorithm used to verify the host key. The allowed choices are
		/// "dss", "rsa", "ecdsa", and "any". 
		/// 
		/// The default value is "any", which permits any host key to be accepted (assuming the key
		/// is accepted in the key known_hosts and key changes policies).
		/// </summary>
		public string HostKeyAlg {
			get { return ckFromUni(CkSFtpU_hostKeyAlgW(m_pObj)); }
			set { CkSFtpU_putHostKeyAlgW(m_pObj,value); }
		}

		/// <summary>
		/// Returns the 40-character fingerprint of the SSH/SFTP server's host key.
		/// </summary>
		public string HostKeyFingerprint {
			get { return ckFromUni(CkSFtpU_hostKeyFingerprintW(m_pObj)); }
		}

		/// <summary>
		/// Determines the authentication method used if logging into an HTTP proxy
		/// 
		/// Valid values:
		/// basic
		/// ntlm
		/// </summary>
		public string HttpProxyAuthMethod {
			get { return ckFromUni(CkSFtpU_httpProxyAuthMethodW(m_pObj)); }
			set { CkSFtpU_putHttpProxyAuthMethodW(m_pObj,value); }
		}

		/// <summary>
		/// The domain name of an NT domain account to be used when authenticating with an NTLM proxy.
		/// </summary>
		public string HttpProxyDomain {
			get { return ckFromUni(CkSFtpU_httpProxyDomainW(m_pObj)); }
			set { CkSFtpU_putHttpProxyDomainW(m_pObj,value); }
		}

		/// <summary>
		/// A proxy server hostname or IP address that can be used to make HTTP
		/// connections. This hostname or IP address can optionally be followed by a colon and port
		/// number. If this property is NULL or empty, no HTTP proxy will be used. Explicit
		/// HTTP proxies are independent of the FTP proxy methods specified in the
		/// Firewall object.
		/// </summary>
		public string HttpProxyHostname {
			get { return ckFromUni(CkSFtpU_httpProxyHostnameW(m_pObj)); }
			set { CkSFtpU_putHttpProxyHostnameW(m_pObj,value); }
		}

		/// <summary>
		/// A password to be used when authenticating with an HTTP proxy server.
		/// </summary>
		public string HttpProxyPassword {
			get { return ckFromUni(CkSFtpU_httpProxyPasswordW(m_pObj)); }
			set { CkSFtpU_putHttpProxyPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// A port number that can be used to make HTTP connections.
		/// </summary>
		public int HttpProxyPort {
			get { return CkSFtpU_getHttpProxyPortW(m_pObj); }
			set { CkSFtpU_putHttpProxyPortW(m_pObj,value); }
		}

		/// <summary>
		/// A username to be used when authenticating with an HTTP proxy server.
		/// </summary>
		public string HttpProxyUsername {
			get { return ckFromUni(CkSFtpU_httpProxyUsernameW(m_pObj)); }
			set { CkSFtpU_putHttpProxyUsernameW(m_pObj,value); }
		}

		/// <summary>
		/// The idle timeout in milliseconds.
		/// </summary>
		public int IdleTimeoutMs {
			get { return CkSFtpU_getIdleTimeoutMsW(m_pObj); }
			set { CkSFtpU_putIdleTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// If true, then "." and ".." dir entries are included in the directory listing.
		/// </summary>
		public bool IncludeDotDirs {
			get { return CkSFtpU_getIncludeDotDirsW(m_pObj) != 0; }
			set { CkSFtpU_putIncludeDotDirsW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// A failure code providing a localized error code for
		/// SFTP initialization failure.
		/// (This refers to initialization of the SFTP subsystem, not the
		/// Chilkat SFtp component.)
		/// 
		/// The possible failInfo reason codes are:
		/// 0: No failure.
		/// 1: Invalid param.
		/// 2: Unable to determine home directory.
		/// 3: Timeout.
		/// 4: Access Denied.
		/// </summary>
		public int InitializeFailCode {
			get { return CkSFtpU_getInitializeFailCodeW(m_pObj); }
		}

		/// <summary>        
		/// The Localized error message corresponding to
		/// the InitializeFailCode.
		/// </summary>
		public string InitializeFailReason {
			get { return ckFromUni(CkSFtpU_initializeFailReasonW(m_pObj)); }
		}

		/// <summary>
		/// This is equal to true if the component is connected to an SFTP server,
		/// otherwise it is False.</summary>
		public bool IsConnected {
			// The value is read from the native object on each access. It is not cached here.
			get { return CkSFtpU_getIsConnectedW(m_pObj) != 0; }
		}

		/// <summary>
		/// If this property is set to true, all activity between the client and server is recorded in an internal buffer called
		/// SessionLog. The buffer is ever-increasing in size, so setting this property to true for long-running sessions may
		/// result in excessive memory consumption.
		/// </summary>
		public bool KeepSessionLog {
			// When enabled, the session log grows without limit until ClearSessionLog is called.
			get { return CkSFtpU_getKeepSessionLogW(m_pObj) != 0; }
			set { CkSFtpU_putKeepSessionLogW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// This contains the LastErrorText in an HTML formatted string
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkSFtpU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Contains plain-text information about the last method that was called.
		/// This information is very useful for debugging in the case where a method
		/// call unexpectedly fails. It is intended for the software developer, but
		/// may also help in communicating failure information to software users.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkSFtpU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// This contains the LastErrorText in an XML formatted string
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkSFtpU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// When LastMethodSuccess equals true, the last called method succeeded. When equal to false, the last called method failed.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkSFtpU_getLastMethodSuccessW(m_pObj) != 0; }
			// The setter lets callers reset the flag before a call whose outcome they want to
			// read.
			set { CkSFtpU_putLastMethodSuccessW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// The maximum packet size. Valid values are between 1KB and 1MB.
		/// </summary>
		public int MaxPacketSize {
			// The summary gives the valid range as 1 KB to 1 MB, so values from 1024 to 1048576.
			get { return CkSFtpU_getMaxPacketSizeW(m_pObj); }
			set { CkSFtpU_putMaxPacketSizeW(m_pObj,value); }
		}

		/// <summary>
		/// Set to true if during Connect and Authentication the server requests a password change.
		/// </summary>
		public bool PasswordChangeRequested {
			get { return CkSFtpU_getPasswordChangeRequestedW(m_pObj) != 0; }
		}

		/// <summary>
		/// Updates the progress monitor at most (100 / percentDoneScale) times. For example, if percentDoneScale equals 1, the progress monitor is updated at most 100 times. If percentDoneScale equals 10, the progress monitor is updated at most 10 times.
		/// </summary>
		public int PercentDoneScale {
			// The progress monitor updates at most 100/scale times. A scale of 4 gives at most 25
			// updates, and a scale of 1 gives at most 100.
			get { return CkSFtpU_getPercentDoneScaleW(m_pObj); }
			set { CkSFtpU_putPercentDoneScaleW(m_pObj,value); }
		}

		/// <summary>
		/// When equal to 0 (the default), IPv4 addresses are preferred over IPv6. When equal to 1, IPv6 addresses are preferred over IPv4. If a preferred address is unavailable, the alternate IP version address is automatically attempted.
		/// </summary>
		public bool PreferIpv6 {
			get { return CkSFtpU_getPreferIpv6W(m_pObj) != 0; }
			// Either address family is still tried when the preferred one is unavailable.
			set { CkSFtpU_putPreferIpv6W(m_pObj,value?1:0); }
		}

		/// <summary>
		/// If set (the default), then the server file modification time will match that of the local file after being uploaded to the server.
		/// </summary>
		public bool PreserveDate {
			get { return CkSFtpU_getPreserveDateW(m_pObj) != 0; }
			set { CkSFtpU_putPreserveDateW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// The SFTP protocol version in use. The possible return values are: 
		/// 0: Not connected or version not established. 
		/// 1: Microsoft, IBM, or any pre-2001.
		/// 2: x-name-utf8-00
		/// 3: ietf- draft-01, Late 2001 public versions.
		/// 4: ietf-ietf-draft-02, Late 2002 public versions.
		/// 5: ietf-ietf-draft-03, Inter-op Test 5
		/// 6: ietf-ietf-draft-04, Inter-op Test 6
		/// </summary>
		public int ProtocolVersion {
			// 0 means no SFTP version has been established yet, for example before InitializeSftp.
			get { return CkSFtpU_getProtocolVersionW(m_pObj); }
		}

		/// <summary>
		/// Causes the readDir method to return a sorted directory only containing entries
		/// when they match the wildcard pattern specified by the property. For example, to
		/// retrieve only XML files, set this property to "*.xml". The wildcards may be "*" for 0 or more
		/// matching characters and "?" for exactly 1 matching character. If the ReadDirMustMatch is not the empty
		/// string, then the readDir method must always return true - even if there are 0 matching entries - in which case
		/// the returned directory object will have no entries. (It can then later be populated when new
		/// entries are added to the directory.)
		/// </summary>
		public string ReadDirMustMatch {
			get { return ckFromUni(CkSFtpU_readDirMustMatchW(m_pObj)); }
			set { CkSFtpU_putReadDirMustMatchW(m_pObj,value); }
		}

		/// <summary>
		/// Causes the readDir method to return a sorted directory only containing entries
		/// when they DO NOT match the wildcard pattern specified by the property.
		/// </summary>
		public string ReadDirMustNotMatch {
			get { return ckFromUni(CkSFtpU_readDirMustNotMatchW(m_pObj)); }
			set { CkSFtpU_putReadDirMustNotMatchW(m_pObj,value); }
		}

		/// <summary>
		/// Whenever KeepSessionLog is set to true, all packets sent and received by the client are logged to this internal buffer, which is accessible via this property.
		/// </summary>
		public string SessionLog {
			get { return ckFromUni(CkSFtpU_sessionLogW(m_pObj)); }
		}

		/// <summary>
		/// A hostname or IP address of a SOCKS4/5 proxy to be used. This can be empty if no SOCKS proxy is to be used.
		/// </summary>
		public string SocksHostname {
			get { return ckFromUni(CkSFtpU_socksHostnameW(m_pObj)); }
			set { CkSFtpU_putSocksHostnameW(m_pObj,value); }
		}

		/// <summary>
		/// The password to be used when the connection is established through a SOCKS4/5 proxy. For CHAP authentication, this property specifies the secret.
		/// </summary>
		public string SocksPassword {
			get { return ckFromUni(CkSFtpU_socksPasswordW(m_pObj)); }
			set { CkSFtpU_putSocksPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// The TCP port to be used when the connection is established through a SOCKS4/5 proxy.
		/// </summary>
		public int SocksPort {
			get { return CkSFtpU_getSocksPortW(m_pObj); }
			set { CkSFtpU_putSocksPortW(m_pObj,value); }
		}

		/// <summary>
		/// The username to be used when the connection is established through a SOCKS4/5 proxy. For CHAP, this property specifies the identifier.
		/// </summary>
		public string SocksUsername {
			get { return ckFromUni(CkSFtpU_socksUsernameW(m_pObj)); }
			set { CkSFtpU_putSocksUsernameW(m_pObj,value); }
		}

		/// <summary>
		/// Can be set to 4 or 5 to use SOCKS version 4 or 5.
		/// </summary>
		public int SocksVersion {
			get { return CkSFtpU_getSocksVersionW(m_pObj); }
			set { CkSFtpU_putSocksVersionW(m_pObj,value); }
		}

		/// <summary>
		/// The TCP receive buffer size. Valid values are between 1024 and 1048576. The default value is 65535.
		/// </summary>
		public int SoRcvBuf {
			// The summary gives the valid range as 1024 to 1048576 bytes, with a default of 65535.
			get { return CkSFtpU_getSoRcvBufW(m_pObj); }
			set { CkSFtpU_putSoRcvBufW(m_pObj,value); }
		}

		/// <summary>
		/// The TCP send buffer size. Valid values are between 1024 and 1048576. The default value is 65535.
		/// </summary>
		public int SoSndBuf {
			// The same range as SoRcvBuf applies.
			get { return CkSFtpU_getSoSndBufW(m_pObj); }
			set { CkSFtpU_putSoSndBufW(m_pObj,value); }
		}

		/// <summary>
		/// Provides directives for managing the syncing of directories.
		/// </summary>
		public string SyncDirectives {
			get { return ckFromUni(CkSFtpU_syncDirectivesW(m_pObj)); }
			set { CkSFtpU_putSyncDirectivesW(m_pObj,value); }
		}

		/// <summary>
		/// After calling SyncTreeDownload or SyncTreeUpload, this property is populated with the possible before and after state of files and directories that were synchronized. This information is useful to communicate the result of synchronization to a user.
		/// </summary>
		public string SyncedFiles {
			get { return ckFromUni(CkSFtpU_syncedFilesW(m_pObj)); }
			// The setter lets callers clear the results of a previous sync before the next one.
			set { CkSFtpU_putSyncedFilesW(m_pObj,value); }
		}

		/// <summary>
		/// Can contain a semicolon separated list of wildcard patterns for filenames and directories that must match. If non-empty, files and directories that don't match one of the patterns are skipped during the sync tree traversal.
		/// </summary>
		public string SyncMustMatch {
			get { return ckFromUni(CkSFtpU_syncMustMatchW(m_pObj)); }
			set { CkSFtpU_putSyncMustMatchW(m_pObj,value); }
		}

		/// <summary>
		/// Can contain a semicolon separated list of wildcard patterns for filenames and directories that must not match. If non-empty, files and directories that match one of the patterns are skipped during the sync tree traversal.
		/// </summary>
		public string SyncMustNotMatch {
			get { return ckFromUni(CkSFtpU_syncMustNotMatchW(m_pObj)); }
			set { CkSFtpU_putSyncMustNotMatchW(m_pObj,value); }
		}

		/// <summary>
		/// The default value of this property is false. It normally does not need to be set to true, but may be helpful in certain connectivity situations where firewalls interfere with the TCP/IP sockets.
		/// </summary>
		public bool TcpNoDelay {
			get { return CkSFtpU_getTcpNoDelayW(m_pObj) != 0; }
			set { CkSFtpU_putTcpNoDelayW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// The upload chunk size in bytes. Chilkat cannot know the exact limits of each SFTP server to which it connects. The default value is 2000 bytes, which is safe for uploading to all known server platforms. Other SFTP components may be defaulting to 4KB, 8KB, 16KB, or even higher chunk sizes. This higher level of inter-operability is why Chilkat defaults to 2000 bytes.
		/// </summary>
		public int UploadChunkSize {
			// The chunk size defaults to 2000 bytes, so a 1 MB upload takes 525 write requests
			// (1048576 / 2000, rounded up).
			get { return CkSFtpU_getUploadChunkSizeW(m_pObj); }
			set { CkSFtpU_putUploadChunkSizeW(m_pObj,value); }
		}

		/// <summary>
		/// When True, all SFTP timestamps are returned as a UTC time. When False, all SFTP timestamps are returned as local time.
		/// </summary>
		public bool UtcMode {
			// Controls only how timestamps are returned, either as UTC or local time.
			get { return CkSFtpU_getUtcModeW(m_pObj) != 0; }
			set { CkSFtpU_putUtcModeW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Deprecated.
		/// </summary>
		public bool VerboseLogging {
			get { return CkSFtpU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkSFtpU_putVerboseLoggingW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Version of the component/library, such as "5.0.0"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSFtpU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Causes the SFtp object accumulate however much file data specified by maxBytes from the remote file given by handle, and remain connected. To capture all of the remaining data from the open file handle, pass maxBytes = 0. Note: This method only works with open file handles.
		/// </summary>
		public int AccumulateBytes(string handle, int maxBytes) {
			// maxBytes of 0 captures all remaining data from the handle. The captured bytes
			// accumulate in AccumulateBuffer until ClearAccumulateBuffer is called.
			int retVal = CkSFtpU_AccumulateBytesW(m_pObj,handle,maxBytes);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the AccumulateBytes method with the arguments provided.
		/// </summary>
		public Task AccumulateBytesAsync(string handle, int maxBytes) {
			IntPtr retVal = CkSFtpU_AccumulateBytesAsyncW(m_pObj,handle,maxBytes);
			// A zero pointer means no task was created, for example when the native object is
			// gone. The wrapper then returns null rather than a Task around IntPtr.Zero.
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Return the sum of two 64-bit integers that are represented in string form as decimal digits (optional negative sign for negative integers). For example, if n1 = "-1234567891234567" and n2 = "682385892988", then the sum "-1234567208848674" is returned.
		/// </summary>
		public string Add64(string n1, string n2) {
			// Both operands and the result are decimal strings. For example, "100" and "-250" give
			// "-150", which keeps 64-bit arithmetic out of the managed side.
			IntPtr retVal = CkSFtpU_add64W(m_pObj,n1,n2);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// May be called to perform authentication when the server requires use of the Public-Key method. The username and SshKey object containing the private-key are passed. The SSH server will verify the username and public-key - and this method returns true if authentication is successful.
		/// </summary>
		public bool AuthenticatePk(string username, SshKey privateKey) {
			// A null key is passed as IntPtr.Zero. Any handling of the missing key happens in
			// native code.
			int retVal = CkSFtpU_AuthenticatePkW(m_pObj,username,privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the AuthenticatePk method with the arguments provided.
		/// </summary>
		public Task AuthenticatePkAsync(string username, SshKey privateKey) {
			// The key's native pointer is captured when the task is created, so the SshKey object
			// must stay alive until the task has run.
			IntPtr retVal = CkSFtpU_AuthenticatePkAsyncW(m_pObj,username,privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// May be called to perform authentication when the server requires use of the Password method using a username and password string. The SSH server will verify the username and password - and this method returns true if authentication is successful.
		/// </summary>
		public bool AuthenticatePw(string login, string password) {
			int retVal = CkSFtpU_AuthenticatePwW(m_pObj,login,password);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the AuthenticatePw method with the arguments provided.
		/// </summary>
		public Task AuthenticatePwAsync(string login, string password) {
			IntPtr retVal = CkSFtpU_AuthenticatePwAsyncW(m_pObj,login,password);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// May be called to perform authentication when the server accepts both the Password and Public-Key 
		/// autentication methods - where both authentication methods must be passed to login. (This is 
		/// a configuration option on the server.)
		/// The SSH server will verify the username and password - and this method returns true if authentication is successful.
		/// </summary>
		public bool AuthenticatePwPk(string username, string password, SshKey privateKey) {
			int retVal = CkSFtpU_AuthenticatePwPkW(m_pObj,username,password,privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the AuthenticatePwPk method with the arguments provided.
		/// </summary>
		public Task AuthenticatePwPkAsync(string username, string password, SshKey privateKey) {
			// Uses the same null mapping as AuthenticatePk, and the key must likewise outlive the
			// task.
			IntPtr retVal = CkSFtpU_AuthenticatePwPkAsyncW(m_pObj,username,password,privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Clear the accumulation buffer.
		/// </summary>
		public void ClearAccumulateBuffer() {
			CkSFtpU_ClearAccumulateBufferW(m_pObj);
		}

		/// <summary>
		/// Clears the internal cache so all subsequent operations go directly
		/// to the server.
		/// </summary>
		public void ClearCache() {
			CkSFtpU_ClearCacheW(m_pObj);
		}

		/// <summary>
		/// Clears the SessionLog property value.
		/// </summary>
		public void ClearSessionLog() {
			CkSFtpU_ClearSessionLogW(m_pObj);
		}

		/// <summary>
		/// Closes an open file or directory. If a file, a CloseFile message is sent, otherwise a CloseDir message is sent.
		/// </summary>
		public bool CloseHandle(string handle) {
			// Sends a close for a file or a directory, depending on the kind of handle. The handle
			// must not be reused afterwards.
			int retVal = CkSFtpU_CloseHandleW(m_pObj,handle);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CloseHandle method with the arguments provided.
		/// </summary>
		public Task CloseHandleAsync(string handle) {
			IntPtr retVal = CkSFtpU_CloseHandleAsyncW(m_pObj,handle);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Connects to a Server and prepares the component for negotiating the SFTP subsystem.
		/// </summary>
		public bool Connect(string domainName, int port) {
			// Connect only prepares the session. Authentication and InitializeSftp must follow, in
			// that order, before file operations.
			int retVal = CkSFtpU_ConnectW(m_pObj,domainName,port);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Connect method with the arguments provided.
		/// </summary>
		public Task ConnectAsync(string domainName, int port) {
			IntPtr retVal = CkSFtpU_ConnectAsyncW(m_pObj,domainName,port);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Initiates an SFTP connection through an already established SSH tunnel or connection. For example, call Ssh.TunnelToSshServer to establish the SSH connection, and then call this method to initiate the SFTP connection through the existing SSH connection.
		/// </summary>
		public bool ConnectThroughSsh(Ssh sshConn, string hostname, int port) {
			// A null Ssh object becomes IntPtr.Zero. The Ssh connection's native pointer is
			// borrowed, so that connection must remain open and undisposed for as long as this
			// SFTP session uses it.
			int retVal = CkSFtpU_ConnectThroughSshW(m_pObj,sshConn == null ? IntPtr.Zero : sshConn.getImpl(),hostname,port);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ConnectThroughSsh method with the arguments provided.
		/// </summary>
		public Task ConnectThroughSshAsync(Ssh sshConn, string hostname, int port) {
			// The Ssh object must outlive the task, because only its native pointer is passed.
			IntPtr retVal = CkSFtpU_ConnectThroughSshAsyncW(m_pObj,sshConn == null ? IntPtr.Zero : sshConn.getImpl(),hostname,port);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Assures that the remote file has the same attributes (access, modify time, owner, group, or permissions) as a specified local file. If isHandle = false, then localFilename and remoteFilename are required. If isHandle = true, then localFilename must specify a currently open file. To preserve modify and access times, set the PreserveDate property to true.
		/// </summary>
		public bool CopyFileAttr(string localFilename, string remoteFilename, bool isHandle) {
			// isHandle travels as 1 or 0. When it is true, localFilename must name a currently
			// open file.
			int retVal = CkSFtpU_CopyFileAttrW(m_pObj,localFilename,remoteFilename,isHandle?1:0);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CopyFileAttr method with the arguments provided.
		/// </summary>
		public Task CopyFileAttrAsync(string localFilename, string remoteFilename, bool isHandle) {
			IntPtr retVal = CkSFtpU_CopyFileAttrAsyncW(m_pObj,localFilename,remoteFilename,isHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Creates an empty directory on the SFTP server. The path may be relative or fully qualified.
		/// </summary>
		public bool CreateDir(string path) {
			int retVal = CkSFtpU_CreateDirW(m_pObj,path);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CreateDir method with the arguments provided.
		/// </summary>
		public Task CreateDirAsync(string path) {
			IntPtr retVal = CkSFtpU_CreateDirAsyncW(m_pObj,path);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Closes a successfully connected connection with the SFTP server.
		/// </summary>
		public void Disconnect() {
			CkSFtpU_DisconnectW(m_pObj);
		}

		/// <summary>
		/// This method downloads the entire contents of remoteFilePath on the SFTP server - returning the contents in the BinData. If the file does not exist or other failure, the method returns false. If successful, it returns true.
		/// </summary>
		public bool DownloadBd(string remoteFilePath, BinData binData) {
			// The BinData object receives the download, so it is passed by its native pointer and
			// filled in place. Null becomes IntPtr.Zero.
			int retVal = CkSFtpU_DownloadBdW(m_pObj,remoteFilePath,binData == null ? IntPtr.Zero : binData.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DownloadBd method with the arguments provided.
		/// </summary>
		public Task DownloadBdAsync(string remoteFilePath, BinData binData) {
			// The BinData object is written by the background task, so it must stay alive and
			// unused elsewhere until the task completes.
			IntPtr retVal = CkSFtpU_DownloadBdAsyncW(m_pObj,remoteFilePath,binData == null ? IntPtr.Zero : binData.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Reads all of the remote file's contents from the server (via the open file handle specified by handle) and writes the contents to a local file specified by toFilename.
		/// </summary>
		public bool DownloadFile(string handle, string toFilename) {
			int retVal = CkSFtpU_DownloadFileW(m_pObj,handle,toFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DownloadFile method with the arguments provided.
		/// </summary>
		public Task DownloadFileAsync(string handle, string toFilename) {
			IntPtr retVal = CkSFtpU_DownloadFileAsyncW(m_pObj,handle,toFilename);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// A state-less download of an entire file. Provide the full path
		/// of both the remote file and the local file to which the contents
		/// should be downloaded. This method opens, locks, closes, and unlocks the remote file.
		/// </summary>
		public bool DownloadFileByName(string remoteFilePath, string localFilePath) {
			int retVal = CkSFtpU_DownloadFileByNameW(m_pObj,remoteFilePath,localFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DownloadFileByName method with the arguments provided.
		/// </summary>
		public Task DownloadFileByNameAsync(string remoteFilePath, string localFilePath) {
			IntPtr retVal = CkSFtpU_DownloadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Downloads the contents of the remote file (specified by remoteFilePath) to a Chilkat StringBuilder object. The first call converts the file contents according to the character encoding specified by charset (for example: "utf-8", "Windows-1252"). The second call appends to the existing contents - converting according to charset. This supports downloading remote files in any combination of character encodings to create a local combined Unicode string. Any bytes from the remote file that cause errors when converting to Unicode are discarded, and do not appear in the contents of the StringBuilder object.
		/// </summary>
		public bool DownloadSb(string remoteFilePath, string charset, StringBuilder sb) {
			// The StringBuilder is passed by native pointer. Per the summary, a second call
			// appends to it rather than replacing its contents.
			int retVal = CkSFtpU_DownloadSbW(m_pObj,remoteFilePath,charset,sb == null ? IntPtr.Zero : sb.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the DownloadSb method with the arguments provided.
		/// </summary>
		public Task DownloadSbAsync(string remoteFilePath, string charset, StringBuilder sb) {
			IntPtr retVal = CkSFtpU_DownloadSbAsyncW(m_pObj,remoteFilePath,charset,sb == null ? IntPtr.Zero : sb.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Tests if the specified open file handle is an EOF (end-of-file).
		/// </summary>
		public bool Eof(string handle) {
			// The check applies only to open file handles.
			int retVal = CkSFtpU_EofW(m_pObj,handle);
			return (retVal != 0);
		}

		/// <summary>
		/// Checks to see if a remote file exists.
		/// Returns 1 if the remote file exists.
		/// Returns 0 if the remote file does not exist.
		/// Returns -1 for failure.
		/// 
		/// A failure return value of -1 does not always indicate a real failure. Many servers do not support or permit the SSH_FXP_STAT packet,
		/// used to check for the existence of a file, but can still download a file.  For a more reliable test of existence, call the OpenFile method
		/// to open the remote file for reading. If OpenFile fails, then the file may not exist, or it may mean the server does not permit opening the file
		/// for reading.
		/// </summary>
		public int FileExists(string remotePath, bool followLinks) {
			// This is a tri-state result: 1 means the file exists, 0 means it does not, and -1
			// means the check failed. It must not be treated as a bool, because -1 would read as
			// true.
			int retVal = CkSFtpU_FileExistsW(m_pObj,remotePath,followLinks?1:0);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the FileExists method with the arguments provided.
		/// </summary>
		public Task FileExistsAsync(string remotePath, bool followLinks) {
			IntPtr retVal = CkSFtpU_FileExistsAsyncW(m_pObj,remotePath,followLinks?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the file creation date/time for a remote file. The result (if the method succeeds) is always in UTC. If the pathOrHandle is a remote filename, the bIsHandle is false. If the pathOrHandle is a file handle from OpenFile, then the bIsHandle flag is set to true.
		/// Note: If the server provides no value for the create time, then the returned CkDateTime will not be valid. A null return value indicates failure.
		/// </summary>
		public CkDateTime GetFileCreateDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// A zero pointer maps to null to signal failure. A non-null result can still hold an
			// invalid date when the server sends none.
			IntPtr retVal = CkSFtpU_GetFileCreateDtW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new CkDateTime(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileCreateDt method with the arguments provided.
		/// </summary>
		public Task GetFileCreateDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileCreateDtAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as GetFileCreateDt, but the returned datetime is in string form. (For example: "Thu, 16 Dec 2004 21:06:10" or "2006-12-27 08:25". Whatever the remote file system provides.)
		/// Note: If the return value is the empty string, it indicates failure.
		/// </summary>
		public string GetFileCreateTimeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// An empty string signals failure.
			IntPtr retVal = CkSFtpU_getFileCreateTimeStrW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileCreateTimeStr method with the arguments provided.
		/// </summary>
		public Task GetFileCreateTimeStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileCreateTimeStrAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the name of the group that owns a specified file. An empty string indicates failure.
		/// </summary>
		public string GetFileGroup(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// An empty string signals failure.
			IntPtr retVal = CkSFtpU_getFileGroupW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileGroup method with the arguments provided.
		/// </summary>
		public Task GetFileGroupAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileGroupAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the last access date/time for a remote file. The result (if the method succeeds) is always in UTC. If the pathOrHandle is a remote filename, the bIsHandle is false. If the pathOrHandle is a file handle from OpenFile, then the bIsHandle flag is set to true.
		/// Note: If the server provides no value for the last-access-time, then the returned CkDateTime will not be valid. A null return value indicates failure.
		/// </summary>
		public CkDateTime GetFileLastAccessDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// Follows the same null-on-failure rule as GetFileCreateDt.
			IntPtr retVal = CkSFtpU_GetFileLastAccessDtW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new CkDateTime(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileLastAccessDt method with the arguments provided.
		/// </summary>
		public Task GetFileLastAccessDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileLastAccessDtAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as GetFileLastAccessDt, but the returned datetime is in string form. (For example: "Thu, 16 Dec 2004 21:06:10" or "2006-12-27 08:25". Whatever the remote file system provides.)
		/// </summary>
		public string GetFileLastAccessStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_getFileLastAccessStrW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileLastAccessStr method with the arguments provided.
		/// </summary>
		public Task GetFileLastAccessStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileLastAccessStrAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the modified date/time for a remote file. The result (if the method succeeds) is always in UTC. If the pathOrHandle is a remote filename, the bIsHandle is false. If the pathOrHandle is a file handle from OpenFile, then the bIsHandle flag is set to true.
		/// Note: A null return value indicates failure.
		/// </summary>
		public CkDateTime GetFileLastModifiedDt(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// Follows the same null-on-failure rule. The returned CkDateTime owns its own native
			// pointer.
			IntPtr retVal = CkSFtpU_GetFileLastModifiedDtW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new CkDateTime(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileLastModifiedDt method with the arguments provided.
		/// </summary>
		public Task GetFileLastModifiedDtAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileLastModifiedDtAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as GetFileLastModifiedDt, but the returned datetime is in string form. (For example: "Thu, 16 Dec 2004 21:06:10" or "2006-12-27 08:25". Whatever the remote file system provides.)
		/// </summary>
		public string GetFileLastModifiedStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_getFileLastModifiedStrW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileLastModifiedStr method with the arguments provided.
		/// </summary>
		public Task GetFileLastModifiedStrAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileLastModifiedStrAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the name of the owner of a specified file. An empty string indicates failure.
		/// </summary>
		public string GetFileOwner(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// An empty string signals failure.
			IntPtr retVal = CkSFtpU_getFileOwnerW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFileOwner method with the arguments provided.
		/// </summary>
		public Task GetFileOwnerAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFileOwnerAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the Unix file permission attributes of a remote file. If pathOrHandle is a filename, then bIsHandle is false. If pathOrHandle is a handle from OpenFile, then bIsHandle is true. The permissions are the low 12-bits of a 32-bit integer. The first 3 bits represent "sticky", "set gid", and "set-user-id", the remaining 9 bits represent the owner, group, and general user permissions.
		/// </summary>
		public int GetFilePermissions(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// The value carries permission bits in its low 12 bits. For example, octal 0755
			// arrives as decimal 493 (7*64 + 5*8 + 5).
			int retVal = CkSFtpU_GetFilePermissionsW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return retVal;
		}

		/// <summary>
		/// Creates an asynchronous task to call the GetFilePermissions method with the arguments provided.
		/// </summary>
		public Task GetFilePermissionsAsync(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			IntPtr retVal = CkSFtpU_GetFilePermissionsAsyncW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Returns the size (in bytes) of a remote file if the size is less than 2^31 bytes. For file sizes greater than 2 gigabytes, GetFileSize64 should be used.
		/// Return returnValue is less than 0 when it fails.
		/// </summary>
		public int GetFileSize32(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// An int holds sizes up to 2147483647 bytes. A file of 2^31 bytes (2147483648) or more
			// needs GetFileSize64, and a negative result signals failure.
			int retVal = CkSFtpU_GetFileSize32W(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return retVal;
		}

		/// <summary>
		/// Same as GetFileSize32, except it returns a 64-bit integer.
		/// Returns a negative value to indicate failure.
		/// </summary>
		public long GetFileSize64(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// The native return is a 64-bit value, so a 5 GB file reports 5368709120. A negative
			// value signals failure.
			long retVal = CkSFtpU_GetFileSize64W(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return retVal;
		}

		/// <summary>
		/// Same as GetFileSize32, except the file size is returned in string form. The file size string is always returned in decimal.
		/// </summary>
		public string GetFileSizeStr(string pathOrHandle, bool bFollowLinks, bool bIsHandle) {
			// Returns the size as decimal text, for callers that pass it on to the string-offset
			// methods such as ReadFileBytes64s.
			IntPtr retVal = CkSFtpU_getFileSizeStrW(m_pObj,pathOrHandle,bFollowLinks?1:0,bIsHandle?1:0);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Performs SFTP negotiation with the server. The SFTP subsystem must be initialized before any SFTP operation (such as opening a file for reading/writing, downloading a file, etc.)
		/// </summary>
		public bool InitializeSftp() {
			// Must succeed after Connect and authentication before any file operation on this
			// object.
			int retVal = CkSFtpU_InitializeSftpW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the InitializeSftp method with the arguments provided.
		/// </summary>
		public Task InitializeSftpAsync() {
			IntPtr retVal = CkSFtpU_InitializeSftpAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Tests to see if the last read on a file handle (via readFileBytes) failed. A read failure might occur if attempting to read beyond the end of the file. The number of bytes actually read is not indicated by this method. To determine the number of bytes actually returned by the last read, call the LastReadNumBytes method.
		/// </summary>
		public bool LastReadFailed(string handle) {
			// Reports only whether the last read on this handle failed. LastReadNumBytes gives the
			// count.
			int retVal = CkSFtpU_LastReadFailedW(m_pObj,handle);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns the number of bytes read by the last ReadFileBytes or ReadFileText call.
		/// </summary>
		public int LastReadNumBytes(string handle) {
			// Returns the count from the last ReadFileBytes or ReadFileText call on this handle.
			int retVal = CkSFtpU_LastReadNumBytesW(m_pObj,handle);
			return retVal;
		}

		/// <summary>
		/// Opens a directory on the SFTP server for the purpose of obtaining a directory listing. Returns an open directory handle or NULL on failure.
		/// </summary>
		public string OpenDir(string path) {
			// The returned handle is a string. It is the input for ReadDir and CloseHandle.
			IntPtr retVal = CkSFtpU_openDirW(m_pObj,path);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the OpenDir method with the arguments provided.
		/// </summary>
		public Task OpenDirAsync(string path) {
			IntPtr retVal = CkSFtpU_OpenDirAsyncW(m_pObj,path);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Opens a remote file. If successful, a file handle is returned. A failure is indicated by NULL return value. To determine the cause of a failure, check LastErrorText. Note: The access parameter must not be NULL.
		/// </summary>
		public string OpenFile(string remotePath, string access, string createDisposition) {
			// Returns a handle string that the read, write, download and upload-by-handle methods
			// take. The handle must later be passed to CloseHandle.
			IntPtr retVal = CkSFtpU_openFileW(m_pObj,remotePath,access,createDisposition);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the OpenFile method with the arguments provided.
		/// </summary>
		public Task OpenFileAsync(string remotePath, string access, string createDisposition) {
			IntPtr retVal = CkSFtpU_OpenFileAsyncW(m_pObj,remotePath,access,createDisposition);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Reads the next entry from a directory. Either an SFtpDir object is returned, or NULL to indicate an EOF (end of file) or a failure. To distinguish EOF from a failure, check the LastErrorText property.
		/// </summary>
		public SFtpDir ReadDir(string handle) {
			IntPtr retVal = CkSFtpU_ReadDirW(m_pObj,handle);
			// A null result covers both end of listing and failure. LastErrorText tells them
			// apart.
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new SFtpDir(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ReadDir method with the arguments provided.
		/// </summary>
		public Task ReadDirAsync(string handle) {
			IntPtr retVal = CkSFtpU_ReadDirAsyncW(m_pObj,handle);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Reads up to numBytes from an open remote file handle and returns the data read.
		/// The number of bytes read will be equal to numBytes unless there are fewer bytes remaining in the file.
		/// </summary>
		public byte[] ReadFileBytes(string handle, int numBytes) {
			// The result comes back through the output container rather than the return value. The
			// container is copied to a managed array and then released, and the int return of the
			// native call is discarded.
			IntPtr outBytes = newCkByteData();
			CkSFtpU_ReadFileBytesW(m_pObj,handle,numBytes,outBytes);
			byte[] returnBytes = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnBytes;
		}

		/// <summary>
		/// Creates an asynchronous task to call the ReadFileBytes method with the arguments provided.
		/// </summary>
		public Task ReadFileBytesAsync(string handle, int numBytes) {
			IntPtr retVal = CkSFtpU_ReadFileBytesAsyncW(m_pObj,handle,numBytes);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as ReadFileBytes, but allows the calling application to specify the read starting position as well. (Referred to as a "seek" in the SFTP protocol.)
		/// </summary>
		public byte[] ReadFileBytes32(string handle, int offset, int numBytes) {
			// Uses the same output-container pattern as ReadFileBytes. The offset is an int, so
			// starting positions stop at 2147483647.
			IntPtr outBytes = newCkByteData();
			CkSFtpU_ReadFileBytes32W(m_pObj,handle,offset,numBytes,outBytes);
			byte[] returnBytes = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnBytes;
		}

		/// <summary>
		/// Same as ReadFileBytes, but allows the calling application to specify the read starting position as well. (Referred to as a "seek" in the SFTP protocol.)
		/// </summary>
		public byte[] ReadFileBytes64(string handle, long offset, int numBytes) {
			// Uses the same output-container pattern. The long offset allows reads that start
			// beyond 2 GB.
			IntPtr outBytes = newCkByteData();
			CkSFtpU_ReadFileBytes64W(m_pObj,handle,offset,numBytes,outBytes);
			byte[] returnBytes = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnBytes;
		}

		/// <summary>
		/// Same as ReadFileBytes64 except the offset is expressed as a string containing a decimal integer.
		/// </summary>
		public byte[] ReadFileBytes64s(string handle, string offset, int numBytes) {
			// Uses the same output-container pattern. The offset is parsed from a decimal string
			// by the native side.
			IntPtr outBytes = newCkByteData();
			CkSFtpU_ReadFileBytes64sW(m_pObj,handle,offset,numBytes,outBytes);
			byte[] returnBytes = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnBytes;
		}

		/// <summary>
		/// Reads the number of bytes from an open file handle and returns the data in a string. Returns NULL if the call failed.
		/// 
		/// The numBytes indicates the number of bytes to read. If an attempt is made to read beyond the end of the file, an error (failure) is indicated. Although this error situation is reported to the calling application as a failure, it is not treated as an error internal to the SFTP component.
		/// The charset indicates the character encoding of the string to be returned. Any byte array received from the server is converted according to the specified charset to form the string returned to the calling application.
		/// Example values for charset are "ISO-8859-1", "windows-1252", "utf-8", "utf-16", etc. The charset names are IANA (www.iana.org) compliant. The complete list is here: http://www.iana.org/assignments/character-sets
		/// </summary>
		public string ReadFileText(string handle, int numBytes, string charset) {
			// The raw bytes are decoded with charset. Reading past the end of file reports failure
			// rather than a short string.
			IntPtr retVal = CkSFtpU_readFileTextW(m_pObj,handle,numBytes,charset);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ReadFileText method with the arguments provided.
		/// </summary>
		public Task ReadFileTextAsync(string handle, int numBytes, string charset) {
			IntPtr retVal = CkSFtpU_ReadFileTextAsyncW(m_pObj,handle,numBytes,charset);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as ReadFileText, but allows the calling application to specify the read starting position as well. (Referred to as a "seek" in the SFTP protocol.)
		/// </summary>
		public string ReadFileText32(string handle, int offset, int numBytes, string charset) {
			// The offset is an int, so reads start at most at 2147483647.
			IntPtr retVal = CkSFtpU_readFileText32W(m_pObj,handle,offset,numBytes,charset);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Same as ReadFileText, but offset is 64-bit.
		/// </summary>
		public string ReadFileText64(string handle, long offset, int numBytes, string charset) {
			IntPtr retVal = CkSFtpU_readFileText64W(m_pObj,handle,offset,numBytes,charset);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Same as ReadFileText64, but offset is a 64-bit integer that is expressed in string form.
		/// </summary>
		public string ReadFileText64s(string handle, string offset, int numBytes, string charset) {
			// The offset is a decimal string, for positions outside the int range.
			IntPtr retVal = CkSFtpU_readFileText64sW(m_pObj,handle,offset,numBytes,charset);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Requests a cannonical path name for a give path name. It may compose a path name to be relative to another path.
		/// </summary>
		public string RealPath(string originalPath, string composePath) {
			// composePath lets the result be resolved relative to another path.
			IntPtr retVal = CkSFtpU_realPathW(m_pObj,originalPath,composePath);
			return ckFromUni(retVal);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RealPath method with the arguments provided.
		/// </summary>
		public Task RealPathAsync(string originalPath, string composePath) {
			IntPtr retVal = CkSFtpU_RealPathAsyncW(m_pObj,originalPath,composePath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Removes a directory on the SFTP server. The path may be relative or fully qualified. The directory must be empty for the operation to succeed.
		/// </summary>
		public bool RemoveDir(string path) {
			int retVal = CkSFtpU_RemoveDirW(m_pObj,path);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RemoveDir method with the arguments provided.
		/// </summary>
		public Task RemoveDirAsync(string path) {
			IntPtr retVal = CkSFtpU_RemoveDirAsyncW(m_pObj,path);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Deletes a remote filename on the SFTP server.
		/// If the remote file does not exist, the method will fail.
		/// </summary>
		public bool RemoveFile(string filename) {
			// Fails if the remote file does not exist, so a missing file and a permission error
			// both return false.
			int retVal = CkSFtpU_RemoveFileW(m_pObj,filename);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RemoveFile method with the arguments provided.
		/// </summary>
		public Task RemoveFileAsync(string filename) {
			IntPtr retVal = CkSFtpU_RemoveFileAsyncW(m_pObj,filename);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Renames a file or directory on the SFTP server. The oldPath and newPath may be relative or fully qualified. If newPath specifies a file or directory name that already exists, it will not be overwritten. If newPath already exists, the method fails.
		/// </summary>
		public bool RenameFileOrDir(string oldPath, string newPath) {
			// Fails rather than overwrites when newPath already exists.
			int retVal = CkSFtpU_RenameFileOrDirW(m_pObj,oldPath,newPath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RenameFileOrDir method with the arguments provided.
		/// </summary>
		public Task RenameFileOrDirAsync(string oldPath, string newPath) {
			IntPtr retVal = CkSFtpU_RenameFileOrDirAsyncW(m_pObj,oldPath,newPath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// This method downloads a file, appending any remaining data to an existing local file. If the local file does not exist, the entire file is downloaded (as in DownloadFileByName). In this usage, remoteFilePath is the remote file to be downloaded, described with full path, and localFilePath is the path to an existing local file to which additional data will be appended.
		/// </summary>
		public bool ResumeDownloadFileByName(string remoteFilePath, string localFilePath) {
			// Appends from the current local length. A missing local file means a full download.
			int retVal = CkSFtpU_ResumeDownloadFileByNameW(m_pObj,remoteFilePath,localFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ResumeDownloadFileByName method with the arguments provided.
		/// </summary>
		public Task ResumeDownloadFileByNameAsync(string remoteFilePath, string localFilePath) {
			IntPtr retVal = CkSFtpU_ResumeDownloadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// A state-less operation to resume the uploading of a file. If a new file, the entire local file is uploaded. In all cases, this method determines the safe resume position by asking the server for the size of the remote file. If the local file is bigger than the remote file, then remaining bytes are appended. If the local file is the same size as the remote file, then this method returns true because the local and remote files are already the same size. If the local file is smaller than the remote file, then this method fails and indicates failure because this situation suggests that the local and remote files do not match. In any case, this method never overwrites any data in an existing file by either truncating or beginning to write at an offset that is not the end of the existing data.
		/// The remoteFilePath contains the full path of the destination remote file. The localFilePath contains the full path of the local file to be uploaded.
		/// This method opens, locks, closes, then unlocks the remote file.
		/// </summary>
		public bool ResumeUploadFileByName(string remoteFilePath, string localFilePath) {
			// Fails when the local file is smaller than the remote one. Equal sizes count as
			// success with nothing sent.
			int retVal = CkSFtpU_ResumeUploadFileByNameW(m_pObj,remoteFilePath,localFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the ResumeUploadFileByName method with the arguments provided.
		/// </summary>
		public Task ResumeUploadFileByNameAsync(string remoteFilePath, string localFilePath) {
			IntPtr retVal = CkSFtpU_ResumeUploadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Saves all diagnostic information about the last method that was called to an XML file.
		/// </summary>
		public bool SaveLastError(string path) {
			int retVal = CkSFtpU_SaveLastErrorW(m_pObj,path);
			return (retVal != 0);
		}

		/// <summary>
		/// Causes the client to send a ignore message.
		/// </summary>
		public bool SendIgnore() {
			int retVal = CkSFtpU_SendIgnoreW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SendIgnore method with the arguments provided.
		/// </summary>
		public Task SendIgnoreAsync() {
			IntPtr retVal = CkSFtpU_SendIgnoreAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// This method sets the create date/time for a remote file. createDateTime determines the create date/time to set. If the pathOrHandle is a remote filename, the isHandle is false. If the pathOrHandle is a file handle from OpenFile, then the isHandle flag is set to true.
		/// </summary>
		public bool SetCreateDt(string pathOrHandle, bool isHandle, CkDateTime createDateTime) {
			// A null CkDateTime becomes IntPtr.Zero. The date object is borrowed only for the
			// duration of the call.
			int retVal = CkSFtpU_SetCreateDtW(m_pObj,pathOrHandle,isHandle?1:0,createDateTime == null ? IntPtr.Zero : createDateTime.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetCreateDt method with the arguments provided.
		/// </summary>
		public Task SetCreateDtAsync(string pathOrHandle, bool isHandle, CkDateTime createDateTime) {
			// The date object must outlive the task, since only its pointer is captured.
			IntPtr retVal = CkSFtpU_SetCreateDtAsyncW(m_pObj,pathOrHandle,isHandle?1:0,createDateTime == null ? IntPtr.Zero : createDateTime.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as SetCreateDt, but the date/time is input as a string. (Valid formats are "YYYYMMDDHHMMSS" or "Thu, 16 Dec 2004 21:06:10".)
		/// </summary>
		public bool SetCreateTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr) {
			// The summary gives the accepted formats as "YYYYMMDDHHMMSS" or "Thu, 16 Dec 2004
			// 21:06:10".
			int retVal = CkSFtpU_SetCreateTimeStrW(m_pObj,pathOrHandle,bIsHandle?1:0,dateTimeStr);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetCreateTimeStr method with the arguments provided.
		/// </summary>
		public Task SetCreateTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr) {
			IntPtr retVal = CkSFtpU_SetCreateTimeStrAsyncW(m_pObj,pathOrHandle,bIsHandle?1:0,dateTimeStr);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// This method sets the access date/time for a remote file. accessDateTime determines the access date/time to set. If the pathOrHandle is a remote filename, the isHandle is false. If the pathOrHandle is a file handle from OpenFile, then the isHandle flag is set to true.
		/// </summary>
		public bool SetLastAccessDt(string pathOrHandle, bool isHandle, CkDateTime accessDateTime) {
			int retVal = CkSFtpU_SetLastAccessDtW(m_pObj,pathOrHandle,isHandle?1:0,accessDateTime == null ? IntPtr.Zero : accessDateTime.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetLastAccessDt method with the arguments provided.
		/// </summary>
		public Task SetLastAccessDtAsync(string pathOrHandle, bool isHandle, CkDateTime accessDateTime) {
			IntPtr retVal = CkSFtpU_SetLastAccessDtAsyncW(m_pObj,pathOrHandle,isHandle?1:0,accessDateTime == null ? IntPtr.Zero : accessDateTime.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as SetLastAccessDt, but the date/time is input as a string. (Valid formats are "YYYYMMDDHHMMSS" or "Thu, 16 Dec 2004 21:06:10".)
		/// </summary>
		public bool SetLastAccessTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr) {
			int retVal = CkSFtpU_SetLastAccessTimeStrW(m_pObj,pathOrHandle,bIsHandle?1:0,dateTimeStr);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetLastAccessTimeStr method with the arguments provided.
		/// </summary>
		public Task SetLastAccessTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr) {
			IntPtr retVal = CkSFtpU_SetLastAccessTimeStrAsyncW(m_pObj,pathOrHandle,bIsHandle?1:0,dateTimeStr);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// This method sets the last modified date/time for a remote file. modifiedDateTime determines the modified date/time to set. If the pathOrHandle is a remote filename, the isHandle is false. If the pathOrHandle is a file handle from OpenFile, then the isHandle flag is set to true.
		/// </summary>
		public bool SetLastModifiedDt(string pathOrHandle, bool isHandle, CkDateTime modifiedDateTime) {
			int retVal = CkSFtpU_SetLastModifiedDtW(m_pObj,pathOrHandle,isHandle?1:0,modifiedDateTime == null ? IntPtr.Zero : modifiedDateTime.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetLastModifiedDt method with the arguments provided.
		/// </summary>
		public Task SetLastModifiedDtAsync(string pathOrHandle, bool isHandle, CkDateTime modifiedDateTime) {
			IntPtr retVal = CkSFtpU_SetLastModifiedDtAsyncW(m_pObj,pathOrHandle,isHandle?1:0,modifiedDateTime == null ? IntPtr.Zero : modifiedDateTime.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as SetLastModifiedDt, but the date/time is input as a string. (Valid formats are "YYYYMMDDHHMMSS" or "Thu, 16 Dec 2004 21:06:10".)
		/// </summary>
		public bool SetLastModifiedTimeStr(string pathOrHandle, bool bIsHandle, string dateTimeStr) {
			int retVal = CkSFtpU_SetLastModifiedTimeStrW(m_pObj,pathOrHandle,bIsHandle?1:0,dateTimeStr);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetLastModifiedTimeStr method with the arguments provided.
		/// </summary>
		public Task SetLastModifiedTimeStrAsync(string pathOrHandle, bool bIsHandle, string dateTimeStr) {
			IntPtr retVal = CkSFtpU_SetLastModifiedTimeStrAsyncW(m_pObj,pathOrHandle,bIsHandle?1:0,dateTimeStr);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Sets the owner and group of a remote file. If pathOrHandle is a filename, then isHandle is false. If pathOrHandle is a handle from OpenFile, then isHandle is true. The owner string can be NULL (or empty string) to avoid changing the file owner. The group string can be NULL (or empty string) to avoid changing the group. Both the owner and group may be changed at the same time. Important: This method will only succeed if permitted by the server's operating system and file system.
		/// </summary>
		public bool SetOwnerAndGroup(string pathOrHandle, bool isHandle, string owner, string group) {
			// An empty or null owner or group leaves that attribute unchanged.
			int retVal = CkSFtpU_SetOwnerAndGroupW(m_pObj,pathOrHandle,isHandle?1:0,owner,group);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetOwnerAndGroup method with the arguments provided.
		/// </summary>
		public Task SetOwnerAndGroupAsync(string pathOrHandle, bool isHandle, string owner, string group) {
			IntPtr retVal = CkSFtpU_SetOwnerAndGroupAsyncW(m_pObj,pathOrHandle,isHandle?1:0,owner,group);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Sets the Unix permission attributes of a remote file. If pathOrHandle is a filename, then isHandle is false. If pathOrHandle is a handle from OpenFile, then isHandle is true. 
		/// The permissions are the low 12-bits of a 32-bit integer. To turn on a permission bit, add the number indicated to the total. The numbers below are in octal.
		/// First Three:
		/// User ID (4000 (octal))
		/// Group ID (2000 (octal) Set on directories so that all files created in that directory are readable by all groups)
		/// Reserved (1000 (octal))  -- not currently used.
		/// Owner
		/// Read  (400 (octal))  
		/// Write   (200 (octal))   
		/// Execute/Search  (100 (octal).)   
		/// Group
		/// Read   (40 (octal))
		/// Write  (20 (octal))
		/// Execute/Search   (10 (octal))
		/// Public
		/// Read (4 (octal))
		/// Write (2 (octal))
		/// Execute/Search (1 (octal))
		/// For example, octal 0755 (rwxr-xr-x = 111 101 101) allows:
		/// owner to read/write/execute
		/// group-members to read/execute
		/// others to read/execute.
		/// </summary>
		public bool SetPermissions(string pathOrHandle, bool isHandle, int permissions) {
			// Pass the mode as its numeric value. For example, 0755 octal is 493 decimal, and 0644
			// octal is 420 decimal (6*64 + 4*8 + 4).
			int retVal = CkSFtpU_SetPermissionsW(m_pObj,pathOrHandle,isHandle?1:0,permissions);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SetPermissions method with the arguments provided.
		/// </summary>
		public Task SetPermissionsAsync(string pathOrHandle, bool isHandle, int permissions) {
			IntPtr retVal = CkSFtpU_SetPermissionsAsyncW(m_pObj,pathOrHandle,isHandle?1:0,permissions);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Synchronizes the local and remote directory trees. Any syncing
		/// directives are taken from the SyncDirectives property.
		/// The localRoot directory is made to look like the remoteRoot.  (The remote directory is
		/// the dominant one.) If recurse is true, then all files in all sub-directories will also
		/// be synchronized. The mode determines which files are downloaded.
		/// Results are reported in the SyncedFiles property.
		/// </summary>
		public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool recurse) {
			// recurse travels as 1 or 0. The mode value is passed through unchanged for the native
			// side to interpret.
			int retVal = CkSFtpU_SyncTreeDownloadW(m_pObj,remoteRoot,localRoot,mode,recurse?1:0);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncTreeDownload method with the arguments provided.
		/// </summary>
		public Task SyncTreeDownloadAsync(string remoteRoot, string localRoot, int mode, bool recurse) {
			IntPtr retVal = CkSFtpU_SyncTreeDownloadAsyncW(m_pObj,remoteRoot,localRoot,mode,recurse?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Synchronizes the local and remote directory trees. Any syncing
		/// directives are taken from the SyncDirectives property.
		/// The remoteBaseDir directory is made to look like the localBaseDir.  (The local directory is
		/// the dominant one.) If bRecurse is true, then all files in all sub-directories will also
		/// be synchronized. The mode determines which files are uploaded.
		/// Results are reported in the SyncedFiles property.
		/// </summary>
		public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse) {
			// Passes the same values as SyncTreeDownload, but the local tree is the dominant side.
			int retVal = CkSFtpU_SyncTreeUploadW(m_pObj,localBaseDir,remoteBaseDir,mode,bRecurse?1:0);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the SyncTreeUpload method with the arguments provided.
		/// </summary>
		public Task SyncTreeUploadAsync(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse) {
			IntPtr retVal = CkSFtpU_SyncTreeUploadAsyncW(m_pObj,localBaseDir,remoteBaseDir,mode,bRecurse?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		public bool UnlockComponent(string unlockCode) {
			int retVal = CkSFtpU_UnlockComponentW(m_pObj,unlockCode);
			return (retVal != 0);
		}

		/// <summary>
		/// Uploads the binary data to a file on the SFTP server. The remoteFilePath should be the full path of a file on the SFTP server.
		/// </summary>
		public bool UploadBd(BinData binData, string remoteFilePath) {
			int retVal = CkSFtpU_UploadBdW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl(),remoteFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the UploadBd method with the arguments provided.
		/// </summary>
		public Task UploadBdAsync(BinData binData, string remoteFilePath) {
			IntPtr retVal = CkSFtpU_UploadBdAsyncW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl(),remoteFilePath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Uploads the contents of a local file to the SFTP server via an open file handle.
		/// </summary>
		public bool UploadFile(string handle, string fromFilename) {
			int retVal = CkSFtpU_UploadFileW(m_pObj,handle,fromFilename);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the UploadFile method with the arguments provided.
		/// </summary>
		public Task UploadFileAsync(string handle, string fromFilename) {
			IntPtr retVal = CkSFtpU_UploadFileAsyncW(m_pObj,handle,fromFilename);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// A state-less upload of an entire file. Provide the full path
		/// of both the file to be uploaded and the remote file to receive
		/// the uploaded file. Any existing remote file is overwritten.
		/// This method opens, locks, closes, and unlocks the remote file.
		/// </summary>
		public bool UploadFileByName(string remoteFilePath, string localFilePath) {
			// Overwrites any existing remote file, unlike ResumeUploadFileByName.
			int retVal = CkSFtpU_UploadFileByNameW(m_pObj,remoteFilePath,localFilePath);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the UploadFileByName method with the arguments provided.
		/// </summary>
		public Task UploadFileByNameAsync(string remoteFilePath, string localFilePath) {
			IntPtr retVal = CkSFtpU_UploadFileByNameAsyncW(m_pObj,remoteFilePath,localFilePath);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Uploads the contents of a StringBuilder object to a file on the SFTP server. 
		/// </summary>
		public bool UploadSb(StringBuilder sb, string remoteFilePath, string charset, bool includeBom) {
			// The StringBuilder is passed by native pointer. includeBom travels as 1 or 0.
			int retVal = CkSFtpU_UploadSbW(m_pObj,sb == null ? IntPtr.Zero : sb.getImpl(),remoteFilePath,charset,includeBom?1:0);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the UploadSb method with the arguments provided.
		/// </summary>
		public Task UploadSbAsync(StringBuilder sb, string remoteFilePath, string charset, bool includeBom) {
			// The StringBuilder must stay alive until the task has run, since only its pointer is
			// captured.
			IntPtr retVal = CkSFtpU_UploadSbAsyncW(m_pObj,sb == null ? IntPtr.Zero : sb.getImpl(),remoteFilePath,charset,includeBom?1:0);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// This method writes the specified bytes to a remote file via a currently open file handle specified by handle. 
		/// </summary>
		public bool WriteFileBytes(string handle, byte[] byteData) {
			// The byte array is copied into a native byte container for the call. ckFromBytes may
			// also return an unmanaged buffer, which must stay allocated until the native write
			// returns.
			IntPtr inArray = newCkByteData();
			IntPtr unmanagedBytes = ckFromBytes(byteData, inArray);
			int retVal = CkSFtpU_WriteFileBytesW(m_pObj,handle,inArray);
			// The unmanaged buffer is freed only after the native call has returned, because the
			// container may still refer to it during the write. A zero result means there is
			// nothing to free.
			if (unmanagedBytes != IntPtr.Zero) {
				Marshal.FreeHGlobal(unmanagedBytes);
			}
			// The container is disposed last, after the call and after the buffer release, so the
			// native side never sees a disposed container mid-call.
			disposeCkByteData(inArray);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the WriteFileBytes method with the arguments provided.
		/// </summary>
		public Task WriteFileBytesAsync(string handle, byte[] byteData) {
			// The same copy and release order as WriteFileBytes applies here. Both are freed as
			// soon as the task-creating call returns, before the task runs.
			IntPtr inArray = newCkByteData();
			IntPtr unmanagedBytes = ckFromBytes(byteData, inArray);
			IntPtr retVal = CkSFtpU_WriteFileBytesAsyncW(m_pObj,handle,inArray);
			if (unmanagedBytes != IntPtr.Zero) {
				Marshal.FreeHGlobal(unmanagedBytes);
			}
			disposeCkByteData(inArray);
			// A zero pointer means the native side created no task. Callers get null and must
			// check for it.
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as WriteFileBytes, but allows calling application to specify write starting position as well.
		/// </summary>
		public bool WriteFileBytes32(string handle, int offset, byte[] data) {
			// Uses the same container and buffer lifetime as WriteFileBytes. Only the int offset
			// differs, which limits the start position to 2147483647.
			IntPtr inArray = newCkByteData();
			IntPtr unmanagedBytes = ckFromBytes(data, inArray);
			int retVal = CkSFtpU_WriteFileBytes32W(m_pObj,handle,offset,inArray);
			if (unmanagedBytes != IntPtr.Zero) {
				Marshal.FreeHGlobal(unmanagedBytes);
			}
			disposeCkByteData(inArray);
			return (retVal != 0);
		}

		/// <summary>
		/// Same as WriteFileBytes32, except offset is 64-bit.
		/// </summary>
		public bool WriteFileBytes64(string handle, long offset64, byte[] data) {
			// Uses the same lifetime rules as WriteFileBytes. A long offset reaches positions past
			// 2 GB, such as 3221225472 for the 3 GB mark.
			IntPtr inArray = newCkByteData();
			IntPtr unmanagedBytes = ckFromBytes(data, inArray);
			int retVal = CkSFtpU_WriteFileBytes64W(m_pObj,handle,offset64,inArray);
			if (unmanagedBytes != IntPtr.Zero) {
				Marshal.FreeHGlobal(unmanagedBytes);
			}
			disposeCkByteData(inArray);
			return (retVal != 0);
		}

		/// <summary>
		/// Same as WriteFileBytes64, except offset is a string containing a 64-bit integer.
		/// </summary>
		public bool WriteFileBytes64s(string handle, string offset64, byte[] data) {
			// Uses the same lifetime rules as WriteFileBytes. The offset travels as a decimal
			// string, for example "5000000000" for a position past the int range.
			IntPtr inArray = newCkByteData();
			IntPtr unmanagedBytes = ckFromBytes(data, inArray);
			int retVal = CkSFtpU_WriteFileBytes64sW(m_pObj,handle,offset64,inArray);
			if (unmanagedBytes != IntPtr.Zero) {
				Marshal.FreeHGlobal(unmanagedBytes);
			}
			disposeCkByteData(inArray);
			return (retVal != 0);
		}

		/// <summary>
		/// The string in textData is converted to a byte array according to charset, then written to the currently open file
		/// specified by handle. Example values for charset are "ISO-8859-1", "windows-1252", "utf-8", "utf-16", etc.
		/// The charset names are IANA (www.iana.org) compliant. The complete list is here: http://www.iana.org/assignments/character-sets
		/// </summary>
		public bool WriteFileText(string handle, string charset, string textData) {
			// The text is passed as UTF-16 and re-encoded to charset natively before the write.
			int retVal = CkSFtpU_WriteFileTextW(m_pObj,handle,charset,textData);
			return (retVal != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the WriteFileText method with the arguments provided.
		/// </summary>
		public Task WriteFileTextAsync(string handle, string charset, string textData) {
			IntPtr retVal = CkSFtpU_WriteFileTextAsyncW(m_pObj,handle,charset,textData);
			if (retVal == IntPtr.Zero) {
				return null;
			} 
			return new Task(retVal);
		}

		/// <summary>
		/// Same as WriteFileText, but allows the calling application to specify the write starting position as well. (Referred to as a "seek" in the SFTP protocol.)
		/// </summary>
		public bool WriteFileText32(string handle, int offset32, string charset, string textData) {
			// The offset is an int, limiting the start position to 2147483647.
			int retVal = CkSFtpU_WriteFileText32W(m_pObj,handle,offset32,charset,textData);
			return (retVal != 0);
		}

		/// <summary>
		/// Same as WriteFileText32, except offset is 64-bit.
		/// </summary>
		public bool WriteFileText64(string handle, long offset64, string charset, string textData) {
			int retVal = CkSFtpU_WriteFileText64W(m_pObj,handle,offset64,charset,textData);
			return (retVal != 0);
		}

		/// <summary>
		/// Same as WriteFileText64, except offset is a 64-bit integer in string form.
		/// </summary>
		public bool WriteFileText64s(string handle, string offset64, string charset, string textData) {
			// The offset is decimal text, for positions beyond the int range.
			int retVal = CkSFtpU_WriteFileText64sW(m_pObj,handle,offset64,charset,textData);
			return (retVal != 0);
		}
	}
}
