/*
 * Wraps one native JWT object. Each member passes the stored handle and its arguments to an
 * imported native function and converts the result: int flags become bool, and string pointers
 * become managed strings through ckFromUni. Token creation and verification each come in two
 * forms, one taking a password string and one taking a PrivateKey or PublicKey wrapper whose
 * handle is passed through getImpl. There is no load step: every method that reads a token takes
 * the token text as an argument. The handle is freed once, through the same guarded dispose
 * pattern as the JWS wrapper.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// Holds one native handle. ckFromUni and the disposeUnmanaged hook come from the CkObject
	/// base.
	/// </summary>
	public class Jwt : CkObject
	{
		/// <summary>
		/// Passed first to every native call, and zeroed once the native object has been freed.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Unicode imports from the same native library as the JWS wrapper. String results are raw
		/// pointers that ckFromUni converts.
		/// </summary>
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwtU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_getAutoCompactW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwtU_putAutoCompactW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwtU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwtU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJwtU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_createJwtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string header, [MarshalAs(UnmanagedType.LPWStr)]string payload, [MarshalAs(UnmanagedType.LPWStr)]string password);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_createJwtPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string header, [MarshalAs(UnmanagedType.LPWStr)]string payload, IntPtr key);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_GenNumericDateW(IntPtr pObj, int numSecOffset);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_getHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string token);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJwtU_getPayloadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string token);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_IsTimeValidW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string jwt, int leeway);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_VerifyJwtW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string token, [MarshalAs(UnmanagedType.LPWStr)]string password);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJwtU_VerifyJwtPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string token, IntPtr key);

		/// <summary>
		/// Ownership flag. Both constructors set it, and it is cleared before the native free so
		/// the release runs at most once.
		/// </summary>
		bool m_needDisposal = false;
		public Jwt()
		{
		    m_pObj = CkJwtU_CreateW();
		    m_needDisposal = true;
		}

		/// <summary>
		/// Adopts p and will free it, so the same handle must not be given to another owning
		/// wrapper.
		/// </summary>
		public Jwt(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the flag and zeroes m_pObj before the native dispose, so a repeat call, for
		/// example from the finalizer, finds nothing to do.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkJwtU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Fallback release for instances never disposed explicitly. It is harmless after an
		/// earlier disposal.
		/// </summary>
		~Jwt()
		{
			disposeUnmanaged();
		}

	    /// <summary>
	    /// Raw handle for other wrappers' native calls. Ownership stays with this instance.
	    /// </summary>
	    public IntPtr getImpl()
	    {
	        return m_pObj;
	    }

		/// <summary>
		/// Native int flag: a nonzero value reads as true, and writes send 1 or 0. The other bool
		/// properties here use the same conversion.
		/// </summary>
		public bool AutoCompact {
			get { return (CkJwtU_getAutoCompactW(m_pObj) != 0) ? true : false; }
			set { CkJwtU_putAutoCompactW(m_pObj,value ? 1 : 0); }
		}


		public string DebugLogFilePath {
			get { return ckFromUni(CkJwtU_debugLogFilePathW(m_pObj)); }
			set { CkJwtU_putDebugLogFilePathW(m_pObj,value); }
		}


		public string LastErrorHtml {
			get { return ckFromUni(CkJwtU_lastErrorHtmlW(m_pObj)); }
		}


		public string LastErrorText {
			get { return ckFromUni(CkJwtU_lastErrorTextW(m_pObj)); }
		}


		public string LastErrorXml {
			get { return ckFromUni(CkJwtU_lastErrorXmlW(m_pObj)); }
		}


		public bool LastMethodSuccess {
			get { return (CkJwtU_getLastMethodSuccessW(m_pObj) != 0) ? true : false; }
			set { CkJwtU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}


		public bool VerboseLogging {
			get { return (CkJwtU_getVerboseLoggingW(m_pObj) != 0) ? true : false; }
			set { CkJwtU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}


		public string Version {
			get { return ckFromUni(CkJwtU_versionW(m_pObj)); }
		}



		//  ---------------------- Methods ----------------------
		public string CreateJwt(string header, string payload, string password)
		{
			// header, payload and password are forwarded as UTF-16 strings. The token comes back
			// as a native pointer converted by ckFromUni, with no separate status value.
			IntPtr ptr = CkJwtU_createJwtW(m_pObj, header,payload,password);
			return ckFromUni(ptr);
		}

		public string CreateJwtPk(string header, string payload, PrivateKey key)
		{
			// Private-key form of CreateJwt. The key is passed by handle, and a null key is sent
			// as IntPtr.Zero.
			IntPtr ptr = CkJwtU_createJwtPkW(m_pObj, header,payload,key == null ? System.IntPtr.Zero : key.getImpl());
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Returns the number of seconds since 1970-01-01 with the current time optionally offset by the specified number of seconds
		///             (optionally negative).
		/// </summary>
		public int GenNumericDate(int numSecOffset)
		{
			// Produces values in the seconds-since-epoch form that JWT NumericDate claims use. For
			// example, with a current time of 1,000,000 seconds, an offset of 3600 yields
			// 1,003,600, and an offset of -60 yields 999,940.
			int retval = CkJwtU_GenNumericDateW(m_pObj, numSecOffset);
			return retval;
		}


		/// <summary>
		/// Returns the first part of the specified JWT if the token parameter contains a JWT.
		/// </summary>
		public string GetHeader(string token)
		{
			// token is the full JWT text. This method only converts the returned pointer with
			// ckFromUni.
			IntPtr ptr = CkJwtU_getHeaderW(m_pObj, token);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the 2nd part of the specified JWT if the token is a JWT
		/// </summary>
		public string GetPayload(string token)
		{
			// Counterpart of GetHeader for the second part of the same token text.
			IntPtr ptr = CkJwtU_getPayloadW(m_pObj, token);
			return ckFromUni(ptr);
		}


		/// <summary>
		///           Checks for "nbf" and "exp" claims in the specified JWT and allows for leeway (count of seconds) on either side.
		/// </summary>
		public bool IsTimeValid(string jwt, int leeway)
		{
			// leeway is forwarded unchanged as a count of seconds. For example, a leeway of 30
			// lets the nbf and exp checks tolerate up to 30 seconds of difference on either side.
			int retval = CkJwtU_IsTimeValidW(m_pObj, jwt, leeway);
			return (retval != 0);
		}

		public bool SaveLastError(string path)
		{
			// Writes the last-error details to path, and the bool is the native status.
			int retval = CkJwtU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}

		public bool VerifyJwt(string token, string password)
		{
			// Password form of verification, mirroring CreateJwt. Returns true only for a nonzero
			// native result.
			int retval = CkJwtU_VerifyJwtW(m_pObj, token, password);
			return (retval != 0);
		}

		public bool VerifyJwtPk(string token, PublicKey key)
		{
			// Public-key mirror of CreateJwtPk. A null key becomes IntPtr.Zero, and true means a
			// nonzero native result.
			int retval = CkJwtU_VerifyJwtPkW(m_pObj, token, key == null ? System.IntPtr.Zero : key.getImpl());
			return (retval != 0);
		}


	}
}
