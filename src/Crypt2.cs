namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides cryptographic functions: encryption/decryption, hashing, message authentication codes,
    /// public-key signatures, key derivation, compression and encoding.
    /// </summary>
    public class Crypt2 : CkObject {
        private IntPtr m_pObj;
        private bool m_needDisposal = false;
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        public Crypt2()
        {
            // Passes 1 as the bCallbackOwned argument of the native constructor. This instance
            // owns the created object, so disposeUnmanaged releases it.
            m_pObj = CkCrypt2U_Create2W(1);
            m_needDisposal = true;
        }

        /// <summary>
        /// Wraps a handle created elsewhere and takes ownership of it: disposeUnmanaged will pass
        /// it to CkCrypt2U_DisposeW. Callers must not release the same handle themselves. Passing
        /// IntPtr.Zero gives an instance whose members all forward a zero handle.
        /// </summary>
        public Crypt2(IntPtr pNative) {
            m_pObj = pNative;
            m_needDisposal = true;
        }

		/// <summary>
		/// Releases the native object at most once. The flag is cleared and the field set to
		/// IntPtr.Zero before the native dispose call, so a later call does nothing. This covers an
		/// explicit dispose followed by the finalizer, and a second explicit dispose. After this
		/// runs, getImpl returns IntPtr.Zero.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
                // The handle is copied to a local and the field zeroed first, so no member of this
                // instance can reach the released pointer once the native object is gone.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCrypt2U_DisposeW(tmp);
			}
		}

        /// <summary>
        /// The finalizer is a fallback for instances that are never disposed explicitly. The
        /// m_needDisposal guard makes it harmless after an explicit dispose.
        /// </summary>
        ~Crypt2()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Exposes the raw native handle so other wrappers can pass this object to native calls.
        /// The handle stays valid only until this instance is disposed; after that this returns
        /// IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// Every import names the same native library with Unicode marshaling. Strings marked
        /// LPWStr are passed as UTF-16, and returned string pointers are turned back into managed
        /// strings by ckFromUni.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_Create2W(int bCallbackOwned);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getAbortCurrentW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putAbortCurrentW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getBCryptWorkFactorW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putBCryptWorkFactorW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getBlockSizeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getCadesEnabledW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCadesEnabledW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_cadesSigPolicyHashW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCadesSigPolicyHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_cadesSigPolicyIdW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCadesSigPolicyIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_cadesSigPolicyUriW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCadesSigPolicyUriW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_charsetW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_cipherModeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCipherModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_compressionAlgorithmW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCompressionAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_cryptAlgorithmW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putCryptAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_encodingModeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putEncodingModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getFirstChunkW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putFirstChunkW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hashAlgorithmW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putHashAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getHavalRoundsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putHavalRoundsW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getHeartbeatMsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putHeartbeatMsW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getIncludeCertChainW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putIncludeCertChainW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getInitialCountW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putInitialCountW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getIterationCountW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putIterationCountW(IntPtr pObj, Int32 newVal);
        /// <summary>
        /// The byte-array getters pass a caller-allocated native byte container, which the native
        /// side fills. It is not a return value, so the wrapper both creates and disposes it.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_getIVW(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putIVW(IntPtr pObj, IntPtr pNewVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getKeyLengthW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putKeyLengthW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getLastChunkW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putLastChunkW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putLastMethodSuccessW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_macAlgorithmW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putMacAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getNumSignerCertsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_oaepHashW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putOaepHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getOaepPaddingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putOaepPaddingW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getPaddingSchemeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putPaddingSchemeW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_pbesAlgorithmW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putPbesAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_pbesPasswordW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putPbesPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_pkcs7CryptAlgW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putPkcs7CryptAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getRc2EffectiveKeyLengthW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putRc2EffectiveKeyLengthW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_getSaltW(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putSaltW(IntPtr pObj, IntPtr pNewVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_getSecretKeyW(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putSecretKeyW(IntPtr pObj, IntPtr pNewVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_signingAlgW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putSigningAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_uuFilenameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putUuFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_uuModeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putUuModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_putVerboseLoggingW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_versionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_AddEncryptCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxBytes, [MarshalAs(UnmanagedType.LPWStr)] String pfxPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_AddPfxSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)] String pfxPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_aesKeyUnwrapW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String kek, [MarshalAs(UnmanagedType.LPWStr)] String wrappedKeyData, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_aesKeyWrapW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String kek, [MarshalAs(UnmanagedType.LPWStr)] String keyData, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_bCryptHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_BCryptVerifyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password, [MarshalAs(UnmanagedType.LPWStr)] String bcryptHash);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_bytesToStringW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_ByteSwap4321W(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CkDecryptFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String srcFile, [MarshalAs(UnmanagedType.LPWStr)] String destFile);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_CkDecryptFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String srcFile, [MarshalAs(UnmanagedType.LPWStr)] String destFile);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CkEncryptFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String srcFile, [MarshalAs(UnmanagedType.LPWStr)] String destFile);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_CkEncryptFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String srcFile, [MarshalAs(UnmanagedType.LPWStr)] String destFile);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_ClearEncryptCertsW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_compressBytesENCW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_compressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern UInt32 CkCrypt2U_CrcBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String crcAlg, IntPtr byteData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern UInt32 CkCrypt2U_CrcFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String crcAlg, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_CrcFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String crcAlg, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CreateDetachedSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilePath, [MarshalAs(UnmanagedType.LPWStr)] String sigFilePath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CreateP7MW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String p7mPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_CreateP7SW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String p7sPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_DecodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String encoding, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_decodeStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr, [MarshalAs(UnmanagedType.LPWStr)] String charset, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_DecryptBdW(IntPtr pObj, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_DecryptBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_DecryptBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_decryptEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encodedEncryptedData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_DecryptSbW(IntPtr pObj, IntPtr bdIn, IntPtr sbOut);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_DecryptStreamW(IntPtr pObj, IntPtr strm);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_DecryptStreamAsyncW(IntPtr pObj, IntPtr strm);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_decryptStringW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_decryptStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_encodeW(IntPtr pObj, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_encodeStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String strToEncode, [MarshalAs(UnmanagedType.LPWStr)] String charsetName, [MarshalAs(UnmanagedType.LPWStr)] String toEncodingName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_EncryptBdW(IntPtr pObj, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_EncryptBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_encryptBytesENCW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_encryptEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_EncryptSbW(IntPtr pObj, IntPtr sbIn, IntPtr bdOut);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_EncryptStreamW(IntPtr pObj, IntPtr strm);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_EncryptStreamAsyncW(IntPtr pObj, IntPtr strm);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_EncryptStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_encryptStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_genEncodedSecretKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_GenerateSecretKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_generateUuidW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_genRandomBytesENCW(IntPtr pObj, Int32 numBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_GetDecryptCertW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_getEncodedAadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_getEncodedAuthTagW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_getEncodedIVW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_getEncodedKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_getEncodedSaltW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_GetLastCertW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_getSignatureSigningTimeStrW(IntPtr pObj, Int32 index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_GetSignerCertW(IntPtr pObj, Int32 index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_GetSignerCertChainW(IntPtr pObj, Int32 index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hashBdENCW(IntPtr pObj, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashBeginBytesW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashBeginStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String strData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hashBytesENCW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_HashFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hashFileENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_HashFileENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashFinalW(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hashFinalENCW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashMoreBytesW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashMoreStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String strData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HashStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hashStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HasSignatureSigningTimeW(IntPtr pObj, Int32 index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HmacBytesW(IntPtr pObj, IntPtr inBytes, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hmacBytesENCW(IntPtr pObj, IntPtr inBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_HmacStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inText, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_hmacStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inText);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_InflateBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_InflateBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_inflateStringW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_inflateStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_IsUnlockedW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_LastJsonDataW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_macBdENCW(IntPtr pObj, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_MacBytesW(IntPtr pObj, IntPtr inBytes, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_macBytesENCW(IntPtr pObj, IntPtr inBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_MacStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inText, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_macStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inText);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_mySqlAesDecryptW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String strEncryptedHex, [MarshalAs(UnmanagedType.LPWStr)] String strPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_mySqlAesEncryptW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String strData, [MarshalAs(UnmanagedType.LPWStr)] String strPassword);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_OpaqueSignBdW(IntPtr pObj, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_OpaqueSignBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_opaqueSignBytesENCW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_OpaqueSignStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_opaqueSignStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_OpaqueVerifyBdW(IntPtr pObj, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_OpaqueVerifyBytesW(IntPtr pObj, IntPtr p7s, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_OpaqueVerifyBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String p7s, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_opaqueVerifyStringW(IntPtr pObj, IntPtr p7s);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_opaqueVerifyStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String p7s);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_pbkdf1W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password, [MarshalAs(UnmanagedType.LPWStr)] String charset, [MarshalAs(UnmanagedType.LPWStr)] String hashAlg, [MarshalAs(UnmanagedType.LPWStr)] String salt, Int32 iterationCount, Int32 outputKeyBitLen, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_pbkdf2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password, [MarshalAs(UnmanagedType.LPWStr)] String charset, [MarshalAs(UnmanagedType.LPWStr)] String hashAlg, [MarshalAs(UnmanagedType.LPWStr)] String salt, Int32 iterationCount, Int32 outputKeyBitLen, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_pkcs7ExtractDigestW(IntPtr pObj, Int32 signerIndex, [MarshalAs(UnmanagedType.LPWStr)] String pkcs7);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_RandomizeIVW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_RandomizeKeyW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_ReadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String filename, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_reEncodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encodedData, [MarshalAs(UnmanagedType.LPWStr)] String fromEncoding, [MarshalAs(UnmanagedType.LPWStr)] String toEncoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetDecryptCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr key);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetEncodedAadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String aadStr, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetEncodedAuthTagW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String authTagStr, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetEncodedIVW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String ivStr, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetEncodedKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String keyStr, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetEncodedSaltW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String saltStr, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetEncryptCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetHmacKeyBytesW(IntPtr pObj, IntPtr keyBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetHmacKeyEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String key, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetHmacKeyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String key);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetMacKeyBytesW(IntPtr pObj, IntPtr keyBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetMacKeyEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String key, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetMacKeyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String key);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCrypt2U_SetSecretKeyViaPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetSigningCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetSigningCert2W(IntPtr pObj, IntPtr cert, IntPtr privateKey);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SetVerifyCertW(IntPtr pObj, IntPtr cert);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_signBdENCW(IntPtr pObj, IntPtr dataToSign);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SignBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_signBytesENCW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_signSbENCW(IntPtr pObj, IntPtr sb);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_SignStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_signStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_StringToBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCrypt2U_trimEndingWithW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inStr, [MarshalAs(UnmanagedType.LPWStr)] String ending);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String unlockCode);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_UseCertVaultW(IntPtr pObj, IntPtr vault);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyBdENCW(IntPtr pObj, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] String encodedSig);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyBytesW(IntPtr pObj, IntPtr data, IntPtr sig);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyBytesENCW(IntPtr pObj, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] String encodedSig);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyDetachedSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String p7sFilename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyP7MW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String p7mPath, [MarshalAs(UnmanagedType.LPWStr)] String destPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyP7SW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String p7sFilename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifySbENCW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] String encodedSig);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, IntPtr sig);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_VerifyStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String encodedSig);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCrypt2U_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String filename, IntPtr fileData);

        /// <summary>
        /// Causes an operation in progress to abort. Only useful while an asynchronous method is running.
        /// </summary>
        public bool AbortCurrent {
            // Native booleans travel as Int32. Any nonzero value reads as true, and setters always
            // write exactly 1 or 0.
            get {
                return (0 != CkCrypt2U_getAbortCurrentW(m_pObj));
            }
            set {
                // Setting this only has an effect while another thread is running a method on this
                // object, such as a task started by one of the Async methods.
                CkCrypt2U_putAbortCurrentW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The bcrypt work factor.
        /// </summary>
        public int BCryptWorkFactor {
            get {
                return CkCrypt2U_getBCryptWorkFactorW(m_pObj);
            }
            set {
                CkCrypt2U_putBCryptWorkFactorW(m_pObj, value);
            }
        }

        /// <summary>
        /// The cipher block size.
        /// </summary>
        public int BlockSize {
            get {
                return CkCrypt2U_getBlockSizeW(m_pObj);
            }
        }

        /// <summary>
        /// If set to true, enables the digital signature methods to generate CAdES signatures.
        /// </summary>
        public bool CadesEnabled {
            get {
                return (0 != CkCrypt2U_getCadesEnabledW(m_pObj));
            }
            set {
                CkCrypt2U_putCadesEnabledW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The hash of the signature policy used for CAdES signatures.
        /// </summary>
        public string CadesSigPolicyHash {
            get {
                IntPtr ptr = CkCrypt2U_cadesSigPolicyHashW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCadesSigPolicyHashW(m_pObj, value);
            }
        }

        /// <summary>
        /// The OID which identifies the signature policy.
        /// </summary>
        public string CadesSigPolicyId {
            get {
                IntPtr ptr = CkCrypt2U_cadesSigPolicyIdW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCadesSigPolicyIdW(m_pObj, value);
            }
        }

        /// <summary>
        /// The URI of the signature policy.
        /// </summary>
        public string CadesSigPolicyUri {
            get {
                IntPtr ptr = CkCrypt2U_cadesSigPolicyUriW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCadesSigPolicyUriW(m_pObj, value);
            }
        }

        /// <summary>
        /// The default charset to be used internally when encrypting/decrypting/hashing string data.
        /// </summary>
        public string Charset {
            get {
                IntPtr ptr = CkCrypt2U_charsetW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCharsetW(m_pObj, value);
            }
        }

        /// <summary>
        /// Indicates the mode the cipher will be operated in, such as "ecb", "cbc" or "gcm".
        /// </summary>
        public string CipherMode {
            get {
                IntPtr ptr = CkCrypt2U_cipherModeW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCipherModeW(m_pObj, value);
            }
        }

        /// <summary>
        /// The compression algorithm used by the Compress* methods.
        /// </summary>
        public string CompressionAlgorithm {
            get {
                IntPtr ptr = CkCrypt2U_compressionAlgorithmW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCompressionAlgorithmW(m_pObj, value);
            }
        }

        /// <summary>
        /// Indicates the encryption algorithm, such as "aes".
        /// </summary>
        public string CryptAlgorithm {
            get {
                IntPtr ptr = CkCrypt2U_cryptAlgorithmW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putCryptAlgorithmW(m_pObj, value);
            }
        }

        /// <summary>
        /// The path of a debug log file.
        /// </summary>
        public string DebugLogFilePath {
            get {
                IntPtr ptr = CkCrypt2U_debugLogFilePathW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putDebugLogFilePathW(m_pObj, value);
            }
        }

        /// <summary>
        /// The encoding (such as "base64" or "hex") used for encoded input and output strings.
        /// </summary>
        public string EncodingMode {
            get {
                IntPtr ptr = CkCrypt2U_encodingModeW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putEncodingModeW(m_pObj, value);
            }
        }

        /// <summary>
        /// Indicates whether the next EncryptStream or DecryptStream operation will be the first.
        /// </summary>
        public bool FirstChunk {
            // FirstChunk and LastChunk bracket a series of EncryptStream or DecryptStream calls.
            // Both true means the whole input is processed in a single call. Setting LastChunk too
            // early ends the cipher state before all data has been fed.
            get {
                return (0 != CkCrypt2U_getFirstChunkW(m_pObj));
            }
            set {
                CkCrypt2U_putFirstChunkW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The name of the hashing algorithm.
        /// </summary>
        public string HashAlgorithm {
            get {
                IntPtr ptr = CkCrypt2U_hashAlgorithmW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putHashAlgorithmW(m_pObj, value);
            }
        }

        /// <summary>
        /// The number of haval rounds if haval is being used for the hash algorithm.
        /// </summary>
        public int HavalRounds {
            get {
                return CkCrypt2U_getHavalRoundsW(m_pObj);
            }
            set {
                CkCrypt2U_putHavalRoundsW(m_pObj, value);
            }
        }

        /// <summary>
        /// This value indicates how often the heartbeat callback will be called, in milliseconds.
        /// </summary>
        public int HeartbeatMs {
            get {
                return CkCrypt2U_getHeartbeatMsW(m_pObj);
            }
            set {
                CkCrypt2U_putHeartbeatMsW(m_pObj, value);
            }
        }

        /// <summary>
        /// Indicates whether digital signatures should include the complete certificate chain or not.
        /// </summary>
        public bool IncludeCertChain {
            get {
                return (0 != CkCrypt2U_getIncludeCertChainW(m_pObj));
            }
            set {
                CkCrypt2U_putIncludeCertChainW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// For stream ciphers, this is the starting read/write position.
        /// </summary>
        public int InitialCount {
            // The value is a native Int32, so the range is that of int. This binding does no range
            // check of its own.
            get {
                return CkCrypt2U_getInitialCountW(m_pObj);
            }
            set {
                CkCrypt2U_putInitialCountW(m_pObj, value);
            }
        }

        /// <summary>
        /// The number of iterations used when deriving a key from a password.
        /// </summary>
        public int IterationCount {
            get {
                return CkCrypt2U_getIterationCountW(m_pObj);
            }
            set {
                CkCrypt2U_putIterationCountW(m_pObj, value);
            }
        }

        /// <summary>
        /// The initialization vector used for encryption and decryption.
        /// </summary>
        public byte[] IV {
            // The byte order is fixed: the container is filled, copied into a managed array by
            // ckToBytes, and only then disposed. Disposing it first would lose the data.
            get {
                IntPtr hios_iv = newCkByteData();
                CkCrypt2U_getIVW(m_pObj, hios_iv);
                byte[] result = ckToBytes(hios_iv);
                disposeCkByteData(hios_iv);
                return result;
            }
            // Setter sequence: create a native container, copy the managed bytes into it, hand it
            // to the native object, then free both the HGlobal buffer and the container. The
            // native side is given the container only for the duration of the call.
            set {
                IntPtr hjos_iv = newCkByteData();
                IntPtr unmanagedPtrFor_iv = ckFromBytes(value, hjos_iv);
                CkCrypt2U_putIVW(m_pObj, hjos_iv);
                // ckFromBytes returns IntPtr.Zero when it allocated nothing, for example for a
                // null or empty array. FreeHGlobal is therefore called only for a real allocation.
                if (unmanagedPtrFor_iv != System.IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_iv);

                // The container is disposed only after the native call has returned, so the native
                // side never reads a released buffer.
                disposeCkByteData(hjos_iv);
            }
        }

        /// <summary>
        /// The length in bits of the secret key.
        /// </summary>
        public int KeyLength {
            // KeyLength is in bits. For example, 256 means a 32-byte key, which
            // GetEncodedKey("hex") renders as 64 hex characters.
            get {
                return CkCrypt2U_getKeyLengthW(m_pObj);
            }
            set {
                CkCrypt2U_putKeyLengthW(m_pObj, value);
            }
        }

        /// <summary>
        /// Indicates whether the next EncryptStream or DecryptStream operation will be the last.
        /// </summary>
        public bool LastChunk {
            get {
                return (0 != CkCrypt2U_getLastChunkW(m_pObj));
            }
            set {
                CkCrypt2U_putLastChunkW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Provides error information for the last method called.
        /// </summary>
        public string LastErrorHtml {
            get {
                IntPtr ptr = CkCrypt2U_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        /// <summary>
        /// Provides error information for the last method called.
        /// </summary>
        public string LastErrorText {
            get {
                IntPtr ptr = CkCrypt2U_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        /// <summary>
        /// Provides error information for the last method called.
        /// </summary>
        public string LastErrorXml {
            get {
                IntPtr ptr = CkCrypt2U_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        /// <summary>
        /// Set to false when a method fails, otherwise is set to true.
        /// </summary>
        public bool LastMethodSuccess {
            // This property is writable only as a flag reset. The native methods set it on each
            // call. It is the only failure signal for members that return byte[] or string,
            // because those wrappers discard the native Int32 result.
            get {
                return (0 != CkCrypt2U_getLastMethodSuccessW(m_pObj));
            }
            set {
                CkCrypt2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The Message Authentication Code (MAC) algorithm, such as "hmac" or "gmac".
        /// </summary>
        public string MacAlgorithm {
            get {
                IntPtr ptr = CkCrypt2U_macAlgorithmW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putMacAlgorithmW(m_pObj, value);
            }
        }

        /// <summary>
        /// The number of signing certificates that were verified.
        /// </summary>
        public int NumSignerCerts {
            get {
                return CkCrypt2U_getNumSignerCertsW(m_pObj);
            }
        }

        /// <summary>
        /// The hash algorithm used for OAEP padding.
        /// </summary>
        public string OaepHash {
            get {
                IntPtr ptr = CkCrypt2U_oaepHashW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putOaepHashW(m_pObj, value);
            }
        }

        /// <summary>
        /// Controls whether encryption uses OAEP padding or PKCS#1 v1.5 padding.
        /// </summary>
        public bool OaepPadding {
            get {
                return (0 != CkCrypt2U_getOaepPaddingW(m_pObj));
            }
            set {
                CkCrypt2U_putOaepPaddingW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Determines the padding scheme.
        /// </summary>
        public int PaddingScheme {
            // Passed through as a raw Int32. The meaning of each number is decided by the native
            // library and is not checked here.
            get {
                return CkCrypt2U_getPaddingSchemeW(m_pObj);
            }
            set {
                CkCrypt2U_putPaddingSchemeW(m_pObj, value);
            }
        }

        /// <summary>
        /// The Password Based Encryption (PBE) algorithm.
        /// </summary>
        public string PbesAlgorithm {
            get {
                IntPtr ptr = CkCrypt2U_pbesAlgorithmW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putPbesAlgorithmW(m_pObj, value);
            }
        }

        /// <summary>
        /// The password part of a Password Based Encryption (PBE) algorithm.
        /// </summary>
        public string PbesPassword {
            get {
                IntPtr ptr = CkCrypt2U_pbesPasswordW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putPbesPasswordW(m_pObj, value);
            }
        }

        /// <summary>
        /// Determines the encryption algorithm used for PKCS#7 encryption.
        /// </summary>
        public string Pkcs7CryptAlg {
            get {
                IntPtr ptr = CkCrypt2U_pkcs7CryptAlgW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putPkcs7CryptAlgW(m_pObj, value);
            }
        }

        /// <summary>
        /// The effective key length for RC2.
        /// </summary>
        public int Rc2EffectiveKeyLength {
            get {
                return CkCrypt2U_getRc2EffectiveKeyLengthW(m_pObj);
            }
            set {
                CkCrypt2U_putRc2EffectiveKeyLengthW(m_pObj, value);
            }
        }

        /// <summary>
        /// The salt used for password/key derivation.
        /// </summary>
        public byte[] Salt {
            get {
                IntPtr hios_salt = newCkByteData();
                CkCrypt2U_getSaltW(m_pObj, hios_salt);
                byte[] result = ckToBytes(hios_salt);
                disposeCkByteData(hios_salt);
                return result;
            }
            // Same set sequence as IV: copy into a container, pass it, then free the HGlobal
            // buffer and dispose the container in that order.
            set {
                IntPtr hjos_salt = newCkByteData();
                IntPtr unmanagedPtrFor_salt = ckFromBytes(value, hjos_salt);
                CkCrypt2U_putSaltW(m_pObj, hjos_salt);
                if (unmanagedPtrFor_salt != System.IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_salt);

                disposeCkByteData(hjos_salt);
            }
        }

        /// <summary>
        /// The secret key used for both encryption and decryption.
        /// </summary>
        public byte[] SecretKey {
            get {
                IntPtr hios_secretKey = newCkByteData();
                CkCrypt2U_getSecretKeyW(m_pObj, hios_secretKey);
                byte[] result = ckToBytes(hios_secretKey);
                disposeCkByteData(hios_secretKey);
                return result;
            }
            // Same set sequence as IV. Afterwards the key bytes still sit in the caller's array;
            // this wrapper does not clear them.
            set {
                IntPtr hjos_secretKey = newCkByteData();
                IntPtr unmanagedPtrFor_secretKey = ckFromBytes(value, hjos_secretKey);
                CkCrypt2U_putSecretKeyW(m_pObj, hjos_secretKey);
                if (unmanagedPtrFor_secretKey != System.IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_secretKey);

                disposeCkByteData(hjos_secretKey);
            }
        }

        /// <summary>
        /// The signing algorithm setting used when creating signatures.
        /// </summary>
        public string SigningAlg {
            get {
                IntPtr ptr = CkCrypt2U_signingAlgW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putSigningAlgW(m_pObj, value);
            }
        }

        /// <summary>
        /// The filename used in the "begin" line when UU encoding.
        /// </summary>
        public string UuFilename {
            get {
                IntPtr ptr = CkCrypt2U_uuFilenameW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putUuFilenameW(m_pObj, value);
            }
        }

        /// <summary>
        /// The file mode used in the "begin" line when UU encoding.
        /// </summary>
        public string UuMode {
            get {
                IntPtr ptr = CkCrypt2U_uuModeW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkCrypt2U_putUuModeW(m_pObj, value);
            }
        }

        /// <summary>
        /// If set to true, some additional information is logged to help diagnose problems.
        /// </summary>
        public bool VerboseLogging {
            get {
                return (0 != CkCrypt2U_getVerboseLoggingW(m_pObj));
            }
            set {
                CkCrypt2U_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        public string Version {
            get {
                IntPtr ptr = CkCrypt2U_versionW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        /// <summary>
        /// Adds a certificate to the set of recipient certs used for PKCS#7 encryption.
        /// </summary>
        /// <param name="cert">The cert to be added.</param>
        public void AddEncryptCert(Cert cert)
        {
            // A null cert is sent to native code as IntPtr.Zero rather than raising an
            // ArgumentNullException here. How that is handled is left to the native call.
            CkCrypt2U_AddEncryptCertW(m_pObj, cert == null ? IntPtr.Zero : cert.getImpl());

        }

        /// <summary>
        /// Adds the certificates held in PFX (PKCS12) data.
        /// </summary>
        /// <param name="pfxBytes">Bytes containing the PFX.</param>
        /// <param name="pfxPassword">The password for accessing the PFX.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
        {
            // Input byte arrays follow a fixed life cycle. First create a container and copy the
            // bytes in. Then call the native method. Then free the HGlobal buffer and dispose the
            // container. The native call must not keep the container beyond its return.
            IntPtr hiba_pfxBytes = newCkByteData();
            IntPtr unmanagedPtrFor_pfxBytes = ckFromBytes(pfxBytes, hiba_pfxBytes);
            // The result is read before any cleanup, so freeing the buffers cannot affect it.
            int iv_retval = CkCrypt2U_AddPfxSourceDataW(m_pObj, hiba_pfxBytes, pfxPassword);
            if (unmanagedPtrFor_pfxBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_pfxBytes);


            disposeCkByteData(hiba_pfxBytes);
            // Native success is any nonzero Int32.
            return iv_retval != 0;
        }

        /// <summary>
        /// Adds the certificates held in a PFX (PKCS12) file.
        /// </summary>
        /// <param name="pfxFilePath">The path of the PFX file.</param>
        /// <param name="pfxPassword">The password for the PFX file.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
        {
            int iv_retval = CkCrypt2U_AddPfxSourceFileW(m_pObj, pfxFilePath, pfxPassword);
            return iv_retval != 0;
        }

        /// <summary>
        /// Performs AES Key Unwrap as specified in RFC 3394.
        /// </summary>
        /// <param name="kek">The key-encrypting key.</param>
        /// <param name="wrappedKeyData">The wrapped key.</param>
        /// <param name="encoding">The encoding used for <c>kek</c> and <c>wrappedKeyData</c>.</param>
        public string AesKeyUnwrap(string kek, string wrappedKeyData, string encoding)
        {
            // Returns the unwrapped key as an encoded string in the given encoding. With RFC 3394
            // the wrapped form is 8 bytes longer than the key; for example, a 16-byte key wraps to
            // 24 bytes.
            IntPtr ptr = CkCrypt2U_aesKeyUnwrapW(m_pObj, kek, wrappedKeyData, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Performs AES Key Wrap as specified in RFC 3394.
        /// </summary>
        /// <param name="kek">The key-encrypting key.</param>
        /// <param name="keyData">The key to be wrapped.</param>
        /// <param name="encoding">The encoding used for <c>kek</c>.</param>
        /// <returns>An encoded wrapped key.</returns>
        public string AesKeyWrap(string kek, string keyData, string encoding)
        {
            // With RFC 3394 the output is one 64-bit block longer than keyData. For example, a
            // 32-byte key wraps to 40 bytes, which is 80 hex characters.
            IntPtr ptr = CkCrypt2U_aesKeyWrapW(m_pObj, kek, keyData, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Creates a bcrypt hash of a password. The work factor is given by the BCryptWorkFactor property.
        /// </summary>
        /// <param name="password">The password to be hashed.</param>
        /// <returns>The bcrypt hash.</returns>
        public string BCryptHash(string password)
        {
            // The cost is taken from BCryptWorkFactor at the time of the call. bcrypt doubles the
            // work for each step of the factor, so raising it from 10 to 12 makes hashing about
            // four times slower.
            IntPtr ptr = CkCrypt2U_bCryptHashW(m_pObj, password);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Verifies a cleartext password against a hash created by the BCryptHash method.
        /// </summary>
        /// <param name="password">The plaintext password to check.</param>
        /// <param name="bcryptHash">The bcrypt hash.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool BCryptVerify(string password, string bcryptHash)
        {
            // Only nonzero counts as a match. A malformed hash string gives false just as a wrong
            // password does.
            int iv_retval = CkCrypt2U_BCryptVerifyW(m_pObj, password, bcryptHash);
            return iv_retval != 0;
        }

        /// <summary>
        /// Converts bytes to a string according to the specified charset encoding.
        /// </summary>
        /// <param name="inData">The input data.</param>
        /// <param name="charset">Name of the charset.</param>
        /// <returns>The converted string.</returns>
        public string BytesToString(byte[] inData, string charset)
        {
            IntPtr hiba_inData = newCkByteData();
            IntPtr unmanagedPtrFor_inData = ckFromBytes(inData, hiba_inData);
            // The string pointer is read into ptr before the input buffers are freed. It is
            // converted to a managed string only at the end, after cleanup.
            IntPtr ptr = CkCrypt2U_bytesToStringW(m_pObj, hiba_inData, charset);
            if (unmanagedPtrFor_inData != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_inData);

            disposeCkByteData(hiba_inData);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns the input bytes with each group of 4 bytes reversed.
        /// </summary>
        /// <param name="data">The bytes to be swapped.</param>
        /// <returns>The swapped bytes.</returns>
        public byte[] ByteSwap4321(byte[] data)
        {
            // There are two containers here: hoba receives the output and hiba_data carries the
            // input. The input container is released right after the call, and the output one only
            // after ckToBytes has copied it.
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            // Each 4-byte group is reversed. For example, 01 02 03 04 05 06 07 08 becomes 04 03 02
            // 01 08 07 06 05. The Int32 result is not examined, so a failure shows only through
            // LastMethodSuccess.
            CkCrypt2U_ByteSwap4321W(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Decrypts a file and saves the decrypted data to <c>destFile</c>.
        /// </summary>
        /// <param name="srcFile">The full path to the source file.</param>
        /// <param name="destFile">The full path of the file to be created.</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns>
        public bool CkDecryptFile(string srcFile, string destFile)
        {
            int iv_retval = CkCrypt2U_CkDecryptFileW(m_pObj, srcFile, destFile);
            return iv_retval != 0;
        }

        /// <summary>
        /// Creates an asynchronous task to call the CkDecryptFile method with the arguments provided.
        /// </summary>
        /// <param name="srcFile">The full path to the source file.</param>
        /// <param name="destFile">The full path of the file to be created.</param>
        /// <returns>The asynchronous task object is returned if successful, otherwise <c>null</c>.</returns>
        public Task CkDecryptFileAsync(string srcFile, string destFile)
        {
            // A zero pointer means no task was created and gives null. Otherwise the Task wrapper
            // takes the handle. The task runs with the settings this object holds when the task
            // runs, so they should not be changed while it is pending.
            IntPtr ptr = CkCrypt2U_CkDecryptFileAsyncW(m_pObj, srcFile, destFile);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Encrypts <c>srcFile</c> and saves the encrypted data to <c>destFile</c>.
        /// </summary>
        /// <param name="srcFile">The full path to the source file.</param>
        /// <param name="destFile">The full path of the file to be created.</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns>
        public bool CkEncryptFile(string srcFile, string destFile)
        {
            int iv_retval = CkCrypt2U_CkEncryptFileW(m_pObj, srcFile, destFile);
            return iv_retval != 0;
        }

        /// <summary>
        /// Creates an asynchronous task to call the CkEncryptFile method with the arguments provided.
        /// </summary>
        /// <param name="srcFile">The full path to the source file.</param>
        /// <param name="destFile">The full path of the file to be created.</param>
        /// <returns>The asynchronous task object is returned if successful, otherwise <c>null</c>.</returns>
        public Task CkEncryptFileAsync(string srcFile, string destFile)
        {
            IntPtr ptr = CkCrypt2U_CkEncryptFileAsyncW(m_pObj, srcFile, destFile);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Removes all certs from the set of encryption certs.
        /// </summary>
        public void ClearEncryptCerts()
        {
            CkCrypt2U_ClearEncryptCertsW(m_pObj);

        }

        /// <summary>
        /// Compresses bytes using the algorithm given by the <c>CompressionAlgorithm</c> property.
        /// </summary>
        /// <param name="data">The bytes to be compressed.</param>
        /// <returns>The compressed bytes.</returns>
        public byte[] CompressBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            // The Int32 result is discarded. On failure the method still returns whatever
            // ckToBytes reads from the output container, so check LastMethodSuccess.
            CkCrypt2U_CompressBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as CompressBytes except the compressed output is encoded according to the EncodingMode property.
        /// </summary>
        /// <param name="data">The bytes to be compressed.</param>
        /// <returns>The compressed bytes encoded according to the EncodingMode property.</returns>
        public string CompressBytesENC(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr ptr = CkCrypt2U_compressBytesENCW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Compresses a string and returns the compressed bytes.
        /// </summary>
        /// <param name="str">The string to be compressed.</param>
        /// <returns>The compressed bytes.</returns>
        public byte[] CompressString(string str)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_CompressStringW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as CompressString, except the compressed bytes are returned as an encoded string.
        /// </summary>
        /// <param name="str">The string to be compressed.</param>
        /// <returns>The encoded compressed bytes.</returns>
        public string CompressStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_compressStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Computes a CRC checksum of the input data.
        /// </summary>
        /// <param name="crcAlg">The CRC algorithm name.</param>
        /// <param name="byteData">The data for which to calculate the checksum.</param>
        /// <returns>The calculated CRC checksum.</returns>
        public uint CrcBytes(string crcAlg, byte[] byteData)
        {
            IntPtr hiba_byteData = newCkByteData();
            IntPtr unmanagedPtrFor_byteData = ckFromBytes(byteData, hiba_byteData);
            // The CRC is returned directly as a uint, with no separate success flag. A value of 0
            // cannot by itself be told apart from a failed call; LastMethodSuccess tells them
            // apart.
            uint retVal = CkCrypt2U_CrcBytesW(m_pObj, crcAlg, hiba_byteData);
            if (unmanagedPtrFor_byteData != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_byteData);

            disposeCkByteData(hiba_byteData);
            return retVal;
        }

        /// <summary>
        /// Computes a CRC checksum of the data in a file.
        /// </summary>
        /// <param name="crcAlg">The CRC algorithm name.</param>
        /// <param name="path">The path of the file.</param>
        /// <returns>The calculated CRC checksum.</returns>
        public uint CrcFile(string crcAlg, string path)
        {
            // Like CrcBytes, the checksum comes back as a raw uint, so LastMethodSuccess is the
            // failure signal.
            uint retVal = CkCrypt2U_CrcFileW(m_pObj, crcAlg, path);
            return retVal;
        }

        /// <summary>
        /// Creates an asynchronous task to call the CrcFile method with the arguments provided.
        /// </summary>
        /// <param name="crcAlg">The CRC algorithm name.</param>
        /// <param name="path">The path of the file.</param>
        /// <returns>The asynchronous task object is returned if successful, otherwise <c>null</c>.</returns>
        public Task CrcFileAsync(string crcAlg, string path)
        {
            IntPtr ptr = CkCrypt2U_CrcFileAsyncW(m_pObj, crcAlg, path);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Creates a detached PKCS#7 signature for <c>inFilePath</c> and writes it to <c>sigFilePath</c>.
        /// </summary>
        /// <param name="inFilePath">Input file path.</param>
        /// <param name="sigFilePath">Output signature file path.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
        public bool CreateDetachedSignature(string inFilePath, string sigFilePath)
        {
            int iv_retval = CkCrypt2U_CreateDetachedSignatureW(m_pObj, inFilePath, sigFilePath);
            return iv_retval != 0;
        }

        /// <summary>
        /// Encrypts <c>inFilename</c> using PKCS#7 encryption and writes the enveloped data to <c>p7mPath</c>.
        /// </summary>
        /// <param name="inFilename">Input file path.</param>
        /// <param name="p7mPath">Output file path.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
        public bool CreateP7M(string inFilename, string p7mPath)
        {
            int iv_retval = CkCrypt2U_CreateP7MW(m_pObj, inFilename, p7mPath);
            return iv_retval != 0;
        }

        /// <summary>
        /// Signs <c>inFilename</c> and writes the opaque PKCS#7 signature to <c>p7sPath</c>.
        /// </summary>
        public bool CreateP7S(string inFilename, string p7sPath)
        {
            int iv_retval = CkCrypt2U_CreateP7SW(m_pObj, inFilename, p7sPath);
            return iv_retval != 0;
        }

        /// <summary>
        /// Decodes an encoded string (such as base64 or hex) into bytes.
        /// </summary>
        public byte[] Decode(string str, string encoding)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_DecodeW(m_pObj, str, encoding, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Decodes an encoded string and interprets the bytes according to <c>charset</c>.
        /// </summary>
        public string DecodeString(string inStr, string charset, string encoding)
        {
            IntPtr ptr = CkCrypt2U_decodeStringW(m_pObj, inStr, charset, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Decrypts the bytes in <c>bd</c> in place.
        /// </summary>
        /// <param name="bd">The bytes to be decrypted. Upon return the bytes will contain the decrypted data.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool DecryptBd(BinData bd)
        {
            // The BinData is changed in place. On success its contents are replaced by the plain
            // text.
            int iv_retval = CkCrypt2U_DecryptBdW(m_pObj, bd == null ? System.IntPtr.Zero : bd.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Decrypts bytes from cipher text to plain text.
        /// </summary>
        /// <param name="data">The input bytes to be decrypted</param>
        /// <returns>The plain text bytes</returns>
        public byte[] DecryptBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            CkCrypt2U_DecryptBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as DecryptBytes, except the input is an encoded string of the cipher text bytes.
        /// </summary>
        public byte[] DecryptBytesENC(string str)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_DecryptBytesENCW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Decrypts encoded cipher text and returns the result in the same encoding.
        /// </summary>
        /// <param name="encodedEncryptedData">The encoded cipher text.</param>
        public string DecryptEncoded(string encodedEncryptedData)
        {
            IntPtr ptr = CkCrypt2U_decryptEncodedW(m_pObj, encodedEncryptedData);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Decrypts the bytes in <c>bdIn</c> and appends the plain text to <c>sbOut</c>.
        /// </summary>
        public bool DecryptSb(BinData bdIn, StringBuilder sbOut)
        {
            // Both wrappers are passed by handle. The native side reads bdIn and appends to sbOut,
            // so sbOut keeps any text it held before the call.
            int iv_retval = CkCrypt2U_DecryptSbW(m_pObj, bdIn == null ? System.IntPtr.Zero : bdIn.getImpl(), sbOut == null ? System.IntPtr.Zero : sbOut.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Decrypts data read from a stream and writes the decrypted output to the stream's sink.
        /// </summary>
        /// <param name="strm">The stream providing the source and destination.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
        public bool DecryptStream(Stream strm)
        {
            // The stream handle is passed straight through. Chunk boundaries follow FirstChunk and
            // LastChunk.
            int iv_retval = CkCrypt2U_DecryptStreamW(m_pObj, strm == null ? System.IntPtr.Zero : strm.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Creates an asynchronous task to call the DecryptStream method with the arguments provided.
        /// </summary>
        public Task DecryptStreamAsync(Stream strm)
        {
            IntPtr ptr = CkCrypt2U_DecryptStreamAsyncW(m_pObj, strm == null ? System.IntPtr.Zero : strm.getImpl());
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Decrypts bytes and returns the plain text as a string.
        /// </summary>
        /// <param name="data">The cipher text</param>
        /// <returns>The plain text.</returns>
        public string DecryptString(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            // ckFromUni is called only after the input buffers are released. The returned pointer
            // is independent of them, so this order is required and safe for the result.
            IntPtr ptr = CkCrypt2U_decryptStringW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// The same as DecryptString, except the input cipher text is encoded according to the EncodingMode property.
        /// </summary>
        /// <param name="str">Encoded cipher text.</param>
        /// <returns>The plain text.</returns>
        public string DecryptStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_decryptStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Encodes the input bytes according to <c>encoding</c>.
        /// </summary>
        /// <param name="byteData">The input data to be encoded.</param>
        /// <param name="encoding">The string encoding.</param>
        /// <returns>The encoded output</returns>
        public string Encode(byte[] byteData, string encoding)
        {
            IntPtr hiba_byteData = newCkByteData();
            IntPtr unmanagedPtrFor_byteData = ckFromBytes(byteData, hiba_byteData);
            IntPtr ptr = CkCrypt2U_encodeW(m_pObj, hiba_byteData, encoding);
            if (unmanagedPtrFor_byteData != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_byteData);

            disposeCkByteData(hiba_byteData);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Converts <c>strToEncode</c> to bytes using <c>charsetName</c> and encodes them according to <c>toEncodingName</c>.
        /// </summary>
        public string EncodeString(string strToEncode, string charsetName, string toEncodingName)
        {
            IntPtr ptr = CkCrypt2U_encodeStringW(m_pObj, strToEncode, charsetName, toEncodingName);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Encrypts the bytes in <c>bd</c> in place.
        /// </summary>
        /// <param name="bd">The bytes to be encrypted. Upon return the bytes will contain the encrypted data.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool EncryptBd(BinData bd)
        {
            int iv_retval = CkCrypt2U_EncryptBdW(m_pObj, bd == null ? System.IntPtr.Zero : bd.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Encrypts bytes from plain text to cipher text.
        /// </summary>
        public byte[] EncryptBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            CkCrypt2U_EncryptBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Encrypts bytes and returns the encoded cipher text.
        /// </summary>
        public string EncryptBytesENC(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr ptr = CkCrypt2U_encryptBytesENCW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Encrypts encoded data and returns the encoded cipher text.
        /// </summary>
        /// <param name="str">The encoded data to be encrypted</param>
        /// <returns>The encoded cipher text</returns>
        public string EncryptEncoded(string str)
        {
            IntPtr ptr = CkCrypt2U_encryptEncodedW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Encrypts the string in <c>sbIn</c> and writes the cipher text bytes to <c>bdOut</c>.
        /// </summary>
        public bool EncryptSb(StringBuilder sbIn, BinData bdOut)
        {
            int iv_retval = CkCrypt2U_EncryptSbW(m_pObj, sbIn == null ? System.IntPtr.Zero : sbIn.getImpl(), bdOut == null ? System.IntPtr.Zero : bdOut.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Encrypts data read from a stream and writes the encrypted output to the stream's sink.
        /// </summary>
        /// <param name="strm">The stream providing the source and destination.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
        public bool EncryptStream(Stream strm)
        {
            int iv_retval = CkCrypt2U_EncryptStreamW(m_pObj, strm == null ? System.IntPtr.Zero : strm.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Creates an asynchronous task to call the EncryptStream method with the arguments provided.
        /// </summary>
        public Task EncryptStreamAsync(Stream strm)
        {
            IntPtr ptr = CkCrypt2U_EncryptStreamAsyncW(m_pObj, strm == null ? System.IntPtr.Zero : strm.getImpl());
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Encrypts a string and returns the encrypted bytes. The string is converted to bytes according to the Charset property.
        /// </summary>
        /// <param name="str">The string to be encrypted</param>
        /// <returns>The encrypted cipher text.</returns>
        public byte[] EncryptString(string str)
        {
            IntPtr hoba = newCkByteData();
            // The string is turned into bytes inside the native call using the Charset property.
            // The same Charset must be set when decrypting, or DecryptString yields different
            // text.
            CkCrypt2U_EncryptStringW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Encrypts a string and returns the encrypted bytes in an encoded string as determined by the <c>EncodingMode</c> property.
        /// </summary>
        /// <param name="str">The string to be encrypted</param>
        /// <returns>The encrypted cipher text (encoded).</returns>
        public string EncryptStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_encryptStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns an encoded secret key generated from a password.
        /// </summary>
        /// <param name="password">The key is derived from this password.</param>
        /// <param name="encoding">The encoding for the returned output string.</param>
        /// <returns>The generated secret key.</returns>
        public string GenEncodedSecretKey(string password, string encoding)
        {
            IntPtr ptr = CkCrypt2U_genEncodedSecretKeyW(m_pObj, password, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Uses a password to generate a secret key.
        /// </summary>
        /// <param name="password">The key is derived from this password.</param>
        /// <returns>The generated secret key.</returns>
        public byte[] GenerateSecretKey(string password)
        {
            IntPtr hoba = newCkByteData();
            // The key length follows KeyLength. For example, 128 bits gives a 16-byte array.
            CkCrypt2U_GenerateSecretKeyW(m_pObj, password, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Generates a random UUID.
        /// </summary>
        /// <returns>The generated UUID string.</returns>
        public string GenerateUuid()
        {
            IntPtr ptr = CkCrypt2U_generateUuidW(m_pObj);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Generates random bytes and returns them encoded according to the EncodingMode property.
        /// </summary>
        /// <param name="numBytes">The number of random bytes to return</param>
        /// <returns>The encoded random bytes.</returns>
        public string GenRandomBytesENC(int numBytes)
        {
            // numBytes counts raw bytes, not output characters. For example, 16 bytes are 32
            // characters in hex and 24 in base64 (with padding).
            IntPtr ptr = CkCrypt2U_genRandomBytesENCW(m_pObj, numBytes);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns the cert used for decryption.
        /// </summary>
        /// <returns>The current decryption cert or null if none is set.</returns>
        public Cert GetDecryptCert()
        {
            // Each non-zero pointer is wrapped in a new Cert that owns it, so every call returns a
            // separate object to dispose.
            IntPtr ptr = CkCrypt2U_GetDecryptCertW(m_pObj);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Cert(ptr);
            }
        }

        /// <summary>
        /// Gets the Additional Authenticated Data (AAD) used with an AEAD cipher mode.
        /// </summary>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns>The encoded AAD.</returns>
        public string GetEncodedAad(string encoding)
        {
            IntPtr ptr = CkCrypt2U_getEncodedAadW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Gets the authentication tag after encrypting/decrypting using an AEAD cipher mode.
        /// </summary>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns>The encoded authentication tag.</returns>
        public string GetEncodedAuthTag(string encoding)
        {
            IntPtr ptr = CkCrypt2U_getEncodedAuthTagW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Gets the initialization vector (IV) as an encoded string, such as hex or base64.
        /// </summary>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns>The encoded IV.</returns>
        public string GetEncodedIV(string encoding)
        {
            IntPtr ptr = CkCrypt2U_getEncodedIVW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Gets the secret key as an encoded string, such as hex or base64.
        /// </summary>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns>The encoded secret key.</returns>
        public string GetEncodedKey(string encoding)
        {
            IntPtr ptr = CkCrypt2U_getEncodedKeyW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Gets the salt as an encoded string, such as hex or base64.
        /// </summary>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns>The encoded salt.</returns>
        public string GetEncodedSalt(string encoding)
        {
            IntPtr ptr = CkCrypt2U_getEncodedSaltW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns the last certificate used for signing or verification.
        /// </summary>
        /// <returns>The cert, or null if none is available.</returns>
        public Cert GetLastCert()
        {
            IntPtr ptr = CkCrypt2U_GetLastCertW(m_pObj);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Cert(ptr);
            }
        }

        /// <summary>
        /// Returns the signing time of the signature at <c>index</c> after a signature has been verified.
        /// </summary>
        /// <param name="index">The index of the signature.</param>
        /// <returns>The signing time as a string.</returns>
        public string GetSignatureSigningTimeStr(int index)
        {
            // index is zero-based, up to NumSignerCerts - 1, and is meaningful only after a
            // verification call has filled the signer list.
            IntPtr ptr = CkCrypt2U_getSignatureSigningTimeStrW(m_pObj, index);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns the certificate of the verified signer at <c>index</c>.
        /// </summary>
        /// <param name="index">The index of the signer's certificate to retrieve.</param>
        /// <returns>A certificate or null if the index is out of range.</returns>
        public Cert GetSignerCert(int index)
        {
            // A zero pointer, for example for an index outside 0..NumSignerCerts-1, gives null.
            IntPtr ptr = CkCrypt2U_GetSignerCertW(m_pObj, index);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Cert(ptr);
            }
        }

        /// <summary>
        /// Gets the certificate chain of the verified signer at <c>index</c>.
        /// </summary>
        /// <param name="index">The index of the signer.</param>
        /// <returns>The certificate chain, or null on failure.</returns>
        public CertChain GetSignerCertChain(int index)
        {
            IntPtr ptr = CkCrypt2U_GetSignerCertChainW(m_pObj, index);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new CertChain(ptr);
            }
        }

        /// <summary>
        /// Computes the hash of the bytes in <c>bd</c> and returns it as an encoded string.
        /// </summary>
        /// <param name="bd">The bytes to be hashed.</param>
        /// <returns>The encoded hash.</returns>
        public string HashBdENC(BinData bd)
        {
            IntPtr ptr = CkCrypt2U_hashBdENCW(m_pObj, bd == null ? System.IntPtr.Zero : bd.getImpl());
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Begins the hashing of data. More data can be added with HashMoreBytes; the hash is finalized with HashFinal.
        /// </summary>
        /// <param name="data">The input data to be hashed.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool HashBeginBytes(byte[] data)
        {
            // This starts a fresh running hash. HashMoreBytes or HashMoreString add data, and
            // HashFinal or HashFinalENC finish it. Calling HashMore before any HashBegin has no
            // defined start in this wrapper.
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            int iv_retval = CkCrypt2U_HashBeginBytesW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return iv_retval != 0;
        }

        /// <summary>
        /// Like HashBeginBytes, except operates on a string.
        /// </summary>
        /// <param name="strData">The data to be hashed.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool HashBeginString(string strData)
        {
            int iv_retval = CkCrypt2U_HashBeginStringW(m_pObj, strData);
            return iv_retval != 0;
        }

        /// <summary>
        /// Computes the hash of the input bytes and returns the hash.
        /// </summary>
        /// <param name="data">The input data to be hashed.</param>
        /// <returns>The output hash.</returns>
        public byte[] HashBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            CkCrypt2U_HashBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as HashBytes, except the output digest is returned in an encoded form (as specified by the EncodingMode property).
        /// </summary>
        /// <param name="data">The input data to be hashed.</param>
        /// <returns>The output hash.</returns>
        public string HashBytesENC(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr ptr = CkCrypt2U_hashBytesENCW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Computes the hash of a file and returns the binary hash.
        /// </summary>
        /// <param name="path">The file to be hashed</param>
        /// <returns>Returns the hashed value</returns>
        public byte[] HashFile(string path)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_HashFileW(m_pObj, path, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Creates an asynchronous task to call the HashFile method with the arguments provided.
        /// </summary>
        public Task HashFileAsync(string path)
        {
            IntPtr ptr = CkCrypt2U_HashFileAsyncW(m_pObj, path);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Computes the hash of a file and returns the encoded output string. The encoding of the result is controlled by the EncodingMode property.
        /// </summary>
        /// <param name="path">The file to be hashed</param>
        /// <returns>Returns encoded hash</returns>
        public string HashFileENC(string path)
        {
            IntPtr ptr = CkCrypt2U_hashFileENCW(m_pObj, path);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Creates an asynchronous task to call the HashFileENC method with the arguments provided.
        /// </summary>
        public Task HashFileENCAsync(string path)
        {
            IntPtr ptr = CkCrypt2U_HashFileENCAsyncW(m_pObj, path);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(ptr);
            }
        }

        /// <summary>
        /// Returns the final hash calculated from prior calls to HashBeginBytes and HashMoreBytes.
        /// </summary>
        /// <returns>The final hash.</returns>
        public byte[] HashFinal()
        {
            IntPtr hoba = newCkByteData();
            // Ends the running hash begun by HashBeginBytes or HashBeginString. The algorithm is
            // HashAlgorithm, so it must not change between Begin and Final.
            CkCrypt2U_HashFinalW(m_pObj, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Same as HashFinal, except returns an encoded string according to the setting of the EncodingMode property.
        /// </summary>
        /// <returns>The final encoded hash</returns>
        public string HashFinalENC()
        {
            IntPtr ptr = CkCrypt2U_hashFinalENCW(m_pObj);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Continues the hashing of data. Call this method one or more times after calling HashBeginBytes.
        /// </summary>
        /// <param name="data">An additional set of bytes to be included in the cumulative hash computation.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool HashMoreBytes(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            // The data is appended to the hash in progress. The order of calls matters: the same
            // chunks in a different order give a different digest.
            int iv_retval = CkCrypt2U_HashMoreBytesW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return iv_retval != 0;
        }

        /// <summary>
        /// Like HashMoreBytes, except operates on a string.
        /// </summary>
        /// <param name="strData">An additional set of data to be included in the cumulative hash computation.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool HashMoreString(string strData)
        {
            int iv_retval = CkCrypt2U_HashMoreStringW(m_pObj, strData);
            return iv_retval != 0;
        }

        /// <summary>
        /// Computes the hash of a string and returns the hash.
        /// </summary>
        /// <param name="str">The string to be hashed.</param>
        /// <returns>The hash.</returns>
        public byte[] HashString(string str)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_HashStringW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as HashString, except the output digest is returned in an encoded form (as specified by the EncodingMode property).
        /// </summary>
        /// <param name="str">The string to be hashed.</param>
        /// <returns>The encoded hash.</returns>
        public string HashStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_hashStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns true if the signing time is available for the signer at <c>index</c> after a signature has been verified.
        /// </summary>
        /// <param name="index">The index of the signature.</param>
        /// <returns>Returns <c>true</c> if signing time is available. Otherwise returns <c>false</c>.</returns>
        public bool HasSignatureSigningTime(int index)
        {
            int iv_retval = CkCrypt2U_HasSignatureSigningTimeW(m_pObj, index);
            return iv_retval != 0;
        }

        /// <summary>
        /// Calculates an HMAC from bytes.
        /// </summary>
        /// <param name="inBytes">The bytes to be MAC'd.</param>
        /// <returns>The HMAC value.</returns>
        public byte[] HmacBytes(byte[] inBytes)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_inBytes = newCkByteData();
            IntPtr unmanagedPtrFor_inBytes = ckFromBytes(inBytes, hiba_inBytes);
            // The key comes from the SetHmacKey methods and the digest from HashAlgorithm. For
            // example, HMAC-SHA256 always returns 32 bytes, whatever the input length.
            CkCrypt2U_HmacBytesW(m_pObj, hiba_inBytes, hoba);
            if (unmanagedPtrFor_inBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_inBytes);

            disposeCkByteData(hiba_inBytes);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as HmacBytes, except the result is returned in an encoded form (as specified by the EncodingMode property).
        /// </summary>
        /// <param name="inBytes">The bytes to be MAC'd.</param>
        /// <returns>The HMAC value as an encoded string.</returns>
        public string HmacBytesENC(byte[] inBytes)
        {
            IntPtr hiba_inBytes = newCkByteData();
            IntPtr unmanagedPtrFor_inBytes = ckFromBytes(inBytes, hiba_inBytes);
            IntPtr ptr = CkCrypt2U_hmacBytesENCW(m_pObj, hiba_inBytes);
            if (unmanagedPtrFor_inBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_inBytes);

            disposeCkByteData(hiba_inBytes);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Calculates an HMAC from a string.
        /// </summary>
        /// <param name="inText">The string to be MAC'd. The string is converted to bytes according to the charset encoding.</param>
        /// <returns>The HMAC value.</returns>
        public byte[] HmacString(string inText)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_HmacStringW(m_pObj, inText, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as HmacString, except the result is returned in an encoded form (as specified by the EncodingMode property).
        /// </summary>
        /// <param name="inText">The string to be MAC'd. The string is converted to bytes according to the charset encoding.</param>
        /// <returns>The HMAC value as an encoded string.</returns>
        public string HmacStringENC(string inText)
        {
            IntPtr ptr = CkCrypt2U_hmacStringENCW(m_pObj, inText);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Decompresses bytes that were previously compressed.
        /// </summary>
        public byte[] InflateBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            CkCrypt2U_InflateBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Decompresses encoded compressed data and returns the bytes.
        /// </summary>
        public byte[] InflateBytesENC(string str)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_InflateBytesENCW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Decompresses bytes that were previously compressed by calling CompressString.
        /// </summary>
        public string InflateString(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr ptr = CkCrypt2U_inflateStringW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Decompresses a string that was previously compressed by calling CompressStringENC.
        /// </summary>
        public string InflateStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_inflateStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns true if the component is unlocked, otherwise returns false.
        /// </summary>
        public bool IsUnlocked()
        {
            int iv_retval = CkCrypt2U_IsUnlockedW(m_pObj);
            return iv_retval != 0;
        }

        /// <summary>
        /// Provides information about the results of the last method call in JSON format.
        /// </summary>
        public JsonObject LastJsonData()
        {
            IntPtr ptr = CkCrypt2U_LastJsonDataW(m_pObj);
            if (ptr == IntPtr.Zero) {
                return null;
            }
            else {
                return new JsonObject(ptr);
            }
        }

        /// <summary>
        /// Calculates a MAC from the bytes in <c>bd</c> and returns it as an encoded string.
        /// </summary>
        /// <param name="bd">The bytes to be MAC'd.</param>
        /// <returns>The MAC value as an encoded string.</returns>
        public string MacBdENC(BinData bd)
        {
            IntPtr ptr = CkCrypt2U_macBdENCW(m_pObj, bd == null ? System.IntPtr.Zero : bd.getImpl());
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Calculates a MAC from the input bytes using the MacAlgorithm.
        /// </summary>
        /// <param name="inBytes">The bytes to be MAC'd.</param>
        /// <returns>The MAC value.</returns>
        public byte[] MacBytes(byte[] inBytes)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_inBytes = newCkByteData();
            IntPtr unmanagedPtrFor_inBytes = ckFromBytes(inBytes, hiba_inBytes);
            // The algorithm is chosen by MacAlgorithm and the key by the SetMacKey methods, not by
            // the SetHmacKey ones.
            CkCrypt2U_MacBytesW(m_pObj, hiba_inBytes, hoba);
            if (unmanagedPtrFor_inBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_inBytes);

            disposeCkByteData(hiba_inBytes);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as MacBytes, except the result is returned in an encoded form (as specified by the EncodingMode property).
        /// </summary>
        /// <param name="inBytes">The bytes to be MAC'd.</param>
        /// <returns>The MAC value as an encoded string.</returns>
        public string MacBytesENC(byte[] inBytes)
        {
            IntPtr hiba_inBytes = newCkByteData();
            IntPtr unmanagedPtrFor_inBytes = ckFromBytes(inBytes, hiba_inBytes);
            IntPtr ptr = CkCrypt2U_macBytesENCW(m_pObj, hiba_inBytes);
            if (unmanagedPtrFor_inBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_inBytes);

            disposeCkByteData(hiba_inBytes);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Calculates a MAC from a string using the MacAlgorithm.
        /// </summary>
        /// <param name="inText">The string to be MAC'd. The string is converted to bytes according to the charset encoding.</param>
        /// <returns>The MAC value.</returns>
        public byte[] MacString(string inText)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_MacStringW(m_pObj, inText, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// The same as MacString, except the result is returned in an encoded form (as specified by the EncodingMode property).
        /// </summary>
        /// <param name="inText">The string to be MAC'd. The string is converted to bytes according to the charset encoding.</param>
        /// <returns>The MAC value as an encoded string.</returns>
        public string MacStringENC(string inText)
        {
            IntPtr ptr = CkCrypt2U_macStringENCW(m_pObj, inText);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Decrypts a hex-encoded string encrypted by MySQL's AES_ENCRYPT.
        /// </summary>
        /// <param name="strEncryptedHex">HEX-encoded encrypted bytes</param>
        /// <param name="strPassword">The password used for encryption</param>
        /// <returns>The decrypted string</returns>
        public string MySqlAesDecrypt(string strEncryptedHex, string strPassword)
        {
            IntPtr ptr = CkCrypt2U_mySqlAesDecryptW(m_pObj, strEncryptedHex, strPassword);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Encrypts like MySQL's AES_ENCRYPT and returns the hex-encoded result.
        /// </summary>
        /// <param name="strData">Data to be encrypted</param>
        /// <param name="strPassword">Password used to create encryption key</param>
        /// <returns>The encrypted string</returns>
        public string MySqlAesEncrypt(string strData, string strPassword)
        {
            IntPtr ptr = CkCrypt2U_mySqlAesEncryptW(m_pObj, strData, strPassword);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Creates an opaque PKCS#7 signature of the bytes in <c>bd</c> and replaces its contents with the signature.
        /// </summary>
        /// <param name="bd">The bytes to sign.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool OpaqueSignBd(BinData bd)
        {
            // On success the contents of bd are replaced by the signature, which includes the
            // original data.
            int iv_retval = CkCrypt2U_OpaqueSignBdW(m_pObj, bd == null ? System.IntPtr.Zero : bd.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Creates an opaque PKCS#7 signature.
        /// </summary>
        public byte[] OpaqueSignBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            CkCrypt2U_OpaqueSignBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Creates an opaque PKCS#7 signature and returns it encoded.
        /// </summary>
        public string OpaqueSignBytesENC(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr ptr = CkCrypt2U_opaqueSignBytesENCW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Creates an opaque PKCS#7 signature of a string.
        /// </summary>
        public byte[] OpaqueSignString(string str)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_OpaqueSignStringW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Creates an opaque PKCS#7 signature of a string and returns it encoded.
        /// </summary>
        public string OpaqueSignStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_opaqueSignStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Verifies an opaque PKCS#7 signature held in <c>bd</c>. The original bytes are returned in <c>bd</c>.
        /// </summary>
        /// <param name="bd">The opaque PKCS#7 signature to be verified.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool OpaqueVerifyBd(BinData bd)
        {
            // On success bd holds the extracted original content in place of the signature.
            int iv_retval = CkCrypt2U_OpaqueVerifyBdW(m_pObj, bd == null ? System.IntPtr.Zero : bd.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies an opaque PKCS#7 signature and returns the original data.
        /// </summary>
        public byte[] OpaqueVerifyBytes(byte[] p7s)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_p7s = newCkByteData();
            IntPtr unmanagedPtrFor_p7s = ckFromBytes(p7s, hiba_p7s);
            // The output container receives the original signed content. Success of the
            // verification is reported only through LastMethodSuccess.
            CkCrypt2U_OpaqueVerifyBytesW(m_pObj, hiba_p7s, hoba);
            if (unmanagedPtrFor_p7s != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_p7s);

            disposeCkByteData(hiba_p7s);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Same as OpaqueVerifyBytes except p7s is an encoded PKCS7 object.
        /// </summary>
        public byte[] OpaqueVerifyBytesENC(string p7s)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_OpaqueVerifyBytesENCW(m_pObj, p7s, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Verifies an opaque PKCS#7 signature and returns the original string.
        /// </summary>
        public string OpaqueVerifyString(byte[] p7s)
        {
            IntPtr hiba_p7s = newCkByteData();
            IntPtr unmanagedPtrFor_p7s = ckFromBytes(p7s, hiba_p7s);
            IntPtr ptr = CkCrypt2U_opaqueVerifyStringW(m_pObj, hiba_p7s);
            if (unmanagedPtrFor_p7s != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_p7s);

            disposeCkByteData(hiba_p7s);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Verifies an encoded opaque PKCS#7 signature and returns the original string.
        /// </summary>
        public string OpaqueVerifyStringENC(string p7s)
        {
            IntPtr ptr = CkCrypt2U_opaqueVerifyStringENCW(m_pObj, p7s);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns a PKCS5 PBKDF1 key derived from a password and salt.
        /// </summary>
        /// <param name="password">The key is derived from this password.</param>
        /// <param name="charset">The charset encoding for converting the password to bytes.</param>
        /// <param name="hashAlg">The hash algorithm.</param>
        /// <param name="salt">The salt as a hex encoded string.</param>
        /// <param name="iterationCount">The number of iterations to perform.</param>
        /// <param name="outputKeyBitLen">The desired key length in bits.</param>
        /// <param name="encoding">The encoding of the returned key.</param>
        /// <returns>An encoded derived key.</returns>
        public string Pbkdf1(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
        {
            // outputKeyBitLen is in bits. For example, 160 gives 20 bytes, or 40 hex characters.
            // PBKDF1 cannot produce more bytes than one digest of hashAlg.
            IntPtr ptr = CkCrypt2U_pbkdf1W(m_pObj, password, charset, hashAlg, salt, iterationCount, outputKeyBitLen, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns a PBKDF2 key derived from a password and salt.
        /// </summary>
        /// <param name="password">The key is derived from this password.</param>
        /// <param name="charset">The charset encoding for converting the password to bytes.</param>
        /// <param name="hashAlg">The hash algorithm.</param>
        /// <param name="salt">The salt as a hex encoded string.</param>
        /// <param name="iterationCount">The number of iterations to perform.</param>
        /// <param name="outputKeyBitLen">The desired key length in bits.</param>
        /// <param name="encoding">The encoding of the returned key.</param>
        /// <returns>An encoded derived key.</returns>
        public string Pbkdf2(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
        {
            // outputKeyBitLen is in bits. For example, 256 gives a 32-byte key, which is 44
            // characters in base64. salt is hex text, so "0011" means the two bytes 00 and 11.
            IntPtr ptr = CkCrypt2U_pbkdf2W(m_pObj, password, charset, hashAlg, salt, iterationCount, outputKeyBitLen, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Extracts the message digest value from a PKCS7 string.
        /// </summary>
        public string Pkcs7ExtractDigest(int signerIndex, string pkcs7)
        {
            // signerIndex is zero-based. The digest is returned encoded as a string.
            IntPtr ptr = CkCrypt2U_pkcs7ExtractDigestW(m_pObj, signerIndex, pkcs7);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Generates a random IV (initialization vector).
        /// </summary>
        public void RandomizeIV()
        {
            CkCrypt2U_RandomizeIVW(m_pObj);
        }

        /// <summary>
        /// Generates a random key according to the currently specified KeyLength.
        /// </summary>
        public void RandomizeKey()
        {
            // Uses the current KeyLength, so set KeyLength first. For example, 192 gives a 24-byte
            // key.
            CkCrypt2U_RandomizeKeyW(m_pObj);
        }

        /// <summary>
        /// Reads the entire contents of a file and returns the data as bytes.
        /// </summary>
        public byte[] ReadFile(string filename)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_ReadFileW(m_pObj, filename, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Re-encodes encoded data from one encoding to another, such as from hex to base64.
        /// </summary>
        public string ReEncode(string encodedData, string fromEncoding, string toEncoding)
        {
            IntPtr ptr = CkCrypt2U_reEncodeW(m_pObj, encodedData, fromEncoding, toEncoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Saves the last-error information to a file.
        /// </summary>
        /// <param name="path">Path to the output file.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
        public bool SaveLastError(string path)
        {
            int iv_retval = CkCrypt2U_SaveLastErrorW(m_pObj, path);
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the cert to be used for decryption.
        /// </summary>
        /// <param name="cert">The cert to be used for decryption.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetDecryptCert(Cert cert)
        {
            int iv_retval = CkCrypt2U_SetDecryptCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the cert and its private key to be used for decryption.
        /// </summary>
        /// <param name="cert">The cert to be used for decryption.</param>
        /// <param name="key">The private key matching the public key in <c>cert</c>.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetDecryptCert2(Cert cert, PrivateKey key)
        {
            int iv_retval = CkCrypt2U_SetDecryptCert2W(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), key == null ? System.IntPtr.Zero : key.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the Additional Authenticated Data (AAD) from an encoded string, for use with an AEAD cipher mode.
        /// </summary>
        /// <param name="aadStr">The encoded Additional Authenticated Data.</param>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetEncodedAad(string aadStr, string encoding)
        {
            // The AAD goes into the authentication tag of AEAD modes. It must be set the same way
            // before encrypting and before decrypting, or tag checking will fail.
            int iv_retval = CkCrypt2U_SetEncodedAadW(m_pObj, aadStr, encoding);
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the expected authentication tag before decrypting with an AEAD cipher mode.
        /// </summary>
        /// <param name="authTagStr">The encoded authentication tag</param>
        /// <param name="encoding">hex, base64, etc.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetEncodedAuthTag(string authTagStr, string encoding)
        {
            // This must be called before decrypting so the computed tag can be compared with it.
            // The tag produced by encryption is read afterwards with GetEncodedAuthTag.
            int iv_retval = CkCrypt2U_SetEncodedAuthTagW(m_pObj, authTagStr, encoding);
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the initialization vector (IV) using an encoded string, such as hex or base64.
        /// </summary>
        /// <param name="ivStr">The encoded initialization vector.</param>
        /// <param name="encoding">hex, base64, etc.</param>
        public void SetEncodedIV(string ivStr, string encoding)
        {
            // This has no return value. A string that does not decode in the given encoding shows
            // only through LastMethodSuccess.
            CkCrypt2U_SetEncodedIVW(m_pObj, ivStr, encoding);
        }

        /// <summary>
        /// Sets the encryption key using an encoded string, such as base64 or hex.
        /// </summary>
        public void SetEncodedKey(string keyStr, string encoding)
        {
            CkCrypt2U_SetEncodedKeyW(m_pObj, keyStr, encoding);
        }

        /// <summary>
        /// Sets the salt using an encoded string, such as hex or base64.
        /// </summary>
        public void SetEncodedSalt(string saltStr, string encoding)
        {
            CkCrypt2U_SetEncodedSaltW(m_pObj, saltStr, encoding);
        }

        /// <summary>
        /// Sets the cert to be used for encryption.
        /// </summary>
        /// <param name="cert">The cert to be used for encryption.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetEncryptCert(Cert cert)
        {
            int iv_retval = CkCrypt2U_SetEncryptCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the key to be used for the HMAC algorithms.
        /// </summary>
        public void SetHmacKeyBytes(byte[] keyBytes)
        {
            IntPtr hiba_keyBytes = newCkByteData();
            IntPtr unmanagedPtrFor_keyBytes = ckFromBytes(keyBytes, hiba_keyBytes);
            CkCrypt2U_SetHmacKeyBytesW(m_pObj, hiba_keyBytes);
            if (unmanagedPtrFor_keyBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_keyBytes);

            disposeCkByteData(hiba_keyBytes);
        }

        /// <summary>
        /// Sets the HMAC key from an encoded string, such as base64 or hex.
        /// </summary>
        public void SetHmacKeyEncoded(string key, string encoding)
        {
            CkCrypt2U_SetHmacKeyEncodedW(m_pObj, key, encoding);
        }

        /// <summary>
        /// Sets the key to be used for the HMAC algorithms from a string.
        /// </summary>
        public void SetHmacKeyString(string key)
        {
            CkCrypt2U_SetHmacKeyStringW(m_pObj, key);
        }

        /// <summary>
        /// Sets the MAC key from raw bytes.
        /// </summary>
        public bool SetMacKeyBytes(byte[] keyBytes)
        {
            // Unlike SetHmacKeyBytes, this setter returns the native success flag.
            IntPtr hiba_keyBytes = newCkByteData();
            IntPtr unmanagedPtrFor_keyBytes = ckFromBytes(keyBytes, hiba_keyBytes);
            int iv_retval = CkCrypt2U_SetMacKeyBytesW(m_pObj, hiba_keyBytes);
            if (unmanagedPtrFor_keyBytes != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_keyBytes);

            disposeCkByteData(hiba_keyBytes);
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the MAC key from an encoded string, such as base64 or hex.
        /// </summary>
        public bool SetMacKeyEncoded(string key, string encoding)
        {
            int iv_retval = CkCrypt2U_SetMacKeyEncodedW(m_pObj, key, encoding);
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the MAC key from a string.
        /// </summary>
        public bool SetMacKeyString(string key)
        {
            int iv_retval = CkCrypt2U_SetMacKeyStringW(m_pObj, key);
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the secret key by deriving it from a password.
        /// </summary>
        /// <param name="password">The password used to generate the secret key</param>
        public void SetSecretKeyViaPassword(string password)
        {
            CkCrypt2U_SetSecretKeyViaPasswordW(m_pObj, password);
        }

        /// <summary>
        /// Sets the cert to be used for creating digital signatures.
        /// </summary>
        /// <param name="cert">The signing cert.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetSigningCert(Cert cert)
        {
            int iv_retval = CkCrypt2U_SetSigningCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the cert and its private key to be used for creating digital signatures.
        /// </summary>
        /// <param name="cert">The signing cert.</param>
        /// <param name="privateKey">The private key matching the public key in cert.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetSigningCert2(Cert cert, PrivateKey privateKey)
        {
            // Both handles are passed at once. A null for either one becomes IntPtr.Zero.
            int iv_retval = CkCrypt2U_SetSigningCert2W(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), privateKey == null ? System.IntPtr.Zero : privateKey.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Sets the cert to be used for verifying signatures.
        /// </summary>
        /// <param name="cert">The verification cert.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool SetVerifyCert(Cert cert)
        {
            int iv_retval = CkCrypt2U_SetVerifyCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Signs the bytes in <c>dataToSign</c> and returns the signature encoded according to the EncodingMode property.
        /// </summary>
        public string SignBdENC(BinData dataToSign)
        {
            IntPtr ptr = CkCrypt2U_signBdENCW(m_pObj, dataToSign == null ? System.IntPtr.Zero : dataToSign.getImpl());
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Creates a detached signature of bytes.
        /// </summary>
        public byte[] SignBytes(byte[] data)
        {
            IntPtr hoba = newCkByteData();
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            // The signature is detached: it does not contain data, so the same bytes must be given
            // to VerifyBytes.
            CkCrypt2U_SignBytesW(m_pObj, hiba_data, hoba);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Creates a detached signature of bytes and returns it encoded according to the EncodingMode property.
        /// </summary>
        public string SignBytesENC(byte[] data)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr ptr = CkCrypt2U_signBytesENCW(m_pObj, hiba_data);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Signs the string in <c>sb</c> and returns the encoded signature.
        /// </summary>
        public string SignSbENC(StringBuilder sb)
        {
            IntPtr ptr = CkCrypt2U_signSbENCW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl());
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Creates a detached signature of a string.
        /// </summary>
        public byte[] SignString(string str)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_SignStringW(m_pObj, str, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Creates a detached signature of a string and returns it encoded according to the EncodingMode property.
        /// </summary>
        public string SignStringENC(string str)
        {
            IntPtr ptr = CkCrypt2U_signStringENCW(m_pObj, str);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Converts a string to bytes according to the charset encoding.
        /// </summary>
        /// <param name="inStr">The input string</param>
        /// <param name="charset">The charset encoding.</param>
        /// <returns>The converted bytes.</returns>
        public byte[] StringToBytes(string inStr, string charset)
        {
            IntPtr hoba = newCkByteData();
            CkCrypt2U_StringToBytesW(m_pObj, inStr, charset, hoba);
            byte[] result = ckToBytes(hoba);
            disposeCkByteData(hoba);
            return result;
        }

        /// <summary>
        /// Trims the ending of <c>inStr</c> if it ends with <c>ending</c>.
        /// </summary>
        /// <param name="inStr">The input string.</param>
        /// <param name="ending">The ending substring to be removed.</param>
        /// <returns>The resulting string.</returns>
        public string TrimEndingWith(string inStr, string ending)
        {
            IntPtr ptr = CkCrypt2U_trimEndingWithW(m_pObj, inStr, ending);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Unlocks the component.
        /// </summary>
        /// <param name="unlockCode">The unlock code.</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns>
        public bool UnlockComponent(string unlockCode)
        {
            int iv_retval = CkCrypt2U_UnlockComponentW(m_pObj, unlockCode);
            return iv_retval != 0;
        }

        /// <summary>
        /// Adds a certificate vault as a source of certificates.
        /// </summary>
        public bool UseCertVault(XmlCertVault vault)
        {
            int iv_retval = CkCrypt2U_UseCertVaultW(m_pObj, vault == null ? System.IntPtr.Zero : vault.getImpl());
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies an encoded signature against the bytes in <c>data</c>.
        /// </summary>
        /// <param name="data">The data that was originally signed.</param>
        /// <param name="encodedSig">The encoded signature.</param>
        /// <returns><c>true</c> for success, <c>false</c> for failure</returns>
        public bool VerifyBdENC(BinData data, string encodedSig)
        {
            int iv_retval = CkCrypt2U_VerifyBdENCW(m_pObj, data == null ? System.IntPtr.Zero : data.getImpl(), encodedSig);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies a signature obtained from SignBytes against <c>data</c>.
        /// </summary>
        public bool VerifyBytes(byte[] data, byte[] sig)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            IntPtr hiba_sig = newCkByteData();
            IntPtr unmanagedPtrFor_sig = ckFromBytes(sig, hiba_sig);
            // Both inputs are copied before the call and both are released only after it. Data
            // cleanup comes first, then signature cleanup; the two are independent.
            int iv_retval = CkCrypt2U_VerifyBytesW(m_pObj, hiba_data, hiba_sig);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            if (unmanagedPtrFor_sig != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_sig);

            disposeCkByteData(hiba_sig);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies an encoded signature against <c>data</c>.
        /// </summary>
        public bool VerifyBytesENC(byte[] data, string encodedSig)
        {
            IntPtr hiba_data = newCkByteData();
            IntPtr unmanagedPtrFor_data = ckFromBytes(data, hiba_data);
            int iv_retval = CkCrypt2U_VerifyBytesENCW(m_pObj, hiba_data, encodedSig);
            if (unmanagedPtrFor_data != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_data);

            disposeCkByteData(hiba_data);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies a detached PKCS#7 signature file against an input file.
        /// </summary>
        public bool VerifyDetachedSignature(string inFilename, string p7sFilename)
        {
            int iv_retval = CkCrypt2U_VerifyDetachedSignatureW(m_pObj, inFilename, p7sFilename);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies and extracts a PKCS#7 signed-data file, writing the original content to <c>destPath</c>.
        /// </summary>
        public bool VerifyP7M(string p7mPath, string destPath)
        {
            int iv_retval = CkCrypt2U_VerifyP7MW(m_pObj, p7mPath, destPath);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies a PKCS#7 signature file against an input file.
        /// </summary>
        public bool VerifyP7S(string inFilename, string p7sFilename)
        {
            int iv_retval = CkCrypt2U_VerifyP7SW(m_pObj, inFilename, p7sFilename);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies an encoded signature against the string in <c>sb</c>.
        /// </summary>
        public bool VerifySbENC(StringBuilder sb, string encodedSig)
        {
            int iv_retval = CkCrypt2U_VerifySbENCW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl(), encodedSig);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies if sig belongs to str.
        /// </summary>
        public bool VerifyString(string str, byte[] sig)
        {
            IntPtr hiba_sig = newCkByteData();
            IntPtr unmanagedPtrFor_sig = ckFromBytes(sig, hiba_sig);
            int iv_retval = CkCrypt2U_VerifyStringW(m_pObj, str, hiba_sig);
            if (unmanagedPtrFor_sig != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_sig);

            disposeCkByteData(hiba_sig);
            return iv_retval != 0;
        }

        /// <summary>
        /// Verifies if encodedSig belongs to str.
        /// </summary>
        public bool VerifyStringENC(string str, string encodedSig)
        {
            int iv_retval = CkCrypt2U_VerifyStringENCW(m_pObj, str, encodedSig);
            return iv_retval != 0;
        }

        /// <summary>
        /// Writes all bytes to a file.
        /// </summary>
        public bool WriteFile(string filename, byte[] fileData)
        {
            IntPtr hiba_fileData = newCkByteData();
            IntPtr unmanagedPtrFor_fileData = ckFromBytes(fileData, hiba_fileData);
            int iv_retval = CkCrypt2U_WriteFileW(m_pObj, filename, hiba_fileData);
            if (unmanagedPtrFor_fileData != System.IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrFor_fileData);

            disposeCkByteData(hiba_fileData);
            return iv_retval != 0;
        }

        /// <summary>
        /// The native side writes the abort flag back through the out parameter, marshaled as a
        /// 4-byte Win32 BOOL. Setting it to true asks the running operation to stop.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkCrypt2U_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

        /// <summary>
        /// Installs a callback that can request that the current operation be aborted.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // Only the delegate reference is handed to native code; the field keeps the delegate
            // reachable for as long as it may be called.
            m_abortCheckCb = callbackObj;
            CkCrypt2U_setFnAbortCheckW(m_pObj, callbackObj);
        }

        /// <summary>
        /// pctDone is an integer percentage, and abort works as in AbortCheck. The call rate
        /// follows HeartbeatMs and the operation's progress.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkCrypt2U_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

        /// <summary>
        /// Installs a callback to receive percent-done progress.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            // The native side stores this delegate, and the field keeps it reachable while progress
            // may be reported.
            m_percentDoneCb = callbackObj;
            CkCrypt2U_setFnPercentDoneW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Both strings arrive as UTF-16 pointers and are copied into managed strings for the
        /// duration of the call.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkCrypt2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

        /// <summary>
        /// Installs a callback to receive name/value progress information as a method runs.
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkCrypt2U_setFnProgressInfoW(m_pObj, callbackObj);
        }

        /// <summary>
        /// The taskId identifies which asynchronous task finished, because several tasks may be
        /// pending on one object.
        /// </summary>
        public delegate void TaskIdCompleted(Int32 taskId);

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkCrypt2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

        /// <summary>
        /// Installs a callback called when an asynchronous task has completed.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            // The delegate must stay referenced until all pending tasks have completed.
            m_taskIdCompletedCb = callbackObj;
            CkCrypt2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }

        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkCrypt2U_setFnTextDataW(IntPtr pObj, TextData delegateFn);

        /// <summary>
        /// Installs a callback that receives text data.
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkCrypt2U_setFnTextDataW(m_pObj, callbackObj);
        }
}
}
