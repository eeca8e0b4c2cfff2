namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	public class Upload : CkObject {

		private IntPtr m_pObj;
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		public Upload()
		{
			// 1 is passed as bCallbackOwned, and this instance is marked as the owner that must
			// free the native object.
			m_pObj = CkUploadW_Create(1);
			m_needDisposal = true;
		}
        /// <summary>
        /// Wrapping an existing handle takes ownership of it: disposal will free it, so the same
        /// handle must not be freed by another owner too.
        /// </summary>
        public Upload(IntPtr i)
        {
            m_pObj = i;
            m_needDisposal = true;
        }
		override protected void disposeUnmanaged()
		{
			// The flag is cleared and the handle zeroed before the native free, so a second call,
			// such as the finalizer running after an explicit dispose, does nothing and never
			// frees the same handle twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr ptr = m_pObj;
				m_pObj = IntPtr.Zero;
				CkUploadW_Dispose(ptr);
			}
		}

		
		/// <summary>
		/// The finalizer goes through the same guarded path, so explicit disposal followed by
		/// finalization frees the native object only once.
		/// </summary>
		~Upload()
		{
			disposeUnmanaged();
		}
		/// <summary>
		/// Returns the raw handle without giving up ownership; it becomes zero once
		/// disposeUnmanaged has run.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
		

	//  Abort the current upload (the operation in progress -- called from a background thread or event callback).
	public bool AbortCurrent {
	    get {
		      	// Native booleans come back as int, and any nonzero value reads as true.
		      	int v = CkUploadW_get_AbortCurrent(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	    set {
	    		// Booleans are passed to native code as exactly 1 or 0.
	    		CkUploadW_put_AbortCurrent(m_pObj,value ? 1 : 0);
	    }
	}


	//  The maximum number of bytes per second to consume while uploading. A value
	//  of 0 indicates the bandwidth is unlimited.
	public int BandwidthThrottleUp {
	    get {
		      	// 0 means unlimited. For example, 65536 caps the upload at 64 KiB per second.
		      	return CkUploadW_get_BandwidthThrottleUp(m_pObj);
	    }
	    set {
	    		CkUploadW_put_BandwidthThrottleUp(m_pObj,value);
	    }
	}


	//  The size of the workarea buffer used internally for reading and writing the uploaded file and socket data.
	public int ChunkSize {
	    get {
		      	return CkUploadW_get_ChunkSize(m_pObj);
	    }
	    set {
	    		CkUploadW_put_ChunkSize(m_pObj,value);
	    }
	}


	//  Indicates the local IP address to be used when making the TCP connection.
	//  For most applications, this property can be left unset.  It can be used
	//  to force the component to use a particular outbound IP address when
	//  multiple IP addresses are available.
	public string ClientIpAddress {
	    get {
		      	// String getters convert a native UTF-16 pointer into a managed string on each
		      	// read.
		      	return ckFromUni(CkUploadW_clientIpAddress(m_pObj));
	    }
	    set {
			CkUploadW_putref_ClientIpAddress(m_pObj,value);
	    }
	}


	//  (Used for debugging purposes)  If set to a path, such as "qa_output/log.txt", a log is written
	//  to the indicated file.  The path is relative to the current working directory.
	public string DebugLogFilePath {
	    get {
		      	return ckFromUni(CkUploadW_debugLogFilePath(m_pObj));
	    }
	    set {
			CkUploadW_putref_DebugLogFilePath(m_pObj,value);
	    }
	}


	//  Controls whether or not an "Expect: 100-continue" header is automatically
	//  added to the HTTP header being prepared. The default setting is
	//  false, which means that an "Expect: 100-continue" header is not
	//  automatically added to the HTTP header being created. By setting this
	//  property to 1, an "Expect: 100-continue" header will be
	//  automatically added to the HTTP header being generated. This header, and
	//  the associated protocol, can be useful in causing the HTTP server to
	//  validate the HTTP request header before receiving and processing the
	//  actual body.  Be aware that not all servers support this HTTP 1.1
	//  feature.
	public bool Expect100Continue {
	    get {
		      	int v = CkUploadW_get_Expect100Continue(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	    set {
	    		CkUploadW_put_Expect100Continue(m_pObj,value ? 1 : 0);
	    }
	}


	//  The time interval, in milliseconds, between firing of the FnPercentDone heartbeat (aka event handler).
	//  If set to 0, no heartbeat is fired.
	public int HeartbeatMs {
	    // 0 disables the heartbeat. For example, 500 fires FnPercentDone about twice a second
	    // while an upload runs.
	    get {
		      	return CkUploadW_get_HeartbeatMs(m_pObj);
	    }
	    set {
	    		CkUploadW_put_HeartbeatMs(m_pObj,value);
	    }
	}


	//  The hostname of the target server.
	public string Hostname {
	    get {
		      	return ckFromUni(CkUploadW_hostname(m_pObj));
	    }
	    set {
			CkUploadW_putref_Hostname(m_pObj,value);
	    }
	}


	//  The number of milliseconds to wait when no data has been received before aborting.
	public int IdleTimeoutMs {
	    get {
		      	return CkUploadW_get_IdleTimeoutMs(m_pObj);
	    }
	    set {
	    		CkUploadW_put_IdleTimeoutMs(m_pObj,value);
	    }
	}


	//  The last error message
	public string LastErrorHtml {
	    get {
		      	return ckFromUni(CkUploadW_lastErrorHtml(m_pObj));
	    }
	}


	//  The last error message
	public string LastErrorText {
	    get {
		      	return ckFromUni(CkUploadW_lastErrorText(m_pObj));
	    }
	}


	//  The last error message
	public string LastErrorXml {
	    get {
		      	return ckFromUni(CkUploadW_lastErrorXml(m_pObj));
	    }
	}


	//  Indicates the success or failure of the last property setter
	//  or synchronous method call.  To determine if an asynchronous
	//  task was successful, check the Task.Success property.
	public bool LastMethodSuccess {
	    get {
		      	int v = CkUploadW_get_LastMethodSuccess(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	    set {
	    		CkUploadW_put_LastMethodSuccess(m_pObj,value ? 1 : 0);
	    }
	}


	//  The login/username for any required authentication (Proxy server authentication or target server authentication
	public string Login {
	    get {
		      	return ckFromUni(CkUploadW_login(m_pObj));
	    }
	    set {
			CkUploadW_putref_Login(m_pObj,value);
	    }
	}


	//  The number of bytes currently sent during the upload operation. This property is updated after either the FnPercentDone callback function or the FnProgressInfo callback function is called.
	public uint NumBytesSent {
	    get {
		      	// The count is an unsigned 32-bit value, so it cannot exceed 4,294,967,295.
		      	return CkUploadW_get_NumBytesSent(m_pObj);
	    }
	}


	//  The password for any required authentication (Proxy server authentication or target server authentication
	public string Password {
	    get {
		      	return ckFromUni(CkUploadW_password(m_pObj));
	    }
	    set {
			CkUploadW_putref_Password(m_pObj,value);
	    }
	}


	//  The path on the target server.  (Formerly called the "RequestUri"
	public string Path {
	    get {
		      	return ckFromUni(CkUploadW_path(m_pObj));
	    }
	    set {
			CkUploadW_putref_Path(m_pObj,value);
	    }
	}


	//  Controls the scale of the value passed to the FnPercentDone callback function. For example, if PercentDoneScale is set to 10, then the FnPercentDone callback function is called 0 to 10 instead of 0 to 100.
	public int PercentDoneScale {
	    // For example, with a scale of 10 an upload halfway through reports 5 instead of 50.
	    get {
		      	return CkUploadW_get_PercentDoneScale(m_pObj);
	    }
	    set {
	    		CkUploadW_put_PercentDoneScale(m_pObj,value);
	    }
	}


	//  The percentage of uploaded data. This property is updated after either the FnPercentDone callback function or the FnProgressInfo callback function is called.
	public uint PercentUploaded {
	    get {
		      	// Unlike the value passed to FnPercentDone, this is read from the native object.
		      	// It is refreshed only after a progress callback has fired.
		      	return CkUploadW_get_PercentUploaded(m_pObj);
	    }
	}


	//  The port number of target server.  The default value is 80.
	public int Port {
	    get {
		      	return CkUploadW_get_Port(m_pObj);
	    }
	    set {
	    		CkUploadW_put_Port(m_pObj,value);
	    }
	}


	//  If set to true, then IPv6 is used instead of IPv4 for the TCP connection when the Hostname is a domain name that has both IPv4 and IPv6 addresses. The default setting of this property is false.
	public bool PreferIpv6 {
	    get {
		      	int v = CkUploadW_get_PreferIpv6(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	    set {
	    		CkUploadW_put_PreferIpv6(m_pObj,value ? 1 : 0);
	    }
	}


	//  The domain of the HTTP proxy server.
	public string ProxyDomain {
	    get {
		      	return ckFromUni(CkUploadW_proxyDomain(m_pObj));
	    }
	    set {
			CkUploadW_putref_ProxyDomain(m_pObj,value);
	    }
	}


	//  The login/username for any required authentication for the HTTP proxy. (Used when ProxyDomain is set to non-empty string)
	public string ProxyLogin {
	    get {
		      	return ckFromUni(CkUploadW_proxyLogin(m_pObj));
	    }
	    set {
			CkUploadW_putref_ProxyLogin(m_pObj,value);
	    }
	}


	//  The password for any required authentication for the HTTP proxy. (Used when ProxyDomain is set to non-empty string)
	public string ProxyPassword {
	    get {
		      	return ckFromUni(CkUploadW_proxyPassword(m_pObj));
	    }
	    set {
			CkUploadW_putref_ProxyPassword(m_pObj,value);
	    }
	}


	//  The port number of the HTTP or socks proxy server.
	public int ProxyPort {
	    get {
		      	return CkUploadW_get_ProxyPort(m_pObj);
	    }
	    set {
	    		CkUploadW_put_ProxyPort(m_pObj,value);
	    }
	}


	//  The response body when the UploadToMemory method is used for the upload.
	public byte [] ResponseBody {
	    get {
			// The native byte buffer is allocated, filled and then copied into a managed array. It
			// must be freed only after ckToBytes has copied the data, and it is freed on every
			// call, so each read returns a fresh array.
			IntPtr outCkData = newCkByteData();
		      	CkUploadW_get_ResponseBody(m_pObj,outCkData);
			byte [] returnData = ckToBytes(outCkData);
			disposeCkByteData(outCkData);
			return returnData;
	    }
	}


	//  The response header when the UploadToMemory method is used for the upload.
	public string ResponseHeader {
	    get {
		      	return ckFromUni(CkUploadW_responseHeader(m_pObj));
	    }
	}


	//  The integer response status code. A value of 200 typically indicates success.
	public int ResponseStatus {
	    get {
		      	return CkUploadW_get_ResponseStatus(m_pObj);
	    }
	}


	//  Indicates whether or not the connection to the target server is using SSL/TLS.
	public bool Ssl {
	    get {
		      	int v = CkUploadW_get_Ssl(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	    set {
	    		CkUploadW_put_Ssl(m_pObj,value ? 1 : 0);
	    }
	}


	//  A comma-separated list of allowed SSL/TLS ciphers. Each element in the comma-separated list is the Cipher Suite Name as listed in this reference.  Some example acceptable values are:
	//  
	//  ECDHE-RSA-AES128-GCM-SHA256,ECDHE-RSA-AES256-GCM-SHA384,ECDHE-RSA-AES128-SHA256,ECDHE-RSA-AES256-SHA,ECDHE-RSA-AES128-SHA,ECDHE-RSA-AES256-SHA384
	//  
	//  AES128-GCM-SHA256, AES128-SHA256, AES128-SHA, AES256-GCM-SHA384, AES256-SHA256, AES256-SHA
	//  
	//  DES-CBC3-SHA
	//  
	//  RC4-SHA,RC4-MD5
	public string SslAllowedCiphers {
	    get {
		      	return ckFromUni(CkUploadW_sslAllowedCiphers(m_pObj));
	    }
	    set {
			CkUploadW_putref_SslAllowedCiphers(m_pObj,value);
	    }
	}


	//  The allowed SSL/TLS protocol. May be set to "SSL_3", "TLS_1_0", "TLS_1_1", "TLS_1_2", or "TLS_1_3". 
	//  SSLv3 is now deprecated, and today most servers are requiring TLS 1.2 or greater.  TLS_1_3 may be specified to require the use of TLS 1.3.  
	//  The default value of this property is "TLS_1_2", which means that either TLS 1.2 or TLS 1.3 will be used (whichever is supported by both endpoints).
	public string SslProtocol {
	    get {
		      	return ckFromUni(CkUploadW_sslProtocol(m_pObj));
	    }
	    set {
			CkUploadW_putref_SslProtocol(m_pObj,value);
	    }
	}


	//  May contain a certificate pinset for remote host certificate validation.
	public string TlsPinSet {
	    get {
		      	return ckFromUni(CkUploadW_tlsPinSet(m_pObj));
	    }
	    set {
			CkUploadW_putref_TlsPinSet(m_pObj,value);
	    }
	}


	//  The total number of bytes in the upload. This includes the request header, text data, and file data.
	public uint TotalUploadSize {
	    get {
		      	// Also an unsigned 32-bit value, so a total above 4,294,967,295 bytes cannot be
		      	// represented.
		      	return CkUploadW_get_TotalUploadSize(m_pObj);
	    }
	}


	//  Indicates whether an upload is currently in process.
	public bool UploadInProgress {
	    get {
		      	int v = CkUploadW_get_UploadInProgress(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	}


	//  Indicates whether the last upload operation succeeded.
	public bool UploadSuccess {
	    get {
		      	int v = CkUploadW_get_UploadSuccess(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	}


	//  Enables detailed logging for debugging purposes.
	public bool VerboseLogging {
	    get {
		      	int v = CkUploadW_get_VerboseLogging(m_pObj);
            	if (v == 0)
            	    return false;
            	else
            	    return true;
	    }
	    set {
	    		CkUploadW_put_VerboseLogging(m_pObj,value ? 1 : 0);
	    }
	}


	//  Version of the component/library.
	public string Version {
	    get {
		      	return ckFromUni(CkUploadW_version(m_pObj));
	    }
	}


	//  Aborts the currently running file upload operation (if upload is in process).
	public void AbortUpload()
	{
			CkUploadW_AbortUpload(m_pObj);
	}
		

	//  Adds a custom header to the HTTP request header.
	public void AddCustomHeader(string name, string value)
	{
			CkUploadW_AddCustomHeader(m_pObj,name,value);
	}
		

	//  Adds a name/filename pair of file references (HTTP multipart form submit with file uploads files).
	public void AddFileReference(string name, string filename)
	{
			CkUploadW_AddFileReference(m_pObj,name,filename);
	}
		

	//  Adds a name/value pair of text uploads (posted data HTTP multipart forms).
	public void AddParam(string name, string value)
	{
			CkUploadW_AddParam(m_pObj,name,value);
	}
		

	//  Begins the upload process and returns immediately.
	public bool BeginUpload()
	{
		      	// true only means the upload was started. Completion and its outcome have to be
		      	// read later from UploadInProgress and UploadSuccess, or through the callbacks.
		      	int retVal = CkUploadW_BeginUpload(m_pObj);
            	if (retVal == 0)
            	    return false;
            	else
            	    return true;
		      
	}
		

	//  Begins the upload process and blocks/waits until the upload is completed. The method if the upload succeeds or fails. The LastErrorText property can be examined for error information.
	public bool BlockingUpload()
	{
		      	// Any nonzero native result maps to true. Details of a failure are in
		      	// LastErrorText.
		      	int retVal = CkUploadW_BlockingUpload(m_pObj);
            	if (retVal == 0)
            	    return false;
            	else
            	    return true;
		      
	}
		

	//  Begins the upload process and returns immediately. The upload will complete in a background thread. The application can caal the Task.Wait method to wait for the background processing to complete. The Task.Finished method indicates when the Task has in fact completed.
	public Task BlockingUploadAsync()
	{
		      	// A zero handle from native code yields null rather than a Task, so callers must
		      	// check for null before calling Wait.
		      	IntPtr retObj = CkUploadW_BlockingUploadAsync(m_pObj);
            if (retObj == IntPtr.Zero)
                    return null;
            else
                    return new Task(retObj);
		      
	}
		

	//  Removes all file references (HTTP multipart form submission file uploads). This method removes all that were previously added by any number of calls to the AddFileReference method.
	public void ClearFileReferences()
	{
			CkUploadW_ClearFileReferences(m_pObj);
	}
		

	//  Removes all name/value pairs (posted data HTTP multipart forms). Removes all values previously set by any number of calls to the AddParam method.
	public void ClearParams()
	{
			CkUploadW_ClearParams(m_pObj);
	}
		

	//  Saves LastErrorXml to a file.
	public bool SaveLastError(string path)
	{
		      	int retVal = CkUploadW_SaveLastError(m_pObj,path);
            	if (retVal == 0)
            	    return false;
            	else
            	    return true;
		      
	}
		

	//  Causes the current thread to sleep for the number of milliseconds. The milliseconds argument specifies the sleep period.
	//  Note: This method exists for the benefit of applications written in scripting languages that do not have a general-purpose sleep function.
	public void SleepMs(int millisec)
	{
			CkUploadW_SleepMs(m_pObj,millisec);
	}
		

	//  Begins the upload process and blocks/waits until the upload is completed. The method if the upload succeeds or fails. The LastErrorText property can be examined for error information.
	//  This method works the same as BlockingUpload, except that if the destination is HTTP, then the response is available via the ResponseBody, ResponseHeader, and ResponseStatus properties.
	public byte [] UploadToMemory()
	{
			// Uses the same sequence as ResponseBody: the native buffer is filled, copied out,
			// then freed. The returned array is independent of the native object.
			IntPtr outCkData = newCkByteData();
		      	CkUploadW_UploadToMemory(m_pObj,outCkData);
			byte [] returnData = ckToBytes(outCkData);
			disposeCkByteData(outCkData);
			return returnData;
		      
	}
		
		
	/// <summary>
	/// The callback reports a request to stop by setting abort to true. The value is marshalled as
	/// a 4-byte Win32 BOOL.
	/// </summary>
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);
	/// <summary>
	/// pctDone runs from 0 to PercentDoneScale. Setting abort to true asks the upload to stop.
	/// </summary>
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);
	/// <summary>
	/// Both strings arrive as UTF-16 and are copied into managed strings for the duration of the
	/// call.
	/// </summary>
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
	public delegate void TaskIdCompleted(int taskId);
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);

	/// <summary>
	/// Only a function pointer to the delegate crosses into native code, so the wrapper keeps the
	/// delegate object referenced for as long as the native side can call it, including for the
	/// length of a background upload.
	/// </summary>
	public void setAbortCheckCb(AbortCheck callbackObj)
	{
		m_abortCheckCb = callbackObj;
		CkUploadW_setFnAbortCheck(m_pObj,callbackObj);
	}
	public void setPercentDoneCb(PercentDone callbackObj)
	{
		m_percentDoneCb = callbackObj;
		CkUploadW_setFnPercentDone(m_pObj,callbackObj);
	}
	public void setProgressInfoCb(ProgressInfo callbackObj)
	{
		m_progressInfoCb = callbackObj;
		CkUploadW_setFnProgressInfo(m_pObj,callbackObj);
	}
	public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
	{
		m_taskIdCompletedCb = callbackObj;
		CkUploadW_setFnTaskIdCompleted(m_pObj,callbackObj);
	}
	public void setTextDataCb(TextData callbackObj)
	{
		m_textDataCb = callbackObj;
		CkUploadW_setFnTextData(m_pObj,callbackObj);
	}


	/// <summary>
	/// Every import names its exported entry point explicitly and marshals strings as UTF-16. The
	/// managed method names do not match the exported names.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_Create2W", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_Create(int bCallbackOwned);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_DisposeW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_Dispose(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getAbortCurrentW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_AbortCurrent(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putAbortCurrentW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_AbortCurrent(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getBandwidthThrottleUpW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_BandwidthThrottleUp(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putBandwidthThrottleUpW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_BandwidthThrottleUp(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getChunkSizeW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_ChunkSize(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putChunkSizeW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_ChunkSize(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_clientIpAddressW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_clientIpAddress(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putClientIpAddressW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_ClientIpAddress(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_debugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_debugLogFilePath(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_DebugLogFilePath(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getExpect100ContinueW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_Expect100Continue(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putExpect100ContinueW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_Expect100Continue(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_HeartbeatMs(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_HeartbeatMs(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_hostnameW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_hostname(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putHostnameW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_Hostname(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getIdleTimeoutMsW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_IdleTimeoutMs(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putIdleTimeoutMsW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_IdleTimeoutMs(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_lastErrorHtml(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_lastErrorTextW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_lastErrorText(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_lastErrorXmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_lastErrorXml(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_LastMethodSuccess(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_LastMethodSuccess(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_loginW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_login(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putLoginW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_Login(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getNumBytesSentW", CharSet = CharSet.Unicode)]
	private static extern uint CkUploadW_get_NumBytesSent(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_passwordW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_password(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putPasswordW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_Password(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_pathW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_path(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putPathW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_Path(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getPercentDoneScaleW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_PercentDoneScale(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putPercentDoneScaleW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_PercentDoneScale(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getPercentUploadedW", CharSet = CharSet.Unicode)]
	private static extern uint CkUploadW_get_PercentUploaded(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getPortW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_Port(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putPortW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_Port(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getPreferIpv6W", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_PreferIpv6(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putPreferIpv6W", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_PreferIpv6(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_proxyDomainW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_proxyDomain(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putProxyDomainW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_ProxyDomain(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_proxyLoginW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_proxyLogin(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putProxyLoginW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_ProxyLogin(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_proxyPasswordW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_proxyPassword(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putProxyPasswordW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_ProxyPassword(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getProxyPortW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_ProxyPort(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putProxyPortW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_ProxyPort(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getResponseBodyW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_get_ResponseBody(IntPtr pObj, IntPtr outCkData);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_responseHeaderW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_responseHeader(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getResponseStatusW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_ResponseStatus(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getSslW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_Ssl(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putSslW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_Ssl(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_sslAllowedCiphersW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_sslAllowedCiphers(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putSslAllowedCiphersW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_SslAllowedCiphers(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_sslProtocolW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_sslProtocol(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putSslProtocolW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_SslProtocol(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_tlsPinSetW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_tlsPinSet(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putTlsPinSetW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_putref_TlsPinSet(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getTotalUploadSizeW", CharSet = CharSet.Unicode)]
	private static extern uint CkUploadW_get_TotalUploadSize(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getUploadInProgressW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_UploadInProgress(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getUploadSuccessW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_UploadSuccess(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_get_VerboseLogging(IntPtr pObj);
 	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_put_VerboseLogging(IntPtr pObj, int newVal); 
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_versionW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_version(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_AbortUploadW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_AbortUpload(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_AddCustomHeaderW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_AddCustomHeader(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_AddFileReferenceW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_AddFileReference(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string filename);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_AddParamW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_AddParam(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_BeginUploadW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_BeginUpload(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_BlockingUploadW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_BlockingUpload(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_BlockingUploadAsyncW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkUploadW_BlockingUploadAsync(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_ClearFileReferencesW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_ClearFileReferences(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_ClearParamsW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_ClearParams(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_SaveLastErrorW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_SaveLastError(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_SleepMsW", CharSet = CharSet.Unicode)]
	private static extern void CkUploadW_SleepMs(IntPtr pObj, int millisec);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_UploadToMemoryW", CharSet = CharSet.Unicode)]
	private static extern int CkUploadW_UploadToMemory(IntPtr pObj, IntPtr outCkData);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
	private static extern void CkUploadW_setFnAbortCheck(IntPtr pObj, AbortCheck delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
	private static extern void CkUploadW_setFnPercentDone(IntPtr pObj, PercentDone delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
	private static extern void CkUploadW_setFnProgressInfo(IntPtr pObj, ProgressInfo delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
	private static extern void CkUploadW_setFnTaskIdCompleted(IntPtr pObj, TaskIdCompleted delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkUploadU_setFnTextDataW", CharSet=CharSet.Unicode)]
	private static extern void CkUploadW_setFnTextData(IntPtr pObj, TextData delegateFn);


    }
}
