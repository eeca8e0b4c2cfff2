/*
 * Exposes one native HTTP client object to managed code: every property accessor and method
 * converts its managed arguments, calls the matching native entry point with the handle held in
 * m_pObj, and converts the result back. Booleans cross as ints, with nonzero read as true and true
 * sent as 1. Strings go in as UTF-16 pointers and come back as raw pointers that ckFromUni turns
 * into managed strings. Returned native objects are wrapped in HttpResponse, Task or Cert, or
 * become null when the pointer is zero. Byte arrays travel through a temporary byte-data handle
 * created before the call and disposed after it. Callback delegates are stored in fields before
 * they are registered, and disposeUnmanaged releases the native object once, after which every
 * call passes IntPtr.Zero as its handle.
 */
namespace Chilkat {
using System;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;
/// <summary>
/// Managed wrapper that owns one native HTTP client object through m_pObj and forwards every
/// property and method to it. Each call goes straight to the native side with the current handle,
/// so nothing here may be used after disposeUnmanaged has zeroed the handle.
/// </summary>
public class Http : CkObject {

	/// <summary>
	/// Handle of the native client and the first argument of every extern call in this class. It is
	/// assigned only in the two constructors and cleared to IntPtr.Zero only in disposeUnmanaged.
	/// No property or method tests it before use, so after disposal every call still reaches native
	/// code, just with a zero handle, and getImpl returns zero as well. Anything that copied the
	/// value earlier through getImpl keeps the old number, which no longer refers to a live object.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Every extern below binds its native symbol through an explicit EntryPoint, so renaming a
	/// managed declaration leaves the binding unchanged, while editing an EntryPoint string changes
	/// which native function runs. Binding is lazy: the library is loaded on the first call that
	/// needs it, a missing library shows up as DllNotFoundException and a misspelled entry as
	/// EntryPointNotFoundException on that first call, not when the class is loaded. All
	/// declarations name the same library, so a change to that string must be made on every line.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_Create2W",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_Create2W(int bCallbackOwned);
	/// <summary>
	/// Only disposeUnmanaged calls this, passing a local copy of the handle taken just before
	/// m_pObj is cleared. Calling it anywhere else, or twice for one handle, would bypass the
	/// m_needDisposal guard that limits the release to a single call.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DisposeW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_DisposeW(IntPtr objHandle);
	/// <summary>
	/// Boolean properties bind a get/put pair that trades a plain int rather than a marshaled bool,
	/// leaving the mapping to the managed property: reads treat 0 as false and every other value as
	/// true, writes send exactly 1 or 0. Because the conversion sits in managed code, a native
	/// value of 2 still reads as true instead of being rejected or truncated by the marshaler.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getAbortCurrentW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getAbortCurrentW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAbortCurrentW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAbortCurrentW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// String getters return IntPtr rather than string because a string return type would make the
	/// marshaler free the returned buffer with CoTaskMemFree; the raw pointer goes to ckFromUni
	/// instead, and this class never frees it. Across the property section the naming is regular:
	/// string getters have no get prefix (acceptW), int and bool getters have one (getAllowGzipW),
	/// and getBgResultDataW is the one get-prefixed entry that fills a caller's buffer instead of
	/// returning a value.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_acceptW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_acceptW(IntPtr objHandle);
	/// <summary>
	/// Put entries receive the managed string as a null-terminated UTF-16 pointer that is valid
	/// only for the duration of the call, so native code has to copy anything it keeps. A null
	/// managed string is passed as a null pointer; the wrapper does not turn null into an empty
	/// string, so the caller gets whatever the native setter does with a null pointer.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAcceptW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAcceptW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_acceptCharsetW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_acceptCharsetW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAcceptCharsetW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAcceptCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_acceptLanguageW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_acceptLanguageW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAcceptLanguageW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAcceptLanguageW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getAllowGzipW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getAllowGzipW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAllowGzipW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAllowGzipW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getAllowHeaderFoldingW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getAllowHeaderFoldingW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAllowHeaderFoldingW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAllowHeaderFoldingW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_authTokenW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_authTokenW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAuthTokenW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAuthTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getAutoAddHostHeaderW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getAutoAddHostHeaderW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAutoAddHostHeaderW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAutoAddHostHeaderW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// Credential-style strings such as these keys, the login, proxy and SOCKS passwords and the
	/// OAuth secrets are never stored in a managed field of this class: each write goes straight to
	/// the native object and each read asks it again through ckFromUni. The only managed copies are
	/// the caller's own string and the new string each getter returns.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_awsAccessKeyW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_awsAccessKeyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAwsAccessKeyW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAwsAccessKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_awsEndpointW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_awsEndpointW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAwsEndpointW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAwsEndpointW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_awsRegionW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_awsRegionW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAwsRegionW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAwsRegionW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_awsSecretKeyW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_awsSecretKeyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAwsSecretKeyW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAwsSecretKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// AwsSignatureVersion crosses as a raw int in both directions with no range check, so
	/// assigning 2, 4 or any other int sends exactly that number to the native setter, and the
	/// getter returns whatever the native object reports.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getAwsSignatureVersionW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getAwsSignatureVersionW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAwsSignatureVersionW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAwsSignatureVersionW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_awsSubResourcesW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_awsSubResourcesW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putAwsSubResourcesW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putAwsSubResourcesW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// Both bandwidth throttles are plain ints passed through unchanged; the wrapper neither
	/// rejects a negative value nor converts units, so the number assigned is the number the native
	/// setter sees.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBandwidthThrottleDownW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBandwidthThrottleDownW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putBandwidthThrottleDownW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putBandwidthThrottleDownW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBandwidthThrottleUpW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBandwidthThrottleUpW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putBandwidthThrottleUpW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putBandwidthThrottleUpW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBasicAuthW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBasicAuthW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putBasicAuthW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putBasicAuthW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// The Bg entries from here to getBgTaskSuccessW are getters only, so the managed properties
	/// built on them have no setter and an assignment to them fails to compile. Each property read
	/// is its own native call, so reading one Bg value and then another gives two readings taken at
	/// different moments.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_bgLastErrorTextW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_bgLastErrorTextW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBgPercentDoneW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBgPercentDoneW(IntPtr objHandle);
	/// <summary>
	/// Unlike the value-returning getters, this entry returns void and writes into the byte-data
	/// handle passed as outBytes. BgResultData allocates that handle with newCkByteData before the
	/// call, converts it with ckToBytes afterwards and disposes it, so the handle never outlives
	/// one property read.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBgResultDataW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_getBgResultDataW(IntPtr objHandle, IntPtr outBytes);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBgResultIntW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBgResultIntW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_bgResultStringW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_bgResultStringW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBgTaskFinishedW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBgTaskFinishedW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBgTaskRunningW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBgTaskRunningW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getBgTaskSuccessW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getBgTaskSuccessW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_clientIpAddressW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_clientIpAddressW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putClientIpAddressW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putClientIpAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// Read-only int returned exactly as the native getter produces it; the wrapper does not map it
	/// to an enum or attach meaning to particular values.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getConnectFailReasonW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getConnectFailReasonW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_connectionW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_connectionW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putConnectionW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putConnectionW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getConnectTimeoutW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getConnectTimeoutW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putConnectTimeoutW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putConnectTimeoutW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_cookieDirW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_cookieDirW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putCookieDirW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putCookieDirW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_debugLogFilePathW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_debugLogFilePathW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putDebugLogFilePathW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getDefaultFreshPeriodW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getDefaultFreshPeriodW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putDefaultFreshPeriodW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putDefaultFreshPeriodW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getDigestAuthW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getDigestAuthW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putDigestAuthW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putDigestAuthW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// EventLogCount has no put entry. The index-taking eventLogNameW and eventLogValueW further
	/// down receive their index unchecked, so any comparison of an index with this count is left to
	/// the caller.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getEventLogCountW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getEventLogCountW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getFetchFromCacheW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getFetchFromCacheW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putFetchFromCacheW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putFetchFromCacheW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// finalRedirectUrlW has no put entry, like the other result-style strings lastContentTypeW
	/// through lastStatusTextW, and tlsCipherSuiteW, tlsVersionW and versionW; their managed
	/// properties are read-only and cannot be changed by assignment from this class.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_finalRedirectUrlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_finalRedirectUrlW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getFollowRedirectsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getFollowRedirectsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putFollowRedirectsW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putFollowRedirectsW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getFreshnessAlgorithmW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getFreshnessAlgorithmW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putFreshnessAlgorithmW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putFreshnessAlgorithmW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// HeartbeatMs is a plain int in both directions, forwarded without a range check, so zero and
	/// negative values reach the native setter as given.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getHeartbeatMsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getHeartbeatMsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putHeartbeatMsW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putHeartbeatMsW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getIgnoreMustRevalidateW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getIgnoreMustRevalidateW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putIgnoreMustRevalidateW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putIgnoreMustRevalidateW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getIgnoreNoCacheW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getIgnoreNoCacheW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putIgnoreNoCacheW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putIgnoreNoCacheW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getKeepEventLogW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getKeepEventLogW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putKeepEventLogW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putKeepEventLogW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getKeepResponseBodyW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getKeepResponseBodyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putKeepResponseBodyW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putKeepResponseBodyW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastContentTypeW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastContentTypeW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastErrorHtmlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastErrorHtmlW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastErrorTextW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastErrorTextW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastErrorXmlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastErrorXmlW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastHeaderW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastHeaderW(IntPtr objHandle);
	/// <summary>
	/// LastMethodSuccess is the only Last value with a put entry, so its managed property is
	/// writable; the flag goes across as 1 or 0 like every other bool in this class.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getLastMethodSuccessW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getLastMethodSuccessW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putLastMethodSuccessW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastModDateW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastModDateW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastResponseBodyW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastResponseBodyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastResponseHeaderW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastResponseHeaderW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getLastStatusW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getLastStatusW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_lastStatusTextW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_lastStatusTextW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getLMFactorW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getLMFactorW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putLMFactorW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putLMFactorW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_loginW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_loginW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putLoginW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putLoginW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_loginDomainW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_loginDomainW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putLoginDomainW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putLoginDomainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// MaxConnections, MaxFreshPeriod, MaxUrlLen and MinFreshPeriod are plain ints with no managed
	/// bounds, so a minimum set above a maximum, or a negative limit, is not caught by the wrapper.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMaxConnectionsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getMaxConnectionsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMaxConnectionsW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMaxConnectionsW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMaxFreshPeriodW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getMaxFreshPeriodW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMaxFreshPeriodW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMaxFreshPeriodW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// These two are the only unsigned declarations among the properties. With uint, a size such as
	/// 3000000000, above int.MaxValue of 2147483647, passes both ways unchanged; the same bits read
	/// through an int would appear as -1294967296.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMaxResponseSizeW",  CharSet = CharSet.Unicode)]
	private static extern uint CkHttpU_getMaxResponseSizeW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMaxResponseSizeW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMaxResponseSizeW(IntPtr objHandle, uint newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMaxUrlLenW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getMaxUrlLenW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMaxUrlLenW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMaxUrlLenW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMimicFireFoxW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getMimicFireFoxW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMimicFireFoxW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMimicFireFoxW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMimicIEW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getMimicIEW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMimicIEW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMimicIEW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getMinFreshPeriodW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getMinFreshPeriodW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putMinFreshPeriodW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putMinFreshPeriodW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getNegotiateAuthW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getNegotiateAuthW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putNegotiateAuthW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putNegotiateAuthW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getNtlmAuthW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getNtlmAuthW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putNtlmAuthW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putNtlmAuthW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getNumCacheLevelsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getNumCacheLevelsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putNumCacheLevelsW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putNumCacheLevelsW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// NumCacheRoots has no put entry, so its managed property is read-only. GetCacheRoot passes
	/// its index to getCacheRootW without comparing it to this count, so an index of 5 with two
	/// roots still reaches native code.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getNumCacheRootsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getNumCacheRootsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getOAuth1W",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getOAuth1W(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuth1W",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuth1W(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthCallbackW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthCallbackW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthCallbackW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthCallbackW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthConsumerKeyW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthConsumerKeyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthConsumerKeyW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthConsumerKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthConsumerSecretW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthConsumerSecretW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthConsumerSecretW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthConsumerSecretW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthRealmW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthRealmW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthRealmW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthRealmW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthSigMethodW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthSigMethodW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthSigMethodW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthSigMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthTokenW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthTokenW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthTokenW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthTokenSecretW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthTokenSecretW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthTokenSecretW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthTokenSecretW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_oAuthVerifierW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_oAuthVerifierW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putOAuthVerifierW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putOAuthVerifierW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_passwordW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_passwordW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putPasswordW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// PercentDoneScale is a raw int in both directions; the wrapper does not rescale the pctDone
	/// values that reach a PercentDone delegate, which arrive exactly as native code sends them.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getPercentDoneScaleW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getPercentDoneScaleW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putPercentDoneScaleW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putPercentDoneScaleW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getPreferIpv6W",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getPreferIpv6W(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putPreferIpv6W",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putPreferIpv6W(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_proxyAuthMethodW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_proxyAuthMethodW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putProxyAuthMethodW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putProxyAuthMethodW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_proxyDomainW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_proxyDomainW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putProxyDomainW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putProxyDomainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_proxyLoginW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_proxyLoginW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putProxyLoginW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putProxyLoginW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_proxyLoginDomainW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_proxyLoginDomainW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putProxyLoginDomainW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putProxyLoginDomainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_proxyPasswordW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_proxyPasswordW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putProxyPasswordW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putProxyPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// ProxyPort, like SocksPort further down, is a plain int: a value such as 70000, outside the
	/// TCP port range of 0 to 65535, is not rejected by the wrapper and reaches the native setter
	/// as is, as does a negative number.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getProxyPortW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getProxyPortW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putProxyPortW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putProxyPortW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getReadTimeoutW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getReadTimeoutW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putReadTimeoutW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putReadTimeoutW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_redirectVerbW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_redirectVerbW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putRedirectVerbW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putRedirectVerbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_refererW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_refererW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putRefererW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putRefererW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_requiredContentTypeW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_requiredContentTypeW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putRequiredContentTypeW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putRequiredContentTypeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getRequireSslCertVerifyW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getRequireSslCertVerifyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putRequireSslCertVerifyW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putRequireSslCertVerifyW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getS3SslW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getS3SslW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putS3SslW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putS3SslW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSaveCookiesW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSaveCookiesW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSaveCookiesW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSaveCookiesW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSendBufferSizeW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSendBufferSizeW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSendBufferSizeW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSendBufferSizeW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSendCookiesW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSendCookiesW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSendCookiesW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSendCookiesW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_sessionLogFilenameW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_sessionLogFilenameW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSessionLogFilenameW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSessionLogFilenameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_socksHostnameW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_socksHostnameW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSocksHostnameW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSocksHostnameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_socksPasswordW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_socksPasswordW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSocksPasswordW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSocksPasswordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSocksPortW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSocksPortW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSocksPortW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSocksPortW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_socksUsernameW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_socksUsernameW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSocksUsernameW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSocksUsernameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	/// <summary>
	/// SocksVersion is forwarded as a raw int; the wrapper does not restrict it to any set of
	/// version numbers, so any validation happens in the native setter.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSocksVersionW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSocksVersionW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSocksVersionW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSocksVersionW(IntPtr objHandle, int newPropVal);
	/// <summary>
	/// The two socket-buffer settings are ints sent without adjustment; zero or negative values are
	/// not filtered here, and reading them back calls the native getter rather than returning the
	/// last assigned value.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSoRcvBufW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSoRcvBufW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSoRcvBufW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSoRcvBufW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getSoSndBufW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getSoSndBufW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSoSndBufW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSoSndBufW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_sslAllowedCiphersW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_sslAllowedCiphersW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSslAllowedCiphersW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSslAllowedCiphersW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_sslProtocolW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_sslProtocolW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putSslProtocolW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putSslProtocolW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_streamResponseBodyPathW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_streamResponseBodyPathW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putStreamResponseBodyPathW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putStreamResponseBodyPathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_tlsCipherSuiteW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_tlsCipherSuiteW(IntPtr objHandle);
	/// <summary>
	/// tlsPinSetW is the only TLS string here with a put partner; tlsCipherSuiteW and tlsVersionW
	/// are read-only and are read fresh from native code on every access.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_tlsPinSetW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_tlsPinSetW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putTlsPinSetW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putTlsPinSetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_tlsVersionW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_tlsVersionW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getUpdateCacheW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getUpdateCacheW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putUpdateCacheW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putUpdateCacheW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getUseBgThreadW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getUseBgThreadW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putUseBgThreadW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putUseBgThreadW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getUseIEProxyW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getUseIEProxyW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putUseIEProxyW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putUseIEProxyW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_userAgentW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_userAgentW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putUserAgentW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putUserAgentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getVerboseLoggingW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getVerboseLoggingW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putVerboseLoggingW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_versionW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_versionW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getWasRedirectedW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_getWasRedirectedW(IntPtr objHandle);
	/// <summary>
	/// From here on the entries back the public methods. Void entries return nothing, so their
	/// wrappers have no result to pass on; int entries are folded into bool, except S3_FileExistsW,
	/// whose int is returned as is; IntPtr entries return either a string pointer for ckFromUni or
	/// a native object pointer for a wrapper type. The declaration alone does not say which of the
	/// two an IntPtr is, so check the managed method before changing a signature.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_AddCacheRootW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_AddCacheRootW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string dir);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_AddQuickHeaderW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_AddQuickHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string headerFieldName, [MarshalAs(UnmanagedType.LPWStr)] string headerFieldValue);
	/// <summary>
	/// Returns a native response pointer, not a string; BgResponseObject turns zero into null and
	/// anything else into a new HttpResponse.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_BgResponseObjectW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_BgResponseObjectW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_BgTaskAbortW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_BgTaskAbortW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_ClearBgEventLogW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_ClearBgEventLogW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_ClearInMemoryCookiesW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_ClearInMemoryCookiesW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_ClearUrlVarsW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_ClearUrlVarsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_CloseAllConnectionsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_CloseAllConnectionsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_CloseAllConnectionsAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_CloseAllConnectionsAsyncW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DnsCacheClearW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_DnsCacheClearW(IntPtr objHandle);
	/// <summary>
	/// Operations come in pairs. The blocking entry returns its result directly, while the Async
	/// entry takes the same inputs and returns a pointer to a native task object; the managed
	/// method wraps a non-zero pointer in Chilkat.Task and returns null for zero. A blocking entry
	/// that returns int, like this one, still has an Async partner that returns IntPtr.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_DownloadW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_DownloadAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadAppendW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_DownloadAppendW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string filename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadAppendAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_DownloadAppendAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string filename);
	/// <summary>
	/// Objects owned by other wrappers, such as the BinData here, arrive as the IntPtr from their
	/// getImpl. Every managed method that takes such an object substitutes IntPtr.Zero for null
	/// instead of throwing, so a null argument reaches native code as a zero handle and any
	/// complaint about it comes from there. The object stays owned by its own wrapper; only its
	/// handle is lent for the call.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadBdW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_DownloadBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadBdAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_DownloadBdAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr binData);
	/// <summary>
	/// In the method section every entry whose name starts in lower case, apart from the setFn
	/// registrations, returns a string pointer that its wrapper converts with ckFromUni, while the
	/// matching Async entries start in upper case and return a task pointer. So downloadHashW gives
	/// text and DownloadHashAsyncW gives a task for the same three string inputs.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_downloadHashW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_downloadHashW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadHashAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_DownloadHashAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string hashAlgorithm, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadSbW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_DownloadSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr sb);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_DownloadSbAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_DownloadSbAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr sb);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_eventLogNameW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_eventLogNameW(IntPtr objHandle, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_eventLogValueW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_eventLogValueW(IntPtr objHandle, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_extractMetaRefreshUrlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_extractMetaRefreshUrlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string htmlContent);
	/// <summary>
	/// The blocking service-token entry returns a string pointer. numSec crosses as a plain int
	/// with no range check, so 0 or a negative count reaches native code as given, and cert may be
	/// IntPtr.Zero when the caller passed null.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_g_SvcOauthAccessTokenW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_g_SvcOauthAccessTokenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string iss, [MarshalAs(UnmanagedType.LPWStr)] string scope, [MarshalAs(UnmanagedType.LPWStr)] string subEmail, int numSec, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_G_SvcOauthAccessTokenAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_G_SvcOauthAccessTokenAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string iss, [MarshalAs(UnmanagedType.LPWStr)] string scope, [MarshalAs(UnmanagedType.LPWStr)] string subEmail, int numSec, IntPtr cert);
	/// <summary>
	/// The second form replaces the three separate strings with one Hashtable handle; the managed
	/// wrapper substitutes IntPtr.Zero for a null Hashtable and for a null Cert independently, so
	/// either may be zero while the other is not.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_g_SvcOauthAccessToken2W",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_g_SvcOauthAccessToken2W(IntPtr objHandle, IntPtr claimParams, int numSec, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_G_SvcOauthAccessToken2AsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_G_SvcOauthAccessToken2AsyncW(IntPtr objHandle, IntPtr claimParams, int numSec, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_genTimeStampW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_genTimeStampW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getCacheRootW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_getCacheRootW(IntPtr objHandle, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getCookieXmlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_getCookieXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string domain);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getDomainW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_getDomainW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_GetHeadW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_GetHeadW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_GetHeadAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_GetHeadAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getRequestHeaderW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_getRequestHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_GetServerSslCertW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_GetServerSslCertW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string domain, int port);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_GetServerSslCertAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_GetServerSslCertAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string domain, int port);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_getUrlPathW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_getUrlPathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_HasRequestHeaderW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_HasRequestHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_IsUnlockedW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_IsUnlockedW(IntPtr objHandle);
	/// <summary>
	/// The byte[] overloads never pass the array itself. The managed method first loads it into a
	/// native byte-data handle with ckFromBytes, and that handle is what arrives here as byteData;
	/// md5 and gzip arrive as 1 or 0. The Bd variants two entries down take a BinData handle
	/// instead, so their wrappers create and free nothing.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PBinaryW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PBinaryAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PBinaryAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PBinaryBdW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PBinaryBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PBinaryBdAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PBinaryBdAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	/// <summary>
	/// postBinaryW and putBinaryW return a string pointer, not a response object, so PostBinary and
	/// PutBinary return text and have no null branch, unlike PBinary, which returns an HttpResponse
	/// or null.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_postBinaryW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_postBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostBinaryAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostBinaryAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	/// <summary>
	/// The three JSON entries differ only in input: jsonText alone, jsonText with an explicit
	/// contentType, or a JsonObject handle with a contentType. All three return a response pointer,
	/// and each has an Async partner with identical parameters.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostJsonW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostJsonW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string jsonText);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostJsonAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostJsonAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string jsonText);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostJson2W",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostJson2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string jsonText);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostJson2AsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostJson2AsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string jsonText);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostJson3W",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostJson3W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string contentType, IntPtr json);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostJson3AsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostJson3AsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string contentType, IntPtr json);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostUrlEncodedW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostUrlEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr req);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostUrlEncodedAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostUrlEncodedAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr req);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostXmlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string endpointUrl, [MarshalAs(UnmanagedType.LPWStr)] string xmlContent, [MarshalAs(UnmanagedType.LPWStr)] string xmlCharset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PostXmlAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PostXmlAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string endpointUrl, [MarshalAs(UnmanagedType.LPWStr)] string xmlContent, [MarshalAs(UnmanagedType.LPWStr)] string xmlCharset);
	/// <summary>
	/// PTextW has the widest signature here: verb, url, text, charset, contentType and two int
	/// flags. PTextSbW keeps the other six parameters and takes the text as a StringBuilder handle
	/// instead of a string.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PTextW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PTextW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PTextAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PTextAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PTextSbW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PTextSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr textData, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PTextSbAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PTextSbAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string verb, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr textData, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putBinaryW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_putBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PutBinaryAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PutBinaryAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_putTextW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_putTextW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_PutTextAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_PutTextAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, int md5, int gzip);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_quickDeleteStrW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_quickDeleteStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickDeleteStrAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickDeleteStrAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	/// <summary>
	/// QuickGetW writes into a caller-supplied byte-data handle and returns an int, but QuickGet
	/// builds its result from the buffer alone and returns only the bytes. QuickGetAsyncW takes
	/// just the url and returns a task, so the async form has no output buffer to allocate or free
	/// in managed code.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_QuickGetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr outBinaryData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickGetAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetBdW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_QuickGetBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetBdAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickGetBdAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetObjW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickGetObjW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetObjAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickGetObjAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetSbW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_QuickGetSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr sbContent);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetSbAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickGetSbAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, IntPtr sbContent);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_quickGetStrW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_quickGetStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickGetStrAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickGetStrAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_quickPutStrW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_quickPutStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_QuickPutStrAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_QuickPutStrAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	/// <summary>
	/// RemoveQuickHeaderW reports through an int, which RemoveQuickHeader maps to bool, whereas
	/// RemoveRequestHeaderW is void, so RemoveRequestHeader has nothing to return.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_RemoveQuickHeaderW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_RemoveQuickHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string headerFieldName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_RemoveRequestHeaderW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_RemoveRequestHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
	/// <summary>
	/// renderGetW has no Async partner in this class; RenderGet is blocking only.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_renderGetW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_renderGetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_ResumeDownloadW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_ResumeDownloadW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string targetFilename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_ResumeDownloadAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_ResumeDownloadAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string targetFilename);
	/// <summary>
	/// The S3 entries come in blocking and Async pairs with matching parameters, with two kinds of
	/// exception: S3_DownloadBytesW alone takes an output byte-data handle that its Async partner
	/// lacks, and s3_GenerateUrlW and s3_GenerateUrlV4W have no Async partner at all.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_CreateBucketW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_CreateBucketW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_CreateBucketAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_CreateBucketAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DeleteBucketW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_DeleteBucketW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DeleteBucketAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DeleteBucketAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DeleteMultipleObjectsW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DeleteMultipleObjectsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketName, IntPtr objectNames);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DeleteMultipleObjectsAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DeleteMultipleObjectsAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketName, IntPtr objectNames);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DeleteObjectW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_DeleteObjectW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DeleteObjectAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DeleteObjectAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DownloadBytesW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_DownloadBytesW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName, IntPtr outBytes);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DownloadBytesAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DownloadBytesAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DownloadFileW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_DownloadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DownloadFileAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DownloadFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_s3_DownloadStringW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_s3_DownloadStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_DownloadStringAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_DownloadStringAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	/// <summary>
	/// S3_FileExistsW returns an int that S3_FileExists passes back unchanged rather than folding
	/// into bool, so its full range reaches the caller.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_FileExistsW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_FileExistsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_FileExistsAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_FileExistsAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	/// <summary>
	/// The first URL generator takes its expiry as a CkDateTime handle. The V4 form below takes
	/// useHttps as a 0 or 1 int, numSecondsValid as a plain int and a separate awsService string,
	/// and needs no date object.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_s3_GenerateUrlW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_s3_GenerateUrlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucket, [MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr expire);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_s3_GenerateUrlV4W",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_s3_GenerateUrlV4W(IntPtr objHandle, int useHttps, [MarshalAs(UnmanagedType.LPWStr)] string bucketName, [MarshalAs(UnmanagedType.LPWStr)] string path, int numSecondsValid, [MarshalAs(UnmanagedType.LPWStr)] string awsService);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_s3_ListBucketObjectsW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_s3_ListBucketObjectsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_ListBucketObjectsAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_ListBucketObjectsAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_s3_ListBucketsW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_s3_ListBucketsW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_ListBucketsAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_ListBucketsAsyncW(IntPtr objHandle);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_UploadBytesW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_UploadBytesW(IntPtr objHandle, IntPtr contentBytes, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_UploadBytesAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_UploadBytesAsyncW(IntPtr objHandle, IntPtr contentBytes, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_UploadFileW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_UploadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_UploadFileAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_UploadFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_UploadStringW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_S3_UploadStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string objectContent, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_S3_UploadStringAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_S3_UploadStringAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string objectContent, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string contentType, [MarshalAs(UnmanagedType.LPWStr)] string bucketPath, [MarshalAs(UnmanagedType.LPWStr)] string objectName);
	/// <summary>
	/// SaveLastErrorW takes only a path; the wrapper maps its int result to bool and does not check
	/// the path first.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SaveLastErrorW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetCookieXmlW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SetCookieXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string cookieXml);
	/// <summary>
	/// SetOAuthRsaKeyW and SetSslClientCertW take handles that stay owned by their PrivateKey and
	/// Cert wrappers, while the Pem and Pfx forms below take the material and password as plain
	/// strings.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetOAuthRsaKeyW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SetOAuthRsaKeyW(IntPtr objHandle, IntPtr privKey);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetRequestHeaderW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_SetRequestHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string headerFieldName, [MarshalAs(UnmanagedType.LPWStr)] string headerFieldValue);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetSslClientCertW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SetSslClientCertW(IntPtr objHandle, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetSslClientCertPemW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SetSslClientCertPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pemDataOrPath, [MarshalAs(UnmanagedType.LPWStr)] string pemPassword);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetSslClientCertPfxW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SetSslClientCertPfxW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pfxPath, [MarshalAs(UnmanagedType.LPWStr)] string pfxPassword);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SetUrlVarW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_SetUrlVarW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SleepMsW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_SleepMsW(IntPtr objHandle, int millisec);
	/// <summary>
	/// SynchronousRequestW takes the host, port and ssl flag separately from the HttpRequest
	/// handle; port is a plain int and ssl arrives as 1 or 0. Its Async partner has the same five
	/// parameters after the handle.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SynchronousRequestW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_SynchronousRequestW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string domain, int port, int ssl, IntPtr req);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_SynchronousRequestAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_SynchronousRequestAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string domain, int port, int ssl, IntPtr req);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_UnlockComponentW",  CharSet = CharSet.Unicode)]
	private static extern int CkHttpU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
	/// <summary>
	/// urlDecodeW and urlEncodeW take the object handle like every other entry, which is why
	/// UrlDecode and UrlEncode are instance methods rather than static helpers.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_urlDecodeW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_urlDecodeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_urlEncodeW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_urlEncodeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_xmlRpcW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_xmlRpcW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string urlEndpoint, [MarshalAs(UnmanagedType.LPWStr)] string xmlIn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_XmlRpcAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_XmlRpcAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string urlEndpoint, [MarshalAs(UnmanagedType.LPWStr)] string xmlIn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_xmlRpcPutW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_xmlRpcPutW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string urlEndpoint, [MarshalAs(UnmanagedType.LPWStr)] string xmlIn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_XmlRpcPutAsyncW",  CharSet = CharSet.Unicode)]
	private static extern IntPtr CkHttpU_XmlRpcPutAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string urlEndpoint, [MarshalAs(UnmanagedType.LPWStr)] string xmlIn);
	/// <summary>
	/// Each setFn entry takes a managed delegate type directly. The marshaler creates an unmanaged
	/// function pointer for the delegate object at call time, and that pointer stays callable only
	/// while the delegate is reachable from managed code; a null delegate is passed as a null
	/// pointer.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnAbortCheckW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnAbortCheckW(IntPtr objHandle, AbortCheck delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnHttpBeginReceiveW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnHttpBeginReceiveW(IntPtr objHandle, HttpBeginReceive delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnHttpBeginSendW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnHttpBeginSendW(IntPtr objHandle, HttpBeginSend delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnHttpChunkedW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnHttpChunkedW(IntPtr objHandle, HttpChunked delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnHttpEndReceiveW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnHttpEndReceiveW(IntPtr objHandle, HttpEndReceive delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnHttpEndSendW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnHttpEndSendW(IntPtr objHandle, HttpEndSend delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnHttpRedirectW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnHttpRedirectW(IntPtr objHandle, HttpRedirect delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnPercentDoneW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnPercentDoneW(IntPtr objHandle, PercentDone delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnProgressInfoW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnReceiveRateW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnReceiveRateW(IntPtr objHandle, ReceiveRate delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnSendRateW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnSendRateW(IntPtr objHandle, SendRate delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnTaskIdCompletedW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkHttpU_setFnTextDataW",  CharSet = CharSet.Unicode)]
	private static extern void CkHttpU_setFnTextDataW(IntPtr objHandle, TextData delegateFn);


