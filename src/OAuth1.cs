/*
 * Wraps a native object that holds OAuth 1.0 request values such as consumer key, token, nonce,
 * timestamp and signature settings, reaching it through P/Invoke calls into one shared library.
 * Every property accessor and method forwards to an exported function, passing the handle in
 * m_pObj as the first argument. String results come back as native pointers and pass through
 * ckFromUni, while native int flags and status codes become Boolean values where any nonzero value
 * means true. The handle is created or adopted in a constructor and released once through
 * disposeUnmanaged, which the finalizer also calls.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// CLASS: Chilkat.OAuth1
/// </summary>
public class OAuth1 : CkObject
{
	/// <summary>
	/// Native handle passed as the first argument to every extern call. It is assigned only in a
	/// constructor and reset to IntPtr.Zero when disposed, so any call made after disposal passes a
	/// zero handle.
	/// </summary>
	private IntPtr m_pObj;
	/// <summary>
	/// CharSet.Unicode marshals each String argument as a UTF-16 wide string, which matches the W
	/// suffix on every import. The library is loaded on the first call to any of these functions.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_CreateW();

	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_DisposeW(IntPtr pObj);
	/// <summary>
	/// Getters are declared to return IntPtr instead of String, so each property must turn the
	/// pointer into a managed string with ckFromUni rather than rely on automatic marshaling.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_authorizationHeaderW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_baseStringW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_consumerKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putConsumerKeyW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_consumerSecretW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putConsumerSecretW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putDebugLogFilePathW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_encodedSignatureW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_generatedUrlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_hmacKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_lastErrorHtmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_lastErrorTextW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_lastErrorXmlW(IntPtr pObj);
	/// <summary>
	/// Boolean state crosses the boundary as an int: zero means false and any other value means
	/// true.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_nonceW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putNonceW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_oauthMethodW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putOauthMethodW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_oauthUrlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putOauthUrlW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_oauthVersionW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putOauthVersionW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_queryStringW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_realmW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putRealmW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_signatureW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_signatureMethodW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putSignatureMethodW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_timestampW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putTimestampW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_tokenW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putTokenW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_tokenSecretW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putTokenSecretW(IntPtr pObj, String newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern void CkOAuth1U_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkOAuth1U_versionW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_AddParamW(IntPtr pObj, String name, String value);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_GenerateW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_GenNonceW(IntPtr pObj, int numBytes);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_GenTimestampW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_RemoveParamW(IntPtr pObj, String name);
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_SaveLastErrorW(IntPtr pObj, String path);
	/// <summary>
	/// Takes the raw native handle of another wrapper, not a managed object, so the caller must
	/// convert its PrivateKey first.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
	private static extern int CkOAuth1U_SetRsaKeyW(IntPtr pObj, IntPtr privKey);
	/// <summary>
	/// Records whether this instance still owns a live handle, so the native dispose function runs
	/// at most once per instance.
	/// </summary>
	private bool m_needDisposal = false;

	// Constructors and destructors
	public OAuth1()
	{
		m_pObj = CkOAuth1U_CreateW();
		m_needDisposal = true;
	}

	/// <summary>
	/// Adopts a handle created elsewhere. Because m_needDisposal is set to true, this instance will
	/// release p when disposed, so the caller gives up ownership of p.
	/// </summary>
	public OAuth1(IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}

	/// <summary>
	/// Clears the flag and zeroes m_pObj before calling the native dispose function. A second call,
	/// such as the finalizer running after an explicit dispose, therefore finds the flag false and
	/// does not free the same pointer twice.
	/// </summary>
	protected override void disposeUnmanaged()
	{
		if (m_needDisposal) {
			m_needDisposal = false;
			IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
			  CkOAuth1U_DisposeW(tmp);
		}
	}

	/// <summary>
	/// Releases the handle if the object is garbage-collected without being disposed first. It runs
	/// on the finalizer thread.
	/// </summary>
	~OAuth1()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Exposes the raw handle so other wrappers can pass this object into native calls, in the same
	/// way SetRsaKey unwraps a PrivateKey. After disposal it returns IntPtr.Zero.
	/// </summary>
	public IntPtr getImpl()
	{
		return m_pObj;
	}
	
	// Properties

	public String AuthorizationHeader {
		// This property and the other getter-only properties that follow have no setter. Their
		// values are read from the native object and cannot be assigned from managed code.
		get { return ckFromUni(CkOAuth1U_authorizationHeaderW(m_pObj)); }
	}
	public String BaseString {
		get { return ckFromUni(CkOAuth1U_baseStringW(m_pObj)); }
	}

	public String ConsumerKey {
		get { return ckFromUni(CkOAuth1U_consumerKeyW(m_pObj)); }
		set { CkOAuth1U_putConsumerKeyW(m_pObj,value); }
	}

	public String ConsumerSecret {
		get { return ckFromUni(CkOAuth1U_consumerSecretW(m_pObj)); }
		set { CkOAuth1U_putConsumerSecretW(m_pObj,value); }
	}

	public String DebugLogFilePath {
		get { return ckFromUni(CkOAuth1U_debugLogFilePathW(m_pObj)); }
		set { CkOAuth1U_putDebugLogFilePathW(m_pObj,value); }
	}

	public String EncodedSignature {
		get { return ckFromUni(CkOAuth1U_encodedSignatureW(m_pObj)); }
	}
	public String GeneratedUrl {
		get { return ckFromUni(CkOAuth1U_generatedUrlW(m_pObj)); }
	}
	public String HmacKey {
		get { return ckFromUni(CkOAuth1U_hmacKeyW(m_pObj)); }
	}
	public String LastErrorHtml {
		get { return ckFromUni(CkOAuth1U_lastErrorHtmlW(m_pObj)); }
	}
	public String LastErrorText {
		get { return ckFromUni(CkOAuth1U_lastErrorTextW(m_pObj)); }
	}
	public String LastErrorXml {
		get { return ckFromUni(CkOAuth1U_lastErrorXmlW(m_pObj)); }
	}

	public Boolean LastMethodSuccess {
		get {
			int iTmp;
			// Normalizes the native int to 0 or 1 before comparing. For example, a native result
			// of 5 gives iTmp = 1 and the property returns true.
			if (CkOAuth1U_getLastMethodSuccessW(m_pObj) == 0) { iTmp = 0; } else { iTmp = 1; }
			return (iTmp != 0);
		}
		// Writes exactly 1 or 0, whatever the native side previously reported.
		set { CkOAuth1U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	}

	public String Nonce {
		get { return ckFromUni(CkOAuth1U_nonceW(m_pObj)); }
		set { CkOAuth1U_putNonceW(m_pObj,value); }
	}

	public String OauthMethod {
		get { return ckFromUni(CkOAuth1U_oauthMethodW(m_pObj)); }
		set { CkOAuth1U_putOauthMethodW(m_pObj,value); }
	}

	public String OauthUrl {
		get { return ckFromUni(CkOAuth1U_oauthUrlW(m_pObj)); }
		set { CkOAuth1U_putOauthUrlW(m_pObj,value); }
	}

	public String OauthVersion {
		get { return ckFromUni(CkOAuth1U_oauthVersionW(m_pObj)); }
		set { CkOAuth1U_putOauthVersionW(m_pObj,value); }
	}
	public String QueryString {
		get { return ckFromUni(CkOAuth1U_queryStringW(m_pObj)); }
	}

	public String Realm {
		get { return ckFromUni(CkOAuth1U_realmW(m_pObj)); }
		set { CkOAuth1U_putRealmW(m_pObj,value); }
	}
	public String Signature {
		get { return ckFromUni(CkOAuth1U_signatureW(m_pObj)); }
	}

	public String SignatureMethod {
		get { return ckFromUni(CkOAuth1U_signatureMethodW(m_pObj)); }
		set { CkOAuth1U_putSignatureMethodW(m_pObj,value); }
	}

	public String Timestamp {
		get { return ckFromUni(CkOAuth1U_timestampW(m_pObj)); }
		set { CkOAuth1U_putTimestampW(m_pObj,value); }
	}

	public String Token {
		get { return ckFromUni(CkOAuth1U_tokenW(m_pObj)); }
		set { CkOAuth1U_putTokenW(m_pObj,value); }
	}

	public String TokenSecret {
		get { return ckFromUni(CkOAuth1U_tokenSecretW(m_pObj)); }
		set { CkOAuth1U_putTokenSecretW(m_pObj,value); }
	}

	public Boolean VerboseLogging {
		get {
			int iTmp;
			// Uses the same zero-or-nonzero rule as LastMethodSuccess, so any nonzero native value
			// reads as true.
			if (CkOAuth1U_getVerboseLoggingW(m_pObj) == 0) { iTmp = 0; } else { iTmp = 1; }
			return (iTmp != 0);
		}
		set { CkOAuth1U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
	}

	public String Version {
		get { return ckFromUni(CkOAuth1U_versionW(m_pObj)); }
	}

	// Methods
	public Boolean AddParam(String name, String value)
	{
		int retInt;
		// Forwards name and value unchanged, with no managed check for null or empty strings. A
		// nonzero native status becomes true and 0 becomes false.
		retInt = CkOAuth1U_AddParamW(m_pObj,name,value);
		return (retInt == 0 ? false : true);
	}


	public Boolean Generate()
	{
		int retInt;
		// Takes no arguments and works only from the values already stored on the native object
		// through the setters, AddParam, GenNonce, GenTimestamp and SetRsaKey. Only the success
		// flag is returned, so the results must be read afterwards from the read-only properties.
		retInt = CkOAuth1U_GenerateW(m_pObj);
		return (retInt == 0 ? false : true);
	}


	public Boolean GenNonce(int numBytes)
	{
		int retInt;
		// numBytes is passed through without any managed range check, so zero or negative values
		// reach the native function as given.
		retInt = CkOAuth1U_GenNonceW(m_pObj,numBytes);
		return (retInt == 0 ? false : true);
	}


	public Boolean GenTimestamp()
	{
		int retInt;
		// Returns only a success flag, so any timestamp it stores has to be read back through the
		// Timestamp property.
		retInt = CkOAuth1U_GenTimestampW(m_pObj);
		return (retInt == 0 ? false : true);
	}


	public Boolean RemoveParam(String name)
	{
		int retInt;
		// Same status mapping as AddParam: 0 becomes false and any other value becomes true.
		retInt = CkOAuth1U_RemoveParamW(m_pObj,name);
		return (retInt == 0 ? false : true);
	}


	public Boolean SaveLastError(String path)
	{
		int retInt;
		// path goes to the native side as given. Whether it is relative, whether it exists, and
		// any write failure are handled there, and any such failure reaches the caller only as
		// false.
		retInt = CkOAuth1U_SaveLastErrorW(m_pObj,path);
		return (retInt == 0 ? false : true);
	}


	public Boolean SetRsaKey(PrivateKey privKey)
	{
		IntPtr inPrivKey;
	int retInt;
		// A null key is sent as IntPtr.Zero instead of throwing NullReferenceException, so the
		// native function decides the result for a missing key.
		inPrivKey = (privKey == null) ? IntPtr.Zero : privKey.getImpl();
		retInt = CkOAuth1U_SetRsaKeyW(m_pObj,inPrivKey);
		// True only when the native call reports a nonzero status.
		return (retInt == 0 ? false : true);
	}

}
}
