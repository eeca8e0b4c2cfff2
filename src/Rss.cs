namespace Chilkat {
using System;
using System.Runtime.InteropServices;

using cktUInt = System.UIntPtr;
using cktInt = System.Int32;
using cktStr = System.IntPtr;
using cktStrW = System.IntPtr;
using cktULong = System.UIntPtr;
using cktULongPtr = System.UIntPtr;
using cktChar = System.IntPtr;
using cktCharPtr = System.IntPtr;
using cktCharW = System.IntPtr;
using cktCharWPtr = System.IntPtr;
using cktBool = System.Int32;


    public class Rss : CkObject {
        private System.IntPtr m_pObj;
    

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_Create2W(int bCallbackOwned);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_DisposeW(cktCharWPtr cPtr);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_debugLogFilePathW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_putDebugLogFilePathW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_lastErrorHtmlW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_lastErrorTextW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_lastErrorXmlW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_getLastMethodSuccessW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_putLastMethodSuccessW(cktCharWPtr pObj, cktBool newVal);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktInt CkRssU_getNumChannelsW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktInt CkRssU_getNumItemsW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_getVerboseLoggingW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_putVerboseLoggingW(cktCharWPtr pObj, cktBool newVal);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_versionW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_AddNewChannelW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_AddNewImageW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_AddNewItemW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_DownloadRssW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_DownloadRssAsyncW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_getAttrW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string attrName);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_GetChannelW(cktCharWPtr pObj, int index);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktInt CkRssU_GetCountW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_getDateStrW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_GetImageW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktInt CkRssU_GetIntW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_GetItemW(cktCharWPtr pObj, int index);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_getStringW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_LoadRssFileW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePath);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_LoadRssStringW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string rssString);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_mGetAttrW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int index, [MarshalAs(UnmanagedType.LPWStr)] string attrName);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_mGetStringW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int index);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_MSetAttrW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int idx, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_MSetStringW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int idx, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_NewRssW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_RemoveW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktBool CkRssU_SaveLastErrorW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_SetAttrW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_SetDateNowW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_SetDateStrW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_SetIntW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, int value);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_SetStringW(cktCharWPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern cktCharWPtr CkRssU_toXmlStringW(cktCharWPtr pObj);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_setFnAbortCheckW(cktCharWPtr pObj, AbortCheck delegateFn);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_setFnPercentDoneW(cktCharWPtr pObj, PercentDone delegateFn);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_setFnProgressInfoW(cktCharWPtr pObj, ProgressInfo delegateFn);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_setFnTaskIdCompletedW(cktCharWPtr pObj, TaskIdCompleted delegateFn);

    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkRssU_setFnTextDataW(cktCharWPtr pObj, TextData delegateFn);

    /// <summary>
    /// The out bool is marshalled as a 4-byte Win32 BOOL. Setting it to true asks the running
    /// native operation to stop.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
    /// <summary>
    /// pctDone is a 32-bit percentage passed from native code, and abort works as it does in
    /// AbortCheck.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
    /// <summary>
    /// Receives the integer id of an asynchronous task when it finishes.
    /// </summary>
    public delegate void TaskIdCompleted(int taskId);
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
    /// <summary>
    /// True only while this wrapper still owns a native handle that has not been released.
    /// </summary>
    private bool m_needDisposal = false;
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;

    public Rss()
        {
            // Passing 1 as bCallbackOwned creates a fresh native object that this wrapper owns and
            // must release exactly once through disposeUnmanaged.
            m_pObj = CkRssU_Create2W(1);
            m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of a handle the native side has already created. Because m_needDisposal
        /// is set, disposing this wrapper releases the handle, so the same pointer must never be
        /// wrapped twice.
        /// </summary>
        public Rss(System.IntPtr ptr)
        {
            m_pObj = ptr;
            m_needDisposal = true;
        }
        /// <summary>
        /// Releases the native object at most once. The finalizer and any explicit dispose path in
        /// CkObject both reach this method, and the flag turns every call after the first into a
        /// no-op.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                // Clearing the flag before the native call means a second call cannot free the
                // same handle again, even if the first call is interrupted.
                m_needDisposal = false;

                // The field is zeroed before the release, so getImpl and later calls see
                // IntPtr.Zero instead of a dangling address.
                System.IntPtr objPtr = m_pObj;
                m_pObj = System.IntPtr.Zero;

                CkRssU_DisposeW(objPtr);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the wrapper was never disposed. It only frees the
        /// native handle and touches no other managed object.
        /// </summary>
        ~Rss()
        {
            disposeUnmanaged();
        }

	/// <summary>
	/// Returns the raw native handle for passing to other wrappers. After disposal it returns
	/// IntPtr.Zero. The caller does not own the handle and must not free it.
	/// </summary>
	public System.IntPtr getImpl()
	    {
	    return m_pObj;
	    }

        /// <summary>
        /// The delegate is marshalled to a native function pointer, and this class keeps a reference
        /// to it, so the garbage collector cannot reclaim it while native code may invoke it. The same
        /// applies to every setter below.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            m_abortCheckCb = callbackObj;
            CkRssU_setFnAbortCheckW(m_pObj, callbackObj);
        }
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkRssU_setFnPercentDoneW(m_pObj, callbackObj);
        }
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkRssU_setFnProgressInfoW(m_pObj, callbackObj);
        }
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkRssU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkRssU_setFnTextDataW(m_pObj, callbackObj);
        }

	    /// <summary>
	    /// Setting this property sends the managed string to native code as a null-terminated
	    /// UTF-16 pointer.
	    /// </summary>
	    public string DebugLogFilePath {
		    get { return ckFromUni(CkRssU_debugLogFilePathW(m_pObj)); }
		    set { CkRssU_putDebugLogFilePathW(m_pObj, value); }
	    }

		/// <summary>
		/// Provides information in HTML format about the last method called.
		/// </summary>
	    public string LastErrorHtml {
		    get { return ckFromUni(CkRssU_lastErrorHtmlW(m_pObj)); }
	    }

		/// <summary>
		/// Provides information in plain-text format about the last method called.
		/// </summary>
	    public string LastErrorText {
		    get { return ckFromUni(CkRssU_lastErrorTextW(m_pObj)); }
	    }

		/// <summary>
		/// Provides information in XML format about the last method called.
		/// </summary>
	    public string LastErrorXml {
		    get { return ckFromUni(CkRssU_lastErrorXmlW(m_pObj)); }
	    }

		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
	    public bool LastMethodSuccess {
		    // Native code returns an int, and any nonzero value counts as true.
		    get { return CkRssU_getLastMethodSuccessW(m_pObj) != 0; }
		    // Booleans cross the boundary as 1 or 0.
		    set { CkRssU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	    }

		/// <summary>
		/// The total number of channels.
		/// </summary>
	    public int NumChannels {
		    get { return CkRssU_getNumChannelsW(m_pObj); }
	    }

		/// <summary>
		/// The total number of items.
		/// </summary>
	    public int NumItems {
		    get { return CkRssU_getNumItemsW(m_pObj); }
	    }

	    public bool VerboseLogging {
		    // Nonzero from native code means verbose logging is on.
		    get { return CkRssU_getVerboseLoggingW(m_pObj) != 0; }
		    set { CkRssU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
	    }

		/// <summary>
		/// Version of the component/library.
		/// </summary>
	    public string Version {
		    get { return ckFromUni(CkRssU_versionW(m_pObj)); }
	    }

		/// <summary>
		/// Adds a new channel and returns a reference to the new channel.
		/// </summary>
	    public Rss AddNewChannel() {
		    // A zero pointer means no channel was created, and null is returned. Otherwise the new
		    // wrapper owns the returned handle, and releasing it does not remove the channel from
		    // this document.
		    cktCharWPtr retPtr = CkRssU_AddNewChannelW(m_pObj);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Rss(retPtr); }
	    }

		/// <summary>
		/// Adds a new image element.
		/// </summary>
	    public Rss AddNewImage() {
		    // A zero pointer yields null. A non-null result is a separately owned wrapper for the
		    // image element.
		    cktCharWPtr retPtr = CkRssU_AddNewImageW(m_pObj);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Rss(retPtr); }
	    }

		/// <summary>
		/// Adds a new item to the RSS document and returns a reference to the new item.
		/// </summary>
	    public Rss AddNewItem() {
		    // A zero pointer yields null. A non-null result is a separately owned wrapper for the
		    // new item.
		    cktCharWPtr retPtr = CkRssU_AddNewItemW(m_pObj);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Rss(retPtr); }
	    }

		/// <summary>
		/// Downloads and parses an RSS document from the given URL. Returns true on success.
		/// </summary>
	    public bool DownloadRss(string url) {
		    // The native result is an int, and success is any nonzero value. Details of a failure
		    // can be read from LastErrorText.
		    cktBool retval = CkRssU_DownloadRssW(m_pObj, url);
		    return (retval != 0);
	    }

		/// <summary>
		/// Asynchronous version of DownloadRss. Returns a task, or null if the task could not be created.
		/// </summary>
	    public Task DownloadRssAsync(string url) {
		    // A zero pointer means the task could not be created, and null is returned. Otherwise
		    // the returned Task takes the native task handle. The TaskIdCompleted callback reports
		    // when the task finishes.
		    cktCharWPtr retPtr = CkRssU_DownloadRssAsyncW(m_pObj, url);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Task(retPtr); }
	    }

		/// <summary>
		/// Returns the value of a specified RSS element attribute.
		/// </summary>
	    public string GetAttr(string tag, string attrName) {
		    // The returned native wide string is converted to a managed string by ckFromUni.
		    cktCharWPtr retPtr = CkRssU_getAttrW(m_pObj, tag, attrName);
		    return ckFromUni(retPtr);
	    }

		/// <summary>
		/// Returns a reference to the specified channel.
		/// </summary>
	    public Rss GetChannel(int index) {
		    // An out-of-range index or a missing channel produces a zero pointer, which is
		    // returned as null. Each call wraps a new handle, so two calls with the same index
		    // give two independent wrappers that each need disposal.
		    cktCharWPtr retPtr = CkRssU_GetChannelW(m_pObj, index);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Rss(retPtr); }
	    }

		/// <summary>
		/// Returns the number of specified elements within the current element.
		/// </summary>
	    public int GetCount(string tag) {
		    // The count is passed through unchanged from native code.
		    cktInt retval = CkRssU_GetCountW(m_pObj, tag);
		    return retval;
	    }

		/// <summary>
		/// Returns the date/time string for a specified tag.
		/// </summary>
	    public string GetDateStr(string tag) {
		    cktCharWPtr retPtr = CkRssU_getDateStrW(m_pObj, tag);
		    return ckFromUni(retPtr);
	    }

		/// <summary>
		/// Returns a reference to the image element.
		/// </summary>
	    public Rss GetImage() {
		    // Returns null when the native side gives back no image handle.
		    cktCharWPtr retPtr = CkRssU_GetImageW(m_pObj);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Rss(retPtr); }
	    }

		/// <summary>
		/// Returns an integer value member for a specified element. Use SetInt to modify the value.
		/// </summary>
	    public int GetInt(string tag) {
		    // The value is passed through as returned by native code, with no separate failure
		    // signal at this layer.
		    cktInt retval = CkRssU_GetIntW(m_pObj, tag);
		    return retval;
	    }

		/// <summary>
		/// Returns a reference to the item element.
		/// </summary>
	    public Rss GetItem(int index) {
		    // Returns null for a zero pointer. Each non-null result is a newly owned wrapper, so
		    // iterating from 0 to NumItems - 1 creates one wrapper per item.
		    cktCharWPtr retPtr = CkRssU_GetItemW(m_pObj, index);
		    if (retPtr == System.IntPtr.Zero) { return null; }
		    else { return new Rss(retPtr); }
	    }

		/// <summary>
		/// Returns the string value of a specified element.
		/// </summary>
	    public string GetString(string tag) {
		    cktCharWPtr retPtr = CkRssU_getStringW(m_pObj, tag);
		    return ckFromUni(retPtr);
	    }

		/// <summary>
		/// Loads an RSS document from a file.
		/// </summary>
	    public bool LoadRssFile(string filePath) {
		    // Success is any nonzero native result.
		    cktBool retval = CkRssU_LoadRssFileW(m_pObj, filePath);
		    return (retval != 0);
	    }

		/// <summary>
		/// Loads an RSS document from a string.
		/// </summary>
	    public bool LoadRssString(string rssString) {
		    // The whole document is passed to native code as one UTF-16 string. A nonzero result
		    // means it loaded.
		    cktBool retval = CkRssU_LoadRssStringW(m_pObj, rssString);
		    return (retval != 0);
	    }

		/// <summary>
		/// Returns the value of a specified attribute for a member of an element.
		/// </summary>
	    public string MGetAttr(string tag, int index, string attrName) {
		    // index selects one occurrence of a repeated tag, which is needed when GetAttr alone
		    // would be ambiguous.
		    cktCharWPtr retPtr = CkRssU_mGetAttrW(m_pObj, tag, index, attrName);
		    return ckFromUni(retPtr);
	    }

		/// <summary>
		/// Returns a member of a repeatable element given its index.
		/// </summary>
	    public string MGetString(string tag, int index) {
		    cktCharWPtr retPtr = CkRssU_mGetStringW(m_pObj, tag, index);
		    return ckFromUni(retPtr);
	    }

		/// <summary>
		/// Sets the value for an attribute member of an element.
		/// </summary>
	    public bool MSetAttr(string tag, int idx, string attrName, string value) {
		    // Returns false when the native setter reports 0, for example when the indexed member
		    // is not set.
		    cktBool retval = CkRssU_MSetAttrW(m_pObj, tag, idx, attrName, value);
		    return (retval != 0);
	    }

		/// <summary>
		/// Sets the value member of an element given its index.
		/// </summary>
	    public bool MSetString(string tag, int idx, string value) {
		    // Success is any nonzero native result.
		    cktBool retval = CkRssU_MSetStringW(m_pObj, tag, idx, value);
		    return (retval != 0);
	    }

		/// <summary>
		/// Starts a new, empty RSS document.
		/// </summary>
	    public void NewRss() {
		    // Resets the native document in place. Wrappers obtained earlier from this object
		    // still hold their own handles.
		    CkRssU_NewRssW(m_pObj);
	    }

		/// <summary>
		/// Removes an element.
		/// </summary>
	    public void Remove(string tag) {
		    CkRssU_RemoveW(m_pObj, tag);
	    }

		/// <summary>
		/// Saves the last error information to a file.
		/// </summary>
	    public bool SaveLastError(string path) {
		    // The native int result maps to true only when it is nonzero.
		    cktBool retval = CkRssU_SaveLastErrorW(m_pObj, path);
		    return (retval != 0);
	    }

		/// <summary>
		/// Sets an attribute for an element.
		/// </summary>
	    public void SetAttr(string tag, string attrName, string value) {
		    CkRssU_SetAttrW(m_pObj, tag, attrName, value);
	    }

		/// <summary>
		/// Sets the value of the specified tag to the current date and time.
		/// </summary>
	    public void SetDateNow(string tag) {
		    CkRssU_SetDateNowW(m_pObj, tag);
	    }

		/// <summary>
		/// Sets the date/time value of an element.
		/// </summary>
	    public void SetDateStr(string tag, string dateTimeStr) {
		    CkRssU_SetDateStrW(m_pObj, tag, dateTimeStr);
	    }

		/// <summary>
		/// Sets the numeric value of an element.
		/// </summary>
	    public void SetInt(string tag, int value) {
		    CkRssU_SetIntW(m_pObj, tag, value);
	    }

		/// <summary>
		/// Sets an element's string value.
		/// </summary>
	    public void SetString(string tag, string value) {
		    CkRssU_SetStringW(m_pObj, tag, value);
	    }

		/// <summary>
		/// Returns the RSS representation.
		/// </summary>
	    public string ToXmlString() {
		    // Serializes the current native document and converts the wide-string pointer to a
		    // managed string.
		    cktCharWPtr retPtr = CkRssU_toXmlStringW(m_pObj);
		    return ckFromUni(retPtr);
	    }


    }
}
