using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// SSH public or private key.
	/// </summary>
    public class SshKey : CkObject
    {
        private IntPtr m_pObj;

        /// <summary>
        /// Every entry point lives in the same native library. CharSet.Unicode marshals string
        /// arguments as UTF-16 to these W-suffixed functions.
        /// </summary>
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_CreateW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_CreateW();

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_DisposeW", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_DisposeW(IntPtr objHandle);

        /// <summary>
        /// Getter functions return a native string pointer, and the property converts it with
        /// ckFromUni. Setters take a managed string directly.
        /// </summary>
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_commentW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_commentW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_putCommentW", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putCommentW(IntPtr objHandle, string newVal);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putDebugLogFilePathW(IntPtr objHandle, string newVal);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_getIsDsaKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getIsDsaKeyW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_getIsPrivateKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getIsPrivateKeyW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_getIsRsaKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getIsRsaKeyW(IntPtr objHandle);


        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_lastErrorHtmlW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_lastErrorTextW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_lastErrorTextW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_lastErrorXmlW(IntPtr objHandle);

        /// <summary>
        /// The native side reports booleans as int. The wrappers below treat any nonzero value as
        /// true and send true as 1 and false as 0.
        /// </summary>
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_passwordW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_passwordW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_putPasswordW", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putPasswordW(IntPtr objHandle, string newVal);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putVerboseLoggingW(IntPtr objHandle, int newVal);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_versionW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_versionW(IntPtr objHandle);


        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_FromOpenSshPrivateKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromOpenSshPrivateKeyW(IntPtr objHandle, string keyStr);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_FromOpenSshPublicKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromOpenSshPublicKeyW(IntPtr objHandle, string keyStr);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_FromPuttyPrivateKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromPuttyPrivateKeyW(IntPtr objHandle, string keyStr);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_FromRfc4716PublicKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromRfc4716PublicKeyW(IntPtr objHandle, string keyStr);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_FromXmlW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromXmlW(IntPtr objHandle, string xmlKey);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_GenerateDsaKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_GenerateDsaKeyW(IntPtr objHandle, int numBits);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_GenerateRsaKeyW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_GenerateRsaKeyW(IntPtr objHandle, int numBits, int exponent);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_genFingerprintW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_genFingerprintW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_loadTextW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_loadTextW(IntPtr objHandle, string filename);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_SaveLastErrorW(IntPtr objHandle, string path);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_SaveTextW", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_SaveTextW(IntPtr objHandle, string strToSave, string filename);

        /// <summary>
        /// bEncrypt is passed as an int, 1 for true and 0 for false, as the wrapper converts it.
        /// </summary>
        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_toOpenSshPrivateKeyW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toOpenSshPrivateKeyW(IntPtr objHandle, int bEncrypt);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_toOpenSshPublicKeyW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toOpenSshPublicKeyW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_toPuttyPrivateKeyW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toPuttyPrivateKeyW(IntPtr objHandle, int bEncrypt);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_toRfc4716PublicKeyW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toRfc4716PublicKeyW(IntPtr objHandle);

        [DllImport("cyviLin-9_5_0", EntryPoint="CkSshKeyU_toXmlW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toXmlW(IntPtr objHandle);


		/// <summary>
		/// This stays false until a constructor has stored a handle, so disposeUnmanaged does
		/// nothing for an instance that never got one.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// Constructor for SshKey
		/// </summary>
        public SshKey()
        {
            // Every property and method below passes this handle to the native library, so they
            // all act on the one native key object created here.
            m_pObj = CkSshKeyU_CreateW();
            m_needDisposal = true;
        }

        public SshKey(IntPtr impl)
        {
            m_pObj = impl;
            // The wrapper takes ownership of the supplied handle and releases it when disposed or
            // finalized. The caller must not release it separately or pass it to a second SshKey,
            // or the native object would be released twice.
            m_needDisposal = true;

        }

		/// <summary>
		/// Called by the finalizer and Dispose method to free unmanaged resources.
		/// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag is cleared before the native call, so a later call from the finalizer after
            // Dispose, or a repeated Dispose, skips the block and the native object is released
            // only once.
            if (m_needDisposal) {
                m_needDisposal = false;
                 // The handle is copied and the field zeroed before the native release, so the
                 // field never keeps the address of a freed object. After disposal, getImpl
                 // returns IntPtr.Zero.
                 IntPtr h = m_pObj;
                 m_pObj = System.IntPtr.Zero;
                 // This is the only place the native object is released. Both constructors set
                 // m_needDisposal to true, so every instance reaches this call once.
                 CkSshKeyU_DisposeW(h);
            }
        }

		/// <summary>
		/// Destructor for SshKey
		/// </summary>
        ~SshKey()
        {
            // The finalizer takes the same path as Dispose, so an instance that is never disposed
            // still releases its native object once it is collected.
            disposeUnmanaged();
        }

		/// <summary>
		/// Provides direct access to the unmanaged Chilkat object wrapped.
		/// </summary>
        public IntPtr getImpl()
        {
            // The returned handle remains owned by this instance. It stops being usable once this
            // object is disposed or finalized.
            return m_pObj;
        }

		/// <summary>
		/// An optional comment associated with the key.
		/// </summary>

	    public string Comment {
		    get { return ckFromUni(CkSshKeyU_commentW(m_pObj)); }
		    set { CkSshKeyU_putCommentW(m_pObj, value); }
		}

		/// <summary>
		/// If non-empty, contains a file path to a log for debugging purposes.
		/// </summary>

	    public string DebugLogFilePath {
		    get { return ckFromUni(CkSshKeyU_debugLogFilePathW(m_pObj)); }
		    set { CkSshKeyU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Is True if this is a DSA key.
		/// </summary>

	    public bool IsDsaKey {
		    // The key type is read from the native object on each access. IsDsaKey and IsRsaKey
		    // are separate queries, and neither value is cached.
		    get { return (CkSshKeyU_getIsDsaKeyW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// Is True if this is a private key, otherwise this is a public key.
		/// </summary>

	    public bool IsPrivateKey {
		    // IsPrivateKey is also read on each access, so it follows whatever key was last loaded
		    // or generated.
		    get { return (CkSshKeyU_getIsPrivateKeyW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// Is True if this is an RSA key.
		/// </summary>

	    public bool IsRsaKey {
		    get { return (CkSshKeyU_getIsRsaKeyW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// When a method returns failure, this property may contain additional information about the error in HTML format.
		/// </summary>

	    public string LastErrorHtml {
		    get { return ckFromUni(CkSshKeyU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// When a method returns failure, this property may contain additional information about the error in plain-text format.
		/// </summary>

	    public string LastErrorText {
		    get { return ckFromUni(CkSshKeyU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// When a method returns failure, this property may contain additional information about the error in XML format.
		/// </summary>

	    public string LastErrorXml {
		    get { return ckFromUni(CkSshKeyU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates if the last method called succeeded or failed.
		/// </summary>

	    public bool LastMethodSuccess {
		    // A nonzero native value reads as true.
		    get { return (CkSshKeyU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		    // The setter writes the flag back to the native object as 1 or 0.
		    set { CkSshKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The password to use when converting an SSH private key to another format or when loading an SSH private key from a format that is password-protected.
		/// </summary>

	    public string Password {
		    get { return ckFromUni(CkSshKeyU_passwordW(m_pObj)); }
		    // Password is held by the native object. Going by the doc comments, it is used when
		    // bEncrypt is true in ToOpenSshPrivateKey or ToPuttyPrivateKey, and when loading a
		    // password-protected private key.
		    set { CkSshKeyU_putPasswordW(m_pObj, value); }
		}

		/// <summary>
		/// If enabled, various methods log additional debug information.
		/// </summary>

	    public bool VerboseLogging {
		    get { return (CkSshKeyU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
		    // The setter stores the flag as 1 or 0 in the native object.
		    set { CkSshKeyU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>

	    public string Version {
		    get { return ckFromUni(CkSshKeyU_versionW(m_pObj)); }
		}


		/// <summary>
		/// Load an OpenSSH private key into this SSH key object.
		/// </summary>
		/// <param name="keyStr">An OpenSSH PEM-formatted private key string.</param>
		/// <returns>true for success, false for failure.</returns>

	    public bool FromOpenSshPrivateKey(string keyStr) {
        // A zero result means the load failed. The error details can then be read from
        // LastErrorText, LastErrorXml or LastErrorHtml.
        int rtnVal = CkSshKeyU_FromOpenSshPrivateKeyW(m_pObj, keyStr);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Load an OpenSSH public key into this SSH key object.
		/// </summary>
		/// <param name="keyStr">An OpenSSH-formatted public key string.</param>
		/// <returns>true for success, false for failure.</returns>

	    public bool FromOpenSshPublicKey(string keyStr) {
        int rtnVal = CkSshKeyU_FromOpenSshPublicKeyW(m_pObj, keyStr);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Load a PuTTY private key into this SSH key object.
		/// </summary>
		/// <param name="keyStr">The PuTTY private key string.</param>
		/// <returns>true for success, false for failure.</returns>

	    public bool FromPuttyPrivateKey(string keyStr) {
        int rtnVal = CkSshKeyU_FromPuttyPrivateKeyW(m_pObj, keyStr);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Load an RFC 4716 SSH public key string into this SSH key object.
		/// </summary>
		/// <param name="keyStr">An RFC 4716 public key string.</param>
		/// <returns>true for success, false for failure.</returns>

	    public bool FromRfc4716PublicKey(string keyStr) {
        int rtnVal = CkSshKeyU_FromRfc4716PublicKeyW(m_pObj, keyStr);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Load an XML-representation of an SSH key into this SSH key object.
		/// </summary>
		/// <param name="xmlKey">A string containing an SSH key in Chilkat's XML format.</param>
		/// <returns>true for success, false for failure.</returns>

	    public bool FromXml(string xmlKey) {
        int rtnVal = CkSshKeyU_FromXmlW(m_pObj, xmlKey);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Generates a new DSA key of a given size (in bits).
		/// </summary>
		/// <param name="numBits">Number of bits for the key.</param>
		/// <returns>true if success, false if failure</returns>

	    public bool GenerateDsaKey(int numBits) {
        // numBits is passed through unchanged, and the wrapper does no range check. A size the
        // native library rejects shows up only as a false return.
        int rtnVal = CkSshKeyU_GenerateDsaKeyW(m_pObj, numBits);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Generates a new RSA key having a modulus of a certain size (in bits) and the public exponent.
		/// </summary>
		/// <param name="numBits">Number of bits for the key.</param>
		/// <param name="exponent">The public exponent.</param>
		/// <returns>true if success, false if failure</returns>

	    public bool GenerateRsaKey(int numBits, int exponent) {
        // numBits and exponent both go to the native call unchanged. A rejected value shows up
        // only as a false return.
        int rtnVal = CkSshKeyU_GenerateRsaKeyW(m_pObj, numBits, exponent);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the public key fingerprint.
		/// </summary>
		/// <returns>The public key fingerprint, or a NULL string on failure.</returns>

	    public string GenFingerprint() {
        // The string comes straight from ckFromUni on the native pointer. Going by the doc
        // comment, failure yields a null string rather than an exception.
        IntPtr retval = CkSshKeyU_genFingerprintW(m_pObj);
        return ckFromUni(retval);
		}

		/// <summary>
		/// Loads an SSH key from a text file.
		/// </summary>
		/// <param name="filename">The path of the file to load.</param>
		/// <returns>The file contents as a string.</returns>

	    public string LoadText(string filename) {
        // This returns the file text rather than changing the key. To load the key, pass the text
        // to the matching From method, such as FromOpenSshPrivateKey.
        IntPtr retval = CkSshKeyU_loadTextW(m_pObj, filename);
        return ckFromUni(retval);
		}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		/// <param name="path">Path of file to save the error content to.</param>
		/// <returns>true on success, false on failure</returns>

	    public bool SaveLastError(string path) {
        // A zero result from the native call maps to false.
        int rtnVal = CkSshKeyU_SaveLastErrorW(m_pObj, path);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Saves an SSH key to a text file.
		/// </summary>
		/// <param name="strToSave">The string to save.</param>
		/// <param name="filename">The path of the file to save.</param>
		/// <returns>true for success, false for failure.</returns>

	    public bool SaveText(string strToSave, string filename) {
        // This writes strToSave exactly as given, not the key held by this object. To save the
        // key, pass in the output of one of the To methods.
        int rtnVal = CkSshKeyU_SaveTextW(m_pObj, strToSave, filename);
        return (rtnVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns an OpenSSH-formatted private key.
		/// </summary>
		/// <param name="bEncrypt">If true and a password is set, then the output private key will be encrypted.</param>
		/// <returns>An OpenSSH-formatted private key string, or a NULL string on failure.</returns>

	    public string ToOpenSshPrivateKey(bool bEncrypt) {
        // Going by the doc comment, the output is encrypted only when bEncrypt is true and
        // Password is set.
        IntPtr retval = CkSshKeyU_toOpenSshPrivateKeyW(m_pObj, bEncrypt ? 1 : 0);
        return ckFromUni(retval);
		}

		/// <summary>
		/// Returns an OpenSSH-formatted public key.
		/// </summary>
		/// <returns>An OpenSSH-formatted public key string. Returns a NULL string on failure.</returns>

	    public string ToOpenSshPublicKey() {
        IntPtr retval = CkSshKeyU_toOpenSshPublicKeyW(m_pObj);
        return ckFromUni(retval);
		}

		/// <summary>
		/// Exports the SSH key to a PuTTY private key.
		/// </summary>
		/// <param name="bEncrypt">If True and a password is set (via the Password property), then the output private key will be encrypted. Otherwise the output will be unencrypted.</param>
		/// <returns>A PuTTY-formatted private key string or NULL on failure.</returns>

	    public string ToPuttyPrivateKey(bool bEncrypt) {
        // Encryption follows the same rule as ToOpenSshPrivateKey: bEncrypt must be true and
        // Password must be set.
        IntPtr retval = CkSshKeyU_toPuttyPrivateKeyW(m_pObj, bEncrypt ? 1 : 0);
        return ckFromUni(retval);
		}

		/// <summary>
		/// Returns an RFC 4716 SSH public key string.
		/// </summary>
		/// <returns>An RFC 4716 public key string. Returns a NULL string on failure.</returns>

	    public string ToRfc4716PublicKey() {
        IntPtr retval = CkSshKeyU_toRfc4716PublicKeyW(m_pObj);
        return ckFromUni(retval);
		}

		/// <summary>
		/// Returns the SSH key in Chilkat's XML format.
		/// </summary>
		/// <returns>An XML representation of the key, either public or private.</returns>

	    public string ToXml() {
        // Output from this method can be read back in with FromXml.
        IntPtr retval = CkSshKeyU_toXmlW(m_pObj);
        return ckFromUni(retval);
		}
    }
}
