/*
 * Wraps one native JWS object in a managed class. The constructor gets a native handle, and each
 * property and method passes that handle and its arguments to a matching imported native function.
 * Results come back converted: int flags become bool, string pointers become managed strings
 * through ckFromUni, and header handles become JsonObject wrappers or null. Managed wrappers
 * passed in as arguments are reduced to their handles through getImpl, and a null argument becomes
 * IntPtr.Zero. Besides the handle and a disposal flag, all state lives on the native side, so
 * every call made through one instance acts on the same native object.
 */
namespace Chilkat {

using System;
using System.Text;
using System.Runtime.InteropServices;

	/// <summary>
	/// Each instance holds one native handle in m_pObj. ckFromUni and the disposeUnmanaged hook
	/// overridden here are inherited from the CkObject base, since neither is declared in this
	/// class.
	/// </summary>
	public class Jws : CkObject
	{
		/// <summary>
		/// Passed first to every native call. It is set to IntPtr.Zero once the native object has
		/// been freed, so any call made after disposal hands the native side a zero handle.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Every import below binds to the same native library with Unicode marshaling. String
		/// arguments go out as UTF-16 LPWStr, while string results are declared as IntPtr and
		/// converted by hand with ckFromUni.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwsU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwsU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwsU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_getNumSignaturesW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_getPreferCompactW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwsU_putPreferCompactW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_getPreferFlattenedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwsU_putPreferFlattenedW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwsU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_createJwsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_CreateJwsSbW(IntPtr pObj, IntPtr sbJws);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_getPayloadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_GetPayloadBdW(IntPtr pObj, IntPtr binData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_GetPayloadSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string charset, IntPtr sbPayload);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_GetProtectedHeaderW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwsU_GetUnprotectedHeaderW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_LoadJwsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string jwsStr);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_LoadJwsSbW(IntPtr pObj, IntPtr sbJws);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetMacKeyW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetMacKeyBdW(IntPtr pObj, int index, IntPtr key);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetPayloadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string payload, [MarshalAs(UnmanagedType.LPWStr)]string charset, int includeBom);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetPayloadBdW(IntPtr pObj, IntPtr binData);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetPayloadSbW(IntPtr pObj, IntPtr sbPayload, [MarshalAs(UnmanagedType.LPWStr)]string charset, int includeBom);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetPrivateKeyW(IntPtr pObj, int index, IntPtr privKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetProtectedHeaderW(IntPtr pObj, int index, IntPtr json);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetPublicKeyW(IntPtr pObj, int index, IntPtr pubKey);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_SetUnprotectedHeaderW(IntPtr pObj, int index, IntPtr json);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwsU_ValidateW(IntPtr pObj, int index);

