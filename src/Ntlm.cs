/*
 * Wraps a native NTLM object behind a managed class: the constructor obtains or adopts a handle,
 * and every property and method forwards that handle to a matching imported native function.
 * Strings going in are marshaled as UTF-16. Strings coming back arrive as raw pointers and are
 * turned into managed strings by the inherited ckFromUni helper. Integer results stand for
 * booleans, where any nonzero value means true. The GenType, ParseType, LoadType3 and CompareType3
 * methods take and return message strings, but all their work happens in the native library, and
 * the wrapper keeps no state of its own besides the handle and a disposal flag.
 */
using System;
using System.Runtime.InteropServices;
namespace Chilkat {
public class Ntlm : CkObject {

    /// <summary>
    /// Handle to the native object, passed as the first argument of every imported call;
    /// disposeUnmanaged sets it to IntPtr.Zero when it releases the object.
    /// </summary>
    private IntPtr m_pObj;

    /// <summary>
    /// CharSet.Unicode marshals every string parameter as a wide UTF-16 string. Getters are
    /// declared to return IntPtr rather than string, so the marshaler does not try to free the
    /// returned buffer, and conversion is left to ckFromUni.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_CreateW();
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_DisposeW(System.IntPtr handle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_clientChallengeW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putClientChallengeW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_debugLogFilePathW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putDebugLogFilePathW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_dnsComputerNameW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putDnsComputerNameW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_dnsDomainNameW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putDnsDomainNameW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_domainW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putDomainW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_encodingModeW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putEncodingModeW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_flagsW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putFlagsW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_lastErrorHtmlW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_lastErrorTextW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_lastErrorXmlW(System.IntPtr objHandle);
    /// <summary>
    /// Boolean state crosses the boundary as an int; the LastMethodSuccess property below maps it
    /// to and from bool.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_getLastMethodSuccessW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putLastMethodSuccessW(System.IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_netBiosComputerNameW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putNetBiosComputerNameW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_netBiosDomainNameW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putNetBiosDomainNameW(System.IntPtr objHandle, string newVal);
    /// <summary>
    /// Numeric settings such as this one pass through as plain ints with no conversion.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_getNtlmVersionW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putNtlmVersionW(System.IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_getOemCodePageW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putOemCodePageW(System.IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_passwordW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putPasswordW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_serverChallengeW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putServerChallengeW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_targetNameW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putTargetNameW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_userNameW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putUserNameW(System.IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_getVerboseLoggingW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putVerboseLoggingW(System.IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_versionW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_workstationW(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkNtlmU_putWorkstationW(System.IntPtr objHandle, string newVal);
    /// <summary>
    /// Methods that report success or a comparison result return an int, which the public wrappers
    /// test against zero.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_CompareType3W(System.IntPtr objHandle, string msg1, string msg2);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_genType1W(System.IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_genType2W(System.IntPtr objHandle, string type1Msg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_genType3W(System.IntPtr objHandle, string type2Msg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_LoadType3W(System.IntPtr objHandle, string type3Msg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_parseType1W(System.IntPtr objHandle, string type1Msg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_parseType2W(System.IntPtr objHandle, string type2Msg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkNtlmU_parseType3W(System.IntPtr objHandle, string type3Msg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_SaveLastErrorW(System.IntPtr objHandle, string path);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_SetFlagW(System.IntPtr objHandle, string flagLetter, int onOrOff);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkNtlmU_UnlockComponentW(System.IntPtr objHandle, string unlockCode);

	/// <summary>
	/// Records whether this instance still owns a live native object, so the native dispose runs at
	/// most once per instance.
	/// </summary>
	bool m_needDisposal = false;

	public Ntlm()
	{
	    // A fresh native object is created here and owned by this wrapper, which must release it.
	    m_pObj = CkNtlmU_CreateW();
	    m_needDisposal = true;
	}

	public Ntlm(IntPtr impl)
	{
	    // An existing handle is adopted with ownership, so disposing or finalizing this wrapper
	    // releases impl; the caller must not release the same handle elsewhere.
	    m_pObj = impl;
	    m_needDisposal = true;
	}

	override protected void disposeUnmanaged()
	{
	    if (m_needDisposal) {
	        // The flag and the field are cleared before the native call. A second call, such as
	        // one from the finalizer after an explicit dispose, then finds the flag false and does
	        // nothing.
	        m_needDisposal = false;
	        IntPtr h = m_pObj;
	        m_pObj = IntPtr.Zero;
	        CkNtlmU_DisposeW(h);
	    }

	    return;
	}

	~Ntlm()
	{
	    // The finalizer frees the native object when the wrapper was never disposed; after
	    // disposal the flag makes this a no-op.
	    disposeUnmanaged();
	}

	/*! Returns a pointer to the implementation object. For internal use only. */
	public IntPtr getImpl()
	{
	    // Returns the raw handle without transferring ownership; after disposal it is IntPtr.Zero.
	    return m_pObj;
	}

    /// <summary>
    /// String properties share one pattern: get converts the pointer returned by native code with
    /// ckFromUni, and set hands the managed string straight to the native setter.
    /// </summary>
    public string ClientChallenge {
        get { return ckFromUni(CkNtlmU_clientChallengeW(m_pObj)); }
        set { CkNtlmU_putClientChallengeW(m_pObj,value); }
    }

    public string DebugLogFilePath {
        get { return ckFromUni(CkNtlmU_debugLogFilePathW(m_pObj)); }
        set { CkNtlmU_putDebugLogFilePathW(m_pObj,value); }
    }

    public string DnsComputerName {
        get { return ckFromUni(CkNtlmU_dnsComputerNameW(m_pObj)); }
        set { CkNtlmU_putDnsComputerNameW(m_pObj,value); }
    }

    public string DnsDomainName {
        get { return ckFromUni(CkNtlmU_dnsDomainNameW(m_pObj)); }
        set { CkNtlmU_putDnsDomainNameW(m_pObj,value); }
    }

    public string Domain {
        get { return ckFromUni(CkNtlmU_domainW(m_pObj)); }
        set { CkNtlmU_putDomainW(m_pObj,value); }
    }

    public string EncodingMode {
        get { return ckFromUni(CkNtlmU_encodingModeW(m_pObj)); }
        set { CkNtlmU_putEncodingModeW(m_pObj,value); }
    }

    public string Flags {
        get { return ckFromUni(CkNtlmU_flagsW(m_pObj)); }
        set { CkNtlmU_putFlagsW(m_pObj,value); }
    }

    /// <summary>
    /// The three LastError properties are read-only and have no setters; they only read what the
    /// native object holds.
    /// </summary>
    public string LastErrorHtml {
        get { return ckFromUni(CkNtlmU_lastErrorHtmlW(m_pObj)); }
    }

    public string LastErrorText {
        get { return ckFromUni(CkNtlmU_lastErrorTextW(m_pObj)); }
    }

    public string LastErrorXml {
        get { return ckFromUni(CkNtlmU_lastErrorXmlW(m_pObj)); }
    }

    public bool LastMethodSuccess {
        // Any nonzero native value reads as true, so 1 and, for example, 5 both give true; the
        // setter always writes exactly 1 or 0.
        get { return CkNtlmU_getLastMethodSuccessW(m_pObj) != 0; }
        set { CkNtlmU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
    }

    public string NetBiosComputerName {
        get { return ckFromUni(CkNtlmU_netBiosComputerNameW(m_pObj)); }
        set { CkNtlmU_putNetBiosComputerNameW(m_pObj,value); }
    }

    public string NetBiosDomainName {
        get { return ckFromUni(CkNtlmU_netBiosDomainNameW(m_pObj)); }
        set { CkNtlmU_putNetBiosDomainNameW(m_pObj,value); }
    }

    public int NtlmVersion {
        // The value is passed through unchanged in both directions, and no range check is done on
        // the managed side.
        get { return CkNtlmU_getNtlmVersionW(m_pObj); }
        set { CkNtlmU_putNtlmVersionW(m_pObj,value); }
    }

    public int OemCodePage {
        get { return CkNtlmU_getOemCodePageW(m_pObj); }
        set { CkNtlmU_putOemCodePageW(m_pObj,value); }
    }

    public string Password {
        // The password is kept by the native object, and this getter reads it back out as a
        // managed string.
        get { return ckFromUni(CkNtlmU_passwordW(m_pObj)); }
        set { CkNtlmU_putPasswordW(m_pObj,value); }
    }

    public string ServerChallenge {
        get { return ckFromUni(CkNtlmU_serverChallengeW(m_pObj)); }
        set { CkNtlmU_putServerChallengeW(m_pObj,value); }
    }

    public string TargetName {
        get { return ckFromUni(CkNtlmU_targetNameW(m_pObj)); }
        set { CkNtlmU_putTargetNameW(m_pObj,value); }
    }

    public string UserName {
        get { return ckFromUni(CkNtlmU_userNameW(m_pObj)); }
        set { CkNtlmU_putUserNameW(m_pObj,value); }
    }

    public bool VerboseLogging {
        get { return CkNtlmU_getVerboseLoggingW(m_pObj) != 0; }
        set { CkNtlmU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
    }

    public string Version {
        // Version has only a getter, so it cannot be set from managed code.
        get { return ckFromUni(CkNtlmU_versionW(m_pObj)); }
    }

    public string Workstation {
        get { return ckFromUni(CkNtlmU_workstationW(m_pObj)); }
        set { CkNtlmU_putWorkstationW(m_pObj,value); }
    }
    // method CompareType3
    public bool CompareType3(string msg1, string msg2)
    {
        // Both message strings go to native code unchanged. The ternary below gives the same
        // result as retval != 0, for example 0 gives false and 1 gives true.
        int retval = CkNtlmU_CompareType3W(m_pObj, msg1, msg2);
        return (retval != 0) ? true : false;
    }
    // method GenType1
    public string GenType1()
    {
        // Takes no input, so the returned string depends only on the state of the native object
        // behind m_pObj.
        IntPtr ptr = CkNtlmU_genType1W(m_pObj);
        return ckFromUni(ptr);
    }
    // method GenType2
    public string GenType2(string type1Msg)
    {
        // The type1Msg string is passed through unchanged, and the native result pointer is
        // converted the same way as a property getter's result.
        IntPtr ptr = CkNtlmU_genType2W(m_pObj, type1Msg);
        return ckFromUni(ptr);
    }
    // method GenType3
    public string GenType3(string type2Msg)
    {
        // Same shape as GenType2: one message string goes in and one converted string comes back.
        IntPtr ptr = CkNtlmU_genType3W(m_pObj, type2Msg);
        return ckFromUni(ptr);
    }
    // method LoadType3
    public bool LoadType3(string type3Msg)
    {
        // Unlike the Parse methods, this returns only a success flag; any data it loads stays
        // inside the native object.
        int retval = CkNtlmU_LoadType3W(m_pObj, type3Msg);
        return (retval != 0) ? true : false;
    }
    // method ParseType1
    public string ParseType1(string type1Msg)
    {
        // Returns a string built natively from type1Msg rather than a status flag.
        IntPtr ptr = CkNtlmU_parseType1W(m_pObj, type1Msg);
        return ckFromUni(ptr);
    }
    // method ParseType2
    public string ParseType2(string type2Msg)
    {
        // Same conversion path as ParseType1, applied to a type-2 message string.
        IntPtr ptr = CkNtlmU_parseType2W(m_pObj, type2Msg);
        return ckFromUni(ptr);
    }
    // method ParseType3
    public string ParseType3(string type3Msg)
    {
        // Same conversion path as the other Parse methods, applied to a type-3 message string.
        IntPtr ptr = CkNtlmU_parseType3W(m_pObj, type3Msg);
        return ckFromUni(ptr);
    }
    // method SaveLastError
    public bool SaveLastError(string path)
    {
        // The path string is handed to native code as given. Only success or failure comes back,
        // as a nonzero or zero int.
        int retval = CkNtlmU_SaveLastErrorW(m_pObj, path);
        return (retval != 0) ? true : false;
    }
    // method SetFlag
    public bool SetFlag(string flagLetter, bool onOrOff)
    {
        // onOrOff==true is the same as onOrOff; it becomes 1 or 0 for the native call, while
        // flagLetter is passed as a string exactly as supplied.
        int retval = CkNtlmU_SetFlagW(m_pObj, flagLetter, onOrOff==true ? 1 : 0);
        return (retval != 0) ? true : false;
    }
    // method UnlockComponent
    public bool UnlockComponent(string unlockCode)
    {
        // The unlock code is forwarded unchanged, and the native int result becomes true when it
        // is nonzero.
        int retval = CkNtlmU_UnlockComponentW(m_pObj, unlockCode);
        return (retval != 0) ? true : false;
    }
}
}
