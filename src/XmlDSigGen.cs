/*
 * Wraps a native signature-generator object behind a managed class, forwarding every property
 * read, property write and method call through a platform-invoke entry point that takes the
 * object's handle first. The handle is created or adopted in a constructor, stored in one field
 * and released once through disposeUnmanaged, which either an explicit dispose path or the
 * finalizer can reach. Settings written through properties and the Add, Set and Create methods all
 * act on that same native object, so values set earlier stay on the handle for later calls. No
 * call order is checked in this class.
 */
namespace Chilkat {
    using System;
    using System.Text;
    using System.Runtime.InteropServices;

/// <summary>
/// Holds no managed copy of any setting: every getter asks the native object, so a value read back
/// is whatever the native side now reports, not necessarily the exact string that was assigned.
/// </summary>
public class XmlDSigGen : Chilkat.CkObject {

	/// <summary>
	/// Native handle this wrapper owns; it is passed as the first argument to every extern below
	/// and is set to IntPtr.Zero once the native object has been released.
	/// </summary>
	private IntPtr m_pObj;

/// <summary>
/// Only entry point that takes no handle; it returns the new native object that the default
/// constructor stores.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_CreateW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_CreateW();

/// <summary>
/// Releases the native object behind the handle. It is reached only through disposeUnmanaged, which
/// guards it so it runs at most once per handle.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_DisposeW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_DisposeW(IntPtr objHandle);

/// <summary>
/// Each string setting has a reader that returns a native pointer, later turned into a managed
/// string, and a put function that takes a managed string marshalled as UTF-16 because of
/// CharSet.Unicode.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_behaviorsW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_behaviorsW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putBehaviorsW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putBehaviorsW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_customKeyInfoXmlW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_customKeyInfoXmlW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putCustomKeyInfoXmlW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putCustomKeyInfoXmlW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_debugLogFilePathW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_debugLogFilePathW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putDebugLogFilePathW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putDebugLogFilePathW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_incNamespacePrefixW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_incNamespacePrefixW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putIncNamespacePrefixW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putIncNamespacePrefixW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_incNamespaceUriW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_incNamespaceUriW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putIncNamespaceUriW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putIncNamespaceUriW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_keyInfoKeyNameW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_keyInfoKeyNameW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putKeyInfoKeyNameW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putKeyInfoKeyNameW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_keyInfoTypeW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_keyInfoTypeW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putKeyInfoTypeW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putKeyInfoTypeW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_lastErrorHtmlW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_lastErrorHtmlW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_lastErrorTextW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_lastErrorTextW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_lastErrorXmlW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_lastErrorXmlW(IntPtr objHandle);

/// <summary>
/// Booleans cross the boundary as int, and the properties below convert them in both directions.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_getLastMethodSuccessW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_getLastMethodSuccessW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putLastMethodSuccessW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_sigIdW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_sigIdW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSigIdW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSigIdW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_sigLocationW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_sigLocationW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSigLocationW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSigLocationW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_sigNamespacePrefixW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_sigNamespacePrefixW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSigNamespacePrefixW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSigNamespacePrefixW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_sigNamespaceUriW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_sigNamespaceUriW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSigNamespaceUriW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSigNamespaceUriW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_signedInfoCanonAlgW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_signedInfoCanonAlgW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSignedInfoCanonAlgW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSignedInfoCanonAlgW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_signedInfoDigestMethodW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_signedInfoDigestMethodW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSignedInfoDigestMethodW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSignedInfoDigestMethodW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_signedInfoPrefixListW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_signedInfoPrefixListW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSignedInfoPrefixListW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSignedInfoPrefixListW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_signingAlgW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_signingAlgW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putSigningAlgW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putSigningAlgW(IntPtr objHandle, string newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_getVerboseLoggingW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_getVerboseLoggingW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putVerboseLoggingW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putVerboseLoggingW(IntPtr objHandle, int newVal);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_versionW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_versionW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_x509TypeW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_x509TypeW(IntPtr objHandle);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_putX509TypeW",CharSet=CharSet.Unicode)] 
    static extern void CkXmlDSigGenU_putX509TypeW(IntPtr objHandle, string newVal);

/// <summary>
/// Wrapper objects such as StringBuilder, BinData, PrivateKey and Cert are passed as their raw
/// handles from getImpl, not as managed objects.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_AddEnvelopedRefW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_AddEnvelopedRefW(IntPtr objHandle, string id, IntPtr content, string digestMethod, string canonMethod, string refType);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_AddExternalBinaryRefW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_AddExternalBinaryRefW(IntPtr objHandle, string uri, IntPtr content, string digestMethod, string refType);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_AddExternalFileRefW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_AddExternalFileRefW(IntPtr objHandle, string uri, string localFilePath, string digestMethod, string refType);

/// <summary>
/// includeBom crosses as an int, 1 or 0, following the same convention as the boolean properties.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_AddExternalTextRefW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_AddExternalTextRefW(IntPtr objHandle, string uri, IntPtr content, string charset, int includeBom, string digestMethod, string refType);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_AddExternalXmlRefW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_AddExternalXmlRefW(IntPtr objHandle, string uri, IntPtr content, string digestMethod, string canonMethod, string refType);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_AddSameDocRefW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_AddSameDocRefW(IntPtr objHandle, string id, string digestMethod, string canonMethod, string prefixList, string refType);

/// <summary>
/// Unlike the other Create entry point, this one returns a string pointer rather than a success
/// flag.
/// </summary>
[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_createXmlDSigW",CharSet=CharSet.Unicode)] 
    static extern IntPtr CkXmlDSigGenU_createXmlDSigW(IntPtr objHandle, string inXml);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_CreateXmlDSigSbW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_CreateXmlDSigSbW(IntPtr objHandle, IntPtr sbXml);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_SaveLastErrorW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_SaveLastErrorW(IntPtr objHandle, string path);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_SetHmacKeyW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_SetHmacKeyW(IntPtr objHandle, string key, string encoding);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_SetPrivateKeyW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_SetPrivateKeyW(IntPtr objHandle, IntPtr privKey);

[DllImport("cyviLin-9_5_0",EntryPoint="CkXmlDSigGenU_SetX509CertW",CharSet=CharSet.Unicode)] 
    static extern int CkXmlDSigGenU_SetX509CertW(IntPtr objHandle, IntPtr cert, int usePrivateKey);

	/// <summary>
	/// True while m_pObj refers to a native object this wrapper must release; disposeUnmanaged
	/// clears it first so later calls skip the release.
	/// </summary>
	private bool m_needDisposal = false;
	/// <summary>
	/// Allocates a fresh native object and marks it for release, so each instance built this way
	/// owns exactly one native object.
	/// </summary>
	public XmlDSigGen()
	    {
	    m_pObj = CkXmlDSigGenU_CreateW();
	    m_needDisposal = true;
	    }

	/// <summary>
	/// Adopts an existing native handle and takes ownership of it. Disposing this wrapper releases
	/// that object even if another wrapper also holds it, so a handle should be adopted by only one
	/// wrapper.
	/// </summary>
	public XmlDSigGen(System.IntPtr pObj)
	    {
	    m_pObj = pObj;
	    m_needDisposal = true;
	    }

    /// <summary>
    /// Idempotent release. A first call clears the flag, zeroes the handle and frees the native
    /// object. A second call, for example from the finalizer after an earlier dispose, finds the
    /// flag false and does nothing.
    /// </summary>
    protected override void disposeUnmanaged()
        {
        if (m_needDisposal)
            {
            // The flag and the field are cleared before the native call, so this wrapper never
            // holds a handle that has already been freed, even for a moment.
            m_needDisposal = false;
            // The handle is copied to a local because m_pObj is zeroed before the dispose call
            // still needs the old value.
            System.IntPtr tempVal = m_pObj;
            m_pObj = System.IntPtr.Zero;
	        CkXmlDSigGenU_DisposeW(tempVal);
            }
        }

    /// <summary>
    /// Safety net for instances that were never disposed explicitly; it reuses the same guarded
    /// path, so there is no double release.
    /// </summary>
    ~XmlDSigGen()
        {
        disposeUnmanaged();
        }

    /// <summary>
    /// Exposes the raw handle so other wrappers can pass this object to native calls. The caller
    /// does not gain ownership, and after disposal the value is IntPtr.Zero.
    /// </summary>
    public System.IntPtr getImpl()
        {
        return m_pObj;
        }

	/// <summary>
	/// Reads go through the inherited ckFromUni, which converts the returned native pointer; writes
	/// pass the managed string directly to the put function.
	/// </summary>
	public string Behaviors {
	    get { return ckFromUni(CkXmlDSigGenU_behaviorsW(m_pObj)); }
	    set { CkXmlDSigGenU_putBehaviorsW(m_pObj, value);}
	    }

	public string CustomKeyInfoXml {
	    get { return ckFromUni(CkXmlDSigGenU_customKeyInfoXmlW(m_pObj)); }
	    set { CkXmlDSigGenU_putCustomKeyInfoXmlW(m_pObj, value);}
	    }

	public string DebugLogFilePath {
	    get { return ckFromUni(CkXmlDSigGenU_debugLogFilePathW(m_pObj)); }
	    set { CkXmlDSigGenU_putDebugLogFilePathW(m_pObj, value);}
	    }

	public string IncNamespacePrefix {
	    get { return ckFromUni(CkXmlDSigGenU_incNamespacePrefixW(m_pObj)); }
	    set { CkXmlDSigGenU_putIncNamespacePrefixW(m_pObj, value);}
	    }

	public string IncNamespaceUri {
	    get { return ckFromUni(CkXmlDSigGenU_incNamespaceUriW(m_pObj)); }
	    set { CkXmlDSigGenU_putIncNamespaceUriW(m_pObj, value);}
	    }

	public string KeyInfoKeyName {
	    get { return ckFromUni(CkXmlDSigGenU_keyInfoKeyNameW(m_pObj)); }
	    set { CkXmlDSigGenU_putKeyInfoKeyNameW(m_pObj, value);}
	    }

	public string KeyInfoType {
	    get { return ckFromUni(CkXmlDSigGenU_keyInfoTypeW(m_pObj)); }
	    set { CkXmlDSigGenU_putKeyInfoTypeW(m_pObj, value);}
	    }

	/// <summary>
	/// The three LastError properties have no setter, so they can only report what the native
	/// object recorded.
	/// </summary>
	public string LastErrorHtml {
	    get { return ckFromUni(CkXmlDSigGenU_lastErrorHtmlW(m_pObj)); }
	    }

	public string LastErrorText {
	    get { return ckFromUni(CkXmlDSigGenU_lastErrorTextW(m_pObj)); }
	    }

	public string LastErrorXml {
	    get { return ckFromUni(CkXmlDSigGenU_lastErrorXmlW(m_pObj)); }
	    }

	/// <summary>
	/// Any nonzero native value reads as true. Writing true sends 1 and false sends 0, so a native
	/// 2 reads back as true.
	/// </summary>
	public bool LastMethodSuccess {
	    get { return CkXmlDSigGenU_getLastMethodSuccessW(m_pObj) != 0; }
	    set { CkXmlDSigGenU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);}
	    }

