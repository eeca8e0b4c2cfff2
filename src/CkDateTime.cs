namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
    /// CkDateTime exposes properties and methods that are helpful when working with dates or times.
    /// </summary>
    public class CkDateTime : CkObject {
        /// <summary>
        /// Native handle for this object; it is set to IntPtr.Zero once released.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// True only while this instance owns m_pObj and still has to release it.
        /// </summary>
        private Boolean m_needDisposal = false;

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_CreateW();

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkDateTimeU_DisposeW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_debugLogFilePathW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkDateTimeU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_getIsDstW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_lastErrorHtmlW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_lastErrorTextW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_lastErrorXmlW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_getLastMethodSuccessW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkDateTimeU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_getUtcOffsetW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_getVerboseLoggingW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkDateTimeU_putVerboseLoggingW(System.IntPtr pObj, int newVal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_versionW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_AddDaysW(System.IntPtr pObj, int numDays);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_AddSecondsW(System.IntPtr pObj, int numSeconds);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkDateTimeU_DeSerializeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String serializedDateTime);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_DiffSecondsW(System.IntPtr pObj, System.IntPtr dateTimeArg);

	    /// <summary>
	    /// Units is a plain string parameter; CharSet.Unicode marshals it as UTF-16 like the LPWStr
	    /// arguments.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_ExpiresWithinW(System.IntPtr pObj, int n, string units);

	    /// <summary>
	    /// The native boolean flags are passed as int, 1 or 0, and results come back as int, where
	    /// nonzero means true.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern long CkDateTimeU_GetAsDateTimeTicksW(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_getAsIso8601W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String formatStr, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern double CkDateTimeU_GetAsOleDateW(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_getAsRfc822W(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_getAsTimestampW(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern uint CkDateTimeU_GetAsUnixTimeW(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern long CkDateTimeU_GetAsUnixTime64W(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_getAsUnixTimeStrW(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_GetDtObjW(System.IntPtr pObj, int bLocal);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_LoadTaskResultW(System.IntPtr pObj, System.IntPtr task);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_OlderThanW(System.IntPtr pObj, int n, string units);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern System.IntPtr CkDateTimeU_serializeW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromCurrentSystemTimeW(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromDateTimeTicksW(System.IntPtr pObj, int bLocal, long ticks);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromDtObjW(System.IntPtr pObj, System.IntPtr dt);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromNtpTimeW(System.IntPtr pObj, int ntpSeconds);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromOleDateW(System.IntPtr pObj, int bLocal, double dt);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromRfc822W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String rfc822Str);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromTimestampW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String timestamp);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromUnixTimeW(System.IntPtr pObj, int bLocal, uint t);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkDateTimeU_SetFromUnixTime64W(System.IntPtr pObj, int bLocal, long t);


        /// <summary>
        /// Default constructor
        /// </summary>
        public CkDateTime()
        {
            m_pObj = CkDateTimeU_CreateW();
            m_needDisposal = true;
        }

	    // Wraps an existing native object and takes ownership of it.
        public CkDateTime(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Releases the native object, if still owned.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The flag is cleared and the handle zeroed before the native release. A second call
            // from Dispose or the finalizer then does nothing, so the object is never freed twice.
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkDateTimeU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// A fallback when Dispose was never called. Dispose suppresses finalization, so this runs
        /// at most once for each owned handle.
        /// </summary>
        ~CkDateTime()
        {
            disposeUnmanaged();
        }

	    /// <summary>
	    /// Exposes the raw handle so other wrappers can pass it to native calls. It is only valid
	    /// until this object is disposed.
	    /// </summary>
	    public IntPtr getImpl()
	    {
		    return m_pObj;
	    }

        /// <summary>
        /// Full path to the debug log file.
        /// </summary>
        public String DebugLogFilePath {
            get {
                // The returned pointer is read at once by ckFromUni and is not released here.
                IntPtr p = CkDateTimeU_debugLogFilePathW(m_pObj);
                return ckFromUni(p);
            }
            set {
                CkDateTimeU_putDebugLogFilePathW(m_pObj,value);
            }
        }

        /// <summary>
        /// Returns 1 if Daylight Savings Time is effect for the current CkDateTime, or 0 if not.
        /// </summary>
        public int IsDst {
            get {
                int retVal = CkDateTimeU_getIsDstW(m_pObj);
                return retVal;
            }
        }

        /// <summary>
        /// If the last method called failed, this property contains the last error as an HTML formatted string. Otherwise if the last method call succeeded (and LastMethodSuccess=true), then this property contains an empty string.
        /// </summary>
        public String LastErrorHtml {
            get {
                IntPtr p = CkDateTimeU_lastErrorHtmlW(m_pObj);
                return ckFromUni(p);
            }
        }

        /// <summary>
        /// If the last method called failed, this property contains the last error as plain-text. Otherwise if the last method call succeeded (and LastMethodSuccess=true), then this property contains an empty string.
        /// </summary>
        public String LastErrorText {
            get {
                IntPtr p = CkDateTimeU_lastErrorTextW(m_pObj);
                return ckFromUni(p);
            }
        }

        /// <summary>
        /// If the last method called failed, this property contains the last error as an XML document containing information about the error. Otherwise if the last method call succeeded, then this property contains an empty string.
        /// </summary>
        public String LastErrorXml {
            get {
                IntPtr p = CkDateTimeU_lastErrorXmlW(m_pObj);
                return ckFromUni(p);
            }
        }

        /// <summary>
        /// Indicates the success or failure of the most recent method or property call, or the value when explicitly set. See also the LastErrorXml, LastErrorHtml, and LastErrorText properties for more details about the success or failure of a method call.
        /// </summary>
        public Boolean LastMethodSuccess {
            get {
                int retval = CkDateTimeU_getLastMethodSuccessW(m_pObj);
                // The native flag counts any nonzero value as true.
                return retval == 0 ? false : true;
            }
            set {
                CkDateTimeU_putLastMethodSuccessW(m_pObj,value == true ? 1 : 0);
            }
        }

        /// <summary>
        /// The UTC offset.
        /// </summary>
        public int UtcOffset {
            get {
                int retVal = CkDateTimeU_getUtcOffsetW(m_pObj);
                return retVal;
            }
        }

        /// <summary>
        /// Indicates whether verbose logging is enabled.
        /// </summary>
        public Boolean VerboseLogging {
            get {
                int retval = CkDateTimeU_getVerboseLoggingW(m_pObj);
                return retval == 0 ? false : true;
            }
            set {
                CkDateTimeU_putVerboseLoggingW(m_pObj,value == true ? 1 : 0);
            }
        }

        /// <summary>
        /// Version of the component/library, such as "9.5.0.47"
        /// </summary>
        public String Version {
            get {
                IntPtr p = CkDateTimeU_versionW(m_pObj);
                return ckFromUni(p);
            }
        }

        /// <summary>
        /// Adds the day delta to the object.
        /// </summary>
        public Boolean AddDays(int numDays)
        {
            int retval = CkDateTimeU_AddDaysW(m_pObj,numDays);
            return (retval != 0);
        }

        /// <summary>
        /// Adds the second delta to the object.
        /// </summary>
        public Boolean AddSeconds(int numSeconds)
        {
            int retval = CkDateTimeU_AddSecondsW(m_pObj,numSeconds);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the internal date/time by de-serializing and parsing the contents of serializedDateTime.
        /// </summary>
        public void DeSerialize(String serializedDateTime)
        {
            CkDateTimeU_DeSerializeW(m_pObj,serializedDateTime);
        }

        /// <summary>
        /// Diff in seconds between dateTimeArg and the current object.
        /// </summary>
        public int DiffSeconds(CkDateTime dateTimeArg)
        {
            // A null argument is passed as a zero handle; what comes back in that case is up to
            // the native side.
            int retval = CkDateTimeU_DiffSecondsW(m_pObj,(dateTimeArg == null) ? System.IntPtr.Zero : dateTimeArg.getImpl());
            return retval;
        }

        /// <summary>
        /// Tests if this date/time is within the next n units of time.  The value of units may be one of the following: 
        /// <para/><b>nanoseconds</b> Also may be: nanosecond, nanos
        /// <para/><b>microseconds</b> Also may be: microsecond, micros
        /// <para/><b>milliseconds</b> Also may be: millisecond, millis
        /// <para/><b>seconds</b> Also may be: second, secs
        /// <para/><b>minutes</b> Also may be: minute, mins
        /// <para/><b>hours</b>
        /// <para/><b>days</b>
        /// <para/><b>weeks</b>
        /// <para/><b>months</b> Also may be: month (defined as 30 days)
        /// <para/><b>years</b> Also may be: year (defined as 365 days)
        /// </summary>
        public Boolean ExpiresWithin(int n, String units)
        {
            int retval = CkDateTimeU_ExpiresWithinW(m_pObj,n,units);
            return (retval != 0);
        }

        /// <summary>
        /// Gets the current date/time as the total number of 100-nanosecond intervals since January 1, 0001.
        /// </summary>
        public long GetAsDateTimeTicks(Boolean bLocal)
        {
            // bLocal chooses local time or UTC for the conversion. Ticks count 100-ns units since
            // 0001-01-01, so one day is 864,000,000,000 ticks.
            long retval = CkDateTimeU_GetAsDateTimeTicksW(m_pObj,((bLocal == true)?1:0));
            return retval;
        }

        /// <summary>
        /// Gets the contents of the DateTime as an ISO8601 string. The format of the result can be dynamically controlled using # and @ replacement strings. Each # is replaced with a decimal digit. Each @ is replaced with the corresponding alphabetic character. Non alpha-numeric characters are taken literally. Examples of valid format strings are "#-@-##.###" and "##-###-####".
        /// </summary>
        public String GetAsIso8601(String formatStr, Boolean bLocal)
        {
            IntPtr p = CkDateTimeU_getAsIso8601W(m_pObj,formatStr,((bLocal == true)?1:0));
            return ckFromUni(p);
        }

        /// <summary>
        /// Returns the current date/time as an OLE automation-style double-precision floating point. The integral part of the result is the number of days since December 30, 1899. The fractional part is the number of seconds since midnight for the day. This format is widely used by the MS Windows OLE functions, Visual Basic, MS-Excel, and even MS-SQL Server.
        /// </summary>
        public double GetAsOleDate(Boolean bLocal)
        {
            // Day 0 is 1899-12-30, so 1.5 means 1899-12-31 at 12:00.
            double retval = CkDateTimeU_GetAsOleDateW(m_pObj,((bLocal == true)?1:0));
            return retval;
        }

        /// <summary>
        /// Gets the contents of the DateTime as an RFC 822 formatted string.
        /// </summary>
        public String GetAsRfc822(Boolean bLocal)
        {
            IntPtr p = CkDateTimeU_getAsRfc822W(m_pObj,((bLocal == true)?1:0));
            return ckFromUni(p);
        }

        /// <summary>
        /// Gets the current DateTime as an ISO 8601 date/time string, which then is acceptable for input to a picky database.
        /// </summary>
        public String GetAsTimestamp(Boolean bLocal)
        {
            IntPtr p = CkDateTimeU_getAsTimestampW(m_pObj,((bLocal == true)?1:0));
            return ckFromUni(p);
        }

        /// <summary>
        /// Returns the value of the DateTime as an unix-style time value. The DateTime must be between January 1, 1970 00:00:00 and January 19, 2038 03:14:07.
        /// </summary>
        public uint GetAsUnixTime(Boolean bLocal)
        {
            // The range in the summary ends at 2038-01-19 03:14:07 UTC; use GetAsUnixTime64 for
            // wider ranges.
            uint retval = CkDateTimeU_GetAsUnixTimeW(m_pObj,((bLocal == true)?1:0));
            return retval;
        }

        /// <summary>
        /// Returns the value of the DateTime as an unix-style time value. The DateTime must be greater than January 1, 1970 00:00:00.
        /// </summary>
        public long GetAsUnixTime64(Boolean bLocal)
        {
            long retval = CkDateTimeU_GetAsUnixTime64W(m_pObj,((bLocal == true)?1:0));
            return retval;
        }

        /// <summary>
        /// Returns the value of the DateTime as an unix-style time value in string form (seconds since January 1, 1970 00:00:00). The DateTime must be greater than January 1, 1970 00:00:00.
        /// </summary>
        public String GetAsUnixTimeStr(Boolean bLocal)
        {
            IntPtr p = CkDateTimeU_getAsUnixTimeStrW(m_pObj,((bLocal == true)?1:0));
            return ckFromUni(p);
        }

        /// <summary>
        /// Places the date and time values into a DtObj.
        /// </summary>
        public DtObj GetDtObj(Boolean bLocal)
        {
            // A zero handle means failure and comes back as null; otherwise the returned DtObj
            // takes ownership of the handle.
            IntPtr retval = CkDateTimeU_GetDtObjW(m_pObj,((bLocal == true)?1:0));
            if (retval == System.IntPtr.Zero) return null;

            return new DtObj(retval);
        }

        public Boolean LoadTaskResult(Task task)
        {
            // A null task is passed as a zero handle; the result tells whether a result was
            // loaded.
            int retval = CkDateTimeU_LoadTaskResultW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl());
            return (retval != 0);
        }

        /// <summary>
        /// Tests if this date/time is older than n units of time from the current time. The value of units may be one of the following: 
        /// <para/><b>nanoseconds</b> Also may be: nanosecond, nanos
        /// <para/><b>microseconds</b> Also may be: microsecond, micros
        /// <para/><b>milliseconds</b> Also may be: millisecond, millis
        /// <para/><b>seconds</b> Also may be: second, secs
        /// <para/><b>minutes</b> Also may be: minute, mins
        /// <para/><b>hours</b>
        /// <para/><b>days</b>
        /// <para/><b>weeks</b>
        /// <para/><b>months</b> Also may be: month (defined as 30 days)
        /// <para/><b>years</b> Also may be: year (defined as 365 days)
        /// </summary>
        public Boolean OlderThan(int n, String units)
        {
            // The units spellings follow the same list as ExpiresWithin; months count as 30 days
            // and years as 365.
            int retval = CkDateTimeU_OlderThanW(m_pObj,n,units);
            return (retval != 0);
        }

        /// <summary>
        /// Provides the option of saving the last-error information to a file. This is useful in shared environments, such as IIS/ASP, where access to the debug log is limited. The last-error information (LastErrorText, LastErrorHTML, and LastErrorXml) can be saved to XML files, and then examined at a later time.
        /// </summary>
        public Boolean SaveLastError(String path)
        {
            int retval = CkDateTimeU_SaveLastErrorW(m_pObj,path);
            return (retval != 0);
        }

        /// <summary>
        /// Returns the contents of the DateTime as a serialized string.
        /// </summary>
        public String Serialize()
        {
            IntPtr p = CkDateTimeU_serializeW(m_pObj);
            return ckFromUni(p);
        }

        /// <summary>
        /// Sets the contents of the DateTime with the current system time.
        /// </summary>
        public Boolean SetFromCurrentSystemTime()
        {
            int retval = CkDateTimeU_SetFromCurrentSystemTimeW(m_pObj);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the date and time values from the number of 100-nanosecond intervals since January 1, 0001. Returns true for success, false for failure.
        /// </summary>
        public Boolean SetFromDateTimeTicks(Boolean bLocal, long ticks)
        {
            int retval = CkDateTimeU_SetFromDateTimeTicksW(m_pObj,((bLocal == true)?1:0),ticks);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the contents from a DtObj. Returns true if successful.
        /// </summary>
        public Boolean SetFromDtObj(DtObj dt)
        {
            // A null DtObj is passed as a zero handle rather than throwing on the managed side.
            int retval = CkDateTimeU_SetFromDtObjW(m_pObj,(dt == null) ? System.IntPtr.Zero : dt.getImpl());
            return (retval != 0);
        }

        /// <summary>
        /// Sets the DateTime from NTP time. (Returns true for success, false for failure.)
        /// </summary>
        public Boolean SetFromNtpTime(int ntpSeconds)
        {
            // ntpSeconds is passed through as a signed int. NTP seconds above int.MaxValue must
            // reach here already wrapped to a negative value.
            int retval = CkDateTimeU_SetFromNtpTimeW(m_pObj,ntpSeconds);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the value of the DateTime object from an OLE date/time double-precision floating-point value. (Returns true for success, false for failure.)
        /// </summary>
        public Boolean SetFromOleDate(Boolean bLocal, double dt)
        {
            int retval = CkDateTimeU_SetFromOleDateW(m_pObj,((bLocal == true)?1:0),dt);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the DateTime from an RFC822 formatted string.
        /// </summary>
        public Boolean SetFromRfc822(String rfc822Str)
        {
            int retval = CkDateTimeU_SetFromRfc822W(m_pObj,rfc822Str);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the DateTime from a common timestamp format recognized by database servers.
        /// </summary>
        public Boolean SetFromTimestamp(String timestamp)
        {
            int retval = CkDateTimeU_SetFromTimestampW(m_pObj,timestamp);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the DateTime from an unix-style time value.
        /// </summary>
        public Boolean SetFromUnixTime(Boolean bLocal, uint t)
        {
            // Unsigned 32-bit input covers 1970 up to 2106; use SetFromUnixTime64 for times
            // outside that range.
            int retval = CkDateTimeU_SetFromUnixTimeW(m_pObj,((bLocal == true)?1:0),t);
            return (retval != 0);
        }

        /// <summary>
        /// Sets the DateTime from an unix-style time value.
        /// </summary>
        public Boolean SetFromUnixTime64(Boolean bLocal, long t)
        {
            int retval = CkDateTimeU_SetFromUnixTime64W(m_pObj,((bLocal == true)?1:0),t);
            return (retval != 0);
        }
    }
}
