namespace Chilkat {

    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// C# wrapper for Chilkat AuthAzureStorage class.
    /// </summary>
    public class AuthAzureStorage : CkObject {
	private IntPtr m_pObj;

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_CreateW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_CreateW();

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_DisposeW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_DisposeW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_accessKeyW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_accessKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putAccessKeyW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putAccessKeyW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_accountW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_accountW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putAccountW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putAccountW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_debugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putDebugLogFilePathW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_lastErrorHtmlW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_lastErrorTextW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_lastErrorTextW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_lastErrorXmlW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_lastErrorXmlW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureStorageU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putLastMethodSuccessW(IntPtr pObj, int newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_schemeW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_schemeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putSchemeW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putSchemeW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_serviceW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_serviceW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putServiceW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putServiceW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureStorageU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putVerboseLoggingW(IntPtr pObj, int newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_versionW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_versionW(IntPtr pObj);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_xMsVersionW", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkAuthAzureStorageU_xMsVersionW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_putXMsVersionW", CharSet = CharSet.Unicode)]
	private static extern void CkAuthAzureStorageU_putXMsVersionW(IntPtr pObj, string newVal);

	[DllImport("cyviLin-9_5_0", EntryPoint = "CkAuthAzureStorageU_SaveLastErrorW", CharSet = CharSet.Unicode)]
	private static extern int CkAuthAzureStorageU_SaveLastErrorW(IntPtr pObj, string path);


	// ----------------------------------------------------
	// Notes:
	// The finalizer calls "disposeUnmanaged". Therefore, if you use a 
	// finalizer in any of your C# classes that inherit from 
	// Chilkat objects, be sure to call the base class finalizer.

	private bool m_needDisposal = false;
	/// <summary>
	/// Default constructor.
	/// </summary>
	public AuthAzureStorage()
	    {
	    // Every member below dereferences this handle; using the wrapper after disposal passes
	    // IntPtr.Zero.
	    m_pObj = CkAuthAzureStorageU_CreateW();
	    m_needDisposal = true;
	    }

	/// <summary>
	/// Adopts p as an owned handle: this wrapper frees it on disposal, so no other owner may
	/// release it.
	/// </summary>
	public AuthAzureStorage(IntPtr p)
	    {
	    m_pObj = p;
	    m_needDisposal = true;
	    }

	// Dispose is ALWAYS called by the base class.
	protected override void disposeUnmanaged()
	    {
	    // Both constructors set this flag, so the wrapper always owns, and eventually frees, its
	    // handle.
	    if (m_needDisposal)
		{
		// Cleared first so that Dispose followed by the finalizer, or repeated Dispose calls,
		// release the native object only once.
		m_needDisposal = false;
		// Copying the handle and zeroing the field before the native release means later property
		// access passes IntPtr.Zero instead of a freed pointer.
		IntPtr globalPtr = m_pObj;
		m_pObj = IntPtr.Zero;

		CkAuthAzureStorageU_DisposeW(globalPtr);
		}
	    }

	// Finalizers release the unmanaged object directly.
	~AuthAzureStorage()
	    {
	    // Runs only if Dispose was skipped; the flag check prevents a second release after an
	    // explicit Dispose.
	    disposeUnmanaged();
	    }

	/// <summary>
	/// The handle is lent, not transferred, and becomes IntPtr.Zero once the wrapper is disposed.
	/// </summary>
	public IntPtr getImpl()
	    {
	    return m_pObj;
	    }
	
	/// <summary>

	/// The Azure account access key. This is the base64-encoded key that is provided with your Azure account subscription.

	/// </summary>

	public string AccessKey {

	    // Returns a managed copy of the key held in the native object.
	    get { return ckFromUni(CkAuthAzureStorageU_accessKeyW(m_pObj)); }
	    set { CkAuthAzureStorageU_putAccessKeyW(m_pObj, value); }

	}

	/// <summary>

	/// The name of the Azure storage account.

	/// </summary>

