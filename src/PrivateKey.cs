using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	/// <summary>
	/// Thin wrapper: each member forwards to a native private-key object held in m_pObj, which this
	/// instance creates or adopts and frees exactly once.
	/// </summary>
	public class PrivateKey : Chilkat.CkObject
	{

		

		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point uses CharSet.Unicode, so strings cross as UTF-16 and the W entry
		/// points receive wide characters.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_CreateW")]
		private static extern IntPtr CkPrivateKeyU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_DisposeW")]
		private static extern void CkPrivateKeyU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getBitLengthW")]
		private static extern int CkPrivateKeyU_getBitLengthW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_debugLogFilePathW")]
		private static extern IntPtr CkPrivateKeyU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_putDebugLogFilePathW")]
		private static extern void CkPrivateKeyU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_keyTypeW")]
		private static extern IntPtr CkPrivateKeyU_keyTypeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_lastErrorHtmlW")]
		private static extern IntPtr CkPrivateKeyU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_lastErrorTextW")]
		private static extern IntPtr CkPrivateKeyU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_lastErrorXmlW")]
		private static extern IntPtr CkPrivateKeyU_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getLastMethodSuccessW")]
		private static extern int CkPrivateKeyU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_putLastMethodSuccessW")]
		private static extern void CkPrivateKeyU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_pkcs8EncryptAlgW")]
		private static extern IntPtr CkPrivateKeyU_pkcs8EncryptAlgW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_putPkcs8EncryptAlgW")]
		private static extern void CkPrivateKeyU_putPkcs8EncryptAlgW(IntPtr pObj, string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getVerboseLoggingW")]
		private static extern int CkPrivateKeyU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_putVerboseLoggingW")]
		private static extern void CkPrivateKeyU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_versionW")]
		private static extern IntPtr CkPrivateKeyU_versionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getJwkW")]
		private static extern IntPtr CkPrivateKeyU_getJwkW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getJwkThumbprintW")]
		private static extern IntPtr CkPrivateKeyU_getJwkThumbprintW(IntPtr pObj, string hashAlg);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_GetPkcs1W")]
		private static extern int CkPrivateKeyU_GetPkcs1W(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkEchoxhxChrT_lmbFdwc1ERBK")]
		private static extern IntPtr CkPrivateKeyU_getPkcs1ENCW(IntPtr pObj, string encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkDgwpcipMuiZ_ytsUruo4FlnQ")]
		private static extern IntPtr CkPrivateKeyU_getPkcs1PemW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_GetPkcs8W")]
		private static extern int CkPrivateKeyU_GetPkcs8W(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPucrjgvIuvP_aigVqvp0JKCZ")]
		private static extern IntPtr CkPrivateKeyU_getPkcs8ENCW(IntPtr pObj, string encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_GetPkcs8EncryptedW")]
		private static extern int CkPrivateKeyU_GetPkcs8EncryptedW(IntPtr pObj, string password, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getPkcs8EncryptedENCW")]
		private static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedENCW(IntPtr pObj, string encoding, string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getPkcs8EncryptedPemW")]
		private static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedPemW(IntPtr pObj, string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkFzspwztHijN_blbNlvy8QsmB")]
		private static extern IntPtr CkPrivateKeyU_getPkcs8PemW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_GetPublicKeyW")]
		private static extern IntPtr CkPrivateKeyU_GetPublicKeyW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_GetRsaDerW")]
		private static extern int CkPrivateKeyU_GetRsaDerW(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getRsaPemW")]
		private static extern IntPtr CkPrivateKeyU_getRsaPemW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_getXmlW")]
		private static extern IntPtr CkPrivateKeyU_getXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadEncryptedPemW")]
		private static extern int CkPrivateKeyU_LoadEncryptedPemW(IntPtr pObj, string pemStr, string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadEncryptedPemFileW")]
		private static extern int CkPrivateKeyU_LoadEncryptedPemFileW(IntPtr pObj, string path, string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadJwkW")]
		private static extern int CkPrivateKeyU_LoadJwkW(IntPtr pObj, string jsonStr);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPemW")]
		private static extern int CkPrivateKeyU_LoadPemW(IntPtr pObj, string str);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPemFileW")]
		private static extern int CkPrivateKeyU_LoadPemFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPkcs1W")]
		private static extern int CkPrivateKeyU_LoadPkcs1W(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPkcs1FileW")]
		private static extern int CkPrivateKeyU_LoadPkcs1FileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPkcs8W")]
		private static extern int CkPrivateKeyU_LoadPkcs8W(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPkcs8EncryptedW")]
		private static extern int CkPrivateKeyU_LoadPkcs8EncryptedW(IntPtr pObj, IntPtr data, string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPkcs8EncryptedFileW")]
		private static extern int CkPrivateKeyU_LoadPkcs8EncryptedFileW(IntPtr pObj, string path, string password);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadPkcs8FileW")]
		private static extern int CkPrivateKeyU_LoadPkcs8FileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadRsaDerW")]
		private static extern int CkPrivateKeyU_LoadRsaDerW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadRsaDerFileW")]
		private static extern int CkPrivateKeyU_LoadRsaDerFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadXmlW")]
		private static extern int CkPrivateKeyU_LoadXmlW(IntPtr pObj, string xml);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_LoadXmlFileW")]
		private static extern int CkPrivateKeyU_LoadXmlFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SaveLastErrorW")]
		private static extern int CkPrivateKeyU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SavePemFileW")]
		private static extern int CkPrivateKeyU_SavePemFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SavePkcs1FileW")]
		private static extern int CkPrivateKeyU_SavePkcs1FileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SavePkcs8EncryptedFileW")]
		private static extern int CkPrivateKeyU_SavePkcs8EncryptedFileW(IntPtr pObj, string password, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SavePkcs8EncryptedPemFileW")]
		private static extern int CkPrivateKeyU_SavePkcs8EncryptedPemFileW(IntPtr pObj, string password, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SavePkcs8FileW")]
		private static extern int CkPrivateKeyU_SavePkcs8FileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SavePkcs8PemFileW")]
		private static extern int CkPrivateKeyU_SavePkcs8PemFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SaveRsaDerFileW")]
		private static extern int CkPrivateKeyU_SaveRsaDerFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SaveRsaPemFileW")]
		private static extern int CkPrivateKeyU_SaveRsaPemFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkPrivateKeyU_SaveXmlFileW")]
		private static extern int CkPrivateKeyU_SaveXmlFileW(IntPtr pObj, string path);


		private bool m_needDisposal = false;
		/// <summary>
		/// default constructor
		/// </summary>
		public PrivateKey()
		{
			// Creates the native peer; every other member forwards to it through m_pObj.
			m_pObj = CkPrivateKeyU_CreateW();
			m_needDisposal = true;
		}

		public PrivateKey(IntPtr p)
		{
			// Takes ownership of a native handle created elsewhere, as GetPublicKey does for
			// PublicKey; this instance frees it on disposal, so the caller must not free the same
			// handle again.
			m_pObj = p;
			// Ownership is taken even when p is IntPtr.Zero; in that case the native dispose
			// function receives a zero handle.
			m_needDisposal = true;
		}

		/// <summary>
		/// Called from CkObject.Dispose
		/// Calls the native Chilkat DLL to free the C++ peer object.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Both constructors set the flag, so every instance owns its native object and frees
			// it exactly once; the flag is only ever cleared here.
			if (m_needDisposal)
			{
				// Clearing the flag first means a repeat entry, whether from Dispose followed by
				// the finalizer or from the finalizer alone, finds false and returns without
				// touching the native object.
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				// After this line the handle is IntPtr.Zero, so any member called after disposal
				// passes a zero handle to the native library.
				m_pObj = IntPtr.Zero;
				// The handle is cleared and the flag dropped before the native free, so a second
				// call from Dispose or the finalizer skips the free instead of releasing the same
				// native object twice.
				CkPrivateKeyU_DisposeW(tmp);
			}
		}
		/// <summary>
		/// Called by the garbarge collector
		/// </summary>
        ~PrivateKey()
		{
			// The finalizer releases the native object when Dispose was never called; after
			// Dispose the flag is already false, so this does nothing.
			disposeUnmanaged();
		}

        /// <summary>
        /// Provides access to the native C-level object.
        /// </summary>
        public IntPtr getImpl()
        {
            // The returned handle stays owned by this instance and becomes IntPtr.Zero after
            // disposal, so callers must not keep it past Dispose or free it themselves.
            return m_pObj;
        }

        /// <summary>
        /// The size of the key in bits.
        /// </summary>
        public int BitLength {
            get {
                
                // Read directly from the native object on every access, so it changes after each
                // successful load.
                return CkPrivateKeyU_getBitLengthW(m_pObj);
            }
        }
        
        /// <summary>
        /// When set to a file path... turns on internal logging and causes the log information to be saved to this file.
        /// </summary>
        public string DebugLogFilePath {
            get {
                IntPtr ptr = CkPrivateKeyU_debugLogFilePathW(m_pObj);
                // The string is converted by ckFromUni from the native Unicode pointer; this
                // wrapper never frees that pointer.
                return ckFromUni(ptr);
            }
            set {
                // Setting a path switches on native logging to that file; the value goes as a
                // Unicode string, as the DllImport declares.
                CkPrivateKeyU_putDebugLogFilePathW(m_pObj,value);
            }
        }
        
        /// <summary>
        /// May be "RSA" or "DSA"
        /// </summary>
        public string KeyType {
            get {
                // Read from the native object on every access; the value follows whichever key was
                // loaded last.
                IntPtr ptr = CkPrivateKeyU_keyTypeW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        /// <summary>
        /// A Chilkat HTML log of the last called method. May contain errors..
        /// </summary>
        public string LastErrorHtml {
            get {
                IntPtr ptr = CkPrivateKeyU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        /// <summary>
        /// A Chilkat plain-text log of the last called method. May contain errors..
        /// </summary>
        public string LastErrorText {
            get {
                IntPtr ptr = CkPrivateKeyU_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        /// <summary>
        /// A Chilkat XML log of the last called method. May contain errors.
        /// </summary>
        public string LastErrorXml {
            get {
                IntPtr ptr = CkPrivateKeyU_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        /// <summary>
        /// Indicates the success or failure of the last called method.
        /// </summary>
        public bool LastMethodSuccess {
            get {
                
                // The native side uses an int flag; any nonzero value counts as success.
                int retVal = CkPrivateKeyU_getLastMethodSuccessW(m_pObj);
                if (retVal == 0) {
                    return false;
                }
                else {
                    return true;
                }
            }
            set {
                // Writable so a caller can reset the flag before a call; true maps to 1 and false
                // to 0.
                CkPrivateKeyU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
            }
        }
        
        /// <summary>
        /// The name of the algorithm to be used when exporting as PKCS8 with encryption
        /// (which is known as PBES2). Choices are: pbes2_hmacWithSha1_tripleDes,
        /// pbes2_aes128_sha256, pbes2_aes192_sha256, pbes2_aes256_sha256
        /// </summary>
        public string Pkcs8EncryptAlg {
            get {
                IntPtr ptr = CkPrivateKeyU_pkcs8EncryptAlgW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                // Affects only later encrypted PKCS8 exports and saves; keys already exported are
                // unaffected.
                CkPrivateKeyU_putPkcs8EncryptAlgW(m_pObj,value);
            }
        }
        
        /// <summary>
        /// If true, then various operations executed on this object will save
        /// and accumulate verbose log information that can be fetched via LastErrorText,
        /// LastErrorHtml, or LastErrorXml. 
        /// </summary>
        public bool VerboseLogging {
            get {
                
                // Nonzero means enabled; the setter writes 1 or 0.
                int retVal = CkPrivateKeyU_getVerboseLoggingW(m_pObj);
                if (retVal == 0) {
                    return false;
                }
                else {
                    return true;
                }
            }
            set {
                CkPrivateKeyU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
            }
        }
        
        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get {
                IntPtr ptr = CkPrivateKeyU_versionW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        
        /// <summary>
        /// Returns the JSON Web Key (JWK) representation of the key.
        /// </summary>
        public string GetJwk()
        {
                IntPtr ptr = CkPrivateKeyU_getJwkW(m_pObj);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Create a key thumbprint according to RFC 7638. The hashAlg may be "sha256" or "sha1", or simply empty string indicating to use sha256.
        /// </summary>
        public string GetJwkThumbprint(string hashAlg)
        {
                // Per the summary, an empty hashAlg selects sha256; any other value goes to the
                // native side unchanged.
                IntPtr ptr = CkPrivateKeyU_getJwkThumbprintW(m_pObj, hashAlg);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Export the private key to PKCS1 format.
        /// </summary>
        public byte[] GetPkcs1()
        {
                // A native byte-data object receives the output; it is created and disposed within
                // this call so nothing leaks to the caller.
                IntPtr bd = newCkByteData();
                // The native success flag is ignored; on failure the output is whatever ckToBytes
                // reads from the empty buffer, so check LastMethodSuccess rather than the array.
                CkPrivateKeyU_GetPkcs1W(m_pObj, bd);
                byte[] outBytes = ckToBytes(bd);
                // The bytes are copied into a managed array by ckToBytes before the native buffer
                // is disposed, so the returned array stays valid afterwards.
                disposeCkByteData(bd);
                return outBytes;
        }

        public string GetPkcs1ENC(string encoding)
        {
                // The encoding name is passed through unchecked; an unsupported name is reported
                // by the native side through LastMethodSuccess and the error logs.
                IntPtr ptr = CkPrivateKeyU_getPkcs1ENCW(m_pObj, encoding);

                return ckFromUni(ptr);
        }

        public string GetPkcs1Pem()
        {
                IntPtr ptr = CkPrivateKeyU_getPkcs1PemW(m_pObj);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Export the private key to PKCS8 format.
        /// </summary>
        public byte[] GetPkcs8()
        {
                IntPtr bd = newCkByteData();
                // As in GetPkcs1, the native return value is discarded; LastMethodSuccess reports
                // whether the export worked.
                CkPrivateKeyU_GetPkcs8W(m_pObj, bd);
                byte[] outBytes = ckToBytes(bd);
                disposeCkByteData(bd);
                return outBytes;
        }

        /// <summary>
        /// Exports the key to PKCS8 format and returns the encoded result. Valid encodings are
        /// "hex", "base64", "url", "quoted-printable", or "modbase64".
        /// </summary>
        public string GetPkcs8ENC(string encoding)
        {
                // The encoding is not validated here; the summary lists the names the native side
                // accepts.
                IntPtr ptr = CkPrivateKeyU_getPkcs8ENCW(m_pObj, encoding);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Exports the key to PKCS8 format with encryption.
        /// </summary>
        public byte[] GetPkcs8Encrypted(string password)
        {
                IntPtr bd = newCkByteData();
                // The encryption algorithm comes from Pkcs8EncryptAlg, so set that property before
                // this call. The native return value is discarded here as well.
                CkPrivateKeyU_GetPkcs8EncryptedW(m_pObj, password, bd);
                byte[] outBytes = ckToBytes(bd);
                disposeCkByteData(bd);
                return outBytes;
        }

        public string GetPkcs8EncryptedENC(string encoding, string password)
        {
                // The argument order here is encoding then password, while the native entry point
                // also takes them in that order.
                IntPtr ptr = CkPrivateKeyU_getPkcs8EncryptedENCW(m_pObj, encoding, password);

                return ckFromUni(ptr);
        }

        public string GetPkcs8EncryptedPem(string password)
        {
                IntPtr ptr = CkPrivateKeyU_getPkcs8EncryptedPemW(m_pObj, password);

                return ckFromUni(ptr);
        }

        public string GetPkcs8Pem()
        {
                IntPtr ptr = CkPrivateKeyU_getPkcs8PemW(m_pObj);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns the corresponding public key.
        /// </summary>
        public Chilkat.PublicKey GetPublicKey()
        {
                // A zero handle from the native call means no public key could be derived, and it
                // is reported as null, not as an exception.
                IntPtr retObj = CkPrivateKeyU_GetPublicKeyW(m_pObj);

                Chilkat.PublicKey obj = null;
                if (retObj == IntPtr.Zero) {
                    return null;
                }
                // The new PublicKey owns the native handle and frees it on its own disposal,
                // independently of this private key.
                obj = new Chilkat.PublicKey(retObj);
                return obj;
        }

        /// <summary>
        /// Export the private key to PKCS1 (Public-Key Cryptography Standards) DER binary format.
        /// </summary>
        public byte[] GetRsaDer()
        {
                IntPtr bd = newCkByteData();
                // The native result is dropped; check LastMethodSuccess to tell a failed export
                // apart from the returned bytes.
                CkPrivateKeyU_GetRsaDerW(m_pObj, bd);
                byte[] outBytes = ckToBytes(bd);
                disposeCkByteData(bd);
                return outBytes;
        }

        /// <summary>
        /// Get PKCS1 (Public-Key Cryptography Standards) PEM format for the RSA key.
        /// </summary>
        public string GetRsaPem()
        {
                IntPtr ptr = CkPrivateKeyU_getRsaPemW(m_pObj);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns the XML representation of the key.
        /// </summary>
        public string GetXml()
        {
                IntPtr ptr = CkPrivateKeyU_getXmlW(m_pObj);

                return ckFromUni(ptr);
        }

        /// <summary>
        /// Loads an encrypted PKCS8 private key from a PEM-encoded string.
        /// </summary>
        public bool LoadEncryptedPem(string pemStr, string password)
        {
                // Nonzero from the native call means the key loaded; the result is returned as a
                // bool without throwing.
                int bResult = CkPrivateKeyU_LoadEncryptedPemW(m_pObj, pemStr, password);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an encrypted PKCS8 private key from a PEM-encoded file.
        /// </summary>
        public bool LoadEncryptedPemFile(string path, string password)
        {
                int bResult = CkPrivateKeyU_LoadEncryptedPemFileW(m_pObj, path, password);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Load from the private key in JWK format, such as:
        /// { 
        /// "kty": "RSA", 
        /// 
        /// "n": "0vx7agoebGc......", 
        /// 				
        /// "e": "AQAB", 
        /// "d": "X4cTteJY_gn....", 
        /// "p": "83i-7IvM......", 
        /// "q": "3dfOR9cu.......", 
        /// "dp": "AvfS0-T",
        /// 
        /// "dq": "G75c4......",
        /// "qi": "mF1Gsa4........" 
        /// }
        /// 
        /// </summary>
        public bool LoadJwk(string jsonStr)
        {
                // A nonzero result means the JSON was parsed into a key; on failure the reason is
                // in LastErrorText.
                int bResult = CkPrivateKeyU_LoadJwkW(m_pObj, jsonStr);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads a PKCS1, PEM-formatted, RSA or DSA private key from a string.
        /// </summary>
        public bool LoadPem(string str)
        {
                // All load methods report failure through their bool result and the error logs,
                // never by throwing.
                int bResult = CkPrivateKeyU_LoadPemW(m_pObj, str);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads a PKCS1, PEM-formatted RSA or DSA private key from a file.
        /// </summary>
        public bool LoadPemFile(string path)
        {
                int bResult = CkPrivateKeyU_LoadPemFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an unencrypted RSA private key (not pkcs8) from a binary byte array.
        /// </summary>
        public bool LoadPkcs1(byte[] data)
        {
            IntPtr inData0 = newCkByteData();
            // Copies the managed bytes into an unmanaged buffer and attaches it to inData0,
            // because the native loader reads only native memory.
            IntPtr inBuf0 = ckFromBytes(data, inData0);
                int bResult = CkPrivateKeyU_LoadPkcs1W(m_pObj, inData0);
              // The unmanaged buffer from ckFromBytes is released only after the native load has
              // returned, because the byte-data object refers to that buffer during the call. A
              // zero pointer means nothing was allocated.
              if (inBuf0 != IntPtr.Zero) Marshal.FreeHGlobal(inBuf0);
            // The byte-data wrapper is disposed after its buffer is freed, and on success and
            // failure alike, so no native memory outlives the call.
            disposeCkByteData(inData0);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an unencrypted RSA private key (not pkcs8) from a binary file.
        /// </summary>
        public bool LoadPkcs1File(string path)
        {
                int bResult = CkPrivateKeyU_LoadPkcs1FileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an unencrypted RSA or DSA private key in a binary PKCS8 format.
        /// </summary>
        public bool LoadPkcs8(byte[] data)
        {
            IntPtr inData0 = newCkByteData();
            IntPtr inBuf0 = ckFromBytes(data, inData0);
                int bResult = CkPrivateKeyU_LoadPkcs8W(m_pObj, inData0);
              // Same release order as LoadPkcs1: free the copied buffer after the native call,
              // then dispose the byte-data wrapper.
              if (inBuf0 != IntPtr.Zero) Marshal.FreeHGlobal(inBuf0);
            disposeCkByteData(inData0);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads a pkcs8 encrypted private key from a byte array (i.e. the der is the RSA private key encrypted with a password)
        /// </summary>
        public bool LoadPkcs8Encrypted(byte[] data, string password)
        {
            IntPtr inData0 = newCkByteData();
            IntPtr inBuf0 = ckFromBytes(data, inData0);
                int bResult = CkPrivateKeyU_LoadPkcs8EncryptedW(m_pObj, inData0, password);
              // Same release order as LoadPkcs1; the password is marshalled as a Unicode string
              // and needs no manual freeing.
              if (inBuf0 != IntPtr.Zero) Marshal.FreeHGlobal(inBuf0);
            disposeCkByteData(inData0);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads a pkcs8 encrypted private key from a file (i.e. the der is the RSA private key encrypted with a password)
        /// </summary>
        public bool LoadPkcs8EncryptedFile(string path, string password)
        {
                int bResult = CkPrivateKeyU_LoadPkcs8EncryptedFileW(m_pObj, path, password);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an unencrypted RSA or DSA private key from a ".p8" file.
        /// </summary>
        public bool LoadPkcs8File(string path)
        {
                int bResult = CkPrivateKeyU_LoadPkcs8FileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an RSA private key from an unencrypted PKCS1 ASN.1 DER byte array.
        /// </summary>
        public bool LoadRsaDer(byte[] data)
        {
            IntPtr inData0 = newCkByteData();
            IntPtr inBuf0 = ckFromBytes(data, inData0);
                int bResult = CkPrivateKeyU_LoadRsaDerW(m_pObj, inData0);
              // Same release order as LoadPkcs1: free the buffer first, then dispose the wrapper.
              if (inBuf0 != IntPtr.Zero) Marshal.FreeHGlobal(inBuf0);
            disposeCkByteData(inData0);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads an RSA private key from an unencrypted ASN.1 DER file.
        /// </summary>
        public bool LoadRsaDerFile(string path)
        {
                int bResult = CkPrivateKeyU_LoadRsaDerFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads a private key from an XML string.
        /// </summary>
        public bool LoadXml(string xml)
        {
                int bResult = CkPrivateKeyU_LoadXmlW(m_pObj, xml);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Loads a private key from an XML file.
        /// </summary>
        public bool LoadXmlFile(string path)
        {
                int bResult = CkPrivateKeyU_LoadXmlFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves the last-error information to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
                // Writes the log of the last call to the file; the result is true only when the
                // native side reports success.
                int bResult = CkPrivateKeyU_SaveLastErrorW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves the private key to a PEM-formatted private key file.
        /// </summary>
        public bool SavePemFile(string path)
        {
                int bResult = CkPrivateKeyU_SavePemFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves an RSA or DSA private key to a PKCS1 file.
        /// </summary>
        public bool SavePkcs1File(string path)
        {
                int bResult = CkPrivateKeyU_SavePkcs1FileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves an encrypted PKCS8 private key to a file.
        /// </summary>
        public bool SavePkcs8EncryptedFile(string password, string path)
        {
                // The password comes before the path, unlike the load methods, which take the path
                // first.
                int bResult = CkPrivateKeyU_SavePkcs8EncryptedFileW(m_pObj, password, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves the private key to an encrypted PKCS8 PEM-encoded file.
        /// </summary>
        public bool SavePkcs8EncryptedPemFile(string password, string path)
        {
                // Password first, then path, matching the native entry point's parameter order.
                int bResult = CkPrivateKeyU_SavePkcs8EncryptedPemFileW(m_pObj, password, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves an unencrypted RSA or DSA private key to a ".p8" file (binary DER file).
        /// </summary>
        public bool SavePkcs8File(string path)
        {
                int bResult = CkPrivateKeyU_SavePkcs8FileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves an unencrypted RSA or DSA private key to a ".p8" file (PEM format).
        /// </summary>
        public bool SavePkcs8PemFile(string path)
        {
                int bResult = CkPrivateKeyU_SavePkcs8PemFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves an unencrypted RSA private key to an ASN.1 DER file.
        /// </summary>
        public bool SaveRsaDerFile(string path)
        {
                int bResult = CkPrivateKeyU_SaveRsaDerFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves an unencrypted RSA private key to a PKCS1 format PEM file.
        /// </summary>
        public bool SaveRsaPemFile(string path)
        {
                int bResult = CkPrivateKeyU_SaveRsaPemFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }

        /// <summary>
        /// Saves the private key to an XML file.
        /// </summary>
        public bool SaveXmlFile(string path)
        {
                int bResult = CkPrivateKeyU_SaveXmlFileW(m_pObj, path);
                return (bResult != 0) ? true : false;
        }


		
	}
}
