using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Web spider / crawler component
	/// </summary>
	public class Spider  : CkObject
	{
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_Create2W(int bCallbackOwned);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getAbortCurrentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getAvoidHttpsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putAvoidHttpsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_cacheDirW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putCacheDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getChopAtQueryW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putChopAtQueryW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getConnectTimeoutW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putConnectTimeoutW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_domainW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getFetchFromCacheW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putFetchFromCacheW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getHeartbeatMsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getLastFromCacheW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastHtmlDescriptionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastHtmlKeywordsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastHtmlTitleW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastModDateStrW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_lastUrlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getMaxResponseSizeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putMaxResponseSizeW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getMaxUrlLenW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putMaxUrlLenW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getNumAvoidPatternsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getNumFailedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getNumOutboundLinksW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getNumSpideredW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getNumUnspideredW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getPreferIpv6W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putPreferIpv6W(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_proxyDomainW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_proxyLoginW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putProxyLoginW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_proxyPasswordW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getProxyPortW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putProxyPortW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getReadTimeoutW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putReadTimeoutW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getUpdateCacheW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putUpdateCacheW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_userAgentW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putUserAgentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_versionW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_getWindDownCountW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_putWindDownCountW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_AddAvoidOutboundLinkPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_AddAvoidPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_AddMustMatchPatternW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pattern);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_AddUnspideredW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string url);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_canonicalizeUrlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string url);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_ClearFailedUrlsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_ClearOutboundLinksW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_ClearSpideredUrlsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_CrawlNextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_CrawlNextAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_fetchRobotsTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_FetchRobotsTextAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getAvoidPatternW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getBaseDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string domain);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getFailedUrlW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getOutboundLinkW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getSpideredUrlW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getUnspideredUrlW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_getUrlDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string url);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_InitializeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string domain);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_RecrawlLastW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkSpiderU_RecrawlLastAsyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkSpiderU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_SkipUnspideredW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_SleepMsW(IntPtr pObj, int numMilliseconds);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_setFnAbortCheckW(IntPtr pObj, AbortCheck _aabortCheck);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_setFnPercentDoneW(IntPtr pObj, PercentDone _apercentDone);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_setFnProgressInfoW(IntPtr pObj, ProgressInfo _aprogressInfo);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted _ataskIdCompleted);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkSpiderU_setFnTextDataW(IntPtr pObj, TextData _atextData);

		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		/// <summary>
		/// Creates an instance of the Spider object.
		/// </summary>
		public Spider()
		{
			// The native instance is created with bCallbackOwned set to 1, and the wrapper marks
			// it as owned so disposeUnmanaged will release it.
			m_pObj = CkSpiderU_Create2W(1);
			m_needDisposal = true;

		}

		/// <summary>
		/// This wrapper takes ownership of the given handle: m_needDisposal is set, so disposal or
		/// finalization releases it. The caller must not release the same handle elsewhere.
		/// </summary>
		public Spider(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Called from CkObject.dispose, which is called either by the application
		/// or by the garbage collector. This method should perform all object-specific cleanup.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native release, so a second call
			// (for example from the finalizer after an explicit dispose) finds m_needDisposal
			// false and never frees the same handle twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied to a local so m_pObj already reads IntPtr.Zero while
				// CkSpiderU_DisposeW runs; any later wrapper call passes a zero handle rather than
				// a freed one.
				IntPtr tmp_m_pObj = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkSpiderU_DisposeW(tmp_m_pObj);

			}
		}

		/// <summary>
		/// The finalizer runs on the garbage collector's thread and goes through the same guarded
		/// path, so an object that was never disposed explicitly still releases its native instance
		/// exactly once.
		/// </summary>
		~Spider()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// This returns the raw native handle. It is valid only until disposal, after which it
		/// reads IntPtr.Zero. Code that holds a copy must not use it once this object has been
		/// disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

/// <summary>
/// The abort flag is marshaled as a 4-byte Win32 BOOL through an out parameter, so a handler must
/// assign it on every call. Setting it to true asks the running operation to stop.
/// </summary>
public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

/// <summary>
/// pctDone is passed as a 32-bit integer. The out abort flag follows the same BOOL rule as
/// AbortCheck.
/// </summary>
public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

/// <summary>
/// Both strings arrive as UTF-16 (LPWStr), copied into managed strings by the marshaler for the
/// duration of the call.
/// </summary>
public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

public delegate void TaskIdCompleted(Int32 taskId);

public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

