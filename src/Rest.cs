using System;

namespace Chilkat {
	/// <summary>
	/// 
	/// The REST client is a general-purpose component for developing applications that communicate with RESTful web
	/// services and RESTful web applications. Example use cases include consuming REST APIs that communicate via JSON,
	/// XML, or other formats. Additionally, the Chilkat REST client can work with authentication APIs, such as
	/// performing OAuth2, AWS Signature v4, and other authentication algorithms. An application has full control over
	/// the HTTP request header details including cookies, customizable headers, etc.
	/// 
	/// The component also supports streaming of server-sent events:
	/// 
	/// Streaming Server-Sent Events (SSE)
	/// </summary>
	public class Rest : CkObject {
		/// <summary></summary>
		public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);
		/// <summary></summary>
		public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);
		/// <summary></summary>
		public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);
		/// <summary></summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary></summary>
		public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data);
		private System.IntPtr m_pObj;
		private bool m_needDisposal = false;
		private Chilkat.Rest.AbortCheck m_abortCheckCb;
		private Chilkat.Rest.PercentDone m_percentDoneCb;
		private Chilkat.Rest.ProgressInfo m_progressInfoCb;
		private Chilkat.Rest.TaskIdCompleted m_taskIdCompletedCb;
		private Chilkat.Rest.TextData m_textDataCb;
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_Create2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_Create2W(int bCallbackOwned);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_DisposeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getAllowHeaderFoldingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getAllowHeaderFoldingW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putAllowHeaderFoldingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putAllowHeaderFoldingW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getAllowHeaderQBW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getAllowHeaderQBW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putAllowHeaderQBW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putAllowHeaderQBW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_authorizationW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_authorizationW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putAuthorizationW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putAuthorizationW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getConnectFailReasonW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getConnectFailReasonW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_debugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_debugLogFilePathW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putDebugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putDebugLogFilePathW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getHeartbeatMsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putHeartbeatMsW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_hostW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_hostW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putHostW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putHostW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getIdleTimeoutMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getIdleTimeoutMsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putIdleTimeoutMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putIdleTimeoutMsW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_lastErrorHtmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_lastErrorHtmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_lastErrorTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_lastErrorTextW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_lastErrorXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_lastErrorXmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getLastMethodSuccessW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_lastRequestHeaderW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_lastRequestHeaderW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_lastRequestStartLineW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_lastRequestStartLineW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getNumResponseHeadersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getNumResponseHeadersW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_partSelectorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_partSelectorW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putPartSelectorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putPartSelectorW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getPercentDoneOnSendW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getPercentDoneOnSendW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putPercentDoneOnSendW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putPercentDoneOnSendW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_responseHeaderW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_responseHeaderW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getResponseStatusCodeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getResponseStatusCodeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_responseStatusTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_responseStatusTextW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getStreamNonChunkedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getStreamNonChunkedW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putStreamNonChunkedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putStreamNonChunkedW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_getVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_getVerboseLoggingW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_putVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_versionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_versionW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_AddHeaderW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_AddHeaderW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string value);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_AddMwsSignatureW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_AddMwsSignatureW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string domain, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string mwsSecretKey);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_AddPathParamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_AddPathParamW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string value);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_AddQueryParamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_AddQueryParamW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string value);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_AddQueryParamsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_AddQueryParamsW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string queryString);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_AddQueryParamSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_AddQueryParamSbW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name, System.IntPtr value);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ClearAllHeadersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ClearAllHeadersW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ClearAllPartsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ClearAllPartsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ClearAllPathParamsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ClearAllPathParamsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ClearAllQueryParamsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ClearAllQueryParamsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ClearAuthW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ClearAuthW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ClearResponseBodyStreamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_ClearResponseBodyStreamW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ConnectW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ConnectW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string hostname, int port, int tls, int autoReconnect);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ConnectAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ConnectAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string hostname, int port, int tls, int autoReconnect);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_DisconnectW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_DisconnectW(System.IntPtr pObj, int maxWaitMs);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_DisconnectAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_DisconnectAsyncW(System.IntPtr pObj, int maxWaitMs);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_FullRequestBdW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr binData, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestBdAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr binData, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_fullRequestBinaryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_fullRequestBinaryW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr bodyBytes);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestBinaryAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestBinaryAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr bodyBytes);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_fullRequestFormUrlEncodedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_fullRequestFormUrlEncodedW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestFormUrlEncodedAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestFormUrlEncodedAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_fullRequestMultipartW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_fullRequestMultipartW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestMultipartAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestMultipartAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_fullRequestNoBodyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_fullRequestNoBodyW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestNoBodyAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestNoBodyAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestNoBodyBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_FullRequestNoBodyBdW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr binData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestNoBodyBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestNoBodyBdAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr binData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestNoBodySbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_FullRequestNoBodySbW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr sb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestNoBodySbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestNoBodySbAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr sb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_FullRequestSbW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr requestBody, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestSbAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr requestBody, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_fullRequestStreamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_fullRequestStreamW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr stream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestStreamAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestStreamAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr stream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_fullRequestStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_fullRequestStringW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string bodyText);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_FullRequestStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_FullRequestStringAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string bodyText);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ReadRespBdW(System.IntPtr pObj, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ReadRespBdAsyncW(System.IntPtr pObj, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBodyBinaryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ReadRespBodyBinaryW(System.IntPtr pObj, System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBodyBinaryAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ReadRespBodyBinaryAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBodyStreamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ReadRespBodyStreamW(System.IntPtr pObj, System.IntPtr stream, int autoSetStreamCharset);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBodyStreamAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ReadRespBodyStreamAsyncW(System.IntPtr pObj, System.IntPtr stream, int autoSetStreamCharset);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_readRespBodyStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_readRespBodyStringW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespBodyStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ReadRespBodyStringAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadResponseHeaderW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ReadResponseHeaderW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadResponseHeaderAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ReadResponseHeaderAsyncW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_ReadRespSbW(System.IntPtr pObj, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_ReadRespSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_ReadRespSbAsyncW(System.IntPtr pObj, System.IntPtr responseBody);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_RedirectUrlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_RedirectUrlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_RemoveHeaderW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_RemoveHeaderW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_RemoveQueryParamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_RemoveQueryParamW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_responseHdrByNameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_responseHdrByNameW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string name);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_responseHdrNameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_responseHdrNameW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_responseHdrValueW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_responseHdrValueW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SaveLastErrorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SaveLastErrorW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string path);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqBdW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr body);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqBdAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr body);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqBinaryBodyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqBinaryBodyW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr body);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqBinaryBodyAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqBinaryBodyAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr body);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqFormUrlEncodedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqFormUrlEncodedW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqFormUrlEncodedAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqFormUrlEncodedAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqMultipartW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqMultipartW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqMultipartAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqMultipartAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqNoBodyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqNoBodyW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqNoBodyAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqNoBodyAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqSbW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr bodySb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqSbAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr bodySb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqStreamBodyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqStreamBodyW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr stream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqStreamBodyAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqStreamBodyAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, System.IntPtr stream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqStringBodyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SendReqStringBodyW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string bodyText);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SendReqStringBodyAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr CkRestU_SendReqStringBodyAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string httpVerb, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string uriPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string bodyText);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthAwsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAwsW(System.IntPtr pObj, System.IntPtr authProvider);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthAzureADW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAzureADW(System.IntPtr pObj, System.IntPtr authProvider);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthAzureSasW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAzureSasW(System.IntPtr pObj, System.IntPtr authProvider);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthAzureStorageW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAzureStorageW(System.IntPtr pObj, System.IntPtr authProvider);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthBasicW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthBasicW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string username, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string password);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthGoogleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthGoogleW(System.IntPtr pObj, System.IntPtr authProvider);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthOAuth1W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthOAuth1W(System.IntPtr pObj, System.IntPtr authProvider, int useQueryParams);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetAuthOAuth2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetAuthOAuth2W(System.IntPtr pObj, System.IntPtr authProvider);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetMultipartBodyBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyBdW(System.IntPtr pObj, System.IntPtr bodyData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetMultipartBodyBinaryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyBinaryW(System.IntPtr pObj, System.IntPtr bodyData);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetMultipartBodySbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodySbW(System.IntPtr pObj, System.IntPtr bodySb);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetMultipartBodyStreamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyStreamW(System.IntPtr pObj, System.IntPtr stream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetMultipartBodyStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyStringW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string bodyText);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_SetResponseBodyStreamW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_SetResponseBodyStreamW(System.IntPtr pObj, int expectedStatus, int autoSetStreamCharset, System.IntPtr responseStream);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_UseConnectionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkRestU_UseConnectionW(System.IntPtr pObj, System.IntPtr connection, int autoReconnect);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_setFnAbortCheckW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_setFnAbortCheckW(System.IntPtr pObj, Chilkat.Rest.AbortCheck delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_setFnPercentDoneW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_setFnPercentDoneW(System.IntPtr pObj, Chilkat.Rest.PercentDone delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_setFnProgressInfoW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_setFnProgressInfoW(System.IntPtr pObj, Chilkat.Rest.ProgressInfo delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_setFnTaskIdCompletedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_setFnTaskIdCompletedW(System.IntPtr pObj, Chilkat.Rest.TaskIdCompleted delegateFn);
		[System.Runtime.InteropServices.DllImport("cyviLin-9_5_0", EntryPoint = "CkRestU_setFnTextDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkRestU_setFnTextDataW(System.IntPtr pObj, Chilkat.Rest.TextData delegateFn);

		/// <summary>
		/// Creates an instance of the Rest object
		/// </summary>
		public Rest()
		{
		    // Passes 1 for bCallbackOwned. The returned handle belongs to this wrapper from here
		    // on.
		    m_pObj = CkRestU_Create2W(1);
		    // Set only after the handle is created, so disposeUnmanaged releases a handle that
		    // this constructor made.
		    m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native object.
		/// </summary>
		public Rest(System.IntPtr p)
		{
		    // Wraps a handle made elsewhere without copying it.
		    m_pObj = p;
		    // This wrapper takes ownership of p, so disposing it or finalizing it releases p.
		    // Nothing else may release the same handle.
		    m_needDisposal = true;
		}

		/// <summary>
		/// Used internally by the Chilkat .NET assembly.
		/// </summary>
		protected override void disposeUnmanaged()
		{
		    // Guards against releasing twice: an explicit dispose followed by the finalizer
		    // reaches this method again and finds the flag already false.
		    if (m_needDisposal) {
		        // Cleared before the native release, so a re-entrant or repeated call cannot reach
		        // CkRestU_DisposeW a second time.
		        m_needDisposal = false;
		        // The handle is copied out first so m_pObj reads as zero before the native object
		        // is gone. Later getImpl calls then see zero rather than a freed address.
		        System.IntPtr tmp = m_pObj;
		        m_pObj = System.IntPtr.Zero;
		        CkRestU_DisposeW(tmp);
		    }
		}

		~Rest()
		{
		    // Releases the native object when the wrapper is collected without an explicit
		    // dispose. The flag check in disposeUnmanaged makes this a no-op after an earlier
		    // dispose.
		    disposeUnmanaged();
		}

		/// <summary>
		/// Returns the wrapped C++ pointer
		/// </summary>
		public System.IntPtr getImpl()
		{
		    // This is the raw native handle. It is zero once disposeUnmanaged has run, and it must
		    // not outlive this wrapper.
		    return m_pObj;
		}

		/// <summary>
		/// Add a callback for the AbortCheck event. The provided callback object's method "AbortCheck" is called when
		/// the AbortCheck event fires. Use 0 or null as the argument to remove the callback.
		/// </summary>
		public void setAbortCheckCb(Chilkat.Rest.AbortCheck callbackObj)
		{
		    // The delegate is marshalled to a native function pointer. Passing null removes the
		    // callback.
		    m_abortCheckCb = callbackObj;
		    CkRestU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Add a callback for the PercentDone event. The provided callback object's method "PercentDone" is called when
		/// the PercentDone event fires. Use 0 or null as the argument to remove the callback.
		/// </summary>
		public void setPercentDoneCb(Chilkat.Rest.PercentDone callbackObj)
		{
		    // Passing null removes the callback. The abort flag the callback sets is marshalled as
		    // a Win32 BOOL.
		    m_percentDoneCb = callbackObj;
		    CkRestU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Add a callback for the ProgressInfo event. The provided callback object's method "ProgressInfo" is called when
		/// the ProgressInfo event fires. Use 0 or null as the argument to remove the callback.
		/// </summary>
		public void setProgressInfoCb(Chilkat.Rest.ProgressInfo callbackObj)
		{
		    // Both strings are marshalled as UTF-16. Passing null removes the callback.
		    m_progressInfoCb = callbackObj;
		    CkRestU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Add a callback for the TaskIdCompleted event. The provided callback object's method "TaskIdCompleted" is called
		/// when the TaskIdCompleted event fires. Use 0 or null as the argument to remove the callback.
		/// </summary>
		public void setTaskIdCompletedCb(Chilkat.Rest.TaskIdCompleted callbackObj)
		{
		    // Passing null removes the callback.
		    m_taskIdCompletedCb = callbackObj;
		    CkRestU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Add a callback for the TextData event. The provided callback object's method "TextData" is called when the
		/// TextData event fires. Use 0 or null as the argument to remove the callback.
		/// </summary>
		public void setTextDataCb(Chilkat.Rest.TextData callbackObj)
		{
		    // The text arrives as a UTF-16 string. Passing null removes the callback.
		    m_textDataCb = callbackObj;
		    CkRestU_setFnTextDataW(m_pObj, callbackObj);
		}

		/// <summary>
		/// When true, multi-line response headers are accepted (header folding). Set to false to fail when a response
		/// contains a multi-line header. (Continuation lines that start with a tab or space char will still be accepted as
		/// part of a multiline header.)
		/// </summary>
		public bool AllowHeaderFolding {
		    get {
		        // The native side returns an int. Any nonzero value counts as true, not only 1.
		        int retval = CkRestU_getAllowHeaderFoldingW(m_pObj);
		return retval != 0;
		    }
		    set {
		        // Written as exactly 1 or 0.
		        CkRestU_putAllowHeaderFoldingW(m_pObj, value ? 1 : 0);
		    }
		}

		/// <summary>
		/// Controls whether Q or B encoded header values are allowed.
		/// </summary>
		public bool AllowHeaderQB {
		    get {
		        // Any nonzero native value reads as true.
		        int retval = CkRestU_getAllowHeaderQBW(m_pObj);
		return retval != 0;
		    }
		    set {
		        // Written as exactly 1 or 0.
		        CkRestU_putAllowHeaderQBW(m_pObj, value ? 1 : 0);
		    }
		}

		/// <summary>
		/// May be set to "Basic", "Bearer", "Basic_QB", or "Bearer_QB". When set to "Basic" or "Bearer", a basic or
		/// bearer Authorization header is automatically sent with all HTTP requests. When set to "Basic_QB" or "Bearer_QB",
		/// a basic or bearer Authorization token will go in the URL's query params.
		/// </summary>
		public string Authorization {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_authorizationW(m_pObj));
		    }
		    set {
		        // Setting null is marshalled as a null pointer.
		        CkRestU_putAuthorizationW(m_pObj, value);
		    }
		}

		/// <summary>
		/// On connect failure, this property holds the reason for the failure.
		/// </summary>
		public int ConnectFailReason {
		    get {
		        // Passed through unchanged as the native int code.
		        return CkRestU_getConnectFailReasonW(m_pObj);
		    }
		}

		/// <summary>
		/// The HTTP log contains the HTTP requests and response headers sent by a Chilkat REST client. To diagnose
		/// problems, it can be useful to take a look at the actual HTTP requests and responses. The HTTP log tracks all HTTP
		/// requests and responses, as well as CONNECT responses for the most recent connection. It has no concept of
		/// separate HTTP sessions. The HTTP log also contains SSL debugging information, which shows the client/server
		/// handshake process.
		/// 
		/// Use the DebugLogFilePath property to tell Chilkat where to append the debug information. If the DebugLogFilePath
		/// is not set, the debugging is disabled and no information is individually appended to the log. Debug log files can
		/// get rather large and should only be used for debugging. It is recommended that you turn debugging off by clearing
		/// the DebugLogFilePath property.
		/// 
		/// Warning: Debug log files contain cookies and other sensitive data. They should never be sent to anyone other than
		/// the Chilkat developer upon request.
		/// 
		/// Note: If there is a problem, such as not being able to write to the log file, then a method that returns a bool
		/// would return False. The LastErrorText property would indicate the exact problem.
		/// 
		/// Warning: Be sure to clear this property when not actively debugging.
		/// 
		/// </summary>
		public string DebugLogFilePath {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_debugLogFilePathW(m_pObj));
		    }
		    set {
		        // Clearing this property (an empty value) turns debug logging off, as described
		        // above.
		        CkRestU_putDebugLogFilePathW(m_pObj, value);
		    }
		}

		/// <summary>
		/// How often to send an SPDY PING frame (in milliseconds). If HeartbeatMs is 0, then PINGs are not sent. This
		/// setting is only relevant for SPDY connections.
		/// </summary>
		public int HeartbeatMs {
		    get {
		        // Zero means PINGs are not sent.
		        return CkRestU_getHeartbeatMsW(m_pObj);
		    }
		    set {
		        // Passed through without range checks. Zero disables PINGs.
		        CkRestU_putHeartbeatMsW(m_pObj, value);
		    }
		}

		/// <summary>
		/// The hostname or IP address of the HTTP server.
		/// </summary>
		public string Host {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_hostW(m_pObj));
		    }
		    set {
		        // Passed through to the native object without validation.
		        CkRestU_putHostW(m_pObj, value);
		    }
		}

		/// <summary>
		/// Maximum number of milliseconds to keep a connection open when no communication is taking place. Creating a new
		/// connection can be time-consuming, so keeping a connection open for 10 seconds (or more) is useful when performing
		/// many REST requests.
		/// </summary>
		public int IdleTimeoutMs {
		    get {
		        // The value is in milliseconds, so 10 seconds is 10000.
		        return CkRestU_getIdleTimeoutMsW(m_pObj);
		    }
		    set {
		        // Passed through without range checks.
		        CkRestU_putIdleTimeoutMsW(m_pObj, value);
		    }
		}

		/// <summary>
		/// This property can be examined for troubleshooting when there is a connection failure or response failure. It
		/// holds the last HTML that was received in the case where the response was intended to be REST HTTP response, but
		/// was not.
		/// </summary>
		public string LastErrorHtml {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_lastErrorHtmlW(m_pObj));
		    }
		}

		/// <summary>
		/// This property can be examined for troubleshooting purposes when a method call fails. It holds diagnostic
		/// information about the failure such as what was sent and what was received.
		/// </summary>
		public string LastErrorText {
		    get {
		        // Read it right after the failing call. A later call replaces it.
		        return ckFromUni(CkRestU_lastErrorTextW(m_pObj));
		    }
		}

		/// <summary>
		/// This property can be examined for troubleshooting purposes when a method call fails. It holds diagnostic
		/// information about the failure in an XML format.
		/// </summary>
		public string LastErrorXml {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_lastErrorXmlW(m_pObj));
		    }
		}

		/// <summary>
		/// True if the last method called was successful, otherwise false.
		/// </summary>
		public bool LastMethodSuccess {
		    get {
		        // Any nonzero native value reads as true.
		        int retval = CkRestU_getLastMethodSuccessW(m_pObj);
		return retval != 0;
		    }
		    set {
		        // Written as exactly 1 or 0.
		        CkRestU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
		    }
		}

		/// <summary>
		/// The last HTTP request header that was sent.
		/// </summary>
		public string LastRequestHeader {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_lastRequestHeaderW(m_pObj));
		    }
		}

		/// <summary>
		/// The first HTTP header line that was sent. The HTTP header is composed of the first line followed by one or more
		/// header fields.
		/// </summary>
		public string LastRequestStartLine {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_lastRequestStartLineW(m_pObj));
		    }
		}

		/// <summary>
		/// After the ReadResponseHeader method has been called, this property can be examined. It holds the number of
		/// received HTTP response headers.
		/// </summary>
		public int NumResponseHeaders {
		    get {
		        // Only meaningful after ReadResponseHeader. It bounds the index used by
		        // ResponseHdrName and ResponseHdrValue: valid indexes run from 0 to this count
		        // minus 1.
		        return CkRestU_getNumResponseHeadersW(m_pObj);
		    }
		}

		/// <summary>
		/// This property is useful when a content-type of MIME is returned. (MIME is typically only returned by eBay REST
		/// APIs, but it's possible when connecting to other REST applications as well.) This property determines which part
		/// bodies are processed. By setting PartSelector to "html", you can get the HTML parts. By setting PartSelector to
		/// "text", you can get the plain/text parts.
		/// </summary>
		public string PartSelector {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_partSelectorW(m_pObj));
		    }
		    set {
		        // Passed through unchanged, for example "html" or "text".
		        CkRestU_putPartSelectorW(m_pObj, value);
		    }
		}

		/// <summary>
		/// Controls whether the PercentDone event callback is to be called from within calls such as FullRequestStreamAsync,
		/// SendReqStreamBodyAsync, etc. The default value is true.
		/// </summary>
		public bool PercentDoneOnSend {
		    get {
		        // Any nonzero native value reads as true.
		        int retval = CkRestU_getPercentDoneOnSendW(m_pObj);
		return retval != 0;
		    }
		    set {
		        // Written as exactly 1 or 0.
		        CkRestU_putPercentDoneOnSendW(m_pObj, value ? 1 : 0);
		    }
		}

		/// <summary>
		/// After the ReadResponseHeader method has been called, this property can be examined. It holds the full HTTP
		/// response header (which is exactly what was used to populate the ResponseHdrValue and ResponseHdrName methods).
		/// </summary>
		public string ResponseHeader {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_responseHeaderW(m_pObj));
		    }
		}

		/// <summary>
		/// After the ReadResponseHeader method has been called, this property can be examined. It holds the HTTP response
		/// status code (200, 302, 404, etc.)
		/// </summary>
		public int ResponseStatusCode {
		    get {
		        // Passed through unchanged, for example 200 or 404.
		        return CkRestU_getResponseStatusCodeW(m_pObj);
		    }
		}

		/// <summary>
		/// After the ReadResponseHeader method has been called, this property can be examined. It holds the HTTP response
		/// status text.
		/// </summary>
		public string ResponseStatusText {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_responseStatusTextW(m_pObj));
		    }
		}

		/// <summary>
		/// Controls whether an HTTP request body is chunked or non-chunked.
		/// </summary>
		public bool StreamNonChunked {
		    get {
		        // Any nonzero native value reads as true.
		        int retval = CkRestU_getStreamNonChunkedW(m_pObj);
		return retval != 0;
		    }
		    set {
		        // Written as exactly 1 or 0.
		        CkRestU_putStreamNonChunkedW(m_pObj, value ? 1 : 0);
		    }
		}

		/// <summary>
		/// For debugging purposes, setting this property equal to True causes a behind-the-scenes details of an HTTP
		/// connection/communication to be included in the log and/or LastErrorText property. This is especially useful for
		/// HTTPS-related issues. For example, you can diagnose and correct SSL and certificate problems. There is no
		/// reason to disable verbose logging except in cases where a log might become excessively large due to excessive use
		/// of HTTP.
		/// </summary>
		public bool VerboseLogging {
		    get {
		        // Any nonzero native value reads as true.
		        int retval = CkRestU_getVerboseLoggingW(m_pObj);
		return retval != 0;
		    }
		    set {
		        // Written as exactly 1 or 0.
		        CkRestU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
		    }
		}

		/// <summary>
		/// Version of the component/library, such as "10.2.0"
		/// </summary>
		public string Version {
		    get {
		        // Converts the native UTF-16 result into a managed string.
		        return ckFromUni(CkRestU_versionW(m_pObj));
		    }
		}

		/// <summary>
		/// Adds a arbitrary header. Do NOT attempt to add the following required headers: Host, Authorization, Content-Length.
		/// (The Host is automatically set according to the domain or ip address as determined in the call to Connect,
		/// FullRequestBinaryAsync, FullRequestMultipart, etc. The Authorization header is automatically added according to
		/// the SetAuthOAuth1, SetAuthOAuth2, SetAuthGoogle, or SetAuthAws calls. The Content-Length is automatically set
		/// according to the content length of the request body.)
		/// </summary>
		public bool AddHeader(string name, string value)
		{
		    // The native int result becomes a bool. Nonzero means the header was added.
		    int retval = CkRestU_AddHeaderW(m_pObj, name, value);
		return retval != 0;
		}

		/// <summary>
		/// Computes an HMAC-SHA256 signature of a REST request to an Amazon Marketplace Web Service (MWS) API.
		/// </summary>
		public bool AddMwsSignature(string httpVerb, string uriPath, string domain, string mwsSecretKey)
		{
		    // The secret key crosses into native memory as a UTF-16 string.
		    int retval = CkRestU_AddMwsSignatureW(m_pObj, httpVerb, uriPath, domain, mwsSecretKey);
		return retval != 0;
		}

		/// <summary>
		/// Adds a path parameter that may be referenced in a URL. The provided value should be URL-encoded prior to calling this method.
		/// </summary>
		public bool AddPathParam(string name, string value)
		{
		    // The value is passed as given. Any URL-encoding must already be done by the caller.
		    int retval = CkRestU_AddPathParamW(m_pObj, name, value);
		return retval != 0;
		}

		/// <summary>
		/// Adds a query parameter.
		/// </summary>
		public bool AddQueryParam(string name, string value)
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_AddQueryParamW(m_pObj, name, value);
		return retval != 0;
		}

		/// <summary>
		/// Parses a URL query string containing query params and adds them using AddQueryParam individually.
		/// </summary>
		public bool AddQueryParams(string queryString)
		{
		    // The whole query string goes over as one UTF-16 string. Splitting it into parameters
		    // happens on the native side.
		    int retval = CkRestU_AddQueryParamsW(m_pObj, queryString);
		return retval != 0;
		}

		/// <summary>
		/// Adds a query parameter where the value is contained in the StringBuilder value.
		/// </summary>
		public bool AddQueryParamSb(string name, StringBuilder value)
		{
		    // A null StringBuilder is passed as a zero handle rather than throwing here.
		    int retval = CkRestU_AddQueryParamSbW(m_pObj, name, value == null ? System.IntPtr.Zero : value.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Clears all arbitrary request headers.
		/// </summary>
		public bool ClearAllHeaders()
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_ClearAllHeadersW(m_pObj);
		return retval != 0;
		}

		/// <summary>
		/// Clears all multipart request parts.
		/// </summary>
		public bool ClearAllParts()
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_ClearAllPartsW(m_pObj);
		return retval != 0;
		}

		/// <summary>
		/// Clears all path params that have been added with AddPathParam.
		/// </summary>
		public bool ClearAllPathParams()
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_ClearAllPathParamsW(m_pObj);
		return retval != 0;
		}

		/// <summary>
		/// Clears all query params that have been added with AddQueryParam.
		/// </summary>
		public bool ClearAllQueryParams()
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_ClearAllQueryParamsW(m_pObj);
		return retval != 0;
		}

		/// <summary>
		/// Clears the Authorization header and Authorization query params. Future REST requests will be performed
		/// without authentication.
		/// </summary>
		public bool ClearAuth()
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_ClearAuthW(m_pObj);
		return retval != 0;
		}

		/// <summary>
		/// Clears the response body stream that was previously set via an earlier call to the SetResponseBodyStream method.
		/// </summary>
		public void ClearResponseBodyStream()
		{
		    // This native call returns nothing, so there is no status to report.
		    CkRestU_ClearResponseBodyStreamW(m_pObj);
		}

		/// <summary>
		/// This method connects directly and explicitly to the HTTP server. Normally, you will not need to explicitly
		/// connect because a Chilkat REST object automatically connects to the server when sending an HTTP request if it's
		/// not already connected. (Examples of methods that will automatically connect to the HTTP server if already not
		/// connected are FullRequestBinary, SendReqMultipart, etc.) If an explicit call to Connect is made, the autoReconnect
		/// argument controls whether future automatic reconnects to the HTTP server will be done as needed behind the
		/// scenes.
		/// </summary>
		/// <param name="hostname">This can either be a hostname or an IP address in dot-decimal form.</param>
		/// <param name="port">Normally either 80 or 443.</param>
		/// <param name="tls">Set this to true to use use SSL/TLS.</param>
		/// <param name="autoReconnect">If true, allows the REST object to automatically reconnect to the HTTP
		/// server as needed, even if an explicit call to Connect was made.</param>
		public bool Connect(string hostname, int port, bool tls, bool autoReconnect)
		{
		    // Both bools are sent as 1 or 0. The port is passed unchecked, normally 80 or 443.
		    int retval = CkRestU_ConnectW(m_pObj, hostname, port, tls ? 1 : 0, autoReconnect ? 1 : 0);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.Connect method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ConnectAsync(string hostname, int port, bool tls, bool autoReconnect)
		{
		    // Same arguments as Connect, with the bools sent as 1 or 0.
		    System.IntPtr tmp = CkRestU_ConnectAsyncW(m_pObj, hostname, port, tls ? 1 : 0, autoReconnect ? 1 : 0);
		    // A zero handle means no task was created, so the caller gets null instead of a Task.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    // The Task takes the native task handle.
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Disconnects from the HTTP server.
		/// </summary>
		/// <param name="maxWaitMs">The amount of time in milliseconds to wait to gracefully disconnect from the
		/// server if a connection is open.</param>
		public bool Disconnect(int maxWaitMs)
		{
		    // maxWaitMs is passed as given, in milliseconds.
		    int retval = CkRestU_DisconnectW(m_pObj, maxWaitMs);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.Disconnect method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task DisconnectAsync(int maxWaitMs)
		{
		    // Same argument as Disconnect.
		    System.IntPtr tmp = CkRestU_DisconnectAsyncW(m_pObj, maxWaitMs);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request whose body is the binary content of binData and receives the response body into
		/// responseBody.
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		/// <param name="binData">The request body.</param>
		/// <param name="responseBody">Returns the response body.</param>
		public bool FullRequestBd(string httpVerb, string uriPath, Chilkat.BinData binData, Chilkat.StringBuilder responseBody)
		{
		    // Null BinData or StringBuilder arguments become zero handles. Either one may be null
		    // here, with no managed check.
		    int retval = CkRestU_FullRequestBdW(m_pObj, httpVerb, uriPath, binData == null ? System.IntPtr.Zero : binData.getImpl(), responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestBd method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestBdAsync(string httpVerb, string uriPath, Chilkat.BinData binData, Chilkat.StringBuilder responseBody)
		{
		    // Null arguments become zero handles, as in FullRequestBd.
		    System.IntPtr tmp = CkRestU_FullRequestBdAsyncW(m_pObj, httpVerb, uriPath, binData == null ? System.IntPtr.Zero : binData.getImpl(), responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends a REST request where the Content-Type is controlled by the caller. bodyBytes can contain the bytes for
		/// any Content-Type (except multipart which has its own Chilkat methods such as SendReqMultipart). After sending the
		/// request, read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// 
		/// Note: The actual HTTP response body is accessible via the ReadRespBodyString, ReadRespBodyBinary, and
		/// ReadRespBodyStream methods. The FullRequestBinary method returns a useful summary that includes the HTTP
		/// request start line, the response status code, all of the headers (both request and response), and the response
		/// body. This is typically used for debugging purposes.
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		/// <param name="bodyBytes">The request body.</param>
		public string FullRequestBinary(string httpVerb, string uriPath, byte[] bodyBytes)
		{
		    // A native byte container to carry bodyBytes across the call.
		    System.IntPtr abytes1 = newCkByteData();
		    // Fills the container from the managed array. A nonzero result is an unmanaged buffer
		    // that this method must free.
		    System.IntPtr bytePtr2 = ckFromBytes(bodyBytes, abytes1);

		    // The native call runs while both the container and the buffer are still alive.
		    System.IntPtr retval = CkRestU_fullRequestBinaryW(m_pObj, httpVerb, uriPath, abytes1);
		    // Freed after the call returns, whatever the result was. A zero pointer means nothing
		    // was allocated.
		    if (bytePtr2 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(bytePtr2);
		    // The container is released after the buffer, once the call has finished.
		    disposeCkByteData(abytes1);
		    // The summary string is converted last, after all temporary memory is released.
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestBinary method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestBinaryAsync(string httpVerb, string uriPath, byte[] bodyBytes)
		{
		    // Same marshalling steps as FullRequestBinary.
		    System.IntPtr abytes1 = newCkByteData();
		    System.IntPtr bytePtr2 = ckFromBytes(bodyBytes, abytes1);

		    // The task is created while the byte container and buffer are still alive.
		    System.IntPtr tmp = CkRestU_FullRequestBinaryAsyncW(m_pObj, httpVerb, uriPath, abytes1);
		    // The buffer is freed right after the task is created, before the caller runs it.
		    if (bytePtr2 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(bytePtr2);
		    // The container is released on every path, including when no task was created.
		    disposeCkByteData(abytes1);
		    // Checked only after cleanup, so a failed create still frees both allocations.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request with a content-type of application/x-www-form-urlencoded(this is the most common way for
		/// an HTML form to submit info). If a response is received successfully, the response body can be fetched by calling
		/// the ReadRespBodyString, ReadRespBodyBinary, or ReadRespBodyStream methods.
		/// In the case of POST requests, the name/value pairs are put into the body of the HTTP request. In the case of GET
		/// requests, the name/value pairs are added to the URL as query params.
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		public string FullRequestFormUrlEncoded(string httpVerb, string uriPath)
		{
		    // The form fields come from query params already added to this object.
		    System.IntPtr retval = CkRestU_fullRequestFormUrlEncodedW(m_pObj, httpVerb, uriPath);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestFormUrlEncoded method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestFormUrlEncodedAsync(string httpVerb, string uriPath)
		{
		    // The form fields come from query params already added to this object.
		    System.IntPtr tmp = CkRestU_FullRequestFormUrlEncodedAsyncW(m_pObj, httpVerb, uriPath);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends a REST request containing the previously prepared HTTP multipart form data. After sending the request,
		/// read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		/// <remarks><p>Note: The actual HTTP response body is accessible via the ReadRespBodyString, ReadRespBodyBinary, and
		/// ReadRespBodyStream methods. The FullRequestMultipart method returns a useful summary that includes the HTTP
		/// request start line, the response status code, all of the headers (both request and response), and the response
		/// body. This is typically used for debugging purposes.</p> </remarks>
		public string FullRequestMultipart(string httpVerb, string uriPath)
		{
		    // Sends the parts already prepared on this object and returns the debugging summary
		    // string.
		    System.IntPtr retval = CkRestU_fullRequestMultipartW(m_pObj, httpVerb, uriPath);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestMultipart method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestMultipartAsync(string httpVerb, string uriPath)
		{
		    // The request uses the parts as they are on the native object when the task runs.
		    System.IntPtr tmp = CkRestU_FullRequestMultipartAsyncW(m_pObj, httpVerb, uriPath);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request with NO request body except for that which is represented by URL query params or path
		/// params. The response body can be examined via the ReadRespBodyString, ReadRespBodyBinary, or ReadRespBodyStream
		/// methods. Use this method when there is no outgoing request body to send and the URL is built up with query params.
		/// 
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		public string FullRequestNoBody(string httpVerb, string uriPath)
		{
		    // Any body goes only into path or query params. No body argument exists.
		    System.IntPtr retval = CkRestU_fullRequestNoBodyW(m_pObj, httpVerb, uriPath);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestNoBody method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestNoBodyAsync(string httpVerb, string uriPath)
		{
		    // Same arguments as FullRequestNoBody.
		    System.IntPtr tmp = CkRestU_FullRequestNoBodyAsyncW(m_pObj, httpVerb, uriPath);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Similar to FullRequestNoBody except the HTTP response body is placed into the binData argument.
		/// </summary>
		public bool FullRequestNoBodyBd(string httpVerb, string uriPath, Chilkat.BinData binData)
		{
		    // The response body goes into binData. A null binData becomes a zero handle.
		    int retval = CkRestU_FullRequestNoBodyBdW(m_pObj, httpVerb, uriPath, binData == null ? System.IntPtr.Zero : binData.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestNoBodyBd method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestNoBodyBdAsync(string httpVerb, string uriPath, Chilkat.BinData binData)
		{
		    // A null binData becomes a zero handle.
		    System.IntPtr tmp = CkRestU_FullRequestNoBodyBdAsyncW(m_pObj, httpVerb, uriPath, binData == null ? System.IntPtr.Zero : binData.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Similar to FullRequestNoBody except the HTTP response body is placed into the StringBuilder sb.
		/// </summary>
		public bool FullRequestNoBodySb(string httpVerb, string uriPath, Chilkat.StringBuilder sb)
		{
		    // The response body goes into sb. A null sb becomes a zero handle.
		    int retval = CkRestU_FullRequestNoBodySbW(m_pObj, httpVerb, uriPath, sb == null ? System.IntPtr.Zero : sb.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestNoBodySb method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestNoBodySbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder sb)
		{
		    // A null sb becomes a zero handle.
		    System.IntPtr tmp = CkRestU_FullRequestNoBodySbAsyncW(m_pObj, httpVerb, uriPath, sb == null ? System.IntPtr.Zero : sb.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Similar to FullRequestString except the request body and response body are contained within StringBuilder objects.
		/// </summary>
		public bool FullRequestSb(string httpVerb, string uriPath, Chilkat.StringBuilder requestBody, Chilkat.StringBuilder responseBody)
		{
		    // requestBody supplies the body and responseBody receives the reply. Either may become
		    // a zero handle when null.
		    int retval = CkRestU_FullRequestSbW(m_pObj, httpVerb, uriPath, requestBody == null ? System.IntPtr.Zero : requestBody.getImpl(), responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestSb method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestSbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder requestBody, Chilkat.StringBuilder responseBody)
		{
		    // Null arguments become zero handles.
		    System.IntPtr tmp = CkRestU_FullRequestSbAsyncW(m_pObj, httpVerb, uriPath, requestBody == null ? System.IntPtr.Zero : requestBody.getImpl(), responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request where the content-type is specified by the caller and the content is in the stream
		/// (ideally an in-memory stream).
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		/// <param name="stream">the request body stream </param>
		public string FullRequestStream(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
		    // A null stream becomes a zero handle. The returned summary is converted from UTF-16.
		    System.IntPtr retval = CkRestU_fullRequestStreamW(m_pObj, httpVerb, uriPath, stream == null ? System.IntPtr.Zero : stream.getImpl());
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestStream method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestStreamAsync(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
		    // A null stream becomes a zero handle.
		    System.IntPtr tmp = CkRestU_FullRequestStreamAsyncW(m_pObj, httpVerb, uriPath, stream == null ? System.IntPtr.Zero : stream.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request and receives the complete response. This is a "one-liner" that sends an HTTP request with
		/// no multipart body. The response body can be accessed via the ReadRespBodyString, ReadRespBodyBinary, or
		/// ReadRespBodyStream methods.
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		/// <param name="bodyText">The request body text.</param>
		public string FullRequestString(string httpVerb, string uriPath, string bodyText)
		{
		    // bodyText is marshalled as UTF-16. The native side does any charset conversion for
		    // the wire.
		    System.IntPtr retval = CkRestU_fullRequestStringW(m_pObj, httpVerb, uriPath, bodyText);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.FullRequestString method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task FullRequestStringAsync(string httpVerb, string uriPath, string bodyText)
		{
		    // Same arguments as FullRequestString.
		    System.IntPtr tmp = CkRestU_FullRequestStringAsyncW(m_pObj, httpVerb, uriPath, bodyText);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Reads the REST response body into responseBody.
		/// </summary>
		/// <param name="responseBody">Returns the response body.</param>
		public bool ReadRespBd(Chilkat.BinData responseBody)
		{
		    // Reads into responseBody. A null responseBody becomes a zero handle.
		    int retval = CkRestU_ReadRespBdW(m_pObj, responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.ReadRespBd method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ReadRespBdAsync(Chilkat.BinData responseBody)
		{
		    // A null responseBody becomes a zero handle.
		    System.IntPtr tmp = CkRestU_ReadRespBdAsyncW(m_pObj, responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Reads the REST response body and returns it as a byte array.
		/// </summary>
		public byte[] ReadRespBodyBinary()
		{
		    // A native container that receives the response bytes.
		    System.IntPtr abytes0 = newCkByteData();
		    // The native int status is discarded. Callers see only the bytes copied out below.
		    CkRestU_ReadRespBodyBinaryW(m_pObj, abytes0);
		    // Copies the bytes into a managed array before the container is released.
		    byte[] bytes = ckToBytes(abytes0);
		    // Released after the copy. Reversing these two lines would read freed memory.
		    disposeCkByteData(abytes0);
		    return bytes;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.ReadRespBodyBinary method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ReadRespBodyBinaryAsync()
		{
		    // The bytes become available through the Task once it completes.
		    System.IntPtr tmp = CkRestU_ReadRespBodyBinaryAsyncW(m_pObj);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Reads a REST response that has a Content-Type of image, audio, or other binary type, and writes it
		/// directly to stream in its binary format.
		/// </summary>
		/// <param name="autoSetStreamCharset">If true, then Chilkat tries to automatically set the character encoding in the
		/// stream based on the received Content-Type header.</param>
		public bool ReadRespBodyStream(Chilkat.Stream stream, bool autoSetStreamCharset)
		{
		    // autoSetStreamCharset is sent as 1 or 0. A null stream becomes a zero handle.
		    int retval = CkRestU_ReadRespBodyStreamW(m_pObj, stream == null ? System.IntPtr.Zero : stream.getImpl(), autoSetStreamCharset ? 1 : 0);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.ReadRespBodyStream method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ReadRespBodyStreamAsync(Chilkat.Stream stream, bool autoSetStreamCharset)
		{
		    // Same arguments as ReadRespBodyStream.
		    System.IntPtr tmp = CkRestU_ReadRespBodyStreamAsyncW(m_pObj, stream == null ? System.IntPtr.Zero : stream.getImpl(), autoSetStreamCharset ? 1 : 0);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Reads the response body and places the text into a string.
		/// </summary>
		public string ReadRespBodyString()
		{
		    // Converts the native UTF-16 result into a managed string.
		    System.IntPtr retval = CkRestU_readRespBodyStringW(m_pObj);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.ReadRespBodyString method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ReadRespBodyStringAsync()
		{
		    // Takes no arguments. The body comes from the response on this object.
		    System.IntPtr tmp = CkRestU_ReadRespBodyStringAsyncW(m_pObj);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Reads the HTTP response header from the currently open connection.
		/// </summary>
		public int ReadResponseHeader()
		{
		    // The int from the native call is returned as is, not converted to a bool like the
		    // other methods.
		    int retval = CkRestU_ReadResponseHeaderW(m_pObj);
		    return retval;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.ReadResponseHeader method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ReadResponseHeaderAsync()
		{
		    // Takes no arguments. It reads from the connection held by this object.
		    System.IntPtr tmp = CkRestU_ReadResponseHeaderAsyncW(m_pObj);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Reads the REST response body into responseBody. The response character encoding is determined by the Content-Type
		/// response header. This is a best attempt to determine the charset. Typically the Content-Type will have the
		/// charset specified, but if not specified, a guess is made as to the proper charset to use.
		/// </summary>
		/// <param name="responseBody">Holds the response body.</param>
		public bool ReadRespSb(Chilkat.StringBuilder responseBody)
		{
		    // A null responseBody becomes a zero handle.
		    int retval = CkRestU_ReadRespSbW(m_pObj, responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.ReadRespSb method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task ReadRespSbAsync(Chilkat.StringBuilder responseBody)
		{
		    // A null responseBody becomes a zero handle.
		    System.IntPtr tmp = CkRestU_ReadRespSbAsyncW(m_pObj, responseBody == null ? System.IntPtr.Zero : responseBody.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// After the ReadResponseHeader method has been called, this method can be called to get the redirect URL, which is
		/// only applicable in certain situations. The bytes contained in the "Location" response header are returned as a
		/// Url object. Typically the Location response header contains an absolute URL, but in the rare cases where it is
		/// relative, it can be accessed in the RelativeUrl property of the Url object. This method will return null when
		/// the response status code is not 201, 301, or 302.
		/// </summary>
		public Chilkat.Url RedirectUrl()
		{
		    // Native result: a Url handle, or zero when there is no redirect.
		    System.IntPtr retval = CkRestU_RedirectUrlW(m_pObj);
		    // A zero handle means there is no redirect URL, so null is returned instead of
		    // wrapping a null pointer.
		    if (retval == System.IntPtr.Zero) {
		        return null;
		    }
		    // The new Url wrapper takes the returned handle.
		    Chilkat.Url obj = new Chilkat.Url(retval);
		    return obj;
		}

		/// <summary>
		/// Removes one or more headers identified by name.
		/// </summary>
		public bool RemoveHeader(string name)
		{
		    // Every header with this name is removed in one call.
		    int retval = CkRestU_RemoveHeaderW(m_pObj, name);
		return retval != 0;
		}

		/// <summary>
		/// Removes a query param identified by name.
		/// </summary>
		public bool RemoveQueryParam(string name)
		{
		    // Nonzero from the native call means success.
		    int retval = CkRestU_RemoveQueryParamW(m_pObj, name);
		return retval != 0;
		}

		/// <summary>
		/// Returns the value for the first occurrence of a particular header identified by name. Returns an empty string if
		/// there is no header with the specified name.
		/// </summary>
		public string ResponseHdrByName(string name)
		{
		    // Only the first match is returned. An absent header gives an empty string, not null.
		    System.IntPtr retval = CkRestU_responseHdrByNameW(m_pObj, name);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Returns the Nth HTTP response header name.
		/// </summary>
		public string ResponseHdrName(int index)
		{
		    // The index should be between 0 and NumResponseHeaders minus 1. It is passed
		    // unchecked.
		    System.IntPtr retval = CkRestU_responseHdrNameW(m_pObj, index);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Returns the header value of the Nth response header.
		/// </summary>
		public string ResponseHdrValue(int index)
		{
		    // Uses the same index range as ResponseHdrName. Name and value at one index belong to
		    // the same header.
		    System.IntPtr retval = CkRestU_responseHdrValueW(m_pObj, index);
		    return ckFromUni(retval);
		}

		/// <summary>
		/// Saves the XML contained in the LastErrorXml property to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
		    // The path is passed as given. Nonzero means the file was written.
		    int retval = CkRestU_SaveLastErrorW(m_pObj, path);
		return retval != 0;
		}

		/// <summary>
		/// Sends an HTTP request (synchronously) where the body of the HTTP request is the binary contents of BinData
		/// object body. This method does not handle adding multipart data to an HTTP request. (See SendReqMultipart instead.)
		/// After sending the HTTP request, read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// </summary>
		public bool SendReqBd(string httpVerb, string uriPath, Chilkat.BinData body)
		{
		    // A null body becomes a zero handle.
		    int retval = CkRestU_SendReqBdW(m_pObj, httpVerb, uriPath, body == null ? System.IntPtr.Zero : body.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqBd method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqBdAsync(string httpVerb, string uriPath, Chilkat.BinData body)
		{
		    // A null body becomes a zero handle.
		    System.IntPtr tmp = CkRestU_SendReqBdAsyncW(m_pObj, httpVerb, uriPath, body == null ? System.IntPtr.Zero : body.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request (synchronously) where the body of the HTTP request is the binary contents of body. This
		/// method does not handle adding multipart data to an HTTP request. (See SendReqMultipart instead.) After sending
		/// the HTTP request, read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// </summary>
		public bool SendReqBinaryBody(string httpVerb, string uriPath, byte[] body)
		{
		    // A native byte container to carry the body across the call.
		    System.IntPtr abytes1 = newCkByteData();
		    // A nonzero result is an unmanaged buffer that must be freed after the call.
		    System.IntPtr bytePtr2 = ckFromBytes(body, abytes1);

		    // The call runs while both allocations are still alive.
		    int retval = CkRestU_SendReqBinaryBodyW(m_pObj, httpVerb, uriPath, abytes1);
		    // Freed whatever the result was. A zero pointer means nothing was allocated.
		    if (bytePtr2 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(bytePtr2);
		    // The container is released after the buffer.
		    disposeCkByteData(abytes1);
		    // The result is converted only after cleanup, so failure paths release memory too.
		    return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqBinaryBody method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqBinaryBodyAsync(string httpVerb, string uriPath, byte[] body)
		{
		    // Same marshalling steps as SendReqBinaryBody.
		    System.IntPtr abytes1 = newCkByteData();
		    System.IntPtr bytePtr2 = ckFromBytes(body, abytes1);

		    // The task is created while the byte data is still alive.
		    System.IntPtr tmp = CkRestU_SendReqBinaryBodyAsyncW(m_pObj, httpVerb, uriPath, abytes1);
		    // The buffer is freed right after the task is created.
		    if (bytePtr2 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(bytePtr2);
		    // The container is released even when task creation failed.
		    disposeCkByteData(abytes1);
		    // Checked after cleanup, so no allocation is left behind when returning null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request with a content-type of application/x-www-form-urlencoded. Form data can be added
		/// to the request with AddQueryParam and AddQueryParamSb.
		/// </summary>
		public bool SendReqFormUrlEncoded(string httpVerb, string uriPath)
		{
		    // The form fields come from query params added earlier.
		    int retval = CkRestU_SendReqFormUrlEncodedW(m_pObj, httpVerb, uriPath);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqFormUrlEncoded method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqFormUrlEncodedAsync(string httpVerb, string uriPath)
		{
		    // The form fields come from query params added earlier.
		    System.IntPtr tmp = CkRestU_SendReqFormUrlEncodedAsyncW(m_pObj, httpVerb, uriPath);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends a REST request containing the previously prepared HTTP multipart form data. After sending the request,
		/// read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// </summary>
		/// <param name="httpVerb">The HTTP verb, such as GET, POST, PUT, DELETE, etc.</param>
		/// <param name="uriPath">The URI path such as "/subdir/subdir/subdir/some_results.json".</param>
		public bool SendReqMultipart(string httpVerb, string uriPath)
		{
		    // Sends the parts prepared earlier on this object.
		    int retval = CkRestU_SendReqMultipartW(m_pObj, httpVerb, uriPath);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqMultipart method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqMultipartAsync(string httpVerb, string uriPath)
		{
		    // Sends the parts prepared earlier on this object.
		    System.IntPtr tmp = CkRestU_SendReqMultipartAsyncW(m_pObj, httpVerb, uriPath);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request with NO request body except for that which is represented by URL query params or path
		/// params. Use this method when there is no outgoing request body to send and the URL is built up with query params.
		/// </summary>
		public bool SendReqNoBody(string httpVerb, string uriPath)
		{
		    // Sends no body. Only path and query params shape the request.
		    int retval = CkRestU_SendReqNoBodyW(m_pObj, httpVerb, uriPath);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqNoBody method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqNoBodyAsync(string httpVerb, string uriPath)
		{
		    // Sends no body. Only path and query params shape the request.
		    System.IntPtr tmp = CkRestU_SendReqNoBodyAsyncW(m_pObj, httpVerb, uriPath);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request (synchronously) using the text in StringBuilder object bodySb as the body.
		/// </summary>
		public bool SendReqSb(string httpVerb, string uriPath, Chilkat.StringBuilder bodySb)
		{
		    // A null bodySb becomes a zero handle.
		    int retval = CkRestU_SendReqSbW(m_pObj, httpVerb, uriPath, bodySb == null ? System.IntPtr.Zero : bodySb.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqSb method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqSbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder bodySb)
		{
		    // A null bodySb becomes a zero handle.
		    System.IntPtr tmp = CkRestU_SendReqSbAsyncW(m_pObj, httpVerb, uriPath, bodySb == null ? System.IntPtr.Zero : bodySb.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request (synchronously) where the body of the HTTP request is contained in a stream. This method
		/// does not handle adding multipart data to an HTTP request. (See SendReqMultipart instead.) After sending the HTTP
		/// request, read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// </summary>
		public bool SendReqStreamBody(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
		    // A null stream becomes a zero handle.
		    int retval = CkRestU_SendReqStreamBodyW(m_pObj, httpVerb, uriPath, stream == null ? System.IntPtr.Zero : stream.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqStreamBody method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqStreamBodyAsync(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
		    // A null stream becomes a zero handle.
		    System.IntPtr tmp = CkRestU_SendReqStreamBodyAsyncW(m_pObj, httpVerb, uriPath, stream == null ? System.IntPtr.Zero : stream.getImpl());
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sends an HTTP request (synchronously) with the string value in bodyText as the body. After sending the HTTP
		/// request, read the response with ReadRespBodyBinary, ReadRespBodyStream, etc.
		/// </summary>
		public bool SendReqStringBody(string httpVerb, string uriPath, string bodyText)
		{
		    // bodyText is marshalled as UTF-16.
		    int retval = CkRestU_SendReqStringBodyW(m_pObj, httpVerb, uriPath, bodyText);
		return retval != 0;
		}

		/// <summary>
		/// Creates an asynchronous task to call the Rest.SendReqStringBody method with the arguments provided.
		/// </summary>
		/// <returns>A Task instance.</returns>
		public Task SendReqStringBodyAsync(string httpVerb, string uriPath, string bodyText)
		{
		    // Same arguments as SendReqStringBody.
		    System.IntPtr tmp = CkRestU_SendReqStringBodyAsyncW(m_pObj, httpVerb, uriPath, bodyText);
		    // A zero handle means no task was created, so the caller gets null.
		    if (tmp == System.IntPtr.Zero) {
		        return null;
		    }
		    Task obj = new Task(tmp);
		    return obj;
		}

		/// <summary>
		/// Sets the AWS Signature v4 authentication method for use for all HTTP requests made by the REST object.
		/// </summary>
		/// <remarks><p>Note: Various configuration settings are retrieved from the AuthAws properties at the time of the
		/// call to SetAuthAws.</p> </remarks>
		public bool SetAuthAws(Chilkat.AuthAws authProvider)
		{
		    // Settings are read at this call. Later changes to authProvider do not apply until
		    // this is called again.
		    int retval = CkRestU_SetAuthAwsW(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Sets the Azure AD authentication method for use for all HTTP requests made by the REST object.
		/// </summary>
		/// <remarks><p>Note: Various configuration settings are retrieved from the AuthAzureAD properties at the time of the
		/// call to SetAuthAzureAD.</p> </remarks>
		public bool SetAuthAzureAD(Chilkat.AuthAzureAD authProvider)
		{
		    // Settings are read at this call. Later changes need another call.
		    int retval = CkRestU_SetAuthAzureADW(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Sets the Azure Shared Access Signature (SAS) authentication method for use for all HTTP requests made by the REST
		/// object.
		/// </summary>
		public bool SetAuthAzureSas(Chilkat.AuthAzureSAS authProvider)
		{
		    // A null provider becomes a zero handle.
		    int retval = CkRestU_SetAuthAzureSasW(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Adds storage-related query params and headers based on the configuration of the AuthAzureStorage.
		/// </summary>
		public bool SetAuthAzureStorage(Chilkat.AuthAzureStorage authProvider)
		{
		    // A null provider becomes a zero handle.
		    int retval = CkRestU_SetAuthAzureStorageW(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Sets the authentication to HTTP Basic for all HTTP requests made by the REST object.
		/// </summary>
		public bool SetAuthBasic(string username, string password)
		{
		    // Both strings are marshalled as UTF-16.
		    int retval = CkRestU_SetAuthBasicW(m_pObj, username, password);
		return retval != 0;
		}

		/// <summary>
		/// Sets the authentication method to the Google authentication method for use for all HTTP requests made by the REST
		/// object.
		/// </summary>
		/// <remarks><p>Note: Various configuration settings are retrieved from the AuthGoogle properties at the time of the
		/// call to SetAuthGoogle.</p> </remarks>
		public bool SetAuthGoogle(Chilkat.AuthGoogle authProvider)
		{
		    // Settings are read at this call. Later changes need another call.
		    int retval = CkRestU_SetAuthGoogleW(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Sets the authentication method to OAuth1 for all HTTP requests made by the REST object.
		/// </summary>
		/// <remarks><p> Note: Various configuration settings are retrieved from the OAuth1 properties at the time of the
		/// call to SetAuthOAuth1.</p> </remarks>
		public bool SetAuthOAuth1(Chilkat.OAuth1 authProvider, bool useQueryParams)
		{
		    // useQueryParams is sent as 1 or 0. Provider settings are read at this call.
		    int retval = CkRestU_SetAuthOAuth1W(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl(), useQueryParams ? 1 : 0);
		return retval != 0;
		}

		/// <summary>
		/// Sets the authentication method to OAuth2 for all HTTP requests made by the REST object.
		/// </summary>
		/// <remarks><p>Note: Various configuration settings are retrieved from the OAuth2 properties at the time of the
		/// call to SetAuthOAuth2.</p> </remarks>
		public bool SetAuthOAuth2(Chilkat.OAuth2 authProvider)
		{
		    // Settings are read at this call. Later changes need another call.
		    int retval = CkRestU_SetAuthOAuth2W(m_pObj, authProvider == null ? System.IntPtr.Zero : authProvider.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Set the request body for sending multipart/* requests.
		/// </summary>
		public bool SetMultipartBodyBd(Chilkat.BinData bodyData)
		{
		    // A null bodyData becomes a zero handle.
		    int retval = CkRestU_SetMultipartBodyBdW(m_pObj, bodyData == null ? System.IntPtr.Zero : bodyData.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Set the request body for sending multipart/* requests.
		/// </summary>
		public bool SetMultipartBodyBinary(byte[] bodyData)
		{
		    // A native byte container to carry the body across the call.
		    System.IntPtr abytes0 = newCkByteData();
		    // A nonzero result is an unmanaged buffer that this method frees.
		    System.IntPtr bytePtr1 = ckFromBytes(bodyData, abytes0);

		    // The call runs while both allocations are still alive.
		    int retval = CkRestU_SetMultipartBodyBinaryW(m_pObj, abytes0);
		    // Freed whatever the result was.
		    if (bytePtr1 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(bytePtr1);
		    // The container is released after the buffer.
		    disposeCkByteData(abytes0);
		    return retval != 0;
		}

		/// <summary>
		/// Set the request body for sending multipart/* requests.
		/// </summary>
		public bool SetMultipartBodySb(Chilkat.StringBuilder bodySb)
		{
		    // A null bodySb becomes a zero handle.
		    int retval = CkRestU_SetMultipartBodySbW(m_pObj, bodySb == null ? System.IntPtr.Zero : bodySb.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Set the request body for sending multipart/* requests.
		/// </summary>
		public bool SetMultipartBodyStream(Chilkat.Stream stream)
		{
		    // A null stream becomes a zero handle.
		    int retval = CkRestU_SetMultipartBodyStreamW(m_pObj, stream == null ? System.IntPtr.Zero : stream.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// Set the request body for sending multipart/* requests.
		/// </summary>
		public bool SetMultipartBodyString(string bodyText)
		{
		    // bodyText is marshalled as UTF-16.
		    int retval = CkRestU_SetMultipartBodyStringW(m_pObj, bodyText);
		return retval != 0;
		}

		/// <summary>
		/// Specifies the response body of pending REST request to be streamed into an existing stream.
		/// </summary>
		public bool SetResponseBodyStream(int expectedStatus, bool autoSetStreamCharset, Chilkat.Stream responseStream)
		{
		    // expectedStatus is passed unchecked, and the bool is sent as 1 or 0. A null stream
		    // becomes a zero handle.
		    int retval = CkRestU_SetResponseBodyStreamW(m_pObj, expectedStatus, autoSetStreamCharset ? 1 : 0, responseStream == null ? System.IntPtr.Zero : responseStream.getImpl());
		return retval != 0;
		}

		/// <summary>
		/// This method is useful for situations where an HTTP connection was created by some other means, such as the
		/// Socket class, and you wish for this REST object to use this pre-existing connection rather than
		/// creating a new one.
		/// </summary>
		public bool UseConnection(Chilkat.Socket connection, bool autoReconnect)
		{
		    // The socket handle is passed to the native side, and autoReconnect is sent as 1 or 0.
		    int retval = CkRestU_UseConnectionW(m_pObj, connection == null ? System.IntPtr.Zero : connection.getImpl(), autoReconnect ? 1 : 0);
		return retval != 0;
		}
	}
}
