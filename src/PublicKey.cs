namespace Chilkat {

    using System;
    using System.Runtime.InteropServices;

	public class PublicKey : CkObject {
		private System.IntPtr m_pObj;

        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_CreateW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_CreateW();
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkPublicKeyU_DisposeW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_debugLogFilePathW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkPublicKeyU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getKeySizeW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_getKeySizeW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_keyTypeW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_keyTypeW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_lastErrorHtmlW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_lastErrorTextW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_lastErrorXmlW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_getLastMethodSuccessW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkPublicKeyU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_getVerboseLoggingW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkPublicKeyU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_versionW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_versionW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_GetDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_GetDerW(System.IntPtr pObj, int preferPkcs1, System.IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getEncodedW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getEncodedW(System.IntPtr pObj, int preferPkcs1, string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getJwkW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getJwkW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getJwkThumbprintW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getJwkThumbprintW(System.IntPtr pObj, string hashAlg);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_GetOpenSslDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_GetOpenSslDerW(System.IntPtr pObj, System.IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getOpenSslPemW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getOpenSslPemW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getPemW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getPemW(System.IntPtr pObj, int preferPkcs1);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getPkcs1ENCW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getPkcs1ENCW(System.IntPtr pObj, string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getPkcs8ENCW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getPkcs8ENCW(System.IntPtr pObj, string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_GetRsaDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_GetRsaDerW(System.IntPtr pObj, System.IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_getXmlW", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr CkPublicKeyU_getXmlW(System.IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadBase64W", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadBase64W(System.IntPtr pObj, string keyStr);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadFromBinaryW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadFromBinaryW(System.IntPtr pObj, System.IntPtr keyBytes);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadFromFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadFromFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadFromStringW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadFromStringW(System.IntPtr pObj, string keyString);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadOpenSslDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslDerW(System.IntPtr pObj, System.IntPtr data);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadOpenSslDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslDerFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadOpenSslPemW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslPemW(System.IntPtr pObj, string str);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadOpenSslPemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadOpenSslPemFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadPkcs1PemW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadPkcs1PemW(System.IntPtr pObj, string str);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadRsaDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadRsaDerW(System.IntPtr pObj, System.IntPtr data);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadRsaDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadRsaDerFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadXmlW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadXmlW(System.IntPtr pObj, string xml);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_LoadXmlFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_LoadXmlFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SaveDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveDerFileW(System.IntPtr pObj, int preferPkcs1, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveLastErrorW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SaveOpenSslDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveOpenSslDerFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SaveOpenSslPemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveOpenSslPemFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SavePemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SavePemFileW(System.IntPtr pObj, int preferPkcs1, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SaveRsaDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveRsaDerFileW(System.IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", EntryPoint="CkPublicKeyU_SaveXmlFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPublicKeyU_SaveXmlFileW(System.IntPtr pObj, string path);
    
		private bool m_needDisposal = false;

		/**
		 * Default constructor
		 */
		public PublicKey()
		{
			m_pObj = CkPublicKeyU_CreateW();
            m_needDisposal = true;
		}
		
		/// <summary>
		/// Wraps an existing native handle and takes ownership of it: disposal of this object frees
		/// p, so the caller must not free it separately or hand it to a second wrapper.
		/// </summary>
		public PublicKey(System.IntPtr p)
		{
			m_pObj = p;
            m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
            // m_needDisposal guards against a double free: this method can run from an explicit
            // dispose and again from the finalizer, and only the first call reaches
            // CkPublicKeyU_DisposeW.
            if (m_needDisposal) {
                // The flag is cleared first so that a second entry, even one triggered while the
                // native dispose is still running, skips the release.
                m_needDisposal = false;
			    // The handle is copied and the field cleared before the native dispose call, so
			    // any later getImpl or property access sees IntPtr.Zero instead of a freed
			    // pointer.
			    System.IntPtr tmp = m_pObj;
			    m_pObj = System.IntPtr.Zero;
			    CkPublicKeyU_DisposeW(tmp);
            }
		}

		/// <summary>
		/// Finalizer fallback for objects that were never disposed explicitly; it relies on the
		/// m_needDisposal guard so that it is harmless after an earlier dispose.
		/// </summary>
		~PublicKey()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle without transferring ownership; it becomes IntPtr.Zero
		/// once this object is disposed, so callers must not keep it past this object's lifetime.
		/// </summary>
		public System.IntPtr getImpl()
		{
			return m_pObj;
		}

		/**
		 * Path to a log file where (if EnableDebugLog = true and this property
		 * is nonempty) debug information is appended.  Useful for debugging.
		 * 
		 */
		public string DebugLogFilePath {
			// Both accessors pass m_pObj straight to native code, so they must not be used after
			// this object is disposed, when the handle is IntPtr.Zero.
			get { return ckFromUni(CkPublicKeyU_debugLogFilePathW(m_pObj)); }
			set { CkPublicKeyU_putDebugLogFilePathW(m_pObj,value);  }
		}

		/**
		 * Read-only property containing the key size in bits.
		 * 
		 */
		public int KeySize {
			// Read directly from native code on each access; the value is not cached, so it
			// reflects the most recently loaded key.
			get { return CkPublicKeyU_getKeySizeW(m_pObj); }
		}

		/**
		 * Read-only property containing the key type: RSA, DSA, or ECC
		 * 
		 */
		public string KeyType {
			get { return ckFromUni(CkPublicKeyU_keyTypeW(m_pObj)); }
		}

		/**
		 * Provides information about the last method called. If the last method call
		 * indicated failure, then this property will contain a detailed message
		 * indicating the nature of the failure. The contents are an HTML document fragment.
		 * This property is automatically reset at the start of each method call and
		 * should only be inspected immediately following a method call to determine the
		 * the method's outcome. A method call may internally make other method calls, which
		 * in turn would reset the LastErrorHtml property. If LastMethodSuccess = true, then the
		 * application should not be concerned with the contents of this property.
		 * 
		 */
		public string LastErrorHtml {
			get { return ckFromUni(CkPublicKeyU_lastErrorHtmlW(m_pObj)); }
		}

		/**
		 * Provides information about the last method called. If the last method call
		 * indicated failure, then this property will contain a detailed message
		 * indicating the nature of the failure. The contents are intended for viewing
		 * by a developer when trouble-shooting.
		 * This property is automatically reset at the start of each method call and
		 * should only be inspected immediately following a method call to determine the
		 * the method's outcome. A method call may internally make other method calls, which
		 * in turn would reset the LastErrorText property. If LastMethodSuccess = true, then the
		 * application should not be concerned with the contents of this property.
		 * 
		 */
		public string LastErrorText {
			get { return ckFromUni(CkPublicKeyU_lastErrorTextW(m_pObj)); }
		}

		/**
		 * Provides information about the last method called. If the last method call
		 * indicated failure, then this property will contain a detailed message
		 * indicating the nature of the failure. The contents are an XML document fragment.
		 * This property is automatically reset at the start of each method call and
		 * should only be inspected immediately following a method call to determine the
		 * the method's outcome. A method call may internally make other method calls, which
		 * in turn would reset the LastErrorXml property. If LastMethodSuccess = true, then the
		 * application should not be concerned with the contents of this property.
		 * 
		 */
		public string LastErrorXml {
			get { return ckFromUni(CkPublicKeyU_lastErrorXmlW(m_pObj)); }
		}

		/**
		 * The return value of the last method call. If a method returned a boolean value, then
		 * the return value of that method is equal to the value of this property. If a method
		 * call returned some other value, such as a numeric type or a string, then the return
		 * value of that method is equal to LastMethodSuccess. In other words, if the method call
		 * did not specifically return a boolean value, then the return value is true when
		 * the method call succeeded (returns true and false when failed).
		 * 
		 */
		public bool LastMethodSuccess {
			get { 
           		int intBoolVal;
				intBoolVal = CkPublicKeyU_getLastMethodSuccessW(m_pObj);
				// The native side reports booleans as int; any nonzero value counts as true, not
				// only 1.
				return (intBoolVal != 0);
             }
			// Booleans are passed to native code as 1 or 0.
			set { CkPublicKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/**
		 * When set to true, causes the method call to generate more detailed information internally
		 * for diagnostic purposes. The default value of this property is false.
		 * 
		 */
		public bool VerboseLogging {
			get { 
           		int intBoolVal;
				intBoolVal = CkPublicKeyU_getVerboseLoggingW(m_pObj);
				// Any nonzero native value is read as true.
				return (intBoolVal != 0);
             }
			set { CkPublicKeyU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/**
		 * Version of the component/library, such as "10.1.0"
		 * 
		 */
		public string Version {
			get { return ckFromUni(CkPublicKeyU_versionW(m_pObj)); }
		}

		/**
		 * Returns the public key in ASN.1/DER format.
		 * 
		 */
		public byte[] GetDer(bool preferPkcs1)
		{
			// Native code writes the DER bytes into this byte-data object; the bytes are copied
			// into a managed array before it is disposed, so the returned array stays valid.
			System.IntPtr bd = newCkByteData();
			// The native success flag is not checked here; on failure the result is whatever the
			// byte-data holds, so check LastMethodSuccess to tell an empty result from an error.
			CkPublicKeyU_GetDerW(m_pObj,(preferPkcs1 == true) ? 1 : 0,bd);
			byte[] outBytes = ckToBytes(bd);
			disposeCkByteData(bd);
			return outBytes;
		}

		/// <summary>
		/// Returns the key's DER form as a string in the named encoding; preferPkcs1 is passed to
		/// native code as 1 or 0. A failed call is visible through LastMethodSuccess.
		/// </summary>
		public string GetEncoded(bool preferPkcs1, string encoding)
		{
			System.IntPtr retval = CkPublicKeyU_getEncodedW(m_pObj,(preferPkcs1 == true) ? 1 : 0,encoding);
			return ckFromUni(retval);
		}

		/// <summary>
		/// Returns the key as a JWK string produced by native code; check LastMethodSuccess to
		/// detect failure.
		/// </summary>
		public string GetJwk()
		{
			System.IntPtr retval = CkPublicKeyU_getJwkW(m_pObj);
			return ckFromUni(retval);
		}

		/// <summary>
		/// Returns the JWK thumbprint computed with the named hash algorithm; the algorithm name is
		/// passed through to native code as given.
		/// </summary>
		public string GetJwkThumbprint(string hashAlg)
		{
			System.IntPtr retval = CkPublicKeyU_getJwkThumbprintW(m_pObj,hashAlg);
			return ckFromUni(retval);
		}

		/**
		 * Returns the key in OpenSSL ASN.1/DER format.
		 * 
		 */
		public byte[] GetOpenSslDer()
		{
			// Native code fills this byte-data object; its contents are copied to a managed array
			// before disposal, and failure is reported only through LastMethodSuccess.
			System.IntPtr bd = newCkByteData();
			CkPublicKeyU_GetOpenSslDerW(m_pObj,bd);
			byte[] outBytes = ckToBytes(bd);
			disposeCkByteData(bd);
			return outBytes;
		}

		/**
		 * Get the key in OpenSSL PEM format.
		 * 
		 */
		public string GetOpenSslPem()
		{
			System.IntPtr retval = CkPublicKeyU_getOpenSslPemW(m_pObj);
			return ckFromUni(retval);
		}

		/**
		 * When preferPkcs1 is false, this method does the same thing as GetOpenSslPem.
		 * When preferPkcs1 is true, this method always returns the RSA public key in
		 * PKCS1 PEM format. Therefore, only RSA public keys can return true for
		 * preferPkcs. For non-RSA keys, this method behaves as though preferPkcs1 = false,
		 * and the value returned is the same as GetOpenSslPem.
		 * 
		 */
		public string GetPem(bool preferPkcs1)
		{
			System.IntPtr retval = CkPublicKeyU_getPemW(m_pObj,(preferPkcs1 == true) ? 1 : 0);
			return ckFromUni(retval);
		}

		/**
		 * Returns the PEM for an RSA public key in PKCS1 format. For example:
		 * -----BEGIN RSA PUBLIC KEY-----
		 * MIGJAoGBAJfc7w5TWhYkOxUWX3GMw4Uo6QlfOi0SfeiYA6ZzyqBqkNvT9Vkhy9h8
		 * dM7UpbL1KLnKpCSeRLOLX8V78QMSUewd3EjBeuECWic/c6uOHVSXbbK6m2WWsH9o
		 * PM/Vx3TY9w3oDUHqNbTLkyIbD9cd7brgU3SCOXKqGqCX4Ev6145dAgMBAAE=
		 * -----END RSA PUBLIC KEY-----
		 * 
		 * If the encoding parameter is set to "hex", the binary data is returned as base-16 lowercase hexadecimal strings.
		 * If the encoding parameter is set to "base64", the binary data is returned as base-64 strings.
		 * If the encoding parameter is set to "url", the binary data is returned as base-64 strings using the URL
		 * character set while also omitting padding characters (if applicable). See RFC 4648 for
		 * more details.
		 * 
		 */
		public string GetPkcs1ENC(string encoding)
		{
			System.IntPtr retval = CkPublicKeyU_getPkcs1ENCW(m_pObj,encoding);
			return ckFromUni(retval);
		}

		/**
		 * Returns the PKCS8, ASN.1/DER representation in an encoded string.
		 * The encoding can be any of: "hex", "base64", "url", "modBase64", "Base64", or "UU".
		 * 
		 * "Base64" is MIME encoded, with embedded CRLF's, and terminated with a final CRLF.
		 * "base64" is not MIME encoded at all -- just base64.
		 * 
		 * A "UU" encoding looks like this:
		 * 
		 * begin 644 encoded.txt
		 * MB!D<6V/D``````````````,24$,```````````````````````````````
		 * MA$+A8)5$S$```````````````````````````````````````````````
		 * ````````````````0!%!`H"!`P`!!````(```````!L``##```````````````
		 * ````P+``0$`"P(&@@%$_&8L$3*@#HE`@L`$!!(``````````````````
		 * end
		 * 
		 */
		public string GetPkcs8ENC(string encoding)
		{
			System.IntPtr retval = CkPublicKeyU_getPkcs8ENCW(m_pObj,encoding);
			return ckFromUni(retval);
		}

		/**
		 * Returns the RSA public key in ASN.1/DER format. This returns the same value
		 * as GetDer if the key is RSA.
		 * 
		 */
		public byte[] GetRsaDer()
		{
			// Native code fills this byte-data object; its contents are copied to a managed array
			// before disposal, and failure is reported only through LastMethodSuccess.
			System.IntPtr bd = newCkByteData();
			CkPublicKeyU_GetRsaDerW(m_pObj,bd);
			byte[] outBytes = ckToBytes(bd);
			disposeCkByteData(bd);
			return outBytes;
		}

		/**
		 * Returns the public key object in XML format. The XML format is an extended XMLDSig format;
		 * the Modulus, Exponent, P, Q, DP, DQ, InverseQ values are the same as XMLDSig. The only difference
		 * is that additional fields are introduced to carry additional key parts required for ECC and DSA keys.
		 * Also, the root node is <PublicKey> instead of <RSAKeyValue>
		 * 
		 */
		public string GetXml()
		{
			System.IntPtr retval = CkPublicKeyU_getXmlW(m_pObj);
			return ckFromUni(retval);
		}

		/// <summary>
		/// Loads a key from a base64 string; returns true only when the native call reports a
		/// nonzero result.
		/// </summary>
		public bool LoadBase64(string keyStr)
		{
			int retval = CkPublicKeyU_LoadBase64W(m_pObj,keyStr);
			return (retval != 0);
		}

		/**
		 * Load the public key object from a binary byte-array containing
		 * the key's ASN.1/DER representation.
		 * 
		 */
		public bool LoadFromBinary(byte[] keyBytes)
		{
			System.IntPtr bd_keyBytes = newCkByteData();
			// ckFromBytes may allocate unmanaged memory for the copy of keyBytes and return its
			// handle; a zero handle means nothing was allocated, which is why the free below is
			// conditional.
			System.IntPtr h_keyBytes = ckFromBytes(keyBytes, bd_keyBytes);
			int retval = CkPublicKeyU_LoadFromBinaryW(m_pObj,bd_keyBytes);
			// The unmanaged buffer is freed only after the native load call has returned, because
			// the byte-data object points into it until then.
			if (h_keyBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(h_keyBytes);
			// The byte-data wrapper is disposed last, after the buffer it referenced has been
			// released, so no native call can see it afterwards.
			disposeCkByteData(bd_keyBytes);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a key from the file at path; returns false on a nonzero native failure, with
		/// details in LastErrorText.
		/// </summary>
		public bool LoadFromFile(string path)
		{
			int retval = CkPublicKeyU_LoadFromFileW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Load the public key from a PEM format string.
		 * 
		 */
		public bool LoadFromString(string keyString)
		{
			int retval = CkPublicKeyU_LoadFromStringW(m_pObj,keyString);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a key from bytes in OpenSSL DER form; the bytes are copied to unmanaged memory for
		/// the duration of the call.
		/// </summary>
		public bool LoadOpenSslDer(byte[] data)
		{
			System.IntPtr bd_data = newCkByteData();
			// Same ownership pattern as LoadFromBinary: the returned handle, when nonzero, owns
			// unmanaged memory that must outlive the native call and is freed right after it.
			System.IntPtr h_data = ckFromBytes(data, bd_data);
			int retval = CkPublicKeyU_LoadOpenSslDerW(m_pObj,bd_data);
			if (h_data != System.IntPtr.Zero) Marshal.FreeHGlobal(h_data);
			disposeCkByteData(bd_data);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a key from a file in OpenSSL DER form; the result mirrors the native nonzero
		/// success flag.
		/// </summary>
		public bool LoadOpenSslDerFile(string path)
		{
			int retval = CkPublicKeyU_LoadOpenSslDerFileW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Load the public key from a string containing the PEM of an
		 * RSA/DSA/ECC key in OpenSSL format.
		 * 
		 */
		public bool LoadOpenSslPem(string str)
		{
			int retval = CkPublicKeyU_LoadOpenSslPemW(m_pObj,str);
			return (retval != 0);
		}

		/**
		 * Load the public key from a PEM file. The file contains a RSA/DSA/ECC
		 * public key in OpenSSL format.
		 * 
		 */
		public bool LoadOpenSslPemFile(string path)
		{
			int retval = CkPublicKeyU_LoadOpenSslPemFileW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Loads an RSA public key from a PEM file or string. Only RSA keys are
		 * supported in a PKCS1 public key. PKCS1 public keys are not encrypted,
		 * so no password is required.  The PKCS1 format looks like this,
		 * for example:
		 * -----BEGIN RSA PUBLIC KEY-----
		 * MIGJAoGBAJfc7w5TWhYkOxUWX3GMw4Uo6QlfOi0SfeiYA6ZzyqBqkNvT9Vkhy9h8
		 * dM7UpbL1KLnKpCSeRLOLX8V78QMSUewd3EjBeuECWic/c6uOHVSXbbK6m2WWsH9o
		 * PM/Vx3TY9w3oDUHqNbTLkyIbD9cd7brgU3SCOXKqGqCX4Ev6145dAgMBAAE=
		 * -----END RSA PUBLIC KEY-----
		 * 
		 */
		public bool LoadPkcs1Pem(string str)
		{
			int retval = CkPublicKeyU_LoadPkcs1PemW(m_pObj,str);
			return (retval != 0);
		}

		/// <summary>
		/// Loads an RSA public key from DER bytes; the bytes are copied to unmanaged memory for the
		/// duration of the call.
		/// </summary>
		public bool LoadRsaDer(byte[] data)
		{
			System.IntPtr bd_data = newCkByteData();
			// Same ownership pattern as LoadFromBinary: the returned handle, when nonzero, owns
			// unmanaged memory that must outlive the native call and is freed right after it.
			System.IntPtr h_data = ckFromBytes(data, bd_data);
			int retval = CkPublicKeyU_LoadRsaDerW(m_pObj,bd_data);
			if (h_data != System.IntPtr.Zero) Marshal.FreeHGlobal(h_data);
			disposeCkByteData(bd_data);
			return (retval != 0);
		}

		/// <summary>
		/// Loads an RSA public key from a DER file; the result mirrors the native nonzero success
		/// flag.
		/// </summary>
		public bool LoadRsaDerFile(string path)
		{
			int retval = CkPublicKeyU_LoadRsaDerFileW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Load the public key object from an XML string. The expected format of the
		 * XML is an extended XMLDSig format that looks like this:
		 * 
		 * <?xml version="1.0" encoding="utf-8"?>
		 * <PublicKey>
		 * <DSAKeyValue>
		 * <P>base64</P>
		 * <Q>base64</Q>
		 * <G>base64</G>
		 * <Y>base64</Y>
		 * </DSAKeyValue>
		 * </PublicKey>
		 * The <PublicKey> root node is an extension containing "DSAKeyValue", "ECDSAKeyValue",
		 * or "RSAKeyValue" as child nodes.
		 * 
		 */
		public bool LoadXml(string xml)
		{
			int retval = CkPublicKeyU_LoadXmlW(m_pObj,xml);
			return (retval != 0);
		}

		/// <summary>
		/// Loads a key from a file holding the extended XMLDSig form accepted by LoadXml.
		/// </summary>
		public bool LoadXmlFile(string path)
		{
			int retval = CkPublicKeyU_LoadXmlFileW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Saves the public key in ASN.1 DER to a file.
		 * 
		 */
		public bool SaveDerFile(bool preferPkcs1, string path)
		{
			int retval = CkPublicKeyU_SaveDerFileW(m_pObj,(preferPkcs1 == true) ? 1 : 0,path);
			return (retval != 0);
		}

		/**
		 * Saves the last-error information to a file.
		 * 
		 */
		public bool SaveLastError(string path)
		{
			int retval = CkPublicKeyU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Saves the key in OpenSSL DER format to a file.
		 * 
		 */
		public bool SaveOpenSslDerFile(string path)
		{
			int retval = CkPublicKeyU_SaveOpenSslDerFileW(m_pObj,path);
			return (retval != 0);
		}

		/**
		 * Saves the key in OpenSSL PEM format to a file.
		 * 
		 */
		public bool SaveOpenSslPemFile(string path)
		{
			int retval = CkPublicKeyU_SaveOpenSslPemFileW(m_pObj,path);
			return (retval != 0);
		}

		/// <summary>
		/// Saves the key as PEM; preferPkcs1 is passed to native code as 1 or 0, with the same
		/// meaning as in GetPem.
		/// </summary>
		public bool SavePemFile(bool preferPkcs1, string path)
		{
			int retval = CkPublicKeyU_SavePemFileW(m_pObj,(preferPkcs1 == true) ? 1 : 0,path);
			return (retval != 0);
		}

		/// <summary>
		/// Saves the RSA public key in DER form to path; returns true only on a nonzero native
		/// result.
		/// </summary>
		public bool SaveRsaDerFile(string path)
		{
			int retval = CkPublicKeyU_SaveRsaDerFileW(m_pObj,path);
			return (retval != 0);
		}

		/// <summary>
		/// Saves the key in the extended XMLDSig form returned by GetXml.
		/// </summary>
		public bool SaveXmlFile(string path)
		{
			int retval = CkPublicKeyU_SaveXmlFileW(m_pObj,path);
			return (retval != 0);
		}

	}
}
