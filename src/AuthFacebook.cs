namespace Chilkat {

    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// C# wrapper for Chilkat AuthFacebook class.
    /// </summary>
    public class AuthFacebook : CkObject {
	private IntPtr m_pObj;

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_CreateW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_CreateW();

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_DisposeW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthFacebookU_DisposeW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_appIdW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_appIdW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_putAppIdW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthFacebookU_putAppIdW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_appSecretW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_appSecretW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_putAppSecretW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthFacebookU_putAppSecretW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_debugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthFacebookU_putDebugLogFilePathW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_lastErrorHtmlW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_lastErrorTextW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_lastErrorTextW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_lastErrorXmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_lastErrorXmlW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthFacebookU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthFacebookU_putLastMethodSuccessW(IntPtr pObj, int newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthFacebookU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthFacebookU_putVerboseLoggingW(IntPtr pObj, int newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_versionW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthFacebookU_versionW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthFacebookU_SaveLastErrorW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthFacebookU_SaveLastErrorW(IntPtr pObj, string path);


	// ----------------------------------------------------
	// Notes:
	// The finalizer calls "disposeUnmanaged". Therefore, if you use a 
	// finalizer in any of your C# classes that inherit from 
	// Chilkat objects, be sure to call the base class finalizer.

	private bool m_needDisposal = false;
	/// <summary>
	/// Default constructor.
	/// </summary>
	public AuthFacebook()
	    {
	    // The native object lives until disposal; all members require the handle to be nonzero.
	    m_pObj = CkAuthFacebookU_CreateW();
	    m_needDisposal = true;
	    }

	/// <summary>
	/// Takes ownership of p; disposing this wrapper frees it, so it must not also be freed
	/// elsewhere.
	/// </summary>
	public AuthFacebook(IntPtr p)
	    {
	    m_pObj = p;
	    m_needDisposal = true;
	    }

	// Dispose is ALWAYS called by the base class.
	protected override void disposeUnmanaged()
	    {
	    if (m_needDisposal)
		{
		// Clearing the flag before the native call guarantees a single release even if both
		// Dispose and the finalizer run.
		m_needDisposal = false;
		// The handle is copied and the field zeroed before release, so stale access afterwards
		// sees IntPtr.Zero rather than freed memory.
		IntPtr globalPtr = m_pObj;
		m_pObj = IntPtr.Zero;

		CkAuthFacebookU_DisposeW(globalPtr);
		}
	    }

	// Finalizers release the unmanaged object directly.
	~AuthFacebook()
	    {
	    // Runs only when Dispose was never called, and does nothing if disposal already ran.
	    disposeUnmanaged();
	    }

	/// <summary>
	/// The caller borrows the handle; it must not outlive this wrapper.
	/// </summary>
	public IntPtr getImpl()
	    {
	    return m_pObj;
	    }
	
	/// <summary>

	/// The App ID / Client ID of a Facebook app. This can be obtained from a Facebook Developer account.

	/// </summary>

	public string AppId {

	    get { return ckFromUni(CkAuthFacebookU_appIdW(m_pObj)); }
	    set { CkAuthFacebookU_putAppIdW(m_pObj, value); }

	}

	/// <summary>

	/// The App Secret / Client Secret of a Facebook app. This can be obtained from a Facebook Developer account.

	/// </summary>

	public string AppSecret {

	    // The secret stays in the native object until disposal; each read returns a fresh managed
	    // copy.
	    get { return ckFromUni(CkAuthFacebookU_appSecretW(m_pObj)); }
	    set { CkAuthFacebookU_putAppSecretW(m_pObj, value); }

	}

	/// <summary>

	/// Verbose logs produced by the component are appended to the end of this file. This can be useful for debugging (i.e. seeing what the component is doing internally, the HTTP headers received from the server, etc.)

	/// </summary>

	public string DebugLogFilePath {

	    get { return ckFromUni(CkAuthFacebookU_debugLogFilePathW(m_pObj)); }
	    set { CkAuthFacebookU_putDebugLogFilePathW(m_pObj, value); }

	}

	/// <summary>

	/// When a method fails, LastErrorHtml explains why in HTML format.



	/// </summary>

	public string LastErrorHtml {

	    get { return ckFromUni(CkAuthFacebookU_lastErrorHtmlW(m_pObj)); }
	    }


	/// <summary>

	/// When a method fails, LastErrorText can be examined for information about the reason for failure.

	/// </summary>

	public string LastErrorText {

	    get { return ckFromUni(CkAuthFacebookU_lastErrorTextW(m_pObj)); }
	    }


	/// <summary>

	/// When a method fails, LastErrorXML can be examined for information about the reason for failure.

	/// </summary>

	public string LastErrorXml {

	    get { return ckFromUni(CkAuthFacebookU_lastErrorXmlW(m_pObj)); }
	    }


	/// <summary>

	/// This property is set every time a method is called. If the method returned without error, then LastMethodSuccess is set to 1 (true). Otherwise it is set to 0 (false).

	/// </summary>

	public bool LastMethodSuccess {

	    // A nonzero native result reads as true.
	    get { return (CkAuthFacebookU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
	    // Sent as 1 or 0.
	    set { CkAuthFacebookU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }

	}

	/// <summary>

	/// If set equal to true, the sequence of HTTP requests and responses will be recorded in the log.

	/// </summary>

	public bool VerboseLogging {

	    // Nonzero means enabled.
	    get { return (CkAuthFacebookU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
	    set { CkAuthFacebookU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }

	}

	/// <summary>

	/// Version of the component/DLL

	/// </summary>

	public string Version {

	    get { return ckFromUni(CkAuthFacebookU_versionW(m_pObj)); }
	    }


	/// <summary>

	/// Saves the last error information to an XML file (UTF-8 encoded)
	/// </summary>

	public bool SaveLastError(string path)
	    {
	    // A native result of 0 becomes false; any other value becomes true.
	    int retVal = CkAuthFacebookU_SaveLastErrorW(m_pObj, path);
	    return (retVal != 0);
	    }
	}
}
