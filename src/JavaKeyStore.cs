namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents a Java Key Store (JKS) database
    /// </summary>
    public class JavaKeyStore : CkObject {
        private IntPtr m_pObj;

        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_CreateW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_CreateW();
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_DisposeW(IntPtr handle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_lastErrorTextW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putLastMethodSuccessW(IntPtr objHandle, bool newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getNumPrivateKeysW", CharSet=CharSet.Unicode)]
		private static extern  int CkJavaKeyStoreU_getNumPrivateKeysW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getNumSecretKeysW", CharSet=CharSet.Unicode)]
		private static extern  int CkJavaKeyStoreU_getNumSecretKeysW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getNumTrustedCertsW", CharSet=CharSet.Unicode)]
		private static extern  int CkJavaKeyStoreU_getNumTrustedCertsW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getRequireCompleteChainW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_getRequireCompleteChainW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_putRequireCompleteChainW", CharSet=CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putRequireCompleteChainW(IntPtr objHandle, bool newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putVerboseLoggingW(IntPtr objHandle, bool newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getVerifyKeyedDigestW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_getVerifyKeyedDigestW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_putVerifyKeyedDigestW", CharSet=CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putVerifyKeyedDigestW(IntPtr objHandle, bool newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_versionW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_versionW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_AddPfxW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_AddPfxW(IntPtr objHandle, IntPtr pfx, [MarshalAs(UnmanagedType.LPWStr)] string alias, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_AddPrivateKeyW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_AddPrivateKeyW(IntPtr objHandle, IntPtr cert, [MarshalAs(UnmanagedType.LPWStr)] string alias, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_AddSecretKeyW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_AddSecretKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedKeyBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string algorithm, [MarshalAs(UnmanagedType.LPWStr)] string alias, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_AddTrustedCertW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_AddTrustedCertW(IntPtr objHandle, IntPtr cert, [MarshalAs(UnmanagedType.LPWStr)] string alias);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_ChangePasswordW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_ChangePasswordW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string oldPassword, [MarshalAs(UnmanagedType.LPWStr)] string newPassword);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_FindCertChainW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_FindCertChainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string alias, bool caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_FindPrivateKeyW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_FindPrivateKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string alias, bool caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_FindTrustedCertW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_FindTrustedCertW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string alias, bool caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_GetCertChainW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_GetCertChainW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_GetPrivateKeyW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_GetPrivateKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getPrivateKeyAliasW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_getPrivateKeyAliasW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getSecretKeyW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_getSecretKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, int index, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getSecretKeyAliasW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_getSecretKeyAliasW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_GetTrustedCertW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_GetTrustedCertW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_getTrustedCertAliasW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_getTrustedCertAliasW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_LoadBinaryW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_LoadBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr jksData);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_LoadEncodedW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_LoadEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string jksEncData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_LoadFileW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_LoadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_LoadJwkSetW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_LoadJwkSetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr jwkSet);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_RemoveEntryW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_RemoveEntryW(IntPtr objHandle, int entryType, int index);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_SetAliasW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_SetAliasW(IntPtr objHandle, int entryType, int index, [MarshalAs(UnmanagedType.LPWStr)] string alias);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_ToBinaryW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_ToBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_toEncodedStringW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_toEncodedStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_ToFileW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_ToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_ToJwkSetW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_ToJwkSetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr sbJwkSet);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_ToPemW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_ToPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_ToPfxW", CharSet=CharSet.Unicode)]
		private static extern  IntPtr CkJavaKeyStoreU_ToPfxW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_UnlockComponentW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkJavaKeyStoreU_UseCertVaultW", CharSet=CharSet.Unicode)]
		private static extern bool CkJavaKeyStoreU_UseCertVaultW(IntPtr objHandle, IntPtr vault);

        /// <summary>
        /// This is true once a handle is held and set back to false on disposal, which guards
        /// against a second native dispose.
        /// </summary>
        private bool m_needDisposal = false;

        // Constructor
        /// <summary>
        /// Automatically called by the framework when an instance of this class is created
        /// </summary>
        public JavaKeyStore()
        {
            // The native object is created eagerly. Every member below passes this handle through
            // unchecked, so a failed creation would surface only on a later call.
            m_pObj = CkJavaKeyStoreU_CreateW();
            m_needDisposal = true;

        }

        /// <summary>
        /// This constructor takes ownership of a handle already created on the native side, such as
        /// one returned by another wrapper. It marks the handle for disposal, so the same handle
        /// must not be wrapped twice or freed elsewhere.
        /// </summary>
        public JavaKeyStore(IntPtr pObj)
        {
            m_pObj = pObj;
            m_needDisposal = true;
        }

        /// <summary>
        /// Automatically called by the framework when an instance of this class is disposed
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag makes disposal run at most once. Explicit disposal and the finalizer can
            // both reach this method, and calling the native dispose twice on one handle would
            // free it twice.
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied and the field cleared before the native dispose, so any
                // later property or method call passes a zero handle rather than a pointer to
                // freed memory.
                IntPtr tempVal = m_pObj;
                m_pObj = IntPtr.Zero;
                CkJavaKeyStoreU_DisposeW(tempVal);
            }
        }

        /// <summary>
        /// Automatically called by the framework prior to object reclaimation by the garbage collector
        /// </summary>
        ~JavaKeyStore()
        {
            // The finalizer releases the native object when Dispose was never called. Because
            // disposeUnmanaged clears the flag, a finalizer that runs after an explicit dispose
            // does nothing.
            disposeUnmanaged();
        }

        /// <summary>
        /// Used internally.
        /// </summary>
        public IntPtr getImpl()
        {
            // The returned handle stays owned by this instance. It becomes invalid once this
            // object is disposed or finalized, so callers must keep this object alive while they
            // use it.
            return m_pObj;
        }

        // PROPERTIES

        /// <summary>
        /// If set (to a file path), then an in-depth report of processing is appended to
        /// the file.
        /// </summary>

        public string DebugLogFilePath {
            // ckFromUni converts the native wide string into a managed string on every read, so
            // each get creates a new string.
            get { return ckFromUni(CkJavaKeyStoreU_debugLogFilePathW(m_pObj)); }
            set { CkJavaKeyStoreU_putDebugLogFilePathW(m_pObj, value);  }
        }


        /// <summary>
        /// If the last method call failed, contains a detailed log of the failure.
        /// </summary>

        public string LastErrorHtml {
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// If the last method call failed, contains a detailed log of the failure.
        /// </summary>

        public string LastErrorText {
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// If the last method call failed, contains a detailed log of the failure.
        /// </summary>

        public string LastErrorXml {
            get { return ckFromUni(CkJavaKeyStoreU_lastErrorXmlW(m_pObj)); }
        }


        /// <summary>
        /// Indicates the success or failure of the most recent method call.
        /// </summary>

        public bool LastMethodSuccess {
            // This reflects the most recent native call on this handle, including calls made by
            // other threads that share the instance.
            get { return CkJavaKeyStoreU_getLastMethodSuccessW(m_pObj); }
            set { CkJavaKeyStoreU_putLastMethodSuccessW(m_pObj, value); }
        }


        /// <summary>
        /// The number of private keys in the JKS.
        /// </summary>

        public int NumPrivateKeys {
            // The count bounds the indexes accepted by GetPrivateKey, GetCertChain and
            // GetPrivateKeyAlias, from 0 to this value minus 1.
            get { return CkJavaKeyStoreU_getNumPrivateKeysW(m_pObj); }
        }


        /// <summary>
        /// The number of secret keys in the JKS.
        /// </summary>

        public int NumSecretKeys {
            // The count bounds the indexes for GetSecretKey and GetSecretKeyAlias, from 0 to this
            // value minus 1.
            get { return CkJavaKeyStoreU_getNumSecretKeysW(m_pObj); }
        }


        /// <summary>
        /// The number of trusted certificates.
        /// </summary>

        public int NumTrustedCerts {
            // The count bounds the indexes for GetTrustedCert and GetTrustedCertAlias, from 0 to
            // this value minus 1.
            get { return CkJavaKeyStoreU_getNumTrustedCertsW(m_pObj); }
        }


        /// <summary>
        /// If True, causes the FindCertChain method to fail if the complete certificate chain cannot be constructed.
        /// </summary>

        public bool RequireCompleteChain {
            get { return CkJavaKeyStoreU_getRequireCompleteChainW(m_pObj); }
            set { CkJavaKeyStoreU_putRequireCompleteChainW(m_pObj, value); }
        }


        /// <summary>
        /// Causes information about the internal processing to be captured for debugging.
        /// </summary>

        public bool VerboseLogging {
            get { return CkJavaKeyStoreU_getVerboseLoggingW(m_pObj); }
            set { CkJavaKeyStoreU_putVerboseLoggingW(m_pObj, value); }
        }


        /// <summary>
        /// If True, causes the DSA signature verification and RSA MAC verification to validate the SHA-1 keyed digest
        /// used for detecting if a given password is correct. It is unlikely that an incorrect password can be found that
        /// causes the same keyed digest value, therefore it is recommended that this property be set to True.
        /// </summary>

        public bool VerifyKeyedDigest {
            get { return CkJavaKeyStoreU_getVerifyKeyedDigestW(m_pObj); }
            set { CkJavaKeyStoreU_putVerifyKeyedDigestW(m_pObj, value); }
        }


        /// <summary>
        /// Version of the component/library.
        /// </summary>

        public string Version {
            get { return ckFromUni(CkJavaKeyStoreU_versionW(m_pObj)); }
        }


        // METHODS

        /// <summary>
        /// Add a certificate, its corresponding private key, and any additional certificates in the chain to the JKS. (PFX = PKCS12)
        /// </summary>
        /// <param name="pfx">A PFX (aka PKCS12) that contains the cert, corresponding private key, and any additional certificates in the cert's chain.</param>
        /// <param name="alias">An alias by which the key and certificate will be known.</param>
        /// <param name="password">The JKS database password.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool AddPfx(Pfx pfx, string alias, string password)
        {
            // A null Pfx is passed to the native side as a zero handle and is not rejected here,
            // so the native call decides how to fail and reports it through the return value and
            // LastErrorText.
            bool retval = CkJavaKeyStoreU_AddPfxW(m_pObj, (pfx == null) ? System.IntPtr.Zero : pfx.getImpl(), alias, password);
            return retval;
        }


        /// <summary>
        /// Adds a private key.
        /// </summary>
        /// <param name="cert">The certificate corresponding to the private key, or the private key may contain the certificate.</param>
        /// <param name="alias">A caller-defined alias for accessing the private key.</param>
        /// <param name="password">The caller-specified password.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool AddPrivateKey(Cert cert, string alias, string password)
        {
            // A null certificate becomes a zero handle here, and the failure is reported only by
            // the native return value.
            bool retval = CkJavaKeyStoreU_AddPrivateKeyW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), alias, password);
            return retval;
        }


        /// <summary>
        /// Add a secret key
        /// </summary>
        /// <param name="encodedKeyBytes">The encoded secret key (key encrypting key)</param>
        /// <param name="encoding">The binary encoding of encodedKeyBytes.</param>
        /// <param name="algorithm">The algorithm. Can be "RawBytes", "3DES", "3DES_112", or "3DES_168".</param>
        /// <param name="alias">A caller-defined alias for accessing the secret key.</param>
        /// <param name="password">The caller-specified password.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool AddSecretKey(string encodedKeyBytes, string encoding, string algorithm, string alias, string password)
        {
            bool retval = CkJavaKeyStoreU_AddSecretKeyW(m_pObj, encodedKeyBytes, encoding, algorithm, alias, password);
            return retval;
        }


        /// <summary>
        /// Adds a certificate to the JKS.
        /// </summary>
        /// <param name="cert">The certificate.</param>
        /// <param name="alias">An alias by which the certificate can be accessed.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool AddTrustedCert(Cert cert, string alias)
        {
            // A null certificate is passed on as a zero handle, with no managed exception.
            bool retval = CkJavaKeyStoreU_AddTrustedCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), alias);
            return retval;
        }


        /// <summary>
        /// Changes the JKS database and/or password for a private key or secret key.
        /// </summary>
        /// <param name="index">The index of the private key or secret key to be altered. The first private key has index of 0 and the last private key has index of NumPrivateKeys - 1. The first secret key has index of 0 and the last secret key has index of NumSecretKeys - 1.</param>
        /// <param name="oldPassword">The existing password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool ChangePassword(int index, string oldPassword, string newPassword)
        {
            // One index is used for both private and secret keys. Which list it selects is decided
            // on the native side, so it must be valid for the entry being changed.
            bool retval = CkJavaKeyStoreU_ChangePasswordW(m_pObj, index, oldPassword, newPassword);
            return retval;
        }


        /// <summary>
        /// Finds a certificate chain by alias. Returns null if not found.
        /// </summary>
        /// <param name="alias">The alias.</param>
        /// <param name="caseSensitive">Indicates whether the search is case sensitive.</param>
        /// <returns>The certificate chain or null if not found.</returns>

        public CertChain FindCertChain(string alias, bool caseSensitive)
        {
            IntPtr objHandle = CkJavaKeyStoreU_FindCertChainW(m_pObj, alias, caseSensitive);
            // A zero handle means no entry matches the alias, or the chain could not be built when
            // RequireCompleteChain is set. A non-zero handle is owned by the new CertChain
            // wrapper, which will dispose it.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new CertChain(objHandle); }
        }


        /// <summary>
        /// Finds a private key by alias. Returns null if not found.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="caseSensitive">Indicates whether the search is case sensitive.</param>
        /// <returns>The private key or null if not found.</returns>

        public PrivateKey FindPrivateKey(string password, string alias, bool caseSensitive)
        {
            // The password is passed together with the alias because the key has to be decrypted
            // before it can be returned; a wrong password also gives a zero handle and so a null
            // result.
            IntPtr objHandle = CkJavaKeyStoreU_FindPrivateKeyW(m_pObj, password, alias, caseSensitive);
            // A zero handle gives null, whether the alias is missing or decryption failed.
            // LastErrorText tells the two apart.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new PrivateKey(objHandle); }
        }


        /// <summary>
        /// Finds a trusted certificate by alias. Returns null if not found.
        /// </summary>
        /// <param name="alias">The alias.</param>
        /// <param name="caseSensitive">Indicates whether the search is case sensitive.</param>
        /// <returns>The certificate or null if not found.</returns>

        public Cert FindTrustedCert(string alias, bool caseSensitive)
        {
            IntPtr objHandle = CkJavaKeyStoreU_FindTrustedCertW(m_pObj, alias, caseSensitive);
            // Each non-zero handle gets its own Cert wrapper, which takes ownership and disposes
            // it, so a repeated lookup yields independent wrappers.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new Cert(objHandle); }
        }


        /// <summary>
        /// Provides access to a particular certificate chain by index.
        /// </summary>
        /// <param name="index">The index of the certificate chain. The first chain is 0 and the last chain is NumPrivateKeys - 1.</param>
        /// <returns>The certificate chain or null if out of range.</returns>

        public CertChain GetCertChain(int index)
        {
            IntPtr objHandle = CkJavaKeyStoreU_GetCertChainW(m_pObj, index);
            // Indexes run from 0 to NumPrivateKeys - 1, because each chain belongs to a
            // private-key entry. An index outside that range gives a zero handle and so null.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new CertChain(objHandle); }
        }


        /// <summary>
        /// Provides access to a particular private key by index.
        /// </summary>
        /// <param name="password">The JKS database password.</param>
        /// <param name="index">The index of the private key. The first private key is 0 and the last private key is NumPrivateKeys - 1.</param>
        /// <returns>The private key or null if out of range.</returns>

        public PrivateKey GetPrivateKey(string password, int index)
        {
            IntPtr objHandle = CkJavaKeyStoreU_GetPrivateKeyW(m_pObj, password, index);
            // Out-of-range indexes and wrong passwords both produce null here.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new PrivateKey(objHandle); }
        }


        /// <summary>
        /// Provides access to the alias by which a private key is accessed via its index.
        /// </summary>
        /// <param name="index">The index of the private key. The first private key is 0 and the last private key is NumPrivateKeys - 1.</param>
        /// <returns>The alias.</returns>

        public string GetPrivateKeyAlias(int index)
        {
            IntPtr objHandle = CkJavaKeyStoreU_getPrivateKeyAliasW(m_pObj, index);
            // Unlike the object getters, alias getters never return null for a bad index. They
            // return whatever string ckFromUni makes of the native result, so callers should check
            // the index against the count first.
            return ckFromUni(objHandle);
        }


        /// <summary>
        /// Provides access to a particular secret key by index.
        /// </summary>
        /// <param name="password">The JKS database password.</param>
        /// <param name="index">The index of the secret key. The first secret key is 0 and the last secret key is NumSecretKeys - 1.</param>
        /// <param name="encoding">The encoding of the returned secret key value.</param>
        /// <returns>The secret key or empty string if index out of range.</returns>

        public string GetSecretKey(string password, int index, string encoding)
        {
            IntPtr objHandle = CkJavaKeyStoreU_getSecretKeyW(m_pObj, password, index, encoding);
            // Failure is reported through the string result rather than null, so LastMethodSuccess
            // is the reliable check after this call.
            return ckFromUni(objHandle);
        }


        /// <summary>
        /// Provides access to the alias by which a secret key is accessed via its index.
        /// </summary>
        /// <param name="index">The index of the secret key. The first secret key is 0 and the last secret key is NumSecretKeys - 1.</param>
        /// <returns>The alias.</returns>

        public string GetSecretKeyAlias(int index)
        {
            IntPtr objHandle = CkJavaKeyStoreU_getSecretKeyAliasW(m_pObj, index);
            return ckFromUni(objHandle);
        }


        /// <summary>
        /// Provides access to a particular trusted certificate by index.
        /// </summary>
        /// <param name="index">The index of the trusted certificate. The first is 0 and the last is NumTrustedCerts - 1.</param>
        /// <returns>The certificate or null if out of range.</returns>

        public Cert GetTrustedCert(int index)
        {
            IntPtr objHandle = CkJavaKeyStoreU_GetTrustedCertW(m_pObj, index);
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new Cert(objHandle); }
        }


        /// <summary>
        /// Provides access to the alias by which a trusted certificate is accessed via its index.
        /// </summary>
        /// <param name="index">The index of the trusted certificate. The first is 0 and the last is NumTrustedCerts - 1.</param>
        /// <returns>The alias.</returns>

        public string GetTrustedCertAlias(int index)
        {
            IntPtr objHandle = CkJavaKeyStoreU_getTrustedCertAliasW(m_pObj, index);
            return ckFromUni(objHandle);
        }


        /// <summary>
        /// Loads a Java key store from in-memory JKS data.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="jksData">The in-memory JKS.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool LoadBinary(string password, byte[] jksData)
        {

            // The native call reads the bytes from a native byte-data object, not from the managed
            // array, so the array is first copied into one created here.
            IntPtr jksData_mem = newCkByteData();
            // The copy may allocate an unmanaged buffer that is returned here; it has to outlive
            // the native load call and be freed afterwards by this method.
            IntPtr jksData_buf = ckFromBytes(jksData, jksData_mem);
            bool retval = CkJavaKeyStoreU_LoadBinaryW(m_pObj, password, jksData_mem);
            // The unmanaged buffer is freed only after the load returns, and before the byte-data
            // object that points at it is disposed. A zero buffer means nothing was allocated, so
            // nothing is freed.
            if (jksData_buf != IntPtr.Zero) { Marshal.FreeHGlobal(jksData_buf); }
            // The byte-data object is created and disposed within this call on every path that
            // returns normally, so no native allocation outlives LoadBinary unless an exception is
            // thrown before this line.
            disposeCkByteData(jksData_mem);
            return retval;
        }


        /// <summary>
        /// Loads an encoded JKS data.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="jksEncData">The JKS data in encoded format.</param>
        /// <param name="encoding">The encoding of jksEncData. (Can be base64 or hex.)</param>
        /// <returns>true for success, false for failure.</returns>

        public bool LoadEncoded(string password, string jksEncData, string encoding)
        {
            bool retval = CkJavaKeyStoreU_LoadEncodedW(m_pObj, password, jksEncData, encoding);
            return retval;
        }


        /// <summary>
        /// Loads a Java key store (JKS) database file.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="path">The path to the JKS file.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool LoadFile(string password, string path)
        {
            bool retval = CkJavaKeyStoreU_LoadFileW(m_pObj, password, path);
            return retval;
        }


        /// <summary>
        /// Loads a JWK Set -- a JSON Web Key (JWK) Set as specified in RFC 7517, Sec. 5.1 https://tools.ietf.org/html/rfc7517#section-5.1 .
        /// A JWK Set is a JSON object that represents a set of JWKs. The JSON object MUST have a "keys" member, which is an array of JWK values.
        /// </summary>
        /// <param name="password">In advance, the keystore must be loaded via either LoadBinary, LoadEncoded, or LoadFile. This password is used for accessing keys within it.</param>
        /// <param name="jwkSet">The JWK Set in JSON, whose "keys" member is an array of JWK values.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool LoadJwkSet(string password, JsonObject jwkSet)
        {
            // A null JsonObject becomes a zero handle. Keys from the set are added to the store
            // already loaded, so the store must be loaded first.
            bool retval = CkJavaKeyStoreU_LoadJwkSetW(m_pObj, password, (jwkSet == null) ? System.IntPtr.Zero : jwkSet.getImpl());
            return retval;
        }


        /// <summary>
        /// Removes a private key or secret key.
        /// </summary>
        /// <param name="entryType">If 0, then the private keys are referenced by index (where a private key is a certificate chain). If 1, then the secret keys are referenced by index.</param>
        /// <param name="index">The index of the private key or secret key. The first private key, certificate chain, and secret key all have an index of 0.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool RemoveEntry(int entryType, int index)
        {
            // The entry type picks the list the index refers to: 0 for private keys, 1 for secret
            // keys. Removing an entry shifts the later indexes of that list down by one, so loops
            // that remove entries should go from the highest index downward.
            bool retval = CkJavaKeyStoreU_RemoveEntryW(m_pObj, entryType, index);
            return retval;
        }


        /// <summary>
        /// Saves the last-error information to a file (for debugging).
        /// </summary>
        /// <param name="path">The path of the file to be written.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool SaveLastError(string path)
        {
            bool retval = CkJavaKeyStoreU_SaveLastErrorW(m_pObj, path);
            return retval;
        }


        /// <summary>
        /// Changes the alias of a private key or secret key.
        /// </summary>
        /// <param name="entryType">If 0, then the private keys are referenced by index (where a private key is a certificate chain). If 1, then the secret keys are referenced by index.</param>
        /// <param name="index">The index of the private key or secret key. The first private key, certificate chain, and secret key all have an index of 0.</param>
        /// <param name="alias">The new alias.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool SetAlias(int entryType, int index, string alias)
        {
            // The entry type and index follow the same rule as in RemoveEntry: 0 for private keys
            // and 1 for secret keys, with indexes starting at 0 in each list.
            bool retval = CkJavaKeyStoreU_SetAliasW(m_pObj, entryType, index, alias);
            return retval;
        }


        /// <summary>
        /// Returns the JKS to an in-memory binary DER representation.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>The binary data, or an empty byte array on failure.</returns>

        public byte[] ToBinary(string password)
        {

            IntPtr bd_mem = newCkByteData();
            // The boolean result is ignored. On failure the byte-data object stays empty, so the
            // caller gets an empty array instead of false and must check LastMethodSuccess to tell
            // a failure from an empty result.
            CkJavaKeyStoreU_ToBinaryW(m_pObj, password, bd_mem);
            // The bytes are copied into a managed array before the byte-data object is disposed on
            // the next line; reversing these two lines would read freed native memory.
            byte[] result_bd = ckToBytes(bd_mem);
            disposeCkByteData(bd_mem);
            return result_bd;
        }


        /// <summary>
        /// Returns the JKS to a string with the binary DER encoded using the specified encoding.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="encoding">The string encoding. (Can be base64, hex, binary, decimal, etc.)</param>
        /// <returns>The encoded string, or an empty string on failure.</returns>

        public string ToEncodedString(string password, string encoding)
        {
            IntPtr objHandle = CkJavaKeyStoreU_toEncodedStringW(m_pObj, password, encoding);
            // On failure the caller gets an empty string rather than null, so LastMethodSuccess is
            // needed to tell a failure from empty output.
            return ckFromUni(objHandle);
        }


        /// <summary>
        /// Saves the JKS to a file. 
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="path">Full path of the JKS file to be written.</param>
        /// <returns>true for success, false for failure.</returns>

        public bool ToFile(string password, string path)
        {
            bool retval = CkJavaKeyStoreU_ToFileW(m_pObj, password, path);
            return retval;
        }


        /// <summary>
        /// Returns the JWK Set for the keys held in the Java KeyStore (JKS).
        /// </summary>
        /// <param name="password">The password for the JKS.</param>
        /// <param name="sbJwkSet">A StringBuilder where the JWK Set will created.</param>
        /// <returns><c>True</c> if successful.</returns>

        public bool ToJwkSet(string password, StringBuilder sbJwkSet)
        {
            // A null StringBuilder is passed as a zero handle. The JWK Set is written into the
            // native builder, and only success or failure comes back as the return value.
            bool retval = CkJavaKeyStoreU_ToJwkSetW(m_pObj, password, (sbJwkSet == null) ? System.IntPtr.Zero : sbJwkSet.getImpl());
            return retval;
        }


        /// <summary>
        /// Returns the JKS to PEM format. All certificates and keys (trusted certificates and private keys) are written in PEM format. Note: EncryptedPrivateKey is a PKCS8 EncrytedPrivateKeyInfo structure. PrivateKeyInfo is a PKCS8 unencrypted PrivateKeyInfo structure. SecretKeyFactory is used to decrypt encrypted secret keys. Otherwise, secret keys are written as-is and not encrypted. A secret key is a key-encrypting-key (KEK) for Triple-DES (3DES) or 3DES-112 or 3DES-168.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>The Pem object or null on failure.</returns>

        public Pem ToPem(string password)
        {
            IntPtr objHandle = CkJavaKeyStoreU_ToPemW(m_pObj, password);
            // A zero handle means the conversion failed. A non-zero handle is owned by the new Pem
            // wrapper.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new Pem(objHandle); }
        }


        /// <summary>
        /// Returns the JKS to PKCS12 format. (PFX = PKCS12)
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>The Pfx (PKCS12) object or null on failure.</returns>

        public Pfx ToPfx(string password)
        {
            IntPtr objHandle = CkJavaKeyStoreU_ToPfxW(m_pObj, password);
            // A zero handle means the conversion failed. A non-zero handle is owned by the new Pfx
            // wrapper, which disposes it.
            if (objHandle == IntPtr.Zero) { return null; }
            else { return new Pfx(objHandle); }
        }


        /// <summary>
        /// Unlocks the component allowing for the full functionality to be used.
        /// </summary>
        /// <param name="unlockCode">The unlock code.</param>
        /// <returns><c>True</c> if successful.</returns>

        public bool UnlockComponent(string unlockCode)
        {
            bool retval = CkJavaKeyStoreU_UnlockComponentW(m_pObj, unlockCode);
            return retval;
        }


        /// <summary>
        /// Provides a certificate vault to be used for finding CA certificates when building certificate chains.
        /// </summary>
        /// <param name="vault">The XmlCertVault object or null.</param>
        /// <returns><c>True</c> if successful.</returns>

        public bool UseCertVault(XmlCertVault vault)
        {
            // Passing null clears the vault by sending a zero handle. The native side may keep
            // using the vault while chains are built, so the vault object should stay alive as
            // long as this store uses it.
            bool retval = CkJavaKeyStoreU_UseCertVaultW(m_pObj, (vault == null) ? System.IntPtr.Zero : vault.getImpl());
            return retval;
        }


        }
    }
