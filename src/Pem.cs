using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Represents the PEM (Privacy Enhanced Mail) format for encoding keys and certificates.
	/// </summary>
	/// <remarks>
	/// <para>
	///  A Pem object holds certificates, private keys, public keys and certificate signing requests,
	/// and converts them between formats such as PEM, P7B, PFX and JKS.
	/// </para>
	/// </remarks>
	public class Pem : CkObject
	{

		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_Create2W(int bCallbackOwned);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_DisposeW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getAppendModeW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putAppendModeW(IntPtr objHandle, int newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_debugLogFilePathW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getHeartbeatMsW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putHeartbeatMsW(IntPtr objHandle, int newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_lastErrorHtmlW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_lastErrorTextW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_lastErrorXmlW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getLastMethodSuccessW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getNumCertsW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getNumCsrsW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getNumPrivateKeysW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getNumPublicKeysW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_privateKeyFormatW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putPrivateKeyFormatW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_publicKeyFormatW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putPublicKeyFormatW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_getVerboseLoggingW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_versionW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_AddCertW(IntPtr objHandle, IntPtr cert, int includeChain);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_AddItemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string itemType, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string itemData);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_AddPrivateKeyW(IntPtr objHandle, IntPtr privateKey);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_AddPrivateKey2W(IntPtr objHandle, IntPtr privKey, IntPtr certChain);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_AddPublicKeyW(IntPtr objHandle, IntPtr pubkey);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_ClearW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_GetCertW(IntPtr objHandle, int index);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_getEncodedItemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string itemType, [MarshalAs(UnmanagedType.LPWStr)] string itemSubType, [MarshalAs(UnmanagedType.LPWStr)] string encoding, int index);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_GetPrivateKeyW(IntPtr objHandle, int index);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_GetPublicKeyW(IntPtr objHandle, int index);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_LoadP7bW(IntPtr objHandle, IntPtr p7bData);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_LoadP7bAsyncW(IntPtr objHandle, IntPtr p7bData);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_LoadP7bFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_LoadP7bFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_LoadPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemContent, [MarshalAs(UnmanagedType.LPWStr)] string password);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_LoadPemAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemContent, [MarshalAs(UnmanagedType.LPWStr)] string password);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_LoadPemFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_LoadPemFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_RemoveCertW(IntPtr objHandle, int index);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_RemovePrivateKeyW(IntPtr objHandle, int index);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern int CkPemU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_ToJksW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string alias, [MarshalAs(UnmanagedType.LPWStr)] string password);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_toPemW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_toPemExW(IntPtr objHandle, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, [MarshalAs(UnmanagedType.LPWStr)] string encryptAlg, [MarshalAs(UnmanagedType.LPWStr)] string password);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern IntPtr CkPemU_ToPfxW(IntPtr objHandle);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_setFnAbortCheckW(IntPtr objHandle, AbortCheck ckFunc);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_setFnPercentDoneW(IntPtr objHandle, PercentDone ckFunc);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo ckFunc);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted ckFunc);
		    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		    static extern void CkPemU_setFnTextDataW(IntPtr objHandle, TextData ckFunc);
		

		IntPtr m_pObj;

		bool m_needDisposal = false;
		AbortCheck m_abortCheckCb;
		PercentDone m_percentDoneCb;
		ProgressInfo m_progressInfoCb;
		TaskIdCompleted m_taskIdCompletedCb;
		TextData m_textDataCb;

		public Pem()
		: base()
		{
			// Passing 1 creates the native object with its callbacks owned by this instance; the
			// handle is freed in disposeUnmanaged.
			m_pObj = CkPemU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a handle the native side has already created, as GetCert and ToPfx do for their
		/// own types. This object takes ownership and frees the handle on dispose, so the caller
		/// must not free it separately.
		/// </summary>
		public Pem(IntPtr p)
		: base()
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag is cleared before the native call, so a second call from Dispose or the
			// finalizer finds it false and never frees the same handle twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The field is zeroed before the handle is released, so no path through this
				// object can reach a freed pointer; later native calls receive IntPtr.Zero
				// instead.
				IntPtr tempObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkPemU_DisposeW(tempObj);
			}
		}

		/// <summary>
		/// The finalizer releases the native object when the caller never disposed it. Because
		/// disposeUnmanaged guards itself with m_needDisposal, running after an explicit dispose is
		/// harmless.
		/// </summary>
		~Pem()
		{
			disposeUnmanaged();
		}


		/// <summary>
		/// Gets the pointer to the unmanaged code object.  Only needed to interface directly with the C interface
		/// of the native library.
		/// </summary>
		public IntPtr getImpl()
		{
			// Callers must not free this handle; it stays owned by this object and becomes
			// IntPtr.Zero after disposal.
			return m_pObj;
		}

