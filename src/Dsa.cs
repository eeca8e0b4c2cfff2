namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	  #pragma warning disable 1591
	  
	  /// <summary>
	  /// Digital Signature Algorithm (DSA) for generating and verifying DSA signatures.
	  /// </summary>
	  public class Dsa : CkObject
	  {

	    /// <summary>
	    /// Native handle for the DSA object. It is zero only after disposeUnmanaged has run.
	    /// </summary>
	    private System.IntPtr m_pObj;

	    /// <summary>
	    /// Each native entry point takes the object handle as its first argument. Strings are
	    /// marshalled as UTF-16 because of CharSet.Unicode, and native booleans are plain ints
	    /// where zero means false.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_CreateW")]
	    private static extern System.IntPtr CkDsaU_CreateW();
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_DisposeW")]
	    private static extern void CkDsaU_DisposeW(System.IntPtr handle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_debugLogFilePathW")]
	    private static extern System.IntPtr CkDsaU_debugLogFilePathW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_putDebugLogFilePathW")]
	    private static extern void CkDsaU_putDebugLogFilePathW(System.IntPtr objHandle, string newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getGroupSizeW")]
	    private static extern int CkDsaU_getGroupSizeW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_putGroupSizeW")]
	    private static extern void CkDsaU_putGroupSizeW(System.IntPtr objHandle, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getHashW")]
	    private static extern void CkDsaU_getHashW(System.IntPtr objHandle, System.IntPtr pOutData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_putHashW")]
	    private static extern void CkDsaU_putHashW(System.IntPtr objHandle, System.IntPtr valData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_hexGW")]
	    private static extern System.IntPtr CkDsaU_hexGW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_hexPW")]
	    private static extern System.IntPtr CkDsaU_hexPW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_hexQW")]
	    private static extern System.IntPtr CkDsaU_hexQW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_hexXW")]
	    private static extern System.IntPtr CkDsaU_hexXW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_hexYW")]
	    private static extern System.IntPtr CkDsaU_hexYW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_lastErrorHtmlW")]
	    private static extern System.IntPtr CkDsaU_lastErrorHtmlW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_lastErrorTextW")]
	    private static extern System.IntPtr CkDsaU_lastErrorTextW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_lastErrorXmlW")]
	    private static extern System.IntPtr CkDsaU_lastErrorXmlW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getLastMethodSuccessW")]
	    private static extern int CkDsaU_getLastMethodSuccessW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_putLastMethodSuccessW")]
	    private static extern void CkDsaU_putLastMethodSuccessW(System.IntPtr objHandle, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getSignatureW")]
	    private static extern void CkDsaU_getSignatureW(System.IntPtr objHandle, System.IntPtr pOutData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_putSignatureW")]
	    private static extern void CkDsaU_putSignatureW(System.IntPtr objHandle, System.IntPtr valData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getVerboseLoggingW")]
	    private static extern int CkDsaU_getVerboseLoggingW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_putVerboseLoggingW")]
	    private static extern void CkDsaU_putVerboseLoggingW(System.IntPtr objHandle, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_versionW")]
	    private static extern System.IntPtr CkDsaU_versionW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromDerW")]
	    private static extern int CkDsaU_FromDerW(System.IntPtr objHandle, System.IntPtr derData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromDerFileW")]
	    private static extern int CkDsaU_FromDerFileW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromEncryptedPemW")]
	    private static extern int CkDsaU_FromEncryptedPemW(System.IntPtr objHandle, string password, string pemData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromPemW")]
	    private static extern int CkDsaU_FromPemW(System.IntPtr objHandle, string pemData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromPublicDerW")]
	    private static extern int CkDsaU_FromPublicDerW(System.IntPtr objHandle, System.IntPtr derData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromPublicDerFileW")]
	    private static extern int CkDsaU_FromPublicDerFileW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromPublicPemW")]
	    private static extern int CkDsaU_FromPublicPemW(System.IntPtr objHandle, string pemData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_FromXmlW")]
	    private static extern int CkDsaU_FromXmlW(System.IntPtr objHandle, string xmlKey);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_GenKeyW")]
	    private static extern int CkDsaU_GenKeyW(System.IntPtr objHandle, int numBits);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_GenKeyFromParamsDerW")]
	    private static extern int CkDsaU_GenKeyFromParamsDerW(System.IntPtr objHandle, System.IntPtr derBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_GenKeyFromParamsDerFileW")]
	    private static extern int CkDsaU_GenKeyFromParamsDerFileW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_GenKeyFromParamsPemW")]
	    private static extern int CkDsaU_GenKeyFromParamsPemW(System.IntPtr objHandle, string pem);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_GenKeyFromParamsPemFileW")]
	    private static extern int CkDsaU_GenKeyFromParamsPemFileW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getEncodedHashW")]
	    private static extern System.IntPtr CkDsaU_getEncodedHashW(System.IntPtr objHandle, string encoding);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_getEncodedSignatureW")]
	    private static extern System.IntPtr CkDsaU_getEncodedSignatureW(System.IntPtr objHandle, string encoding);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_loadTextW")]
	    private static extern System.IntPtr CkDsaU_loadTextW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SaveLastErrorW")]
	    private static extern int CkDsaU_SaveLastErrorW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SaveTextW")]
	    private static extern int CkDsaU_SaveTextW(System.IntPtr objHandle, string strToSave, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SetEncodedHashW")]
	    private static extern int CkDsaU_SetEncodedHashW(System.IntPtr objHandle, string encoding, string encodedHash);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SetEncodedSignatureW")]
	    private static extern int CkDsaU_SetEncodedSignatureW(System.IntPtr objHandle, string encoding, string encodedSig);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SetEncodedSignatureRSW")]
	    private static extern int CkDsaU_SetEncodedSignatureRSW(System.IntPtr objHandle, string encoding, string encodedR, string encodedS);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SetKeyExplicitW")]
	    private static extern int CkDsaU_SetKeyExplicitW(System.IntPtr objHandle, int groupSizeInBytes, string pHex, string qHex, string gHex, string xHex);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SetPubKeyExplicitW")]
	    private static extern int CkDsaU_SetPubKeyExplicitW(System.IntPtr objHandle, int groupSizeInBytes, string pHex, string qHex, string gHex, string yHex);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_SignHashW")]
	    private static extern int CkDsaU_SignHashW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_ToDerW")]
	    private static extern int CkDsaU_ToDerW(System.IntPtr objHandle, System.IntPtr pOutData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_ToDerFileW")]
	    private static extern int CkDsaU_ToDerFileW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_toEncryptedPemW")]
	    private static extern System.IntPtr CkDsaU_toEncryptedPemW(System.IntPtr objHandle, string password);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_toPemW")]
	    private static extern System.IntPtr CkDsaU_toPemW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_ToPublicDerW")]
	    private static extern int CkDsaU_ToPublicDerW(System.IntPtr objHandle, System.IntPtr pOutData);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_ToPublicDerFileW")]
	    private static extern int CkDsaU_ToPublicDerFileW(System.IntPtr objHandle, string path);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_toPublicPemW")]
	    private static extern System.IntPtr CkDsaU_toPublicPemW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_toXmlW")]
	    private static extern System.IntPtr CkDsaU_toXmlW(System.IntPtr objHandle, int bPublicOnly);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_UnlockComponentW")]
	    private static extern int CkDsaU_UnlockComponentW(System.IntPtr objHandle, string unlockCode);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_VerifyW")]
	    private static extern int CkDsaU_VerifyW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="CkDsaU_VerifyKeyW")]
	    private static extern int CkDsaU_VerifyKeyW(System.IntPtr objHandle);
	    /// <summary>
	    /// True while this wrapper still owns m_pObj and must release it. It is cleared exactly
	    /// once, inside disposeUnmanaged.
	    /// </summary>
	    bool m_needDisposal = false;
	    /// <summary>
	    /// Creates a fresh native DSA object and marks it as owned, so it is released on dispose or
	    /// finalization.
	    /// </summary>
	    public Dsa()
	    {
	      m_pObj = CkDsaU_CreateW();
	      m_needDisposal = true;
	    }

	    /// <summary>
	    /// Wraps an existing native handle and takes ownership of it. The handle is released when
	    /// this object is disposed or finalized, so the caller must not release it as well.
	    /// </summary>
	    public Dsa(System.IntPtr p)
	    {
	      m_pObj = p;
	      m_needDisposal = true;
	    }

	    /// <summary>
	    /// Releases the native DSA object this wrapper owns. Both constructors set the ownership
	    /// flag, so every instance frees its handle once, whether it was created here or passed in.
	    /// </summary>
	    protected override void disposeUnmanaged()
	    {
	      // The flag is cleared first, so a second call, such as the finalizer running after an
	      // explicit dispose, never releases the same native object twice.
	      if (m_needDisposal) {
	        m_needDisposal = false;
	        // The handle is copied and the field cleared before the native dispose call, so any
	        // later property or method call passes a zero handle instead of one that was already
	        // released.
	        System.IntPtr tmp = m_pObj;
	        m_pObj = System.IntPtr.Zero;
	        CkDsaU_DisposeW(tmp);
	      }
	    }

	    /// <summary>
	    /// The finalizer frees the native object if Dispose was never called. Because of the guard
	    /// in disposeUnmanaged, running both is harmless.
	    /// </summary>
	    ~Dsa()
	    {
	      disposeUnmanaged();
	    }

	    /// <summary>
	    /// Returns the raw native handle without giving up ownership. The handle becomes zero once
	    /// this object is disposed, so callers must not keep it longer than the wrapper.
	    /// </summary>
	    public System.IntPtr getImpl()
	    {
	      return m_pObj;
	    }


	    /// <summary>
	    /// The full path to a file where verbose logging will be written while the DSA object is
	    /// executing. If an application sets this property, the logging will be appended to the
	    /// existing log file, which will continue to grow indefinitely until the application
	    /// sets this property to an empty string.
	    /// If a method call fails, the DebugLogFilePath can be examined for helpful information that
	    /// can reveal the cause of the failure.
	    /// </summary>
	    public string DebugLogFilePath {
	      // ckFromUni turns the native UTF-16 pointer into a managed string. An empty path turns
	      // logging to the file off, as the summary says.
	      get { return ckFromUni(CkDsaU_debugLogFilePathW(m_pObj)); }
	      set { CkDsaU_putDebugLogFilePathW(m_pObj, value); }
	    }

	    /// <summary>
	    /// The group size in bytes
	    /// </summary>
	    public int GroupSize {
	      // Group size is in bytes, not bits. The explicit key setters take the same unit in
	      // groupSizeInBytes.
	      get { return CkDsaU_getGroupSizeW(m_pObj); }
	      set { CkDsaU_putGroupSizeW(m_pObj, value); }
	    }

	    /// <summary>
	    /// The value of the hashed message.
	    /// </summary>
	    public byte[] Hash {
	      get {
	        // The native side fills a temporary byte container, which is copied to a managed array
	        // and released before returning, so the caller never holds native memory.
	        System.IntPtr tmpDb = newCkByteData();
	        CkDsaU_getHashW(m_pObj, tmpDb);
	        byte[] outBytes = ckToBytes(tmpDb);
	        disposeCkByteData(tmpDb);
	        return outBytes; }
	      set {
	        System.IntPtr tmpDB = newCkByteData();
	        // ckFromBytes may allocate unmanaged memory for the bytes. When it returns a non-zero
	        // pointer, that memory is freed only after the native setter has run, because the
	        // container refers to it until then.
	        System.IntPtr tmpUnPtrVal = ckFromBytes(value,tmpDB);
	        CkDsaU_putHashW(m_pObj, tmpDB);
	        // FreeHGlobal is skipped when the returned pointer is zero, since no separate buffer
	        // was allocated in that case.
	        if (tmpUnPtrVal != System.IntPtr.Zero) { Marshal.FreeHGlobal(tmpUnPtrVal); }
	    }
	    }

	    /// <summary>
	    /// The DSA key G as a hex string.
	    /// </summary>
	    public string HexG {
	      // Read-only and in hex. Use SetKeyExplicit or SetPubKeyExplicit to change the key parts.
	      get { return ckFromUni(CkDsaU_hexGW(m_pObj)); }
	    }

	    /// <summary>
	    /// The DSA key P as a hex string.
	    /// </summary>
	    public string HexP {
	      get { return ckFromUni(CkDsaU_hexPW(m_pObj)); }
	    }

	    /// <summary>
	    /// The DSA key Q as a hex string.
	    /// </summary>
	    public string HexQ {
	      get { return ckFromUni(CkDsaU_hexQW(m_pObj)); }
	    }

	    /// <summary>
	    /// The DSA key X as a hex string.
	    /// </summary>
	    public string HexX {
	      // X is the private part. After only a public key has been loaded, this value is not
	      // expected to hold a key.
	      get { return ckFromUni(CkDsaU_hexXW(m_pObj)); }
	    }

	    /// <summary>
	    /// The DSA key Y as a hex string.
	    /// </summary>
	    public string HexY {
	      // Y is the public part, and it is what Verify checks signatures against.
	      get { return ckFromUni(CkDsaU_hexYW(m_pObj)); }
	    }

	    /// <summary>
	    /// Provides detailed information about the last method call if the method returned an error (indicated by a return value of false).
	    /// </summary>
	    public string LastErrorHtml {
	      get { return ckFromUni(CkDsaU_lastErrorHtmlW(m_pObj)); }
	    }

	    /// <summary>
	    /// Provides detailed information about the last method call if the method returned an error (indicated by a return value of false).
	    /// </summary>
	    public string LastErrorText {
	      get { return ckFromUni(CkDsaU_lastErrorTextW(m_pObj)); }
	    }

	    /// <summary>
	    /// Provides detailed information about the last method call if the method returned an error (indicated by a return value of false).
	    /// </summary>
	    public string LastErrorXml {
	      get { return ckFromUni(CkDsaU_lastErrorXmlW(m_pObj)); }
	    }

	    /// <summary>
	    /// This property is set every time any method is called. It indicates if the method call
	    /// succeeded or not. It is initialized to false. Each method typically sets it to indicate
	    /// of the method has succeed or not. Some methods return a boolean success/failure indication, others
	    /// return an integer, others return a string, and others don't return anything.
	    /// This property provides a consistent way to detect success/failure.
	    /// </summary>
	    public bool LastMethodSuccess {
	      // The native int is mapped to bool by testing for non-zero, so any non-zero value reads
	      // as true.
	      get { return CkDsaU_getLastMethodSuccessW(m_pObj) != 0; }
	      // Written back as 1 or 0, matching the int convention used by every native boolean here.
	      set { CkDsaU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	    }

	    /// <summary>
	    /// Raw signature bytes. SignHash writes this property and Verify reads it together with
	    /// Hash.
	    /// </summary>
	    public byte[] Signature {
	      get {
	        // Same copy-out pattern as Hash: a native byte container is filled, copied into a
	        // managed array and disposed.
	        System.IntPtr tmpDb = newCkByteData();
	        CkDsaU_getSignatureW(m_pObj, tmpDb);
	        byte[] outBytes = ckToBytes(tmpDb);
	        disposeCkByteData(tmpDb);
	        return outBytes; }
	      set {
	        System.IntPtr tmpDB = newCkByteData();
	        // The unmanaged buffer must stay alive until CkDsaU_putSignatureW returns, so it is
	        // freed only afterwards, and only when non-zero.
	        System.IntPtr tmpUnPtrVal = ckFromBytes(value,tmpDB);
	        CkDsaU_putSignatureW(m_pObj, tmpDB);
	        if (tmpUnPtrVal != System.IntPtr.Zero) { Marshal.FreeHGlobal(tmpUnPtrVal); }
	    }
	    }

	    /// <summary>
	    /// When set to true, extra verbose information is pushed to LastErrorHtml or any of the
	    /// other LastError properties upon the next method call. This is useful for troubleshooting
	    /// since the verbose information explains fine details.
	    /// </summary>
	    public bool VerboseLogging {
	      // Same int/bool mapping as LastMethodSuccess: non-zero reads as true, and true is
	      // written as 1.
	      get { return CkDsaU_getVerboseLoggingW(m_pObj) != 0; }
	      set { CkDsaU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
	    }

	    /// <summary>
	    /// Version of the component/library.
	    /// </summary>
	    public string Version {
	      get { return ckFromUni(CkDsaU_versionW(m_pObj)); }
	    }

	    /// <summary>
	    /// Load an DSA private key from the DER-encoded byte data.
	    /// </summary>
	    /// <param name="derData">The DER data</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromDer(byte[] derData)
	    {
	      // The byte container and any unmanaged copy of derData are both released before
	      // returning, whatever the native result.
	      System.IntPtr tmpDB0 = newCkByteData();
	      System.IntPtr tmpUnPtrderData = ckFromBytes(derData,tmpDB0);
	      int retVal = CkDsaU_FromDerW(m_pObj, tmpDB0);
	      // Free the unmanaged copy only after the native call has consumed it. Freeing it earlier
	      // would let the native code read released memory.
	      if (tmpUnPtrderData != System.IntPtr.Zero) { Marshal.FreeHGlobal(tmpUnPtrderData); }
	      disposeCkByteData(tmpDB0);
	      // Any non-zero native result counts as success, not just 1.
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Load an DSA private key from the DER-encoded file.
	    /// </summary>
	    /// <param name="path">The file path to load.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromDerFile(string path)
	    {
	      // The path is handed to native code as is, so relative paths resolve against the
	      // process's current directory.
	      int retVal = CkDsaU_FromDerFileW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Loads a DSA private key from a string.
	    /// </summary>
	    /// <param name="password">The password for the encrypted PEM.</param>
	    /// <param name="pemData">The encrypted PEM data string.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromEncryptedPem(string password, string pemData)
	    {
	      // A wrong password and malformed PEM both show up as a false return. LastErrorText tells
	      // them apart.
	      int retVal = CkDsaU_FromEncryptedPemW(m_pObj, password, pemData);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Loads a DSA private key from a string in PEM format.
	    /// </summary>
	    /// <param name="pemData">The PEM string</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromPem(string pemData)
	    {
	      int retVal = CkDsaU_FromPemW(m_pObj, pemData);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Load an DSA public key from the DER-encoded byte data.
	    /// </summary>
	    /// <param name="derData">The DER data</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromPublicDer(byte[] derData)
	    {
	      // Same buffer lifetime as FromDer: the copy stays valid through the native call and is
	      // released afterwards, along with the container.
	      System.IntPtr tmpDB0 = newCkByteData();
	      System.IntPtr tmpUnPtrderData = ckFromBytes(derData,tmpDB0);
	      int retVal = CkDsaU_FromPublicDerW(m_pObj, tmpDB0);
	      if (tmpUnPtrderData != System.IntPtr.Zero) { Marshal.FreeHGlobal(tmpUnPtrderData); }
	      disposeCkByteData(tmpDB0);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Load an DSA public key from a DER-encoded file.
	    /// </summary>
	    /// <param name="path">The file path to load.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromPublicDerFile(string path)
	    {
	      int retVal = CkDsaU_FromPublicDerFileW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Loads a DSA public key from a PEM string.
	    /// </summary>
	    /// <param name="pemData">The PEM string containing the public key.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromPublicPem(string pemData)
	    {
	      int retVal = CkDsaU_FromPublicPemW(m_pObj, pemData);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Sets the DSA key from base64-encoded key parts in XML format.
	    /// </summary>
	    /// <param name="xmlKey">The DSA key in XML format.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool FromXml(string xmlKey)
	    {
	      // Expects the base64 key parts described in ToXml. A public-only XML leaves X unset.
	      int retVal = CkDsaU_FromXmlW(m_pObj, xmlKey);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Generates an DSA key according to the number of bits. Valid bit lengths are 512, 1024,
	    /// and any multiple of 64 greater than 1024.
	    /// </summary>
	    /// <param name="numBits">The number of bits: 512, 1024, or any multiple of 64 greater than 1024</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool GenKey(int numBits)
	    {
	      // numBits is passed through unchecked. The native side decides which sizes are valid and
	      // reports failure through the return value.
	      int retVal = CkDsaU_GenKeyW(m_pObj, numBits);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Generates a new DSA key using pre-defined prime (P), generator (G), and the size of the large sub-prime factor (Q).
	    /// </summary>
	    /// <param name="derBytes">The DER-encoded P, Q, and G bytes.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool GenKeyFromParamsDer(byte[] derBytes)
	    {
	      // The DER parameter bytes are marshalled through a temporary container. The unmanaged
	      // copy and the container are released once key generation returns.
	      System.IntPtr tmpDB0 = newCkByteData();
	      System.IntPtr tmpUnPtrderBytes = ckFromBytes(derBytes,tmpDB0);
	      int retVal = CkDsaU_GenKeyFromParamsDerW(m_pObj, tmpDB0);
	      if (tmpUnPtrderBytes != System.IntPtr.Zero) { Marshal.FreeHGlobal(tmpUnPtrderBytes); }
	      disposeCkByteData(tmpDB0);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Generates a new DSA key using pre-defined prime (P), generator (G), and the size of the large sub-prime factor (Q). Loads the parameters from a file.
	    /// </summary>
	    /// <param name="path">The path to the file containing the DER-encoded P, Q, and G.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool GenKeyFromParamsDerFile(string path)
	    {
	      // Same as GenKeyFromParamsDer, except the native side reads the DER parameters from the
	      // file.
	      int retVal = CkDsaU_GenKeyFromParamsDerFileW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Generates a new DSA key using pre-defined prime (P), generator (G), and the size of the large sub-prime factor (Q). Loads the parameters from a string in PEM format.
	    /// </summary>
	    /// <param name="pem">The PEM string.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool GenKeyFromParamsPem(string pem)
	    {
	      int retVal = CkDsaU_GenKeyFromParamsPemW(m_pObj, pem);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Generates a new DSA key using pre-defined prime (P), generator (G), and the size of the large sub-prime factor (Q). Loads the parameters from a file containing a PEM string.
	    /// </summary>
	    /// <param name="path">The path to the file containing the PEM.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool GenKeyFromParamsPemFile(string path)
	    {
	      // Same as GenKeyFromParamsPem, except the native side reads the PEM parameters from the
	      // file.
	      int retVal = CkDsaU_GenKeyFromParamsPemFileW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Returns the hash data encoded according to the encoding argument.
	    /// </summary>
	    /// <param name="encoding">The encoding of the hash data.</param>
	    /// <returns>The encoded hash data.</returns>
	    public string GetEncodedHash(string encoding)
	    {
	      // The returned string comes straight from the native encoder. Check LastMethodSuccess to
	      // tell an empty result from a failure.
	      System.IntPtr ptr = CkDsaU_getEncodedHashW(m_pObj, encoding);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Returns the signature data encoded according to the encoding argument.
	    /// </summary>
	    /// <param name="encoding">The encoding for the returned string, such as "base64" or "hex".</param>
	    /// <returns>The encoded signature data.</returns>
	    public string GetEncodedSignature(string encoding)
	    {
	      // The encoding name is passed through as given, for example "base64" or "hex". Unknown
	      // names are handled natively.
	      System.IntPtr ptr = CkDsaU_getEncodedSignatureW(m_pObj, encoding);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Reads the contents of a text file into a string.
	    /// </summary>
	    /// <param name="path">The path of the file to read.</param>
	    /// <returns>The contents of the file.</returns>
	    public string LoadText(string path)
	    {
	      // A failed read is not signalled by an exception. Check LastMethodSuccess after calling.
	      System.IntPtr ptr = CkDsaU_loadTextW(m_pObj, path);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Saves the last-error information to a file.
	    /// </summary>
	    /// <param name="path">The path of the file to write.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SaveLastError(string path)
	    {
	      int retVal = CkDsaU_SaveLastErrorW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Saves the string parameter to a text file.
	    /// </summary>
	    /// <param name="strToSave">The text to save to the file.</param>
	    /// <param name="path">The file path where the string will be saved.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SaveText(string strToSave, string path)
	    {
	      int retVal = CkDsaU_SaveTextW(m_pObj, strToSave, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Sets the hash to be signed.
	    /// </summary>
	    /// <param name="encoding">The encoding of the encoded hash data.</param>
	    /// <param name="encodedHash">The encoded data.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SetEncodedHash(string encoding, string encodedHash)
	    {
	      // Replaces the Hash property with the decoded bytes. SignHash and Verify both work on
	      // this value.
	      int retVal = CkDsaU_SetEncodedHashW(m_pObj, encoding, encodedHash);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Sets the signature data from an encoded string.
	    /// </summary>
	    /// <param name="encoding">The string encoding format of the signature, such as "base64" or "hex".</param>
	    /// <param name="encodedSig">The encoded signature.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SetEncodedSignature(string encoding, string encodedSig)
	    {
	      // Sets the Signature property from encoded bytes, usually before calling Verify.
	      int retVal = CkDsaU_SetEncodedSignatureW(m_pObj, encoding, encodedSig);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Sets the signature data with encoded r and s arguments.
	    /// </summary>
	    /// <param name="encoding">The string encoding format of the signature, such as "base64" or "hex".</param>
	    /// <param name="encodedR">The r value.</param>
	    /// <param name="encodedS">The s value.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SetEncodedSignatureRS(string encoding, string encodedR, string encodedS)
	    {
	      // Builds the signature from separate r and s values, all in the same encoding.
	      int retVal = CkDsaU_SetEncodedSignatureRSW(m_pObj, encoding, encodedR, encodedS);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Sets the values for the key explicitly.
	    /// </summary>
	    /// <param name="groupSizeInBytes">The group size in bytes.</param>
	    /// <param name="pHex">The P value in hex.</param>
	    /// <param name="qHex">The Q value in hex.</param>
	    /// <param name="gHex">The G value in hex.</param>
	    /// <param name="xHex">The X value in hex.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SetKeyExplicit(int groupSizeInBytes, string pHex, string qHex, string gHex, string xHex)
	    {
	      // Loads a full private key in one call. groupSizeInBytes uses the same unit as
	      // GroupSize.
	      int retVal = CkDsaU_SetKeyExplicitW(m_pObj, groupSizeInBytes, pHex, qHex, gHex, xHex);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Sets the values for a public key explicitly.
	    /// </summary>
	    /// <param name="groupSizeInBytes">The group size in bytes.</param>
	    /// <param name="pHex">The P value in hex.</param>
	    /// <param name="qHex">The Q value in hex.</param>
	    /// <param name="gHex">The G value in hex.</param>
	    /// <param name="yHex">The Y value in hex.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool SetPubKeyExplicit(int groupSizeInBytes, string pHex, string qHex, string gHex, string yHex)
	    {
	      // Loads only the public parts, which is enough for Verify but not for SignHash.
	      int retVal = CkDsaU_SetPubKeyExplicitW(m_pObj, groupSizeInBytes, pHex, qHex, gHex, yHex);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Signs the Hash property and sets the Signature property.
	    /// </summary>
	    /// <returns>true for success, false for failure</returns>
	    public bool SignHash()
	    {
	      // Reads the Hash property and writes the Signature property, so Hash and a private key
	      // must be set first.
	      int retVal = CkDsaU_SignHashW(m_pObj);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Returns the DER encoding of the DSA private key.
	    /// </summary>
	    /// <returns>The DER-encoded.</returns>
	    public byte[] ToDer()
	    {
	      // The byte array is built from the container whether or not the native call succeeded.
	      // LastMethodSuccess tells a failed export apart from a real result.
	      System.IntPtr tmpDB = newCkByteData();
	      int retVal = CkDsaU_ToDerW(m_pObj, tmpDB);
	      byte[] outBytes = ckToBytes(tmpDB);
	      disposeCkByteData(tmpDB);
	      return outBytes;

	    }

	    /// <summary>
	    /// Writes out the DSA private key in DER format to a file.
	    /// </summary>
	    /// <param name="path">The path of the file to write.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool ToDerFile(string path)
	    {
	      // The private key is written to disk unencrypted. ToEncryptedPem returns a
	      // password-protected form instead.
	      int retVal = CkDsaU_ToDerFileW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Returns an encrypted PEM string.
	    /// </summary>
	    /// <param name="password">The password</param>
	    /// <returns>The PEM string.</returns>
	    public string ToEncryptedPem(string password)
	    {
	      // The password is passed to the native call as a UTF-16 string. An empty result means
	      // failure, which can be checked with LastMethodSuccess.
	      System.IntPtr ptr = CkDsaU_toEncryptedPemW(m_pObj, password);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Returns the DSA private key in PEM format.
	    /// </summary>
	    /// <returns>The PEM string.</returns>
	    public string ToPem()
	    {
	      System.IntPtr ptr = CkDsaU_toPemW(m_pObj);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Returns the DER encoding of the DSA public key.
	    /// </summary>
	    /// <returns>The DER-encoded.</returns>
	    public byte[] ToPublicDer()
	    {
	      // As in ToDer, the array comes from whatever the container holds after the call, and the
	      // container is always disposed.
	      System.IntPtr tmpDB = newCkByteData();
	      int retVal = CkDsaU_ToPublicDerW(m_pObj, tmpDB);
	      byte[] outBytes = ckToBytes(tmpDB);
	      disposeCkByteData(tmpDB);
	      return outBytes;

	    }

	    /// <summary>
	    /// Writes out the DSA public key in DER format to a file.
	    /// </summary>
	    /// <param name="path">The path of the file to write.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool ToPublicDerFile(string path)
	    {
	      int retVal = CkDsaU_ToPublicDerFileW(m_pObj, path);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Returns the DSA public key in PEM format.
	    /// </summary>
	    /// <returns>The PEM string.</returns>
	    public string ToPublicPem()
	    {
	      System.IntPtr ptr = CkDsaU_toPublicPemW(m_pObj);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Returns the public or private key in XML format. The base64-encoded key parts are as follows:
	    /// 
	    /// P = DSA key P
	    /// Q = DSA key Q
	    /// G = DSA key G
	    /// X = DSA key X (private key)
	    /// Y = DSA key Y (public key)
	    /// 
	    /// </summary>
	    /// <param name="bPublicOnly">true to return only the public key, false to return both public and private key parts.</param>
	    /// <returns>The key in XML format.</returns>
	    public string ToXml(bool bPublicOnly)
	    {
	      // The bool is sent as 1 or 0. With 1, X is left out of the returned XML.
	      System.IntPtr ptr = CkDsaU_toXmlW(m_pObj, bPublicOnly ? 1 : 0);
	      return ckFromUni(ptr);
	    }

	    /// <summary>
	    /// Unlocks the component.
	    /// </summary>
	    /// <param name="unlockCode">The unlock code.</param>
	    /// <returns>true for success, false for failure</returns>
	    public bool UnlockComponent(string unlockCode)
	    {
	      // Returns the native result as a bool. On failure, LastErrorText holds the details.
	      int retVal = CkDsaU_UnlockComponentW(m_pObj, unlockCode);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Verifies that the Signature property contains a valid signature of Hash.
	    /// </summary>
	    /// <returns>true for success, false for failure</returns>
	    public bool Verify()
	    {
	      // Compares Signature against Hash using the loaded public key. False covers both an
	      // invalid signature and an error, and LastErrorText tells them apart.
	      int retVal = CkDsaU_VerifyW(m_pObj);
	      return (retVal == 0) ? false : true;

	    }

	    /// <summary>
	    /// Verify that the current key components are sufficient and consistent.
	    /// </summary>
	    /// <returns>true for success, false for failure</returns>
	    public bool VerifyKey()
	    {
	      // Checks only the key that is currently loaded, not Hash or Signature.
	      int retVal = CkDsaU_VerifyKeyW(m_pObj);
	      return (retVal == 0) ? false : true;

	    }

	  }

	#pragma warning restore 1591
}
