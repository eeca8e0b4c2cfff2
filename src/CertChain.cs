namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Managed wrapper that owns one native certificate chain handle; every member forwards to the
    /// native library through m_pObj, so no member may be used after disposeUnmanaged has cleared
    /// it to zero.
    /// </summary>
    public class CertChain : CkObject {
        private IntPtr m_pObj;

        /// <summary>
        /// All entry points use the Unicode ("W") exports, so managed strings cross as UTF-16 and
        /// string results come back as native pointers that ckFromUni converts.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_CreateW();

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertChainU_DisposeW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_debugLogFilePathW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertChainU_putDebugLogFilePathW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_lastErrorHtmlW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_lastErrorTextW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_lastErrorXmlW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_getLastMethodSuccessW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertChainU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_getNumCertsW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_getNumExpiredCertsW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_getReachesRootW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_getVerboseLoggingW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertChainU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_versionW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertChainU_GetCertW(IntPtr pObj, int index);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_IsRootTrustedW(IntPtr pObj, IntPtr trustedRoots);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_LoadX5CW(IntPtr pObj, IntPtr jwk);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_SaveLastErrorW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String path);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertChainU_VerifyCertSignaturesW(IntPtr pObj);


        private bool m_needDisposal = false;
        public CertChain()
        {
            // The wrapper owns the handle it creates here, so it is marked for release in
            // disposeUnmanaged.
            m_pObj = CkCertChainU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native handle, such as one returned by another wrapper's method, and
        /// takes ownership of it: this object will release it, so the caller must not release it as
        /// well.
        /// </summary>
        public CertChain(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }
        
        /// <summary>
        /// Runs from both explicit disposal and the finalizer, so it must tolerate a second call;
        /// clearing m_needDisposal first makes the second call do nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
              {
                m_needDisposal = false;
                // The field is zeroed before the native release, so no later call through this
                // object reaches a freed handle; such calls receive a zero pointer instead.
                IntPtr ptr = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCertChainU_DisposeW(ptr);
              }
        }

        /// <summary>
        /// Safety net for callers that never dispose; the native handle is released when the object
        /// is collected instead.
        /// </summary>
        ~CertChain()
        {
            disposeUnmanaged();
        }




        /// <summary>
        /// Internal function.
        /// </summary>
        public IntPtr getImpl() {
            // Exposes the raw handle so other wrappers can pass this object to native calls; the
            // handle is only valid while this object has not been disposed.
            return m_pObj;
        }


	
        /// <summary>
        /// This property should not be used for normal Chilkat development purposes. It is intended to be used only internally by Chilkat. Added in v9.5.0.35.
        ///
        /// </summary>
        public String DebugLogFilePath {
            get {
                    return ckFromUni(CkCertChainU_debugLogFilePathW(m_pObj));
                }
            set {
                    CkCertChainU_putDebugLogFilePathW(m_pObj, value);
            }
        }

        
        /// <summary>
        /// Equivalent to the LastErrorText converted to HTML for convenient online viewing of logs. Added in v9.5.0.41.
        ///
        /// </summary>
        public String LastErrorHtml {
            get {
                return ckFromUni(CkCertChainU_lastErrorHtmlW(m_pObj));
            }
            
        }

        
        /// <summary>
        /// A string describing the last method called and the success / failure status, as well as other pertinent information about the method call. This is typically useful for failed method calls. Added in v9.5.0.32.
        ///
        /// </summary>
        public String LastErrorText {
            get {
                return ckFromUni(CkCertChainU_lastErrorTextW(m_pObj));
            }
            
        }

        
        /// <summary>
        /// Detailed information about the last method called in XML format. In most cases, if a method call fails the information needed to troubleshoot can be found in LastErrorText, which informs of the method called and information about the failure. For situations where more detail is needed, see LastErrorXml. Added in v9.5.0.32.
        ///
        /// </summary>
        public String LastErrorXml {
            get {
                return ckFromUni(CkCertChainU_lastErrorXmlW(m_pObj));
            }
            
        }

        
        /// <summary>
        /// This property should not be used for normal Chilkat development purposes. It is intended to be used only internally by Chilkat. Added in v9.5.0.35.
        ///
        /// </summary>
        public bool LastMethodSuccess {
            get {
                    // The native side returns an int flag; any nonzero value counts as true.
                    return (CkCertChainU_getLastMethodSuccessW(m_pObj) != 0);
                }
            set {
                    // Booleans cross the native boundary as 1 or 0.
                    CkCertChainU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        
        /// <summary>
        /// The number of certificates in the chain. Added in v9.5.0.66.
        ///
        /// </summary>
        public int NumCerts {
            get {
                return CkCertChainU_getNumCertsW(m_pObj);
            }
            
        }

        
        /// <summary>
        /// The number of certificate expired certificates in the chain. Added in v9.5.0.66.
        ///
        /// </summary>
        public int NumExpiredCerts {
            get {
                return CkCertChainU_getNumExpiredCertsW(m_pObj);
            }
            
        }

        
        /// <summary>
        /// Indicates if the chain reaches a root certificate.
        /// </summary>
        public bool ReachesRoot {
            get {
                return (CkCertChainU_getReachesRootW(m_pObj) != 0);
            }
            
        }

        
        /// <summary>
        /// This property should not be used for normal Chilkat development purposes. It is intended to be used only internally by Chilkat. Added in v9.5.0.35.
        ///
        /// </summary>
        public bool VerboseLogging {
            get {
                    return (CkCertChainU_getVerboseLoggingW(m_pObj) != 0);
                }
            set {
                    CkCertChainU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        
        /// <summary>
        /// Version of the component/library, such as "10.1.0"
        /// </summary>
        public String Version {
            get {
                return ckFromUni(CkCertChainU_versionW(m_pObj));
            }
            
        }

        /// <summary>
        /// Return the certificate at the specified numeric index
        /// </summary>
        /// <param name="index">The 0 based index.</param>
        public Cert GetCert(int index) {
            // A zero pointer from the native call means no certificate at that index, for example
            // an index below 0 or at or above NumCerts; the caller then gets null, not an
            // exception.
            IntPtr retIP = CkCertChainU_GetCertW(m_pObj, index);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                // The returned Cert takes ownership of the new native handle through its IntPtr
                // constructor.
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// If the chain reaches to a certificate that is a trusted root, then the chain is considered trusted. (computer trusted roots are in the Windows trusted root CA stores. For all other platforms, Chilkat maintains a list of well-known trusted roots that was distributed with the initial release of Chilkat.) The root cert that the chain reaches is the last cert in the chain
        /// (i.e. at index, NumCerts-1)
        /// </summary>
        /// <param name="trustedRoots">The TrustedRoots object that holds the set of trusted roots.</param>
        public bool IsRootTrusted(TrustedRoots trustedRoots) {
            // A null argument is passed to the native call as a zero handle rather than rejected
            // here.
            IntPtr jarg_trustedRoots = (trustedRoots == null) ? IntPtr.Zero : trustedRoots.getImpl();
            int retVal = CkCertChainU_IsRootTrustedW(m_pObj, jarg_trustedRoots);
            return (retVal != 0);
        }

        /// <summary>
        /// Loads a certificate chain from an X5C element of a JWS or JWT. Added in v9.5.0.66.
        ///
        /// </summary>
        /// <param name="jwk">Any Chilkat JWS or JWT object.</param>
        public bool LoadX5C(JsonObject jwk) {
            // A null JSON object is passed as a zero handle; the outcome is then whatever the
            // native loader reports, shown by the false return and LastErrorText.
            IntPtr jarg_jwk = (jwk == null) ? IntPtr.Zero : jwk.getImpl();
            int retVal = CkCertChainU_LoadX5CW(m_pObj, jarg_jwk);
            return (retVal != 0);
        }

        /// <summary>
        /// Save the LastErrorText property to a file. Returns true for success, false for failure.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        public bool SaveLastError(String path) {
            // The native int result is turned into a bool: nonzero means the file was written.
            int retVal = CkCertChainU_SaveLastErrorW(m_pObj, path);
            return (retVal != 0);
        }

        /// <summary>
        /// Verifies that the RSA or ECC signatures on each of the certificates in the chain. Returns true if successful, and false if not. In the case of failure, the LastErrorText can be examined to determine which certificate's signature failed to verify.
        /// </summary>
        public bool VerifyCertSignatures() {
            // A false result does not say which certificate failed; LastErrorText must be read
            // before the next call on this object replaces it.
            int retVal = CkCertChainU_VerifyCertSignaturesW(m_pObj);
            return (retVal != 0);
        }
    }
}