	public string SigId {
	    get { return ckFromUni(CkXmlDSigGenU_sigIdW(m_pObj)); }
	    set { CkXmlDSigGenU_putSigIdW(m_pObj, value);}
	    }

	public string SigLocation {
	    get { return ckFromUni(CkXmlDSigGenU_sigLocationW(m_pObj)); }
	    set { CkXmlDSigGenU_putSigLocationW(m_pObj, value);}
	    }

	public string SigNamespacePrefix {
	    get { return ckFromUni(CkXmlDSigGenU_sigNamespacePrefixW(m_pObj)); }
	    set { CkXmlDSigGenU_putSigNamespacePrefixW(m_pObj, value);}
	    }

	public string SigNamespaceUri {
	    get { return ckFromUni(CkXmlDSigGenU_sigNamespaceUriW(m_pObj)); }
	    set { CkXmlDSigGenU_putSigNamespaceUriW(m_pObj, value);}
	    }

	public string SignedInfoCanonAlg {
	    get { return ckFromUni(CkXmlDSigGenU_signedInfoCanonAlgW(m_pObj)); }
	    set { CkXmlDSigGenU_putSignedInfoCanonAlgW(m_pObj, value);}
	    }

	public string SignedInfoDigestMethod {
	    get { return ckFromUni(CkXmlDSigGenU_signedInfoDigestMethodW(m_pObj)); }
	    set { CkXmlDSigGenU_putSignedInfoDigestMethodW(m_pObj, value);}
	    }

