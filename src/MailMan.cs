using System;
using System.Runtime.InteropServices;
using System.Text;

#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// Sends and receives email over SMTP and POP3.
	/// </summary>
	public class MailMan : CkObject {
		/// <summary>
		/// Handle to the native mail object. It becomes IntPtr.Zero once disposeUnmanaged has run,
		/// and every member passes it straight to the native library.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// True only while this wrapper still owns a live native object. It guards against freeing
		/// the same handle twice.
		/// </summary>
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private EmailReceived m_emailReceivedCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

        public MailMan()
        {
            // Creates the native object and passes 1 as bCallbackOwned. This wrapper owns the
            // result and frees it on disposal.
            m_pObj = CkMailManU_Create2W(1);
            // Takes ownership only after creation, so the first disposal of a new instance frees
            // the object.
            m_needDisposal = true;
        }

        /// <summary>
        /// Wraps a handle that native code has already created, such as one returned inside a Task
        /// result. The wrapper takes ownership of it, so wrapping the same handle in two instances
        /// would free it twice.
        /// </summary>
        public MailMan(IntPtr p)
        {
            m_pObj = p;
            // Ownership is claimed unconditionally. A zero handle is stored as given, and disposal
            // will still pass it to the native dispose call.
            m_needDisposal = true;
        }

        /// <summary>
        /// Frees the native object at most once. It can run through an explicit dispose and later
        /// through the finalizer.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // After the first pass the flag is false, so a second call, from the finalizer or a
            // repeated dispose, does nothing.
            if (m_needDisposal) {
                // The flag is cleared and the field zeroed before the native call. Anything that
                // reads m_pObj during or after the free then sees IntPtr.Zero rather than a freed
                // address.
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                // The saved copy is freed, because the field has already been reset.
                CkMailManU_DisposeW(tmp);
            }            
        }

        /// <summary>
        /// Covers the case where the caller never disposes explicitly. The guard in
        /// disposeUnmanaged keeps this from freeing again after an explicit dispose.
        /// </summary>
        ~MailMan()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// This should never be called by application code.
        /// </summary>
        public IntPtr getImpl()
        {
            // Other wrappers read this raw handle to pass this object into native calls. It is
            // IntPtr.Zero after disposal.
            return m_pObj;
        }

        /// <summary>
        /// Every import binds the "W" entry points of the same native library with CharSet.Unicode.
        /// String arguments travel as UTF-16 LPWStr, and string results come back as pointers that
        /// ckFromUni converts.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Create2W")]
        static extern IntPtr CkMailManU_Create2W(int bCallbackOwned) ;

        /// <summary>
        /// Called only from disposeUnmanaged, and only once per owned handle.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DisposeW")]
        static extern void CkMailManU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getAbortCurrentW")]
        static extern int CkMailManU_getAbortCurrentW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putAbortCurrentW")]
        static extern void CkMailManU_putAbortCurrentW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getAllOrNoneW")]
        static extern int CkMailManU_getAllOrNoneW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putAllOrNoneW")]
        static extern void CkMailManU_putAllOrNoneW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getAutoFixW")]
        static extern int CkMailManU_getAutoFixW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putAutoFixW")]
        static extern void CkMailManU_putAutoFixW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getAutoGenMessageIdW")]
        static extern int CkMailManU_getAutoGenMessageIdW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putAutoGenMessageIdW")]
        static extern void CkMailManU_putAutoGenMessageIdW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getAutoSmtpRsetW")]
        static extern int CkMailManU_getAutoSmtpRsetW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putAutoSmtpRsetW")]
        static extern void CkMailManU_putAutoSmtpRsetW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getAutoUnwrapSecurityW")]
        static extern int CkMailManU_getAutoUnwrapSecurityW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putAutoUnwrapSecurityW")]
        static extern void CkMailManU_putAutoUnwrapSecurityW(IntPtr pObj, int newVal);
        /// <summary>
        /// Getter imports return a native UTF-16 pointer instead of a managed string. The property
        /// wrappers convert it with ckFromUni rather than letting the marshaller own and free it.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_clientIpAddressW")]
        static extern IntPtr CkMailManU_clientIpAddressW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putClientIpAddressW")]
        static extern void CkMailManU_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getConnectFailReasonW")]
        static extern int CkMailManU_getConnectFailReasonW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getConnectTimeoutW")]
        static extern int CkMailManU_getConnectTimeoutW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putConnectTimeoutW")]
        static extern void CkMailManU_putConnectTimeoutW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_debugLogFilePathW")]
        static extern IntPtr CkMailManU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putDebugLogFilePathW")]
        static extern void CkMailManU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_dsnEnvidW")]
        static extern IntPtr CkMailManU_dsnEnvidW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putDsnEnvidW")]
        static extern void CkMailManU_putDsnEnvidW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_dsnNotifyW")]
        static extern IntPtr CkMailManU_dsnNotifyW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putDsnNotifyW")]
        static extern void CkMailManU_putDsnNotifyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_dsnRetW")]
        static extern IntPtr CkMailManU_dsnRetW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putDsnRetW")]
        static extern void CkMailManU_putDsnRetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getEmbedCertChainW")]
        static extern int CkMailManU_getEmbedCertChainW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putEmbedCertChainW")]
        static extern void CkMailManU_putEmbedCertChainW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_filterW")]
        static extern IntPtr CkMailManU_filterW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putFilterW")]
        static extern void CkMailManU_putFilterW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getHeartbeatMsW")]
        static extern int CkMailManU_getHeartbeatMsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHeartbeatMsW")]
        static extern void CkMailManU_putHeartbeatMsW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_heloHostnameW")]
        static extern IntPtr CkMailManU_heloHostnameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHeloHostnameW")]
        static extern void CkMailManU_putHeloHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_httpProxyAuthMethodW")]
        static extern IntPtr CkMailManU_httpProxyAuthMethodW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHttpProxyAuthMethodW")]
        static extern void CkMailManU_putHttpProxyAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_httpProxyDomainW")]
        static extern IntPtr CkMailManU_httpProxyDomainW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHttpProxyDomainW")]
        static extern void CkMailManU_putHttpProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_httpProxyHostnameW")]
        static extern IntPtr CkMailManU_httpProxyHostnameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHttpProxyHostnameW")]
        static extern void CkMailManU_putHttpProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_httpProxyPasswordW")]
        static extern IntPtr CkMailManU_httpProxyPasswordW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHttpProxyPasswordW")]
        static extern void CkMailManU_putHttpProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getHttpProxyPortW")]
        static extern int CkMailManU_getHttpProxyPortW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHttpProxyPortW")]
        static extern void CkMailManU_putHttpProxyPortW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_httpProxyUsernameW")]
        static extern IntPtr CkMailManU_httpProxyUsernameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putHttpProxyUsernameW")]
        static extern void CkMailManU_putHttpProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getImmediateDeleteW")]
        static extern int CkMailManU_getImmediateDeleteW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putImmediateDeleteW")]
        static extern void CkMailManU_putImmediateDeleteW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getIncludeRootCertW")]
        static extern int CkMailManU_getIncludeRootCertW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putIncludeRootCertW")]
        static extern void CkMailManU_putIncludeRootCertW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getIsPop3ConnectedW")]
        static extern int CkMailManU_getIsPop3ConnectedW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getIsSmtpConnectedW")]
        static extern int CkMailManU_getIsSmtpConnectedW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_lastErrorHtmlW")]
        static extern IntPtr CkMailManU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_lastErrorTextW")]
        static extern IntPtr CkMailManU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_lastErrorXmlW")]
        static extern IntPtr CkMailManU_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getLastMethodSuccessW")]
        static extern int CkMailManU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putLastMethodSuccessW")]
        static extern void CkMailManU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_lastSendQFilenameW")]
        static extern IntPtr CkMailManU_lastSendQFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getLastSmtpStatusW")]
        static extern int CkMailManU_getLastSmtpStatusW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_logMailReceivedFilenameW")]
        static extern IntPtr CkMailManU_logMailReceivedFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putLogMailReceivedFilenameW")]
        static extern void CkMailManU_putLogMailReceivedFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_logMailSentFilenameW")]
        static extern IntPtr CkMailManU_logMailSentFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putLogMailSentFilenameW")]
        static extern void CkMailManU_putLogMailSentFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_mailHostW")]
        static extern IntPtr CkMailManU_mailHostW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putMailHostW")]
        static extern void CkMailManU_putMailHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getMailPortW")]
        static extern int CkMailManU_getMailPortW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putMailPortW")]
        static extern void CkMailManU_putMailPortW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getMaxCountW")]
        static extern int CkMailManU_getMaxCountW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putMaxCountW")]
        static extern void CkMailManU_putMaxCountW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_oAuth2AccessTokenW")]
        static extern IntPtr CkMailManU_oAuth2AccessTokenW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putOAuth2AccessTokenW")]
        static extern void CkMailManU_putOAuth2AccessTokenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getOpaqueSigningW")]
        static extern int CkMailManU_getOpaqueSigningW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putOpaqueSigningW")]
        static extern void CkMailManU_putOpaqueSigningW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_p7mEncryptAttachFilenameW")]
        static extern IntPtr CkMailManU_p7mEncryptAttachFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putP7mEncryptAttachFilenameW")]
        static extern void CkMailManU_putP7mEncryptAttachFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_p7mSigAttachFilenameW")]
        static extern IntPtr CkMailManU_p7mSigAttachFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putP7mSigAttachFilenameW")]
        static extern void CkMailManU_putP7mSigAttachFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_p7sSigAttachFilenameW")]
        static extern IntPtr CkMailManU_p7sSigAttachFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putP7sSigAttachFilenameW")]
        static extern void CkMailManU_putP7sSigAttachFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPercentDoneScaleW")]
        static extern int CkMailManU_getPercentDoneScaleW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPercentDoneScaleW")]
        static extern void CkMailManU_putPercentDoneScaleW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPop3SessionIdW")]
        static extern int CkMailManU_getPop3SessionIdW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_pop3SessionLogW")]
        static extern IntPtr CkMailManU_pop3SessionLogW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPop3SPAW")]
        static extern int CkMailManU_getPop3SPAW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPop3SPAW")]
        static extern void CkMailManU_putPop3SPAW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPop3SslServerCertVerifiedW")]
        static extern int CkMailManU_getPop3SslServerCertVerifiedW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPop3StlsW")]
        static extern int CkMailManU_getPop3StlsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPop3StlsW")]
        static extern void CkMailManU_putPop3StlsW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_popPasswordW")]
        static extern IntPtr CkMailManU_popPasswordW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPopPasswordW")]
        static extern void CkMailManU_putPopPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_popPasswordBase64W")]
        static extern IntPtr CkMailManU_popPasswordBase64W(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPopPasswordBase64W")]
        static extern void CkMailManU_putPopPasswordBase64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPopSslW")]
        static extern int CkMailManU_getPopSslW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPopSslW")]
        static extern void CkMailManU_putPopSslW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_popUsernameW")]
        static extern IntPtr CkMailManU_popUsernameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPopUsernameW")]
        static extern void CkMailManU_putPopUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getPreferIpv6W")]
        static extern int CkMailManU_getPreferIpv6W(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putPreferIpv6W")]
        static extern void CkMailManU_putPreferIpv6W(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getReadTimeoutW")]
        static extern int CkMailManU_getReadTimeoutW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putReadTimeoutW")]
        static extern void CkMailManU_putReadTimeoutW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getRequireSslCertVerifyW")]
        static extern int CkMailManU_getRequireSslCertVerifyW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putRequireSslCertVerifyW")]
        static extern void CkMailManU_putRequireSslCertVerifyW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getResetDateOnLoadW")]
        static extern int CkMailManU_getResetDateOnLoadW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putResetDateOnLoadW")]
        static extern void CkMailManU_putResetDateOnLoadW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSendBufferSizeW")]
        static extern int CkMailManU_getSendBufferSizeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSendBufferSizeW")]
        static extern void CkMailManU_putSendBufferSizeW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSendIndividualW")]
        static extern int CkMailManU_getSendIndividualW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSendIndividualW")]
        static extern void CkMailManU_putSendIndividualW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSizeLimitW")]
        static extern int CkMailManU_getSizeLimitW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSizeLimitW")]
        static extern void CkMailManU_putSizeLimitW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpAuthMethodW")]
        static extern IntPtr CkMailManU_smtpAuthMethodW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpAuthMethodW")]
        static extern void CkMailManU_putSmtpAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpFailReasonW")]
        static extern IntPtr CkMailManU_smtpFailReasonW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpHostW")]
        static extern IntPtr CkMailManU_smtpHostW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpHostW")]
        static extern void CkMailManU_putSmtpHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpLoginDomainW")]
        static extern IntPtr CkMailManU_smtpLoginDomainW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpLoginDomainW")]
        static extern void CkMailManU_putSmtpLoginDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpPasswordW")]
        static extern IntPtr CkMailManU_smtpPasswordW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpPasswordW")]
        static extern void CkMailManU_putSmtpPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSmtpPipeliningW")]
        static extern int CkMailManU_getSmtpPipeliningW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpPipeliningW")]
        static extern void CkMailManU_putSmtpPipeliningW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSmtpPortW")]
        static extern int CkMailManU_getSmtpPortW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpPortW")]
        static extern void CkMailManU_putSmtpPortW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpSessionLogW")]
        static extern IntPtr CkMailManU_smtpSessionLogW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSmtpSslW")]
        static extern int CkMailManU_getSmtpSslW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpSslW")]
        static extern void CkMailManU_putSmtpSslW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSmtpSslServerCertVerifiedW")]
        static extern int CkMailManU_getSmtpSslServerCertVerifiedW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpUsernameW")]
        static extern IntPtr CkMailManU_smtpUsernameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSmtpUsernameW")]
        static extern void CkMailManU_putSmtpUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_socksHostnameW")]
        static extern IntPtr CkMailManU_socksHostnameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSocksHostnameW")]
        static extern void CkMailManU_putSocksHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_socksPasswordW")]
        static extern IntPtr CkMailManU_socksPasswordW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSocksPasswordW")]
        static extern void CkMailManU_putSocksPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSocksPortW")]
        static extern int CkMailManU_getSocksPortW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSocksPortW")]
        static extern void CkMailManU_putSocksPortW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_socksUsernameW")]
        static extern IntPtr CkMailManU_socksUsernameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSocksUsernameW")]
        static extern void CkMailManU_putSocksUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSocksVersionW")]
        static extern int CkMailManU_getSocksVersionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSocksVersionW")]
        static extern void CkMailManU_putSocksVersionW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSoRcvBufW")]
        static extern int CkMailManU_getSoRcvBufW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSoRcvBufW")]
        static extern void CkMailManU_putSoRcvBufW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getSoSndBufW")]
        static extern int CkMailManU_getSoSndBufW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSoSndBufW")]
        static extern void CkMailManU_putSoSndBufW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_sslAllowedCiphersW")]
        static extern IntPtr CkMailManU_sslAllowedCiphersW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSslAllowedCiphersW")]
        static extern void CkMailManU_putSslAllowedCiphersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_sslProtocolW")]
        static extern IntPtr CkMailManU_sslProtocolW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putSslProtocolW")]
        static extern void CkMailManU_putSslProtocolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getStartTLSW")]
        static extern int CkMailManU_getStartTLSW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putStartTLSW")]
        static extern void CkMailManU_putStartTLSW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getStartTLSifPossibleW")]
        static extern int CkMailManU_getStartTLSifPossibleW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putStartTLSifPossibleW")]
        static extern void CkMailManU_putStartTLSifPossibleW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_tlsCipherSuiteW")]
        static extern IntPtr CkMailManU_tlsCipherSuiteW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_tlsPinSetW")]
        static extern IntPtr CkMailManU_tlsPinSetW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putTlsPinSetW")]
        static extern void CkMailManU_putTlsPinSetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_tlsVersionW")]
        static extern IntPtr CkMailManU_tlsVersionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getUseApopW")]
        static extern int CkMailManU_getUseApopW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putUseApopW")]
        static extern void CkMailManU_putUseApopW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getVerboseLoggingW")]
        static extern int CkMailManU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_putVerboseLoggingW")]
        static extern void CkMailManU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_versionW")]
        static extern IntPtr CkMailManU_versionW(IntPtr pObj);
        /// <summary>
        /// pfxData is a CkByteData container built by newCkByteData, not a managed array.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_AddPfxSourceDataW")]
        static extern int CkMailManU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_AddPfxSourceFileW")]
        static extern int CkMailManU_AddPfxSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_CheckMailW")]
        static extern int CkMailManU_CheckMailW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_CheckMailAsyncW")]
        static extern IntPtr CkMailManU_CheckMailAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_ClearBadEmailAddressesW")]
        static extern void CkMailManU_ClearBadEmailAddressesW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_ClearPop3SessionLogW")]
        static extern void CkMailManU_ClearPop3SessionLogW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_ClearSmtpSessionLogW")]
        static extern void CkMailManU_ClearSmtpSessionLogW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_CloseSmtpConnectionW")]
        static extern int CkMailManU_CloseSmtpConnectionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_CloseSmtpConnectionAsyncW")]
        static extern IntPtr CkMailManU_CloseSmtpConnectionAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_CopyMailW")]
        static extern IntPtr CkMailManU_CopyMailW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_CopyMailAsyncW")]
        static extern IntPtr CkMailManU_CopyMailAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteBundleW")]
        static extern int CkMailManU_DeleteBundleW(IntPtr pObj, IntPtr emailBundle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteBundleAsyncW")]
        static extern IntPtr CkMailManU_DeleteBundleAsyncW(IntPtr pObj, IntPtr emailBundle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteByMsgnumW")]
        static extern int CkMailManU_DeleteByMsgnumW(IntPtr pObj, int msgnum);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteByMsgnumAsyncW")]
        static extern IntPtr CkMailManU_DeleteByMsgnumAsyncW(IntPtr pObj, int msgnum);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteByUidlW")]
        static extern int CkMailManU_DeleteByUidlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteByUidlAsyncW")]
        static extern IntPtr CkMailManU_DeleteByUidlAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteEmailW")]
        static extern int CkMailManU_DeleteEmailW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteEmailAsyncW")]
        static extern IntPtr CkMailManU_DeleteEmailAsyncW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteMultipleW")]
        static extern int CkMailManU_DeleteMultipleW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_DeleteMultipleAsyncW")]
        static extern IntPtr CkMailManU_DeleteMultipleAsyncW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchByMsgnumW")]
        static extern IntPtr CkMailManU_FetchByMsgnumW(IntPtr pObj, int msgnum);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchByMsgnumAsyncW")]
        static extern IntPtr CkMailManU_FetchByMsgnumAsyncW(IntPtr pObj, int msgnum);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchEmailW")]
        static extern IntPtr CkMailManU_FetchEmailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchEmailAsyncW")]
        static extern IntPtr CkMailManU_FetchEmailAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        /// <summary>
        /// The int return reports success. The bytes themselves are written into the CkByteData
        /// container passed as pRetVal.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMimeW")]
        static extern int CkMailManU_FetchMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMimeAsyncW")]
        static extern IntPtr CkMailManU_FetchMimeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMimeByMsgnumW")]
        static extern int CkMailManU_FetchMimeByMsgnumW(IntPtr pObj, int msgnum, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMimeByMsgnumAsyncW")]
        static extern IntPtr CkMailManU_FetchMimeByMsgnumAsyncW(IntPtr pObj, int msgnum);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMultipleW")]
        static extern IntPtr CkMailManU_FetchMultipleW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMultipleAsyncW")]
        static extern IntPtr CkMailManU_FetchMultipleAsyncW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMultipleHeadersW")]
        static extern IntPtr CkMailManU_FetchMultipleHeadersW(IntPtr pObj, IntPtr uidlArray, int numBodyLines);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMultipleHeadersAsyncW")]
        static extern IntPtr CkMailManU_FetchMultipleHeadersAsyncW(IntPtr pObj, IntPtr uidlArray, int numBodyLines);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMultipleMimeW")]
        static extern IntPtr CkMailManU_FetchMultipleMimeW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchMultipleMimeAsyncW")]
        static extern IntPtr CkMailManU_FetchMultipleMimeAsyncW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchSingleHeaderW")]
        static extern IntPtr CkMailManU_FetchSingleHeaderW(IntPtr pObj, int numBodyLines, int messageNumber);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchSingleHeaderAsyncW")]
        static extern IntPtr CkMailManU_FetchSingleHeaderAsyncW(IntPtr pObj, int numBodyLines, int messageNumber);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchSingleHeaderByUidlW")]
        static extern IntPtr CkMailManU_FetchSingleHeaderByUidlW(IntPtr pObj, int numBodyLines, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_FetchSingleHeaderByUidlAsyncW")]
        static extern IntPtr CkMailManU_FetchSingleHeaderByUidlAsyncW(IntPtr pObj, int numBodyLines, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetAllHeadersW")]
        static extern IntPtr CkMailManU_GetAllHeadersW(IntPtr pObj, int numBodyLines);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetAllHeadersAsyncW")]
        static extern IntPtr CkMailManU_GetAllHeadersAsyncW(IntPtr pObj, int numBodyLines);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetBadEmailAddrsW")]
        static extern IntPtr CkMailManU_GetBadEmailAddrsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetFullEmailW")]
        static extern IntPtr CkMailManU_GetFullEmailW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetFullEmailAsyncW")]
        static extern IntPtr CkMailManU_GetFullEmailAsyncW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetHeadersW")]
        static extern IntPtr CkMailManU_GetHeadersW(IntPtr pObj, int numBodyLines, int fromIndex, int toIndex);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetHeadersAsyncW")]
        static extern IntPtr CkMailManU_GetHeadersAsyncW(IntPtr pObj, int numBodyLines, int fromIndex, int toIndex);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetMailboxCountW")]
        static extern int CkMailManU_GetMailboxCountW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetMailboxCountAsyncW")]
        static extern IntPtr CkMailManU_GetMailboxCountAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_getMailboxInfoXmlW")]
        static extern IntPtr CkMailManU_getMailboxInfoXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetMailboxInfoXmlAsyncW")]
        static extern IntPtr CkMailManU_GetMailboxInfoXmlAsyncW(IntPtr pObj);
        /// <summary>
        /// Returns an unsigned 32-bit count, unlike the other size and count calls, which return a
        /// signed int.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetMailboxSizeW")]
        static extern uint CkMailManU_GetMailboxSizeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetMailboxSizeAsyncW")]
        static extern IntPtr CkMailManU_GetMailboxSizeAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetPop3SslServerCertW")]
        static extern IntPtr CkMailManU_GetPop3SslServerCertW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetSentToEmailAddrsW")]
        static extern IntPtr CkMailManU_GetSentToEmailAddrsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetSizeByUidlW")]
        static extern int CkMailManU_GetSizeByUidlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetSizeByUidlAsyncW")]
        static extern IntPtr CkMailManU_GetSizeByUidlAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uidl);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetSmtpSslServerCertW")]
        static extern IntPtr CkMailManU_GetSmtpSslServerCertW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetUidlsW")]
        static extern IntPtr CkMailManU_GetUidlsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_GetUidlsAsyncW")]
        static extern IntPtr CkMailManU_GetUidlsAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_IsSmtpDsnCapableW")]
        static extern int CkMailManU_IsSmtpDsnCapableW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_IsSmtpDsnCapableAsyncW")]
        static extern IntPtr CkMailManU_IsSmtpDsnCapableAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_IsUnlockedW")]
        static extern int CkMailManU_IsUnlockedW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LastJsonDataW")]
        static extern IntPtr CkMailManU_LastJsonDataW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadEmlW")]
        static extern IntPtr CkMailManU_LoadEmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string emlFilename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadMbxW")]
        static extern IntPtr CkMailManU_LoadMbxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string mbxFileName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadMimeW")]
        static extern IntPtr CkMailManU_LoadMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string mimeText);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadXmlEmailW")]
        static extern IntPtr CkMailManU_LoadXmlEmailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadXmlEmailStringW")]
        static extern IntPtr CkMailManU_LoadXmlEmailStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xmlString);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadXmlFileW")]
        static extern IntPtr CkMailManU_LoadXmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_LoadXmlStringW")]
        static extern IntPtr CkMailManU_LoadXmlStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xmlString);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_mxLookupW")]
        static extern IntPtr CkMailManU_mxLookupW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string emailAddress);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_MxLookupAllW")]
        static extern IntPtr CkMailManU_MxLookupAllW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string emailAddress);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_OpenSmtpConnectionW")]
        static extern int CkMailManU_OpenSmtpConnectionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_OpenSmtpConnectionAsyncW")]
        static extern IntPtr CkMailManU_OpenSmtpConnectionAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3AuthenticateW")]
        static extern int CkMailManU_Pop3AuthenticateW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3AuthenticateAsyncW")]
        static extern IntPtr CkMailManU_Pop3AuthenticateAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3BeginSessionW")]
        static extern int CkMailManU_Pop3BeginSessionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3BeginSessionAsyncW")]
        static extern IntPtr CkMailManU_Pop3BeginSessionAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3ConnectW")]
        static extern int CkMailManU_Pop3ConnectW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3ConnectAsyncW")]
        static extern IntPtr CkMailManU_Pop3ConnectAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3EndSessionW")]
        static extern int CkMailManU_Pop3EndSessionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3EndSessionAsyncW")]
        static extern IntPtr CkMailManU_Pop3EndSessionAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3EndSessionNoQuitW")]
        static extern int CkMailManU_Pop3EndSessionNoQuitW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3EndSessionNoQuitAsyncW")]
        static extern IntPtr CkMailManU_Pop3EndSessionNoQuitAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3NoopW")]
        static extern int CkMailManU_Pop3NoopW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3NoopAsyncW")]
        static extern IntPtr CkMailManU_Pop3NoopAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3ResetW")]
        static extern int CkMailManU_Pop3ResetW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3ResetAsyncW")]
        static extern IntPtr CkMailManU_Pop3ResetAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_pop3SendRawCommandW")]
        static extern IntPtr CkMailManU_pop3SendRawCommandW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string command, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_Pop3SendRawCommandAsyncW")]
        static extern IntPtr CkMailManU_Pop3SendRawCommandAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string command, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_QuickSendW")]
        static extern int CkMailManU_QuickSendW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string toAddr, [MarshalAs(UnmanagedType.LPWStr)] string subject, [MarshalAs(UnmanagedType.LPWStr)] string body, [MarshalAs(UnmanagedType.LPWStr)] string smtpServer);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_QuickSendAsyncW")]
        static extern IntPtr CkMailManU_QuickSendAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string toAddr, [MarshalAs(UnmanagedType.LPWStr)] string subject, [MarshalAs(UnmanagedType.LPWStr)] string body, [MarshalAs(UnmanagedType.LPWStr)] string smtpServer);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_renderToMimeW")]
        static extern IntPtr CkMailManU_renderToMimeW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_RenderToMimeBdW")]
        static extern int CkMailManU_RenderToMimeBdW(IntPtr pObj, IntPtr email, IntPtr renderedMime);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_RenderToMimeBytesW")]
        static extern int CkMailManU_RenderToMimeBytesW(IntPtr pObj, IntPtr email, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_RenderToMimeSbW")]
        static extern int CkMailManU_RenderToMimeSbW(IntPtr pObj, IntPtr email, IntPtr renderedMime);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SaveLastErrorW")]
        static extern int CkMailManU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendBundleW")]
        static extern int CkMailManU_SendBundleW(IntPtr pObj, IntPtr bundle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendBundleAsyncW")]
        static extern IntPtr CkMailManU_SendBundleAsyncW(IntPtr pObj, IntPtr bundle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendEmailW")]
        static extern int CkMailManU_SendEmailW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendEmailAsyncW")]
        static extern IntPtr CkMailManU_SendEmailAsyncW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendMimeW")]
        static extern int CkMailManU_SendMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string recipients, [MarshalAs(UnmanagedType.LPWStr)] string mimeSource);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendMimeAsyncW")]
        static extern IntPtr CkMailManU_SendMimeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string recipients, [MarshalAs(UnmanagedType.LPWStr)] string mimeSource);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendMimeBytesW")]
        static extern int CkMailManU_SendMimeBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string recipients, IntPtr mimeSource);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendMimeBytesAsyncW")]
        static extern IntPtr CkMailManU_SendMimeBytesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string recipients, IntPtr mimeSource);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendMimeToListW")]
        static extern int CkMailManU_SendMimeToListW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string distListFilename, [MarshalAs(UnmanagedType.LPWStr)] string mimeSource);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendMimeToListAsyncW")]
        static extern IntPtr CkMailManU_SendMimeToListAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string distListFilename, [MarshalAs(UnmanagedType.LPWStr)] string mimeSource);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendToDistributionListW")]
        static extern int CkMailManU_SendToDistributionListW(IntPtr pObj, IntPtr emailObj, IntPtr recipientList);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SendToDistributionListAsyncW")]
        static extern IntPtr CkMailManU_SendToDistributionListAsyncW(IntPtr pObj, IntPtr emailObj, IntPtr recipientList);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SetDecryptCertW")]
        static extern int CkMailManU_SetDecryptCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SetDecryptCert2W")]
        static extern int CkMailManU_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr privateKey);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SetSslClientCertW")]
        static extern int CkMailManU_SetSslClientCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SetSslClientCertPemW")]
        static extern int CkMailManU_SetSslClientCertPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemDataOrFilename, [MarshalAs(UnmanagedType.LPWStr)] string pemPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SetSslClientCertPfxW")]
        static extern int CkMailManU_SetSslClientCertPfxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] string pfxPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpAuthenticateW")]
        static extern int CkMailManU_SmtpAuthenticateW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpAuthenticateAsyncW")]
        static extern IntPtr CkMailManU_SmtpAuthenticateAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpConnectW")]
        static extern int CkMailManU_SmtpConnectW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpConnectAsyncW")]
        static extern IntPtr CkMailManU_SmtpConnectAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpNoopW")]
        static extern int CkMailManU_SmtpNoopW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpNoopAsyncW")]
        static extern IntPtr CkMailManU_SmtpNoopAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpResetW")]
        static extern int CkMailManU_SmtpResetW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpResetAsyncW")]
        static extern IntPtr CkMailManU_SmtpResetAsyncW(IntPtr pObj);
        /// <summary>
        /// bEncodeBase64 is passed as 0 or 1, following the same int-for-bool convention as the
        /// properties.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_smtpSendRawCommandW")]
        static extern IntPtr CkMailManU_smtpSendRawCommandW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string command, [MarshalAs(UnmanagedType.LPWStr)] string charset, int bEncodeBase64);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SmtpSendRawCommandAsyncW")]
        static extern IntPtr CkMailManU_SmtpSendRawCommandAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string command, [MarshalAs(UnmanagedType.LPWStr)] string charset, int bEncodeBase64);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshAuthenticatePkW")]
        static extern int CkMailManU_SshAuthenticatePkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string sshLogin, IntPtr sshUsername);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshAuthenticatePkAsyncW")]
        static extern IntPtr CkMailManU_SshAuthenticatePkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string sshLogin, IntPtr sshUsername);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshAuthenticatePwW")]
        static extern int CkMailManU_SshAuthenticatePwW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string sshLogin, [MarshalAs(UnmanagedType.LPWStr)] string sshPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshAuthenticatePwAsyncW")]
        static extern IntPtr CkMailManU_SshAuthenticatePwAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string sshLogin, [MarshalAs(UnmanagedType.LPWStr)] string sshPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshCloseTunnelW")]
        static extern int CkMailManU_SshCloseTunnelW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshCloseTunnelAsyncW")]
        static extern IntPtr CkMailManU_SshCloseTunnelAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshOpenTunnelW")]
        static extern int CkMailManU_SshOpenTunnelW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string sshHostname, int sshPort);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_SshOpenTunnelAsyncW")]
        static extern IntPtr CkMailManU_SshOpenTunnelAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string sshHostname, int sshPort);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_TransferMailW")]
        static extern IntPtr CkMailManU_TransferMailW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_TransferMailAsyncW")]
        static extern IntPtr CkMailManU_TransferMailAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_TransferMultipleMimeW")]
        static extern IntPtr CkMailManU_TransferMultipleMimeW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_TransferMultipleMimeAsyncW")]
        static extern IntPtr CkMailManU_TransferMultipleMimeAsyncW(IntPtr pObj, IntPtr uidlArray);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_UnlockComponentW")]
        static extern int CkMailManU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string code);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_UseCertVaultW")]
        static extern int CkMailManU_UseCertVaultW(IntPtr pObj, IntPtr vault);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_UseSshW")]
        static extern int CkMailManU_UseSshW(IntPtr pObj, IntPtr ssh);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_UseSshTunnelW")]
        static extern int CkMailManU_UseSshTunnelW(IntPtr pObj, IntPtr tunnel);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifyPopConnectionW")]
        static extern int CkMailManU_VerifyPopConnectionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifyPopConnectionAsyncW")]
        static extern IntPtr CkMailManU_VerifyPopConnectionAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifyPopLoginW")]
        static extern int CkMailManU_VerifyPopLoginW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifyPopLoginAsyncW")]
        static extern IntPtr CkMailManU_VerifyPopLoginAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifyRecipsW")]
        static extern int CkMailManU_VerifyRecipsW(IntPtr pObj, IntPtr email, IntPtr badAddrs);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifyRecipsAsyncW")]
        static extern IntPtr CkMailManU_VerifyRecipsAsyncW(IntPtr pObj, IntPtr email, IntPtr badAddrs);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifySmtpConnectionW")]
        static extern int CkMailManU_VerifySmtpConnectionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifySmtpConnectionAsyncW")]
        static extern IntPtr CkMailManU_VerifySmtpConnectionAsyncW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifySmtpLoginW")]
        static extern int CkMailManU_VerifySmtpLoginW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_VerifySmtpLoginAsyncW")]
        static extern IntPtr CkMailManU_VerifySmtpLoginAsyncW(IntPtr pObj);
        /// <summary>
        /// The native side receives a function pointer marshalled from the delegate. That pointer
        /// does not keep the managed delegate alive, so each setter below keeps a reference to it.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_setFnAbortCheckW")]
        static extern void CkMailManU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        /// <summary>
        /// Delegate for the AbortCheck callback method.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// Sets a function to be called back periodically while sending or receiving mail.
        /// If the function sets abort equal to true, the current method call is aborted.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The reference kept here stops the delegate from being garbage-collected while native
            // code may still call through the pointer.
            m_abortCheckCb = callbackObj;
            CkMailManU_setFnAbortCheckW(m_pObj,callbackObj);
        }

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_setFnEmailReceivedW")]
        static extern void CkMailManU_setFnEmailReceivedW(IntPtr pObj, EmailReceived delegateFn);
        /// <summary>
        /// Delegate for the EmailReceived callback method.
        /// </summary>
        public delegate void EmailReceived([MarshalAs(UnmanagedType.LPWStr)] string subject, [MarshalAs(UnmanagedType.LPWStr)] string fromAddr, [MarshalAs(UnmanagedType.LPWStr)] string fromName, [MarshalAs(UnmanagedType.LPWStr)] string returnPath, [MarshalAs(UnmanagedType.LPWStr)] string date, [MarshalAs(UnmanagedType.LPWStr)] string uidl, [MarshalAs(UnmanagedType.I4)] int sizeInBytes);
        /// <summary>
        /// Sets a function to be called back each time an email is received.
        /// </summary>
        public void setEmailReceivedCb(EmailReceived callbackObj)
        {
            m_emailReceivedCb = callbackObj;
            CkMailManU_setFnEmailReceivedW(m_pObj,callbackObj);
        }

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_setFnPercentDoneW")]
        static extern void CkMailManU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        /// <summary>
        /// Delegate for the PercentDone callback method.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// Sets a function to be called back to indicate percent progress while sending or
        /// receiving email. If the function sets abort equal to true, the current method call is aborted.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkMailManU_setFnPercentDoneW(m_pObj,callbackObj);
        }

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_setFnProgressInfoW")]
        static extern void CkMailManU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        /// <summary>
        /// Delegate for the ProgressInfo callback method.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
        /// <summary>
        /// Sets a function to be called back to indicate progress events internal to the method. (Intended for debugging and troubleshooting.)
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkMailManU_setFnProgressInfoW(m_pObj,callbackObj);
        }

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_setFnTaskIdCompletedW")]
        static extern void CkMailManU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        /// <summary>
        /// Delegate for the TaskIdCompleted callback method.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);
        /// <summary>
        /// Sets a function to be called back when a task (started asynchronously) is completed.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            // This callback can fire after the starting call has returned, when the Task completes.
            m_taskIdCompletedCb = callbackObj;
            CkMailManU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkMailManU_setFnTextDataW")]
        static extern void CkMailManU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
        /// <summary>
        /// Delegate for the TextData callback method.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
        /// <summary>
        /// Sets a function to be called back with text data during a method call.
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkMailManU_setFnTextDataW(m_pObj,callbackObj);
        }



		/// <summary>
		/// When set to true, causes the currently running method to abort.
		/// </summary>
		public bool AbortCurrent {
			// Any non-zero native value reads as true.
			get { return (CkMailManU_getAbortCurrentW(m_pObj) != 0); }
			// The bool is sent as 1 or 0. The setter writes a flag and does not wait for the
			// running call to stop.
			set { CkMailManU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// If True, then the SendBundle method, and the SendMime methods with a distribution list, will abort everything and not attempt to send to any
		/// other recipients after a permanent (SMTP 5nn) failure. 
		/// </summary>
		public bool AllOrNone {
			get { return (CkMailManU_getAllOrNoneW(m_pObj) != 0); }
			set { CkMailManU_putAllOrNoneW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Controls whether certain aspects of email are automatically corrected.
		/// </summary>
		public bool AutoFix {
			get { return (CkMailManU_getAutoFixW(m_pObj) != 0); }
			set { CkMailManU_putAutoFixW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Controls whether the Message-Id header field is automatically generated for an email when sending.
		/// </summary>
		public bool AutoGenMessageId {
			get { return (CkMailManU_getAutoGenMessageIdW(m_pObj) != 0); }
			set { CkMailManU_putAutoGenMessageIdW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Controls whether or not to send the SMTP RSET command before the MAIL FROM command. 
		/// </summary>
		public bool AutoSmtpRset {
			get { return (CkMailManU_getAutoSmtpRsetW(m_pObj) != 0); }
			set { CkMailManU_putAutoSmtpRsetW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Controls whether security wrapping is automatically removed when calling any of the email fetching methods such as FetchByMsgnum, TransferMail, etc.
		/// </summary>
		public bool AutoUnwrapSecurity {
			get { return (CkMailManU_getAutoUnwrapSecurityW(m_pObj) != 0); }
			set { CkMailManU_putAutoUnwrapSecurityW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Specifies the source IP address to use when connecting.
		/// </summary>
		public String ClientIpAddress {
			// The native string pointer is converted by ckFromUni. The setter passes the managed
			// string straight through as LPWStr.
			get { return ckFromUni(CkMailManU_clientIpAddressW(m_pObj)); }
			set { CkMailManU_putClientIpAddressW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates the reason for the last connect failure.
		/// </summary>
		public int ConnectFailReason {
			// A numeric code with no setter, refreshed by the native side on connect attempts.
			get { return CkMailManU_getConnectFailReasonW(m_pObj); }
		}


		/// <summary>
		/// The number of seconds to wait when connecting to an SMTP or POP3 server before returning with a connection failure.
		/// </summary>
		public int ConnectTimeout {
			// The value is in seconds, as the summary states. It is passed through with no range
			// check in this wrapper.
			get { return CkMailManU_getConnectTimeoutW(m_pObj); }
			set { CkMailManU_putConnectTimeoutW(m_pObj,value); }
		}


		/// <summary>
		/// The path of a file to which debug log information is written.
		/// </summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkMailManU_debugLogFilePathW(m_pObj)); }
			set { CkMailManU_putDebugLogFilePathW(m_pObj,value); }
		}


		/// <summary>
		/// Optional string included in the MAIL FROM command (when sending).
		/// </summary>
		public String DsnEnvid {
			get { return ckFromUni(CkMailManU_dsnEnvidW(m_pObj)); }
			set { CkMailManU_putDsnEnvidW(m_pObj,value); }
		}


		/// <summary>
		/// Optional string specifying comma separated values. Allowed values are NEVER, SUCCESS, FAILURE, or DELAY.
		/// </summary>
		public String DsnNotify {
			get { return ckFromUni(CkMailManU_dsnNotifyW(m_pObj)); }
			set { CkMailManU_putDsnNotifyW(m_pObj,value); }
		}


		/// <summary>
		/// Optional string included in the MAIL FROM command (when sending). Allowed values are FULL or HDRS.
		/// </summary>
		public String DsnRet {
			get { return ckFromUni(CkMailManU_dsnRetW(m_pObj)); }
			set { CkMailManU_putDsnRetW(m_pObj,value); }
		}


		/// <summary>
		/// This boolean property tells the signing method whether or not to embed the
		/// signing certificate chain in the signed MIME. (The default value
		/// is true.)
		/// 
		/// 
		/// This property was added in version 9.5.0.45
		/// </summary>
		public bool EmbedCertChain {
			get { return (CkMailManU_getEmbedCertChainW(m_pObj) != 0); }
			set { CkMailManU_putEmbedCertChainW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// An optional filter expression for selecting emails when downloading.
		/// </summary>
		public String Filter {
			get { return ckFromUni(CkMailManU_filterW(m_pObj)); }
			set { CkMailManU_putFilterW(m_pObj,value); }
		}


		/// <summary>
		/// Contains the minimum number of milliseconds between AbortCheck callbacks.
		/// </summary>
		public int HeartbeatMs {
			// The value is in milliseconds. It sets the minimum gap between AbortCheck callbacks,
			// so larger values mean fewer chances to abort.
			get { return CkMailManU_getHeartbeatMsW(m_pObj); }
			set { CkMailManU_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// Set the EHLO or HELO domain. If this property is not set, the email component
		/// will acquire the IP address of the local host.
		/// </summary>
		public String HeloHostname {
			get { return ckFromUni(CkMailManU_heloHostnameW(m_pObj)); }
			set { CkMailManU_putHeloHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// Can be "NTLM" to force an NTLM proxy authentication,
		/// "BASIC" to force HTTP basic proxy authentication, or "ANY" to allow any proxy authentication method.
		/// </summary>
		public String HttpProxyAuthMethod {
			get { return ckFromUni(CkMailManU_httpProxyAuthMethodW(m_pObj)); }
			set { CkMailManU_putHttpProxyAuthMethodW(m_pObj,value); }
		}


		/// <summary>
		/// The domain to be used when NTLM proxy authentication is required.
		/// </summary>
		public String HttpProxyDomain {
			get { return ckFromUni(CkMailManU_httpProxyDomainW(m_pObj)); }
			set { CkMailManU_putHttpProxyDomainW(m_pObj,value); }
		}


		/// <summary>
		/// Hostname or IP address of HTTP proxy server. The HttpProxyPort property
		/// must also be set to the proxy server port. If HttpProxyHostname is empty (the default), then no proxy is used.
		/// </summary>
		public String HttpProxyHostname {
			get { return ckFromUni(CkMailManU_httpProxyHostnameW(m_pObj)); }
			set { CkMailManU_putHttpProxyHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// The HTTP proxy password, if the proxy server is one that requires a password.
		/// When HttpProxyPassword is an empty string, no password is sent to the HTTP proxy.
		/// </summary>
		public String HttpProxyPassword {
			get { return ckFromUni(CkMailManU_httpProxyPasswordW(m_pObj)); }
			set { CkMailManU_putHttpProxyPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// The port number of the HTTP proxy server.
		/// </summary>
		public int HttpProxyPort {
			get { return CkMailManU_getHttpProxyPortW(m_pObj); }
			set { CkMailManU_putHttpProxyPortW(m_pObj,value); }
		}


		/// <summary>
		/// The HTTP proxy login, if the proxy server is one that requires a login.
		/// In cases where a username and password are required to connect and authenticate with the HTTP proxy
		/// server, you must set both the HttpProxyUsername and HttpProxyPassword properties.
		/// </summary>
		public String HttpProxyUsername {
			get { return ckFromUni(CkMailManU_httpProxyUsernameW(m_pObj)); }
			set { CkMailManU_putHttpProxyUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// Controls whether downloaded messages are immediately marked for deletion on the POP3 server,
		/// or whether they are marked for deletion after all emails have been downloaded.
		/// </summary>
		public bool ImmediateDelete {
			get { return (CkMailManU_getImmediateDeleteW(m_pObj) != 0); }
			set { CkMailManU_putImmediateDeleteW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Specifies whether or not the root (i.e. CA or authority) certificate is included when signing.
		/// </summary>
		public bool IncludeRootCert {
			get { return (CkMailManU_getIncludeRootCertW(m_pObj) != 0); }
			set { CkMailManU_putIncludeRootCertW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Read-only property that returns True if connected to a POP3 server. Otherwise returns False
		/// indicating a lack of connection.
		/// </summary>
		public bool IsPop3Connected {
			// Read-only. It reflects the native connection state at the moment of the call and can
			// change after any network call.
			get { return (CkMailManU_getIsPop3ConnectedW(m_pObj) != 0); }
		}


		/// <summary>
		/// Read-only property that returns True if connected to an SMTP server. Otherwise returns False
		/// indicating a lack of connection.
		/// </summary>
		public bool IsSmtpConnected {
			get { return (CkMailManU_getIsSmtpConnectedW(m_pObj) != 0); }
		}


		/// <summary>
		/// Provides information in HTML format about the last method called.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkMailManU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// Provides information in plain-text format about the last method called.
		/// </summary>
		public String LastErrorText {
			get { return ckFromUni(CkMailManU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// Provides information in XML format about the last method called.
		/// </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkMailManU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Indicates the success or failure of the last method called.
		/// </summary>
		public bool LastMethodSuccess {
			// Writable as well as readable, so a caller can reset it before a call whose result it
			// wants to check.
			get { return (CkMailManU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkMailManU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// This read-only property returns the filename of the email that was just sent.
		/// </summary>
		public String LastSendQFilename {
			// Read-only, with no setter import.
			get { return ckFromUni(CkMailManU_lastSendQFilenameW(m_pObj)); }
		}


		/// <summary>
		/// Contains the last SMTP status code received from the SMTP server.
		/// </summary>
		public int LastSmtpStatus {
			// Read-only. It holds the most recent status code, for example 250 or 550, and is
			// overwritten on each SMTP exchange.
			get { return CkMailManU_getLastSmtpStatusW(m_pObj); }
		}


		/// <summary>
		/// The file name to log received mail to.
		/// If set to an empty string, then no logging is performed.
		/// </summary>
		public String LogMailReceivedFilename {
			get { return ckFromUni(CkMailManU_logMailReceivedFilenameW(m_pObj)); }
			set { CkMailManU_putLogMailReceivedFilenameW(m_pObj,value); }
		}


		/// <summary>
		/// The file name to log sent mail to.
		/// If set to an empty string, then no logging is performed.
		/// </summary>
		public String LogMailSentFilename {
			get { return ckFromUni(CkMailManU_logMailSentFilenameW(m_pObj)); }
			set { CkMailManU_putLogMailSentFilenameW(m_pObj,value); }
		}


		/// <summary>
		/// The domain or IP address of the POP3 mail server.
		/// </summary>
		public String MailHost {
			get { return ckFromUni(CkMailManU_mailHostW(m_pObj)); }
			set { CkMailManU_putMailHostW(m_pObj,value); }
		}


		/// <summary>
		/// The port number on the mail host to use for retrieving e-mail with the POP3 protocol.
		/// Default value is 110, which is the internet standard port number
		/// for the POP3 protocol.
		/// </summary>
		public int MailPort {
			get { return CkMailManU_getMailPortW(m_pObj); }
			set { CkMailManU_putMailPortW(m_pObj,value); }
		}


		/// <summary>
		/// The maximum number of mail items to download during an invocation of TransferMail. Default
		/// value is 0, which indicates no maximum limit.
		/// </summary>
		public int MaxCount {
			// A value of 0 means no limit, so TransferMail fetches everything available.
			get { return CkMailManU_getMaxCountW(m_pObj); }
			set { CkMailManU_putMaxCountW(m_pObj,value); }
		}


		/// <summary>
		/// Specifies the OAuth2 access token to be used for email retrieval with the POP3 protocol or email sending with the SMTP protocol.
		/// </summary>
		public String OAuth2AccessToken {
			get { return ckFromUni(CkMailManU_oAuth2AccessTokenW(m_pObj)); }
			set { CkMailManU_putOAuth2AccessTokenW(m_pObj,value); }
		}


		/// <summary>
		/// This boolean property tells if the resulting signed MIME will be in the
		/// base64 content encoding. For S/MIME signatures, the outer Content-Type is typically
		/// "application/pkcs7-mime" and some older email programs such as Microsoft Outlook require
		/// base64 encoding of signed MIME when this is the Content-Type.
		/// If OpaqueSigning is set to False, the outer MIME Content-Type will be
		/// "multipart/signed" and in this case base64 encoding is not necessary.
		/// The default value of this property is True.
		/// 
		/// 
		/// This property was added in version 9.5.0.45
		/// </summary>
		public bool OpaqueSigning {
			get { return (CkMailManU_getOpaqueSigningW(m_pObj) != 0); }
			set { CkMailManU_putOpaqueSigningW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The attachment filename to be used for the encrypted content of .p7m encrypted emails.
		/// </summary>
		public String P7mEncryptAttachFilename {
			get { return ckFromUni(CkMailManU_p7mEncryptAttachFilenameW(m_pObj)); }
			set { CkMailManU_putP7mEncryptAttachFilenameW(m_pObj,value); }
		}


		/// <summary>
		/// The attachment filename to be used for the signed content of .p7m signed emails.
		/// </summary>
		public String P7mSigAttachFilename {
			get { return ckFromUni(CkMailManU_p7mSigAttachFilenameW(m_pObj)); }
			set { CkMailManU_putP7mSigAttachFilenameW(m_pObj,value); }
		}


		/// <summary>
		/// The attachment filename to be used for the detached signature of .p7s signed emails.
		/// </summary>
		public String P7sSigAttachFilename {
			get { return ckFromUni(CkMailManU_p7sSigAttachFilenameW(m_pObj)); }
			set { CkMailManU_putP7sSigAttachFilenameW(m_pObj,value); }
		}


		/// <summary>
		/// When the job callbacks are reporting percent-done, this property controls the scale.
		/// </summary>
		public int PercentDoneScale {
			// The scale controls the top value pctDone reaches. For example, with a scale of 1000,
			// pctDone of 500 means halfway.
			get { return CkMailManU_getPercentDoneScaleW(m_pObj); }
			set { CkMailManU_putPercentDoneScaleW(m_pObj,value); }
		}


		/// <summary>
		/// An identifier of the current POP3 session. This can be used for troubleshooting purposes.
		/// </summary>
		public int Pop3SessionId {
			get { return CkMailManU_getPop3SessionIdW(m_pObj); }
		}


		/// <summary>
		/// The full POP3 command and response log for the session. For debugging purposes.
		/// </summary>
		public String Pop3SessionLog {
			get { return ckFromUni(CkMailManU_pop3SessionLogW(m_pObj)); }
		}


		/// <summary>
		/// Specifies whether Microsoft SPA authentication is to be used when connecting
		/// to the POP3 server.
		/// </summary>
		public bool Pop3SPA {
			get { return (CkMailManU_getPop3SPAW(m_pObj) != 0); }
			set { CkMailManU_putPop3SPAW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Reports the result of the last SSL server certificate verification.
		/// </summary>
		public bool Pop3SslServerCertVerified {
			get { return (CkMailManU_getPop3SslServerCertVerifiedW(m_pObj) != 0); }
		}


		/// <summary>
		/// Indicates whether to issue the POP3 STLS command to initiate TLS after the
		/// connection is established.
		/// </summary>
		public bool Pop3Stls {
			get { return (CkMailManU_getPop3StlsW(m_pObj) != 0); }
			set { CkMailManU_putPop3StlsW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The password of the mail account used to retrieve e-mail. This is the same password
		/// the user would enter in an email program when sending and retrieving e-mail.
		/// </summary>
		public String PopPassword {
			get { return ckFromUni(CkMailManU_popPasswordW(m_pObj)); }
			set { CkMailManU_putPopPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// The PopPassword property in base64 form.
		/// </summary>
		public String PopPasswordBase64 {
			get { return ckFromUni(CkMailManU_popPasswordBase64W(m_pObj)); }
			set { CkMailManU_putPopPasswordBase64W(m_pObj,value); }
		}


		/// <summary>
		/// Controls whether mail is received via standard POP3 or with SSL.
		/// </summary>
		public bool PopSsl {
			get { return (CkMailManU_getPopSslW(m_pObj) != 0); }
			set { CkMailManU_putPopSslW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The user account login name used when connecting to the POP3 server.
		/// </summary>
		public String PopUsername {
			get { return ckFromUni(CkMailManU_popUsernameW(m_pObj)); }
			set { CkMailManU_putPopUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// If the domain name of the SMTP or POP3 server has both an IPv4 and IPv6 address, this property can be used
		/// to specify which to prefer. If this property is set to true, IPv6 addresses
		/// will be preferred over IPv4 addresses.
		/// </summary>
		public bool PreferIpv6 {
			get { return (CkMailManU_getPreferIpv6W(m_pObj) != 0); }
			set { CkMailManU_putPreferIpv6W(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The number of seconds to wait when reading from a POP3 or SMTP server before aborting and returning a failure.
		/// </summary>
		public int ReadTimeout {
			get { return CkMailManU_getReadTimeoutW(m_pObj); }
			set { CkMailManU_putReadTimeoutW(m_pObj,value); }
		}


		/// <summary>
		/// If set to True, the SMTP and POP3 server's SSL/TLS certificate, including the full chain, must be verifiable to
		/// a trusted CA, otherwise the connection will be aborted.
		/// </summary>
		public bool RequireSslCertVerify {
			get { return (CkMailManU_getRequireSslCertVerifyW(m_pObj) != 0); }
			set { CkMailManU_putRequireSslCertVerifyW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// If True, then the Date header field is automatically reset when loading an email.
		/// </summary>
		public bool ResetDateOnLoad {
			get { return (CkMailManU_getResetDateOnLoadW(m_pObj) != 0); }
			set { CkMailManU_putResetDateOnLoadW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Buffer size in bytes to use when sending emails to the SMTP server.
		/// </summary>
		public int SendBufferSize {
			get { return CkMailManU_getSendBufferSizeW(m_pObj); }
			set { CkMailManU_putSendBufferSizeW(m_pObj,value); }
		}


		/// <summary>
		/// This property is only applicable to methods that use a distribution list, such as SendMimeToList or SendToDistributionList. If SendIndividual is set to true, then an individual email is composed and sent for each email address belonging to the distribution list.
		/// </summary>
		public bool SendIndividual {
			get { return (CkMailManU_getSendIndividualW(m_pObj) != 0); }
			set { CkMailManU_putSendIndividualW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The maximum size of emails that will be downloaded. The default
		/// value is 0, which means no limit.
		/// </summary>
		public int SizeLimit {
			// A value of 0 means no size limit on downloads.
			get { return CkMailManU_getSizeLimitW(m_pObj); }
			set { CkMailManU_putSizeLimitW(m_pObj,value); }
		}


		/// <summary>
		/// Controls the authentication method for the SMTP protocol, such as "LOGIN", "PLAIN",
		/// "CRAM-MD5", "NTLM", or "XOAUTH2".
		/// </summary>
		public String SmtpAuthMethod {
			get { return ckFromUni(CkMailManU_smtpAuthMethodW(m_pObj)); }
			set { CkMailManU_putSmtpAuthMethodW(m_pObj,value); }
		}


		/// <summary>
		/// Reports why an SMTP failure occurs.
		/// </summary>
		public String SmtpFailReason {
			get { return ckFromUni(CkMailManU_smtpFailReasonW(m_pObj)); }
		}


		/// <summary>
		/// The domain or IP address of the SMTP mail relay server.
		/// </summary>
		public String SmtpHost {
			get { return ckFromUni(CkMailManU_smtpHostW(m_pObj)); }
			set { CkMailManU_putSmtpHostW(m_pObj,value); }
		}


		/// <summary>
		/// May be set to specified a domain when NTLM authentication is being used to connect to an
		/// Exchange server for SMTP submissions.
		/// </summary>
		public String SmtpLoginDomain {
			get { return ckFromUni(CkMailManU_smtpLoginDomainW(m_pObj)); }
			set { CkMailManU_putSmtpLoginDomainW(m_pObj,value); }
		}


		/// <summary>
		/// The SMTP login password.
		/// </summary>
		public String SmtpPassword {
			get { return ckFromUni(CkMailManU_smtpPasswordW(m_pObj)); }
			set { CkMailManU_putSmtpPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// Set to True to use SMTP pipelining when sending email. The SMTP server must be capable
		/// of advertising the PIPELINING extension.
		/// </summary>
		public bool SmtpPipelining {
			get { return (CkMailManU_getSmtpPipeliningW(m_pObj) != 0); }
			set { CkMailManU_putSmtpPipeliningW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The port number of the SMTP mail server. The value is 25 by default for standard
		/// SMTP servers. It can be changed if the mail server is set up to listen for connections on another port.
		/// </summary>
		public int SmtpPort {
			get { return CkMailManU_getSmtpPortW(m_pObj); }
			set { CkMailManU_putSmtpPortW(m_pObj,value); }
		}


		/// <summary>
		/// Contains the complete SMTP internet log.
		/// </summary>
		public String SmtpSessionLog {
			get { return ckFromUni(CkMailManU_smtpSessionLogW(m_pObj)); }
		}


		/// <summary>
		/// Controls whether the email component is to use regular SMTP or SMTP over SSL when sending email.
		/// </summary>
		public bool SmtpSsl {
			get { return (CkMailManU_getSmtpSslW(m_pObj) != 0); }
			set { CkMailManU_putSmtpSslW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Reports the result of the last SSL server certificate verification.
		/// </summary>
		public bool SmtpSslServerCertVerified {
			get { return (CkMailManU_getSmtpSslServerCertVerifiedW(m_pObj) != 0); }
		}


		/// <summary>
		/// The login username if the SMTP server requires a username and password when sending mail.
		/// </summary>
		public String SmtpUsername {
			get { return ckFromUni(CkMailManU_smtpUsernameW(m_pObj)); }
			set { CkMailManU_putSmtpUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// The hostname or IP address of a socks proxy.
		/// </summary>
		public String SocksHostname {
			get { return ckFromUni(CkMailManU_socksHostnameW(m_pObj)); }
			set { CkMailManU_putSocksHostnameW(m_pObj,value); }
		}


		/// <summary>
		/// The password for the Socks Proxy Server.
		/// </summary>
		public String SocksPassword {
			get { return ckFromUni(CkMailManU_socksPasswordW(m_pObj)); }
			set { CkMailManU_putSocksPasswordW(m_pObj,value); }
		}


		/// <summary>
		/// The TCP port number of the Socks proxy server.
		/// </summary>
		public int SocksPort {
			get { return CkMailManU_getSocksPortW(m_pObj); }
			set { CkMailManU_putSocksPortW(m_pObj,value); }
		}


		/// <summary>
		/// The login username for the Socks Proxy Server.
		/// </summary>
		public String SocksUsername {
			get { return ckFromUni(CkMailManU_socksUsernameW(m_pObj)); }
			set { CkMailManU_putSocksUsernameW(m_pObj,value); }
		}


		/// <summary>
		/// The Socks protocol version to use on the SocksHostname server. It can
		/// be either 4 or 5.
		/// </summary>
		public int SocksVersion {
			get { return CkMailManU_getSocksVersionW(m_pObj); }
			set { CkMailManU_putSocksVersionW(m_pObj,value); }
		}


		/// <summary>
		/// Sets the receive buffer size socket option.
		/// </summary>
		public int SoRcvBuf {
			get { return CkMailManU_getSoRcvBufW(m_pObj); }
			set { CkMailManU_putSoRcvBufW(m_pObj,value); }
		}


		/// <summary>
		/// Sets the send buffer size socket option.
		/// </summary>
		public int SoSndBuf {
			get { return CkMailManU_getSoSndBufW(m_pObj); }
			set { CkMailManU_putSoSndBufW(m_pObj,value); }
		}


		/// <summary>
		/// A comma-separated list of allowed SSL/TLS ciphers. An empty string indicates that there are no
		/// restrictions on which SSL/TLS ciphers are to be used when making a connection.
		/// </summary>
		public String SslAllowedCiphers {
			get { return ckFromUni(CkMailManU_sslAllowedCiphersW(m_pObj)); }
			set { CkMailManU_putSslAllowedCiphersW(m_pObj,value); }
		}


		/// <summary>
		/// Selects the SSL/TLS protocol version to be used for connections.
		/// </summary>
		public String SslProtocol {
			get { return ckFromUni(CkMailManU_sslProtocolW(m_pObj)); }
			set { CkMailManU_putSslProtocolW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates whether to issue the SMTP STARTTLS command to initiate TLS after the
		/// connection is established.
		/// </summary>
		public bool StartTLS {
			get { return (CkMailManU_getStartTLSW(m_pObj) != 0); }
			set { CkMailManU_putStartTLSW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Automatically issues STARTTLS if the SMTP server supports it, and the connection is not yet using TLS or SSL.
		/// </summary>
		public bool StartTLSifPossible {
			get { return (CkMailManU_getStartTLSifPossibleW(m_pObj) != 0); }
			set { CkMailManU_putStartTLSifPossibleW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Returns the cipher suite that was negotiated for the current SSL/TLS connection.
		/// </summary>
		public String TlsCipherSuite {
			get { return ckFromUni(CkMailManU_tlsCipherSuiteW(m_pObj)); }
		}


		/// <summary>
		/// Optional comma-separated list of expected SSL/TLS server certificate fingerprints.
		/// </summary>
		public String TlsPinSet {
			get { return ckFromUni(CkMailManU_tlsPinSetW(m_pObj)); }
			set { CkMailManU_putTlsPinSetW(m_pObj,value); }
		}


		/// <summary>
		/// Returns the TLS version that was negotiated for the current SSL/TLS connection.
		/// </summary>
		public String TlsVersion {
			get { return ckFromUni(CkMailManU_tlsVersionW(m_pObj)); }
		}


		/// <summary>
		/// Controls whether POP3 APOP authentication is used when logging in to the POP3 server. (POP3 APOP is an alternative to sending the plain-text password.)
		/// </summary>
		public bool UseApop {
			get { return (CkMailManU_getUseApopW(m_pObj) != 0); }
			set { CkMailManU_putUseApopW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// If true, then the LastErrorText, LastErrorXml, and LastErrorHtml properties may contain more verbose information.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkMailManU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkMailManU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Version of the component DLL.
		/// </summary>
		public String Version {
			get { return ckFromUni(CkMailManU_versionW(m_pObj)); }
		}



		/// <summary>
		/// Adds the contents of a PFX for possible use when a certificate with a private key is needed. The password is the password for the PFX data.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AddPfxSourceData(byte[] pfxData, String password)
		{
			// Allocates a native CkByteData container to carry the managed bytes across the call.
			IntPtr ptr_pfxData = newCkByteData();
			// Copies pfxData into unmanaged memory attached to the container. The returned pointer
			// is the unmanaged block that this method must free itself.
			IntPtr elData_pfxData = ckFromBytes(pfxData,ptr_pfxData);
			// The native call must complete before either buffer is released below, because it
			// reads from both.
			int retVal = CkMailManU_AddPfxSourceDataW(m_pObj,ptr_pfxData,password);
			// IntPtr.Zero means no block was allocated, for example for an empty or null input, so
			// there is nothing to free.
			if (elData_pfxData != IntPtr.Zero) { Marshal.FreeHGlobal(elData_pfxData); }
			// The container is disposed last, after the data block it pointed to has been freed.
			disposeCkByteData(ptr_pfxData);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds the contents of a .pfx file for possible use when a certificate with a private key is needed. The password is the password for the PFX file.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AddPfxSourceFile(String pfxFilePath, String password)
		{
			int retVal = CkMailManU_AddPfxSourceFileW(m_pObj,pfxFilePath,password);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns the number of emails available on the POP3 server.
		/// </summary>
		/// <returns>The number of emails available, or -1 on failure.
		/// </returns>
		public int CheckMail()
		{
			// The native count is returned unchanged, so -1 signals failure and callers must test
			// for it before using the value as a count.
			int retVal = CkMailManU_CheckMailW(m_pObj);
			return retVal;
		}

		/// <summary>
		/// Create a new Task object that will call CheckMail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task CheckMailAsync()
		{
			// The returned handle is a native Task that has not started yet. The caller starts it,
			// and any result is read from the Task.
			IntPtr retPtr = CkMailManU_CheckMailAsyncW(m_pObj);
			// A zero handle means no Task could be created. This is reported as null rather than
			// as an exception.
			if (retPtr == IntPtr.Zero) { return null; }
			// The new Task wrapper takes ownership of the native task handle.
			return new Task(retPtr);
		}

		/// <summary>
		/// Clears all stored bad email addresses. This affects the GetBadEmailAddrs method.
		/// </summary>
		public void ClearBadEmailAddresses()
		{
			CkMailManU_ClearBadEmailAddressesW(m_pObj);
		}

		/// <summary>
		/// Clears the Pop3SessionLog property.
		/// </summary>
		public void ClearPop3SessionLog()
		{
			CkMailManU_ClearPop3SessionLogW(m_pObj);
		}

		/// <summary>
		/// Clears the SMTP session log.
		/// </summary>
		public void ClearSmtpSessionLog()
		{
			CkMailManU_ClearSmtpSessionLogW(m_pObj);
		}

		/// <summary>
		/// Closes a connection with the SMTP server gracefully.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool CloseSmtpConnection()
		{
			int retVal = CkMailManU_CloseSmtpConnectionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call CloseSmtpConnection asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task CloseSmtpConnectionAsync()
		{
			IntPtr retPtr = CkMailManU_CloseSmtpConnectionAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads all email from the POP3 server and returns it as a bundle.
		/// </summary>
		/// <returns>A bundle of downloaded emails, or a null reference on failure.
		/// </returns>
		public EmailBundle CopyMail()
		{
			// The bundle is created natively, and the returned wrapper owns it.
			IntPtr retPtr = CkMailManU_CopyMailW(m_pObj);
			// A zero pointer is the only failure signal here. The reason is left in LastErrorText.
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call CopyMail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task CopyMailAsync()
		{
			IntPtr retPtr = CkMailManU_CopyMailAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Deletes all of the emails in a bundle from the POP3 server.
		/// In order to actually delete the email, the connection must still be open
		/// to the POP3 server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool DeleteBundle(EmailBundle emailBundle)
		{
			// A null bundle is passed to the native side as IntPtr.Zero. That call decides the
			// outcome and reports it through the return value.
			int retVal = CkMailManU_DeleteBundleW(m_pObj,emailBundle == null ? IntPtr.Zero : emailBundle.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call DeleteBundle asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task DeleteBundleAsync(EmailBundle emailBundle)
		{
			// The bundle handle is captured now, so the bundle wrapper must not be disposed before
			// the Task has run.
			IntPtr retPtr = CkMailManU_DeleteBundleAsyncW(m_pObj,emailBundle == null ? IntPtr.Zero : emailBundle.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Deletes an email from the POP3 server by message number.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool DeleteByMsgnum(int msgnum)
		{
			// The msgnum value is passed through unchecked.
			int retVal = CkMailManU_DeleteByMsgnumW(m_pObj,msgnum);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call DeleteByMsgnum asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task DeleteByMsgnumAsync(int msgnum)
		{
			IntPtr retPtr = CkMailManU_DeleteByMsgnumAsyncW(m_pObj,msgnum);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Deletes an email from the POP3 server by UIDL.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool DeleteByUidl(String uidl)
		{
			int retVal = CkMailManU_DeleteByUidlW(m_pObj,uidl);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call DeleteByUidl asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task DeleteByUidlAsync(String uidl)
		{
			IntPtr retPtr = CkMailManU_DeleteByUidlAsyncW(m_pObj,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Deletes an email from the POP3 server. In order to actually delete the email, the connection must still be open to the POP3 server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool DeleteEmail(Email email)
		{
			// A null email becomes IntPtr.Zero, and the native result decides success.
			int retVal = CkMailManU_DeleteEmailW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call DeleteEmail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task DeleteEmailAsync(Email email)
		{
			// The email handle is captured now, so the email wrapper must not be disposed before
			// the Task has run.
			IntPtr retPtr = CkMailManU_DeleteEmailAsyncW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Deletes a list of emails, specified by UIDL, from the POP3 server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool DeleteMultiple(StringArray uidlArray)
		{
			// A null uidlArray becomes IntPtr.Zero.
			int retVal = CkMailManU_DeleteMultipleW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call DeleteMultiple asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task DeleteMultipleAsync(StringArray uidlArray)
		{
			// The uidlArray handle is captured now, so it must stay alive until the Task has run.
			IntPtr retPtr = CkMailManU_DeleteMultipleAsyncW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads a single entire email from the POP3 server by message number.
		/// </summary>
		/// <returns>The downloaded email, or a null reference on failure.
		/// </returns>
		public Email FetchByMsgnum(int msgnum)
		{
			// A zero pointer means failure. Otherwise the new Email wrapper owns the native email.
			IntPtr retPtr = CkMailManU_FetchByMsgnumW(m_pObj,msgnum);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchByMsgnum asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchByMsgnumAsync(int msgnum)
		{
			IntPtr retPtr = CkMailManU_FetchByMsgnumAsyncW(m_pObj,msgnum);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Retrieves an email from a POP3 server by UIDL.
		/// </summary>
		/// <returns>The downloaded email, or a null reference on failure.
		/// </returns>
		public Email FetchEmail(String uidl)
		{
			IntPtr retPtr = CkMailManU_FetchEmailW(m_pObj,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchEmail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchEmailAsync(String uidl)
		{
			IntPtr retPtr = CkMailManU_FetchEmailAsyncW(m_pObj,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Retrieves an email in MIME form from a POP3 server by UIDL.
		/// </summary>
		/// <returns>Retrieves an email in MIME form from a POP3 server by UIDL.
		/// </returns>
		public byte[] FetchMime(String uidl)
		{
			// Allocates an empty native container for the native call to fill.
			IntPtr ptr_pRetVal = newCkByteData();
			CkMailManU_FetchMimeW(m_pObj,uidl,ptr_pRetVal);
			// The bytes are copied into a managed array before the container is disposed on the
			// next line, so the result stays valid afterwards.
			byte[] result_pRetVal = ckToBytes(ptr_pRetVal);
			// This is the only release of the container, so no path here leaks it.
			disposeCkByteData(ptr_pRetVal);
			return result_pRetVal;
		}

		/// <summary>
		/// Create a new Task object that will call FetchMime asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchMimeAsync(String uidl)
		{
			IntPtr retPtr = CkMailManU_FetchMimeAsyncW(m_pObj,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Retrieves an email in MIME form from a POP3 server by message number.
		/// </summary>
		/// <returns>Retrieves an email in MIME form from a POP3 server by message number.
		/// </returns>
		public byte[] FetchMimeByMsgnum(int msgnum)
		{
			// Uses the same container pattern as FetchMime: allocate, fill, copy out, then
			// dispose.
			IntPtr ptr_pRetVal = newCkByteData();
			CkMailManU_FetchMimeByMsgnumW(m_pObj,msgnum,ptr_pRetVal);
			// The bytes are copied out before disposal, so the returned array does not depend on
			// native memory.
			byte[] result_pRetVal = ckToBytes(ptr_pRetVal);
			disposeCkByteData(ptr_pRetVal);
			return result_pRetVal;
		}

		/// <summary>
		/// Create a new Task object that will call FetchMimeByMsgnum asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchMimeByMsgnumAsync(int msgnum)
		{
			IntPtr retPtr = CkMailManU_FetchMimeByMsgnumAsyncW(m_pObj,msgnum);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads the emails specified by UIDL from the POP3 server.
		/// </summary>
		/// <returns>A bundle of all fetched emails, or Null on failure.
		/// </returns>
		public EmailBundle FetchMultiple(StringArray uidlArray)
		{
			// A null uidlArray becomes IntPtr.Zero. A zero return means failure.
			IntPtr retPtr = CkMailManU_FetchMultipleW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchMultiple asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchMultipleAsync(StringArray uidlArray)
		{
			IntPtr retPtr = CkMailManU_FetchMultipleAsyncW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads the headers of the emails specified by UIDL from the POP3 server,
		/// including the given number of body lines.
		/// </summary>
		/// <returns>A bundle of email headers, or a null reference on failure.
		/// </returns>
		public EmailBundle FetchMultipleHeaders(StringArray uidlArray, int numBodyLines)
		{
			// numBodyLines is passed through unchecked, with the same null handling for uidlArray.
			IntPtr retPtr = CkMailManU_FetchMultipleHeadersW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl(),numBodyLines);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchMultipleHeaders asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchMultipleHeadersAsync(StringArray uidlArray, int numBodyLines)
		{
			IntPtr retPtr = CkMailManU_FetchMultipleHeadersAsyncW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl(),numBodyLines);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads an array of emails from a POP3 server in MIME format.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Downloads an array of emails from a POP3 server in MIME format.
		/// Returns a null reference on failure.
		/// </returns>
		public StringArray FetchMultipleMime(StringArray uidlArray)
		{
			// Returns MIME strings wrapped in a new StringArray that owns the native array.
			IntPtr retPtr = CkMailManU_FetchMultipleMimeW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new StringArray(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchMultipleMime asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchMultipleMimeAsync(StringArray uidlArray)
		{
			IntPtr retPtr = CkMailManU_FetchMultipleMimeAsyncW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Retrieves a single header for the email with a particular message number on the POP3 server,
		/// including the given number of body lines.
		/// </summary>
		/// <returns>The email header, or a null reference on failure.
		/// </returns>
		public Email FetchSingleHeader(int numBodyLines, int messageNumber)
		{
			// The argument order is numBodyLines first, then messageNumber. Swapping them still
			// compiles, because both are int.
			IntPtr retPtr = CkMailManU_FetchSingleHeaderW(m_pObj,numBodyLines,messageNumber);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchSingleHeader asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchSingleHeaderAsync(int numBodyLines, int messageNumber)
		{
			IntPtr retPtr = CkMailManU_FetchSingleHeaderAsyncW(m_pObj,numBodyLines,messageNumber);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Retrieves a single header for the email by UIDL (unique ID) on the POP3 server,
		/// including the given number of body lines.
		/// </summary>
		/// <returns>The email header, or a null reference on failure.
		/// </returns>
		public Email FetchSingleHeaderByUidl(int numBodyLines, String uidl)
		{
			// numBodyLines comes first, then uidl.
			IntPtr retPtr = CkMailManU_FetchSingleHeaderByUidlW(m_pObj,numBodyLines,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call FetchSingleHeaderByUidl asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task FetchSingleHeaderByUidlAsync(int numBodyLines, String uidl)
		{
			IntPtr retPtr = CkMailManU_FetchSingleHeaderByUidlAsyncW(m_pObj,numBodyLines,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads the headers only of all emails. The bodies are not downloaded. Returns a null reference on failure.
		/// </summary>
		/// <returns>Downloads the headers only of all emails. The bodies are not downloaded. Returns a null reference on failure.
		/// </returns>
		public EmailBundle GetAllHeaders(int numBodyLines)
		{
			// A zero return means failure. Otherwise the bundle wrapper owns the native bundle.
			IntPtr retPtr = CkMailManU_GetAllHeadersW(m_pObj,numBodyLines);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call GetAllHeaders asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetAllHeadersAsync(int numBodyLines)
		{
			IntPtr retPtr = CkMailManU_GetAllHeadersAsyncW(m_pObj,numBodyLines);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns the list of the invalid addresses.
		/// </summary>
		/// <returns>Returns the list of the invalid addresses.
		/// </returns>
		public StringArray GetBadEmailAddrs()
		{
			// Even this query can yield IntPtr.Zero, which is returned as null rather than as an
			// empty array.
			IntPtr retPtr = CkMailManU_GetBadEmailAddrsW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new StringArray(retPtr);
		}

		/// <summary>
		/// Used when the headers have already been downloaded for an email, but the body has not been. This method will
		/// download the email whose header is contained in email, and return a new Email object representing
		/// the complete downloaded email. Returns a null reference on failure.
		/// </summary>
		/// <returns>The complete downloaded email, or a null reference on failure.
		/// </returns>
		public Email GetFullEmail(Email email)
		{
			// A new Email is returned. The header-only email passed in is not modified by this
			// wrapper.
			IntPtr retPtr = CkMailManU_GetFullEmailW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call GetFullEmail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetFullEmailAsync(Email email)
		{
			IntPtr retPtr = CkMailManU_GetFullEmailAsyncW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads a range of email headers, from fromIndex to toIndex, from the POP3 server.
		/// </summary>
		/// <returns>A bundle of email headers, or a null reference on failure.
		/// </returns>
		public EmailBundle GetHeaders(int numBodyLines, int fromIndex, int toIndex)
		{
			// fromIndex and toIndex are passed through unchecked. Their ordering and range are
			// left to the native side.
			IntPtr retPtr = CkMailManU_GetHeadersW(m_pObj,numBodyLines,fromIndex,toIndex);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call GetHeaders asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetHeadersAsync(int numBodyLines, int fromIndex, int toIndex)
		{
			IntPtr retPtr = CkMailManU_GetHeadersAsyncW(m_pObj,numBodyLines,fromIndex,toIndex);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns the number of messages in the user account mailbox.
		/// </summary>
		/// <returns>
		/// Returns -1 for failure, or the count on success.
		/// </returns>
		public int GetMailboxCount()
		{
			// The native value is returned unchanged, and -1 means failure.
			int retVal = CkMailManU_GetMailboxCountW(m_pObj);
			return retVal;
		}

		/// <summary>
		/// Create a new Task object that will call GetMailboxCount asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetMailboxCountAsync()
		{
			IntPtr retPtr = CkMailManU_GetMailboxCountAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns the number and total size of the emails in the user's POP3 mailbox,
		/// as an XML string.
		/// </summary>
		/// <returns>Returns the number and total size of the emails in the user's POP3 mailbox,
		/// as an XML string.
		/// </returns>
		public String GetMailboxInfoXml()
		{
			// Returns a string rather than an object, so failure cannot be told apart from a
			// result here except through LastMethodSuccess or LastErrorText.
			IntPtr retPtr = CkMailManU_getMailboxInfoXmlW(m_pObj);
			return ckFromUni(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call GetMailboxInfoXml asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetMailboxInfoXmlAsync()
		{
			IntPtr retPtr = CkMailManU_GetMailboxInfoXmlAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns the total size (in bytes) of the emails in the user's POP3 mailbox.
		/// </summary>
		/// <returns>Returns the total size (in bytes) of the emails in the user's POP3 mailbox.
		/// </returns>
		public uint GetMailboxSize()
		{
			// The unsigned result runs up to 4294967295 bytes. Converting it to int would turn
			// values above 2147483647 negative.
			uint retVal = CkMailManU_GetMailboxSizeW(m_pObj);
			return retVal;
		}

		/// <summary>
		/// Create a new Task object that will call GetMailboxSize asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetMailboxSizeAsync()
		{
			IntPtr retPtr = CkMailManU_GetMailboxSizeAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns the POP3 server's SSL certificate if an SSL connection has been established with the
		/// POP3 server. Returns Null otherwise.
		/// </summary>
		/// <returns>The POP3 server's SSL certificate, or Null.
		/// </returns>
		public Cert GetPop3SslServerCert()
		{
			// A zero pointer means no SSL connection exists or no certificate is available, and
			// null is returned.
			IntPtr retPtr = CkMailManU_GetPop3SslServerCertW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Cert(retPtr);
		}

		/// <summary>
		/// Returns the email addresses to which the last email was sent.
		/// </summary>
		/// <returns>The email addresses to which the last email was sent.
		/// </returns>
		public StringArray GetSentToEmailAddrs()
		{
			IntPtr retPtr = CkMailManU_GetSentToEmailAddrsW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new StringArray(retPtr);
		}

		/// <summary>
		/// Returns the size in bytes of an email on the POP3 server, given
		/// the email's UIDL (unique identifier).
		/// Returns -1 for failure.
		/// </summary>
		/// <returns>Returns the size in bytes of an email on the POP3 server, given
		/// the email's UIDL (unique identifier).
		/// Returns -1 for failure.
		/// </returns>
		public int GetSizeByUidl(String uidl)
		{
			// The native value is returned unchanged, and -1 means failure.
			int retVal = CkMailManU_GetSizeByUidlW(m_pObj,uidl);
			return retVal;
		}

		/// <summary>
		/// Create a new Task object that will call GetSizeByUidl asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetSizeByUidlAsync(String uidl)
		{
			IntPtr retPtr = CkMailManU_GetSizeByUidlAsyncW(m_pObj,uidl);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns the SMTP server's SSL certificate if an SSL/TLS connection has been established with the
		/// SMTP server. Returns Null otherwise.
		/// </summary>
		/// <returns>The SMTP server's SSL certificate, or Null.
		/// </returns>
		public Cert GetSmtpSslServerCert()
		{
			// Null here means no SSL/TLS session has supplied a certificate.
			IntPtr retPtr = CkMailManU_GetSmtpSslServerCertW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Cert(retPtr);
		}

		/// <summary>
		/// Downloads a list of emails (uidls) from a POP3 server.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Downloads a list of emails (uidls) from a POP3 server.
		/// Returns a null reference on failure.
		/// </returns>
		public StringArray GetUidls()
		{
			// A zero pointer means failure. Otherwise the StringArray wrapper owns the list.
			IntPtr retPtr = CkMailManU_GetUidlsW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new StringArray(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call GetUidls asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task GetUidlsAsync()
		{
			IntPtr retPtr = CkMailManU_GetUidlsAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns true if the SMTP server supports the DSN extension.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool IsSmtpDsnCapable()
		{
			// The return reads true only when the native side reports DSN support. A failed check
			// also reads as false.
			int retVal = CkMailManU_IsSmtpDsnCapableW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call IsSmtpDsnCapable asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task IsSmtpDsnCapableAsync()
		{
			IntPtr retPtr = CkMailManU_IsSmtpDsnCapableAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Returns True if the component is already unlocked.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool IsUnlocked()
		{
			int retVal = CkMailManU_IsUnlockedW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns a JsonObject with the last JSON data.
		/// </summary>
		public JsonObject LastJsonData()
		{
			// May be null when there is no JSON data. Otherwise the JsonObject wrapper owns it.
			IntPtr retPtr = CkMailManU_LastJsonDataW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new JsonObject(retPtr);
		}

		/// <summary>
		/// Loads a single email from an EML file.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Loads a single email from an EML file.
		/// Returns a null reference on failure.
		/// </returns>
		public Email LoadEml(String emlFilename)
		{
			// A zero pointer means the load failed. Otherwise the Email wrapper owns the native
			// email.
			IntPtr retPtr = CkMailManU_LoadEmlW(m_pObj,emlFilename);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Loads an email bundle from an MBX file.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Loads an email bundle from an MBX file.
		/// Returns a null reference on failure.
		/// </returns>
		public EmailBundle LoadMbx(String mbxFileName)
		{
			IntPtr retPtr = CkMailManU_LoadMbxW(m_pObj,mbxFileName);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Loads a single email from MIME text.
		/// Returns a null reference on failure.
		/// </summary>
		public Email LoadMime(String mimeText)
		{
			IntPtr retPtr = CkMailManU_LoadMimeW(m_pObj,mimeText);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Loads a single email from XML file.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Loads a single email from XML file.
		/// Returns a null reference on failure.
		/// </returns>
		public Email LoadXmlEmail(String filename)
		{
			IntPtr retPtr = CkMailManU_LoadXmlEmailW(m_pObj,filename);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Loads a single email from XML.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Loads a single email from XML.
		/// Returns a null reference on failure.
		/// </returns>
		public Email LoadXmlEmailString(String xmlString)
		{
			IntPtr retPtr = CkMailManU_LoadXmlEmailStringW(m_pObj,xmlString);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Email(retPtr);
		}

		/// <summary>
		/// Loads a bundle of emails from an XML file.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Loads a bundle of emails from an XML file.
		/// Returns a null reference on failure.
		/// </returns>
		public EmailBundle LoadXmlFile(String filename)
		{
			IntPtr retPtr = CkMailManU_LoadXmlFileW(m_pObj,filename);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Loads a bundle of emails from an XML string.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Loads a bundle of emails from an XML string.
		/// Returns a null reference on failure.
		/// </returns>
		public EmailBundle LoadXmlString(String xmlString)
		{
			IntPtr retPtr = CkMailManU_LoadXmlStringW(m_pObj,xmlString);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Does an MX lookup for the domain part of emailAddress.
		/// </summary>
		/// <returns>Does an MX lookup for the domain part of emailAddress.
		/// 
		/// </returns>
		public String MxLookup(String emailAddress)
		{
			// Returns one host as a string. MxLookupAll returns the full list.
			IntPtr retPtr = CkMailManU_mxLookupW(m_pObj,emailAddress);
			return ckFromUni(retPtr);
		}

		/// <summary>
		/// Returns an array of SMTP server domains/IP addresses for a particular email address. This method is more useful than the MxLookup method because it returns all available SMTP server hosts.
		/// </summary>
		/// <returns>Returns an array of SMTP server domains/IP addresses for a particular email 
		/// address. This method is more useful than the MxLookup method because 
		/// it returns all available SMTP server hosts.
		/// </returns>
		public StringArray MxLookupAll(String emailAddress)
		{
			// A zero pointer is returned as null. Otherwise the StringArray wrapper owns the
			// hosts.
			IntPtr retPtr = CkMailManU_MxLookupAllW(m_pObj,emailAddress);
			if (retPtr == IntPtr.Zero) { return null; }
			return new StringArray(retPtr);
		}

		/// <summary>
		/// Opens an SMTP connection with an SMTP server. A subsequent call to QuickSend, SendEmail, or SendMime
		/// will automatically reuse the connection. Calling CloseSmtpConnection closes an open connection. 
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool OpenSmtpConnection()
		{
			// The opened connection is kept on the native object, so later send calls on this
			// instance reuse it.
			int retVal = CkMailManU_OpenSmtpConnectionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call OpenSmtpConnection asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task OpenSmtpConnectionAsync()
		{
			IntPtr retPtr = CkMailManU_OpenSmtpConnectionAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Authenticates with the POP3 server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3Authenticate()
		{
			int retVal = CkMailManU_Pop3AuthenticateW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3Authenticate asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3AuthenticateAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3AuthenticateAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Begins a POP3 session by connecting and authenticating. Pop3BeginSession can be used in place of the Pop3Connect and Pop3Authenticate methods.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3BeginSession()
		{
			// Combines connect and authenticate in one native call.
			int retVal = CkMailManU_Pop3BeginSessionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3BeginSession asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3BeginSessionAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3BeginSessionAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Connects to the POP3 server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3Connect()
		{
			int retVal = CkMailManU_Pop3ConnectW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3Connect asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3ConnectAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3ConnectAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Terminates a POP3 session and logoff from the POP3 server by sending the POP3 QUIT command. (If emails are marked
		/// or waiting to be deleted, this is when the deletion actually occurs.) 
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3EndSession()
		{
			// Pending deletions are applied by the QUIT this sends, so skipping it, for example
			// with Pop3EndSessionNoQuit, leaves those messages in place.
			int retVal = CkMailManU_Pop3EndSessionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3EndSession asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3EndSessionAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3EndSessionAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Terminates a POP3 session and, unlike Pop3EndSession, does not send the POP3 QUIT command upon termination.
		/// If emails were marked for pending deletion with the POP3 DELE command, those emails will not be deleted.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3EndSessionNoQuit()
		{
			// No QUIT is sent, so messages marked for deletion in this session stay on the server.
			int retVal = CkMailManU_Pop3EndSessionNoQuitW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3EndSessionNoQuit asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3EndSessionNoQuitAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3EndSessionNoQuitAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends the POP3 NOOP command to the POP3 server.
		/// The POP3 server must be connected in order to call this method.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3Noop()
		{
			int retVal = CkMailManU_Pop3NoopW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3Noop asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3NoopAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3NoopAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends a "RSET" command to the POP3 server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool Pop3Reset()
		{
			int retVal = CkMailManU_Pop3ResetW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3Reset asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3ResetAsync()
		{
			IntPtr retPtr = CkMailManU_Pop3ResetAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends a raw command to the POP3 server and returns the response. 
		/// </summary>
		/// <returns>The POP3 server's response.
		/// Returns a null reference on failure.
		/// </returns>
		public String Pop3SendRawCommand(String command, String charset)
		{
			// The response comes back as a native string. It is converted by ckFromUni with no
			// separate success flag.
			IntPtr retPtr = CkMailManU_pop3SendRawCommandW(m_pObj,command,charset);
			return ckFromUni(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call Pop3SendRawCommand asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task Pop3SendRawCommandAsync(String command, String charset)
		{
			IntPtr retPtr = CkMailManU_Pop3SendRawCommandAsyncW(m_pObj,command,charset);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// The simplest possible way to send a plain-text email. This method composes and sends a plain-text email message in one simple function call.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool QuickSend(String fromAddr, String toAddr, String subject, String body, String smtpServer)
		{
			// All five strings are passed through as given. smtpServer is an argument of this
			// call, separate from the SmtpHost property.
			int retVal = CkMailManU_QuickSendW(m_pObj,fromAddr,toAddr,subject,body,smtpServer);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call QuickSend asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task QuickSendAsync(String fromAddr, String toAddr, String subject, String body, String smtpServer)
		{
			IntPtr retPtr = CkMailManU_QuickSendAsyncW(m_pObj,fromAddr,toAddr,subject,body,smtpServer);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Renders an email to MIME and returns a string of the MIME source.
		/// </summary>
		/// <returns>Renders an email to MIME and returns a string of the MIME source.
		/// </returns>
		public String RenderToMime(Email email)
		{
			// A null email becomes IntPtr.Zero. The string result carries no separate success
			// flag.
			IntPtr retPtr = CkMailManU_renderToMimeW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			return ckFromUni(retPtr);
		}

		/// <summary>
		/// Renders an email to MIME and returns it in the BinData object.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool RenderToMimeBd(Email email, BinData renderedMime)
		{
			// Both the email and the BinData output may be null and are then passed as
			// IntPtr.Zero. The rendered MIME is written into renderedMime.
			int retVal = CkMailManU_RenderToMimeBdW(m_pObj,email == null ? IntPtr.Zero : email.getImpl(),renderedMime == null ? IntPtr.Zero : renderedMime.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Renders an email to MIME and returns it as a byte array.
		/// </summary>
		/// <returns>Renders an email to MIME and returns it as a byte array.
		/// </returns>
		public byte[] RenderToMimeBytes(Email email)
		{
			// Uses the same container pattern as FetchMime, with the native success value not
			// returned to the caller.
			IntPtr ptr_pRetVal = newCkByteData();
			CkMailManU_RenderToMimeBytesW(m_pObj,email == null ? IntPtr.Zero : email.getImpl(),ptr_pRetVal);
			// The bytes are copied into a managed array before the container is disposed.
			byte[] result_pRetVal = ckToBytes(ptr_pRetVal);
			disposeCkByteData(ptr_pRetVal);
			return result_pRetVal;
		}

		/// <summary>
		/// Renders an email to MIME and returns it in the StringBuilder object.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool RenderToMimeSb(Email email, StringBuilder renderedMime)
		{
			// StringBuilder here is the library's own type exposing getImpl, not
			// System.Text.StringBuilder, even though System.Text is imported.
			int retVal = CkMailManU_RenderToMimeSbW(m_pObj,email == null ? IntPtr.Zero : email.getImpl(),renderedMime == null ? IntPtr.Zero : renderedMime.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Saves the last error information to a file.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SaveLastError(String path)
		{
			int retVal = CkMailManU_SaveLastErrorW(m_pObj,path);
			return (retVal != 0);
		}

		/// <summary>
		/// Sends all emails contained in the email bundle to their respective destinations as specified in the To, Cc, and Bcc lines of each email. Emails refused by the SMTP server because they are invalid are stored in the list of invalid addresses which is returned when the GetBadEmailAddrs method is called. 
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SendBundle(EmailBundle bundle)
		{
			// Recipients refused during this send are stored for GetBadEmailAddrs until
			// ClearBadEmailAddresses is called.
			int retVal = CkMailManU_SendBundleW(m_pObj,bundle == null ? IntPtr.Zero : bundle.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SendBundle asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SendBundleAsync(EmailBundle bundle)
		{
			IntPtr retPtr = CkMailManU_SendBundleAsyncW(m_pObj,bundle == null ? IntPtr.Zero : bundle.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends an email object to its destinations as specified in the To, Cc, and Bcc lines within the object.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SendEmail(Email email)
		{
			int retVal = CkMailManU_SendEmailW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SendEmail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SendEmailAsync(Email email)
		{
			IntPtr retPtr = CkMailManU_SendEmailAsyncW(m_pObj,email == null ? IntPtr.Zero : email.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends a full MIME email given the source MIME, a From address, and a list of recipient email addresses.
		/// </summary>
		/// <returns>Returns True for success and False for failure.
		/// </returns>
		public bool SendMime(String fromAddr, String recipients, String mimeSource)
		{
			int retVal = CkMailManU_SendMimeW(m_pObj,fromAddr,recipients,mimeSource);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SendMime asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SendMimeAsync(String fromAddr, String recipients, String mimeSource)
		{
			IntPtr retPtr = CkMailManU_SendMimeAsyncW(m_pObj,fromAddr,recipients,mimeSource);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends a full MIME email (i.e. raw MIME bytes) given the source MIME, a From address, and a list of recipient email addresses.
		/// </summary>
		/// <returns>Returns True for success and False for failure.
		/// </returns>
		public bool SendMimeBytes(String fromAddr, String recipients, byte[] mimeSource)
		{
			// Allocates the native container that carries mimeSource across the call.
			IntPtr ptr_mimeSource = newCkByteData();
			// Copies the MIME bytes into unmanaged memory. The returned block must be freed by
			// this method.
			IntPtr elData_mimeSource = ckFromBytes(mimeSource,ptr_mimeSource);
			// The send must finish before the block and container are released below.
			int retVal = CkMailManU_SendMimeBytesW(m_pObj,fromAddr,recipients,ptr_mimeSource);
			// A zero pointer means nothing was allocated, so FreeHGlobal is skipped.
			if (elData_mimeSource != IntPtr.Zero) { Marshal.FreeHGlobal(elData_mimeSource); }
			// The container is disposed after its data block, following the same order as
			// AddPfxSourceData.
			disposeCkByteData(ptr_mimeSource);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SendMimeBytes asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SendMimeBytesAsync(String fromAddr, String recipients, byte[] mimeSource)
		{
			// Same marshalling as SendMimeBytes, but around the creation of a Task instead of a
			// completed send.
			IntPtr ptr_mimeSource = newCkByteData();
			IntPtr elData_mimeSource = ckFromBytes(mimeSource,ptr_mimeSource);
			IntPtr retPtr = CkMailManU_SendMimeBytesAsyncW(m_pObj,fromAddr,recipients,ptr_mimeSource);
			if (elData_mimeSource != IntPtr.Zero) { Marshal.FreeHGlobal(elData_mimeSource); }
			disposeCkByteData(ptr_mimeSource);
			// The null check comes after cleanup, so both buffers are released on the failure path
			// as well.
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends MIME email to a distribution list of email recipients read from the file distListFilename.
		/// </summary>
		/// <returns>Returns True for success and False for failure.
		/// </returns>
		public bool SendMimeToList(String fromAddr, String distListFilename, String mimeSource)
		{
			// distListFilename names a file that the native side reads for recipients. It is not a
			// list of addresses.
			int retVal = CkMailManU_SendMimeToListW(m_pObj,fromAddr,distListFilename,mimeSource);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SendMimeToList asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SendMimeToListAsync(String fromAddr, String distListFilename, String mimeSource)
		{
			IntPtr retPtr = CkMailManU_SendMimeToListAsyncW(m_pObj,fromAddr,distListFilename,mimeSource);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends the email to a distribution list of email addresses stored in the recipientList.
		/// </summary>
		/// <returns>Returns True for success and False for failure.
		/// </returns>
		public bool SendToDistributionList(Email emailObj, StringArray recipientList)
		{
			// Either argument may be null and is then passed as IntPtr.Zero.
			int retVal = CkMailManU_SendToDistributionListW(m_pObj,emailObj == null ? IntPtr.Zero : emailObj.getImpl(),recipientList == null ? IntPtr.Zero : recipientList.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SendToDistributionList asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SendToDistributionListAsync(Email emailObj, StringArray recipientList)
		{
			IntPtr retPtr = CkMailManU_SendToDistributionListAsyncW(m_pObj,emailObj == null ? IntPtr.Zero : emailObj.getImpl(),recipientList == null ? IntPtr.Zero : recipientList.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sets the decryption certificate from an existing Cert object.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SetDecryptCert(Cert cert)
		{
			int retVal = CkMailManU_SetDecryptCertW(m_pObj,cert == null ? IntPtr.Zero : cert.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets the decryption certificate from an existing Cert object and a PrivateKey object.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SetDecryptCert2(Cert cert, PrivateKey privateKey)
		{
			// The cert and private key are passed as separate handles, and either may be
			// IntPtr.Zero when null.
			int retVal = CkMailManU_SetDecryptCert2W(m_pObj,cert == null ? IntPtr.Zero : cert.getImpl(),privateKey == null ? IntPtr.Zero : privateKey.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// This method tells the SSL/TLS client to send the certificate contained by "cert" whenever
		/// the SSL/TLS server requests it.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SetSslClientCert(Cert cert)
		{
			int retVal = CkMailManU_SetSslClientCertW(m_pObj,cert == null ? IntPtr.Zero : cert.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// This method tells the SSL/TLS client to send the certificate (and its private key) contained by "pemDataOrFilename" whenever
		/// the SSL/TLS server requests it. If pemDataOrFilename contains the name of an existing file, then the PEM is
		/// loaded from the file, otherwise pemDataOrFilename is assumed to contain the PEM data in string format.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SetSslClientCertPem(String pemDataOrFilename, String pemPassword)
		{
			// The same parameter holds either a file path or PEM text. The native side decides
			// which by checking whether such a file exists.
			int retVal = CkMailManU_SetSslClientCertPemW(m_pObj,pemDataOrFilename,pemPassword);
			return (retVal != 0);
		}

		/// <summary>
		/// This method tells the SSL/TLS client to send the certificate (and private key) contained by "pfxFilename" whenever
		/// the SSL/TLS server requests it.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SetSslClientCertPfx(String pfxFilename, String pfxPassword)
		{
			int retVal = CkMailManU_SetSslClientCertPfxW(m_pObj,pfxFilename,pfxPassword);
			return (retVal != 0);
		}

		/// <summary>
		/// Authenticate with the SMTP server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SmtpAuthenticate()
		{
			int retVal = CkMailManU_SmtpAuthenticateW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SmtpAuthenticate asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SmtpAuthenticateAsync()
		{
			IntPtr retPtr = CkMailManU_SmtpAuthenticateAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Connects to the SMTP server configured by the SmtpHost. If the SmtpSsl
		/// property is True, then SMTP-over-SSL is used, otherwise a standard
		/// SMTP connection is established.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SmtpConnect()
		{
			int retVal = CkMailManU_SmtpConnectW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SmtpConnect asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SmtpConnectAsync()
		{
			IntPtr retPtr = CkMailManU_SmtpConnectAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends an SMTP NOOP command. The NOOP method can be used to prevent a connection from timing out while the application performs time-consuming tasks unrelated to emails.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SmtpNoop()
		{
			int retVal = CkMailManU_SmtpNoopW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SmtpNoop asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SmtpNoopAsync()
		{
			IntPtr retPtr = CkMailManU_SmtpNoopAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends an SMTP RSET command.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SmtpReset()
		{
			int retVal = CkMailManU_SmtpResetW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SmtpReset asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SmtpResetAsync()
		{
			IntPtr retPtr = CkMailManU_SmtpResetAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Sends a raw SMTP command to the SMTP server and returns the SMTP server's response.
		/// </summary>
		/// <returns>Sends a raw SMTP command to the SMTP server and returns the SMTP server's response.
		/// </returns>
		public String SmtpSendRawCommand(String command, String charset, bool bEncodeBase64)
		{
			// The bool is sent as 1 or 0.
			IntPtr retPtr = CkMailManU_smtpSendRawCommandW(m_pObj,command,charset,!bEncodeBase64 ? 0 : 1);
			return ckFromUni(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call SmtpSendRawCommand asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SmtpSendRawCommandAsync(String command, String charset, bool bEncodeBase64)
		{
			// The bool is sent as 1 or 0, as in the synchronous version.
			IntPtr retPtr = CkMailManU_SmtpSendRawCommandAsyncW(m_pObj,command,charset,!bEncodeBase64 ? 0 : 1);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Authenticates with a user's SSH private key. The sshLogin is the SSH user login name.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SshAuthenticatePk(String sshLogin, SshKey sshUsername)
		{
			// sshUsername is an SshKey despite its name. Its handle is what is passed, or
			// IntPtr.Zero when null.
			int retVal = CkMailManU_SshAuthenticatePkW(m_pObj,sshLogin,sshUsername == null ? IntPtr.Zero : sshUsername.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SshAuthenticatePk asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SshAuthenticatePkAsync(String sshLogin, SshKey sshUsername)
		{
			IntPtr retPtr = CkMailManU_SshAuthenticatePkAsyncW(m_pObj,sshLogin,sshUsername == null ? IntPtr.Zero : sshUsername.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Authenticates using SSH password authentication. This is an alternative to public key authentication.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SshAuthenticatePw(String sshLogin, String sshPassword)
		{
			int retVal = CkMailManU_SshAuthenticatePwW(m_pObj,sshLogin,sshPassword);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SshAuthenticatePw asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SshAuthenticatePwAsync(String sshLogin, String sshPassword)
		{
			IntPtr retPtr = CkMailManU_SshAuthenticatePwAsyncW(m_pObj,sshLogin,sshPassword);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Closes the SSH tunnel that was previously opened with SshOpenTunnel.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SshCloseTunnel()
		{
			int retVal = CkMailManU_SshCloseTunnelW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SshCloseTunnel asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SshCloseTunnelAsync()
		{
			IntPtr retPtr = CkMailManU_SshCloseTunnelAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Opens an SSH tunnel that can later be used when connecting to an SMTP or POP3 server.
		/// sshHostname can be a domain name or an IP address. sshPort is typically 22.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SshOpenTunnel(String sshHostname, int sshPort)
		{
			// sshPort is passed through unchecked.
			int retVal = CkMailManU_SshOpenTunnelW(m_pObj,sshHostname,sshPort);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call SshOpenTunnel asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task SshOpenTunnelAsync(String sshHostname, int sshPort)
		{
			IntPtr retPtr = CkMailManU_SshOpenTunnelAsyncW(m_pObj,sshHostname,sshPort);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads email from the POP3 server and returns it as a bundle.
		/// </summary>
		/// <returns>A bundle of downloaded emails, or a null reference on failure.
		/// </returns>
		public EmailBundle TransferMail()
		{
			// Honours MaxCount and SizeLimit, as their summaries describe. A zero pointer means
			// failure.
			IntPtr retPtr = CkMailManU_TransferMailW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new EmailBundle(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call TransferMail asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task TransferMailAsync()
		{
			IntPtr retPtr = CkMailManU_TransferMailAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Downloads an array of emails from a POP3 server in MIME format.
		/// Returns a null reference on failure.
		/// </summary>
		/// <returns>Downloads an array of emails from a POP3 server in MIME format.
		/// Returns a null reference on failure.
		/// </returns>
		public StringArray TransferMultipleMime(StringArray uidlArray)
		{
			IntPtr retPtr = CkMailManU_TransferMultipleMimeW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new StringArray(retPtr);
		}

		/// <summary>
		/// Create a new Task object that will call TransferMultipleMime asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task TransferMultipleMimeAsync(StringArray uidlArray)
		{
			IntPtr retPtr = CkMailManU_TransferMultipleMimeAsyncW(m_pObj,uidlArray == null ? IntPtr.Zero : uidlArray.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool UnlockComponent(String code)
		{
			// The code string is passed as given. Success is reported only through the int result.
			int retVal = CkMailManU_UnlockComponentW(m_pObj,code);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds an XML certificate vault to the sources searched for certificates and private keys
		/// needed for operations such as S/MIME signing or decryption, or providing a client certificate to a TLS server.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool UseCertVault(XmlCertVault vault)
		{
			// A null vault becomes IntPtr.Zero.
			int retVal = CkMailManU_UseCertVaultW(m_pObj,vault == null ? IntPtr.Zero : vault.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Causes the MailMan object to use the SSH client object for creating SSH tunnels.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool UseSsh(Ssh ssh)
		{
			// The Ssh object's handle is passed, so that object must stay alive while this MailMan
			// uses it for tunnels.
			int retVal = CkMailManU_UseSshW(m_pObj,ssh == null ? IntPtr.Zero : ssh.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Use a socket that is already connected to an SSH tunnel. Call SshCloseTunnel when
		/// the tunnel's services are no longer needed.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool UseSshTunnel(Socket tunnel)
		{
			// The Socket's handle is passed, so the socket must stay alive while it carries this
			// object's connections.
			int retVal = CkMailManU_UseSshTunnelW(m_pObj,tunnel == null ? IntPtr.Zero : tunnel.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Attempts to connect to a POP3 server. Returns true if a connection is established, 
		/// otherwise returns false.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool VerifyPopConnection()
		{
			int retVal = CkMailManU_VerifyPopConnectionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call VerifyPopConnection asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task VerifyPopConnectionAsync()
		{
			IntPtr retPtr = CkMailManU_VerifyPopConnectionAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Attempts to verify that the POP3 login and password are valid.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool VerifyPopLogin()
		{
			int retVal = CkMailManU_VerifyPopLoginW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call VerifyPopLogin asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task VerifyPopLoginAsync()
		{
			IntPtr retPtr = CkMailManU_VerifyPopLoginAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Tests whether the recipient addresses of an email are valid.
		/// Any addresses that are not valid are listed in the "badAddrs" string array.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool VerifyRecips(Email email, StringArray badAddrs)
		{
			// Invalid addresses are written into badAddrs, which the caller supplies. Null is
			// passed as IntPtr.Zero.
			int retVal = CkMailManU_VerifyRecipsW(m_pObj,email == null ? IntPtr.Zero : email.getImpl(),badAddrs == null ? IntPtr.Zero : badAddrs.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call VerifyRecips asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task VerifyRecipsAsync(Email email, StringArray badAddrs)
		{
			// The badAddrs handle is captured now and filled when the Task runs, so it must stay
			// alive until then.
			IntPtr retPtr = CkMailManU_VerifyRecipsAsyncW(m_pObj,email == null ? IntPtr.Zero : email.getImpl(),badAddrs == null ? IntPtr.Zero : badAddrs.getImpl());
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Attempts to make a connection to the SMTP server. If already connected to the SMTP server, then returns true.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool VerifySmtpConnection()
		{
			// Returns true at once if a connection already exists.
			int retVal = CkMailManU_VerifySmtpConnectionW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call VerifySmtpConnection asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task VerifySmtpConnectionAsync()
		{
			IntPtr retPtr = CkMailManU_VerifySmtpConnectionAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

		/// <summary>
		/// Attempts to verify that a user account login is valid by connecting to an 
		/// SMTP server and performing the SMTP AUTH procedure using the user's SMTP login and password. 
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool VerifySmtpLogin()
		{
			int retVal = CkMailManU_VerifySmtpLoginW(m_pObj);
			return (retVal != 0);
		}

		/// <summary>
		/// Create a new Task object that will call VerifySmtpLogin asynchronously when the Task is started.
		/// 
		/// Returns Null on failure.
		/// 
		/// </summary>
		public Task VerifySmtpLoginAsync()
		{
			IntPtr retPtr = CkMailManU_VerifySmtpLoginAsyncW(m_pObj);
			if (retPtr == IntPtr.Zero) { return null; }
			return new Task(retPtr);
		}

	}
}