	/// <summary>
	/// Ownership flag, true from construction until the first disposeUnmanaged call. It alone
	/// decides whether CkHttpU_DisposeW runs, so the native object is released at most once even
	/// when disposeUnmanaged is reached again, for instance from the finalizer after an earlier
	/// call. A wrapper made from an IntPtr is flagged too, so it owns the pointer it was given.
	/// </summary>
	private bool m_needDisposal = false;
	/// <summary>
	/// One field per callback kind, each holding the delegate last passed to the matching set...Cb
	/// method. A new registration overwrites the field, so the previous delegate becomes
	/// collectable once nothing else references it, and registering null clears the field.
	/// </summary>
	private AbortCheck m_abortCheckCb;
	private HttpBeginReceive m_httpBeginReceiveCb;
	private HttpBeginSend m_httpBeginSendCb;
	private HttpChunked m_httpChunkedCb;
	private HttpEndReceive m_httpEndReceiveCb;
	private HttpEndSend m_httpEndSendCb;
	private HttpRedirect m_httpRedirectCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private ReceiveRate m_receiveRateCb;
	private SendRate m_sendRateCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;
	/// <summary>
	/// Creates a new native client through CkHttpU_Create2W and marks the wrapper as its owner, so
	/// disposeUnmanaged will release it.
	/// </summary>
	public Http()
		{
		// The create result is stored before m_needDisposal is set, so the flag never claims
		// ownership of a handle that has not been assigned; no test for IntPtr.Zero is made here.
		m_pObj = CkHttpU_Create2W(1);
		m_needDisposal = true;
		}

