/*
 * Wraps one native IMAP client object in a managed class. The constructor gets a handle from the
 * native library, and apart from the constructors, getImpl and disposal, every member passes that
 * handle as the first argument of a P/Invoke entry point declared further down. Values cross the
 * boundary in fixed shapes: booleans go out as 1 or 0 ints, strings go out as UTF-16 and come back
 * through ckFromUni, other wrapper objects go as their getImpl handles with IntPtr.Zero for null,
 * and byte arrays go through short-lived native byte containers. Most operations come in pairs: a
 * blocking call whose result becomes a bool, string or wrapper, and an Async twin that wraps a
 * returned handle in a Task or yields null. Callback delegates are kept in fields, and
 * disposeUnmanaged releases the handle once, whether it is reached explicitly or from the
 * finalizer.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    /// <summary>
    /// Each instance owns the single native handle in m_pObj. No member checks that handle before
    /// using it, so after disposeUnmanaged has run, every property and method still makes its
    /// native call and passes IntPtr.Zero.
    /// </summary>
    public class Imap : CkObject
    {
        /// <summary>
        /// Creates a fresh native object by passing 1 as the bCallbackOwned argument of
        /// CkImapU_Create2W, then marks the handle as owned so disposeUnmanaged will release it.
        /// The returned pointer is stored without a Zero check.
        /// </summary>
        public Imap()
            {
                m_pObj = CkImapU_Create2W(1);
                m_needDisposal = true;
            }

        /// <summary>
        /// Adopts a handle that already exists and takes ownership of it, so this instance will
        /// pass it to CkImapU_DisposeW on disposal. The pointer is not checked, and IntPtr.Zero is
        /// adopted like any other value. Wrapping one pointer in two instances would release it
        /// twice, because each instance disposes on its own.
        /// </summary>
        public Imap(System.IntPtr ptr)
            {
                m_pObj = ptr;
                m_needDisposal = true;
            }

        /// <summary>
        /// Releases the native object at most once. The flag is cleared and m_pObj is zeroed before
        /// the native dispose call, which works from the local copy h. A second call, such as the
        /// finalizer after an explicit disposal, finds m_needDisposal false and does nothing, and
        /// members used afterwards see IntPtr.Zero instead of a freed address.
        /// </summary>
        protected override void disposeUnmanaged()
            {
                if (m_needDisposal) {
                    m_needDisposal = false;
                    System.IntPtr h = m_pObj;
                    m_pObj = System.IntPtr.Zero;
                    CkImapU_DisposeW(h);
                }
            }

        /// <summary>
        /// Acts as the fallback for instances that are never disposed explicitly. It runs on the
        /// finalizer thread and goes through the same guarded routine, so an instance that was
        /// already disposed is left alone.
        /// </summary>
        ~Imap()
            {
                disposeUnmanaged();
            }

        /// <summary>
        /// Returns the raw handle without giving up ownership. This instance still releases the
        /// handle on disposal, so a copy held elsewhere becomes stale at that point. Returns
        /// IntPtr.Zero once the instance has been disposed.
        /// </summary>
        public System.IntPtr getImpl()
            {
                return m_pObj;
            }

        /// <summary>
        /// Holds the native object handle. It is Zero until a constructor runs and becomes Zero
        /// again after disposeUnmanaged, and every native call in this class reads it at call time.
        /// </summary>
        private System.IntPtr m_pObj = System.IntPtr.Zero;
        /// <summary>
        /// Stays true while this instance is responsible for releasing m_pObj. Both constructors
        /// set it, and only disposeUnmanaged clears it.
        /// </summary>
        private bool m_needDisposal = false;

        // Registered callbacks are kept referenced here so native code never calls a collected delegate.
        private AbortCheck m_abortCheckCb = null;
        /// <summary>
        /// Each field holds the most recent delegate given to its setter. A later call overwrites
        /// the field, which leaves the earlier delegate free for collection.
        /// </summary>
        private PercentDone m_percentDoneCb = null;
        private ProgressInfo m_progressInfoCb = null;
        private TaskIdCompleted m_taskIdCompletedCb = null;
        private TextData m_textDataCb = null;

        // Callbacks
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// The progress value arrives as an int marshaled as a 4-byte I4. The out abort value is
        /// marshaled as UnmanagedType.Bool, a 4-byte integer, and C# requires the handler to assign
        /// it before returning.
        /// </summary>
        public delegate void PercentDone(
            [MarshalAs(UnmanagedType.I4)]   int pctDone,
            [MarshalAs(UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// Receives a name and a value. Both arrive as UTF-16 LPWStr pointers, which the marshaler
        /// turns into managed strings before the handler runs.
        /// </summary>
        public delegate void ProgressInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string name, 
            [MarshalAs(UnmanagedType.LPWStr)] string value);

        /// <summary>
        /// Carries a single int with no MarshalAs attribute, so it marshals as a plain 32-bit
        /// integer.
        /// </summary>
        public delegate void TaskIdCompleted( int taskId );

        /// <summary>
        /// Receives one UTF-16 string per invocation, converted from an LPWStr pointer by the
        /// marshaler.
        /// </summary>
        public delegate void TextData(
            [MarshalAs(UnmanagedType.LPWStr)] string data);



        // setFnAbortCheck assumes the AbortCheck signature matches that necessary for the C callback.
        public void setAbortCheckCb(AbortCheck callbackObj)
            {
            // This field assignment is what keeps the delegate reachable after the method returns.
            // The argument on its own stays rooted only for the duration of the native call.
            m_abortCheckCb = callbackObj;
            // m_pObj is read at call time, so registering a callback after disposal forwards
            // IntPtr.Zero together with the delegate.
            CkImapU_setFnAbortCheckW(this.m_pObj, callbackObj);
            }

        // setFnPercentDone assumes the PercentDone callback signature matches that necessary for the C callback.
        public void setPercentDoneCb(PercentDone callbackObj)
            {
            // Passing null stores null in the field and forwards null to the native setter,
            // because this wrapper does not check the argument.
            m_percentDoneCb = callbackObj;
            CkImapU_setFnPercentDoneW(this.m_pObj, callbackObj);
            }

        // setFnProgressInfo assumes the ProgressInfo callback signature matches that necessary for the C callback.
        public void setProgressInfoCb(ProgressInfo callbackObj)
            {
            // Follows the same store-then-register order as the other callback setters. The new
            // delegate replaces any earlier one, both in the field and in the registration call.
            m_progressInfoCb = callbackObj;
            CkImapU_setFnProgressInfoW(this.m_pObj, callbackObj);
            }

        // setFnTaskIdCompleted assumes the TaskIdCompleted callback signature matches that necessary for the C callback.
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
            {
            // Stores the delegate before registering it. Afterwards the wrapper does nothing with
            // it except keep the reference.
            m_taskIdCompletedCb = callbackObj;
            CkImapU_setFnTaskIdCompletedW(this.m_pObj, callbackObj);
            }

        // setFnTextData assumes the TextData callback signature matches that necessary for the C callback.
        public void setTextDataCb(TextData callbackObj)
            {
            // Like the other setters, this one does no null check and keeps only one TextData
            // delegate at a time.
            m_textDataCb = callbackObj;
            CkImapU_setFnTextDataW(this.m_pObj, callbackObj);
            }

        // Properties
        public bool AbortCurrent {
            // Boolean properties read an int and treat any nonzero value as true, so 1, -1 or 2
            // from the native side all read as true. Setting one sends exactly 1 or 0.
            get { return (0 != CkImapU_getAbortCurrentW(this.m_pObj)); }
            set { CkImapU_putAbortCurrentW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// The value is held by the native object and is not cached here, so each read makes its
        /// own native call.
        /// </summary>
        public bool AppendSeen {
            get { return (0 != CkImapU_getAppendSeenW(this.m_pObj)); }
            set { CkImapU_putAppendSeenW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Read-only, with no setter, and the int comes back unchanged. It is a signed 32-bit
        /// value, so a native value with the top bit set, such as 3000000000 read unsigned, shows
        /// up here as -1294967296.
        /// </summary>
        public int AppendUid {
            get { return CkImapU_getAppendUidW(this.m_pObj); }
            }

        /// <summary>
        /// String getters receive an IntPtr rather than a marshaled string and hand it to ckFromUni
        /// to build the managed result. Setters pass the C# string, which CharSet.Unicode on the
        /// import marshals as UTF-16.
        /// </summary>
        public string AuthMethod {
            get { return ckFromUni(CkImapU_authMethodW(this.m_pObj)); }
            set { CkImapU_putAuthMethodW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-write string that the wrapper forwards without trimming or validating it.
        /// </summary>
        public string AuthzId {
            get { return ckFromUni(CkImapU_authzIdW(this.m_pObj)); }
            set { CkImapU_putAuthzIdW(this.m_pObj,value); }
            }

        /// <summary>
        /// Like every property here, this flag is stored only in the native object, so two Imap
        /// instances never share the setting.
        /// </summary>
        public bool AutoDownloadAttachments {
            get { return (0 != CkImapU_getAutoDownloadAttachmentsW(this.m_pObj)); }
            set { CkImapU_putAutoDownloadAttachmentsW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// A read after a set returns whatever the native object reports, not a managed copy of the
        /// value that was set.
        /// </summary>
        public bool AutoFix {
            get { return (0 != CkImapU_getAutoFixW(this.m_pObj)); }
            set { CkImapU_putAutoFixW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// The address string is passed through unparsed, so an empty string or any other text is
        /// forwarded as it is.
        /// </summary>
        public string ClientIpAddress {
            get { return ckFromUni(CkImapU_clientIpAddressW(this.m_pObj)); }
            set { CkImapU_putClientIpAddressW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-only string that is fetched fresh by a native call on every access.
        /// </summary>
        public string ConnectedToHost {
            get { return ckFromUni(CkImapU_connectedToHostW(this.m_pObj)); }
            }

        /// <summary>
        /// Plain int with no unit conversion or range check. Get and put both use whatever unit the
        /// native side applies.
        /// </summary>
        public int ConnectTimeout {
            get { return CkImapU_getConnectTimeoutW(this.m_pObj); }
            set { CkImapU_putConnectTimeoutW(this.m_pObj,value); }
            }

        /// <summary>
        /// The path string is forwarded unchanged. This wrapper does not check that the file or
        /// folder exists or can be written.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkImapU_debugLogFilePathW(this.m_pObj)); }
            set { CkImapU_putDebugLogFilePathW(this.m_pObj,value); }
            }

        /// <summary>
        /// Uses the same pattern as the other string properties: a UTF-16 setter and a getter that
        /// goes through ckFromUni.
        /// </summary>
        public string Domain {
            get { return ckFromUni(CkImapU_domainW(this.m_pObj)); }
            set { CkImapU_putDomainW(this.m_pObj,value); }
            }

        /// <summary>
        /// The int is forwarded as it is. The Ms suffix is not enforced or converted here, so zero
        /// or negative values reach the native side unchanged.
        /// </summary>
        public int HeartbeatMs {
            get { return CkImapU_getHeartbeatMsW(this.m_pObj); }
            set { CkImapU_putHeartbeatMsW(this.m_pObj,value); }
            }

        /// <summary>
        /// Each HttpProxy property maps one-to-one onto a get entry point and a put entry point.
        /// Setting one issues only its own put call, and nothing here links the properties to each
        /// other or to Connect.
        /// </summary>
        public string HttpProxyAuthMethod {
            get { return ckFromUni(CkImapU_httpProxyAuthMethodW(this.m_pObj)); }
            set { CkImapU_putHttpProxyAuthMethodW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-write string with no checks in this wrapper.
        /// </summary>
        public string HttpProxyDomain {
            get { return ckFromUni(CkImapU_httpProxyDomainW(this.m_pObj)); }
            set { CkImapU_putHttpProxyDomainW(this.m_pObj,value); }
            }

        /// <summary>
        /// Hostname as a string. This wrapper does no lookup and no format check.
        /// </summary>
        public string HttpProxyHostname {
            get { return ckFromUni(CkImapU_httpProxyHostnameW(this.m_pObj)); }
            set { CkImapU_putHttpProxyHostnameW(this.m_pObj,value); }
            }

        /// <summary>
        /// The getter returns the stored secret as an ordinary managed string, which stays in
        /// managed memory until it is collected and cannot be wiped from C#.
        /// </summary>
        public string HttpProxyPassword {
            get { return ckFromUni(CkImapU_httpProxyPasswordW(this.m_pObj)); }
            set { CkImapU_putHttpProxyPasswordW(this.m_pObj,value); }
            }

        /// <summary>
        /// Signed int with no range check, so values outside 0 to 65535 are forwarded unchanged.
        /// </summary>
        public int HttpProxyPort {
            get { return CkImapU_getHttpProxyPortW(this.m_pObj); }
            set { CkImapU_putHttpProxyPortW(this.m_pObj,value); }
            }

        /// <summary>
        /// Set and read independently of HttpProxyPassword, through its own pair of entry points.
        /// </summary>
        public string HttpProxyUsername {
            get { return ckFromUni(CkImapU_httpProxyUsernameW(this.m_pObj)); }
            set { CkImapU_putHttpProxyUsernameW(this.m_pObj,value); }
            }

        /// <summary>
        /// The wrapper keeps no log of its own. SessionLog and ClearSessionLog are separate native
        /// calls as well.
        /// </summary>
        public bool KeepSessionLog {
            get { return (0 != CkImapU_getKeepSessionLogW(this.m_pObj)); }
            set { CkImapU_putKeepSessionLogW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Read-only string with no setter, fetched on every access.
        /// </summary>
        public string LastAppendedMime {
            get { return ckFromUni(CkImapU_lastAppendedMimeW(this.m_pObj)); }
            }

        /// <summary>
        /// The Last* string properties are read-only and make a native call on every access. Two
        /// reads with another operation in between can therefore return different text.
        /// </summary>
        public string LastCommand {
            get { return ckFromUni(CkImapU_lastCommandW(this.m_pObj)); }
            }

        /// <summary>
        /// Uses the same retrieval as LastErrorText, but through its own entry point.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkImapU_lastErrorHtmlW(this.m_pObj)); }
            }

        /// <summary>
        /// Fetched fresh each time rather than cached.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkImapU_lastErrorTextW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-only string from its own native entry point.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkImapU_lastErrorXmlW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-only, fetched on each access.
        /// </summary>
        public string LastIntermediateResponse {
            get { return ckFromUni(CkImapU_lastIntermediateResponseW(this.m_pObj)); }
            }

        /// <summary>
        /// Unlike the other Last* members, this one has a setter, so a caller can write false
        /// before a call and read the value afterwards. Values map through 1 and 0 like every
        /// boolean here.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (0 != CkImapU_getLastMethodSuccessW(this.m_pObj)); }
            set { CkImapU_putLastMethodSuccessW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Read-only string, fetched per access.
        /// </summary>
        public string LastResponse {
            get { return ckFromUni(CkImapU_lastResponseW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-only string with no setter.
        /// </summary>
        public string LastResponseCode {
            get { return ckFromUni(CkImapU_lastResponseCodeW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-only string, fetched per access through ckFromUni.
        /// </summary>
        public string LoggedInUser {
            get { return ckFromUni(CkImapU_loggedInUserW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-only signed int taken straight from the native object. The wrapper neither caches
        /// nor refreshes it.
        /// </summary>
        public int NumMessages {
            get { return CkImapU_getNumMessagesW(this.m_pObj); }
            }

        /// <summary>
        /// Boolean that goes out as 1 or 0 and reads nonzero as true.
        /// </summary>
        public bool PeekMode {
            get { return (0 != CkImapU_getPeekModeW(this.m_pObj)); }
            set { CkImapU_putPeekModeW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Read-write int with no scaling in the wrapper. The PercentDone delegate gets its int
        /// from native code, not from this property directly.
        /// </summary>
        public int PercentDoneScale {
            get { return CkImapU_getPercentDoneScaleW(this.m_pObj); }
            set { CkImapU_putPercentDoneScaleW(this.m_pObj,value); }
            }

        /// <summary>
        /// Signed int with no range check, so values such as 0 or 70000 are forwarded as they are.
        /// </summary>
        public int Port {
            get { return CkImapU_getPortW(this.m_pObj); }
            set { CkImapU_putPortW(this.m_pObj,value); }
            }

        /// <summary>
        /// Boolean with the same 1 or 0 mapping as the others.
        /// </summary>
        public bool PreferIpv6 {
            get { return (0 != CkImapU_getPreferIpv6W(this.m_pObj)); }
            set { CkImapU_putPreferIpv6W(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Forwarded without unit conversion, like ConnectTimeout.
        /// </summary>
        public int ReadTimeout {
            get { return CkImapU_getReadTimeoutW(this.m_pObj); }
            set { CkImapU_putReadTimeoutW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-write flag. By contrast, SslServerCertVerified is read-only and has no setter.
        /// </summary>
        public bool RequireSslCertVerify {
            get { return (0 != CkImapU_getRequireSslCertVerifyW(this.m_pObj)); }
            set { CkImapU_putRequireSslCertVerifyW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Charset name forwarded unchanged as a string. Search itself takes no charset argument.
        /// </summary>
        public string SearchCharset {
            get { return ckFromUni(CkImapU_searchCharsetW(this.m_pObj)); }
            set { CkImapU_putSearchCharsetW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-only string. There is no setter, so code here cannot assign it directly.
        /// </summary>
        public string SelectedMailbox {
            get { return ckFromUni(CkImapU_selectedMailboxW(this.m_pObj)); }
            }

        /// <summary>
        /// Signed int. This wrapper applies no minimum or maximum.
        /// </summary>
        public int SendBufferSize {
            get { return CkImapU_getSendBufferSizeW(this.m_pObj); }
            set { CkImapU_putSendBufferSizeW(this.m_pObj,value); }
            }

        /// <summary>
        /// Typed as string rather than char. The setter does not limit the value to one character,
        /// so a string of any length is forwarded.
        /// </summary>
        public string SeparatorChar {
            get { return ckFromUni(CkImapU_separatorCharW(this.m_pObj)); }
            set { CkImapU_putSeparatorCharW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-only. KeepSessionLog and ClearSessionLog are separate native calls.
        /// </summary>
        public string SessionLog {
            get { return ckFromUni(CkImapU_sessionLogW(this.m_pObj)); }
            }

        /// <summary>
        /// The Socks properties map one entry point per get or put, like the HttpProxy group, with
        /// no cross-checks between them.
        /// </summary>
        public string SocksHostname {
            get { return ckFromUni(CkImapU_socksHostnameW(this.m_pObj)); }
            set { CkImapU_putSocksHostnameW(this.m_pObj,value); }
            }

        /// <summary>
        /// The getter returns the stored secret as a managed string, which stays in memory until it
        /// is collected.
        /// </summary>
        public string SocksPassword {
            get { return ckFromUni(CkImapU_socksPasswordW(this.m_pObj)); }
            set { CkImapU_putSocksPasswordW(this.m_pObj,value); }
            }

        /// <summary>
        /// Signed int with no range check.
        /// </summary>
        public int SocksPort {
            get { return CkImapU_getSocksPortW(this.m_pObj); }
            set { CkImapU_putSocksPortW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-write string forwarded as it is.
        /// </summary>
        public string SocksUsername {
            get { return ckFromUni(CkImapU_socksUsernameW(this.m_pObj)); }
            set { CkImapU_putSocksUsernameW(this.m_pObj,value); }
            }

        /// <summary>
        /// Plain int. The wrapper accepts any value, not just a fixed set.
        /// </summary>
        public int SocksVersion {
            get { return CkImapU_getSocksVersionW(this.m_pObj); }
            set { CkImapU_putSocksVersionW(this.m_pObj,value); }
            }

        /// <summary>
        /// Socket buffer size as a signed int, forwarded without checks. SoSndBuf below behaves the
        /// same way.
        /// </summary>
        public int SoRcvBuf {
            get { return CkImapU_getSoRcvBufW(this.m_pObj); }
            set { CkImapU_putSoRcvBufW(this.m_pObj,value); }
            }

        /// <summary>
        /// Signed int forwarded without checks.
        /// </summary>
        public int SoSndBuf {
            get { return CkImapU_getSoSndBufW(this.m_pObj); }
            set { CkImapU_putSoSndBufW(this.m_pObj,value); }
            }

        /// <summary>
        /// Ssl and StartTls are independent flags here. Nothing in the wrapper stops both from
        /// being true at once.
        /// </summary>
        public bool Ssl {
            get { return (0 != CkImapU_getSslW(this.m_pObj)); }
            set { CkImapU_putSslW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// The cipher list string is forwarded verbatim. The wrapper does not parse it.
        /// </summary>
        public string SslAllowedCiphers {
            get { return ckFromUni(CkImapU_sslAllowedCiphersW(this.m_pObj)); }
            set { CkImapU_putSslAllowedCiphersW(this.m_pObj,value); }
            }

        /// <summary>
        /// Protocol string forwarded verbatim.
        /// </summary>
        public string SslProtocol {
            get { return ckFromUni(CkImapU_sslProtocolW(this.m_pObj)); }
            set { CkImapU_putSslProtocolW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-only result flag. Any nonzero native value reads as true.
        /// </summary>
        public bool SslServerCertVerified {
            get { return (0 != CkImapU_getSslServerCertVerifiedW(this.m_pObj)); }
            }

        /// <summary>
        /// Separate from Ssl, and not coordinated with it by this wrapper.
        /// </summary>
        public bool StartTls {
            get { return (0 != CkImapU_getStartTlsW(this.m_pObj)); }
            set { CkImapU_putStartTlsW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Read-only string, fetched on each access.
        /// </summary>
        public string TlsCipherSuite {
            get { return ckFromUni(CkImapU_tlsCipherSuiteW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-write string forwarded unchanged.
        /// </summary>
        public string TlsPinSet {
            get { return ckFromUni(CkImapU_tlsPinSetW(this.m_pObj)); }
            set { CkImapU_putTlsPinSetW(this.m_pObj,value); }
            }

        /// <summary>
        /// Read-only string, fetched on each access.
        /// </summary>
        public string TlsVersion {
            get { return ckFromUni(CkImapU_tlsVersionW(this.m_pObj)); }
            }

        /// <summary>
        /// Read-only signed int. The same top-bit rule as AppendUid applies.
        /// </summary>
        public int UidNext {
            get { return CkImapU_getUidNextW(this.m_pObj); }
            }

        /// <summary>
        /// Read-only signed int, subject to the same top-bit rule as AppendUid.
        /// </summary>
        public int UidValidity {
            get { return CkImapU_getUidValidityW(this.m_pObj); }
            }

        /// <summary>
        /// Boolean with the same 1 or 0 mapping.
        /// </summary>
        public bool VerboseLogging {
            get { return (0 != CkImapU_getVerboseLoggingW(this.m_pObj)); }
            set { CkImapU_putVerboseLoggingW(this.m_pObj,value?1:0); }
            }

        /// <summary>
        /// Read-only string from its own native entry point.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkImapU_versionW(this.m_pObj)); }
            }

        // Methods
        public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
            {
            // Moves pfxBytes into a native byte container in three steps: newCkByteData makes the
            // container, ckFromBytes fills it and returns an unmanaged buffer pointer, and the
            // native call reads the container. The buffer is freed and the container disposed only
            // after the call returns, because both must outlive the call.
            System.IntPtr bytePtr1 = newCkByteData();
            System.IntPtr ptr_pfxBytes = ckFromBytes(pfxBytes, bytePtr1);
            // Turns the int result into a bool, with any nonzero value meaning success.
            bool retVal = CkImapU_AddPfxSourceDataW(this.m_pObj, bytePtr1, pfxPassword) == 0 ? false : true;
            // The Zero check means Marshal.FreeHGlobal is called only when ckFromBytes returned a
            // real buffer.
            if (ptr_pfxBytes != System.IntPtr.Zero) { Marshal.FreeHGlobal(ptr_pfxBytes); }
            disposeCkByteData(bytePtr1);
            return retVal;
            }

        /// <summary>
        /// Both strings are forwarded unchanged. The path is neither checked nor read here.
        /// </summary>
        public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
            {
            int retVal = CkImapU_AddPfxSourceFileW(this.m_pObj, pfxFilePath, pfxPassword);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The email is lent by handle for this call only. A null email becomes IntPtr.Zero instead
        /// of throwing, and this wrapper keeps no reference to the Email afterwards.
        /// </summary>
        public bool AppendMail(string mailbox, Email email)
            {
            int retVal = CkImapU_AppendMailW(this.m_pObj, mailbox, email == null ? System.IntPtr.Zero : email.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Returns a Task wrapping the native handle, or null when the native side returns Zero, so
        /// callers must check for null. No managed reference to email survives this call, so
        /// keeping the Email alive and undisposed while the Task runs is up to the caller.
        /// </summary>
        public Task AppendMailAsync(string mailbox, Email email)
            {
            System.IntPtr retObj = CkImapU_AppendMailAsyncW(this.m_pObj, mailbox, email == null ? System.IntPtr.Zero : email.getImpl());
            // A Zero handle produces null rather than an exception. Every Async method in this
            // class follows this rule.
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// mailbox and mimeText are marshaled as UTF-16 strings. The whole MIME text is passed in
        /// one call, and nothing is streamed.
        /// </summary>
        public bool AppendMime(string mailbox, string mimeText)
            {
            int retVal = CkImapU_AppendMimeW(this.m_pObj, mailbox, mimeText);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The strings handed to the native side are valid only while this call runs. This wrapper
        /// wraps the returned Task handle but issues no call to start it.
        /// </summary>
        public Task AppendMimeAsync(string mailbox, string mimeText)
            {
            System.IntPtr retObj = CkImapU_AppendMimeAsyncW(this.m_pObj, mailbox, mimeText);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// internalDateStr is forwarded verbatim. The wrapper neither parses nor formats the date.
        /// </summary>
        public bool AppendMimeWithDateStr(string mailbox, string mimeText, string internalDateStr)
            {
            int retVal = CkImapU_AppendMimeWithDateStrW(this.m_pObj, mailbox, mimeText, internalDateStr);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Takes the same three strings as the blocking form. A Zero handle from the native side
        /// becomes a null Task.
        /// </summary>
        public Task AppendMimeWithDateStrAsync(string mailbox, string mimeText, string internalDateStr)
            {
            System.IntPtr retObj = CkImapU_AppendMimeWithDateStrAsyncW(this.m_pObj, mailbox, mimeText, internalDateStr);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The four bools become 1 or 0 in the order seen, flagged, answered, draft, and that order
        /// must match the extern's parameters. For example, seen true and draft true with the
        /// others false sends 1, 0, 0, 1.
        /// </summary>
        public bool AppendMimeWithFlags(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft)
            {
            int retVal = CkImapU_AppendMimeWithFlagsW(this.m_pObj, mailbox, mimeText, seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Uses the same flag mapping as AppendMimeWithFlags. A Zero handle gives null.
        /// </summary>
        public Task AppendMimeWithFlagsAsync(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft)
            {
            System.IntPtr retObj = CkImapU_AppendMimeWithFlagsAsyncW(this.m_pObj, mailbox, mimeText, seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The MIME text travels as the handle of the StringBuilder type that has getImpl, not
        /// System.Text.StringBuilder, which this file does not import. A null sbMime becomes Zero.
        /// </summary>
        public bool AppendMimeWithFlagsSb(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft)
            {
            int retVal = CkImapU_AppendMimeWithFlagsSbW(this.m_pObj, mailbox, sbMime == null ? System.IntPtr.Zero : sbMime.getImpl(), seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Passes sbMime by handle, so the native side works on the caller's object. No managed
        /// reference to it is kept for as long as the Task exists.
        /// </summary>
        public Task AppendMimeWithFlagsSbAsync(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft)
            {
            System.IntPtr retObj = CkImapU_AppendMimeWithFlagsSbAsyncW(this.m_pObj, mailbox, sbMime == null ? System.IntPtr.Zero : sbMime.getImpl(), seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The blocking form returns the native string directly. Its entry point is lowercase
        /// capabilityW, following the naming pattern this file uses for string-returning calls.
        /// </summary>
        public string Capability()
            {
            System.IntPtr retStr = CkImapU_capabilityW(this.m_pObj);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// The Async twin uses the capitalized CapabilityAsyncW, which returns a handle, so it
        /// produces a Task instead of a string.
        /// </summary>
        public Task CapabilityAsync()
            {
            System.IntPtr retObj = CkImapU_CapabilityAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Blocking only, with no Async twin. A nonzero native result reads as true.
        /// </summary>
        public bool CheckConnection()
            {
            int retVal = CkImapU_CheckConnectionW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Hands a non-Zero handle to the MessageSet constructor. A Zero handle gives null rather
        /// than an empty set, so callers have to tell the two apart.
        /// </summary>
        public MessageSet CheckForNewEmail()
            {
            System.IntPtr retObj = CkImapU_CheckForNewEmailW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new MessageSet(retObj);
            }

        /// <summary>
        /// Returns a Task handle instead of a MessageSet, or null when the native call yields Zero.
        /// </summary>
        public Task CheckForNewEmailAsync()
            {
            System.IntPtr retObj = CkImapU_CheckForNewEmailAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Calls a void native function, so there is no result to return or check.
        /// </summary>
        public void ClearSessionLog()
            {
            CkImapU_ClearSessionLogW(this.m_pObj);
            }

        /// <summary>
        /// Forwards the mailbox name. A nonzero result maps to true.
        /// </summary>
        public bool CloseMailbox(string mailbox)
            {
            int retVal = CkImapU_CloseMailboxW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Same argument as CloseMailbox. A Zero handle gives a null Task.
        /// </summary>
        public Task CloseMailboxAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_CloseMailboxAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Only the host string is passed. Settings such as Port, Ssl or ConnectTimeout are not
        /// arguments, so any effect they have comes from values already put on the native object
        /// before this call.
        /// </summary>
        public bool Connect(string domainName)
            {
            int retVal = CkImapU_ConnectW(this.m_pObj, domainName);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Takes the same argument as Connect. The Task handle, if one comes back, is wrapped
        /// without being started here.
        /// </summary>
        public Task ConnectAsync(string domainName)
            {
            System.IntPtr retObj = CkImapU_ConnectAsyncW(this.m_pObj, domainName);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// msgId travels as a signed int, and bUid is converted to 1 or 0. The wrapper does not
        /// check msgId, so zero or negative values are forwarded.
        /// </summary>
        public bool Copy(int msgId, bool bUid, string copyToMailbox)
            {
            int retVal = CkImapU_CopyW(this.m_pObj, msgId, bUid ? 1 : 0, copyToMailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Same conversions as Copy. A Zero handle gives null.
        /// </summary>
        public Task CopyAsync(int msgId, bool bUid, string copyToMailbox)
            {
            System.IntPtr retObj = CkImapU_CopyAsyncW(this.m_pObj, msgId, bUid ? 1 : 0, copyToMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The MessageSet is passed by handle, and null becomes Zero.
        /// </summary>
        public bool CopyMultiple(MessageSet messageSet, string copyToMailbox)
            {
            int retVal = CkImapU_CopyMultipleW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl(), copyToMailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The MessageSet handle is lent without the wrapper keeping a reference to the set.
        /// </summary>
        public Task CopyMultipleAsync(MessageSet messageSet, string copyToMailbox)
            {
            System.IntPtr retObj = CkImapU_CopyMultipleAsyncW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl(), copyToMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// startSeqNum and count are forwarded unchanged with no range check, so a count of 0 or a
        /// start below 1 reaches the native side as it is.
        /// </summary>
        public bool CopySequence(int startSeqNum, int count, string copyToMailbox)
            {
            int retVal = CkImapU_CopySequenceW(this.m_pObj, startSeqNum, count, copyToMailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Same unchecked ints as CopySequence, but the result is a Task or null.
        /// </summary>
        public Task CopySequenceAsync(int startSeqNum, int count, string copyToMailbox)
            {
            System.IntPtr retObj = CkImapU_CopySequenceAsyncW(this.m_pObj, startSeqNum, count, copyToMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards the name string verbatim. A nonzero result means success.
        /// </summary>
        public bool CreateMailbox(string mailbox)
            {
            int retVal = CkImapU_CreateMailboxW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of CreateMailbox. A Zero handle gives null.
        /// </summary>
        public Task CreateMailboxAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_CreateMailboxAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards the name string verbatim. A nonzero result means success.
        /// </summary>
        public bool DeleteMailbox(string mailbox)
            {
            int retVal = CkImapU_DeleteMailboxW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of DeleteMailbox. A Zero handle gives null.
        /// </summary>
        public Task DeleteMailboxAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_DeleteMailboxAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Does not touch m_pObj or the disposal flag, so the handle stays owned by this instance
        /// after disconnecting.
        /// </summary>
        public bool Disconnect()
            {
            int retVal = CkImapU_DisconnectW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Returns a Task or null. Disposal is not affected.
        /// </summary>
        public Task DisconnectAsync()
            {
            System.IntPtr retObj = CkImapU_DisconnectAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards the mailbox name. A nonzero result means success.
        /// </summary>
        public bool ExamineMailbox(string mailbox)
            {
            int retVal = CkImapU_ExamineMailboxW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of ExamineMailbox.
        /// </summary>
        public Task ExamineMailboxAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_ExamineMailboxAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Takes no arguments beyond the handle. A nonzero result means success.
        /// </summary>
        public bool Expunge()
            {
            int retVal = CkImapU_ExpungeW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of Expunge. A Zero handle gives null.
        /// </summary>
        public Task ExpungeAsync()
            {
            System.IntPtr retObj = CkImapU_ExpungeAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// A single native call with no arguments beyond the handle.
        /// </summary>
        public bool ExpungeAndClose()
            {
            int retVal = CkImapU_ExpungeAndCloseW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of ExpungeAndClose.
        /// </summary>
        public Task ExpungeAndCloseAsync()
            {
            System.IntPtr retObj = CkImapU_ExpungeAndCloseAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// attachmentIndex is forwarded without a bounds check. saveToPath is passed as a string
        /// and is not checked or created here.
        /// </summary>
        public bool FetchAttachment(Email emailObject, int attachmentIndex, string saveToPath)
            {
            int retVal = CkImapU_FetchAttachmentW(this.m_pObj, emailObject == null ? System.IntPtr.Zero : emailObject.getImpl(), attachmentIndex, saveToPath);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Same arguments as FetchAttachment. The Email handle is lent without the wrapper keeping
        /// a reference.
        /// </summary>
        public Task FetchAttachmentAsync(Email emailObject, int attachmentIndex, string saveToPath)
            {
            System.IntPtr retObj = CkImapU_FetchAttachmentAsyncW(this.m_pObj, emailObject == null ? System.IntPtr.Zero : emailObject.getImpl(), attachmentIndex, saveToPath);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The result goes into the caller's BinData through its handle, and the bool only reports
        /// success. Either null argument becomes Zero.
        /// </summary>
        public bool FetchAttachmentBd(Email email, int attachmentIndex, BinData binData)
            {
            int retVal = CkImapU_FetchAttachmentBdW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachmentIndex, binData == null ? System.IntPtr.Zero : binData.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Both handles are lent. Keeping the Email and the BinData alive while the Task runs is up
        /// to the caller.
        /// </summary>
        public Task FetchAttachmentBdAsync(Email email, int attachmentIndex, BinData binData)
            {
            System.IntPtr retObj = CkImapU_FetchAttachmentBdAsyncW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachmentIndex, binData == null ? System.IntPtr.Zero : binData.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The output travels through a temporary native byte container, which is created, filled
        /// by the native call, read out by ckToBytes and then disposed. The int the native call
        /// returns is discarded, so the byte array is the only result.
        /// </summary>
        public byte[] FetchAttachmentBytes(Email email, int attachIndex)
            {
            System.IntPtr bytePtr0 = newCkByteData();
            CkImapU_FetchAttachmentBytesW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachIndex, bytePtr0);
            byte[] outBytes0 = ckToBytes(bytePtr0);
            // The container is disposed only after ckToBytes has read it, because the bytes are
            // unreachable once disposal runs.
            disposeCkByteData(bytePtr0);
            return outBytes0;
            }

        /// <summary>
        /// Unlike the blocking form, this one takes no container argument, only the Email handle
        /// and the index.
        /// </summary>
        public Task FetchAttachmentBytesAsync(Email email, int attachIndex)
            {
            System.IntPtr retObj = CkImapU_FetchAttachmentBytesAsyncW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachIndex);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// charset is forwarded verbatim, and sb is passed by handle. A null sb becomes Zero.
        /// </summary>
        public bool FetchAttachmentSb(Email email, int attachmentIndex, string charset, StringBuilder sb)
            {
            int retVal = CkImapU_FetchAttachmentSbW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachmentIndex, charset, sb == null ? System.IntPtr.Zero : sb.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Same arguments as FetchAttachmentSb. A Zero handle gives a null Task.
        /// </summary>
        public Task FetchAttachmentSbAsync(Email email, int attachmentIndex, string charset, StringBuilder sb)
            {
            System.IntPtr retObj = CkImapU_FetchAttachmentSbAsyncW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachmentIndex, charset, sb == null ? System.IntPtr.Zero : sb.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Returns text built by ckFromUni from the pointer that the lowercase entry point gives
        /// back.
        /// </summary>
        public string FetchAttachmentString(Email emailObject, int attachmentIndex, string charset)
            {
            System.IntPtr retStr = CkImapU_fetchAttachmentStringW(this.m_pObj, emailObject == null ? System.IntPtr.Zero : emailObject.getImpl(), attachmentIndex, charset);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// The capitalized Async entry point returns a handle rather than text.
        /// </summary>
        public Task FetchAttachmentStringAsync(Email emailObject, int attachmentIndex, string charset)
            {
            System.IntPtr retObj = CkImapU_FetchAttachmentStringAsyncW(this.m_pObj, emailObject == null ? System.IntPtr.Zero : emailObject.getImpl(), attachmentIndex, charset);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// A non-Zero handle becomes a new EmailBundle, and Zero gives null.
        /// </summary>
        public EmailBundle FetchBundle(MessageSet messageSet)
            {
            System.IntPtr retObj = CkImapU_FetchBundleW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
            }

        /// <summary>
        /// Async twin of FetchBundle. The MessageSet is lent by handle.
        /// </summary>
        public Task FetchBundleAsync(MessageSet messageSet)
            {
            System.IntPtr retObj = CkImapU_FetchBundleAsyncW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Returns a StringArray wrapper around the native handle, or null on Zero.
        /// </summary>
        public StringArray FetchBundleAsMime(MessageSet messageSet)
            {
            System.IntPtr retObj = CkImapU_FetchBundleAsMimeW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new StringArray(retObj);
            }

        /// <summary>
        /// Async twin of FetchBundleAsMime.
        /// </summary>
        public Task FetchBundleAsMimeAsync(MessageSet messageSet)
            {
            System.IntPtr retObj = CkImapU_FetchBundleAsMimeAsyncW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Two MessageSet arguments travel by handle along with the start and count, so the native
        /// side can work on the caller's objects. Either set may be null, in which case it becomes
        /// Zero.
        /// </summary>
        public EmailBundle FetchChunk(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet)
            {
            System.IntPtr retObj = CkImapU_FetchChunkW(this.m_pObj, startSeqNum, count, failedSet == null ? System.IntPtr.Zero : failedSet.getImpl(), fetchedSet == null ? System.IntPtr.Zero : fetchedSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
            }

        /// <summary>
        /// Same four arguments as FetchChunk. The caller keeps both sets alive while the Task
        /// exists.
        /// </summary>
        public Task FetchChunkAsync(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet)
            {
            System.IntPtr retObj = CkImapU_FetchChunkAsyncW(this.m_pObj, startSeqNum, count, failedSet == null ? System.IntPtr.Zero : failedSet.getImpl(), fetchedSet == null ? System.IntPtr.Zero : fetchedSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The flags come back as a string through ckFromUni, and bUid is sent as 1 or 0.
        /// </summary>
        public string FetchFlags(int msgId, bool bUid)
            {
            System.IntPtr retStr = CkImapU_fetchFlagsW(this.m_pObj, msgId, bUid ? 1 : 0);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin of FetchFlags, using the same 1 or 0 conversion.
        /// </summary>
        public Task FetchFlagsAsync(int msgId, bool bUid)
            {
            System.IntPtr retObj = CkImapU_FetchFlagsAsyncW(this.m_pObj, msgId, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// A non-Zero handle becomes an EmailBundle, and Zero gives null.
        /// </summary>
        public EmailBundle FetchHeaders(MessageSet messageSet)
            {
            System.IntPtr retObj = CkImapU_FetchHeadersW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
            }

        /// <summary>
        /// Async twin of FetchHeaders.
        /// </summary>
        public Task FetchHeadersAsync(MessageSet messageSet)
            {
            System.IntPtr retObj = CkImapU_FetchHeadersAsyncW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// startSeqNum and numMessages are forwarded unchanged. Nothing checks that they are
        /// positive.
        /// </summary>
        public EmailBundle FetchSequence(int startSeqNum, int numMessages)
            {
            System.IntPtr retObj = CkImapU_FetchSequenceW(this.m_pObj, startSeqNum, numMessages);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
            }

        /// <summary>
        /// Same unchecked ints as FetchSequence.
        /// </summary>
        public Task FetchSequenceAsync(int startSeqNum, int numMessages)
            {
            System.IntPtr retObj = CkImapU_FetchSequenceAsyncW(this.m_pObj, startSeqNum, numMessages);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Returns a StringArray or null, built from the same two ints.
        /// </summary>
        public StringArray FetchSequenceAsMime(int startSeqNum, int numMessages)
            {
            System.IntPtr retObj = CkImapU_FetchSequenceAsMimeW(this.m_pObj, startSeqNum, numMessages);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new StringArray(retObj);
            }

        /// <summary>
        /// Async twin of FetchSequenceAsMime.
        /// </summary>
        public Task FetchSequenceAsMimeAsync(int startSeqNum, int numMessages)
            {
            System.IntPtr retObj = CkImapU_FetchSequenceAsMimeAsyncW(this.m_pObj, startSeqNum, numMessages);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// An EmailBundle or null, built from the unchecked start and count.
        /// </summary>
        public EmailBundle FetchSequenceHeaders(int startSeqNum, int numMessages)
            {
            System.IntPtr retObj = CkImapU_FetchSequenceHeadersW(this.m_pObj, startSeqNum, numMessages);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
            }

        /// <summary>
        /// Async twin of FetchSequenceHeaders.
        /// </summary>
        public Task FetchSequenceHeadersAsync(int startSeqNum, int numMessages)
            {
            System.IntPtr retObj = CkImapU_FetchSequenceHeadersAsyncW(this.m_pObj, startSeqNum, numMessages);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// A non-Zero handle becomes a new Email, and Zero gives null.
        /// </summary>
        public Email FetchSingle(int msgId, bool bUid)
            {
            System.IntPtr retObj = CkImapU_FetchSingleW(this.m_pObj, msgId, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Email(retObj);
            }

        /// <summary>
        /// Async twin of FetchSingle.
        /// </summary>
        public Task FetchSingleAsync(int msgId, bool bUid)
            {
            System.IntPtr retObj = CkImapU_FetchSingleAsyncW(this.m_pObj, msgId, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The MIME text comes back through ckFromUni from the lowercase entry point.
        /// </summary>
        public string FetchSingleAsMime(int msgId, bool bUid)
            {
            System.IntPtr retStr = CkImapU_fetchSingleAsMimeW(this.m_pObj, msgId, bUid ? 1 : 0);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin, which returns a handle instead of text.
        /// </summary>
        public Task FetchSingleAsMimeAsync(int msgId, bool bUid)
            {
            System.IntPtr retObj = CkImapU_FetchSingleAsMimeAsyncW(this.m_pObj, msgId, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// sbMime is passed by handle, and the bool only reports success.
        /// </summary>
        public bool FetchSingleAsMimeSb(int msgId, bool bUid, StringBuilder sbMime)
            {
            int retVal = CkImapU_FetchSingleAsMimeSbW(this.m_pObj, msgId, bUid ? 1 : 0, sbMime == null ? System.IntPtr.Zero : sbMime.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin. The StringBuilder handle is lent without the wrapper keeping a reference.
        /// </summary>
        public Task FetchSingleAsMimeSbAsync(int msgId, bool bUid, StringBuilder sbMime)
            {
            System.IntPtr retObj = CkImapU_FetchSingleAsMimeSbAsyncW(this.m_pObj, msgId, bUid ? 1 : 0, sbMime == null ? System.IntPtr.Zero : sbMime.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Returns an Email or null from the native handle.
        /// </summary>
        public Email FetchSingleHeader(int msgId, bool bUid)
            {
            System.IntPtr retObj = CkImapU_FetchSingleHeaderW(this.m_pObj, msgId, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Email(retObj);
            }

        /// <summary>
        /// Async twin of FetchSingleHeader.
        /// </summary>
        public Task FetchSingleHeaderAsync(int msgId, bool bUid)
            {
            System.IntPtr retObj = CkImapU_FetchSingleHeaderAsyncW(this.m_pObj, msgId, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The parameter is spelled bUID here, but it is converted to 1 or 0 exactly like bUid
        /// elsewhere.
        /// </summary>
        public string FetchSingleHeaderAsMime(int msgId, bool bUID)
            {
            System.IntPtr retStr = CkImapU_fetchSingleHeaderAsMimeW(this.m_pObj, msgId, bUID ? 1 : 0);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Same bUID conversion as the blocking form.
        /// </summary>
        public Task FetchSingleHeaderAsMimeAsync(int msgId, bool bUID)
            {
            System.IntPtr retObj = CkImapU_FetchSingleHeaderAsMimeAsyncW(this.m_pObj, msgId, bUID ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// A MessageSet or null. Takes no arguments beyond the handle.
        /// </summary>
        public MessageSet GetAllUids()
            {
            System.IntPtr retObj = CkImapU_GetAllUidsW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new MessageSet(retObj);
            }

        /// <summary>
        /// Async twin of GetAllUids.
        /// </summary>
        public Task GetAllUidsAsync()
            {
            System.IntPtr retObj = CkImapU_GetAllUidsAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Blocking only. Reads from the Email's handle and returns the name through ckFromUni.
        /// </summary>
        public string GetMailAttachFilename(Email email, int attachIndex)
            {
            System.IntPtr retStr = CkImapU_getMailAttachFilenameW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachIndex);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Returns the native int unchanged, with no mapping of error values.
        /// </summary>
        public int GetMailAttachSize(Email email, int attachIndex)
            {
            int retVal = CkImapU_GetMailAttachSizeW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), attachIndex);
            return retVal;
            }

        /// <summary>
        /// The status comes back as a string through ckFromUni.
        /// </summary>
        public string GetMailboxStatus(string mailbox)
            {
            System.IntPtr retStr = CkImapU_getMailboxStatusW(this.m_pObj, mailbox);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin of GetMailboxStatus.
        /// </summary>
        public Task GetMailboxStatusAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_GetMailboxStatusAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Returns the native int unchanged rather than a bool, so callers see whatever value the
        /// native side gives.
        /// </summary>
        public int GetMailFlag(Email email, string flagName)
            {
            int retVal = CkImapU_GetMailFlagW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), flagName);
            return retVal;
            }

        /// <summary>
        /// Returns the native int unchanged. A null email becomes Zero.
        /// </summary>
        public int GetMailNumAttach(Email email)
            {
            int retVal = CkImapU_GetMailNumAttachW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl());
            return retVal;
            }

        /// <summary>
        /// Returns the native int unchanged. As a signed 32-bit value, it reads negative if the top
        /// bit is set.
        /// </summary>
        public int GetMailSize(Email email)
            {
            int retVal = CkImapU_GetMailSizeW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl());
            return retVal;
            }

        /// <summary>
        /// quotaRoot is forwarded verbatim, and the reply comes back as a string.
        /// </summary>
        public string GetQuota(string quotaRoot)
            {
            System.IntPtr retStr = CkImapU_getQuotaW(this.m_pObj, quotaRoot);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin of GetQuota.
        /// </summary>
        public Task GetQuotaAsync(string quotaRoot)
            {
            System.IntPtr retObj = CkImapU_GetQuotaAsyncW(this.m_pObj, quotaRoot);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards the mailbox name and returns the native string through ckFromUni.
        /// </summary>
        public string GetQuotaRoot(string mailboxName)
            {
            System.IntPtr retStr = CkImapU_getQuotaRootW(this.m_pObj, mailboxName);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin of GetQuotaRoot.
        /// </summary>
        public Task GetQuotaRootAsync(string mailboxName)
            {
            System.IntPtr retObj = CkImapU_GetQuotaRootAsyncW(this.m_pObj, mailboxName);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Blocking only. A non-Zero handle becomes a new Cert, and Zero gives null.
        /// </summary>
        public Cert GetSslServerCert()
            {
            System.IntPtr retObj = CkImapU_GetSslServerCertW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Cert(retObj);
            }

        /// <summary>
        /// Takes the response text as an argument, so it can test a string obtained earlier, such
        /// as one from Capability, without this wrapper storing it.
        /// </summary>
        public bool HasCapability(string name, string capabilityResponse)
            {
            int retVal = CkImapU_HasCapabilityW(this.m_pObj, name, capabilityResponse);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// timeoutMs is forwarded as it is with no unit conversion, and the reply comes back as a
        /// string.
        /// </summary>
        public string IdleCheck(int timeoutMs)
            {
            System.IntPtr retStr = CkImapU_idleCheckW(this.m_pObj, timeoutMs);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin of IdleCheck, using the same unconverted timeout.
        /// </summary>
        public Task IdleCheckAsync(int timeoutMs)
            {
            System.IntPtr retObj = CkImapU_IdleCheckAsyncW(this.m_pObj, timeoutMs);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// This wrapper keeps no idle state, so nothing here enforces calling IdleStart before
        /// IdleCheck or IdleDone.
        /// </summary>
        public bool IdleDone()
            {
            int retVal = CkImapU_IdleDoneW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of IdleDone.
        /// </summary>
        public Task IdleDoneAsync()
            {
            System.IntPtr retObj = CkImapU_IdleDoneAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Starts nothing on the managed side. The call only forwards the handle.
        /// </summary>
        public bool IdleStart()
            {
            int retVal = CkImapU_IdleStartW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of IdleStart.
        /// </summary>
        public Task IdleStartAsync()
            {
            System.IntPtr retObj = CkImapU_IdleStartAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Blocking only, like IsLoggedIn and IsUnlocked below. Each read is a fresh native call.
        /// </summary>
        public bool IsConnected()
            {
            int retVal = CkImapU_IsConnectedW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Makes a fresh native call each time. A nonzero result reads as true.
        /// </summary>
        public bool IsLoggedIn()
            {
            int retVal = CkImapU_IsLoggedInW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Blocking only, with no Async twin.
        /// </summary>
        public bool IsUnlocked()
            {
            int retVal = CkImapU_IsUnlockedW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Both strings are forwarded verbatim, wildcards included. The result is a new Mailboxes
        /// wrapper or null.
        /// </summary>
        public Mailboxes ListMailboxes(string reference, string wildcardedMailbox)
            {
            System.IntPtr retObj = CkImapU_ListMailboxesW(this.m_pObj, reference, wildcardedMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Mailboxes(retObj);
            }

        /// <summary>
        /// Async twin of ListMailboxes.
        /// </summary>
        public Task ListMailboxesAsync(string reference, string wildcardedMailbox)
            {
            System.IntPtr retObj = CkImapU_ListMailboxesAsyncW(this.m_pObj, reference, wildcardedMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Takes the same two strings as ListMailboxes and returns a Mailboxes wrapper or null.
        /// </summary>
        public Mailboxes ListSubscribed(string reference, string wildcardedMailbox)
            {
            System.IntPtr retObj = CkImapU_ListSubscribedW(this.m_pObj, reference, wildcardedMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Mailboxes(retObj);
            }

        /// <summary>
        /// Async twin of ListSubscribed.
        /// </summary>
        public Task ListSubscribedAsync(string reference, string wildcardedMailbox)
            {
            System.IntPtr retObj = CkImapU_ListSubscribedAsyncW(this.m_pObj, reference, wildcardedMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// loginName and password are marshaled as UTF-16 for the call, and the wrapper keeps
        /// neither of them.
        /// </summary>
        public bool Login(string loginName, string password)
            {
            int retVal = CkImapU_LoginW(this.m_pObj, loginName, password);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The credentials are passed only for this call, and the Task is returned or null.
        /// </summary>
        public Task LoginAsync(string loginName, string password)
            {
            System.IntPtr retObj = CkImapU_LoginAsyncW(this.m_pObj, loginName, password);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards only the handle. A nonzero result means success.
        /// </summary>
        public bool Logout()
            {
            int retVal = CkImapU_LogoutW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of Logout.
        /// </summary>
        public Task LogoutAsync()
            {
            System.IntPtr retObj = CkImapU_LogoutAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The MessageSet is passed by handle, and destFolder is passed verbatim.
        /// </summary>
        public bool MoveMessages(MessageSet messageSet, string destFolder)
            {
            int retVal = CkImapU_MoveMessagesW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl(), destFolder);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of MoveMessages. The caller keeps the set alive.
        /// </summary>
        public Task MoveMessagesAsync(MessageSet messageSet, string destFolder)
            {
            System.IntPtr retObj = CkImapU_MoveMessagesAsyncW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl(), destFolder);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards only the handle.
        /// </summary>
        public bool Noop()
            {
            int retVal = CkImapU_NoopW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of Noop.
        /// </summary>
        public Task NoopAsync()
            {
            System.IntPtr retObj = CkImapU_NoopAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Passes the caller's Email by handle. A nonzero result means success.
        /// </summary>
        public bool RefetchMailFlags(Email email)
            {
            int retVal = CkImapU_RefetchMailFlagsW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin. The Email is lent without the wrapper keeping a reference.
        /// </summary>
        public Task RefetchMailFlagsAsync(Email email)
            {
            System.IntPtr retObj = CkImapU_RefetchMailFlagsAsyncW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Both names are forwarded verbatim.
        /// </summary>
        public bool RenameMailbox(string fromMailbox, string toMailbox)
            {
            int retVal = CkImapU_RenameMailboxW(this.m_pObj, fromMailbox, toMailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of RenameMailbox.
        /// </summary>
        public Task RenameMailboxAsync(string fromMailbox, string toMailbox)
            {
            System.IntPtr retObj = CkImapU_RenameMailboxAsyncW(this.m_pObj, fromMailbox, toMailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The path is forwarded without being checked. Blocking only.
        /// </summary>
        public bool SaveLastError(string path)
            {
            int retVal = CkImapU_SaveLastErrorW(this.m_pObj, path);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// criteria is forwarded verbatim, neither built nor escaped here, and bUid becomes 1 or 0.
        /// The result is a MessageSet or null.
        /// </summary>
        public MessageSet Search(string criteria, bool bUid)
            {
            System.IntPtr retObj = CkImapU_SearchW(this.m_pObj, criteria, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new MessageSet(retObj);
            }

        /// <summary>
        /// Async twin of Search.
        /// </summary>
        public Task SearchAsync(string criteria, bool bUid)
            {
            System.IntPtr retObj = CkImapU_SearchAsyncW(this.m_pObj, criteria, bUid ? 1 : 0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards the mailbox name. A nonzero result means success.
        /// </summary>
        public bool SelectMailbox(string mailbox)
            {
            int retVal = CkImapU_SelectMailboxW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SelectMailbox.
        /// </summary>
        public Task SelectMailboxAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_SelectMailboxAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The command text is sent unchanged through the lowercase string-returning entry point,
        /// and the reply comes back through ckFromUni.
        /// </summary>
        public string SendRawCommand(string cmd)
            {
            System.IntPtr retStr = CkImapU_sendRawCommandW(this.m_pObj, cmd);
            return ckFromUni(retStr);
            }

        /// <summary>
        /// Async twin, which returns a handle instead of text.
        /// </summary>
        public Task SendRawCommandAsync(string cmd)
            {
            System.IntPtr retObj = CkImapU_SendRawCommandAsyncW(this.m_pObj, cmd);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Sends the same command, but the reply comes back as bytes through a temporary container
        /// that ckToBytes reads before disposal. The native int result is discarded.
        /// </summary>
        public byte[] SendRawCommandB(string cmd)
            {
            System.IntPtr bytePtr0 = newCkByteData();
            CkImapU_SendRawCommandBW(this.m_pObj, cmd, bytePtr0);
            byte[] outBytes0 = ckToBytes(bytePtr0);
            disposeCkByteData(bytePtr0);
            return outBytes0;
            }

        /// <summary>
        /// Async twin of SendRawCommandB. No container is involved.
        /// </summary>
        public Task SendRawCommandBAsync(string cmd)
            {
            System.IntPtr retObj = CkImapU_SendRawCommandBAsyncW(this.m_pObj, cmd);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Uses two containers: bytePtr1 carries the command bytes in, and bytePtr0 receives the
        /// reply. The input buffer and its container are freed after the call, and then the reply
        /// is read before its own container is disposed.
        /// </summary>
        public byte[] SendRawCommandC(byte[] cmd)
            {
            System.IntPtr bytePtr0 = newCkByteData();
            System.IntPtr bytePtr1 = newCkByteData();
            System.IntPtr ptr_cmd = ckFromBytes(cmd, bytePtr1);

            // The native int result is discarded, so the returned bytes are the only outcome.
            CkImapU_SendRawCommandCW(this.m_pObj, bytePtr1, bytePtr0);

            if (ptr_cmd != System.IntPtr.Zero) { Marshal.FreeHGlobal(ptr_cmd); }
            disposeCkByteData(bytePtr1);
            byte[] outBytes0 = ckToBytes(bytePtr0);
            disposeCkByteData(bytePtr0);
            return outBytes0;
            }

        /// <summary>
        /// The input container and its unmanaged buffer are released as soon as the native call
        /// returns, before the Task is wrapped. Only one container is used because no reply bytes
        /// are read here.
        /// </summary>
        public Task SendRawCommandCAsync(byte[] cmd)
            {
            System.IntPtr bytePtr0 = newCkByteData();
            System.IntPtr ptr_cmd = ckFromBytes(cmd, bytePtr0);
            System.IntPtr retObj = CkImapU_SendRawCommandCAsyncW(this.m_pObj, bytePtr0);
            if (ptr_cmd != System.IntPtr.Zero) { Marshal.FreeHGlobal(ptr_cmd); }
            disposeCkByteData(bytePtr0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The Cert is passed by handle, and null becomes Zero. Blocking only.
        /// </summary>
        public bool SetDecryptCert(Cert cert)
            {
            int retVal = CkImapU_SetDecryptCertW(this.m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The Cert and the PrivateKey both pass by handle. Either may be null, in which case it
        /// becomes Zero.
        /// </summary>
        public bool SetDecryptCert2(Cert cert, PrivateKey key)
            {
            int retVal = CkImapU_SetDecryptCert2W(this.m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), key == null ? System.IntPtr.Zero : key.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// value is an int forwarded unchanged, not a bool reduced to 0 or 1, so any int reaches
        /// the native side.
        /// </summary>
        public bool SetFlag(int msgId, bool bUid, string flagName, int value)
            {
            int retVal = CkImapU_SetFlagW(this.m_pObj, msgId, bUid ? 1 : 0, flagName, value);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Same int value passthrough as SetFlag.
        /// </summary>
        public Task SetFlagAsync(int msgId, bool bUid, string flagName, int value)
            {
            System.IntPtr retObj = CkImapU_SetFlagAsyncW(this.m_pObj, msgId, bUid ? 1 : 0, flagName, value);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The MessageSet is passed by handle, and value is passed as an unchanged int.
        /// </summary>
        public bool SetFlags(MessageSet messageSet, string flagName, int value)
            {
            int retVal = CkImapU_SetFlagsW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl(), flagName, value);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SetFlags.
        /// </summary>
        public Task SetFlagsAsync(MessageSet messageSet, string flagName, int value)
            {
            System.IntPtr retObj = CkImapU_SetFlagsAsyncW(this.m_pObj, messageSet == null ? System.IntPtr.Zero : messageSet.getImpl(), flagName, value);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Passes the Email handle, the flag name and an unchanged int.
        /// </summary>
        public bool SetMailFlag(Email email, string flagName, int value)
            {
            int retVal = CkImapU_SetMailFlagW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), flagName, value);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SetMailFlag.
        /// </summary>
        public Task SetMailFlagAsync(Email email, string flagName, int value)
            {
            System.IntPtr retObj = CkImapU_SetMailFlagAsyncW(this.m_pObj, email == null ? System.IntPtr.Zero : email.getImpl(), flagName, value);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// quota is a signed int with no range check, and resource is a string forwarded verbatim.
        /// </summary>
        public bool SetQuota(string quotaRoot, string resource, int quota)
            {
            int retVal = CkImapU_SetQuotaW(this.m_pObj, quotaRoot, resource, quota);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SetQuota.
        /// </summary>
        public Task SetQuotaAsync(string quotaRoot, string resource, int quota)
            {
            System.IntPtr retObj = CkImapU_SetQuotaAsyncW(this.m_pObj, quotaRoot, resource, quota);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The Cert is passed by handle. Blocking only.
        /// </summary>
        public bool SetSslClientCert(Cert cert)
            {
            int retVal = CkImapU_SetSslClientCertW(this.m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// pemDataOrFilename is forwarded as one string. The wrapper does not decide whether it
        /// holds data or a path.
        /// </summary>
        public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
            {
            int retVal = CkImapU_SetSslClientCertPemW(this.m_pObj, pemDataOrFilename, pemPassword);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Both strings are forwarded. The file is not checked here.
        /// </summary>
        public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
            {
            int retVal = CkImapU_SetSslClientCertPfxW(this.m_pObj, pfxFilename, pfxPassword);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The SshKey is passed by handle, and null becomes Zero.
        /// </summary>
        public bool SshAuthenticatePk(string sshLogin, SshKey privateKey)
            {
            int retVal = CkImapU_SshAuthenticatePkW(this.m_pObj, sshLogin, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin. The key handle is lent without the wrapper keeping a reference.
        /// </summary>
        public Task SshAuthenticatePkAsync(string sshLogin, SshKey privateKey)
            {
            System.IntPtr retObj = CkImapU_SshAuthenticatePkAsyncW(this.m_pObj, sshLogin, privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Both strings are forwarded for this call only.
        /// </summary>
        public bool SshAuthenticatePw(string sshLogin, string sshPassword)
            {
            int retVal = CkImapU_SshAuthenticatePwW(this.m_pObj, sshLogin, sshPassword);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SshAuthenticatePw.
        /// </summary>
        public Task SshAuthenticatePwAsync(string sshLogin, string sshPassword)
            {
            System.IntPtr retObj = CkImapU_SshAuthenticatePwAsyncW(this.m_pObj, sshLogin, sshPassword);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards only the handle.
        /// </summary>
        public bool SshCloseTunnel()
            {
            int retVal = CkImapU_SshCloseTunnelW(this.m_pObj);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SshCloseTunnel.
        /// </summary>
        public Task SshCloseTunnelAsync()
            {
            System.IntPtr retObj = CkImapU_SshCloseTunnelAsyncW(this.m_pObj);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// sshPort is a signed int forwarded unchanged.
        /// </summary>
        public bool SshOpenTunnel(string sshHostname, int sshPort)
            {
            int retVal = CkImapU_SshOpenTunnelW(this.m_pObj, sshHostname, sshPort);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of SshOpenTunnel.
        /// </summary>
        public Task SshOpenTunnelAsync(string sshHostname, int sshPort)
            {
            System.IntPtr retObj = CkImapU_SshOpenTunnelAsyncW(this.m_pObj, sshHostname, sshPort);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// flagNames is forwarded verbatim, and value is an int, as in SetFlag.
        /// </summary>
        public bool StoreFlags(int msgId, bool bUid, string flagNames, int value)
            {
            int retVal = CkImapU_StoreFlagsW(this.m_pObj, msgId, bUid ? 1 : 0, flagNames, value);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of StoreFlags.
        /// </summary>
        public Task StoreFlagsAsync(int msgId, bool bUid, string flagNames, int value)
            {
            System.IntPtr retObj = CkImapU_StoreFlagsAsyncW(this.m_pObj, msgId, bUid ? 1 : 0, flagNames, value);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// Forwards the mailbox name.
        /// </summary>
        public bool Subscribe(string mailbox)
            {
            int retVal = CkImapU_SubscribeW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of Subscribe.
        /// </summary>
        public Task SubscribeAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_SubscribeAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// unlockCode is forwarded verbatim, and the wrapper keeps no record of it.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
            {
            int retVal = CkImapU_UnlockComponentW(this.m_pObj, unlockCode);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Forwards the mailbox name.
        /// </summary>
        public bool Unsubscribe(string mailbox)
            {
            int retVal = CkImapU_UnsubscribeW(this.m_pObj, mailbox);
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Async twin of Unsubscribe.
        /// </summary>
        public Task UnsubscribeAsync(string mailbox)
            {
            System.IntPtr retObj = CkImapU_UnsubscribeAsyncW(this.m_pObj, mailbox);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
            }

        /// <summary>
        /// The vault is passed by handle, and null becomes Zero.
        /// </summary>
        public bool UseCertVault(XmlCertVault vault)
            {
            int retVal = CkImapU_UseCertVaultW(this.m_pObj, vault == null ? System.IntPtr.Zero : vault.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// The Ssh wrapper is passed by handle, and no managed reference to it is kept here.
        /// </summary>
        public bool UseSsh(Ssh ssh)
            {
            int retVal = CkImapU_UseSshW(this.m_pObj, ssh == null ? System.IntPtr.Zero : ssh.getImpl());
            return (retVal == 0) ? false : true;
            }

        /// <summary>
        /// Socket here is the handle-bearing type from this namespace, not
        /// System.Net.Sockets.Socket, which this file does not import. A null tunnel becomes Zero.
        /// </summary>
        public bool UseSshTunnel(Socket tunnel)
            {
            int retVal = CkImapU_UseSshTunnelW(this.m_pObj, tunnel == null ? System.IntPtr.Zero : tunnel.getImpl());
            return (retVal == 0) ? false : true;
            }



        // setFnAbortCheck assumes the AbortCheck signature matches that necessary for the C callback.
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnAbortCheckW(System.IntPtr objPtr, AbortCheck delegateFn);

        /// <summary>
        /// Each setFn import takes the managed delegate type directly, so the marshaler produces a
        /// native function pointer for it on every call. None of the imports in this file sets
        /// CallingConvention, so the platform default applies.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnPercentDoneW(System.IntPtr objPtr, PercentDone delegateFn);

        /// <summary>
        /// Takes the ProgressInfo delegate, whose two strings are LPWStr.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnProgressInfoW(System.IntPtr objPtr, ProgressInfo delegateFn);

        /// <summary>
        /// Takes the TaskIdCompleted delegate with its single int.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnTaskIdCompletedW(System.IntPtr objPtr, TaskIdCompleted delegateFn);

        /// <summary>
        /// Takes the TextData delegate.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnTextDataW(System.IntPtr objPtr, TextData delegateFn);



        /// <summary>
        /// bCallbackOwned is an int rather than a bool, matching the 1 or 0 convention used for
        /// every boolean in this file.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_Create2W(int bCallbackOwned);

        /// <summary>
        /// Takes the handle as its only argument and returns nothing, so disposal cannot report
        /// failure.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_DisposeW(System.IntPtr handle);

        /// <summary>
        /// Boolean properties are imported as int getters and int putters. The conversion to bool
        /// happens in the property bodies.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getAbortCurrentW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putAbortCurrentW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getAppendSeenW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putAppendSeenW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only int properties get a getter import and no put import.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getAppendUidW(System.IntPtr objPtr);

        /// <summary>
        /// String getters are declared to return IntPtr rather than string. With a string return
        /// type the marshaler would free the native buffer itself, so the raw pointer is handed to
        /// ckFromUni instead.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_authMethodW(System.IntPtr objPtr);

        /// <summary>
        /// String setters take a C# string, which CharSet.Unicode marshals as a UTF-16 pointer that
        /// is valid for the duration of the call.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putAuthMethodW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_authzIdW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putAuthzIdW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getAutoDownloadAttachmentsW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putAutoDownloadAttachmentsW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getAutoFixW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putAutoFixW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_clientIpAddressW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putClientIpAddressW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_connectedToHostW(System.IntPtr objPtr);

        /// <summary>
        /// Int properties map straight onto int get and put entry points with no conversion.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getConnectTimeoutW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putConnectTimeoutW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_debugLogFilePathW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putDebugLogFilePathW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_domainW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putDomainW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getHeartbeatMsW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHeartbeatMsW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_httpProxyAuthMethodW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyAuthMethodW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_httpProxyDomainW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyDomainW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_httpProxyHostnameW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyHostnameW(System.IntPtr objPtr, string newVal);

        /// <summary>
        /// Returns the secret as a pointer for ckFromUni, like any other string getter.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_httpProxyPasswordW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyPasswordW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getHttpProxyPortW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyPortW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_httpProxyUsernameW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyUsernameW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getKeepSessionLogW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putKeepSessionLogW(System.IntPtr objPtr, int newVal);

        /// <summary>
        /// Read-only string properties have only this kind of pointer-returning import.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastAppendedMimeW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastCommandW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastErrorHtmlW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastErrorTextW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastErrorXmlW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastIntermediateResponseW(System.IntPtr objPtr);

        /// <summary>
        /// LastMethodSuccess is the one Last* value that also has a put import.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getLastMethodSuccessW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putLastMethodSuccessW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastResponseW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_lastResponseCodeW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_loggedInUserW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getNumMessagesW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getPeekModeW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putPeekModeW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getPercentDoneScaleW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putPercentDoneScaleW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getPortW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putPortW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getPreferIpv6W(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putPreferIpv6W(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getReadTimeoutW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putReadTimeoutW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getRequireSslCertVerifyW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putRequireSslCertVerifyW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_searchCharsetW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSearchCharsetW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_selectedMailboxW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSendBufferSizeW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSendBufferSizeW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_separatorCharW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSeparatorCharW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_sessionLogW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_socksHostnameW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSocksHostnameW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_socksPasswordW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSocksPasswordW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSocksPortW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSocksPortW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_socksUsernameW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSocksUsernameW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSocksVersionW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSocksVersionW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSoRcvBufW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSoRcvBufW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSoSndBufW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSoSndBufW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSslW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSslW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_sslAllowedCiphersW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSslAllowedCiphersW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_sslProtocolW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putSslProtocolW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getSslServerCertVerifiedW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getStartTlsW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putStartTlsW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_tlsCipherSuiteW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_tlsPinSetW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putTlsPinSetW(System.IntPtr objPtr, string newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_tlsVersionW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getUidNextW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getUidValidityW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_getVerboseLoggingW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_putVerboseLoggingW(System.IntPtr objPtr, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_versionW(System.IntPtr objPtr);

        /// <summary>
        /// Byte arrays cross as an IntPtr to a native byte container rather than as a managed
        /// array, which is why the caller builds the container first.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AddPfxSourceDataW(System.IntPtr objPtr, System.IntPtr pfxBytes, string pfxPassword);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AddPfxSourceFileW(System.IntPtr objPtr, string pfxFilePath, string pfxPassword);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AppendMailW(System.IntPtr objPtr, string mailbox, System.IntPtr email);

        /// <summary>
        /// Async imports return an IntPtr handle for the Task wrapper instead of an int result.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_AppendMailAsyncW(System.IntPtr objPtr, string mailbox, System.IntPtr email);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeW(System.IntPtr objPtr, string mailbox, string mimeText);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_AppendMimeAsyncW(System.IntPtr objPtr, string mailbox, string mimeText);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithDateStrW(System.IntPtr objPtr, string mailbox, string mimeText, string internalDateStr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_AppendMimeWithDateStrAsyncW(System.IntPtr objPtr, string mailbox, string mimeText, string internalDateStr);

        /// <summary>
        /// Four ints carry the bools in the order seen, flagged, answered, draft, and the wrapper
        /// method must keep that order.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithFlagsW(System.IntPtr objPtr, string mailbox, string mimeText, int seen, int flagged, int answered, int draft);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_AppendMimeWithFlagsAsyncW(System.IntPtr objPtr, string mailbox, string mimeText, int seen, int flagged, int answered, int draft);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithFlagsSbW(System.IntPtr objPtr, string mailbox, System.IntPtr sbMime, int seen, int flagged, int answered, int draft);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_AppendMimeWithFlagsSbAsyncW(System.IntPtr objPtr, string mailbox, System.IntPtr sbMime, int seen, int flagged, int answered, int draft);

        /// <summary>
        /// The lowercase name returns a string pointer, while CapabilityAsyncW below returns a task
        /// handle.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_capabilityW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CapabilityAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_CheckConnectionW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CheckForNewEmailW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CheckForNewEmailAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_ClearSessionLogW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_CloseMailboxW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CloseMailboxAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_ConnectW(System.IntPtr objPtr, string domainName);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ConnectAsyncW(System.IntPtr objPtr, string domainName);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_CopyW(System.IntPtr objPtr, int msgId, int bUid, string copyToMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CopyAsyncW(System.IntPtr objPtr, int msgId, int bUid, string copyToMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_CopyMultipleW(System.IntPtr objPtr, System.IntPtr messageSet, string copyToMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CopyMultipleAsyncW(System.IntPtr objPtr, System.IntPtr messageSet, string copyToMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_CopySequenceW(System.IntPtr objPtr, int startSeqNum, int count, string copyToMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CopySequenceAsyncW(System.IntPtr objPtr, int startSeqNum, int count, string copyToMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_CreateMailboxW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_CreateMailboxAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_DeleteMailboxW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_DeleteMailboxAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_DisconnectW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_DisconnectAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_ExamineMailboxW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ExamineMailboxAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_ExpungeW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ExpungeAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_ExpungeAndCloseW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ExpungeAndCloseAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentW(System.IntPtr objPtr, System.IntPtr emailObject, int attachmentIndex, string saveToPath);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchAttachmentAsyncW(System.IntPtr objPtr, System.IntPtr emailObject, int attachmentIndex, string saveToPath);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentBdW(System.IntPtr objPtr, System.IntPtr email, int attachmentIndex, System.IntPtr binData);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchAttachmentBdAsyncW(System.IntPtr objPtr, System.IntPtr email, int attachmentIndex, System.IntPtr binData);

        /// <summary>
        /// pRetVal is the output byte container. The int return is declared, but the wrapper
        /// ignores it.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentBytesW(System.IntPtr objPtr, System.IntPtr email, int attachIndex, System.IntPtr pRetVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchAttachmentBytesAsyncW(System.IntPtr objPtr, System.IntPtr email, int attachIndex);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentSbW(System.IntPtr objPtr, System.IntPtr email, int attachmentIndex, string charset, System.IntPtr sb);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchAttachmentSbAsyncW(System.IntPtr objPtr, System.IntPtr email, int attachmentIndex, string charset, System.IntPtr sb);

        /// <summary>
        /// The lowercase entry point returns a string pointer rather than a success int.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_fetchAttachmentStringW(System.IntPtr objPtr, System.IntPtr emailObject, int attachmentIndex, string charset);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchAttachmentStringAsyncW(System.IntPtr objPtr, System.IntPtr emailObject, int attachmentIndex, string charset);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchBundleW(System.IntPtr objPtr, System.IntPtr messageSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchBundleAsyncW(System.IntPtr objPtr, System.IntPtr messageSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchBundleAsMimeW(System.IntPtr objPtr, System.IntPtr messageSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchBundleAsMimeAsyncW(System.IntPtr objPtr, System.IntPtr messageSet);

        /// <summary>
        /// Both MessageSet handles are plain IntPtr values, with Zero standing for null.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchChunkW(System.IntPtr objPtr, int startSeqNum, int count, System.IntPtr failedSet, System.IntPtr fetchedSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchChunkAsyncW(System.IntPtr objPtr, int startSeqNum, int count, System.IntPtr failedSet, System.IntPtr fetchedSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_fetchFlagsW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchFlagsAsyncW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchHeadersW(System.IntPtr objPtr, System.IntPtr messageSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchHeadersAsyncW(System.IntPtr objPtr, System.IntPtr messageSet);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSequenceW(System.IntPtr objPtr, int startSeqNum, int numMessages);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSequenceAsyncW(System.IntPtr objPtr, int startSeqNum, int numMessages);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSequenceAsMimeW(System.IntPtr objPtr, int startSeqNum, int numMessages);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSequenceAsMimeAsyncW(System.IntPtr objPtr, int startSeqNum, int numMessages);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSequenceHeadersW(System.IntPtr objPtr, int startSeqNum, int numMessages);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSequenceHeadersAsyncW(System.IntPtr objPtr, int startSeqNum, int numMessages);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleAsyncW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_fetchSingleAsMimeW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleAsMimeAsyncW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_FetchSingleAsMimeSbW(System.IntPtr objPtr, int msgId, int bUid, System.IntPtr sbMime);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleAsMimeSbAsyncW(System.IntPtr objPtr, int msgId, int bUid, System.IntPtr sbMime);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleHeaderW(System.IntPtr objPtr, int msgId, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleHeaderAsyncW(System.IntPtr objPtr, int msgId, int bUid);

        /// <summary>
        /// Keeps the bUID spelling used by the wrapper method.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_fetchSingleHeaderAsMimeW(System.IntPtr objPtr, int msgId, int bUID);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_FetchSingleHeaderAsMimeAsyncW(System.IntPtr objPtr, int msgId, int bUID);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_GetAllUidsW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_GetAllUidsAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_getMailAttachFilenameW(System.IntPtr objPtr, System.IntPtr email, int attachIndex);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_GetMailAttachSizeW(System.IntPtr objPtr, System.IntPtr email, int attachIndex);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_getMailboxStatusW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_GetMailboxStatusAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_GetMailFlagW(System.IntPtr objPtr, System.IntPtr email, string flagName);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_GetMailNumAttachW(System.IntPtr objPtr, System.IntPtr email);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_GetMailSizeW(System.IntPtr objPtr, System.IntPtr email);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_getQuotaW(System.IntPtr objPtr, string quotaRoot);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_GetQuotaAsyncW(System.IntPtr objPtr, string quotaRoot);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_getQuotaRootW(System.IntPtr objPtr, string mailboxName);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_GetQuotaRootAsyncW(System.IntPtr objPtr, string mailboxName);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_GetSslServerCertW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_HasCapabilityW(System.IntPtr objPtr, string name, string capabilityResponse);

        /// <summary>
        /// The lowercase name marks a string-pointer return.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_idleCheckW(System.IntPtr objPtr, int timeoutMs);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_IdleCheckAsyncW(System.IntPtr objPtr, int timeoutMs);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_IdleDoneW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_IdleDoneAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_IdleStartW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_IdleStartAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_IsConnectedW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_IsLoggedInW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_IsUnlockedW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ListMailboxesW(System.IntPtr objPtr, string reference, string wildcardedMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ListMailboxesAsyncW(System.IntPtr objPtr, string reference, string wildcardedMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ListSubscribedW(System.IntPtr objPtr, string reference, string wildcardedMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_ListSubscribedAsyncW(System.IntPtr objPtr, string reference, string wildcardedMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_LoginW(System.IntPtr objPtr, string loginName, string password);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_LoginAsyncW(System.IntPtr objPtr, string loginName, string password);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_LogoutW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_LogoutAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_MoveMessagesW(System.IntPtr objPtr, System.IntPtr messageSet, string destFolder);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_MoveMessagesAsyncW(System.IntPtr objPtr, System.IntPtr messageSet, string destFolder);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_NoopW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_NoopAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_RefetchMailFlagsW(System.IntPtr objPtr, System.IntPtr email);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_RefetchMailFlagsAsyncW(System.IntPtr objPtr, System.IntPtr email);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_RenameMailboxW(System.IntPtr objPtr, string fromMailbox, string toMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_RenameMailboxAsyncW(System.IntPtr objPtr, string fromMailbox, string toMailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SaveLastErrorW(System.IntPtr objPtr, string path);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SearchW(System.IntPtr objPtr, string criteria, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SearchAsyncW(System.IntPtr objPtr, string criteria, int bUid);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SelectMailboxW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SelectMailboxAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_sendRawCommandW(System.IntPtr objPtr, string cmd);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SendRawCommandAsyncW(System.IntPtr objPtr, string cmd);

        /// <summary>
        /// pRetVal receives the reply bytes, and the int result is not read by the wrapper.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SendRawCommandBW(System.IntPtr objPtr, string cmd, System.IntPtr pRetVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SendRawCommandBAsyncW(System.IntPtr objPtr, string cmd);

        /// <summary>
        /// cmd is an input container and pRetVal an output container, both passed as IntPtr.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SendRawCommandCW(System.IntPtr objPtr, System.IntPtr cmd, System.IntPtr pRetVal);

        /// <summary>
        /// Takes only the input container and returns a task handle.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SendRawCommandCAsyncW(System.IntPtr objPtr, System.IntPtr cmd);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetDecryptCertW(System.IntPtr objPtr, System.IntPtr cert);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetDecryptCert2W(System.IntPtr objPtr, System.IntPtr cert, System.IntPtr key);

        /// <summary>
        /// value is a plain int, passed without bool conversion.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetFlagW(System.IntPtr objPtr, int msgId, int bUid, string flagName, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SetFlagAsyncW(System.IntPtr objPtr, int msgId, int bUid, string flagName, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetFlagsW(System.IntPtr objPtr, System.IntPtr messageSet, string flagName, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SetFlagsAsyncW(System.IntPtr objPtr, System.IntPtr messageSet, string flagName, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetMailFlagW(System.IntPtr objPtr, System.IntPtr email, string flagName, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SetMailFlagAsyncW(System.IntPtr objPtr, System.IntPtr email, string flagName, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetQuotaW(System.IntPtr objPtr, string quotaRoot, string resource, int quota);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SetQuotaAsyncW(System.IntPtr objPtr, string quotaRoot, string resource, int quota);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertW(System.IntPtr objPtr, System.IntPtr cert);

        /// <summary>
        /// Takes both PEM strings as UTF-16.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertPemW(System.IntPtr objPtr, string pemDataOrFilename, string pemPassword);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertPfxW(System.IntPtr objPtr, string pfxFilename, string pfxPassword);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SshAuthenticatePkW(System.IntPtr objPtr, string sshLogin, System.IntPtr privateKey);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SshAuthenticatePkAsyncW(System.IntPtr objPtr, string sshLogin, System.IntPtr privateKey);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SshAuthenticatePwW(System.IntPtr objPtr, string sshLogin, string sshPassword);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SshAuthenticatePwAsyncW(System.IntPtr objPtr, string sshLogin, string sshPassword);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SshCloseTunnelW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SshCloseTunnelAsyncW(System.IntPtr objPtr);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SshOpenTunnelW(System.IntPtr objPtr, string sshHostname, int sshPort);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SshOpenTunnelAsyncW(System.IntPtr objPtr, string sshHostname, int sshPort);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_StoreFlagsW(System.IntPtr objPtr, int msgId, int bUid, string flagNames, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_StoreFlagsAsyncW(System.IntPtr objPtr, int msgId, int bUid, string flagNames, int value);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_SubscribeW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_SubscribeAsyncW(System.IntPtr objPtr, string mailbox);

        /// <summary>
        /// Takes the code string and returns a success int.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_UnlockComponentW(System.IntPtr objPtr, string unlockCode);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_UnsubscribeW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkImapU_UnsubscribeAsyncW(System.IntPtr objPtr, string mailbox);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_UseCertVaultW(System.IntPtr objPtr, System.IntPtr vault);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_UseSshW(System.IntPtr objPtr, System.IntPtr ssh);

        /// <summary>
        /// Takes the tunnel's handle, with Zero for null, like every other wrapper-object argument.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkImapU_UseSshTunnelW(System.IntPtr objPtr, System.IntPtr tunnel);

    }
    
}