	public string Account {

	    get { return ckFromUni(CkAuthAzureStorageU_accountW(m_pObj)); }
	    // Stored as given; the wrapper performs no validation of the name.
	    set { CkAuthAzureStorageU_putAccountW(m_pObj, value); }

	}

	/// <summary>

	/// Verbose logs produced by the component are appended to the end of this file. This can be useful for debugging (i.e. seeing what the component is doing internally, the HTTP headers received from the server, etc.)

	/// </summary>

	public string DebugLogFilePath {

	    get { return ckFromUni(CkAuthAzureStorageU_debugLogFilePathW(m_pObj)); }
	    set { CkAuthAzureStorageU_putDebugLogFilePathW(m_pObj, value); }

	}

	/// <summary>

	/// When a method fails, LastErrorHtml explains why in HTML format.



	/// </summary>

	public string LastErrorHtml {

	    get { return ckFromUni(CkAuthAzureStorageU_lastErrorHtmlW(m_pObj)); }
	    }


	/// <summary>

	/// When a method fails, LastErrorText can be examined for information about the reason for failure.

	/// </summary>

	public string LastErrorText {

	    get { return ckFromUni(CkAuthAzureStorageU_lastErrorTextW(m_pObj)); }
	    }


	/// <summary>

	/// When a method fails, LastErrorXML can be examined for information about the reason for failure.

	/// </summary>

	public string LastErrorXml {

	    get { return ckFromUni(CkAuthAzureStorageU_lastErrorXmlW(m_pObj)); }
	    }


	/// <summary>

	/// This property is set every time a method is called. If the method returned without error, then LastMethodSuccess is set to 1 (true). Otherwise it is set to 0 (false).

	/// </summary>

	public bool LastMethodSuccess {

	    // Any nonzero native value reads as true, and only 0 as false.
	    get { return (CkAuthAzureStorageU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
	    // Encoded as 1 for true and 0 for false.
	    set { CkAuthAzureStorageU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }

	}

	/// <summary>

	/// The scheme for the URL. Must be either "http" or "https".

	/// </summary>

	public string Scheme {

	    get { return ckFromUni(CkAuthAzureStorageU_schemeW(m_pObj)); }
	    // The wrapper passes the value through without checking it against the allowed schemes.
	    set { CkAuthAzureStorageU_putSchemeW(m_pObj, value); }

	}

	/// <summary>

	/// The Azure Storage Service: blob, file, queue, or table

	/// </summary>

	public string Service {

	    get { return ckFromUni(CkAuthAzureStorageU_serviceW(m_pObj)); }
	    // Passed through unchanged; an unsupported service name is not rejected here.
	    set { CkAuthAzureStorageU_putServiceW(m_pObj, value); }

	}

	/// <summary>

	/// If set equal to true, the sequence of HTTP requests and responses will be recorded in the log.

	/// </summary>

	public bool VerboseLogging {

	    // Nonzero means enabled.
	    get { return (CkAuthAzureStorageU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
	    set { CkAuthAzureStorageU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }

	}

	/// <summary>

	/// Version of the component/DLL

	/// </summary>

	public string Version {

	    get { return ckFromUni(CkAuthAzureStorageU_versionW(m_pObj)); }
	    }


	/// <summary>

	/// The x-ms-version string. Currently used in requests for Azure storage files.

	/// </summary>

	public string XMsVersion {

	    get { return ckFromUni(CkAuthAzureStorageU_xMsVersionW(m_pObj)); }
	    // Passed to the native object verbatim; the wrapper does not check its format.
	    set { CkAuthAzureStorageU_putXMsVersionW(m_pObj, value); }

	}

	/// <summary>

	/// Saves the last error information to an XML file (UTF-8 encoded)
	/// </summary>

	public bool SaveLastError(string path)
	    {
	    // A native result of 0 means the file was not written; any other value is true.
	    int retVal = CkAuthAzureStorageU_SaveLastErrorW(m_pObj, path);
	    return (retVal != 0);
	    }
	}
}
