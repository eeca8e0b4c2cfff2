/*
 * Wraps one native RSA object in a managed class. The properties and public methods, other than
 * getImpl, forward to platform-invoke entry points in a single native library and pass along the
 * handle held in m_pObj. Byte arrays cross the boundary through temporary native byte containers
 * that are built before each call and released after it. Results come back in one of two ways: in
 * an output container that is copied to a managed array, or as a native string pointer converted
 * by ckFromUni. Booleans travel as ints, with zero meaning false. The handle is created or adopted
 * in a constructor and released at most once by disposeUnmanaged, after which m_pObj is zero.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;



	/// <summary>
	/// Each instance owns one native object. Values set through the properties, such as
	/// EncodingMode, OaepPadding and Charset, are written to that object through its handle, so
	/// they are in place for every later call made on the same instance.
	/// </summary>
	public class Rsa : CkObject
	{
		/// <summary>
		/// Native handle passed as the first argument to each imported function that takes one. A
		/// constructor sets it, and disposeUnmanaged resets it to IntPtr.Zero.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// All imports use the same native library with CharSet.Unicode, so each managed string
		/// argument is marshaled as a UTF-16 wide string. Strings coming back are declared as
		/// IntPtr rather than string, so the wrapper converts them itself with ckFromUni.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_DisposeW(IntPtr handle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_charsetW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putCharsetW(IntPtr objHandle, string newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_encodingModeW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putEncodingModeW(IntPtr objHandle, string newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_lastErrorTextW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_lastErrorXmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_getLittleEndianW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putLittleEndianW(IntPtr objHandle, int newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_getNoUnpadW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putNoUnpadW(IntPtr objHandle, int newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_getNumBitsW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_oaepHashW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putOaepHashW(IntPtr objHandle, string newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_getOaepPaddingW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putOaepPaddingW(IntPtr objHandle, int newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkRsaU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_versionW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_DecryptBytesW(IntPtr objHandle, IntPtr inData, int usePrivateKey, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_DecryptBytesENCW(IntPtr objHandle, string str, int bUsePrivateKey, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_decryptStringW(IntPtr objHandle, IntPtr binarySig, int usePrivateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_decryptStringENCW(IntPtr objHandle, string encodedSig, int usePrivateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_EncryptBytesW(IntPtr objHandle, IntPtr binaryData, int usePrivateKey, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_encryptBytesENCW(IntPtr objHandle, IntPtr data, int bUsePrivateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_EncryptStringW(IntPtr objHandle, string stringToEncrypt, int usePrivateKey, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_encryptStringENCW(IntPtr objHandle, string str, int bUsePrivateKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_exportPrivateKeyW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_ExportPrivateKeyObjW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_exportPublicKeyW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_ExportPublicKeyObjW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_GenerateKeyW(IntPtr objHandle, int numBits);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_ImportPrivateKeyW(IntPtr objHandle, string xmlKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_ImportPrivateKeyObjW(IntPtr objHandle, IntPtr key);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_ImportPublicKeyW(IntPtr objHandle, string xmlKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_ImportPublicKeyObjW(IntPtr objHandle, IntPtr key);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslSignBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_openSslSignBytesENCW(IntPtr objHandle, IntPtr data);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslSignStringW(IntPtr objHandle, string str, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_openSslSignStringENCW(IntPtr objHandle, string str);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslVerifyBytesW(IntPtr objHandle, IntPtr signature, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslVerifyBytesENCW(IntPtr objHandle, string str, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_openSslVerifyStringW(IntPtr objHandle, IntPtr data);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_openSslVerifyStringENCW(IntPtr objHandle, string str);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_SaveLastErrorW(IntPtr objHandle, string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_SignBytesW(IntPtr objHandle, IntPtr binaryData, string hashAlgorithm, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_signBytesENCW(IntPtr objHandle, IntPtr binaryData, string hashAlgorithm);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_SignHashW(IntPtr objHandle, IntPtr hashBytes, string hashAlg, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_signHashENCW(IntPtr objHandle, string encodedHash, string hashAlg);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_SignStringW(IntPtr objHandle, string strToBeHashed, string hashAlgorithm, IntPtr outData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_signStringENCW(IntPtr objHandle, string strToBeHashed, string hashAlgorithm);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRsaU_snkToXmlW(IntPtr objHandle, string filename);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_UnlockComponentW(IntPtr objHandle, string unlockCode);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyBytesW(IntPtr objHandle, IntPtr originalData, string hashAlgorithm, IntPtr signatureBytes);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyBytesENCW(IntPtr objHandle, IntPtr originalData, string hashAlgorithm, string encodedSig);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyHashW(IntPtr objHandle, IntPtr hashBytes, string hashAlg, IntPtr sigBytes);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyHashENCW(IntPtr objHandle, string encodedHash, string hashAlg, string encodedSig);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyPrivateKeyW(IntPtr objHandle, string xml);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyStringW(IntPtr objHandle, string originalString, string hashAlgorithm, IntPtr binarySig);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkRsaU_VerifyStringENCW(IntPtr objHandle, string originalString, string hashAlgorithm, string encodedSig);
		/// <summary>
		/// True while this wrapper still has to release m_pObj. It is cleared before the release,
		/// so the native dispose function runs at most once per wrapper.
		/// </summary>
		private bool m_needDisposal;

		/// <summary>
		/// Creates a fresh native object and marks it as owned, so disposeUnmanaged will release
		/// it.
		/// </summary>
		public Rsa()
		{
			m_pObj = CkRsaU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and sets m_needDisposal to true, so this wrapper releases pObj
		/// when disposed. Whoever supplied pObj must therefore not release it a second time.
		/// </summary>
		public Rsa(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object at most once. The flag is cleared and m_pObj zeroed before
		/// CkRsaU_DisposeW runs, so any repeat call, including one from the finalizer, finds
		/// m_needDisposal false and does nothing.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied to tmp and the field zeroed first, so any property or
				// method call made after disposal passes IntPtr.Zero and never the released
				// handle.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkRsaU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Fallback that releases the native object when the wrapper is collected. The guard in
		/// disposeUnmanaged makes this do nothing if the object was already released.
		/// </summary>
		~Rsa()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle, which is still owned by this wrapper, in the same way the import
		/// methods below read the handles of PrivateKey and PublicKey. Returns IntPtr.Zero once the
		/// wrapper is disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

        /// <summary>
		/// The charset used to convert strings to bytes when encrypting, signing or verifying strings.
        /// </summary>
		public string Charset {
			// Each string getter receives a native string pointer and converts it with ckFromUni.
			// This code does not free the pointer.
			get { return ckFromUni(CkRsaU_charsetW(m_pObj)); }
			set { CkRsaU_putCharsetW(m_pObj, value); }
		}

        /// <summary>
		/// If not empty, is the full path to a debug log file.
        /// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkRsaU_debugLogFilePathW(m_pObj)); }
			set { CkRsaU_putDebugLogFilePathW(m_pObj, value); }
		}

        /// <summary>
		/// Controls the string encoding mode used for all encoding/decoding operations, such as
		/// "base64" or "hex".
        /// </summary>
		public string EncodingMode {
			get { return ckFromUni(CkRsaU_encodingModeW(m_pObj)); }
			// The mode stored here governs how every ENC method below decodes its encoded input
			// and encodes its output. Text produced under one mode, for example hex, has to be
			// read back while the same mode is set.
			set { CkRsaU_putEncodingModeW(m_pObj, value); }
		}

        /// <summary>
		/// Indicates the text that would be returned by LastErrorText, but formatted with HTML markup.
        /// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkRsaU_lastErrorHtmlW(m_pObj)); }
		}

        /// <summary>
		/// The text describing why the last method call failed. If the last method call succeeded, then the <c>LastErrorText</c>
		/// property probably contains some informational notes about what happened inside the method.
        /// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkRsaU_lastErrorTextW(m_pObj)); }
		}

        /// <summary>
		/// Indicates the text that would be returned by LastErrorText, but formatted as XML.
        /// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkRsaU_lastErrorXmlW(m_pObj)); }
		}

        /// <summary>
		/// <para>A sticky value pertaining to the last method called that succeeded or failed. Most methods return a simple <c>bool</c> to indicate success or failure and this property equals the return value. </para>
        /// </summary>
		public bool LastMethodSuccess {
			get {
				// Any nonzero native value, for example 1 or 2, reads as true. Only zero reads as
				// false.
				int retVal = CkRsaU_getLastMethodSuccessW(m_pObj);
				return (retVal != 0) ? true : false;
			}
			// true is stored as 1 and false as 0, matching the getter's nonzero test.
			set { CkRsaU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

        /// <summary>
		/// Indicates whether the data is in big-endian (false) or little-endian (true) order.
        /// </summary>
		public bool LittleEndian {
			get {
				int retVal = CkRsaU_getLittleEndianW(m_pObj);
				return (retVal != 0) ? true : false;
			}
			set { CkRsaU_putLittleEndianW(m_pObj, value ? 1 : 0); }
		}

        /// <summary>
		/// <para>Indicates whether the PKCS1 padding should be removed when decrypting. The property should only be set by advanced users.</para>
        /// </summary>
		public bool NoUnpad {
			get {
				int retVal = CkRsaU_getNoUnpadW(m_pObj);
				return (retVal != 0) ? true : false;
			}
			set { CkRsaU_putNoUnpadW(m_pObj, value ? 1 : 0); }
		}

        /// <summary>
		/// The key size, in bits.
        /// </summary>
		public int NumBits {
			// Read-only, because no put entry point is imported for the key size.
			get { return CkRsaU_getNumBitsW(m_pObj); }
		}

        /// <summary>
		/// The message digest to use for OAEP padding, such as "sha1" or "sha256".
        /// </summary>
		public string OaepHash {
			get { return ckFromUni(CkRsaU_oaepHashW(m_pObj)); }
			set { CkRsaU_putOaepHashW(m_pObj, value); }
		}

        /// <summary>
		/// <para>Indicates whether OAEP padding should be used when encrypting/decrypting.</para>
        /// </summary>
		public bool OaepPadding {
			get {
				int retVal = CkRsaU_getOaepPaddingW(m_pObj);
				return (retVal != 0) ? true : false;
			}
			set { CkRsaU_putOaepPaddingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Stored on the native object as 1 or 0, like the other boolean properties.
		/// </summary>
		public bool VerboseLogging {
			get {
				int retVal = CkRsaU_getVerboseLoggingW(m_pObj);
				return (retVal != 0) ? true : false;
			}
			set { CkRsaU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string that ckFromUni converts from a native pointer.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkRsaU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Decrypts binary input. usePrivateKey is sent as 1 for true and 0 for false, and the
		/// plaintext comes back through an output container.
		/// </summary>
		public byte[] DecryptBytes(byte[] inData, bool usePrivateKey)
		{
			// outData is created before the call so the native function has a container to fill.
			// It is read and released only after the call.
			IntPtr outData = newCkByteData();
			IntPtr inData_ck = newCkByteData();
			// ckFromBytes loads inData into inData_ck and returns a pointer. When that pointer is
			// non-zero, this method frees it with Marshal.FreeHGlobal.
			IntPtr inData_ptr = ckFromBytes(inData,inData_ck);

			int retVal = CkRsaU_DecryptBytesW(m_pObj,inData_ck,((usePrivateKey)?1:0),outData);
			// The input buffer and its container are released only after the native call returns,
			// because the call receives its input through inData_ck.
			if (inData_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(inData_ptr);
			disposeCkByteData(inData_ck);

			// ckToBytes copies the container into a managed array before disposeCkByteData
			// releases the container. Swapping these two steps would read from a released
			// container.
			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		/// <summary>
		/// The ciphertext arrives as a string that is decoded on the native side according to
		/// EncodingMode. Only the binary output needs a container here.
		/// </summary>
		public byte[] DecryptBytesENC(string str, bool bUsePrivateKey)
		{
			IntPtr outData = newCkByteData();
			CkRsaU_DecryptBytesENCW(m_pObj,str,((bUsePrivateKey)?1:0),outData);
			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		/// <summary>
		/// Binary input with string output: the input follows the container sequence of
		/// DecryptBytes, while the result is a native string pointer converted after the input is
		/// released.
		/// </summary>
		public string DecryptString(byte[] binarySig, bool usePrivateKey)
		{
			IntPtr binarySig_ck = newCkByteData();
			IntPtr binarySig_ptr = ckFromBytes(binarySig,binarySig_ck);

			IntPtr p = CkRsaU_decryptStringW(m_pObj,binarySig_ck,((usePrivateKey)?1:0));
			if (binarySig_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(binarySig_ptr);
			disposeCkByteData(binarySig_ck);
			return ckFromUni(p);
		}

		/// <summary>
		/// Input and output are both strings, so no byte containers are built and the method is a
		/// single native call.
		/// </summary>
		public string DecryptStringENC(string encodedSig, bool usePrivateKey)
		{
			IntPtr p = CkRsaU_decryptStringENCW(m_pObj,encodedSig,((usePrivateKey)?1:0));
			return ckFromUni(p);
		}

		/// <summary>
		/// Follows the same five steps as DecryptBytes: build the output and input containers,
		/// call, free the input buffer and container, then copy and release the output.
		/// </summary>
		public byte[] EncryptBytes(byte[] binaryData, bool usePrivateKey)
		{
			IntPtr outData = newCkByteData();
			IntPtr binaryData_ck = newCkByteData();
			IntPtr binaryData_ptr = ckFromBytes(binaryData,binaryData_ck);

			int retVal = CkRsaU_EncryptBytesW(m_pObj,binaryData_ck,((usePrivateKey)?1:0),outData);
			if (binaryData_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(binaryData_ptr);
			disposeCkByteData(binaryData_ck);

			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		/// <summary>
		/// Raw bytes in and encoded text out, so only the input needs a container. The returned
		/// text follows the current EncodingMode.
		/// </summary>
		public string EncryptBytesENC(byte[] data, bool bUsePrivateKey)
		{
			IntPtr data_ck = newCkByteData();
			IntPtr data_ptr = ckFromBytes(data,data_ck);

			IntPtr p = CkRsaU_encryptBytesENCW(m_pObj,data_ck,((bUsePrivateKey)?1:0));
			if (data_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(data_ptr);
			disposeCkByteData(data_ck);

			return ckFromUni(p);
		}

		/// <summary>
		/// The string goes directly to the native call, which converts it to bytes according to
		/// Charset. Only the encrypted output uses a container.
		/// </summary>
		public byte[] EncryptString(string stringToEncrypt, bool usePrivateKey)
		{
			IntPtr outData = newCkByteData();
			CkRsaU_EncryptStringW(m_pObj,stringToEncrypt,((usePrivateKey)?1:0),outData);
			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		public string EncryptStringENC(string str, bool bUsePrivateKey)
		{
			IntPtr p = CkRsaU_encryptStringENCW(m_pObj,str,((bUsePrivateKey)?1:0));
			return ckFromUni(p);
		}

		/// <summary>
		/// The key comes back as a native string pointer converted by ckFromUni. No containers are
		/// involved.
		/// </summary>
		public string ExportPrivateKey()
		{
			IntPtr p = CkRsaU_exportPrivateKeyW(m_pObj);
			return ckFromUni(p);
		}

        /// <summary>
		/// Creates an instance of the <c>PrivateKey</c> class based on the internal RSA private key contained within the Rsa object
		/// and returns the object handle.
        /// </summary>
		public PrivateKey ExportPrivateKeyObj()
		{
			// A zero handle from the native call becomes null, so callers must test for null. A
			// non-zero handle is wrapped in a new PrivateKey.
			IntPtr retP = CkRsaU_ExportPrivateKeyObjW(m_pObj);
			if (retP == IntPtr.Zero) {
				return null;
			}
			return new PrivateKey(retP);
		}

		public string ExportPublicKey()
		{
			IntPtr p = CkRsaU_exportPublicKeyW(m_pObj);
			return ckFromUni(p);
		}

        /// <summary>
		/// Creates an instance of the <c>PublicKey</c> class based on the internal RSA public key contained within the Rsa object
		/// and returns the object handle.
        /// </summary>
  		public PublicKey ExportPublicKeyObj()
		{
			// Same rule as ExportPrivateKeyObj: a zero handle gives null, and any other handle is
			// wrapped in a new PublicKey.
			IntPtr retP = CkRsaU_ExportPublicKeyObjW(m_pObj);
			if (retP == IntPtr.Zero) {
				return null;
			}
			return new PublicKey(retP);
		}

		/// <summary>
		/// numBits goes to the native call unchanged, for example 2048. Only a native result of
		/// zero becomes false.
		/// </summary>
		public bool GenerateKey(int numBits)
		{
			int retVal = CkRsaU_GenerateKeyW(m_pObj,numBits);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The key text is marshaled as UTF-16. Any nonzero native result maps to true.
		/// </summary>
		public bool ImportPrivateKey(string xmlKey)
		{
			int retVal = CkRsaU_ImportPrivateKeyW(m_pObj,xmlKey);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// Imports the RSA private key contained within a <c>PrivateKey</c> object.
        /// </summary>
  		public bool ImportPrivateKeyObj(PrivateKey key)
		{
			// A null key is sent as IntPtr.Zero instead of causing a dereference here. Otherwise
			// the key's own handle is passed, and this method does not dispose the key object.
			int retVal = CkRsaU_ImportPrivateKeyObjW(m_pObj,(key == null) ? System.IntPtr.Zero : key.getImpl());
			return (retVal == 0) ? false : true;
		}

		public bool ImportPublicKey(string xmlKey)
		{
			int retVal = CkRsaU_ImportPublicKeyW(m_pObj,xmlKey);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// Imports the RSA public key contained within a <c>PublicKey</c> object.
        /// </summary>
   		public bool ImportPublicKeyObj(PublicKey key)
		{
			// Null handling is the same as in ImportPrivateKeyObj: null becomes IntPtr.Zero, and
			// the key object is left to the caller.
			int retVal = CkRsaU_ImportPublicKeyObjW(m_pObj,(key == null) ? System.IntPtr.Zero : key.getImpl());
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Input and output both use byte containers, released in the same order as in
		/// DecryptBytes.
		/// </summary>
		public byte[] OpenSslSignBytes(byte[] data)
		{
			IntPtr outData = newCkByteData();
			IntPtr data_ck = newCkByteData();
			IntPtr data_ptr = ckFromBytes(data,data_ck);

			int retVal = CkRsaU_OpenSslSignBytesW(m_pObj,data_ck,outData);
			if (data_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(data_ptr);
			disposeCkByteData(data_ck);

			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		/// <summary>
		/// The input bytes go in through a container, and the signature comes back as an encoded
		/// string pointer that is converted after the input is released.
		/// </summary>
		public string OpenSslSignBytesENC(byte[] data)
		{
			IntPtr data_ck = newCkByteData();
			IntPtr data_ptr = ckFromBytes(data,data_ck);

			IntPtr p = CkRsaU_openSslSignBytesENCW(m_pObj,data_ck);
			if (data_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(data_ptr);
			disposeCkByteData(data_ck);
			return ckFromUni(p);
		}

		/// <summary>
		/// The string is marshaled directly, so only the output bytes use a container.
		/// </summary>
		public byte[] OpenSslSignString(string str)
		{
			IntPtr outData = newCkByteData();
			CkRsaU_OpenSslSignStringW(m_pObj,str,outData);
			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		public string OpenSslSignStringENC(string str)
		{
			IntPtr p = CkRsaU_openSslSignStringENCW(m_pObj,str);
			return ckFromUni(p);
		}

		/// <summary>
		/// The signature goes in through one container and the recovered bytes come out through
		/// outData. The input container is released right after the call, and the output container
		/// after ckToBytes has copied it.
		/// </summary>
		public byte[] OpenSslVerifyBytes(byte[] signature)
		{
			IntPtr outData = newCkByteData();
			IntPtr signature_ck = newCkByteData();
			IntPtr signature_ptr = ckFromBytes(signature,signature_ck);

			int retVal = CkRsaU_OpenSslVerifyBytesW(m_pObj,signature_ck,outData);
			if (signature_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(signature_ptr);
			disposeCkByteData(signature_ck);

			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		/// <summary>
		/// The encoded signature is a plain string argument, so only the output needs a container.
		/// </summary>
		public byte[] OpenSslVerifyBytesENC(string str)
		{
			IntPtr outData = newCkByteData();
			CkRsaU_OpenSslVerifyBytesENCW(m_pObj,str,outData);
			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

		/// <summary>
		/// Binary signature in, recovered text out as a native string pointer. The input buffer and
		/// container are released before the conversion.
		/// </summary>
		public string OpenSslVerifyString(byte[] data)
		{
			IntPtr data_ck = newCkByteData();
			IntPtr data_ptr = ckFromBytes(data,data_ck);

			IntPtr p = CkRsaU_openSslVerifyStringW(m_pObj,data_ck);
			if (data_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(data_ptr);
			disposeCkByteData(data_ck);
			return ckFromUni(p);
		}

		public string OpenSslVerifyStringENC(string str)
		{
			IntPtr p = CkRsaU_openSslVerifyStringENCW(m_pObj,str);
			return ckFromUni(p);
		}

		/// <summary>
		/// path is passed through as a UTF-16 string, and a nonzero native result maps to true.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkRsaU_SaveLastErrorW(m_pObj,path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// hashAlgorithm is passed as text without being checked here. The data goes in through a
		/// container, and the signature comes back through outData.
		/// </summary>
		public byte[] SignBytes(byte[] binaryData, string hashAlgorithm)
		{
			IntPtr outData = newCkByteData();
			IntPtr binaryData_ck = newCkByteData();
			IntPtr binaryData_ptr = ckFromBytes(binaryData,binaryData_ck);

			int retVal = CkRsaU_SignBytesW(m_pObj,binaryData_ck,hashAlgorithm,outData);
			if (binaryData_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(binaryData_ptr);
			disposeCkByteData(binaryData_ck);

			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

        /// <summary>
		/// Returns the binary signature encoded according to the EncodingMode property.
        /// </summary>
		public string SignBytesENC(byte[] binaryData, string hashAlgorithm)
		{
			IntPtr binaryData_ck = newCkByteData();
			IntPtr binaryData_ptr = ckFromBytes(binaryData,binaryData_ck);

			// The encoded signature pointer is converted only after the input buffer and container
			// have been released. The conversion uses p alone.
			IntPtr p = CkRsaU_signBytesENCW(m_pObj,binaryData_ck,hashAlgorithm);
			if (binaryData_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(binaryData_ptr);
			disposeCkByteData(binaryData_ck);
			return ckFromUni(p);
		}

		/// <summary>
		/// hashBytes holds an already computed digest, and hashAlg names the algorithm that
		/// produced it. Both go to the native call, and the signature comes back in outData.
		/// </summary>
		public byte[] SignHash(byte[] hashBytes, string hashAlg)
		{
			IntPtr outData = newCkByteData();
			IntPtr hashBytes_ck = newCkByteData();
			IntPtr hashBytes_ptr = ckFromBytes(hashBytes,hashBytes_ck);

			int retVal = CkRsaU_SignHashW(m_pObj,hashBytes_ck,hashAlg,outData);
			if (hashBytes_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(hashBytes_ptr);
			disposeCkByteData(hashBytes_ck);

			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

        /// <summary>
		/// Signs the input hash and returns the binary signature encoded according to the current value of the EncodingMode
		/// property. This method is identical to <c>SignHash</c>, except that it directly returns the encoded signature.
        /// </summary>
		public string SignHashENC(string encodedHash, string hashAlg)
		{
			IntPtr p = CkRsaU_signHashENCW(m_pObj,encodedHash,hashAlg);
			return ckFromUni(p);
		}

		public byte[] SignString(string strToBeHashed, string hashAlgorithm)
		{
			IntPtr outData = newCkByteData();
			// The string is passed as UTF-16 and converted to bytes natively according to Charset.
			// Only the signature needs a container.
			CkRsaU_SignStringW(m_pObj,strToBeHashed,hashAlgorithm,outData);
			byte[] outDataBytes = ckToBytes(outData);
			disposeCkByteData(outData);
			return outDataBytes;
		}

        /// <summary>
		/// <para>Returns the binary signature encoded according to the EncodingMode property.</para>
        /// </summary>
		public string SignStringENC(string strToBeHashed, string hashAlgorithm)
		{
			IntPtr p = CkRsaU_signStringENCW(m_pObj,strToBeHashed,hashAlgorithm);
			return ckFromUni(p);
		}

        /// <summary>
		/// <para>Converts an .snk file to the Rsa object's XML format.</para>
        /// </summary>
		public string SnkToXml(string filename)
		{
			// filename is passed as a UTF-16 string, and the XML result comes back as a native
			// string pointer.
			IntPtr p = CkRsaU_snkToXmlW(m_pObj,filename);
			return ckFromUni(p);
		}

        /// <summary>
		/// <para>Unlocks the component.</para>
        /// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			int retVal = CkRsaU_UnlockComponentW(m_pObj,unlockCode);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies the signature bytes. Returns true for success or false for failure.</para>
        /// </summary>
		public bool VerifyBytes(byte[] originalData, string hashAlgorithm, byte[] signatureBytes)
		{
			// Two binary inputs need two containers, each with its own buffer pointer, and both
			// are released after the single native call. retVal is converted to bool only after
			// cleanup, so cleanup runs whether verification passes or fails.
			IntPtr originalData_ck = newCkByteData();
			IntPtr originalData_ptr = ckFromBytes(originalData,originalData_ck);
			IntPtr signatureBytes_ck = newCkByteData();
			IntPtr signatureBytes_ptr = ckFromBytes(signatureBytes,signatureBytes_ck);

			int retVal = CkRsaU_VerifyBytesW(m_pObj,originalData_ck,hashAlgorithm,signatureBytes_ck);
			if (originalData_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(originalData_ptr);
			disposeCkByteData(originalData_ck);
			if (signatureBytes_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(signatureBytes_ptr);
			disposeCkByteData(signatureBytes_ck);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies the encoded signature on an arbitrary length of bytes. The signature is encoded according to current value of the EncodingMode property. This method is identical to <c>VerifyBytes</c>, except that it accepts an encoded signature as input.</para>
        /// </summary>
		public bool VerifyBytesENC(byte[] originalData, string hashAlgorithm, string encodedSig)
		{
			IntPtr originalData_ck = newCkByteData();
			IntPtr originalData_ptr = ckFromBytes(originalData,originalData_ck);

			// The signature is a string decoded natively according to EncodingMode, so only
			// originalData needs a container.
			int retVal = CkRsaU_VerifyBytesENCW(m_pObj,originalData_ck,hashAlgorithm,encodedSig);
			if (originalData_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(originalData_ptr);
			disposeCkByteData(originalData_ck);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies the binary signature on a hash.</para>
        /// </summary>
		public bool VerifyHash(byte[] hashBytes, string hashAlg, byte[] sigBytes)
		{
			// Follows the same two-container sequence as VerifyBytes, with the digest taking the
			// place of the original data.
			IntPtr hashBytes_ck = newCkByteData();
			IntPtr hashBytes_ptr = ckFromBytes(hashBytes,hashBytes_ck);
			IntPtr sigBytes_ck = newCkByteData();
			IntPtr sigBytes_ptr = ckFromBytes(sigBytes,sigBytes_ck);

			int retVal = CkRsaU_VerifyHashW(m_pObj,hashBytes_ck,hashAlg,sigBytes_ck);
			if (hashBytes_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(hashBytes_ptr);
			disposeCkByteData(hashBytes_ck);
			if (sigBytes_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(sigBytes_ptr);
			disposeCkByteData(sigBytes_ck);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies the signature on a hash. The signature is encoded according to current value of the EncodingMode property. This method is identical to <c>VerifyHash</c>, except that it accepts an encoded signature as input.</para>
        /// </summary>
		public bool VerifyHashENC(string encodedHash, string hashAlg, string encodedSig)
		{
			// All three inputs are strings, so the call needs no containers. Only a result of zero
			// gives false.
			int retVal = CkRsaU_VerifyHashENCW(m_pObj,encodedHash,hashAlg,encodedSig);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies that an RSA private key is valid.</para>
        /// </summary>
		public bool VerifyPrivateKey(string xml)
		{
			int retVal = CkRsaU_VerifyPrivateKeyW(m_pObj,xml);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies a signature for a string.</para>
        /// </summary>
		public bool VerifyString(string originalString, string hashAlgorithm, byte[] binarySig)
		{
			// Only the signature is binary. originalString is passed directly and converted to
			// bytes natively according to Charset.
			IntPtr binarySig_ck = newCkByteData();
			IntPtr binarySig_ptr = ckFromBytes(binarySig,binarySig_ck);

			int retVal = CkRsaU_VerifyStringW(m_pObj,originalString,hashAlgorithm,binarySig_ck);
			if (binarySig_ptr!=IntPtr.Zero) Marshal.FreeHGlobal(binarySig_ptr);
			disposeCkByteData(binarySig_ck);
			return (retVal == 0) ? false : true;
		}

        /// <summary>
		/// <para>Verifies an encoded signature for a string.</para>
        /// </summary>
		public bool VerifyStringENC(string originalString, string hashAlgorithm, string encodedSig)
		{
			// All inputs are strings and go straight to the native call. Any nonzero result maps
			// to true.
			int retVal = CkRsaU_VerifyStringENCW(m_pObj,originalString,hashAlgorithm,encodedSig);
			return (retVal == 0) ? false : true;
		}
	}
}