	/// <summary>
	/// Adopts a native pointer produced outside this constructor and takes ownership of it:
	/// m_needDisposal becomes true, so this wrapper will dispose it. Each pointer must go to only
	/// one owning wrapper, or CkHttpU_DisposeW would run twice on it. No zero check is made, so
	/// IntPtr.Zero yields a wrapper whose calls all pass a zero handle.
	/// </summary>
	public Http(IntPtr pNativeObj)
		{
		m_pObj = pNativeObj;
		m_needDisposal = true;
		}

	/// <summary>
	/// Releases the native object at most once. The flag is cleared and the field zeroed before the
	/// native dispose call, so a repeated call returns at once and any later use of the wrapper
	/// passes IntPtr.Zero rather than the released address. The callback fields are left as they
	/// are.
	/// </summary>
	protected override void disposeUnmanaged()
	    {
	    // The first call sees true and proceeds; every later call sees false and returns without
	    // touching native code.
	    if (m_needDisposal)
	        {
	        // Clearing the flag before anything else means that even if a later step fails, the
	        // wrapper is already marked as disposed and will not try a second release.
	        m_needDisposal = false;
	        // The handle is copied to a local because the field must already be zero when
	        // CkHttpU_DisposeW runs, yet the dispose call still needs the old value.
	        IntPtr tmp = m_pObj;
	        m_pObj = System.IntPtr.Zero;
	        // Native memory is released last; by this point m_pObj is already zero, so nothing in
	        // this class can reach the released object through the field.
	        CkHttpU_DisposeW(tmp);
			}
	    }

	/// <summary>
	/// The finalizer routes to the same method and relies on its flag check: if the handle was
	/// already released, nothing happens. It runs on the garbage collector's finalizer thread, not
	/// on the thread that used the wrapper.
	/// </summary>
	~Http()
	    {
	    disposeUnmanaged();
	    }

	/// <summary>
	/// Returns the current handle so other wrappers can pass this object into native calls; after
	/// disposal it returns IntPtr.Zero. Ownership stays here, so a caller must not dispose the
	/// handle itself or keep using a copy after this wrapper is disposed.
	/// </summary>
	public IntPtr getImpl()
		{
		return m_pObj;
		}
	/// <summary>
	/// The delegate is handed to native code, and this class keeps a reference to it, so the garbage
	/// collector cannot reclaim it while the native side holds the function pointer. The same applies
	/// to every set...Cb method below.
	/// </summary>
	public void setAbortCheckCb(AbortCheck callbackObj)
        {
        // The field is assigned before the native registration, so the delegate is already
        // referenced by this object when native code receives a pointer to it. Passing null stores
        // null and registers a null function pointer. AbortCheck's only channel back to native
        // code is its out flag.
        m_abortCheckCb = callbackObj;
        CkHttpU_setFnAbortCheckW(m_pObj, callbackObj);
        }
	/// <summary>
	/// HttpBeginReceive, like HttpBeginSend and HttpChunked, takes no arguments, so these callbacks
	/// are notified but cannot return data or ask for an abort.
	/// </summary>
	public void setHttpBeginReceiveCb(HttpBeginReceive callbackObj)
        {
        m_httpBeginReceiveCb = callbackObj;
        CkHttpU_setFnHttpBeginReceiveW(m_pObj, callbackObj);
        }
	public void setHttpBeginSendCb(HttpBeginSend callbackObj)
        {
        m_httpBeginSendCb = callbackObj;
        CkHttpU_setFnHttpBeginSendW(m_pObj, callbackObj);
        }
	public void setHttpChunkedCb(HttpChunked callbackObj)
        {
        m_httpChunkedCb = callbackObj;
        CkHttpU_setFnHttpChunkedW(m_pObj, callbackObj);
        }
	public void setHttpEndReceiveCb(HttpEndReceive callbackObj)
        {
        // HttpEndReceive, like HttpEndSend, receives a single success flag converted from a 4-byte
        // BOOL and has no out parameter, so it can observe the outcome but not change it.
        m_httpEndReceiveCb = callbackObj;
        CkHttpU_setFnHttpEndReceiveW(m_pObj, callbackObj);
        }
	public void setHttpEndSendCb(HttpEndSend callbackObj)
        {
        m_httpEndSendCb = callbackObj;
        CkHttpU_setFnHttpEndSendW(m_pObj, callbackObj);
        }
	public void setHttpRedirectCb(HttpRedirect callbackObj)
        {
        // HttpRedirect receives both URLs as managed strings plus an out abort flag; assigning
        // true to that flag is its only return channel, and since it is an out parameter the
        // delegate must assign it on every path.
        m_httpRedirectCb = callbackObj;
        CkHttpU_setFnHttpRedirectW(m_pObj, callbackObj);
        }
	/// <summary>
	/// The delegate's out abort value is marshaled back to
	/// native code as a 4-byte BOOL.
	/// </summary>
	public void setPercentDoneCb(PercentDone callbackObj)
        {
        m_percentDoneCb = callbackObj;
        CkHttpU_setFnPercentDoneW(m_pObj, callbackObj);
        }
	public void setProgressInfoCb(ProgressInfo callbackObj)
        {
        // ProgressInfo gets a name and value pair of strings and has no out parameter, so it only
        // observes.
        m_progressInfoCb = callbackObj;
        CkHttpU_setFnProgressInfoW(m_pObj, callbackObj);
        }
	public void setReceiveRateCb(ReceiveRate callbackObj)
        {
        // ReceiveRate gets byteCount as a 64-bit signed value and bytesPerSec as a 32-bit unsigned
        // one; SendRate, registered next, has the identical signature, so one method can serve
        // both if it does not need to tell them apart.
        m_receiveRateCb = callbackObj;
        CkHttpU_setFnReceiveRateW(m_pObj, callbackObj);
        }
	public void setSendRateCb(SendRate callbackObj)
        {
        m_sendRateCb = callbackObj;
        CkHttpU_setFnSendRateW(m_pObj, callbackObj);
        }
	/// <summary>
	/// This callback carries only the task id as an int.
	/// </summary>
	public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
        m_taskIdCompletedCb = callbackObj;
        CkHttpU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }
	public void setTextDataCb(TextData callbackObj)
        {
        // TextData receives one string per call and returns nothing, so it cannot stop the
        // operation that produced the text.
        m_textDataCb = callbackObj;
        CkHttpU_setFnTextDataW(m_pObj, callbackObj);
        }

