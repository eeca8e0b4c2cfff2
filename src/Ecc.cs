namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CLASS Ecc
    /// </summary>
    public class Ecc  : CkObject
    {
        // Internal native object reference and data:
		private System.IntPtr m_pObj;

		// --------- DLL functions ---------
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_CreateW();
		/// <summary>
		/// All entry points are bound to the same native library as DtObj and take this object's
		/// handle first. After disposal that handle is IntPtr.Zero.
		/// </summary>
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkEccU_DisposeW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_debugLogFilePathW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkEccU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_lastErrorHtmlW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_lastErrorTextW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_lastErrorXmlW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkEccU_getLastMethodSuccessW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkEccU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkEccU_getVerboseLoggingW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkEccU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_versionW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_GenEccKeyW(System.IntPtr pObj, string curveName, System.IntPtr prng);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_GenEccKey2W(System.IntPtr pObj, string curveName, string encodedK, string encoding);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkEccU_SaveLastErrorW(System.IntPtr pObj, string path);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_sharedSecretENCW(System.IntPtr pObj, System.IntPtr privKey, System.IntPtr pubKey, string encoding);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkEccU_signHashENCW(System.IntPtr pObj, string encodedHash, string encoding, System.IntPtr privkey, System.IntPtr prng);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkEccU_VerifyHashENCW(System.IntPtr pObj, string encodedHash, string encodedSig, string encoding, System.IntPtr pubkey);


		/// <summary>
		/// Guards the single native release, in the same way as the other wrappers.
		/// </summary>
		private bool m_needDisposal = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Ecc()
        {
		    m_pObj = CkEccU_CreateW();
			m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of a handle the native library already created. Disposing this instance
        /// releases it.
        /// </summary>
        public Ecc(System.IntPtr p)
        {
		    m_pObj = p;
			m_needDisposal = true;
        }

		/// <summary>
		/// Called when it is time to release the unmanaged resources held by this class.
		/// </summary>
	    override protected void disposeUnmanaged()
		{
				// The flag is cleared and the pointer zeroed before the native call, so repeated
				// disposal, or disposal followed by finalization, releases the handle only once.
				if (m_needDisposal) {
						m_needDisposal = false;
						System.IntPtr tmp = m_pObj;
						m_pObj = System.IntPtr.Zero;
						CkEccU_DisposeW(tmp);
				}
		}
        /// <summary>
        /// Called from the finalizer.
        /// </summary>
	~Ecc()
	{
		disposeUnmanaged();
	}

		/// <summary>
		/// This method is called internally and is not intended to be called from your code.
		/// </summary>
		public System.IntPtr getImpl()
		{
		    // The handle still belongs to this object and is zero after disposal.
		    return m_pObj;
		}


    /// <summary>
    /// Setting this property to a non-empty string enables autodebug logging and specifies
    /// the full path of the log file that will be created or appended to.
		/// </summary>
    public string DebugLogFilePath
    {
	    get {
                System.IntPtr ptr = CkEccU_debugLogFilePathW(m_pObj);
                // ckFromUni converts the native UTF-16 result into a managed string. An empty
                // string means autodebug logging is disabled.
                return ckFromUni(ptr);
			
		}
			
	    set { 
		    CkEccU_putDebugLogFilePathW(m_pObj,value);
			
		}
			
    }


    /// <summary>
    /// Provides HTML-coded error and informational messages for troubleshooting.
		/// </summary>
    public string LastErrorHtml
    {
	    get {
                System.IntPtr ptr = CkEccU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
			
		}
			
    }


    /// <summary>
    /// Provides plain-text error and informational messages for troubleshooting.
		/// </summary>
    public string LastErrorText
    {
	    get {
                System.IntPtr ptr = CkEccU_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
			
		}
			
    }


    /// <summary>
    /// Provides XML-coded error and informational messages for troubleshooting.
		/// </summary>
    public string LastErrorXml
    {
	    get {
                System.IntPtr ptr = CkEccU_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
			
		}
			
    }


    /// <summary>
    /// Indicates the success or failure of the most recent method call. This property value may
    /// also be obtained from the return value of most methods.
		/// </summary>
    public bool LastMethodSuccess
    {
	    get {
                // Any nonzero native value counts as success.
                if (CkEccU_getLastMethodSuccessW(m_pObj) == 0){ 
                    return false; 
                }
                else{ 
                    return true; 
                }
			
		}
			
	    set { 
		    if (value == false) {
			    CkEccU_putLastMethodSuccessW(m_pObj,0);
			} else {
			    CkEccU_putLastMethodSuccessW(m_pObj,1);
			}
			
		}
			
    }


    /// <summary>
    /// When verbose logging is enabled, the object will log more detailed information about
    /// its internal processes. This is useful for troubleshooting problems.
		/// </summary>
    public bool VerboseLogging
    {
	    get {
                if (CkEccU_getVerboseLoggingW(m_pObj) == 0){ 
                    return false; 
                }
                else{ 
                    return true; 
                }
			
		}
			
	    set { 
		    if (value == false) {
			    CkEccU_putVerboseLoggingW(m_pObj,0);
			} else {
			    CkEccU_putVerboseLoggingW(m_pObj,1);
			}
			
		}
			
    }


    /// <summary>
    /// Version of the component/library, such as "10.1.0"
		/// </summary>
    public string Version
    {
	    get {
                System.IntPtr ptr = CkEccU_versionW(m_pObj);
                return ckFromUni(ptr);
			
		}
			
    }


		
	    /// <summary>
	    /// Generates an ECC private key for a specific curve.
	    /// </summary>
	    public PrivateKey GenEccKey(string curveName, Prng prng)
	    {
                    // A null prng is passed as IntPtr.Zero, so the native side gets to choose how
                    // to behave without a generator.
                    System.IntPtr retObj = CkEccU_GenEccKeyW(m_pObj, curveName, prng == null ? System.IntPtr.Zero : prng.getImpl());
                    // A zero handle means generation failed. Null is returned, and the reason is
                    // in LastErrorText.
                    if (retObj == System.IntPtr.Zero) { return null; } else { return new PrivateKey(retObj); }
	    }


		
	    /// <summary>
	    /// Generates an ECC private key from an 'encodedK' with a specific curve.
	    /// </summary>
	    public PrivateKey GenEccKey2(string curveName, string encodedK, string encoding)
	    {
                    // Builds the key from the supplied value, which is decoded using the named
                    // encoding, instead of generating random bytes.
                    System.IntPtr retObj = CkEccU_GenEccKey2W(m_pObj, curveName, encodedK, encoding);
                    // The new PrivateKey owns the returned handle and is responsible for releasing
                    // it.
                    if (retObj == System.IntPtr.Zero) { return null; } else { return new PrivateKey(retObj); }
	    }


		
	    /// <summary>
	    /// Saves the last-error information to a file in either XML or HTML format.
	    /// </summary>
	    public bool SaveLastError(string path)
	    {
        int methodResult = CkEccU_SaveLastErrorW(m_pObj,path);
            return (methodResult != 0);
	    }


		
	    /// <summary>
	    /// Performs an "EC Diffie-Hellman" operation
	    /// </summary>
	    public string SharedSecretENC(PrivateKey privKey, PublicKey pubKey, string encoding)
	    {
            // Null keys are sent as IntPtr.Zero and are not rejected here. The secret comes back
            // as text in the requested encoding.
            System.IntPtr retObj = CkEccU_sharedSecretENCW(m_pObj, privKey == null ? System.IntPtr.Zero : privKey.getImpl(), pubKey == null ? System.IntPtr.Zero : pubKey.getImpl(), encoding);
            return ckFromUni(retObj);
	    }


		
	    /// <summary>
	    /// Signs an already computed hash.
	    /// </summary>
	    public string SignHashENC(string encodedHash, string encoding, PrivateKey privkey, Prng prng)
	    {
            // The hash is given in the named encoding, and the signature is returned in that same
            // encoding. Null key or prng arguments are passed as IntPtr.Zero.
            System.IntPtr retObj = CkEccU_signHashENCW(m_pObj, encodedHash, encoding, privkey == null ? System.IntPtr.Zero : privkey.getImpl(), prng == null ? System.IntPtr.Zero : prng.getImpl());
            return ckFromUni(retObj);
	    }


		
	    /// <summary>
	    /// Verifies an already computed hash (that was signed with the ECDSA algorithm).
	    /// </summary>
	    public int VerifyHashENC(string encodedHash, string encodedSig, string encoding, PublicKey pubkey)
	    {
            // The native int is returned unchanged, not converted to bool, so callers must look at
            // the exact value and not just whether it is nonzero.
            int methodResult = CkEccU_VerifyHashENCW(m_pObj,encodedHash,encodedSig,encoding,pubkey == null ? System.IntPtr.Zero : pubkey.getImpl());
            return methodResult;
	    }

    }

}
