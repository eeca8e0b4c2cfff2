namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Managed wrapper that owns one native certificate store handle; lifetime rules match
    /// CertChain: the handle is created or adopted, released once, and zeroed afterward.
    /// </summary>
    public class CertStore : CkObject {
        private IntPtr m_pObj;

        /// <summary>
        /// Unicode exports are used throughout, so every path, password and search string is passed
        /// as UTF-16.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_CreateW();

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertStoreU_DisposeW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_debugLogFilePathW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertStoreU_putDebugLogFilePathW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_lastErrorHtmlW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_lastErrorTextW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_lastErrorXmlW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_getLastMethodSuccessW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertStoreU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_getNumCertificatesW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_getVerboseLoggingW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCertStoreU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_versionW(IntPtr pObj);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertByRfc822NameW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String name);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertBySerialW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertBySha1ThumbprintW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertBySubjectW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertBySubjectCNW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertBySubjectEW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_FindCertBySubjectOW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String str);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCertStoreU_GetCertificateW(IntPtr pObj, int index);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_LoadPemFileW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String pemPath);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_LoadPemStrW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String pemString);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_LoadPfxDataW(IntPtr pObj, IntPtr pfxData, [MarshalAsAttribute(UnmanagedType.LPWStr)] String password);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_LoadPfxFileW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String pfxFilename, [MarshalAsAttribute(UnmanagedType.LPWStr)] String password);

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCertStoreU_SaveLastErrorW(IntPtr pObj, [MarshalAsAttribute(UnmanagedType.LPWStr)] String path);


        private bool m_needDisposal = false;
        public CertStore()
        {
            // The store created here is owned by this wrapper and released in disposeUnmanaged.
            m_pObj = CkCertStoreU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of a handle produced elsewhere; the caller must not release it
        /// separately.
        /// </summary>
        public CertStore(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }
        
        /// <summary>
        /// Guarded by m_needDisposal so the finalizer and an explicit dispose together release the
        /// handle only once.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
              {
                m_needDisposal = false;
                // The field is cleared before the native release so that later calls pass a zero
                // handle, never a freed one.
                IntPtr ptr = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCertStoreU_DisposeW(ptr);
              }
        }

        /// <summary>
        /// The finalizer releases the native store when callers never dispose it.
        /// </summary>
        ~CertStore()
        {
            disposeUnmanaged();
        }




        /// <summary>
        /// Internal function.
        /// </summary>
        public IntPtr getImpl() {
            // Raw handle for passing this store to other native calls; it becomes zero after
            // disposal.
            return m_pObj;
        }


	
        /// <summary>
        /// This property should not be used for normal Chilkat development purposes. It is intended to be used only internally by Chilkat. Added in v9.5.0.35.
        ///
        /// </summary>
        public String DebugLogFilePath {
            get {
                    return ckFromUni(CkCertStoreU_debugLogFilePathW(m_pObj));
                }
            set {
                    CkCertStoreU_putDebugLogFilePathW(m_pObj, value);
            }
        }

        
        /// <summary>
        /// Equivalent to the LastErrorText converted to HTML for convenient online viewing of logs. Added in v9.5.0.41.
        ///
        /// </summary>
        public String LastErrorHtml {
            get {
                return ckFromUni(CkCertStoreU_lastErrorHtmlW(m_pObj));
            }
            
        }

        
        /// <summary>
        /// A string describing the last method called and the success / failure status, as well as other pertinent information about the method call. This is typically useful for failed method calls. Added in v9.5.0.32.
        ///
        /// </summary>
        public String LastErrorText {
            get {
                return ckFromUni(CkCertStoreU_lastErrorTextW(m_pObj));
            }
            
        }

        
        /// <summary>
        /// Detailed information about the last method called in XML format. In most cases, if a method call fails the information needed to troubleshoot can be found in LastErrorText, which informs of the method called and information about the failure. For situations where more detail is needed, see LastErrorXml. Added in v9.5.0.32.
        ///
        /// </summary>
        public String LastErrorXml {
            get {
                return ckFromUni(CkCertStoreU_lastErrorXmlW(m_pObj));
            }
            
        }

        
        /// <summary>
        /// This property should not be used for normal Chilkat development purposes. It is intended to be used only internally by Chilkat. Added in v9.5.0.35.
        ///
        /// </summary>
        public bool LastMethodSuccess {
            get {
                    return (CkCertStoreU_getLastMethodSuccessW(m_pObj) != 0);
                }
            set {
                    CkCertStoreU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        
        /// <summary>
        /// The number of certificates in this store.
        /// </summary>
        public int NumCertificates {
            get {
                // Valid indexes for GetCertificate run from 0 to this count minus 1; an empty
                // store gives 0, and then no index is valid.
                return CkCertStoreU_getNumCertificatesW(m_pObj);
            }
            
        }

        
        /// <summary>
        /// This property should not be used for normal Chilkat development purposes. It is intended to be used only internally by Chilkat. Added in v9.5.0.35.
        ///
        /// </summary>
        public bool VerboseLogging {
            get {
                    return (CkCertStoreU_getVerboseLoggingW(m_pObj) != 0);
                }
            set {
                    CkCertStoreU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        
        /// <summary>
        /// Version of the component/library, such as "10.1.0"
        /// </summary>
        public String Version {
            get {
                return ckFromUni(CkCertStoreU_versionW(m_pObj));
            }
            
        }

        /// <summary>
        /// Find a certificate in the store having an email address in the subject or in the Subject Alternative Name that matches the specified string. (The match is not case sensitive.)
        /// </summary>
        /// <param name="name">The email address.</param>
        public Cert FindCertByRfc822Name(String name) {
            // Every Find method returns the first match only; a zero pointer means no match and
            // becomes null, so callers must check for null.
            IntPtr retIP = CkCertStoreU_FindCertByRfc822NameW(m_pObj, name);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                // Each hit yields a new Cert that owns its own native handle, independent of this
                // store's lifetime as far as this wrapper is concerned.
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Find a certificate by a string contained in the serial number. Returns a new Cert instance for the first cert in the store having the string within the serial number string. This method will find expired certs.
        /// </summary>
        /// <param name="str">The string to search for.</param>
        public Cert FindCertBySerial(String str) {
            // Matching is by substring, so a short input such as "0A" can hit the first of several
            // certificates whose serial contains it; pass the full serial for an exact pick.
            IntPtr retIP = CkCertStoreU_FindCertBySerialW(m_pObj, str);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Returns the first certificate in the store whose SHA1 thumbprint (hex string) contains the input string in its interior. If not match is found, a NULL object reference is returned.
        /// </summary>
        /// <param name="str">The string to search for.</param>
        public Cert FindCertBySha1Thumbprint(String str) {
            // Substring match on the hex thumbprint, so a partial thumbprint returns the first
            // certificate containing it rather than failing.
            IntPtr retIP = CkCertStoreU_FindCertBySha1ThumbprintW(m_pObj, str);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Find a certificate by a string contained within the subject.
        /// </summary>
        /// <param name="str">The string to search for.</param>
        public Cert FindCertBySubject(String str) {
            IntPtr retIP = CkCertStoreU_FindCertBySubjectW(m_pObj, str);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Find a certificate by the common name. The common name is the value of the CN field in the subject. If the input string is contained in the CN, then the match succeeds.
        /// </summary>
        /// <param name="str">The string to search for.</param>
        public Cert FindCertBySubjectCN(String str) {
            IntPtr retIP = CkCertStoreU_FindCertBySubjectCNW(m_pObj, str);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Find a certificate by the email address.
        /// </summary>
        /// <param name="str">The string to search for.</param>
        public Cert FindCertBySubjectE(String str) {
            IntPtr retIP = CkCertStoreU_FindCertBySubjectEW(m_pObj, str);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Find a certificate by a string contained with the subject's organization.
        /// </summary>
        /// <param name="str">The string to search for.</param>
        public Cert FindCertBySubjectO(String str) {
            IntPtr retIP = CkCertStoreU_FindCertBySubjectOW(m_pObj, str);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Returns a certificate from the store by 0-based index. The first certificate has index = 0. The last certificate has index = NumCertificates-1.
        /// </summary>
        /// <param name="index">The index of the certificate.</param>
        public Cert GetCertificate(int index) {
            // An out-of-range index returns a zero pointer and this method then returns null; no
            // exception is raised here.
            IntPtr retIP = CkCertStoreU_GetCertificateW(m_pObj, index);
            Cert retObj = null;
            if (retIP != IntPtr.Zero) {
                retObj = new Cert(retIP);
            }
            return retObj;
        }

        /// <summary>
        /// Loads a PEM TRUSTED CERTIFICATE -- -----BEGIN TRUSTED CERTIFICATE-----
        /// MIIGcDCCBFigAwIBAgIBHTANBgkqhkiG9w0BAQUFADB9...
        /// -----END TRUSTED CERTIFICATE----- from a file into the certificate store.
        /// </summary>
        /// <param name="pemPath">A file path to a file containing PEM TRUSTED CERTIFICATE -- -----BEGIN TRUSTED CERTIFICATE-----
        /// MIIGcDCCBFigAwIBAgIBHTANBgkqhkiG9w0BAQUFADB9...
        /// -----END TRUSTED CERTIFICATE-----.</param>
        public bool LoadPemFile(String pemPath) {
            // Returns false on failure; details are in LastErrorText.
            int retVal = CkCertStoreU_LoadPemFileW(m_pObj, pemPath);
            return (retVal != 0);
        }

        /// <summary>
        /// Loads certificate(s) containing one or more PEM TRUSTED CERTIFICATE -- -----BEGIN TRUSTED CERTIFICATE-----
        /// MIIGcDCCBFigAwIBAgIBHTANBgkqhkiG9w0BAQUFADB9...
        /// -----END TRUSTED CERTIFICATE----- a string into the certificate store.
        /// </summary>
        /// <param name="pemString">One or more concatenated PEM TRUSTED CERTIFICATE -- -----BEGIN TRUSTED CERTIFICATE-----
        /// MIIGcDCCBFigAwIBAgIBHTANBgkqhkiG9w0BAQUFADB9...
        /// -----END TRUSTED CERTIFICATE-----.</param>
        public bool LoadPemStr(String pemString) {
            // The whole string is passed in one call, so several concatenated PEM blocks can be
            // loaded at once.
            int retVal = CkCertStoreU_LoadPemStrW(m_pObj, pemString);
            return (retVal != 0);
        }

        /// <summary>
        /// Loads a PFX from memory. Certificates contained within the PFX are added to this store. (Additional certificates within the PFX can be retrieved via GetCertFromPfx method.)
        /// </summary>
        /// <param name="pfxData">The PFX data.</param>
        /// <param name="password">The PFX password.</param>
        public bool LoadPfxData(byte[] pfxData, String password) {
            // Byte arrays cannot be passed directly; they are copied into a native byte-data
            // object that the native call reads.
            IntPtr ckByteData_pfxData = newCkByteData();
            // ckFromBytes may allocate unmanaged memory for the copy; its pointer is kept so the
            // copy can be freed once the native call has returned.
            IntPtr byteData_pfxData = ckFromBytes(pfxData, ckByteData_pfxData);
            // The native call receives the byte-data object, not the raw buffer, so both must stay
            // alive until this call returns.
            int retVal = CkCertStoreU_LoadPfxDataW(m_pObj, ckByteData_pfxData, password);
            // A zero pointer means no unmanaged buffer was allocated, for example for null or
            // empty input, so nothing is freed.
            if (byteData_pfxData != IntPtr.Zero) {
                Marshal.FreeHGlobal(byteData_pfxData);
            }
            // The byte-data object is released on every path, whether the load succeeded or
            // failed, so nothing leaks.
            disposeCkByteData(ckByteData_pfxData);
            return (retVal != 0);
        }

        /// <summary>
        /// Loads a PFX from a file. Certificates contained within the PFX are added to this store. (Additional certificates within the PFX can be retrieved via GetCertFromPfx method.)
        /// </summary>
        /// <param name="pfxFilename">The PFX filename.</param>
        /// <param name="password">The PFX password.</param>
        public bool LoadPfxFile(String pfxFilename, String password) {
            // The password is sent as UTF-16 like every other string argument; a false result
            // means the file could not be read or decrypted.
            int retVal = CkCertStoreU_LoadPfxFileW(m_pObj, pfxFilename, password);
            return (retVal != 0);
        }

        /// <summary>
        /// Save the LastErrorText property to a file. Returns true for success, false for failure.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        public bool SaveLastError(String path) {
            // Writes the current LastErrorText, so it must be called before any other method on
            // this store replaces that text.
            int retVal = CkCertStoreU_SaveLastErrorW(m_pObj, path);
            return (retVal != 0);
        }
    }
}