/// <summary>
/// The delegate is handed to native code as a function pointer. The wrapper keeps a reference of
/// its own, so the delegate object stays alive for as long as callbacks may fire.
/// </summary>
public void setAbortCheckCb(AbortCheck callbackObj)
{
m_abortCheckCb = callbackObj;
CkSpiderU_setFnAbortCheckW(m_pObj,callbackObj);}

public void setPercentDoneCb(PercentDone callbackObj)
{
m_percentDoneCb = callbackObj;
CkSpiderU_setFnPercentDoneW(m_pObj,callbackObj);}

public void setProgressInfoCb(ProgressInfo callbackObj)
{
m_progressInfoCb = callbackObj;
CkSpiderU_setFnProgressInfoW(m_pObj,callbackObj);}

public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
{
m_taskIdCompletedCb = callbackObj;
CkSpiderU_setFnTaskIdCompletedW(m_pObj,callbackObj);}

public void setTextDataCb(TextData callbackObj)
{
m_textDataCb = callbackObj;
CkSpiderU_setFnTextDataW(m_pObj,callbackObj);}

		/// <summary>
		/// Setting this property to true causes the current crawl operation to abort.
		/// </summary>
		public bool AbortCurrent {
			// Native booleans travel as int. Any nonzero value reads as true, and setters always
			// send exactly 1 or 0.
			get { return CkSpiderU_getAbortCurrentW(m_pObj) != 0; }
			// Setting this from another thread while a crawl runs is how a synchronous CrawlNext
			// is interrupted. Reading it only reports the stored flag.
			set { CkSpiderU_putAbortCurrentW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// When AvoidHttps = true, then https URLs are converted to http.
		/// The default value is false.
		/// </summary>
		public bool AvoidHttps {
			get { return CkSpiderU_getAvoidHttpsW(m_pObj) != 0; }
			set { CkSpiderU_putAvoidHttpsW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// If set to a non-empty string, specifies the local path of a caching directory used when fetching.
		/// If empty, no client-side caching is performed.
		/// </summary>
		public string CacheDir {
			// Native string getters return a pointer that ckFromUni turns into a managed string.
			// The result is a snapshot and does not track later changes.
			get { return ckFromUni(CkSpiderU_cacheDirW(m_pObj)); }
			// An empty string here turns client-side caching off. FetchFromCache and UpdateCache
			// only have an effect when this is non-empty.
			set { CkSpiderU_putCacheDirW(m_pObj,value); }
		}

		/// <summary>
		/// When ChopAtQuery = true, then any part of a URL at and after the
		/// question-mark (?) is chopped off.
		/// The default value is false.
		/// </summary>
		public bool ChopAtQuery {
			// Stripping the query merges URLs that differ only after '?' into one entry, which
			// shrinks the crawl but can skip distinct pages.
			get { return CkSpiderU_getChopAtQueryW(m_pObj) != 0; }
			set { CkSpiderU_putChopAtQueryW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Max number of seconds to wait while establishing the
		/// connection. The connection must be established within this amount
		/// of time or it will fail.
		/// </summary>
		public int ConnectTimeout {
			// This value is in seconds, unlike HeartbeatMs and SleepMs, which are in milliseconds.
			get { return CkSpiderU_getConnectTimeoutW(m_pObj); }
			set { CkSpiderU_putConnectTimeoutW(m_pObj,value); }
		}

		/// <summary>
		/// If debugging/logging is enabled, the log will be appended to this file.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkSpiderU_debugLogFilePathW(m_pObj)); }
			set { CkSpiderU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// The domain being spidered, as set by the Initialize method.
		/// Only URLs from this domain are collected; hyperlinks to pages on
		/// other domains are kept in the list of outbound links.
		/// </summary>
		public string Domain {
			get { return ckFromUni(CkSpiderU_domainW(m_pObj)); }
		}

		/// <summary>
		/// When FetchFromCache = true, then UnspideredUrls are first
		/// checked in the CacheDir and loaded from there if available.
		/// Otherwise the document is fetched from the internet.
		/// </summary>
		public bool FetchFromCache {
			// Reading from the cache requires CacheDir to be set. With FetchFromCache on and a
			// cache hit, LastFromCache reads true after the crawl.
			get { return CkSpiderU_getFetchFromCacheW(m_pObj) != 0; }
			set { CkSpiderU_putFetchFromCacheW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Specifies the minimum time between calls to the AbortCheck callback.
		/// </summary>
		public int HeartbeatMs {
			// This interval is in milliseconds and sets how often AbortCheck may be called. It
			// does not bound how long a single fetch takes.
			get { return CkSpiderU_getHeartbeatMsW(m_pObj); }
			set { CkSpiderU_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// Contains the HTML of the last error.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkSpiderU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Contains the plain-text of the last error.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkSpiderU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Contains the XML of the last error.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkSpiderU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// True if the last HTML loaded by CrawlNext or RecrawlLast was
		/// obtained from the local cache. Otherwise it is loaded
		/// from the internet.
		/// </summary>
		public bool LastFromCache {
			get { return CkSpiderU_getLastFromCacheW(m_pObj) != 0; }
		}

		/// <summary>
		/// Contains the HTML source of the last page spidered.
		/// </summary>
		public string LastHtml {
			get { return ckFromUni(CkSpiderU_lastHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Contains the HTML Description Metatag of the last page spidered.
		/// </summary>
		public string LastHtmlDescription {
			get { return ckFromUni(CkSpiderU_lastHtmlDescriptionW(m_pObj)); }
		}

		/// <summary>
		/// Contains the HTML Keywords Metatag of the last page spidered.
		/// </summary>
		public string LastHtmlKeywords {
			get { return ckFromUni(CkSpiderU_lastHtmlKeywordsW(m_pObj)); }
		}

		/// <summary>
		/// Contains the HTML Title of the last page spidered.
		/// </summary>
		public string LastHtmlTitle {
			get { return ckFromUni(CkSpiderU_lastHtmlTitleW(m_pObj)); }
		}

		/// <summary>
		/// Indicates whether the most recent method call succeeded.
		/// </summary>
		public bool LastMethodSuccess {
			// This is writable so callers can reset it. Each native method call overwrites it, so
			// read it immediately after the call it reports on.
			get { return CkSpiderU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkSpiderU_putLastMethodSuccessW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// If the HTTP response header of the last spidered HTML page contained
		/// a Last-Modified header, then this property is set to it.
		/// Otherwise it will be an empty string.
		/// </summary>
		public string LastModDateStr {
			get { return ckFromUni(CkSpiderU_lastModDateStrW(m_pObj)); }
		}

		/// <summary>
		/// Contains the most recently spidered URL.
		/// </summary>
		public string LastUrl {
			get { return ckFromUni(CkSpiderU_lastUrlW(m_pObj)); }
		}

		/// <summary>
		/// Maximum size in bytes of HTML that will be collected per URL.
		/// The spider will either fail to fetch HTML exceeding this size
		/// or (depending on the circumstances) it may partially retrieve
		/// the HTML up until MaxResponseSize is reached and truncate the
		/// HTML when MaxResponseSize is reached. When the HTML is truncated
		/// for this reason, it may contain malformed HTML.
		/// </summary>
		public int MaxResponseSize {
			// The limit is in bytes. Truncated HTML can be malformed, so parsing of LastHtml must
			// tolerate a partial document.
			get { return CkSpiderU_getMaxResponseSizeW(m_pObj); }
			set { CkSpiderU_putMaxResponseSizeW(m_pObj,value); }
		}

		/// <summary>
		/// Specifies the maximum length of URLs that will be added to the UnspideredUrls list.
		/// </summary>
		public int MaxUrlLen {
			// URLs longer than this are never queued, so raising it admits long query-string URLs
			// and lowering it drops them silently.
			get { return CkSpiderU_getMaxUrlLenW(m_pObj); }
			set { CkSpiderU_putMaxUrlLenW(m_pObj,value); }
		}

		/// <summary>
		/// The number of patterns specified to avoid.
		/// </summary>
		public int NumAvoidPatterns {
			get { return CkSpiderU_getNumAvoidPatternsW(m_pObj); }
		}

		/// <summary>
		/// The number of failed URLs. These are URLs that were added
		/// to the UnspideredUrls list, but an attempt to retrieve
		/// the HTML failed.
		/// </summary>
		public int NumFailed {
			get { return CkSpiderU_getNumFailedW(m_pObj); }
		}

		/// <summary>
		/// The number of links to outside domains.
		/// </summary>
		public int NumOutboundLinks {
			get { return CkSpiderU_getNumOutboundLinksW(m_pObj); }
		}

		/// <summary>
		/// The number of URLs spidered so far.
		/// </summary>
		public int NumSpidered {
			get { return CkSpiderU_getNumSpideredW(m_pObj); }
		}

		/// <summary>
		/// The number of URLs in the UnspideredUrls list.
		/// </summary>
		public int NumUnspidered {
			get { return CkSpiderU_getNumUnspideredW(m_pObj); }
		}

		/// <summary>
		/// If true, then IP version 6 (IPv6) addresses are preferred over IPv4 when
		/// establishing new connections.
		/// </summary>
		public bool PreferIpv6 {
			get { return CkSpiderU_getPreferIpv6W(m_pObj) != 0; }
			set { CkSpiderU_putPreferIpv6W(m_pObj,value?1:0); }
		}

		/// <summary>
		/// The domain name of an HTTP proxy server. This domain name can
		/// be a symbolic name such as "proxy.example" or an
		/// IP address such as "192.168.1.196". If this property is set to
		/// anything but the empty string, then the HTTP request is sent to
		/// the proxy server (as specified by the ProxyDomain and
		/// ProxyPort properties) rather than to the server specified by
		/// the host prefix in the URL.
		/// </summary>
		public string ProxyDomain {
			// Any non-empty value routes requests through the proxy, which then also needs
			// ProxyPort, and ProxyLogin and ProxyPassword when it requires authentication.
			get { return ckFromUni(CkSpiderU_proxyDomainW(m_pObj)); }
			set { CkSpiderU_putProxyDomainW(m_pObj,value); }
		}

		/// <summary>
		/// The login/username for authenticating with the HTTP proxy server
		/// specified by ProxyDomain and ProxyPort. If proxy authentication is required,
		/// then the ProxyLogin and ProxyPassword must
		/// be set appropriately.
		/// </summary>
		public string ProxyLogin {
			get { return ckFromUni(CkSpiderU_proxyLoginW(m_pObj)); }
			set { CkSpiderU_putProxyLoginW(m_pObj,value); }
		}

		/// <summary>
		/// The password for authenticating with the
		/// HTTP proxy server specified by ProxyDomain and
		/// ProxyPort.
		/// </summary>
		public string ProxyPassword {
			// The password is returned in clear text as a managed string and can linger in memory
			// until collected.
			get { return ckFromUni(CkSpiderU_proxyPasswordW(m_pObj)); }
			set { CkSpiderU_putProxyPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// The port number of an HTTP proxy server.
		/// </summary>
		public int ProxyPort {
			get { return CkSpiderU_getProxyPortW(m_pObj); }
			set { CkSpiderU_putProxyPortW(m_pObj,value); }
		}

		/// <summary>
		/// Read timeout in seconds for reading from the remote HTTP server
		/// that is spidered.
		/// </summary>
		public int ReadTimeout {
			// This value is in seconds. A slow server that sends nothing for this long makes the
			// fetch fail and adds the URL to the failed list.
			get { return CkSpiderU_getReadTimeoutW(m_pObj); }
			set { CkSpiderU_putReadTimeoutW(m_pObj,value); }
		}

		/// <summary>
		/// When UpdateCache = true then fetched contents are saved to the cachedir.
		/// </summary>
		public bool UpdateCache {
			get { return CkSpiderU_getUpdateCacheW(m_pObj) != 0; }
			set { CkSpiderU_putUpdateCacheW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// The User-Agent sent with each HTTP request made while crawling.
		/// </summary>
		public string UserAgent {
			get { return ckFromUni(CkSpiderU_userAgentW(m_pObj)); }
			set { CkSpiderU_putUserAgentW(m_pObj,value); }
		}

		/// <summary>
		/// If true, verbose information is captured internally and
		/// saved to a debugging log file if the
		/// DebugLogFilePath property is set to a file path.
		/// </summary>
		public bool VerboseLogging {
			get { return CkSpiderU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkSpiderU_putVerboseLoggingW(m_pObj,value?1:0); }
		}

		/// <summary>
		/// Version of this component.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkSpiderU_versionW(m_pObj)); }
		}

		/// <summary>
		/// When WindDownCount URLs have been spidered, asynchronous methods
		/// (such as CrawlNextAsync, RecrawlLastAsync, and FetchRobotsTextAsync) return.
		/// Use the AddUnspidered method to add back the URLs of any skipped documents.
		/// </summary>
		public int WindDownCount {
			// The count is of spidered URLs. Documents skipped because of the wind-down must be
			// re-queued with AddUnspidered or they are lost from the crawl.
			get { return CkSpiderU_getWindDownCountW(m_pObj); }
			set { CkSpiderU_putWindDownCountW(m_pObj,value); }
		}

		/// <summary>
		/// Adds an avoid pattern for new outbound links. Patterns are standard file
		/// globs with * and ? wildcards.
		/// </summary>
		public void AddAvoidOutboundLinkPattern(string pattern)
		{
			// Outbound avoid patterns apply only to links found after the pattern is added.
			// ClearOutboundLinks does not remove them.
			CkSpiderU_AddAvoidOutboundLinkPatternW(m_pObj,pattern);
		}

		/// <summary>
		/// Adds an avoid pattern for new URLs. Patterns are standard file globs
		/// with * and ? wildcards.
		/// </summary>
		public void AddAvoidPattern(string pattern)
		{
			// Avoid patterns filter URLs as they are added, so URLs already queued are not
			// removed. Use SkipUnspidered for those.
			CkSpiderU_AddAvoidPatternW(m_pObj,pattern);
		}

		/// <summary>
		/// Add a pattern that must match newly added URLs. Patterns are standard file globs with * and ? wildcards.
		/// </summary>
		public void AddMustMatchPattern(string pattern)
		{
			// A URL must match a must-match pattern in order to be queued. Adding one therefore
			// narrows which new URLs enter the unspidered list.
			CkSpiderU_AddMustMatchPatternW(m_pObj,pattern);
		}

		/// <summary>
		/// Adds a URL to the UnspideredUrls collection.
		/// </summary>
		public void AddUnspidered(string url)
		{
			// The URL enters the same list CrawlNext takes from, so it is subject to the domain
			// set by Initialize and to MaxUrlLen.
			CkSpiderU_AddUnspideredW(m_pObj,url);
		}

		/// <summary>
		/// Canonicalizes a URL.
		/// For example:
		/// 
/// 
///  Calling CanonicalizeURL("www.example.com/faq/../faq/faq0005.html") returns "http://www.example.com/faq/faq0005.html".
/// 
        /// </summary>
		public string CanonicalizeUrl(string url)
		{
			IntPtr ptr = CkSpiderU_canonicalizeUrlW(m_pObj,url);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Clears the FailedUrls array.
		/// </summary>
		public void ClearFailedUrls()
		{
			CkSpiderU_ClearFailedUrlsW(m_pObj);
		}

		/// <summary>
		/// Clears the array of outbound links. Does not clear the outbound link
		/// avoid patterns.
		/// </summary>
		public void ClearOutboundLinks()
		{
			CkSpiderU_ClearOutboundLinksW(m_pObj);
		}

		/// <summary>
		/// Clears the collection of spidered URLs, and frees memory. Does
		/// not clear the avoid patterns.
		/// </summary>
		public void ClearSpideredUrls()
		{
			CkSpiderU_ClearSpideredUrlsW(m_pObj);
		}

		/// <summary>
		/// Adds the first unspidered URL to the spidered URLs collection,
		/// and collects the HTML for that URL by sending an HTTP GET request.
		/// (The unspidered URLs collection is held in the UnspideredUrls
		/// property.) The content for the URL is then parsed for links
		/// (<a> tags and <img> tags) and
		/// meta-tags (description and keywords). The retrieved HTML is
		/// conveniently saved in the LastHtml property. The title, description, and
		/// keywords are also exposed in the LastHtmlTitle, LastHtmlDescription,
		/// and LastHtmlKeywords properties.
		/// </summary>
		public bool CrawlNext()
		{
			// Native code returns an int, and any nonzero result means a page was fetched. False
			// covers both a failed fetch and an empty unspidered list; NumUnspidered tells the two
			// apart.
			int retval = CkSpiderU_CrawlNextW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the CrawlNext method with the arguments provided.
		/// </summary>
		public Task CrawlNextAsync()
		{
			// A zero handle from native code becomes a null Task rather than an exception, so
			// callers must check for null before starting or awaiting the task.
			IntPtr retval = CkSpiderU_CrawlNextAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Fetches the robots.txt text for the domain being spidered.
		/// </summary>
		public string FetchRobotsText()
		{
			// The robots.txt text is fetched for the current Domain, so Initialize must run first
			// for the result to refer to the intended site.
			IntPtr ptr = CkSpiderU_fetchRobotsTextW(m_pObj);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Creates an asynchronous task to call the FetchRobotsText method with the arguments provided.
		/// </summary>
		public Task FetchRobotsTextAsync()
		{
			// As with CrawlNextAsync, a zero native result yields null instead of a Task.
			IntPtr retval = CkSpiderU_FetchRobotsTextAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Returns an avoid-pattern at index.
		/// </summary>
		public string GetAvoidPattern(int index)
		{
			// Valid indexes run from 0 to NumAvoidPatterns - 1.
			IntPtr ptr = CkSpiderU_getAvoidPatternW(m_pObj,index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Returns a base domain given a domain.
		/// For example, calling GetBaseDomain("www.example.com") returns
		/// example.com. For domains under multi-component roots such as co.uk,
		/// the 3rd-level component is kept, e.g. www.example.co.uk has a base
		/// domain of example.co.uk.
		/// </summary>
		public string GetBaseDomain(string domain)
		{
			IntPtr ptr = CkSpiderU_getBaseDomainW(m_pObj,domain);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Retrieves a URL in the FailedUrls list at a specified index.
		/// </summary>
		public string GetFailedUrl(int index)
		{
			// Valid indexes run from 0 to NumFailed - 1.
			IntPtr ptr = CkSpiderU_getFailedUrlW(m_pObj,index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Retrieves an outbound link at index. Does not remove the URL from the
		/// outbound list.
		/// </summary>
		public string GetOutboundLink(int index)
		{
			// Valid indexes run from 0 to NumOutboundLinks - 1.
			IntPtr ptr = CkSpiderU_getOutboundLinkW(m_pObj,index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Returns a spidered URL at index within the collection of spidered URLs.
		/// </summary>
		public string GetSpideredUrl(int index)
		{
			// Valid indexes run from 0 to NumSpidered - 1.
			IntPtr ptr = CkSpiderU_getSpideredUrlW(m_pObj,index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Returns an unspidered URL at a particular index in the
		/// UnspideredUrls collection.
		/// </summary>
		public string GetUnspideredUrl(int index)
		{
			// Valid indexes run from 0 to NumUnspidered - 1. The list shrinks as CrawlNext and
			// SkipUnspidered remove entries, so indexes shift.
			IntPtr ptr = CkSpiderU_getUnspideredUrlW(m_pObj,index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// For a given URL, this method returns the domain name. For
		/// example, if the URL is "http://www.example.com/libs/page.asp",
		/// then "www.example.com" is returned.
		/// </summary>
		public string GetUrlDomain(string url)
		{
			IntPtr ptr = CkSpiderU_getUrlDomainW(m_pObj,url);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Essentially clears all state data from the instance -- the UnspideredUrls collection,
		/// LastUrl, LastHtml, etc. Also sets the domain to be spidered -- only URLs from this
		/// domain will be added to the UnspideredUrls collection. Outbound links to pages outside
		/// of that domain will be collected in the outbound links collection.
		/// </summary>
		public void Initialize(string domain)
		{
			// Initialize resets the lists and the last-page properties. Call it before adding
			// URLs, because it discards anything queued earlier.
			CkSpiderU_InitializeW(m_pObj,domain);
		}

		/// <summary>
		/// Synchronous method that collects HTML for the last spidered URL.
		/// (The last spidered URL is at LastUrl.)
		/// </summary>
		public bool RecrawlLast()
		{
			// This refetches LastUrl and overwrites LastHtml and the related properties. The
			// result follows the same nonzero-is-true rule as CrawlNext.
			int retval = CkSpiderU_RecrawlLastW(m_pObj);
			return (retval != 0);
		}

		/// <summary>
		/// Creates an asynchronous task to call the RecrawlLast method with the arguments provided.
		/// </summary>
		public Task RecrawlLastAsync()
		{
			// As with CrawlNextAsync, a zero native result yields null instead of a Task.
			IntPtr retval = CkSpiderU_RecrawlLastAsyncW(m_pObj);
			return (retval == IntPtr.Zero) ? null : new Task(retval);
		}

		/// <summary>
		/// Writes the LastErrorHtml, LastErrorText, and LastErrorXml to specified files.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// The call returns true only if native code reports success, which is a nonzero
			// result.
			int retval = CkSpiderU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
		}

		/// <summary>
		/// Removes an unspidered URL at index.
		/// </summary>
		public void SkipUnspidered(int index)
		{
			// Removing an entry shifts every later index down by one, so when skipping several
			// entries, go from the highest index to the lowest.
			CkSpiderU_SkipUnspideredW(m_pObj,index);
		}

		/// <summary>
		/// Causes the current thread to sleep for a number of milliseconds.
		/// </summary>
		public void SleepMs(int numMilliseconds)
		{
			// This blocks the calling thread for the whole interval, in milliseconds. A value of 0
			// returns without waiting for a set time.
			CkSpiderU_SleepMsW(m_pObj,numMilliseconds);
		}
	}
}