// Begin Callback functions

        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool), Out()] out Boolean abort);



        /// <summary>
        /// pctDone arrives as a 32-bit integer. Setting abort to true asks the running operation to
        /// stop.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool), Out()] out Boolean abort);



        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);



        public delegate void TaskIdCompleted(int taskId);



        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);




		/// <summary>
		/// Only the delegate is passed to native code; this wrapper keeps a reference to it, so the
		/// garbage collector cannot collect it while native code still holds the pointer.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkPemU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkPemU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkPemU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkPemU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkPemU_setFnTextDataW(m_pObj,callbackObj);
		}
// End Callback functions

		/// <summary>
		/// Gets or sets the append mode of the native object.
		/// </summary>
		public Boolean AppendMode {
			get {
				// The native side reports booleans as int; any nonzero value counts as true.
				int n = CkPemU_getAppendModeW(m_pObj);
				if (n == 0) { return false; }
				else { return true; }
			}
			set {
				// true is sent as 1 and false as 0, matching the int convention of the native
				// interface.
				CkPemU_putAppendModeW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// If not an empty string, specifies the path of a text log file for detailed logs.
		/// </summary>
		public System.String DebugLogFilePath {
			get { return ckFromUni(CkPemU_debugLogFilePathW(this.m_pObj)); }
			set { CkPemU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Determines how often the AbortCheck callback may be called, in milliseconds.
		/// </summary>
		public Int32 HeartbeatMs {
			get { return CkPemU_getHeartbeatMsW(m_pObj); }
			set { CkPemU_putHeartbeatMsW(m_pObj, value); }
		}

		/// <summary>
		/// Provides verbose information about the last method call (if an error occurred, such as when a method returns false).
		/// </summary>
		public System.String LastErrorHtml {
			get { return ckFromUni(CkPemU_lastErrorHtmlW(this.m_pObj)); }
		}

		/// <summary>
		/// Provides verbose information about the last method call (if an error occurred, such as when a method returns false).
		/// </summary>
		public System.String LastErrorText {
			get { return ckFromUni(CkPemU_lastErrorTextW(this.m_pObj)); }
		}

		/// <summary>
		/// Provides verbose information about the last method call (if an error occurred, such as when a method returns false).
		/// </summary>
		public System.String LastErrorXml {
			get { return ckFromUni(CkPemU_lastErrorXmlW(this.m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the last called method.
		/// </summary>
		public Boolean LastMethodSuccess {
			get {
				int n = CkPemU_getLastMethodSuccessW(m_pObj);
				if (n == 0) { return false; }
				else { return true; }
			}
			set {
				CkPemU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Returns the number of certificates loaded in the PEM.  The GetCert method can accept an index from
		/// 0 through NumCerts - 1.
		/// </summary>
		public Int32 NumCerts {
			// Valid GetCert and RemoveCert indices are 0 through NumCerts - 1; with 0
			// certificates, every index is out of range.
			get { return CkPemU_getNumCertsW(m_pObj); }
		}

		/// <summary>
		/// Returns the number of certificate signing requests (CSRs) in the PEM.  The CSRs can be accessed via the GetEncodedItem method.
		/// </summary>
		public Int32 NumCsrs {
			get { return CkPemU_getNumCsrsW(m_pObj); }
		}

		/// <summary>
		/// Returns the number of private keys loaded in the PEM.  The GetPrivateKey method
		/// can accept an index from 0 through NumPrivateKeys - 1.
		/// </summary>
		public Int32 NumPrivateKeys {
			get { return CkPemU_getNumPrivateKeysW(m_pObj); }
		}

		/// <summary>
		/// Returns the number of public keys loaded in the PEM.  The GetPublicKey method
		/// can accept an index from 0 through NumPublicKeys - 1.
		/// </summary>
		public Int32 NumPublicKeys {
			get { return CkPemU_getNumPublicKeysW(m_pObj); }
		}

		/// <summary>
		/// The format used when private keys are output.
		/// </summary>
		public System.String PrivateKeyFormat {
			get { return ckFromUni(CkPemU_privateKeyFormatW(this.m_pObj)); }
			set { CkPemU_putPrivateKeyFormatW(m_pObj, value); }
		}

		/// <summary>
		/// The format used when public keys are output.
		/// </summary>
		public System.String PublicKeyFormat {
			get { return ckFromUni(CkPemU_publicKeyFormatW(this.m_pObj)); }
			set { CkPemU_putPublicKeyFormatW(m_pObj, value); }
		}

		/// <summary>
		/// If true, causes verbose logging to be available in the LastErrorText property.
		/// </summary>
		public Boolean VerboseLogging {
			get {
				int n = CkPemU_getVerboseLoggingW(m_pObj);
				if (n == 0) { return false; }
				else { return true; }
			}
			set {
				CkPemU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Returns the version number of the native library.
		/// </summary>
		public System.String Version {
			get { return ckFromUni(CkPemU_versionW(this.m_pObj)); }
		}

		/// <summary>
		/// Adds a certificate.
		/// </summary>
		public Boolean AddCert(Chilkat.Cert cert, Boolean includeChain) {
			// A null certificate is passed as IntPtr.Zero rather than throwing, so the native call
			// decides the outcome and normally reports failure through the return value.
			int retVal = CkPemU_AddCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), (includeChain == false) ? 0 : 1);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Adds an arbitrary item to the PEM. Must specify the type, encoding, and item data.
		/// </summary>
		public Boolean AddItem(System.String itemType, System.String encoding, System.String itemData) {
			int retVal = CkPemU_AddItemW(m_pObj, itemType, encoding, itemData);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Adds a private key to the Pem object.
		/// </summary>
		public Boolean AddPrivateKey(Chilkat.PrivateKey privateKey) {
			int retVal = CkPemU_AddPrivateKeyW(m_pObj, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Adds a private key to the Pem object along with its certificate chain.
		/// </summary>
		public Boolean AddPrivateKey2(Chilkat.PrivateKey privKey, Chilkat.CertChain certChain) {
			// Either argument may be null and is then sent as IntPtr.Zero; a key with no chain is
			// left to the native side to accept or reject.
			int retVal = CkPemU_AddPrivateKey2W(m_pObj, (privKey == null) ? IntPtr.Zero : privKey.getImpl(), (certChain == null) ? IntPtr.Zero : certChain.getImpl());
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Adds a public key.
		/// </summary>
		public Boolean AddPublicKey(Chilkat.PublicKey pubkey) {
			int retVal = CkPemU_AddPublicKeyW(m_pObj, (pubkey == null) ? IntPtr.Zero : pubkey.getImpl());
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Clears the Pem object.
		/// </summary>
		public Boolean Clear() {
			int retVal = CkPemU_ClearW(m_pObj);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Returns a certificate, given an index. Indices start at 0 and go to NumCerts - 1.
		/// </summary>
		public Chilkat.Cert GetCert(int index) {
			// An out-of-range index or a failure yields a zero handle, which becomes null here
			// instead of an exception. A non-null result owns its own native handle.
			IntPtr retVal = CkPemU_GetCertW(m_pObj, index);
			Chilkat.Cert obj = null;
			if (retVal != IntPtr.Zero) {
				obj = new Chilkat.Cert(retVal);
			}
			return obj;
		}
		/// <summary>
		/// Returns an item selected by itemType, itemSubType and index, in the given encoding.
		/// </summary>
		public System.String GetEncodedItem(System.String itemType, System.String itemSubType, System.String encoding, int index) {
			// ckFromUni turns the returned native wide string into a managed string; what comes
			// back on failure depends on how it handles a zero pointer.
			IntPtr stemp0 = CkPemU_getEncodedItemW(m_pObj, itemType, itemSubType, encoding, index);
			return ckFromUni(stemp0);
		}

		/// <summary>
		/// Returns a private key, given an index. Indices start at 0 and go to NumPrivateKeys - 1.
		/// </summary>
		public Chilkat.PrivateKey GetPrivateKey(int index) {
			IntPtr retVal = CkPemU_GetPrivateKeyW(m_pObj, index);
			Chilkat.PrivateKey obj = null;
			if (retVal != IntPtr.Zero) {
				obj = new Chilkat.PrivateKey(retVal);
			}
			return obj;
		}
		/// <summary>
		/// Returns a public key, given an index. Indices start at 0 and go to NumPublicKeys - 1.
		/// </summary>
		public Chilkat.PublicKey GetPublicKey(int index) {
			IntPtr retVal = CkPemU_GetPublicKeyW(m_pObj, index);
			Chilkat.PublicKey obj = null;
			if (retVal != IntPtr.Zero) {
				obj = new Chilkat.PublicKey(retVal);
			}
			return obj;
		}
		/// <summary>
		/// Loads a BER or DER formatted PKCS#7 certificate bundle.
		/// </summary>
		public Boolean LoadP7b(byte[] p7bData) {
			// The byte array is copied into a native byte buffer. Both the unmanaged copy and the
			// buffer wrapper are freed below after the call returns, whether the load succeeded or
			// not.
			IntPtr bObject_p7bData0 = newCkByteData();
			IntPtr bByteData0 = ckFromBytes(p7bData, bObject_p7bData0);

			int retVal = CkPemU_LoadP7bW(m_pObj, bObject_p7bData0);

			// ckFromBytes can return IntPtr.Zero, so the free is guarded; the wrapper from
			// newCkByteData is always disposed on the next line.
			if (bByteData0 != IntPtr.Zero) { Marshal.FreeHGlobal(bByteData0); }
			disposeCkByteData(bObject_p7bData0);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the LoadP7b method with the arguments provided.
		/// </summary>
		public Task LoadP7bAsync(byte[] p7bData) {
			IntPtr bObject_p7bData0 = newCkByteData();
			IntPtr bByteData0 = ckFromBytes(p7bData, bObject_p7bData0);

			// The native buffer is freed as soon as this call returns, even though the task has
			// not run yet. The task must therefore not rely on this buffer after creation.
			IntPtr retVal = CkPemU_LoadP7bAsyncW(m_pObj, bObject_p7bData0);

			if (bByteData0 != IntPtr.Zero) { Marshal.FreeHGlobal(bByteData0); }
			disposeCkByteData(bObject_p7bData0);
			// A zero handle means the native side could not create the task; callers receive null
			// rather than an exception and should check LastErrorText.
			if (retVal == IntPtr.Zero) {
				return null;
			}
			else {
				return new Chilkat.Task(retVal);
			}
		}
		/// <summary>
		/// Loads a .p7b certificate bundle file.
		/// </summary>
		public Boolean LoadP7bFile(System.String path) {
			int retVal = CkPemU_LoadP7bFileW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Creates an asynchronous task to call the LoadP7bFile method with the arguments provided.
		/// </summary>
		public Chilkat.Task LoadP7bFileAsync(System.String path) {
			IntPtr retVal = CkPemU_LoadP7bFileAsyncW(m_pObj, path);
			if (retVal == IntPtr.Zero) {
				return null;
			}
			else {
				return new Chilkat.Task(retVal);
			}
		}
		/// <summary>
		/// Loads PEM data containing certs, keys, CSRs, or other items.
		/// </summary>
		public Boolean LoadPem(System.String pemContent, System.String password) {
			int retVal = CkPemU_LoadPemW(m_pObj, pemContent, password);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Creates an asynchronous task to call the LoadPem method with the arguments provided.
		/// </summary>
		public Chilkat.Task LoadPemAsync(System.String pemContent, System.String password) {
			IntPtr retVal = CkPemU_LoadPemAsyncW(m_pObj, pemContent, password);
			if (retVal == IntPtr.Zero) {
				return null;
			}
			else {
				return new Chilkat.Task(retVal);
			}
		}
		/// <summary>
		/// Load a PEM file containing certs, keys, CSRs, or other items.
		/// </summary>
		public Boolean LoadPemFile(System.String path, System.String password) {
			int retVal = CkPemU_LoadPemFileW(m_pObj, path, password);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Creates an asynchronous task to call the LoadPemFile method with the arguments provided.
		/// </summary>
		public Chilkat.Task LoadPemFileAsync(System.String path, System.String password) {
			IntPtr retVal = CkPemU_LoadPemFileAsyncW(m_pObj, path, password);
			if (retVal == IntPtr.Zero) {
				return null;
			}
			else {
				return new Chilkat.Task(retVal);
			}
		}
		/// <summary>
		/// Removes a certificate.  Indices start at 0 and go to NumCerts - 1.
		/// </summary>
		public Boolean RemoveCert(int index) {
			// Removing an item shifts the indices of the items after it down by one, so code that
			// removes several items by index should go from the highest index to the lowest.
			int retVal = CkPemU_RemoveCertW(m_pObj, index);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Removes a private key.  Indices start at 0 and go to NumPrivateKeys - 1.
		/// </summary>
		public Boolean RemovePrivateKey(int index) {
			int retVal = CkPemU_RemovePrivateKeyW(m_pObj, index);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Save the last-error information to a file.
		/// </summary>
		public Boolean SaveLastError(System.String path) {
			int retVal = CkPemU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}
		/// <summary>
		/// Converts the PEM to a JavaKeyStore (JKS). The "alias" is the JKS internal name for the private key, and the password protects the JKS.
		/// </summary>
		public Chilkat.JavaKeyStore ToJks(System.String alias, System.String password) {
			// A zero handle, for example when there is no private key to store under the alias,
			// becomes null; the returned keystore owns its native handle.
			IntPtr retVal = CkPemU_ToJksW(m_pObj, alias, password);
			Chilkat.JavaKeyStore obj = null;
			if (retVal != IntPtr.Zero) {
				obj = new Chilkat.JavaKeyStore(retVal);
			}
			return obj;
		}
		/// <summary>
		/// Returns a PEM string containing all private keys, public keys, and certificates.
		/// </summary>
		public System.String ToPem() {
			IntPtr stemp0 = CkPemU_toPemW(m_pObj);
			return ckFromUni(stemp0);
		}
		/// <summary>
		/// Returns the PEM formatted data with control over what is output, optionally encrypted with encryptAlg and password.
		/// </summary>
		public System.String ToPemEx(Boolean extendedAttrs, Boolean noKeys, Boolean noCerts, Boolean noCaCerts, System.String encryptAlg, System.String password) {
			// Each flag is converted to 0 or 1. encryptAlg and password apply only to private keys
			// that are written out, so setting noKeys leaves them with nothing to protect.
			IntPtr stemp0 = CkPemU_toPemExW(m_pObj, (extendedAttrs == false) ? 0 : 1, (noKeys == false) ? 0 : 1, (noCerts == false) ? 0 : 1, (noCaCerts == false) ? 0 : 1, encryptAlg, password);
			return ckFromUni(stemp0);
		}
		/// <summary>
		/// Converts the PEM to a PFX (PKCS12) object.
		/// </summary>
		public Chilkat.Pfx ToPfx() {
			// Returns null when the native conversion fails; check LastErrorText for the reason.
			IntPtr retVal = CkPemU_ToPfxW(m_pObj);
			Chilkat.Pfx obj = null;
			if (retVal != IntPtr.Zero) {
				obj = new Chilkat.Pfx(retVal);
			}
			return obj;
		}
	}
}
