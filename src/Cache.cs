using System;
using System.Runtime.InteropServices;


#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// The Chilkat Cache implements file-system entity caching. The first time something is written to cache, it is saved both in memory and on disk. Subsequent fetches will retrieve 
	/// from memory, if possible. New Cache objects may be created in subsequent executions of the program, and because a copy is automatically kept on disk, things may be fetched from cache
	///  if available and not expired.
	/// </summary>
	public class Cache : CkObject {

		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_CreateW();
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkCacheU_DisposeW(IntPtr handle);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkCacheU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string s);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_lastErrorTextW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_lastErrorXmlW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_lastEtagFetchedW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_lastExpirationFetchedStrW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_getLastHitExpiredW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_lastKeyFetchedW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkCacheU_putLastMethodSuccessW(IntPtr objHandle, int boolVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_getLevelW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkCacheU_putLevelW(IntPtr objHandle, int value);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_getNumRootsW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkCacheU_putVerboseLoggingW(IntPtr objHandle, int boolVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_versionW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkCacheU_AddRootW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_DeleteAllW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_DeleteAllExpiredW(IntPtr objHandle);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_DeleteFromCacheW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_DeleteOlderDtW(IntPtr objHandle, IntPtr dateTime);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_DeleteOlderStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_FetchFromCacheW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, IntPtr outBytes);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_fetchTextW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_getEtagW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_GetExpirationDtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_getExpirationStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_getFilenameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkCacheU_getRootW(IntPtr objHandle, int index);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_IsCachedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveTextDtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, IntPtr expireDateTime, [MarshalAs(UnmanagedType.LPWStr)] string eTag, [MarshalAs(UnmanagedType.LPWStr)] string itemTextData);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveTextNoExpireW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string eTag, [MarshalAs(UnmanagedType.LPWStr)] string itemTextData);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveTextStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string expireDateTime, [MarshalAs(UnmanagedType.LPWStr)] string eTag, [MarshalAs(UnmanagedType.LPWStr)] string itemTextData);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveToCacheDtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, IntPtr expireDateTime, [MarshalAs(UnmanagedType.LPWStr)] string eTag, IntPtr itemData);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveToCacheNoExpireW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string eTag, IntPtr itemData);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_SaveToCacheStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string expireDateTime, [MarshalAs(UnmanagedType.LPWStr)] string eTag, IntPtr itemData);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_UpdateExpirationDtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, IntPtr expireDateTime);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkCacheU_UpdateExpirationStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string expireDateTime);
		private bool m_needDisposal = false;

		/// <summary>
		/// Constructs an empty Cache object.
		/// </summary>
		public Cache()
		{
			// The native object lives until disposeUnmanaged runs; every member below passes this
			// handle, so it must not be used after disposal.
			m_pObj = CkCacheU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a handle produced elsewhere and takes ownership of it: the flag is set, so this
		/// object will release the handle when disposed or finalized.
		/// </summary>
		public Cache(IntPtr obj)
		{
			m_pObj = obj;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag makes disposal run at most once, whether it comes from an explicit dispose
			// or from the finalizer.
			if (m_needDisposal)
			{
				// Clear the flag and the stored handle before releasing it, so a repeated call
				// cannot pass the same handle to the native dispose twice.
				m_needDisposal = false;
				IntPtr handle = m_pObj;
				m_pObj = IntPtr.Zero;
				CkCacheU_DisposeW(handle);
			}
		}

		/// <summary>
		/// Finalizer fallback for objects never disposed explicitly; because of the guard in
		/// disposeUnmanaged it does nothing after an earlier dispose.
		/// </summary>
		~Cache()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle without transferring ownership; it becomes IntPtr.Zero once this
		/// object is disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
		/// <summary>
		/// When this property is not an empty string, the entire content of the log will be appended to the named file.
		/// </summary>
		public string DebugLogFilePath {
			// An empty string means no log file is written.
			get { return ckFromUni(CkCacheU_debugLogFilePathW(m_pObj)); }
			set { CkCacheU_putDebugLogFilePathW(m_pObj, value); }
		}
		/// <summary>
		/// If the previous method call returned an error, then this property contains extended information about the error in Html format.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkCacheU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// If the previous method call returned an error, then this property contains extended information about the error in plain text format.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkCacheU_lastErrorTextW(m_pObj)); }
		}
		/// <summary>
		/// If the previous method call returned an error, then this property contains extended information about the error in XML format.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkCacheU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Contains the ETag for the last item fetched from cache.
		/// </summary>
		public string LastEtagFetched {
			get { return ckFromUni(CkCacheU_lastEtagFetchedW(m_pObj)); }
		}
		/// <summary>
		/// The expiration for the last item fetched from cache in string form, such as "Fri, 20 Sep 2013 13:46:00 +0500".
		/// </summary>
		public string LastExpirationFetchedStr {
			get { return ckFromUni(CkCacheU_lastExpirationFetchedStrW(m_pObj)); }
		}
		/// <summary>
		/// Indicates if the last item fetched from cache had expired or not.
		/// </summary>
		public bool LastHitExpired {
			// Native code reports booleans as int; any non-zero value counts as true.
			get { return CkCacheU_getLastHitExpiredW(m_pObj) != 0; }
		}
		/// <summary>
		/// Contains the key ("URL") for the last item fetched from cache.
		/// </summary>
		public string LastKeyFetched {
			get { return ckFromUni(CkCacheU_lastKeyFetchedW(m_pObj)); }
		}
		/// <summary>
		/// This property is set to false when a method call fails. You may check this property to determine if a success or failure value returned from a method indicates an actual
		/// error or not.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkCacheU_getLastMethodSuccessW(m_pObj) != 0; }
			// Booleans cross the native boundary as 1 or 0.
			set { CkCacheU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Sets the levels of sub-directories to use when saving items to cache.
		/// </summary>
		public int Level {
			get { return CkCacheU_getLevelW(m_pObj); }
			// The value is passed to native code unchecked; any range limits are enforced there.
			set { CkCacheU_putLevelW(m_pObj, value); }
		}
		/// <summary>
		/// Returns the number of root directories added to the cache with AddRoot.
		/// </summary>
		public int NumRoots {
			get { return CkCacheU_getNumRootsW(m_pObj); }
		}
		/// <summary>
		/// Controls the level of detail recorded in the log.
		/// </summary>
		public bool VerboseLogging {
			get { return CkCacheU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCacheU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Version of the Chilkat Cache component
		/// </summary>
		public string Version {
			get { return ckFromUni(CkCacheU_versionW(m_pObj)); }
		}
		/// <summary>
		/// Adds a root directory that will be used to search for cached items.
		/// </summary>
		/// <param name="path">The root directory path to add.</param>
		public void AddRoot(string path)
		{
			// No result is returned; check LastMethodSuccess or LastErrorText to learn whether the
			// root was added.
			CkCacheU_AddRootW(m_pObj,path);
		}
		/// <summary>
		/// Deletes all cached items.
		/// </summary>
		/// <returns>Returns the native result code.</returns>
		public int DeleteAll()
		{
			 // The native int is returned unchanged, unlike the methods that convert their result
			 // to bool.
			 int retVal = CkCacheU_DeleteAllW(m_pObj);
			return retVal;
		}
		/// <summary>
		/// Deletes cached items that are already expired as of the current time (as of when this method is called).
		/// </summary>
		/// <returns>Returns the native result code.</returns>
		public int DeleteAllExpired()
		{
			 // The native int is returned unchanged rather than converted to bool.
			 int retVal = CkCacheU_DeleteAllExpiredW(m_pObj);
			return retVal;
		}
		/// <summary>
		/// Deletes a single cached item (if it exists).
		/// </summary>
		/// <param name="key">The key ("URL") of the item to delete.</param>
		/// <returns>Returns true for success.</returns>
		public bool DeleteFromCache(string key)
		{
			 int retVal = CkCacheU_DeleteFromCacheW(m_pObj,key);
			return retVal != 0;
		}
		/// <summary>
		/// Deletes all items older than the specified date &amp; time.
		/// </summary>
		/// <param name="dateTime">The cutoff date &amp; time.</param>
		/// <returns>Returns the native result code.</returns>
		public int DeleteOlderDt(CkDateTime dateTime)
		{
			// A null CkDateTime is passed to native code as IntPtr.Zero; the wrapper does not
			// reject it.
			IntPtr inObj0 = dateTime == null ? IntPtr.Zero : dateTime.getImpl();
			 int retVal = CkCacheU_DeleteOlderDtW(m_pObj,inObj0);
			return retVal;
		}
		/// <summary>
		/// Deletes all items older than the specified date &amp; time.
		/// </summary>
		/// <param name="dateTimeStr">The cutoff date &amp; time.</param>
		/// <returns>Returns the native result code.</returns>
		public int DeleteOlderStr(string dateTimeStr)
		{
			 // The native int is returned unchanged rather than converted to bool.
			 int retVal = CkCacheU_DeleteOlderStrW(m_pObj,dateTimeStr);
			return retVal;
		}
		/// <summary>
		/// Fetches a previously cached item into memory. The cached metadata for the item is provided in LastEtagFetched,
		/// LastExpirationFetchedStr, and LastKeyFetched.
		/// </summary>
		/// <param name="key">The key/URL for the desired cached item.</param>
		/// <returns>Returns the binary item/file contents as a byte array.</returns>
		public byte[] FetchFromCache(string key)
		{
			// The native byte buffer is created here and released after the copy, so the returned
			// array never aliases native memory; the native call's result code is ignored, so
			// failure is only visible through LastMethodSuccess or the error properties.
			IntPtr outBytes = newCkByteData();
			CkCacheU_FetchFromCacheW(m_pObj,key,outBytes);
			// Copy the bytes out before disposing the buffer; reading after disposeCkByteData
			// would touch released native memory.
			byte[] outArr = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return outArr;
		}
		/// <summary>
		/// Fetches a previously cached item into memory and returns it as a string.
		/// </summary>
		/// <param name="key">The key/URL by which the item is saved in cache.</param>
		/// <returns>Returns the cached item as a string.</returns>
		public string FetchText(string key)
		{
			// Strings come back as native pointers and are converted to managed strings by
			// ckFromUni.
			IntPtr retVal = CkCacheU_fetchTextW(m_pObj,key);
			return ckFromUni(retVal);
		}
		/// <summary>
		/// Returns the ETag for the specified item if is cached.
		/// </summary>
		/// <param name="key">The unique name of the cached item.</param>
		/// <returns>Returns the <b>ETag</b> for the specified cached item.</returns>
		public string GetEtag(string key)
		{
			IntPtr retVal = CkCacheU_getEtagW(m_pObj,key);
			return ckFromUni(retVal);
		}
		/// <summary>
		/// Returns the expiration date &amp; time of a cached item.
		/// </summary>
		/// <param name="key">The key ("URL") of the cached item.</param>
		/// <returns>Returns the expiration of a cached item or null if none was returned.</returns>
		public CkDateTime GetExpirationDt(string key)
		{
			// IntPtr.Zero from native code maps to null; any other handle is wrapped in a new
			// CkDateTime that owns it.
			IntPtr retVal = CkCacheU_GetExpirationDtW(m_pObj,key);
			if (retVal == IntPtr.Zero) return null;
			CkDateTime outObj = new CkDateTime(retVal);
			return outObj;
		}
		/// <summary>
		/// Returns the expiration date &amp; time (as a string) of a cached item.
		/// </summary>
		/// <param name="url">The key/URL of the cached item.</param>
		/// <returns>Returns a date/time in string format, such as "Fri, 20 Sep 2013 13:46:00 +0500".</returns>
		public string GetExpirationStr(string url)
		{
			// The parameter is named url but is the same key used by the other lookup methods.
			IntPtr retVal = CkCacheU_getExpirationStrW(m_pObj,url);
			return ckFromUni(retVal);
		}
		/// <summary>
		/// Returns the cache filename for an item having the given key/URL.
		/// </summary>
		/// <param name="key">The key/url of the item.</param>
		/// <returns>Returns the cache filename for an item having the given key/URL.</returns>
		public string GetFilename(string key)
		{
			IntPtr retVal = CkCacheU_getFilenameW(m_pObj,key);
			return ckFromUni(retVal);
		}
		/// <summary>
		/// Get the specified cache root path.
		/// </summary>
		/// <param name="index">The index of the root path, where the valid range is zero to NumRoots - 1.</param>
		/// <returns>Returns the root at the given index.</returns>
		public string GetRoot(int index)
		{
			// The index is passed through without a range check here; valid values run from 0 to
			// NumRoots - 1, so with 2 roots only 0 and 1 apply.
			IntPtr retVal = CkCacheU_getRootW(m_pObj,index);
			return ckFromUni(retVal);
		}
		/// <summary>
		/// Returns true if an item having a given URL or key exists in cache.
		/// </summary>
		/// <param name="key">The key or URL of the item.</param>
		/// <returns>Returns true if an item having a given URL or key exists in cache.</returns>
		public bool IsCached(string key)
		{
			 int retVal = CkCacheU_IsCachedW(m_pObj,key);
			return retVal != 0;
		}
		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		/// <param name="path">The path of the file to save to.</param>
		/// <returns>Returns false on failure.</returns>
		public bool SaveLastError(string path)
		{
			 int retVal = CkCacheU_SaveLastErrorW(m_pObj,path);
			return retVal != 0;
		}
		/// <summary>
		/// Saves a string to the cache using the given expiration date/time and ETag.
		/// </summary>
		/// <param name="key">The key/URL for the item to be cached.</param>
		/// <param name="expireDateTime">The expiration date/time provided as a CkDateTime.</param>
		/// <param name="eTag">The ETag to be associated with the item.</param>
		/// <param name="itemTextData">The string to be cached.</param>
		/// <returns>Returns true for success.</returns>
		public bool SaveTextDt(string key, CkDateTime expireDateTime, string eTag, string itemTextData)
		{
			// A null expiration is passed as IntPtr.Zero rather than rejected here.
			IntPtr inObj0 = expireDateTime == null ? IntPtr.Zero : expireDateTime.getImpl();
			 int retVal = CkCacheU_SaveTextDtW(m_pObj,key,inObj0,eTag,itemTextData);
			return retVal != 0;
		}
		/// <summary>
		/// Saves a string to the cache without an explicit expiration date/time, with the given ETag.
		/// </summary>
		/// <param name="key">The key/URL for the item to be cached.</param>
		/// <param name="eTag">The ETag to be associated with the item.</param>
		/// <param name="itemTextData">The string to be cached.</param>
		/// <returns>Returns true for success.</returns>
		public bool SaveTextNoExpire(string key, string eTag, string itemTextData)
		{
			 int retVal = CkCacheU_SaveTextNoExpireW(m_pObj,key,eTag,itemTextData);
			return retVal != 0;
		}
		/// <summary>
		/// Saves a string to the cache using an expiration date/time provided as a string, and a given ETag.
		/// </summary>
		/// <param name="key">The key/URL for the item to be cached.</param>
		/// <param name="expireDateTime">The expiration date/time provided as a string,such as "Fri, 20 Sep 2013 13:46:00 +0500".</param>
		/// <param name="eTag">The ETag to be associated with the item.</param>
		/// <param name="itemTextData">The string to be cached.</param>
		/// <returns>Returns true for success.</returns>
		public bool SaveTextStr(string key, string expireDateTime, string eTag, string itemTextData)
		{
			 int retVal = CkCacheU_SaveTextStrW(m_pObj,key,expireDateTime,eTag,itemTextData);
			return retVal != 0;
		}
		/// <summary>
		/// Saves the binary data "as is" for a given key (URL) to cache, along with expire date/time and ETag.
		/// </summary>
		/// <param name="key">The key/URL for the cached item.</param>
		/// <param name="expireDateTime">The expiration date/time.</param>
		/// <param name="eTag">The ETag to you want to associate with the cached item.</param>
		/// <param name="itemData">Contains the bytes to be cached.</param>
		/// <returns>Returns true for success.</returns>
		public bool SaveToCacheDt(string key, CkDateTime expireDateTime, string eTag, byte[] itemData)
		{
			// The byte buffer and any unmanaged copy made by ckFromBytes must both outlive the
			// native call below, so they are released only after it returns.
			IntPtr inObj4 = newCkByteData();
			IntPtr ptrItemData = ckFromBytes(itemData,inObj4);
			IntPtr inObj0 = expireDateTime == null ? IntPtr.Zero : expireDateTime.getImpl();
			 int retVal = CkCacheU_SaveToCacheDtW(m_pObj,key,inObj0,eTag,inObj4);
			// ckFromBytes may return IntPtr.Zero, and only a non-zero pointer is freed; this
			// pointer and the buffer are separate allocations, so both release steps are needed.
			if (ptrItemData != IntPtr.Zero) Marshal.FreeHGlobal(ptrItemData);
			disposeCkByteData(inObj4);
			return retVal != 0;
		}
		/// <summary>
		/// Saves the binary data "as is" for a given key (URL) to cache along with an ETag and no explicit expiration date/time.
		/// </summary>
		/// <param name="key">The key/URL for the cached item.</param>
		/// <param name="eTag">The ETag to you want to associate with the cached item.</param>
		/// <param name="itemData">Contains the bytes to be cached.</param>
		/// <returns>Returns true for success.</returns>
		public bool SaveToCacheNoExpire(string key, string eTag, byte[] itemData)
		{
			// Same ownership rule as SaveToCacheDt: allocate the buffer, call native code, then
			// free the unmanaged copy and the buffer, in that order.
			IntPtr inObj4 = newCkByteData();
			IntPtr ptrItemData = ckFromBytes(itemData,inObj4);
			 int retVal = CkCacheU_SaveToCacheNoExpireW(m_pObj,key,eTag,inObj4);
			if (ptrItemData != IntPtr.Zero) Marshal.FreeHGlobal(ptrItemData);
			disposeCkByteData(inObj4);
			return retVal != 0;
		}
		/// <summary>
		/// Saves the binary data "as is" for a given key (URL) to cache, along with expire date/time and ETag.
		/// </summary>
		/// <param name="key">The key/URL for the cached item.</param>
		/// <param name="expireDateTime">The expiration date/time provided as a string such as "Fri, 20 Sep 2013 13:46:00 +0500" </param>
		/// <param name="eTag">The ETag to you want to associate with the cached item.</param>
		/// <param name="itemData">Contains the bytes to be cached.</param>
		/// <returns>Returns true for success.</returns>
		public bool SaveToCacheStr(string key, string expireDateTime, string eTag, byte[] itemData)
		{
			// Same ownership rule as SaveToCacheDt: allocate the buffer, call native code, then
			// free the unmanaged copy and the buffer, in that order.
			IntPtr inObj4 = newCkByteData();
			IntPtr ptrItemData = ckFromBytes(itemData,inObj4);
			 int retVal = CkCacheU_SaveToCacheStrW(m_pObj,key,expireDateTime,eTag,inObj4);
			if (ptrItemData != IntPtr.Zero) Marshal.FreeHGlobal(ptrItemData);
			disposeCkByteData(inObj4);
			return retVal != 0;
		}
		/// <summary>
		/// Updates the expiration of an already-cached item.
		/// </summary>
		/// <param name="key">The key/URL of the cached item.</param>
		/// <param name="expireDateTime">The new expiration date/time.</param>
		/// <returns>Returns true for success.</returns>
		public bool UpdateExpirationDt(string key, CkDateTime expireDateTime)
		{
			// A null expiration is passed as IntPtr.Zero rather than rejected here.
			IntPtr inObj1 = expireDateTime == null ? IntPtr.Zero : expireDateTime.getImpl();
			 int retVal = CkCacheU_UpdateExpirationDtW(m_pObj,key,inObj1);
			return retVal != 0;
		}
		/// <summary>
		/// Updates the expiration of an already-cached item.
		/// </summary>
		/// <param name="key">The key/URL of the cached item.</param>
		/// <param name="expireDateTime">The new expiration date/time as a string, such as "Fri, 20 Sep 2013 13:46:00 +0500".</param>
		/// <returns>Returns true for success.</returns>
		public bool UpdateExpirationStr(string key, string expireDateTime)
		{
			 int retVal = CkCacheU_UpdateExpirationStrW(m_pObj,key,expireDateTime);
			return retVal != 0;
		}
	}
}