	public string SignedInfoPrefixList {
	    get { return ckFromUni(CkXmlDSigGenU_signedInfoPrefixListW(m_pObj)); }
	    set { CkXmlDSigGenU_putSignedInfoPrefixListW(m_pObj, value);}
	    }

	public string SigningAlg {
	    get { return ckFromUni(CkXmlDSigGenU_signingAlgW(m_pObj)); }
	    set { CkXmlDSigGenU_putSigningAlgW(m_pObj, value);}
	    }

	/// <summary>
	/// Uses the same int-to-bool mapping as LastMethodSuccess: nonzero reads as true, and writes
	/// send 1 or 0.
	/// </summary>
	public bool VerboseLogging {
	    get { return CkXmlDSigGenU_getVerboseLoggingW(m_pObj) != 0; }
	    set { CkXmlDSigGenU_putVerboseLoggingW(m_pObj, value ? 1 : 0);}
	    }

	/// <summary>
	/// Read-only; the value comes from the native object and cannot be set from managed code.
	/// </summary>
	public string Version {
	    get { return ckFromUni(CkXmlDSigGenU_versionW(m_pObj)); }
	    }

	public string X509Type {
	    get { return ckFromUni(CkXmlDSigGenU_x509TypeW(m_pObj)); }
	    set { CkXmlDSigGenU_putX509TypeW(m_pObj, value);}
	    }

