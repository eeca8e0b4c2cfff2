namespace Chilkat {
using System;
using System.Runtime.InteropServices;



/// <summary>
/// CLS-Compliant Class Pfx.
/// </summary>
public class Pfx : CkObject
{
    private IntPtr m_pObj;

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_CreateW();
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPfxU_DisposeW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_debugLogFilePathW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPfxU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_lastErrorHtmlW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_lastErrorTextW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_lastErrorXmlW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPfxU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_getNumCertsW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_getNumPrivateKeysW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_getVerboseLoggingW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPfxU_putVerboseLoggingW(IntPtr pObj, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_versionW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_AddCertW(IntPtr pObj, IntPtr cert, int includeChain);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_AddPrivateKeyW(IntPtr pObj, IntPtr privKey, IntPtr certChain);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_GetCertW(IntPtr pObj, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_GetPrivateKeyW(IntPtr pObj, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_LoadPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string pemStr, [MarshalAs(UnmanagedType.LPWStr)]   string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_LoadPfxBytesW(IntPtr pObj, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)]   string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_LoadPfxEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string encodedData, [MarshalAs(UnmanagedType.LPWStr)]   string encoding, [MarshalAs(UnmanagedType.LPWStr)]   string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_LoadPfxFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string path, [MarshalAs(UnmanagedType.LPWStr)]   string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string path);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_ToBinaryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string password, IntPtr pRetVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_toEncodedStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string password, [MarshalAs(UnmanagedType.LPWStr)]   string encoding);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_ToFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string password, [MarshalAs(UnmanagedType.LPWStr)]   string path);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_ToJavaKeyStoreW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]   string _alias, [MarshalAs(UnmanagedType.LPWStr)]   string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_toPemW(IntPtr pObj);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPfxU_toPemExW(IntPtr pObj, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, [MarshalAs(UnmanagedType.LPWStr)]   string encryptAlg, [MarshalAs(UnmanagedType.LPWStr)]   string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPfxU_UseCertVaultW(IntPtr pObj, IntPtr vault);


    // Constructor
    /// <summary>
    /// Creates an instance of the Pfx class.
    /// </summary>
    public Pfx()
    {
        // Every other member passes this handle to the native library, so all later calls depend
        // on creation having returned a usable object.
        m_pObj = CkPfxU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Wraps an existing native object pointer.
    /// </summary>
    public Pfx(IntPtr p)
    {
        // The wrapper takes ownership of the handle: it is released when this object is disposed
        // or finalized, so the same pointer must not be wrapped twice or released elsewhere.
        m_pObj = p;
        m_needDisposal = true;
    }

    /// <summary>
    /// For internal use.
    /// Returns the native object pointer contained in this wrapper class.
    /// </summary>
    /// <returns>The native object pointer.</returns>
    public IntPtr getImpl()
    {
        return m_pObj;
    }

    private bool m_needDisposal;
    // IDisposable
    /// <summary>
    /// Utility function for Dispose. (For internal use only.)
    /// </summary>
    override
    protected void disposeUnmanaged()
    {
        // Runs at most once per wrapper, whichever of Dispose or the finalizer gets here first.
        if (m_needDisposal) {
            m_needDisposal = false;
            IntPtr tmp_pObj = m_pObj;
            m_pObj = IntPtr.Zero;
            // The pointer is cleared before the native release so that any later property or
            // method call passes a zero handle, never the freed address. The flag is cleared first
            // so a second call, from Dispose and then the finalizer, releases nothing twice.
            CkPfxU_DisposeW(tmp_pObj);
        } 
    }

    // Finalizer
    /// <summary>
    /// For internal use only.
    /// </summary>
    ~Pfx()
    {
        // The finalizer frees the native object only if Dispose was never called, since
        // disposeUnmanaged checks the flag before releasing.
        disposeUnmanaged();
    }

    /// <summary>
    /// Path to a text file that will contain automatically-logged information for debug purposes. 
    /// </summary>
    public string DebugLogFilePath {
        get { return ckFromUni(CkPfxU_debugLogFilePathW(m_pObj)); }
        set { CkPfxU_putDebugLogFilePathW(m_pObj, value); }
    }

    /// <summary>
    /// When an error occurs within a Pfx method where LastMethodSuccess = false, this property
    /// may contain an HTML formatted string describing the error.
    /// </summary>
    public string LastErrorHtml {
        get { return ckFromUni(CkPfxU_lastErrorHtmlW(m_pObj)); }
    }

    /// <summary>
    /// When an error occurs within a Pfx method where LastMethodSuccess = false, this
    /// property may contain an text message describing the error.
    /// </summary>
    public string LastErrorText {
        get { return ckFromUni(CkPfxU_lastErrorTextW(m_pObj)); }
    }

    /// <summary>
    /// When an error occurs within a Pfx method where LastMethodSuccess = false, this
    /// property may contain an XML document describing the error.
    /// </summary>
    public string LastErrorXml {
        get { return ckFromUni(CkPfxU_lastErrorXmlW(m_pObj)); }
    }

    /// <summary>
    /// Indicates whether the last method called on this object was successful or not. A value
    /// of true indicates success, and a value of false indicates failure.
    /// </summary>
    public bool LastMethodSuccess {
        // Any non-zero native value means true. The setter always writes exactly 1 or 0.
        get { return (0 != CkPfxU_getLastMethodSuccessW(m_pObj)); }
        set { CkPfxU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// Returns the number of certificates contained in the PFX.
    /// </summary>
    public int NumCerts {
        get { return CkPfxU_getNumCertsW(m_pObj); }
    }

    /// <summary>
    /// Returns the number of private keys contained in the PFX.
    /// </summary>
    public int NumPrivateKeys {
        get { return CkPfxU_getNumPrivateKeysW(m_pObj); }
    }

    /// <summary>
    /// If set to true, then additional information is written to the log (see LastErrorText).
    /// </summary>
    public bool VerboseLogging {
        get { return (0 != CkPfxU_getVerboseLoggingW(m_pObj)); }
        set { CkPfxU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// Version of the component/library.
    /// </summary>
    public string Version {
        get { return ckFromUni(CkPfxU_versionW(m_pObj)); }
    }

    /// <summary>
    /// Appends a Cert to the PFX.
    /// </summary>
    /// <param name="cert">The certificate to be added.</param>
    /// <param name="includeChain">If true, then the entire certificate chain is included.</param>
    /// <returns>true for success, false for failure</returns>
    public bool AddCert(Cert cert, bool includeChain)
    {
        // The native side takes booleans as ints, 1 for true and 0 for false.
        int intBool_includeChain = 0;
        if (includeChain) { intBool_includeChain = 1; }
        
        // A null certificate is passed as a zero pointer rather than throwing here, so the native
        // side decides whether that counts as failure.
        int retVal = CkPfxU_AddCertW(m_pObj, (cert == null) ? (IntPtr)0 : cert.getImpl(), intBool_includeChain);
        return (retVal != 0);
    }

    /// <summary>
    /// Adds a private key and a corresponding certificate chain to the PFX.
    /// </summary>
    /// <param name="privKey">The private key to add</param>
    /// <param name="certChain">The certificate chain. May be null.</param>
    /// <returns>true for success, false for failure</returns>
    public bool AddPrivateKey(PrivateKey privKey, CertChain certChain)
    {
        // Both arguments map null to a zero pointer. For certChain this is documented as allowed.
        // For privKey the native call reports the result.
        int retVal = CkPfxU_AddPrivateKeyW(m_pObj, (privKey == null) ? (IntPtr)0 : privKey.getImpl(), (certChain == null) ? (IntPtr)0 : certChain.getImpl());
        return (retVal != 0);
    }

    /// <summary>
    /// Returns a Cert in the PFX. Index is the 0-based index, so the index can be a number
    /// from 0 to NumCerts -1.
    /// </summary>
    /// <param name="index">The index of the Cert to be retrieved.</param>
    /// <returns>The certificate retrieved if successful, otherwise null</returns>
    public Cert GetCert(int index)
    {
        
        IntPtr retObj = CkPfxU_GetCertW(m_pObj, index);
        if (retObj == IntPtr.Zero) {
            return null;
        }
        else {
            // The returned handle is wrapped in a new Cert that owns it, so each call yields a
            // separate object to dispose. A zero handle, such as for an index outside 0 to
            // NumCerts - 1, becomes null.
            return new Cert(retObj);
        }
    }

    /// <summary>
    /// Returns a private key in the PFX. Index is the 0-based index, so the index can be
    /// a number from 0 to NumPrivateKeys -1.
    /// </summary>
    /// <param name="index">The index of the private key to be retrieved.</param>
    /// <returns>The private key retrieved if successful, otherwise null</returns>
    public PrivateKey GetPrivateKey(int index)
    {
        
        IntPtr retObj = CkPfxU_GetPrivateKeyW(m_pObj, index);
        if (retObj == IntPtr.Zero) {
            return null;
        }
        else {
            // As with GetCert, the new PrivateKey owns the handle, and a zero handle becomes null.
            return new PrivateKey(retObj);
        }
    }

    // function wrapper
    /// <summary>
    /// Loads the PFX from a PEM string.
    /// </summary>
    /// <param name="pemStr">The PEM to load</param>
    /// <param name="password">The password needed to load the PEM</param>
    /// <returns>true for success, false for failure</returns>
    public bool LoadPem(string pemStr, string password)
    {
        int retVal = CkPfxU_LoadPemW(m_pObj, pemStr, password);
        return (retVal != 0);
    }

    /// <summary>
    /// Loads a PFX (aka PKCS12) .pfx or .p12 file from a byte array in memory.
    /// </summary>
    /// <param name="pfxData">The PFX data bytes</param>
    /// <param name="password">The PFX file password</param>
    /// <returns>true for success, false for failure</returns>
    public bool LoadPfxBytes(byte[] pfxData, string password)
    {
        // The bytes are copied into a native byte-data buffer because the native call reads that
        // structure, not a managed array.
        IntPtr bd_pfxData = newCkByteData();
        IntPtr mem_pfxData = ckFromBytes(pfxData, bd_pfxData);
        
        int retVal = CkPfxU_LoadPfxBytesW(m_pObj, bd_pfxData, password);
        // Both the unmanaged copy and the byte-data holder are freed after the call on every path.
        // If the native call throws, both leak, because there is no try/finally.
        if (mem_pfxData != IntPtr.Zero) Marshal.FreeHGlobal(mem_pfxData);
        disposeCkByteData(bd_pfxData);
        return (retVal != 0);
    }

    // function wrapper
    /// <summary>
    /// Loads a PEM or PFX from the encoded string argument.
    /// </summary>
    /// <param name="encodedData">The encoded data to be loaded</param>
    /// <param name="encoding">The encoding used (hex, base64, etc.)</param>
    /// <param name="password">The password used to load the data</param>
    /// <returns>true for success, false for failure</returns>
    public bool LoadPfxEncoded(string encodedData, string encoding, string password)
    {
        int retVal = CkPfxU_LoadPfxEncodedW(m_pObj, encodedData, encoding, password);
        return (retVal != 0);
    }

    /// <summary>
    /// Loads a PFX (aka PKCS12) .pfx or .p12 file from a file on disk.
    /// </summary>
    /// <param name="path">The path of the PFX file to be loaded</param>
    /// <param name="password">The password used to load the PFX file</param>
    /// <returns>true for success, false for failure</returns>
    public bool LoadPfxFile(string path, string password)
    {
        int retVal = CkPfxU_LoadPfxFileW(m_pObj, path, password);
        return (retVal != 0);
    }

    // function wrapper
    /// <summary>
    /// Saves the last-error information to a file (for debugging/troubleshooting purposes).
    /// </summary>
    /// <param name="path">The file path of where to save the error.</param>
    /// <returns>true for success, false for failure</returns>
    public bool SaveLastError(string path)
    {
        int retVal = CkPfxU_SaveLastErrorW(m_pObj, path);
        return (retVal != 0);
    }

    /// <summary>
    /// Returns the PFX as protected binary.
    /// </summary>
    /// <param name="password">The password used to protect (encrypt) the output</param>
    /// <returns>The PFX bytes.</returns>
    public byte[] ToBinary(string password)
    {
        IntPtr bd_pRetVal = newCkByteData();

        // The success flag returned here is discarded. A failed export shows up only through
        // LastMethodSuccess, and the bytes returned are whatever the buffer then holds.
        CkPfxU_ToBinaryW(m_pObj, password, bd_pRetVal);
        // The result is copied into a managed array before the native buffer is disposed, so the
        // array stays valid after this method returns.
        byte[] outBytes = ckToBytes(bd_pRetVal);
        disposeCkByteData(bd_pRetVal);
        return outBytes;
    }

    // function wrapper
    /// <summary>
    /// Returns the PFX as an encoded string, using the encoding scheme passed in the encoding argument.
    /// </summary>
    /// <param name="password">The password used to encrypt the output</param>
    /// <param name="encoding">The desired encoding scheme (Base64, hex, etc.)</param>
    /// <returns>The encoded PFX.</returns>
    public string ToEncodedString(string password, string encoding)
    {
        IntPtr retObj = CkPfxU_toEncodedStringW(m_pObj, password, encoding);
        return ckFromUni(retObj);
    }

    // function wrapper
    /// <summary>
    /// Saves the PFX to a file.
    /// </summary>
    /// <param name="password">The password used to protect (encrypt) the PFX.</param>
    /// <param name="path">The path of the file where the PFX is to be saved.</param>
    /// <returns>true for success, false for failure</returns>
    public bool ToFile(string password, string path)
    {
        int retVal = CkPfxU_ToFileW(m_pObj, password, path);
        return (retVal != 0);
    }

    /// <summary>
    /// Converts the PFX to a Java keystore.
    /// </summary>
    /// <param name="alias">Alias used if the entry is a private key entry.</param>
    /// <param name="password">The password for the private key to be stored in the Java keystore.</param>
    /// <returns>The new object if successful, otherwise null</returns>
    public JavaKeyStore ToJavaKeyStore(string alias, string password)
    {
        
        IntPtr retObj = CkPfxU_ToJavaKeyStoreW(m_pObj, alias, password);
        if (retObj == IntPtr.Zero) {
            return null;
        }
        else {
            // A zero handle means the conversion failed, and the reason is then in LastErrorText.
            // Otherwise the keystore object owns the returned handle.
            return new JavaKeyStore(retObj);
        }
    }

    /// <summary>
    /// Converts the PFX to PEM format.
    /// </summary>
    /// <returns>The PEM-formatted string.</returns>
    public string ToPem()
    {
        IntPtr retObj = CkPfxU_toPemW(m_pObj);
        return ckFromUni(retObj);
    }

    // function wrapper
    /// <summary>
    /// Converts the PFX to PEM format, with options.
    /// </summary>
    /// <param name="extendedAttrs">indicates whether to include "extended attributes" such as the
    /// "bag" attributes when representing this PFX as PEM</param>
    /// <param name="noKeys">indicates whether to exclude the (possibly encrypted) private keys.</param>
    /// <param name="noCerts">indicates whether to exclude the certificates</param>
    /// <param name="noCaCerts">indicates whether to exclude the CA certificates</param>
    /// <param name="encryptAlg">the encryption algorithm for the private keys</param>
    /// <param name="password">the encryption password</param>
    /// <returns>The PEM-formatted string.</returns>
    public string ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, string encryptAlg, string password)
    {
        // Each flag is turned into 1 or 0 for the native call. For example, ToPemEx(true, false,
        // false, true, ...) sends 1, 0, 0, 1.
        int intBool_extendedAttrs = 0;
        if (extendedAttrs) { intBool_extendedAttrs = 1; }
        int intBool_noKeys = 0;
        if (noKeys) { intBool_noKeys = 1; }
        int intBool_noCerts = 0;
        if (noCerts) { intBool_noCerts = 1; }
        int intBool_noCaCerts = 0;
        if (noCaCerts) { intBool_noCaCerts = 1; }
        
        IntPtr retObj = CkPfxU_toPemExW(m_pObj, intBool_extendedAttrs, intBool_noKeys, intBool_noCerts, intBool_noCaCerts, encryptAlg, password);
        return ckFromUni(retObj);
    }

    // function wrapper
    /// <summary>
    /// Utility method to provide a CertVault to this PFX object.
    /// </summary>
    /// <param name="vault">The CertVault to be used.</param>
    /// <returns>true for success, false for failure.</returns>
    public bool UseCertVault(XmlCertVault vault)
    {
        // A null vault is passed as a zero pointer. The native side decides whether that is
        // accepted.
        int retVal = CkPfxU_UseCertVaultW(m_pObj, (vault == null) ? (IntPtr)0 : vault.getImpl());
        return (retVal != 0);
    }

}
}