		/// <summary>
		/// Ownership flag. Both constructors set it, and disposeUnmanaged clears it before freeing
		/// the object, so the native release runs at most once per instance.
		/// </summary>
		bool m_needDisposal = false;
		/// <summary>
		/// Creates a fresh native object that this wrapper owns and will free.
		/// </summary>
		public Jws()
		{
		    m_pObj = CkJwsU_CreateW();
		    m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it, so this wrapper frees p on disposal
		/// or finalization. The same handle must not be freed elsewhere or given to a second owning
		/// wrapper, or it would be released twice.
		/// </summary>
		public Jws(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// The guard makes release idempotent. After the first call the flag is false, so a repeat
		/// call, for example from the finalizer after an explicit dispose, returns without touching
		/// the native side.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// Copying to tmp and zeroing the field before the native dispose means the field
				// never holds a handle that is being or has been freed.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkJwsU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Fallback for instances never disposed explicitly. It goes through the same guarded path,
		/// so it is harmless after an earlier disposal.
		/// </summary>
		~Jws()
		{
			disposeUnmanaged();
		}

	    /// <summary>
	    /// Exposes the raw handle so other wrappers can pass this object to native calls, the same
	    /// way this class calls getImpl on builders, BinData, keys and JsonObject. Ownership stays
	    /// with this instance.
	    /// </summary>
	    public IntPtr getImpl()
	    {
	        return m_pObj;
	    }

		/// <summary>
		/// String properties convert the returned native pointer with ckFromUni on every read. The
		/// setter passes the managed string straight through as a UTF-16 argument.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkJwsU_debugLogFilePathW(m_pObj)); }
			set { CkJwsU_putDebugLogFilePathW(m_pObj,value); }
		}


		public string LastErrorHtml {
			get { return ckFromUni(CkJwsU_lastErrorHtmlW(m_pObj)); }
		}


		public string LastErrorText {
			get { return ckFromUni(CkJwsU_lastErrorTextW(m_pObj)); }
		}


		public string LastErrorXml {
			get { return ckFromUni(CkJwsU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Booleans cross the boundary as int: any nonzero value reads as true, and writes send 1
		/// for true and 0 for false. The other bool properties below follow the same rule.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkJwsU_getLastMethodSuccessW(m_pObj) != 0) ? true : false; }
			set { CkJwsU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Read from the native object on every access and never cached. The header getters
		/// document index 0 as the first entry.
		/// </summary>
		public int NumSignatures {
			get { return CkJwsU_getNumSignaturesW(m_pObj); }
		}


		/// <summary>
		/// Stored natively as an int flag. This wrapper only converts the value and does no
		/// checking of how it combines with PreferFlattened.
		/// </summary>
		public bool PreferCompact {
			get { return (CkJwsU_getPreferCompactW(m_pObj) != 0) ? true : false; }
			set { CkJwsU_putPreferCompactW(m_pObj,value ? 1 : 0); }
		}


		public bool PreferFlattened {
			get { return (CkJwsU_getPreferFlattenedW(m_pObj) != 0) ? true : false; }
			set { CkJwsU_putPreferFlattenedW(m_pObj,value ? 1 : 0); }
		}


		public bool VerboseLogging {
			get { return (CkJwsU_getVerboseLoggingW(m_pObj) != 0) ? true : false; }
			set { CkJwsU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}


		public string Version {
			get { return ckFromUni(CkJwsU_versionW(m_pObj)); }
		}



		//  ---------------------- Methods ----------------------
		public string CreateJws()
		{
			// Unlike CreateJwsSb, no int status comes back here. The result is whatever ckFromUni
			// makes of the returned native pointer.
			IntPtr ptr = CkJwsU_createJwsW(m_pObj);
			return ckFromUni(ptr);
		}

		public bool CreateJwsSb(StringBuilder sbJws)
		{
			// StringBuilder here must be the wrapper type exposing getImpl, since
			// System.Text.StringBuilder has no such member. A null builder is sent as IntPtr.Zero,
			// and the method returns true only for a nonzero native result.
			int retval = CkJwsU_CreateJwsSbW(m_pObj, sbJws == null ? System.IntPtr.Zero : sbJws.getImpl());
			return (retval != 0);
		}


		public string GetPayload(string charset)
		{
			// charset is forwarded exactly as given, just as in GetPayloadSb. GetPayloadBd is the
			// variant that takes no charset.
			IntPtr ptr = CkJwsU_getPayloadW(m_pObj, charset);
			return ckFromUni(ptr);
		}

		public bool GetPayloadBd(BinData binData)
		{
			// The payload is delivered into binData through its handle, and a null binData is sent
			// as IntPtr.Zero.
			int retval = CkJwsU_GetPayloadBdW(m_pObj, binData == null ? System.IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Appends the payload to sbPayload. The charset argument specifies the charset used to convert the string to a byte stream
		///             in cases where the payload is not already binary. Use utf-8 to support all languages. (Other possible values of charset are listed in the
		///             documentation.)
		/// </summary>
		public bool GetPayloadSb(string charset, StringBuilder sbPayload)
		{
			// The native call writes into sbPayload through its handle, so the caller's builder
			// holds the appended text with no copy-back step here.
			int retval = CkJwsU_GetPayloadSbW(m_pObj, charset, sbPayload == null ? System.IntPtr.Zero : sbPayload.getImpl());
			return (retval != 0);
		}

		/// <summary>
		/// Returns the i-th JWS protected header as a JsonObject. The 1st index is 0.
		/// </summary>
		public JsonObject GetProtectedHeader(int index)
		{
			// A zero handle maps to null, and any other handle is wrapped in a new JsonObject
			// through its IntPtr constructor, so callers must check for null before use.
			IntPtr retval = CkJwsU_GetProtectedHeaderW(m_pObj, index);
			if (retval == IntPtr.Zero) { return null; }
			return new JsonObject(retval);
		}


		/// <summary>
		/// Returns the i-th JWS unprotected header as a JsonObject. The 1st index is 0.
		/// </summary>
		public JsonObject GetUnprotectedHeader(int index)
		{
			// Same zero-to-null mapping as GetProtectedHeader, applied to the unprotected header
			// at the given index.
			IntPtr retval = CkJwsU_GetUnprotectedHeaderW(m_pObj, index);
			if (retval == IntPtr.Zero) { return null; }
			return new JsonObject(retval);
		}


		public bool LoadJws(string jwsStr)
		{
			// jwsStr goes out as UTF-16, and the result is true only when the native status is
			// nonzero.
			int retval = CkJwsU_LoadJwsW(m_pObj, jwsStr);
			return (retval != 0);
		}

		public bool LoadJwsSb(StringBuilder sbJws)
		{
			// Same load as LoadJws, but the text is taken from a builder wrapper's handle. A null
			// builder is sent as IntPtr.Zero.
			int retval = CkJwsU_LoadJwsSbW(m_pObj, sbJws == null ? System.IntPtr.Zero : sbJws.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Saves the last-error information to a file in XML format.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// path is forwarded unchanged, and the bool reports only the native status of the
			// write.
			int retval = CkJwsU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}


		public bool SetMacKey(int index, string key, string encoding)
		{
			// key and encoding both travel as strings so the native side receives the text
			// together with its encoding name. SetMacKeyBd is the variant that passes bytes and
			// takes no encoding.
			int retval = CkJwsU_SetMacKeyW(m_pObj, index, key, encoding);
			return (retval != 0);
		}

		public bool SetMacKeyBd(int index, BinData key)
		{
			// The key is passed by BinData handle, and a null key is sent as IntPtr.Zero.
			int retval = CkJwsU_SetMacKeyBdW(m_pObj, index, key == null ? System.IntPtr.Zero : key.getImpl());
			return (retval != 0);
		}


		public bool SetPayload(string payload, string charset, bool includeBom)
		{
			// Direct-string form of SetPayloadSb. includeBom is sent as 1 or 0, and charset is
			// forwarded unchanged.
			int retval = CkJwsU_SetPayloadW(m_pObj, payload, charset, includeBom ? 1 : 0);
			return (retval != 0);
		}

		/// <summary>
		/// Sets the binary payload to be signed.
		/// </summary>
		public bool SetPayloadBd(BinData binData)
		{
			// A null binData is sent as IntPtr.Zero. No charset applies in this variant.
			int retval = CkJwsU_SetPayloadBdW(m_pObj, binData == null ? System.IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}

		/// <summary>
		///           Sets the payload from a StringBuilder. The charset argument specifies the charset to be used to convert the payload
		///           to a byte stream. Use utf-8 to support all languages. (Other possible values of charset are listed in the
		///           documentation.)
		/// </summary>
		public bool SetPayloadSb(StringBuilder sbPayload, string charset, bool includeBom)
		{
			// The builder handle comes before charset in the native argument list, and includeBom
			// is converted to 1 or 0.
			int retval = CkJwsU_SetPayloadSbW(m_pObj, sbPayload == null ? System.IntPtr.Zero : sbPayload.getImpl(), charset, includeBom ? 1 : 0);
			return (retval != 0);
		}


		public bool SetPrivateKey(int index, PrivateKey privKey)
		{
			// Attaches the private key's handle at the given index, with null sent as IntPtr.Zero.
			// The bool is the native status.
			int retval = CkJwsU_SetPrivateKeyW(m_pObj, index, privKey == null ? System.IntPtr.Zero : privKey.getImpl());
			return (retval != 0);
		}


		public bool SetProtectedHeader(int index, JsonObject json)
		{
			// Takes the header from the JsonObject's handle at the given index. GetProtectedHeader
			// reads it back with the same index.
			int retval = CkJwsU_SetProtectedHeaderW(m_pObj, index, json == null ? System.IntPtr.Zero : json.getImpl());
			return (retval != 0);
		}


		public bool SetPublicKey(int index, PublicKey pubKey)
		{
			// Public-key counterpart of SetPrivateKey, using the same index argument and the same
			// null-to-zero rule.
			int retval = CkJwsU_SetPublicKeyW(m_pObj, index, pubKey == null ? System.IntPtr.Zero : pubKey.getImpl());
			return (retval != 0);
		}


		public bool SetUnprotectedHeader(int index, JsonObject json)
		{
			// Unprotected counterpart of SetProtectedHeader. GetUnprotectedHeader reads it back
			// with the same index.
			int retval = CkJwsU_SetUnprotectedHeaderW(m_pObj, index, json == null ? System.IntPtr.Zero : json.getImpl());
			return (retval != 0);
		}


		public int Validate(int index)
		{
			// Returns the native int unchanged instead of converting it to bool, so the result may
			// carry more than two outcomes and callers must compare the integer themselves.
			int retval = CkJwsU_ValidateW(m_pObj, index);
			return retval;
		}


	}
}