	// ----------------------
	// Properties
	// ----------------------
	public bool AbortCurrent {
		// Every bool getter in this class has this shape: the native int is compared with zero, so
		// 0 reads as false and any other value, 1 or -1 alike, reads as true.
		get { return (CkHttpU_getAbortCurrentW(m_pObj) == 0) ? false : true; }
		// Writes collapse the bool to exactly 1 or 0, so native code never receives any other
		// value for a flag from this class.
		set { CkHttpU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}

	public string Accept {
		// Every string getter in this class hands the raw pointer straight to ckFromUni. Nothing
		// is cached, so two reads in a row are two native calls and can return different strings
		// if the native value changed in between.
		get { return ckFromUni(CkHttpU_acceptW(m_pObj)); }
		set { CkHttpU_putAcceptW(m_pObj, value); }
		}

	public string AcceptCharset {
		get { return ckFromUni(CkHttpU_acceptCharsetW(m_pObj)); }
		set { CkHttpU_putAcceptCharsetW(m_pObj, value); }
		}

	public string AcceptLanguage {
		get { return ckFromUni(CkHttpU_acceptLanguageW(m_pObj)); }
		set { CkHttpU_putAcceptLanguageW(m_pObj, value); }
		}

	public bool AllowGzip {
		get { return (CkHttpU_getAllowGzipW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putAllowGzipW(m_pObj, value ? 1 : 0); }
		}

	public bool AllowHeaderFolding {
		get { return (CkHttpU_getAllowHeaderFoldingW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putAllowHeaderFoldingW(m_pObj, value ? 1 : 0); }
		}

	public string AuthToken {
		get { return ckFromUni(CkHttpU_authTokenW(m_pObj)); }
		set { CkHttpU_putAuthTokenW(m_pObj, value); }
		}

	public bool AutoAddHostHeader {
		get { return (CkHttpU_getAutoAddHostHeaderW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putAutoAddHostHeaderW(m_pObj, value ? 1 : 0); }
		}

	public string AwsAccessKey {
		get { return ckFromUni(CkHttpU_awsAccessKeyW(m_pObj)); }
		set { CkHttpU_putAwsAccessKeyW(m_pObj, value); }
		}

	public string AwsEndpoint {
		get { return ckFromUni(CkHttpU_awsEndpointW(m_pObj)); }
		set { CkHttpU_putAwsEndpointW(m_pObj, value); }
		}

	public string AwsRegion {
		get { return ckFromUni(CkHttpU_awsRegionW(m_pObj)); }
		set { CkHttpU_putAwsRegionW(m_pObj, value); }
		}

	public string AwsSecretKey {
		get { return ckFromUni(CkHttpU_awsSecretKeyW(m_pObj)); }
		set { CkHttpU_putAwsSecretKeyW(m_pObj, value); }
		}

	public int AwsSignatureVersion {
		get { return CkHttpU_getAwsSignatureVersionW(m_pObj); }
		set { CkHttpU_putAwsSignatureVersionW(m_pObj, value); }
		}
	public string AwsSubResources {
		get { return ckFromUni(CkHttpU_awsSubResourcesW(m_pObj)); }
		set { CkHttpU_putAwsSubResourcesW(m_pObj, value); }
		}

	public int BandwidthThrottleDown {
		get { return CkHttpU_getBandwidthThrottleDownW(m_pObj); }
		set { CkHttpU_putBandwidthThrottleDownW(m_pObj, value); }
		}

	public int BandwidthThrottleUp {
		get { return CkHttpU_getBandwidthThrottleUpW(m_pObj); }
		set { CkHttpU_putBandwidthThrottleUpW(m_pObj, value); }
		}

	public bool BasicAuth {
		get { return (CkHttpU_getBasicAuthW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putBasicAuthW(m_pObj, value ? 1 : 0); }
		}

	public string BgLastErrorText {
		get { return ckFromUni(CkHttpU_bgLastErrorTextW(m_pObj)); }
		}

	public int BgPercentDone {
		get { return CkHttpU_getBgPercentDoneW(m_pObj); }
		}

	public byte[] BgResultData {
		get {
			// A fresh byte-data handle is made for each read, so two reads never share an output
			// buffer.
			IntPtr outBytes = newCkByteData();
			// This is the only property whose native getter fills an output handle instead of
			// returning a value.
			CkHttpU_getBgResultDataW(m_pObj, outBytes);
			// ckToBytes must run while the handle is still alive; swapping this line with the
			// dispose below would read from a released handle.
			byte[] outBytesArr = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return outBytesArr;
			}
		}

	/// <summary>
	/// BgResultInt, BgResultString and BgResultData each read a separate native value in their own
	/// call; none of them is derived from another in this class.
	/// </summary>
	public int BgResultInt {
		get { return CkHttpU_getBgResultIntW(m_pObj); }
		}

	public string BgResultString {
		get { return ckFromUni(CkHttpU_bgResultStringW(m_pObj)); }
		}

	/// <summary>
	/// BgTaskFinished, BgTaskRunning and BgTaskSuccess are three separate native reads, so code
	/// that polls them in sequence may see the state move between calls; read them in the order the
	/// logic depends on and do not treat them as one snapshot.
	/// </summary>
	public bool BgTaskFinished {
		get { return (CkHttpU_getBgTaskFinishedW(m_pObj) == 0) ? false : true; }
		}

	public bool BgTaskRunning {
		get { return (CkHttpU_getBgTaskRunningW(m_pObj) == 0) ? false : true; }
		}

	public bool BgTaskSuccess {
		get { return (CkHttpU_getBgTaskSuccessW(m_pObj) == 0) ? false : true; }
		}

	public string ClientIpAddress {
		get { return ckFromUni(CkHttpU_clientIpAddressW(m_pObj)); }
		set { CkHttpU_putClientIpAddressW(m_pObj, value); }
		}

	public int ConnectFailReason {
		get { return CkHttpU_getConnectFailReasonW(m_pObj); }
		}

	public string Connection {
		get { return ckFromUni(CkHttpU_connectionW(m_pObj)); }
		set { CkHttpU_putConnectionW(m_pObj, value); }
		}

	public int ConnectTimeout {
		get { return CkHttpU_getConnectTimeoutW(m_pObj); }
		set { CkHttpU_putConnectTimeoutW(m_pObj, value); }
		}

	public string CookieDir {
		get { return ckFromUni(CkHttpU_cookieDirW(m_pObj)); }
		set { CkHttpU_putCookieDirW(m_pObj, value); }
		}

	public string DebugLogFilePath {
		get { return ckFromUni(CkHttpU_debugLogFilePathW(m_pObj)); }
		set { CkHttpU_putDebugLogFilePathW(m_pObj, value); }
		}

	public int DefaultFreshPeriod {
		get { return CkHttpU_getDefaultFreshPeriodW(m_pObj); }
		set { CkHttpU_putDefaultFreshPeriodW(m_pObj, value); }
		}

	public bool DigestAuth {
		get { return (CkHttpU_getDigestAuthW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putDigestAuthW(m_pObj, value ? 1 : 0); }
		}

	public int EventLogCount {
		get { return CkHttpU_getEventLogCountW(m_pObj); }
		}

	public bool FetchFromCache {
		get { return (CkHttpU_getFetchFromCacheW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putFetchFromCacheW(m_pObj, value ? 1 : 0); }
		}

	public string FinalRedirectUrl {
		get { return ckFromUni(CkHttpU_finalRedirectUrlW(m_pObj)); }
		}

	public bool FollowRedirects {
		get { return (CkHttpU_getFollowRedirectsW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putFollowRedirectsW(m_pObj, value ? 1 : 0); }
		}

	public int FreshnessAlgorithm {
		get { return CkHttpU_getFreshnessAlgorithmW(m_pObj); }
		set { CkHttpU_putFreshnessAlgorithmW(m_pObj, value); }
		}

	public int HeartbeatMs {
		get { return CkHttpU_getHeartbeatMsW(m_pObj); }
		set { CkHttpU_putHeartbeatMsW(m_pObj, value); }
		}

	public bool IgnoreMustRevalidate {
		get { return (CkHttpU_getIgnoreMustRevalidateW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putIgnoreMustRevalidateW(m_pObj, value ? 1 : 0); }
		}

	public bool IgnoreNoCache {
		get { return (CkHttpU_getIgnoreNoCacheW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putIgnoreNoCacheW(m_pObj, value ? 1 : 0); }
		}

	public bool KeepEventLog {
		get { return (CkHttpU_getKeepEventLogW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putKeepEventLogW(m_pObj, value ? 1 : 0); }
		}

	public bool KeepResponseBody {
		get { return (CkHttpU_getKeepResponseBodyW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putKeepResponseBodyW(m_pObj, value ? 1 : 0); }
		}

	public string LastContentType {
		get { return ckFromUni(CkHttpU_lastContentTypeW(m_pObj)); }
		}

	/// <summary>
	/// LastErrorText, LastErrorHtml and LastErrorXml are three independent native reads; the
	/// wrapper does not derive one from another, so each access pays its own call and conversion.
	/// </summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkHttpU_lastErrorHtmlW(m_pObj)); }
		}

	public string LastErrorText {
		get { return ckFromUni(CkHttpU_lastErrorTextW(m_pObj)); }
		}

	public string LastErrorXml {
		get { return ckFromUni(CkHttpU_lastErrorXmlW(m_pObj)); }
		}

	public string LastHeader {
		get { return ckFromUni(CkHttpU_lastHeaderW(m_pObj)); }
		}

	public bool LastMethodSuccess {
		get { return (CkHttpU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

	public string LastModDate {
		get { return ckFromUni(CkHttpU_lastModDateW(m_pObj)); }
		}

	/// <summary>
	/// Each read converts the whole body anew through ckFromUni, so reading a large body several
	/// times repeats that work; keep it in a local when it is needed more than once.
	/// </summary>
	public string LastResponseBody {
		get { return ckFromUni(CkHttpU_lastResponseBodyW(m_pObj)); }
		}

	public string LastResponseHeader {
		get { return ckFromUni(CkHttpU_lastResponseHeaderW(m_pObj)); }
		}

	/// <summary>
	/// Returned as the raw native int with no mapping or range check, so the caller sees exactly
	/// what the native getter produced.
	/// </summary>
	public int LastStatus {
		get { return CkHttpU_getLastStatusW(m_pObj); }
		}

	public string LastStatusText {
		get { return ckFromUni(CkHttpU_lastStatusTextW(m_pObj)); }
		}

	public int LMFactor {
		get { return CkHttpU_getLMFactorW(m_pObj); }
		set { CkHttpU_putLMFactorW(m_pObj, value); }
		}

	public string Login {
		get { return ckFromUni(CkHttpU_loginW(m_pObj)); }
		set { CkHttpU_putLoginW(m_pObj, value); }
		}

	public string LoginDomain {
		get { return ckFromUni(CkHttpU_loginDomainW(m_pObj)); }
		set { CkHttpU_putLoginDomainW(m_pObj, value); }
		}

	public int MaxConnections {
		get { return CkHttpU_getMaxConnectionsW(m_pObj); }
		set { CkHttpU_putMaxConnectionsW(m_pObj, value); }
		}

	public int MaxFreshPeriod {
		get { return CkHttpU_getMaxFreshPeriodW(m_pObj); }
		set { CkHttpU_putMaxFreshPeriodW(m_pObj, value); }
		}

	/// <summary>
	/// Callers working in int must cast: assigning unchecked((uint)-1) sends 4294967295 to the
	/// native setter.
	/// </summary>
	public uint MaxResponseSize {
		get { return CkHttpU_getMaxResponseSizeW(m_pObj); }
		set { CkHttpU_putMaxResponseSizeW(m_pObj, value); }
		}

	public int MaxUrlLen {
		get { return CkHttpU_getMaxUrlLenW(m_pObj); }
		set { CkHttpU_putMaxUrlLenW(m_pObj, value); }
		}

	public bool MimicFireFox {
		get { return (CkHttpU_getMimicFireFoxW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putMimicFireFoxW(m_pObj, value ? 1 : 0); }
		}

	public bool MimicIE {
		get { return (CkHttpU_getMimicIEW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putMimicIEW(m_pObj, value ? 1 : 0); }
		}

	public int MinFreshPeriod {
		get { return CkHttpU_getMinFreshPeriodW(m_pObj); }
		set { CkHttpU_putMinFreshPeriodW(m_pObj, value); }
		}

	public bool NegotiateAuth {
		get { return (CkHttpU_getNegotiateAuthW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putNegotiateAuthW(m_pObj, value ? 1 : 0); }
		}

	public bool NtlmAuth {
		get { return (CkHttpU_getNtlmAuthW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putNtlmAuthW(m_pObj, value ? 1 : 0); }
		}

	public int NumCacheLevels {
		get { return CkHttpU_getNumCacheLevelsW(m_pObj); }
		set { CkHttpU_putNumCacheLevelsW(m_pObj, value); }
		}

	public int NumCacheRoots {
		get { return CkHttpU_getNumCacheRootsW(m_pObj); }
		}

	public bool OAuth1 {
		get { return (CkHttpU_getOAuth1W(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putOAuth1W(m_pObj, value ? 1 : 0); }
		}

	public string OAuthCallback {
		get { return ckFromUni(CkHttpU_oAuthCallbackW(m_pObj)); }
		set { CkHttpU_putOAuthCallbackW(m_pObj, value); }
		}

	public string OAuthConsumerKey {
		get { return ckFromUni(CkHttpU_oAuthConsumerKeyW(m_pObj)); }
		set { CkHttpU_putOAuthConsumerKeyW(m_pObj, value); }
		}

	public string OAuthConsumerSecret {
		get { return ckFromUni(CkHttpU_oAuthConsumerSecretW(m_pObj)); }
		set { CkHttpU_putOAuthConsumerSecretW(m_pObj, value); }
		}

	public string OAuthRealm {
		get { return ckFromUni(CkHttpU_oAuthRealmW(m_pObj)); }
		set { CkHttpU_putOAuthRealmW(m_pObj, value); }
		}

	public string OAuthSigMethod {
		get { return ckFromUni(CkHttpU_oAuthSigMethodW(m_pObj)); }
		set { CkHttpU_putOAuthSigMethodW(m_pObj, value); }
		}

	public string OAuthToken {
		get { return ckFromUni(CkHttpU_oAuthTokenW(m_pObj)); }
		set { CkHttpU_putOAuthTokenW(m_pObj, value); }
		}

	public string OAuthTokenSecret {
		get { return ckFromUni(CkHttpU_oAuthTokenSecretW(m_pObj)); }
		set { CkHttpU_putOAuthTokenSecretW(m_pObj, value); }
		}

	public string OAuthVerifier {
		get { return ckFromUni(CkHttpU_oAuthVerifierW(m_pObj)); }
		set { CkHttpU_putOAuthVerifierW(m_pObj, value); }
		}

	public string Password {
		get { return ckFromUni(CkHttpU_passwordW(m_pObj)); }
		set { CkHttpU_putPasswordW(m_pObj, value); }
		}

	public int PercentDoneScale {
		get { return CkHttpU_getPercentDoneScaleW(m_pObj); }
		set { CkHttpU_putPercentDoneScaleW(m_pObj, value); }
		}

	public bool PreferIpv6 {
		get { return (CkHttpU_getPreferIpv6W(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}

	public string ProxyAuthMethod {
		get { return ckFromUni(CkHttpU_proxyAuthMethodW(m_pObj)); }
		set { CkHttpU_putProxyAuthMethodW(m_pObj, value); }
		}

	public string ProxyDomain {
		get { return ckFromUni(CkHttpU_proxyDomainW(m_pObj)); }
		set { CkHttpU_putProxyDomainW(m_pObj, value); }
		}

	public string ProxyLogin {
		get { return ckFromUni(CkHttpU_proxyLoginW(m_pObj)); }
		set { CkHttpU_putProxyLoginW(m_pObj, value); }
		}

	public string ProxyLoginDomain {
		get { return ckFromUni(CkHttpU_proxyLoginDomainW(m_pObj)); }
		set { CkHttpU_putProxyLoginDomainW(m_pObj, value); }
		}

	public string ProxyPassword {
		get { return ckFromUni(CkHttpU_proxyPasswordW(m_pObj)); }
		set { CkHttpU_putProxyPasswordW(m_pObj, value); }
		}

	public int ProxyPort {
		get { return CkHttpU_getProxyPortW(m_pObj); }
		set { CkHttpU_putProxyPortW(m_pObj, value); }
		}

	public int ReadTimeout {
		get { return CkHttpU_getReadTimeoutW(m_pObj); }
		set { CkHttpU_putReadTimeoutW(m_pObj, value); }
		}

	public string RedirectVerb {
		get { return ckFromUni(CkHttpU_redirectVerbW(m_pObj)); }
		set { CkHttpU_putRedirectVerbW(m_pObj, value); }
		}

	public string Referer {
		get { return ckFromUni(CkHttpU_refererW(m_pObj)); }
		set { CkHttpU_putRefererW(m_pObj, value); }
		}

	public string RequiredContentType {
		get { return ckFromUni(CkHttpU_requiredContentTypeW(m_pObj)); }
		set { CkHttpU_putRequiredContentTypeW(m_pObj, value); }
		}

	public bool RequireSslCertVerify {
		get { return (CkHttpU_getRequireSslCertVerifyW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putRequireSslCertVerifyW(m_pObj, value ? 1 : 0); }
		}

	public bool S3Ssl {
		get { return (CkHttpU_getS3SslW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putS3SslW(m_pObj, value ? 1 : 0); }
		}

	public bool SaveCookies {
		get { return (CkHttpU_getSaveCookiesW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putSaveCookiesW(m_pObj, value ? 1 : 0); }
		}

	public int SendBufferSize {
		get { return CkHttpU_getSendBufferSizeW(m_pObj); }
		set { CkHttpU_putSendBufferSizeW(m_pObj, value); }
		}

	public bool SendCookies {
		get { return (CkHttpU_getSendCookiesW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putSendCookiesW(m_pObj, value ? 1 : 0); }
		}

	public string SessionLogFilename {
		get { return ckFromUni(CkHttpU_sessionLogFilenameW(m_pObj)); }
		set { CkHttpU_putSessionLogFilenameW(m_pObj, value); }
		}

	public string SocksHostname {
		get { return ckFromUni(CkHttpU_socksHostnameW(m_pObj)); }
		set { CkHttpU_putSocksHostnameW(m_pObj, value); }
		}

	public string SocksPassword {
		get { return ckFromUni(CkHttpU_socksPasswordW(m_pObj)); }
		set { CkHttpU_putSocksPasswordW(m_pObj, value); }
		}

	public int SocksPort {
		get { return CkHttpU_getSocksPortW(m_pObj); }
		set { CkHttpU_putSocksPortW(m_pObj, value); }
		}

	public string SocksUsername {
		get { return ckFromUni(CkHttpU_socksUsernameW(m_pObj)); }
		set { CkHttpU_putSocksUsernameW(m_pObj, value); }
		}

	public int SocksVersion {
		get { return CkHttpU_getSocksVersionW(m_pObj); }
		set { CkHttpU_putSocksVersionW(m_pObj, value); }
		}

	public int SoRcvBuf {
		get { return CkHttpU_getSoRcvBufW(m_pObj); }
		set { CkHttpU_putSoRcvBufW(m_pObj, value); }
		}

	public int SoSndBuf {
		get { return CkHttpU_getSoSndBufW(m_pObj); }
		set { CkHttpU_putSoSndBufW(m_pObj, value); }
		}

	public string SslAllowedCiphers {
		get { return ckFromUni(CkHttpU_sslAllowedCiphersW(m_pObj)); }
		set { CkHttpU_putSslAllowedCiphersW(m_pObj, value); }
		}

	public string SslProtocol {
		get { return ckFromUni(CkHttpU_sslProtocolW(m_pObj)); }
		set { CkHttpU_putSslProtocolW(m_pObj, value); }
		}

	public string StreamResponseBodyPath {
		get { return ckFromUni(CkHttpU_streamResponseBodyPathW(m_pObj)); }
		set { CkHttpU_putStreamResponseBodyPathW(m_pObj, value); }
		}

	public string TlsCipherSuite {
		get { return ckFromUni(CkHttpU_tlsCipherSuiteW(m_pObj)); }
		}

	public string TlsPinSet {
		get { return ckFromUni(CkHttpU_tlsPinSetW(m_pObj)); }
		set { CkHttpU_putTlsPinSetW(m_pObj, value); }
		}

	public string TlsVersion {
		get { return ckFromUni(CkHttpU_tlsVersionW(m_pObj)); }
		}

	public bool UpdateCache {
		get { return (CkHttpU_getUpdateCacheW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putUpdateCacheW(m_pObj, value ? 1 : 0); }
		}

	public bool UseBgThread {
		get { return (CkHttpU_getUseBgThreadW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putUseBgThreadW(m_pObj, value ? 1 : 0); }
		}

	public bool UseIEProxy {
		get { return (CkHttpU_getUseIEProxyW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putUseIEProxyW(m_pObj, value ? 1 : 0); }
		}

	public string UserAgent {
		get { return ckFromUni(CkHttpU_userAgentW(m_pObj)); }
		set { CkHttpU_putUserAgentW(m_pObj, value); }
		}

	public bool VerboseLogging {
		get { return (CkHttpU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
		set { CkHttpU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

	/// <summary>
	/// Read-only; each access calls into native code and converts the result again.
	/// </summary>
	public string Version {
		get { return ckFromUni(CkHttpU_versionW(m_pObj)); }
		}

	public bool WasRedirected {
		get { return (CkHttpU_getWasRedirectedW(m_pObj) == 0) ? false : true; }
		}


	// ----------------------
	// Methods
	// ----------------------
	public void AddCacheRoot(string dir)
		{
		// Void entry: nothing is returned, so this method cannot report whether the directory was
		// accepted.
		CkHttpU_AddCacheRootW(m_pObj, dir);
		}


	public bool AddQuickHeader(string headerFieldName, string headerFieldValue)
		{
		
		int retVal = CkHttpU_AddQuickHeaderW(m_pObj, headerFieldName, headerFieldValue);
		// This fold is shared by every bool method below: zero is false, any other value true, so
		// a native result of 2 still reports success.
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Returns null when the native call gives a zero pointer, otherwise a new HttpResponse
	/// wrapping it. A new wrapper is built on every non-zero call, so two calls give two distinct
	/// managed objects even if their contents match.
	/// </summary>
	public Chilkat.HttpResponse BgResponseObject()
		{
		IntPtr retValIntPtr = CkHttpU_BgResponseObjectW(m_pObj);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public void BgTaskAbort()
		{
		// Void entry with no return value, so the caller learns nothing from this call about
		// whether a task was running.
		CkHttpU_BgTaskAbortW(m_pObj);
		}


	public void ClearBgEventLog()
		{
		CkHttpU_ClearBgEventLogW(m_pObj);
		}


	public void ClearInMemoryCookies()
		{
		CkHttpU_ClearInMemoryCookiesW(m_pObj);
		}


	public void ClearUrlVars()
		{
		CkHttpU_ClearUrlVarsW(m_pObj);
		}


	public bool CloseAllConnections()
		{
		
		int retVal = CkHttpU_CloseAllConnectionsW(m_pObj);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// The Async form returns null instead of a Task when the native entry gives zero, so callers
	/// must check for null before using the result; every Async method below follows this rule.
	/// </summary>
	public Chilkat.Task CloseAllConnectionsAsync()
		{
		IntPtr retValIntPtr = CkHttpU_CloseAllConnectionsAsyncW(m_pObj);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public void DnsCacheClear()
		{
		CkHttpU_DnsCacheClearW(m_pObj);
		}


	/// <summary>
	/// Both strings go straight to native code; the wrapper does not check that localFilePath is
	/// usable, and the int result is folded into bool.
	/// </summary>
	public bool Download(string url, string localFilePath)
		{
		
		int retVal = CkHttpU_DownloadW(m_pObj, url, localFilePath);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task DownloadAsync(string url, string localFilePath)
		{
		// Both path strings are marshaled only for the duration of this call, so native code
		// cannot rely on the managed strings after the task pointer comes back.
		IntPtr retValIntPtr = CkHttpU_DownloadAsyncW(m_pObj, url, localFilePath);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool DownloadAppend(string url, string filename)
		{
		
		// Same shape as Download with the file parameter named filename; the result is folded into
		// bool the same way.
		int retVal = CkHttpU_DownloadAppendW(m_pObj, url, filename);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task DownloadAppendAsync(string url, string filename)
		{
		IntPtr retValIntPtr = CkHttpU_DownloadAppendAsyncW(m_pObj, url, filename);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool DownloadBd(string url, Chilkat.BinData binData)
		{
		
		// A null binData becomes IntPtr.Zero rather than a NullReferenceException, so the call
		// still reaches native code, and the BinData stays owned by the caller's wrapper.
		int retVal = CkHttpU_DownloadBdW(m_pObj, url, ((binData == null) ? System.IntPtr.Zero : binData.getImpl()));
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task DownloadBdAsync(string url, Chilkat.BinData binData)
		{
		IntPtr retValIntPtr = CkHttpU_DownloadBdAsyncW(m_pObj, url, ((binData == null) ? System.IntPtr.Zero : binData.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public string DownloadHash(string url, string hashAlgorithm, string encoding)
		{
		
		// The string pointer goes straight to ckFromUni; unlike the object-returning methods there
		// is no null-to-null branch, so whatever ckFromUni yields for the pointer, including a
		// zero one, is what the caller gets.
		IntPtr retValIntPtr = CkHttpU_downloadHashW(m_pObj, url, hashAlgorithm, encoding);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task DownloadHashAsync(string url, string hashAlgorithm, string encoding)
		{
		IntPtr retValIntPtr = CkHttpU_DownloadHashAsyncW(m_pObj, url, hashAlgorithm, encoding);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool DownloadSb(string url, string charset, Chilkat.StringBuilder sb)
		{
		
		// charset is a separate string and sb a StringBuilder handle; a null sb becomes
		// IntPtr.Zero.
		int retVal = CkHttpU_DownloadSbW(m_pObj, url, charset, ((sb == null) ? System.IntPtr.Zero : sb.getImpl()));
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task DownloadSbAsync(string url, string charset, Chilkat.StringBuilder sb)
		{
		IntPtr retValIntPtr = CkHttpU_DownloadSbAsyncW(m_pObj, url, charset, ((sb == null) ? System.IntPtr.Zero : sb.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// index is passed unchanged with no range check against EventLogCount; for example -1 or 1000
	/// reaches the native function exactly as given.
	/// </summary>
	public string EventLogName(int index)
		{
		
		IntPtr retValIntPtr = CkHttpU_eventLogNameW(m_pObj, index);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// Same unchecked index handling as EventLogName; reading a name and its value makes two
	/// separate native calls.
	/// </summary>
	public string EventLogValue(int index)
		{
		
		IntPtr retValIntPtr = CkHttpU_eventLogValueW(m_pObj, index);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public string ExtractMetaRefreshUrl(string htmlContent)
		{
		
		IntPtr retValIntPtr = CkHttpU_extractMetaRefreshUrlW(m_pObj, htmlContent);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// numSec is forwarded as given, so zero or a negative count is not rejected here, and a null
	/// cert becomes a zero handle instead of an exception.
	/// </summary>
	public string G_SvcOauthAccessToken(string iss, string scope, string subEmail, int numSec, Chilkat.Cert cert)
		{
		
		IntPtr retValIntPtr = CkHttpU_g_SvcOauthAccessTokenW(m_pObj, iss, scope, subEmail, numSec, ((cert == null) ? System.IntPtr.Zero : cert.getImpl()));
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task G_SvcOauthAccessTokenAsync(string iss, string scope, string subEmail, int numSec, Chilkat.Cert cert)
		{
		IntPtr retValIntPtr = CkHttpU_G_SvcOauthAccessTokenAsyncW(m_pObj, iss, scope, subEmail, numSec, ((cert == null) ? System.IntPtr.Zero : cert.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// claimParams and cert are each replaced by IntPtr.Zero independently when null, so passing
	/// only one of them still makes the call.
	/// </summary>
	public string G_SvcOauthAccessToken2(Chilkat.Hashtable claimParams, int numSec, Chilkat.Cert cert)
		{
		
		IntPtr retValIntPtr = CkHttpU_g_SvcOauthAccessToken2W(m_pObj, ((claimParams == null) ? System.IntPtr.Zero : claimParams.getImpl()), numSec, ((cert == null) ? System.IntPtr.Zero : cert.getImpl()));
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task G_SvcOauthAccessToken2Async(Chilkat.Hashtable claimParams, int numSec, Chilkat.Cert cert)
		{
		IntPtr retValIntPtr = CkHttpU_G_SvcOauthAccessToken2AsyncW(m_pObj, ((claimParams == null) ? System.IntPtr.Zero : claimParams.getImpl()), numSec, ((cert == null) ? System.IntPtr.Zero : cert.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Takes no input besides the handle; each call goes to native code afresh, so successive
	/// results are not cached by the wrapper.
	/// </summary>
	public string GenTimeStamp()
		{
		
		IntPtr retValIntPtr = CkHttpU_genTimeStampW(m_pObj);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public string GetCacheRoot(int index)
		{
		
		IntPtr retValIntPtr = CkHttpU_getCacheRootW(m_pObj, index);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// domain is forwarded unchanged; the returned XML is converted like any other string result,
	/// with no null branch.
	/// </summary>
	public string GetCookieXml(string domain)
		{
		
		IntPtr retValIntPtr = CkHttpU_getCookieXmlW(m_pObj, domain);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public string GetDomain(string url)
		{
		
		IntPtr retValIntPtr = CkHttpU_getDomainW(m_pObj, url);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// Returns null when the native call yields a zero pointer, otherwise a new HttpResponse;
	/// callers must check before reading it.
	/// </summary>
	public Chilkat.HttpResponse GetHead(string url)
		{
		IntPtr retValIntPtr = CkHttpU_GetHeadW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task GetHeadAsync(string url)
		{
		IntPtr retValIntPtr = CkHttpU_GetHeadAsyncW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Returns text with no null branch, so an absent header comes back as whatever ckFromUni makes
	/// of the native pointer.
	/// </summary>
	public string GetRequestHeader(string name)
		{
		
		IntPtr retValIntPtr = CkHttpU_getRequestHeaderW(m_pObj, name);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// Wraps a non-zero result in a new Cert and returns null otherwise. port is a plain int
	/// forwarded unchanged, so 8443, 0 or 70000 all reach native code as given.
	/// </summary>
	public Chilkat.Cert GetServerSslCert(string domain, int port)
		{
		IntPtr retValIntPtr = CkHttpU_GetServerSslCertW(m_pObj, domain, port);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Cert(retValIntPtr);
		}


	public Chilkat.Task GetServerSslCertAsync(string domain, int port)
		{
		IntPtr retValIntPtr = CkHttpU_GetServerSslCertAsyncW(m_pObj, domain, port);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public string GetUrlPath(string url)
		{
		
		IntPtr retValIntPtr = CkHttpU_getUrlPathW(m_pObj, url);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// Folded into bool; the value itself needs a separate GetRequestHeader call.
	/// </summary>
	public bool HasRequestHeader(string name)
		{
		
		int retVal = CkHttpU_HasRequestHeaderW(m_pObj, name);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Takes no arguments besides the handle and folds the native int into bool.
	/// </summary>
	public bool IsUnlocked()
		{
		
		int retVal = CkHttpU_IsUnlockedW(m_pObj);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Sends byteData through a temporary native byte-data handle that exists only for this call.
	/// md5 and gzip collapse to 1 or 0, so PBinary(verb, url, data, type, true, false) passes 1 and
	/// 0.
	/// </summary>
	public Chilkat.HttpResponse PBinary(string verb, string url, byte[] byteData, string contentType, bool md5, bool gzip)
		{
		// A fresh byte-data handle is created per call and disposed below once the native call
		// returns, whatever the call produced.
		IntPtr m_ckbyteData = newCkByteData();
		// ckFromBytes loads the array into the handle and returns a separate unmanaged pointer,
		// which may be zero; when it is not, it is freed with Marshal.FreeHGlobal right after the
		// native call, so nothing beyond this method may keep it.
		IntPtr inUnmgdArr_ckbyteData = ckFromBytes(byteData, m_ckbyteData);

		IntPtr retValIntPtr = CkHttpU_PBinaryW(m_pObj, verb, url, m_ckbyteData, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		// Both temporaries are released before the result is examined, so neither is left behind
		// on the null-return path below.
		if (inUnmgdArr_ckbyteData != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckbyteData); }
		disposeCkByteData(m_ckbyteData);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	/// <summary>
	/// Same buffer handling as PBinary, but both temporaries are released as soon as the native
	/// entry hands back the task pointer, which may be before the task has run.
	/// </summary>
	public Chilkat.Task PBinaryAsync(string verb, string url, byte[] byteData, string contentType, bool md5, bool gzip)
		{IntPtr m_ckbyteData = newCkByteData();
		IntPtr inUnmgdArr_ckbyteData = ckFromBytes(byteData, m_ckbyteData);

		IntPtr retValIntPtr = CkHttpU_PBinaryAsyncW(m_pObj, verb, url, m_ckbyteData, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (inUnmgdArr_ckbyteData != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckbyteData); }
		disposeCkByteData(m_ckbyteData);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Takes a BinData handle directly, so no temporary buffer is created or freed; a null data
	/// argument becomes IntPtr.Zero.
	/// </summary>
	public Chilkat.HttpResponse PBinaryBd(string verb, string url, Chilkat.BinData data, string contentType, bool md5, bool gzip)
		{
		
		IntPtr retValIntPtr = CkHttpU_PBinaryBdW(m_pObj, verb, url, ((data == null) ? System.IntPtr.Zero : data.getImpl()), contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PBinaryBdAsync(string verb, string url, Chilkat.BinData data, string contentType, bool md5, bool gzip)
		{
		IntPtr retValIntPtr = CkHttpU_PBinaryBdAsyncW(m_pObj, verb, url, ((data == null) ? System.IntPtr.Zero : data.getImpl()), contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Returns text rather than an HttpResponse: after the temporaries are released, the pointer is
	/// converted by ckFromUni, with no null branch.
	/// </summary>
	public string PostBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip)
		{
		IntPtr m_ckbyteData = newCkByteData();
		IntPtr inUnmgdArr_ckbyteData = ckFromBytes(byteData, m_ckbyteData);

		IntPtr retValIntPtr = CkHttpU_postBinaryW(m_pObj, url, m_ckbyteData, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (inUnmgdArr_ckbyteData != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckbyteData); }
		disposeCkByteData(m_ckbyteData);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// Same as PBinaryAsync without the verb argument, including the early release of both
	/// temporaries.
	/// </summary>
	public Chilkat.Task PostBinaryAsync(string url, byte[] byteData, string contentType, bool md5, bool gzip)
		{IntPtr m_ckbyteData = newCkByteData();
		IntPtr inUnmgdArr_ckbyteData = ckFromBytes(byteData, m_ckbyteData);

		IntPtr retValIntPtr = CkHttpU_PostBinaryAsyncW(m_pObj, url, m_ckbyteData, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (inUnmgdArr_ckbyteData != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckbyteData); }
		disposeCkByteData(m_ckbyteData);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// jsonText crosses as a UTF-16 string; no parsing or validation happens in the wrapper, so
	/// malformed JSON is sent as is.
	/// </summary>
	public Chilkat.HttpResponse PostJson(string url, string jsonText)
		{
		IntPtr retValIntPtr = CkHttpU_PostJsonW(m_pObj, url, jsonText);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PostJsonAsync(string url, string jsonText)
		{
		IntPtr retValIntPtr = CkHttpU_PostJsonAsyncW(m_pObj, url, jsonText);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Like PostJson with one extra contentType string, forwarded unchanged after url.
	/// </summary>
	public Chilkat.HttpResponse PostJson2(string url, string contentType, string jsonText)
		{
		IntPtr retValIntPtr = CkHttpU_PostJson2W(m_pObj, url, contentType, jsonText);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PostJson2Async(string url, string contentType, string jsonText)
		{
		IntPtr retValIntPtr = CkHttpU_PostJson2AsyncW(m_pObj, url, contentType, jsonText);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Passes the JsonObject's handle instead of text; a null json becomes IntPtr.Zero, and the
	/// JsonObject stays owned by its own wrapper.
	/// </summary>
	public Chilkat.HttpResponse PostJson3(string url, string contentType, Chilkat.JsonObject json)
		{
		IntPtr retValIntPtr = CkHttpU_PostJson3W(m_pObj, url, contentType, ((json == null) ? System.IntPtr.Zero : json.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PostJson3Async(string url, string contentType, Chilkat.JsonObject json)
		{
		IntPtr retValIntPtr = CkHttpU_PostJson3AsyncW(m_pObj, url, contentType, ((json == null) ? System.IntPtr.Zero : json.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// req stays owned by the caller's HttpRequest wrapper; only its handle is handed over for the
	/// call, and a null req becomes IntPtr.Zero.
	/// </summary>
	public Chilkat.HttpResponse PostUrlEncoded(string url, Chilkat.HttpRequest req)
		{
		
		IntPtr retValIntPtr = CkHttpU_PostUrlEncodedW(m_pObj, url, ((req == null) ? System.IntPtr.Zero : req.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PostUrlEncodedAsync(string url, Chilkat.HttpRequest req)
		{
		IntPtr retValIntPtr = CkHttpU_PostUrlEncodedAsyncW(m_pObj, url, ((req == null) ? System.IntPtr.Zero : req.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// xmlCharset travels as a separate string from the XML text; both are forwarded unchanged and
	/// the XML is not parsed here.
	/// </summary>
	public Chilkat.HttpResponse PostXml(string endpointUrl, string xmlContent, string xmlCharset)
		{
		IntPtr retValIntPtr = CkHttpU_PostXmlW(m_pObj, endpointUrl, xmlContent, xmlCharset);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PostXmlAsync(string endpointUrl, string xmlContent, string xmlCharset)
		{
		IntPtr retValIntPtr = CkHttpU_PostXmlAsyncW(m_pObj, endpointUrl, xmlContent, xmlCharset);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// All inputs cross unchanged except md5 and gzip, which become 1 or 0; for example md5 false
	/// and gzip true send 0 and 1.
	/// </summary>
	public Chilkat.HttpResponse PText(string verb, string url, string textData, string charset, string contentType, bool md5, bool gzip)
		{
		
		IntPtr retValIntPtr = CkHttpU_PTextW(m_pObj, verb, url, textData, charset, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PTextAsync(string verb, string url, string textData, string charset, string contentType, bool md5, bool gzip)
		{
		IntPtr retValIntPtr = CkHttpU_PTextAsyncW(m_pObj, verb, url, textData, charset, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Same as PText with the text supplied as a StringBuilder handle; a null StringBuilder becomes
	/// IntPtr.Zero.
	/// </summary>
	public Chilkat.HttpResponse PTextSb(string verb, string url, Chilkat.StringBuilder textData, string charset, string contentType, bool md5, bool gzip)
		{
		
		IntPtr retValIntPtr = CkHttpU_PTextSbW(m_pObj, verb, url, ((textData == null) ? System.IntPtr.Zero : textData.getImpl()), charset, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task PTextSbAsync(string verb, string url, Chilkat.StringBuilder textData, string charset, string contentType, bool md5, bool gzip)
		{
		IntPtr retValIntPtr = CkHttpU_PTextSbAsyncW(m_pObj, verb, url, ((textData == null) ? System.IntPtr.Zero : textData.getImpl()), charset, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Mirrors PostBinary with another entry point: the same temporary byte-data handling and a
	/// text result with no null branch.
	/// </summary>
	public string PutBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip)
		{
		IntPtr m_ckbyteData = newCkByteData();
		IntPtr inUnmgdArr_ckbyteData = ckFromBytes(byteData, m_ckbyteData);

		IntPtr retValIntPtr = CkHttpU_putBinaryW(m_pObj, url, m_ckbyteData, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (inUnmgdArr_ckbyteData != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckbyteData); }
		disposeCkByteData(m_ckbyteData);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task PutBinaryAsync(string url, byte[] byteData, string contentType, bool md5, bool gzip)
		{IntPtr m_ckbyteData = newCkByteData();
		IntPtr inUnmgdArr_ckbyteData = ckFromBytes(byteData, m_ckbyteData);

		IntPtr retValIntPtr = CkHttpU_PutBinaryAsyncW(m_pObj, url, m_ckbyteData, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (inUnmgdArr_ckbyteData != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckbyteData); }
		disposeCkByteData(m_ckbyteData);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Returns text straight from ckFromUni, unlike PText, which returns an HttpResponse or null.
	/// </summary>
	public string PutText(string url, string textData, string charset, string contentType, bool md5, bool gzip)
		{
		
		IntPtr retValIntPtr = CkHttpU_putTextW(m_pObj, url, textData, charset, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task PutTextAsync(string url, string textData, string charset, string contentType, bool md5, bool gzip)
		{
		IntPtr retValIntPtr = CkHttpU_PutTextAsyncW(m_pObj, url, textData, charset, contentType, ((md5 == true) ? 1 : 0), ((gzip == true) ? 1 : 0));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Returns text with no null branch, like QuickGetStr; the Async form returns a Task or null.
	/// </summary>
	public string QuickDeleteStr(string url)
		{
		
		IntPtr retValIntPtr = CkHttpU_quickDeleteStrW(m_pObj, url);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task QuickDeleteStrAsync(string url)
		{
		IntPtr retValIntPtr = CkHttpU_QuickDeleteStrAsyncW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Returns the bytes that the native call wrote into a temporary byte-data handle; the native
	/// int result is not passed on, so the array is the only outcome this method exposes.
	/// </summary>
	public byte[] QuickGet(string url)
		{
		// The output handle exists before the call so native code has somewhere to write.
		IntPtr m_ckoutBinaryData = newCkByteData();
		
		
		CkHttpU_QuickGetW(m_pObj, url, m_ckoutBinaryData);
		// Converted before disposal; once disposeCkByteData runs, the handle must not be read.
		byte[] m_ckoutBinaryDataArr = ckToBytes(m_ckoutBinaryData);
		disposeCkByteData(m_ckoutBinaryData);
		return m_ckoutBinaryDataArr;
		}


	public Chilkat.Task QuickGetAsync(string url)
		{
		IntPtr retValIntPtr = CkHttpU_QuickGetAsyncW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Writes into the caller's BinData instead of returning bytes, and reports success as a bool,
	/// unlike QuickGet.
	/// </summary>
	public bool QuickGetBd(string url, Chilkat.BinData binData)
		{
		
		int retVal = CkHttpU_QuickGetBdW(m_pObj, url, ((binData == null) ? System.IntPtr.Zero : binData.getImpl()));
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task QuickGetBdAsync(string url, Chilkat.BinData binData)
		{
		IntPtr retValIntPtr = CkHttpU_QuickGetBdAsyncW(m_pObj, url, ((binData == null) ? System.IntPtr.Zero : binData.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Object-returning counterpart of QuickGet; null when the native pointer is zero.
	/// </summary>
	public Chilkat.HttpResponse QuickGetObj(string url)
		{
		IntPtr retValIntPtr = CkHttpU_QuickGetObjW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task QuickGetObjAsync(string url)
		{
		IntPtr retValIntPtr = CkHttpU_QuickGetObjAsyncW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Fills the caller's StringBuilder through its handle and returns a bool; a null sbContent
	/// becomes IntPtr.Zero.
	/// </summary>
	public bool QuickGetSb(string url, Chilkat.StringBuilder sbContent)
		{
		
		int retVal = CkHttpU_QuickGetSbW(m_pObj, url, ((sbContent == null) ? System.IntPtr.Zero : sbContent.getImpl()));
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task QuickGetSbAsync(string url, Chilkat.StringBuilder sbContent)
		{
		IntPtr retValIntPtr = CkHttpU_QuickGetSbAsyncW(m_pObj, url, ((sbContent == null) ? System.IntPtr.Zero : sbContent.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Text result from the lower-case quickGetStrW entry, with no null branch.
	/// </summary>
	public string QuickGetStr(string url)
		{
		
		IntPtr retValIntPtr = CkHttpU_quickGetStrW(m_pObj, url);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task QuickGetStrAsync(string url)
		{
		IntPtr retValIntPtr = CkHttpU_QuickGetStrAsyncW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Takes only a url; this signature has no body parameter.
	/// </summary>
	public string QuickPutStr(string url)
		{
		
		IntPtr retValIntPtr = CkHttpU_quickPutStrW(m_pObj, url);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task QuickPutStrAsync(string url)
		{
		IntPtr retValIntPtr = CkHttpU_QuickPutStrAsyncW(m_pObj, url);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool RemoveQuickHeader(string headerFieldName)
		{
		
		int retVal = CkHttpU_RemoveQuickHeaderW(m_pObj, headerFieldName);
		return (retVal == 0) ? false : true;
		}


	public void RemoveRequestHeader(string name)
		{
		CkHttpU_RemoveRequestHeaderW(m_pObj, name);
		}


	/// <summary>
	/// Only the blocking form exists; this class has no RenderGetAsync.
	/// </summary>
	public string RenderGet(string url)
		{
		
		IntPtr retValIntPtr = CkHttpU_renderGetW(m_pObj, url);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// targetFilename is forwarded as given; the int result is folded into bool.
	/// </summary>
	public bool ResumeDownload(string url, string targetFilename)
		{
		
		int retVal = CkHttpU_ResumeDownloadW(m_pObj, url, targetFilename);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task ResumeDownloadAsync(string url, string targetFilename)
		{
		IntPtr retValIntPtr = CkHttpU_ResumeDownloadAsyncW(m_pObj, url, targetFilename);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// bucketPath is forwarded as given; the wrapper does not validate it.
	/// </summary>
	public bool S3_CreateBucket(string bucketPath)
		{
		
		int retVal = CkHttpU_S3_CreateBucketW(m_pObj, bucketPath);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task S3_CreateBucketAsync(string bucketPath)
		{
		IntPtr retValIntPtr = CkHttpU_S3_CreateBucketAsyncW(m_pObj, bucketPath);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool S3_DeleteBucket(string bucketPath)
		{
		
		int retVal = CkHttpU_S3_DeleteBucketW(m_pObj, bucketPath);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task S3_DeleteBucketAsync(string bucketPath)
		{
		IntPtr retValIntPtr = CkHttpU_S3_DeleteBucketAsyncW(m_pObj, bucketPath);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// objectNames goes across as a StringArray handle, so the wrapper never iterates the names,
	/// and a null StringArray becomes IntPtr.Zero.
	/// </summary>
	public Chilkat.HttpResponse S3_DeleteMultipleObjects(string bucketName, Chilkat.StringArray objectNames)
		{
		
		IntPtr retValIntPtr = CkHttpU_S3_DeleteMultipleObjectsW(m_pObj, bucketName, ((objectNames == null) ? System.IntPtr.Zero : objectNames.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task S3_DeleteMultipleObjectsAsync(string bucketName, Chilkat.StringArray objectNames)
		{
		IntPtr retValIntPtr = CkHttpU_S3_DeleteMultipleObjectsAsyncW(m_pObj, bucketName, ((objectNames == null) ? System.IntPtr.Zero : objectNames.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// bucketPath and objectName cross as two separate strings; the wrapper does not join or check
	/// them.
	/// </summary>
	public bool S3_DeleteObject(string bucketPath, string objectName)
		{
		
		int retVal = CkHttpU_S3_DeleteObjectW(m_pObj, bucketPath, objectName);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task S3_DeleteObjectAsync(string bucketPath, string objectName)
		{
		IntPtr retValIntPtr = CkHttpU_S3_DeleteObjectAsyncW(m_pObj, bucketPath, objectName);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Built like QuickGet: a temporary byte-data handle receives the bytes and is disposed after
	/// conversion, and the native int result is not passed on.
	/// </summary>
	public byte[] S3_DownloadBytes(string bucketPath, string objectName)
		{
		IntPtr m_ckoutBytes = newCkByteData();
		
		
		CkHttpU_S3_DownloadBytesW(m_pObj, bucketPath, objectName, m_ckoutBytes);
		byte[] m_ckoutBytesArr = ckToBytes(m_ckoutBytes);
		disposeCkByteData(m_ckoutBytes);
		return m_ckoutBytesArr;
		}


	public Chilkat.Task S3_DownloadBytesAsync(string bucketPath, string objectName)
		{
		IntPtr retValIntPtr = CkHttpU_S3_DownloadBytesAsyncW(m_pObj, bucketPath, objectName);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool S3_DownloadFile(string bucketPath, string objectName, string localFilePath)
		{
		
		int retVal = CkHttpU_S3_DownloadFileW(m_pObj, bucketPath, objectName, localFilePath);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task S3_DownloadFileAsync(string bucketPath, string objectName, string localFilePath)
		{
		IntPtr retValIntPtr = CkHttpU_S3_DownloadFileAsyncW(m_pObj, bucketPath, objectName, localFilePath);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// charset is forwarded alongside the two names; the text comes back through ckFromUni with no
	/// null branch.
	/// </summary>
	public string S3_DownloadString(string bucketPath, string objectName, string charset)
		{
		
		IntPtr retValIntPtr = CkHttpU_s3_DownloadStringW(m_pObj, bucketPath, objectName, charset);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task S3_DownloadStringAsync(string bucketPath, string objectName, string charset)
		{
		IntPtr retValIntPtr = CkHttpU_S3_DownloadStringAsyncW(m_pObj, bucketPath, objectName, charset);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Returns the native int directly rather than folding it into bool, so callers must compare
	/// the value themselves; a result such as 2 or -1 is not collapsed into true.
	/// </summary>
	public int S3_FileExists(string bucketPath, string objectName)
		{
		
		int retVal = CkHttpU_S3_FileExistsW(m_pObj, bucketPath, objectName);
		return retVal;
		}


	public Chilkat.Task S3_FileExistsAsync(string bucketPath, string objectName)
		{
		IntPtr retValIntPtr = CkHttpU_S3_FileExistsAsyncW(m_pObj, bucketPath, objectName);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// A null expire passes IntPtr.Zero; the result is text from ckFromUni with no separate null
	/// branch.
	/// </summary>
	public string S3_GenerateUrl(string bucket, string path, Chilkat.CkDateTime expire)
		{
		
		IntPtr retValIntPtr = CkHttpU_s3_GenerateUrlW(m_pObj, bucket, path, ((expire == null) ? System.IntPtr.Zero : expire.getImpl()));
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// useHttps becomes 1 or 0 and numSecondsValid is forwarded as an int, so (true, bucket, path,
	/// 3600, service) sends 1 and 3600.
	/// </summary>
	public string S3_GenerateUrlV4(bool useHttps, string bucketName, string path, int numSecondsValid, string awsService)
		{
		
		IntPtr retValIntPtr = CkHttpU_s3_GenerateUrlV4W(m_pObj, ((useHttps == true) ? 1 : 0), bucketName, path, numSecondsValid, awsService);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public string S3_ListBucketObjects(string bucketPath)
		{
		
		IntPtr retValIntPtr = CkHttpU_s3_ListBucketObjectsW(m_pObj, bucketPath);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task S3_ListBucketObjectsAsync(string bucketPath)
		{
		IntPtr retValIntPtr = CkHttpU_S3_ListBucketObjectsAsyncW(m_pObj, bucketPath);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Takes no arguments beyond the handle and returns the listing as one string.
	/// </summary>
	public string S3_ListBuckets()
		{
		
		IntPtr retValIntPtr = CkHttpU_s3_ListBucketsW(m_pObj);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task S3_ListBucketsAsync()
		{
		IntPtr retValIntPtr = CkHttpU_S3_ListBucketsAsyncW(m_pObj);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// Uses the same temporary byte-data handling as PBinary; the int result is captured before
	/// cleanup and folded into bool only after both temporaries are released.
	/// </summary>
	public bool S3_UploadBytes(byte[] contentBytes, string contentType, string bucketPath, string objectName)
		{
		IntPtr m_ckcontentBytes = newCkByteData();
		IntPtr inUnmgdArr_ckcontentBytes = ckFromBytes(contentBytes, m_ckcontentBytes);

		
		int retVal = CkHttpU_S3_UploadBytesW(m_pObj, m_ckcontentBytes, contentType, bucketPath, objectName);
		if (inUnmgdArr_ckcontentBytes != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckcontentBytes); }
		disposeCkByteData(m_ckcontentBytes);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Releases its temporaries as soon as the task pointer comes back, as PBinaryAsync does.
	/// </summary>
	public Chilkat.Task S3_UploadBytesAsync(byte[] contentBytes, string contentType, string bucketPath, string objectName)
		{IntPtr m_ckcontentBytes = newCkByteData();
		IntPtr inUnmgdArr_ckcontentBytes = ckFromBytes(contentBytes, m_ckcontentBytes);

		IntPtr retValIntPtr = CkHttpU_S3_UploadBytesAsyncW(m_pObj, m_ckcontentBytes, contentType, bucketPath, objectName);
		if (inUnmgdArr_ckcontentBytes != System.IntPtr.Zero)
		    { System.Runtime.InteropServices.Marshal.FreeHGlobal(inUnmgdArr_ckcontentBytes); }
		disposeCkByteData(m_ckcontentBytes);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// localFilePath is forwarded as given; no file is opened in managed code.
	/// </summary>
	public bool S3_UploadFile(string localFilePath, string contentType, string bucketPath, string objectName)
		{
		
		int retVal = CkHttpU_S3_UploadFileW(m_pObj, localFilePath, contentType, bucketPath, objectName);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task S3_UploadFileAsync(string localFilePath, string contentType, string bucketPath, string objectName)
		{
		IntPtr retValIntPtr = CkHttpU_S3_UploadFileAsyncW(m_pObj, localFilePath, contentType, bucketPath, objectName);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// objectContent arrives as a UTF-16 string alongside a separate charset string; both cross
	/// unchanged.
	/// </summary>
	public bool S3_UploadString(string objectContent, string charset, string contentType, string bucketPath, string objectName)
		{
		
		int retVal = CkHttpU_S3_UploadStringW(m_pObj, objectContent, charset, contentType, bucketPath, objectName);
		return (retVal == 0) ? false : true;
		}


	public Chilkat.Task S3_UploadStringAsync(string objectContent, string charset, string contentType, string bucketPath, string objectName)
		{
		IntPtr retValIntPtr = CkHttpU_S3_UploadStringAsyncW(m_pObj, objectContent, charset, contentType, bucketPath, objectName);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public bool SaveLastError(string path)
		{
		
		int retVal = CkHttpU_SaveLastErrorW(m_pObj, path);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Takes the domain and the XML as two strings and folds the int result into bool.
	/// </summary>
	public bool SetCookieXml(string domain, string cookieXml)
		{
		
		int retVal = CkHttpU_SetCookieXmlW(m_pObj, domain, cookieXml);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Passes the PrivateKey's handle; the key stays owned by its own wrapper, and null becomes
	/// IntPtr.Zero.
	/// </summary>
	public bool SetOAuthRsaKey(Chilkat.PrivateKey privKey)
		{
		
		int retVal = CkHttpU_SetOAuthRsaKeyW(m_pObj, ((privKey == null) ? System.IntPtr.Zero : privKey.getImpl()));
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Void entry, unlike AddQuickHeader, which returns a bool, so this method reports nothing.
	/// </summary>
	public void SetRequestHeader(string headerFieldName, string headerFieldValue)
		{
		CkHttpU_SetRequestHeaderW(m_pObj, headerFieldName, headerFieldValue);
		}


	public bool SetSslClientCert(Chilkat.Cert cert)
		{
		
		int retVal = CkHttpU_SetSslClientCertW(m_pObj, ((cert == null) ? System.IntPtr.Zero : cert.getImpl()));
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// The string named pemDataOrPath is passed untouched; the wrapper does not decide whether it
	/// holds PEM text or a path.
	/// </summary>
	public bool SetSslClientCertPem(string pemDataOrPath, string pemPassword)
		{
		
		int retVal = CkHttpU_SetSslClientCertPemW(m_pObj, pemDataOrPath, pemPassword);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// pfxPath and pfxPassword cross as plain UTF-16 strings; the password is not stored in any
	/// managed field.
	/// </summary>
	public bool SetSslClientCertPfx(string pfxPath, string pfxPassword)
		{
		
		int retVal = CkHttpU_SetSslClientCertPfxW(m_pObj, pfxPath, pfxPassword);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// name and value cross as strings; the int result folds into bool like the other setters that
	/// report success.
	/// </summary>
	public bool SetUrlVar(string name, string value)
		{
		
		int retVal = CkHttpU_SetUrlVarW(m_pObj, name, value);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// millisec is forwarded unchanged, so a negative value is not clamped here.
	/// </summary>
	public void SleepMs(int millisec)
		{
		CkHttpU_SleepMsW(m_pObj, millisec);
		}


	/// <summary>
	/// port is forwarded as an int and ssl as 1 or 0, so (host, 443, true, req) sends 443 and 1; a
	/// null req becomes IntPtr.Zero, and a zero result becomes null.
	/// </summary>
	public Chilkat.HttpResponse SynchronousRequest(string domain, int port, bool ssl, Chilkat.HttpRequest req)
		{
		
		IntPtr retValIntPtr = CkHttpU_SynchronousRequestW(m_pObj, domain, port, ((ssl == true) ? 1 : 0), ((req == null) ? System.IntPtr.Zero : req.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.HttpResponse(retValIntPtr);
		}


	public Chilkat.Task SynchronousRequestAsync(string domain, int port, bool ssl, Chilkat.HttpRequest req)
		{
		IntPtr retValIntPtr = CkHttpU_SynchronousRequestAsyncW(m_pObj, domain, port, ((ssl == true) ? 1 : 0), ((req == null) ? System.IntPtr.Zero : req.getImpl()));
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	/// <summary>
	/// unlockCode crosses as a UTF-16 string and the int result is folded into bool; the code is
	/// not kept in any managed field.
	/// </summary>
	public bool UnlockComponent(string unlockCode)
		{
		
		int retVal = CkHttpU_UnlockComponentW(m_pObj, unlockCode);
		return (retVal == 0) ? false : true;
		}


	/// <summary>
	/// Text in, text out through the object handle; str is forwarded unchanged, and the result has
	/// no null branch.
	/// </summary>
	public string UrlDecode(string str)
		{
		
		IntPtr retValIntPtr = CkHttpU_urlDecodeW(m_pObj, str);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public string UrlEncode(string str)
		{
		
		IntPtr retValIntPtr = CkHttpU_urlEncodeW(m_pObj, str);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	/// <summary>
	/// xmlIn is sent as text and the reply comes back as a string; XmlRpcPut below has the
	/// identical shape with another entry point.
	/// </summary>
	public string XmlRpc(string urlEndpoint, string xmlIn)
		{
		
		IntPtr retValIntPtr = CkHttpU_xmlRpcW(m_pObj, urlEndpoint, xmlIn);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task XmlRpcAsync(string urlEndpoint, string xmlIn)
		{
		IntPtr retValIntPtr = CkHttpU_XmlRpcAsyncW(m_pObj, urlEndpoint, xmlIn);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}


	public string XmlRpcPut(string urlEndpoint, string xmlIn)
		{
		
		IntPtr retValIntPtr = CkHttpU_xmlRpcPutW(m_pObj, urlEndpoint, xmlIn);
		string retStr = ckFromUni(retValIntPtr);
		return retStr;
		}


	public Chilkat.Task XmlRpcPutAsync(string urlEndpoint, string xmlIn)
		{
		IntPtr retValIntPtr = CkHttpU_XmlRpcPutAsyncW(m_pObj, urlEndpoint, xmlIn);
		if (retValIntPtr == System.IntPtr.Zero)
		    { return null; }

		return new Chilkat.Task(retValIntPtr);
		}

	/// <summary>
	/// The out flag crosses as a 4-byte BOOL. Because it is an out parameter, the C# compiler
	/// requires every delegate body to assign it, so a handler cannot leave it undefined.
	/// </summary>
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// None of these delegates carries an UnmanagedFunctionPointer attribute, so native code calls
	/// them with the platform's default calling convention.
	/// </summary>
	public delegate void HttpBeginReceive();
	public delegate void HttpBeginSend();
	public delegate void HttpChunked();
	/// <summary>
	/// success arrives as a 4-byte BOOL and is converted to a managed bool before the delegate body
	/// runs.
	/// </summary>
	public delegate void HttpEndReceive([MarshalAs(UnmanagedType.Bool)] bool success);
	public delegate void HttpEndSend([MarshalAs(UnmanagedType.Bool)] bool success);
	/// <summary>
	/// Both URL strings are converted from UTF-16 pointers into new managed strings for the call,
	/// so the delegate may keep them after returning.
	/// </summary>
	public delegate void HttpRedirect([MarshalAs(UnmanagedType.LPWStr)] string originalUrl, [MarshalAs(UnmanagedType.LPWStr)] string redirectUrl, [MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// pctDone is a 4-byte signed int and arrives exactly as native code sends it, with no managed
	/// scaling in between.
	/// </summary>
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
	/// <summary>
	/// name and value are each converted into new managed strings for the call.
	/// </summary>
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	/// <summary>
	/// I8 and U4 fix the sizes at 8 and 4 bytes on every platform, so a byteCount above 4294967295,
	/// such as 5000000000, arrives intact.
	/// </summary>
	public delegate void ReceiveRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
	public delegate void SendRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
	public delegate void TaskIdCompleted(int taskId);
	/// <summary>
	/// data is converted from a UTF-16 pointer into a new managed string for each call.
	/// </summary>
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
	}
}
