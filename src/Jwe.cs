using System;
using System.Runtime.InteropServices;

    
#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// Encrypts and decrypts JSON Web Encryption (JWE) objects.
	/// </summary>
	public class Jwe  : CkObject
	{
	/// <summary>
	/// Every entry point below takes this handle as its first argument; it is zero once the object
	/// has been disposed.
	/// </summary>
	private IntPtr m_pObj;

	    /// <summary>
	    /// Each import names a native export, so the library name and the function names must match
	    /// the native build exactly. Strings go across as UTF-16 through LPWStr, to match the
	    /// W-suffixed entry points.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_CreateW();
	    [DllImport("cyviLin-9_5_0")]
	    private static extern void CkJweU_DisposeW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_debugLogFilePathW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern void CkJweU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_lastErrorHtmlW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_lastErrorTextW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_lastErrorXmlW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_getLastMethodSuccessW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern void CkJweU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_getNumRecipientsW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_getPreferCompactW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern void CkJweU_putPreferCompactW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_getPreferFlattenedW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern void CkJweU_putPreferFlattenedW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_getVerboseLoggingW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern void CkJweU_putVerboseLoggingW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_versionW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_decryptW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_DecryptBdW(IntPtr pObj, int index, IntPtr bd);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_DecryptSbW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr contentSb);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern IntPtr CkJweU_encryptW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string content, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_EncryptBdW(IntPtr pObj, IntPtr contentBd, IntPtr jweSb);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_EncryptSbW(IntPtr pObj, IntPtr contentSb, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr jweSb);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_FindRecipientW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string paramName, [MarshalAs(UnmanagedType.LPWStr)] string paramValue, int caseSensitive);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_LoadJweW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jwe);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_LoadJweSbW(IntPtr pObj, IntPtr sb);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetAadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string aad, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetAadBdW(IntPtr pObj, IntPtr aad);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetPasswordW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetPrivateKeyW(IntPtr pObj, int index, IntPtr privKey);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetProtectedHeaderW(IntPtr pObj, IntPtr json);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetPublicKeyW(IntPtr pObj, int index, IntPtr pubKey);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetRecipientHeaderW(IntPtr pObj, int index, IntPtr json);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetUnprotectedHeaderW(IntPtr pObj, IntPtr json);
	    [DllImport("cyviLin-9_5_0")]
	    private static extern int CkJweU_SetWrappingKeyW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string encodedKey, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	

		/// <summary>
		/// True only while this instance still owns a live native handle; it is set to false
		/// exactly once, just before the release.
		/// </summary>
		private bool m_needDisposal = false;

		// this constructor used internally.
		public Jwe(IntPtr p)
		{
		    m_pObj = p;
		    m_needDisposal = true;
		}

        /// <summary>
        /// Default constructor
        /// </summary>
        public Jwe()
        {
            // The native object is created here and owned by this instance until disposeUnmanaged
            // releases it.
            m_pObj = CkJweU_CreateW();
            m_needDisposal = true;
        }
        
		/// <summary>
		/// Clearing the flag and zeroing the handle before the native release means a second call,
		/// such as an explicit dispose followed by the finalizer, finds nothing to free, so the
		/// native object is released at most once.
		/// </summary>
		override protected void disposeUnmanaged()
		{
		    if (m_needDisposal) {
		        m_needDisposal = false;
		        // The handle is copied out first so that the field already reads zero while the
		        // native dispose runs; getImpl never hands out a pointer that is being freed.
		        IntPtr tmp = m_pObj;
		        m_pObj = IntPtr.Zero;
		        CkJweU_DisposeW(tmp);
		    }
		}

		/// <summary>
		/// The finalizer reuses the same guarded path, so an object that was already disposed does
		/// nothing here.
		/// </summary>
		~Jwe()
		{
		    disposeUnmanaged();
		}

        /// <summary>
        /// Returns the raw native handle without transferring ownership; after disposal it is zero,
        /// so callers must not keep it beyond this object's lifetime.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

				/// <summary>
		/// Specifies an optional startup file to be automatically sent to the debug log (useful for debugging DLL loading
		/// issues).
		/// </summary>
		public string DebugLogFilePath {
			get { 
				// The native getter returns a pointer to a wide string, and ckFromUni turns it
				// into a managed string on each read.
				IntPtr p = CkJweU_debugLogFilePathW(m_pObj);
				return ckFromUni(p);
			
			}
			set { 
				// The value is marshalled as UTF-16 for the call; a null value is passed as a null
				// pointer.
				CkJweU_putDebugLogFilePathW(m_pObj,value);
			}
		}


				/// <summary>
		/// A string describing what went wrong when a method returns without success (i.e.&nbsp;when a method's return value
		/// indicates failure.)
		/// </summary>
		public string LastErrorHtml {
			get { 
				// The error text is taken from the native object, so it describes the most recent
				// call made on this instance.
				IntPtr p = CkJweU_lastErrorHtmlW(m_pObj);
				return ckFromUni(p);
			
			}
		}

				/// <summary>
		/// A string describing what went wrong when a method returns without success (i.e.&nbsp;when a method's return value
		/// indicates failure.)
		/// </summary>
		public string LastErrorText {
			get { 
				IntPtr p = CkJweU_lastErrorTextW(m_pObj);
				return ckFromUni(p);
			
			}
		}

				/// <summary>
		/// A string describing what went wrong when a method returns without success (i.e.&nbsp;when a method's return value
		/// indicates failure.)
		/// </summary>
		public string LastErrorXml {
			get { 
				IntPtr p = CkJweU_lastErrorXmlW(m_pObj);
				return ckFromUni(p);
			
			}
		}

				/// <summary>
		/// This property is automatically reset to false when a method is called. The programmer may set this property = true,
		/// and then later test it to determine if a method call failed. It is not necessary to use this property unless desired.
		/// Calling methods sets LastMethodSuccess = true or LastMethodSuccess = false, indicating whether the method succeeded or
		/// not. You may set LastMethodSuccess = true when beginning a sequence of method calls, and then check it later to
		/// determine if method calls failed.
		/// </summary>
		public bool LastMethodSuccess {
			get { 
				int val = CkJweU_getLastMethodSuccessW(m_pObj);
				// The native side reports a flag as an int; any nonzero value reads as true, not
				// only 1.
				if (val == 0) { return false; } else { return true; }

			}
			set {
				int val;
				// True is always written as 1 and false as 0.
				if (value) { val = 1; } else { val = 0; }
				CkJweU_putLastMethodSuccessW(m_pObj,val);
			}
		}

				/// <summary>
		/// The number of recipients in this JWE.
		/// </summary>
		public int NumRecipients {
			get { 
				// The count is read from the native object on each access, so it reflects whatever
				// JWE was most recently loaded or composed.
				return CkJweU_getNumRecipientsW(m_pObj);
			}
		}


				/// <summary>
		/// Indicates whether to compose the JWE in compact mode (aka JWE Compact Serialization). These compact JWEs are a compact,
		/// URL-safe representation. See Compact JWE on jwt.io for more information. If both Compact and Flattened are set to
		/// True, then the JWE will be prepared in the flattened, compact representation. If both Compact and Flattened are set to
		/// False, then the general JWS is composed. This property is automatically overridden if the NumRecipients &gt; 1, in
		/// which case flattened and compact JWE representations cannot be composed. The default value is False.
		/// </summary>
		public bool PreferCompact {
			get { 
				int val = CkJweU_getPreferCompactW(m_pObj);
				// Any nonzero native value reads as true.
				if (val == 0) { return false; } else { return true; }

			}
			set {
				int val;
				if (value) { val = 1; } else { val = 0; }
				// Setting this flag alone does not guarantee compact output; the summary above
				// notes it is overridden when there is more than one recipient.
				CkJweU_putPreferCompactW(m_pObj,val);
			}
		}


				/// <summary>
		/// Indicates whether to compose the JWE in flattened mode (aka Flattened JWE Serialization). See the explanation under the
		/// Compact property.
		/// </summary>
		public bool PreferFlattened {
			get { 
				int val = CkJweU_getPreferFlattenedW(m_pObj);
				if (val == 0) { return false; } else { return true; }

			}
			set {
				int val;
				if (value) { val = 1; } else { val = 0; }
				// Written as 1 or 0; how it combines with PreferCompact is covered in the summary
				// of that property.
				CkJweU_putPreferFlattenedW(m_pObj,val);
			}
		}


				/// <summary>
		/// Enables enhanced logging. The default value is false.
		/// </summary>
		public bool VerboseLogging {
			get { 
				int val = CkJweU_getVerboseLoggingW(m_pObj);
				if (val == 0) { return false; } else { return true; }

			}
			set {
				int val;
				if (value) { val = 1; } else { val = 0; }
				CkJweU_putVerboseLoggingW(m_pObj,val);
			}
		}


				/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get { 
				// The version string is read from the native library on each access.
				IntPtr p = CkJweU_versionW(m_pObj);
				return ckFromUni(p);
			
			}
		}

		/// <summary>
		/// Decrypts the JWE.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="charset">The character encoding to use when returning the decrypted content (i.e. as a string). It may be "utf-8" (for utf-8 encoded content), "ansi" (for ANSI encoded content), "us-ascii" (for 7-bit ASCII content), and so on if content encoding is Base64, and the Chilkat library assumes that the Base64 content is encoding of actual string data, then the decrypted content needs to be string data, such as "utf-8", "ansi", "us-ascii", etc. If the encrypted content is Base64 encoding of actual binary data, then the correct call would be DecryptBd. More commonly, the encrypted content is an actual string (rather than binary), in which case the charset indicated in the content-type header (e.g. utf-8, etc) should be used when calling Decrypt. If charset is not known, utf-8 should always be used, since utf-8 is able to represent all characters. (charsets such as "ansi" and "us-ascii" should be avoided for symmetric scenarios - where the content encrypted and decrypted in two different environments.)</param>
		public string Decrypt(int index, string charset)
		{
			// The decrypted string comes back as a native pointer converted by ckFromUni; whether
			// the call succeeded is reported through LastMethodSuccess rather than through an
			// exception.
			IntPtr p = CkJweU_decryptW(m_pObj, index, charset);
			return ckFromUni(p);
		}

		/// <summary>
		/// Decrypts the JWE.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="bd">Binary object to receive the decrypted content.</param>
		public bool DecryptBd(int index, BinData bd)
		{
			// A null BinData is sent as a zero pointer instead of raising a managed exception, so
			// the native side decides how a missing target is reported through the return value
			// and the last-error properties.
			int retVal = CkJweU_DecryptBdW(m_pObj, index, bd == null ? (IntPtr)0 : bd.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Decrypts the JWE.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="charset">The character encoding to use when returning the decrypted content (i.e. as a string). It may be "utf-8" (for utf-8 encoded content), "ansi" (for ANSI encoded content), "us-ascii" (for 7-bit ASCII content), and so on if content encoding is Base64, and the Chilkat library assumes that the Base64 content is encoding of actual string data, then the decrypted content needs to be string data, such as "utf-8", "ansi", "us-ascii", etc. If the encrypted content is Base64 encoding of actual binary data, then the correct call would be DecryptBd. More commonly, the encrypted content is an actual string (rather than binary), in which case the charset indicated in the content-type header (e.g. utf-8, etc) should be used when calling Decrypt. If charset is not known, utf-8 should always be used, since utf-8 is able to represent all characters. (charsets such as "ansi" and "us-ascii" should be avoided for symmetric scenarios - where the content encrypted and decrypted in two different environments.)</param>
		/// <param name="contentSb">StringBuilder to receive the decrypted content</param>
		public bool DecryptSb(int index, string charset, StringBuilder contentSb)
		{
			// A null StringBuilder becomes a zero pointer; the charset string is passed through
			// unchanged, and a null one marshals as a null pointer.
			int retVal = CkJweU_DecryptSbW(m_pObj, index, charset, contentSb == null ? (IntPtr)0 : contentSb.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Encrypts the content and forms the JWE.
		/// </summary>
		/// <param name="content">The string to encrypt</param>
		/// <param name="charset">The character encoding used when encrypting the message. It may be "utf-8" (for utf-8 encoded content), "ansi" (for ANSI encoded content), "us-ascii" (for 7-bit ASCII content), and so on. If the encoding is not known in advance (i.e.  when the receiver must decrypt and determine the charset), common practice is to specify either the "utf-8" encoding: "iso-8859-1" which is just ANSI, and is what you most likely want to use for US, Western Europe, and most "1-byte" character sets. However, if you wish the charset to support any language, then using "utf-8" is the correct way to do this.</param>
		public string Encrypt(string content, string charset)
		{
			// The resulting JWE text comes back as a native pointer converted by ckFromUni; check
			// LastMethodSuccess to tell whether the call succeeded.
			IntPtr p = CkJweU_encryptW(m_pObj, content, charset);
			return ckFromUni(p);
		}

		/// <summary>
		/// Encrypts the content and forms the JWE.
		/// </summary>
		/// <param name="contentBd">The binary to encrypt</param>
		/// <param name="jweSb">StringBuilder to receive the encrypted JWE</param>
		public bool EncryptBd(BinData contentBd, StringBuilder jweSb)
		{
			// Either argument may be null and is then sent as a zero pointer; any nonzero native
			// result counts as success.
			int retVal = CkJweU_EncryptBdW(m_pObj, contentBd == null ? (IntPtr)0 : contentBd.getImpl(), jweSb == null ? (IntPtr)0 : jweSb.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Encrypts the content and forms the JWE.
		/// </summary>
		/// <param name="contentSb">StringBuilder containing the content to be encrypted</param>
		/// <param name="charset">The character encoding used when encrypting the message. It may be "utf-8" (for utf-8 encoded content), "ansi" (for ANSI encoded content), "us-ascii" (for 7-bit ASCII content), and so on. If the encoding is not known in advance (i.e.  when the receiver must decrypt and determine the charset), common practice is to specify either the "utf-8" encoding: "iso-8859-1" which is just ANSI, and is what you most likely want to use for US, Western Europe, and most "1-byte" character sets. However, if you wish the charset to support any language, then using "utf-8" is the correct way to do this.</param>
		/// <param name="jweSb">StringBuilder to receive the encrypted JWE</param>
		public bool EncryptSb(StringBuilder contentSb, string charset, StringBuilder jweSb)
		{
			// The content, the charset and the output builder are passed in that order, which must
			// match the native signature; nulls become zero pointers.
			int retVal = CkJweU_EncryptSbW(m_pObj, contentSb == null ? (IntPtr)0 : contentSb.getImpl(), charset, jweSb == null ? (IntPtr)0 : jweSb.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Searches all recipient headers and returns the index of the first recipient having a header with a (paramName, paramValue) member matching the pattern passed in the caseSensitive argument. Returns -1 if there is not a match.
		/// </summary>
		/// <param name="paramName">The parameter name to search for.</param>
		/// <param name="paramValue">The parameter value that should match with the parameter name.</param>
		/// <param name="caseSensitive">Indicates whether to parameter names should be matched in a case-sensitive manner.</param>
		public int FindRecipient(string paramName, string paramValue, bool caseSensitive)
		{
			// The native call takes an int flag, so the bool is mapped to 1 or 0.
			int retval = CkJweU_FindRecipientW(m_pObj, paramName, paramValue, caseSensitive ? 1 : 0);
			// The native index is returned as is, including -1 when no recipient header matches,
			// so callers must check for -1 before using the value as a recipient index.
			return retval;
		}

		/// <summary>
		/// Loads the JWE from a string.
		/// </summary>
		public bool LoadJwe(string jwe)
		{
			// The JWE text is marshalled as UTF-16, and the native result is turned into a bool by
			// testing it against zero.
			int retVal = CkJweU_LoadJweW(m_pObj, jwe);
			return (retVal != 0);
		}

		/// <summary>
		/// Loads the JWE from a StringBuilder.
		/// </summary>
		public bool LoadJweSb(StringBuilder sb)
		{
			// A null builder is sent as a zero pointer.
			int retVal = CkJweU_LoadJweSbW(m_pObj, sb == null ? (IntPtr)0 : sb.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		/// <param name="path">The path of the file to save.</param>
		public bool SaveLastError(string path)
		{
			// The path is passed to the native code as a UTF-16 string; a zero native result comes
			// back as false.
			int retVal = CkJweU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Pass a non-empty string as AAD if the JWE is to include the "aad" field. Pass an empty string, or do not set if the JWE is to NOT include the "aad" field.
		/// </summary>
		public bool SetAad(string aad, string charset)
		{
			// The summary above says an empty AAD string leaves the "aad" field out.
			int retVal = CkJweU_SetAadW(m_pObj, aad, charset);
			return (retVal != 0);
		}

		/// <summary>
		/// Pass non-empty binary AAD if the JWE is to include the "aad" field. Pass an empty BinData, or do not set if the JWE is to NOT include the "aad" field.
		/// </summary>
		public bool SetAadBd(BinData aad)
		{
			// A null BinData is sent as a zero pointer; the summary above describes how an empty
			// BinData is treated.
			int retVal = CkJweU_SetAadBdW(m_pObj, aad == null ? (IntPtr)0 : aad.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets a password, if the recipient is password based.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="password">The password</param>
		public bool SetPassword(int index, string password)
		{
			// The recipient index is passed through unchecked; an out-of-range index is left to
			// the native code to report.
			int retVal = CkJweU_SetPasswordW(m_pObj, index, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Sets the private key of the recipient, if the recipient is a public-key recipient.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="privKey">The private key</param>
		public bool SetPrivateKey(int index, PrivateKey privKey)
		{
			// A null key becomes a zero pointer, and the index is not range-checked on the managed
			// side.
			int retVal = CkJweU_SetPrivateKeyW(m_pObj, index, privKey == null ? (IntPtr)0 : privKey.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets the JSON header that is partially protected by the JWE encryption.
		/// </summary>
		public bool SetProtectedHeader(JsonObject json)
		{
			// A null JsonObject is sent as a zero pointer.
			int retVal = CkJweU_SetProtectedHeaderW(m_pObj, json == null ? (IntPtr)0 : json.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets the public key of the recipient, if the recipient is a public-key recipient.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="pubKey">The public key</param>
		public bool SetPublicKey(int index, PublicKey pubKey)
		{
			// A null key becomes a zero pointer, and the index is not checked here.
			int retVal = CkJweU_SetPublicKeyW(m_pObj, index, pubKey == null ? (IntPtr)0 : pubKey.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets the JSON header for the recipient. A JWE is allowed to have a per-recipient header.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="json">Per-recipient header</param>
		public bool SetRecipientHeader(int index, JsonObject json)
		{
			// The index selects which recipient's header is set; a null header is sent as a zero
			// pointer.
			int retVal = CkJweU_SetRecipientHeaderW(m_pObj, index, json == null ? (IntPtr)0 : json.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets the JSON header that is NOT protected by the JWE encryption.
		/// </summary>
		public bool SetUnprotectedHeader(JsonObject json)
		{
			// A null JsonObject is sent as a zero pointer.
			int retVal = CkJweU_SetUnprotectedHeaderW(m_pObj, json == null ? (IntPtr)0 : json.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Sets a wrapping key, if the recipient is wrap-key based.
		/// </summary>
		/// <param name="index">Index of the recipient</param>
		/// <param name="encodedKey">The symmetric key or shared-secret</param>
		/// <param name="encoding">The encoding of encodedKey. Can be "base64url", "base64", "hex", or other recognized encoding.</param>
		public bool SetWrappingKey(int index, string encodedKey, string encoding)
		{
			// The key text and the name of its encoding are passed as separate strings, so the
			// native side decodes the key according to that name.
			int retVal = CkJweU_SetWrappingKeyW(m_pObj, index, encodedKey, encoding);
			return (retVal != 0);
		}
	}
	
}
