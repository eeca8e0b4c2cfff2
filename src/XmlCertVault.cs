/*
 * Wraps a native certificate vault object in a managed class: a constructor creates or adopts a
 * native handle, and each property and method forwards that handle and its arguments to an extern
 * entry point in one native library. Certificates and PFX data come in through the Add methods as
 * wrapper objects, byte arrays, encoded strings or file paths. The vault's contents go out and
 * come back as XML through GetXml, SaveXml, LoadXml and LoadXmlFile. Int results become bool, with
 * any nonzero value meaning true, and string results pass through ckFromUni from the base class.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

    public class XmlCertVault : CkObject 
		{
		/// <summary>
		/// Native handle passed as the first argument to every extern call. disposeUnmanaged zeroes
		/// it, after which getImpl returns IntPtr.Zero.
		/// </summary>
		private IntPtr m_pObj;

			/// <summary>
			/// Every extern binds to the same native library with Unicode marshalling, so managed
			/// string arguments are sent as UTF-16. String results come back as IntPtr and are
			/// decoded by the callers through ckFromUni.
			/// </summary>
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_CreateW();
			
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern void CkXmlCertVaultU_DisposeW(IntPtr pObj);
			
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_debugLogFilePathW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern void CkXmlCertVaultU_putDebugLogFilePathW(IntPtr pObj, string newVal);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_lastErrorHtmlW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_lastErrorTextW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_lastErrorXmlW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_getLastMethodSuccessW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern void CkXmlCertVaultU_putLastMethodSuccessW(IntPtr pObj, int newVal);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_masterPasswordW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern void CkXmlCertVaultU_putMasterPasswordW(IntPtr pObj, string newVal);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_getVerboseLoggingW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern void CkXmlCertVaultU_putVerboseLoggingW(IntPtr pObj, int newVal);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_versionW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddCertW(IntPtr pObj, IntPtr cert);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddCertBinaryW(IntPtr pObj, IntPtr certBytes);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddCertChainW(IntPtr pObj, IntPtr certChain);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddCertEncodedW(IntPtr pObj, string encodedBytes, string encoding);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddCertFileW(IntPtr pObj, string path);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddCertStringW(IntPtr pObj, string certData);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddPemFileW(IntPtr pObj, string path, string password);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddPfxW(IntPtr pObj, IntPtr pfx);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddPfxBinaryW(IntPtr pObj, IntPtr pfxBytes, string password);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddPfxEncodedW(IntPtr pObj, string encodedBytes, string encoding, string password);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_AddPfxFileW(IntPtr pObj, string path, string password);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern IntPtr CkXmlCertVaultU_getXmlW(IntPtr pObj);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_LoadXmlW(IntPtr pObj, string xml);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_LoadXmlFileW(IntPtr pObj, string path);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_SaveLastErrorW(IntPtr pObj, string path);
			[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
			static extern int CkXmlCertVaultU_SaveXmlW(IntPtr pObj, string path);
		// End of Externs
		

		private bool m_needDisposal = false;
		public XmlCertVault() 
			{
			// Creates a new native object that this wrapper owns and must release.
			m_pObj = CkXmlCertVaultU_CreateW();
			m_needDisposal = true;
			}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it: disposeUnmanaged will release p, so
		/// the caller must not release it as well.
		/// </summary>
		public XmlCertVault(IntPtr p)
			{
			m_pObj = p;
			m_needDisposal = true;
			}
		    
		protected override void disposeUnmanaged()
			{
			if (m_needDisposal) {
				// The flag is cleared and the field zeroed before the native dispose call. A
				// second call, such as the finalizer running after an explicit disposal, then does
				// nothing, and the freed handle is not kept.
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkXmlCertVaultU_DisposeW(tmp);
			}
			}

		/// <summary>
		/// Fallback that releases the native object if disposeUnmanaged has not already run; in
		/// that case the release happens on the finalizer thread.
		/// </summary>
		~XmlCertVault()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// Exposes the raw handle so other code can pass this vault to native calls. The handle
		/// stays owned by this object and is valid only until disposal.
		/// </summary>
		public IntPtr getImpl() 
			{
			return m_pObj;
			}


			
		public string DebugLogFilePath {
			    get { return ckFromUni(CkXmlCertVaultU_debugLogFilePathW(m_pObj)); }
				set { CkXmlCertVaultU_putDebugLogFilePathW(m_pObj,value); }
			}

		public string LastErrorHtml {
			    get { return ckFromUni(CkXmlCertVaultU_lastErrorHtmlW(m_pObj)); }
			}

		public string LastErrorText {
			    get { return ckFromUni(CkXmlCertVaultU_lastErrorTextW(m_pObj)); }
			}

		public string LastErrorXml {
			    get { return ckFromUni(CkXmlCertVaultU_lastErrorXmlW(m_pObj)); }
			}

		/// <summary>
		/// The native side holds this flag as an int: reading treats any nonzero value as true, and
		/// writing sends 1 or 0.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkXmlCertVaultU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkXmlCertVaultU_putLastMethodSuccessW(m_pObj,(value==true)?(1):(0)); }
		}

		public string MasterPassword {
			    get { return ckFromUni(CkXmlCertVaultU_masterPasswordW(m_pObj)); }
				set { CkXmlCertVaultU_putMasterPasswordW(m_pObj,value); }
			}

		public bool VerboseLogging {
			get { return CkXmlCertVaultU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkXmlCertVaultU_putVerboseLoggingW(m_pObj,(value==true)?(1):(0)); }
		}

		public string Version {
			    get { return ckFromUni(CkXmlCertVaultU_versionW(m_pObj)); }
			}

			

		
		// method: AddCert
		
		public bool AddCert(Cert cert)
		{
		// A null cert is sent as IntPtr.Zero rather than raising an exception, and the native
		// result decides the outcome: 0 maps to false, anything else to true.
		int retval = CkXmlCertVaultU_AddCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
		return (retval == 0) ? false : true;
		}


		// method: AddCertBinary
		
		public bool AddCertBinary(byte[] certBytes)
		{
		    // Byte input is staged in two steps. newCkByteData makes a native byte-data object,
		    // then ckFromBytes loads certBytes into it and returns an unmanaged pointer a0, which
		    // may be IntPtr.Zero.
		    IntPtr d0 = newCkByteData();
		    IntPtr a0 = ckFromBytes(certBytes,d0);
		int retval = CkXmlCertVaultU_AddCertBinaryW(m_pObj,d0);
		        // Both buffers are released only after the native call has returned, because the
		        // call reads from them. a0 is freed with FreeHGlobal, and d0 is handed back
		        // through disposeCkByteData.
		        if (a0 != IntPtr.Zero) Marshal.FreeHGlobal(a0);
		        disposeCkByteData(d0);
		return (retval == 0) ? false : true;
		}


		// method: AddCertChain
		
		public bool AddCertChain(CertChain certChain)
		{
		int retval = CkXmlCertVaultU_AddCertChainW(m_pObj,(certChain == null) ? IntPtr.Zero : certChain.getImpl());
		return (retval == 0) ? false : true;
		}


		// method: AddCertEncoded
		
		public bool AddCertEncoded(string encodedBytes, string encoding)
		{
		// encodedBytes and encoding are forwarded unchanged, and the encoding name is interpreted
		// only on the native side.
		int retval = CkXmlCertVaultU_AddCertEncodedW(m_pObj,encodedBytes,encoding);
		return (retval == 0) ? false : true;
		}


		// method: AddCertFile
		
		public bool AddCertFile(string path)
		{
		int retval = CkXmlCertVaultU_AddCertFileW(m_pObj,path);
		return (retval == 0) ? false : true;
		}


		// method: AddCertString
		
		public bool AddCertString(string certData)
		{
		int retval = CkXmlCertVaultU_AddCertStringW(m_pObj,certData);
		return (retval == 0) ? false : true;
		}


		// method: AddPemFile
		
		public bool AddPemFile(string path, string password)
		{
		// path and password go to the native call as they are; managed code does no file access or
		// checking.
		int retval = CkXmlCertVaultU_AddPemFileW(m_pObj,path,password);
		return (retval == 0) ? false : true;
		}


		// method: AddPfx
		
		public bool AddPfx(Pfx pfx)
		{
		// A null pfx becomes IntPtr.Zero, as in the other Add methods that take a wrapper object.
		int retval = CkXmlCertVaultU_AddPfxW(m_pObj,(pfx == null) ? IntPtr.Zero : pfx.getImpl());
		return (retval == 0) ? false : true;
		}


		// method: AddPfxBinary
		
		public bool AddPfxBinary(byte[] pfxBytes, string password)
		{
		    // Uses the same staging and release order as AddCertBinary; the password is passed
		    // straight through as a UTF-16 string.
		    IntPtr d0 = newCkByteData();
		    IntPtr a0 = ckFromBytes(pfxBytes,d0);
		int retval = CkXmlCertVaultU_AddPfxBinaryW(m_pObj,d0,password);
		        if (a0 != IntPtr.Zero) Marshal.FreeHGlobal(a0);
		        disposeCkByteData(d0);
		return (retval == 0) ? false : true;
		}


		// method: AddPfxEncoded
		
		public bool AddPfxEncoded(string encodedBytes, string encoding, string password)
		{
		int retval = CkXmlCertVaultU_AddPfxEncodedW(m_pObj,encodedBytes,encoding,password);
		return (retval == 0) ? false : true;
		}


		// method: AddPfxFile
		
		public bool AddPfxFile(string path, string password)
		{
		int retval = CkXmlCertVaultU_AddPfxFileW(m_pObj,path,password);
		return (retval == 0) ? false : true;
		}


		// method: GetXml
		
		public string GetXml()
		{
		// The vault's XML arrives as a native string pointer and is decoded by ckFromUni, so it
		// reflects whatever was added or loaded before this call.
		IntPtr retval = CkXmlCertVaultU_getXmlW(m_pObj);
		return ckFromUni(retval);
		}


		// method: LoadXml
		
		public bool LoadXml(string xml)
		{
		// The XML text is passed whole as a single UTF-16 string and is parsed only on the native
		// side.
		int retval = CkXmlCertVaultU_LoadXmlW(m_pObj,xml);
		return (retval == 0) ? false : true;
		}


		// method: LoadXmlFile
		
		public bool LoadXmlFile(string path)
		{
		int retval = CkXmlCertVaultU_LoadXmlFileW(m_pObj,path);
		return (retval == 0) ? false : true;
		}


		// method: SaveLastError
		
		public bool SaveLastError(string path)
		{
		// The file is written by native code. As with every bool method here, only a native 0
		// gives false.
		int retval = CkXmlCertVaultU_SaveLastErrorW(m_pObj,path);
		return (retval == 0) ? false : true;
		}


		// method: SaveXml
		
		public bool SaveXml(string path)
		{
		// Where GetXml returns the XML in memory, SaveXml writes it to a file path; both read the
		// same native object.
		int retval = CkXmlCertVaultU_SaveXmlW(m_pObj,path);
		return (retval == 0) ? false : true;
		}


			
		}
	}