	/// <summary>
	/// A null content is sent as IntPtr.Zero rather than raising a managed exception, and the
	/// native side decides the outcome. A native result of 0 becomes false, and any other value
	/// becomes true.
	/// </summary>
	public bool AddEnvelopedRef(string id, Chilkat.StringBuilder content, string digestMethod, string canonMethod, string refType) {
	    int retVal = CkXmlDSigGenU_AddEnvelopedRefW(m_pObj, id, content == null ? System.IntPtr.Zero : content.getImpl(), digestMethod, canonMethod, refType);
	    return (retVal != 0);
	    }

	/// <summary>
	/// The binary content travels as its BinData handle, so the bytes are not copied into managed
	/// memory here. A null content is sent as IntPtr.Zero.
	/// </summary>
	public bool AddExternalBinaryRef(string uri, Chilkat.BinData content, string digestMethod, string refType) {
	    int retVal = CkXmlDSigGenU_AddExternalBinaryRefW(m_pObj, uri, content == null ? System.IntPtr.Zero : content.getImpl(), digestMethod, refType);
	    return (retVal != 0);
	    }

	/// <summary>
	/// Passes only the URI and a local path string; no file is opened or checked on the managed
	/// side.
	/// </summary>
	public bool AddExternalFileRef(string uri, string localFilePath, string digestMethod, string refType) {
	    int retVal = CkXmlDSigGenU_AddExternalFileRefW(m_pObj, uri, localFilePath, digestMethod, refType);
	    return (retVal != 0);
	    }

