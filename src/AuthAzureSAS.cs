namespace Chilkat {

    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// C# wrapper for Chilkat AuthAzureSAS class.

    /// </summary>
    public class AuthAzureSAS : CkObject {
	private IntPtr m_pObj;

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_CreateW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_CreateW();

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_DisposeW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_DisposeW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_accessKeyW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_accessKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_putAccessKeyW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_putAccessKeyW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_debugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_putDebugLogFilePathW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_lastErrorHtmlW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_lastErrorTextW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_lastErrorTextW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_lastErrorXmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_lastErrorXmlW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureSASU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_putLastMethodSuccessW(IntPtr pObj, int newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_stringToSignW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_stringToSignW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_putStringToSignW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_putStringToSignW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureSASU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_putVerboseLoggingW(IntPtr pObj, int newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_versionW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_versionW(IntPtr pObj);


	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_ClearW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureSASU_ClearW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_generateTokenW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureSASU_generateTokenW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_SaveLastErrorW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureSASU_SaveLastErrorW(IntPtr pObj, string path);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_SetNonTokenParamW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureSASU_SetNonTokenParamW(IntPtr pObj, string name, string value);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureSASU_SetTokenParamW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureSASU_SetTokenParamW(IntPtr pObj, string name, string authParamName, string value);


	// ----------------------------------------------------
	// Notes:
	// The finalizer calls "disposeUnmanaged". Therefore, if you use a 
	// finalizer in any of your C# classes that inherit from 
	// Chilkat objects, be sure to call the base class finalizer.

	private bool m_needDisposal = false;
	/// <summary>
	/// Default constructor.
	/// </summary>
	public AuthAzureSAS()
	    {
	    // The native object exists from construction on; every property and method below passes
	    // this handle, so none of them may be used after disposal has zeroed it.
	    m_pObj = CkAuthAzureSASU_CreateW();
	    m_needDisposal = true;
	    }

	/// <summary>
	/// Takes ownership of an existing native handle: the flag is set just as in the default
	/// constructor, so disposal or finalization of this wrapper frees p. The caller must not free p
	/// itself or hand it to a second owning wrapper.
	/// </summary>
	public AuthAzureSAS(IntPtr p)
	    {
	    m_pObj = p;
	    m_needDisposal = true;
	    }

	// Dispose is ALWAYS called by the base class.
	protected override void disposeUnmanaged()
	    {
	    // Objects built by either constructor start with this flag set, so the first call releases
	    // the native object and later calls do nothing.
	    if (m_needDisposal)
		{
		// The flag is cleared before the native call, so a second run, whether from Dispose
		// followed by the finalizer or a repeated Dispose, skips the release and the native object
		// is freed at most once.
		m_needDisposal = false;
		// The handle is copied to a local and the field zeroed before the native release, so any
		// later call through m_pObj receives IntPtr.Zero rather than a pointer to freed memory.
		IntPtr globalPtr = m_pObj;
		m_pObj = IntPtr.Zero;

		// The local copy is released here; after this the wrapper holds no native object.
		CkAuthAzureSASU_DisposeW(globalPtr);
		}
	    }

	// Finalizers release the unmanaged object directly.
	~AuthAzureSAS()
	    {
	    // Runs on the finalizer thread when Dispose was never called; the m_needDisposal check
	    // keeps this from double-freeing after an explicit Dispose.
	    disposeUnmanaged();
	    }

	/// <summary>
	/// Returns the raw handle without transferring ownership. It stays valid only while this
	/// wrapper is alive and undisposed, and is IntPtr.Zero afterwards.
	/// </summary>
	public IntPtr getImpl()
	    {
	    return m_pObj;
	    }
	
	/// <summary>

	/// The Azure account access key. This is the base64-encoded key that is provided with your Azure account subscription.

	/// </summary>

	public string AccessKey {

	    // The returned native string is converted to a managed string, so the result does not
	    // depend on the native buffer once returned. The key is held in the native object until
	    // Clear or disposal.
	    get { return ckFromUni(CkAuthAzureSASU_accessKeyW(m_pObj)); }
	    set { CkAuthAzureSASU_putAccessKeyW(m_pObj, value); }

	}

	/// <summary>

	/// Verbose logs produced by the component are appended to the end of this file. This can be useful for debugging (i.e. seeing what the component is doing internally, the HTTP headers received from the server, etc.)

	/// </summary>

	public string DebugLogFilePath {

	    get { return ckFromUni(CkAuthAzureSASU_debugLogFilePathW(m_pObj)); }
	    set { CkAuthAzureSASU_putDebugLogFilePathW(m_pObj, value); }

	}

	/// <summary>

	/// When a method fails, LastErrorHtml explains why in HTML format.



	/// </summary>

	public string LastErrorHtml {

	    get { return ckFromUni(CkAuthAzureSASU_lastErrorHtmlW(m_pObj)); }
	    }


	/// <summary>

	/// When a method fails, LastErrorText can be examined for information about the reason for failure.

	/// </summary>

	public string LastErrorText {

	    get { return ckFromUni(CkAuthAzureSASU_lastErrorTextW(m_pObj)); }
	    }


	/// <summary>

	/// When a method fails, LastErrorXML can be examined for information about the reason for failure.

	/// </summary>

	public string LastErrorXml {

	    get { return ckFromUni(CkAuthAzureSASU_lastErrorXmlW(m_pObj)); }
	    }


	/// <summary>

	/// This property is set every time a method is called. If the method returned without error, then LastMethodSuccess is set to 1 (true). Otherwise it is set to 0 (false).

	/// </summary>

	public bool LastMethodSuccess {

	    // Any nonzero native value maps to true; only 0 maps to false.
	    get { return (CkAuthAzureSASU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
	    // true is sent as 1 and false as 0, matching the int the native side expects.
	    set { CkAuthAzureSASU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }

	}

	/// <summary>
	/// A string with various URL parameters that serve as the basis for the signature.
	/// 
	/// See https://msdn.microsoft.com/en-us/library/mt584140.aspx for specific information about the string format.
	/// For blob service, see https://msdn.microsoft.com/en-us/library/dn140255.aspx.
	/// </summary>

	public string StringToSign {

	    // Whatever is set here is passed on unchanged; the managed side does no format checking.
	    get { return ckFromUni(CkAuthAzureSASU_stringToSignW(m_pObj)); }
	    set { CkAuthAzureSASU_putStringToSignW(m_pObj, value); }

	}
	/// <summary>

	/// If set equal to true, the sequence of HTTP requests and responses will be recorded in the log.

	/// </summary>

	public bool VerboseLogging {

	    // Nonzero native values read as true.
	    get { return (CkAuthAzureSASU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
	    set { CkAuthAzureSASU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }

	}

	/// <summary>

	/// Version of the component/DLL

	/// </summary>

	public string Version {

	    get { return ckFromUni(CkAuthAzureSASU_versionW(m_pObj)); }
	    }


	/// <summary>

	/// Clears the object properties.
	/// </summary>

	public void Clear()
	    {

	    // Resets the native object's properties but keeps the handle, so the wrapper remains
	    // usable afterwards.
	    CkAuthAzureSASU_ClearW(m_pObj);
	    }


	/// <summary>

	/// Generates the URL query string containing all of the query parameters and interior properties. 
	/// </summary>

	public string GenerateToken()
	    {

	    // The token is built entirely on the native side from the current properties and
	    // parameters; check LastMethodSuccess or LastErrorText to tell a failed build from a real
	    // result.
	    return ckFromUni(CkAuthAzureSASU_generateTokenW(m_pObj));

	    }

	/// <summary>
	/// Saves the last error information to an XML file (UTF-8 encoded)
	/// </summary>

	public bool SaveLastError(string path)
	    {
	    // The native result is an int where 0 means failure; any other value is reported as true.
	    int retVal = CkAuthAzureSASU_SaveLastErrorW(m_pObj, path);
	    return (retVal != 0);
	    }

	/// <summary>

	/// Adds an arbitrary parameter that will be automatically included in the parameter section when generating the SAS.



	/// </summary>

	public bool SetNonTokenParam(string name, string value)
	    {

	    // Returns false when the native call reports 0; the reason is then available in
	    // LastErrorText.
	    int retVal = CkAuthAzureSASU_SetNonTokenParamW(m_pObj, name, value);
	    return (retVal != 0);

	    }



	/// <summary>

	/// Can be used when there are parameters that need to be included in the stringToSign, but not included in the query string of the SAS URL.

	/// </summary>

	public bool SetTokenParam(string name, string authParamName, string value)

	    
	    {

	    // name and authParamName are passed as separate strings, so one value can be known under
	    // two names; a 0 from the native side becomes false.
	    int retVal = CkAuthAzureSASU_SetTokenParamW(m_pObj, name, authParamName, value);
	    return (retVal != 0);

	    }

	}
}