	/// <summary>
	/// includeBom is converted to 1 or 0 before the call. A null content is sent as IntPtr.Zero, as
	/// in the other reference methods.
	/// </summary>
	public bool AddExternalTextRef(string uri, Chilkat.StringBuilder content, string charset, bool includeBom, string digestMethod, string refType) {
	    int retVal = CkXmlDSigGenU_AddExternalTextRefW(m_pObj, uri, content == null ? System.IntPtr.Zero : content.getImpl(), charset, includeBom ? 1 : 0, digestMethod, refType);
	    return (retVal != 0);
	    }

	/// <summary>
	/// Has the same shape as AddEnvelopedRef but passes a uri instead of an id. A null content
	/// becomes IntPtr.Zero, and a nonzero result becomes true.
	/// </summary>
	public bool AddExternalXmlRef(string uri, Chilkat.StringBuilder content, string digestMethod, string canonMethod, string refType) {
	    int retVal = CkXmlDSigGenU_AddExternalXmlRefW(m_pObj, uri, content == null ? System.IntPtr.Zero : content.getImpl(), digestMethod, canonMethod, refType);
	    return (retVal != 0);
	    }

	/// <summary>
	/// Takes no content object, only strings, so nothing but the handle and the text arguments
	/// reaches the native call.
	/// </summary>
	public bool AddSameDocRef(string id, string digestMethod, string canonMethod, string prefixList, string refType) {
	    int retVal = CkXmlDSigGenU_AddSameDocRefW(m_pObj, id, digestMethod, canonMethod, prefixList, refType);
	    return (retVal != 0);
	    }

	/// <summary>
	/// The native pointer is turned into the returned string by ckFromUni. Unlike the
	/// bool-returning methods, no success flag is returned, so LastMethodSuccess is the separate
	/// way to check the outcome.
	/// </summary>
	public string CreateXmlDSig(string inXml) {
	    System.IntPtr ptr = CkXmlDSigGenU_createXmlDSigW(m_pObj, inXml);
	    return ckFromUni(ptr);
	    }

	/// <summary>
	/// Passes the StringBuilder's handle, or IntPtr.Zero for null, and reports only a bool: a
	/// native result of 0 becomes false.
	/// </summary>
	public bool CreateXmlDSigSb(Chilkat.StringBuilder sbXml) {
	    int retVal = CkXmlDSigGenU_CreateXmlDSigSbW(m_pObj, sbXml == null ? System.IntPtr.Zero : sbXml.getImpl());
	    return (retVal != 0);
	    }

	/// <summary>
	/// Passes the path straight through; no file is opened or checked on the managed side, and a
	/// nonzero native result becomes true.
	/// </summary>
	public bool SaveLastError(string path) {
	    int retVal = CkXmlDSigGenU_SaveLastErrorW(m_pObj, path);
	    return (retVal != 0);
	    }

	/// <summary>
	/// Passes the key text and the encoding name unchanged as UTF-16 strings; any decoding of the
	/// key happens natively.
	/// </summary>
	public bool SetHmacKey(string key, string encoding) {
	    int retVal = CkXmlDSigGenU_SetHmacKeyW(m_pObj, key, encoding);
	    return (retVal != 0);
	    }

	/// <summary>
	/// A null key is sent as IntPtr.Zero. The PrivateKey wrapper keeps ownership of its own handle;
	/// only the raw value is passed.
	/// </summary>
	public bool SetPrivateKey(Chilkat.PrivateKey privKey) {
	    int retVal = CkXmlDSigGenU_SetPrivateKeyW(m_pObj, privKey == null ? System.IntPtr.Zero : privKey.getImpl());
	    return (retVal != 0);
	    }

	/// <summary>
	/// usePrivateKey is sent as 1 or 0. A null cert is sent as IntPtr.Zero, and the native result 0
	/// or nonzero maps to false or true.
	/// </summary>
	public bool SetX509Cert(Chilkat.Cert cert, bool usePrivateKey) {
	    int retVal = CkXmlDSigGenU_SetX509CertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), usePrivateKey ? 1 : 0);
	    return (retVal != 0);
	    }

    }
}
