namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CLASS DtObj
    /// </summary>
    public class DtObj  : CkObject
    {
        // Internal native object reference and data:
		private System.IntPtr m_pObj;

		// --------- DLL functions ---------
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_CreateW();
		/// <summary>
		/// Every entry point takes the native handle as its first argument, so after disposal each
		/// one receives IntPtr.Zero rather than a released pointer.
		/// </summary>
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_DisposeW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getDayW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putDayW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_debugLogFilePathW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getHourW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putHourW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_lastErrorHtmlW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_lastErrorTextW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_lastErrorXmlW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getLastMethodSuccessW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getMinuteW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putMinuteW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getMonthW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putMonthW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getSecondW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putSecondW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getStructTmMonthW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putStructTmMonthW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getStructTmYearW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putStructTmYearW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getUtcW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putUtcW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getVerboseLoggingW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_versionW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_getYearW(System.IntPtr pObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_putYearW(System.IntPtr pObj, int newVal);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern void CkDtObjU_DeSerializeW(System.IntPtr pObj, string serializedDtObj);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern int CkDtObjU_SaveLastErrorW(System.IntPtr pObj, string path);
		[DllImport ("cyviLin-9_5_0",  CharSet = CharSet.Unicode)] private static extern System.IntPtr CkDtObjU_serializeW(System.IntPtr pObj);


		/// <summary>
		/// Set only by the constructors and cleared at the start of disposal, so the native release
		/// runs at most once even when both an explicit dispose and the finalizer reach
		/// disposeUnmanaged.
		/// </summary>
		private bool m_needDisposal = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DtObj()
        {
		    m_pObj = CkDtObjU_CreateW();
			m_needDisposal = true;
        }

        /// <summary>
        /// Wraps a handle the native library already created, as Ecc.GenEccKey does for keys. This
        /// instance takes ownership, so the same handle must not be wrapped twice or both wrappers
        /// will release it.
        /// </summary>
        public DtObj(System.IntPtr p)
        {
		    m_pObj = p;
			m_needDisposal = true;
        }

		/// <summary>
		/// Called when it is time to release the unmanaged resources held by this class.
		/// </summary>
	    override protected void disposeUnmanaged()
		{
				// The flag is cleared and the field zeroed before the native release, so a second
				// call does nothing and later property access passes zero instead of a freed
				// pointer.
				if (m_needDisposal) {
						m_needDisposal = false;
						System.IntPtr tmp = m_pObj;
						m_pObj = System.IntPtr.Zero;
						CkDtObjU_DisposeW(tmp);
				}
		}
        /// <summary>
        /// Called from the finalizer.
        /// </summary>
	~DtObj()
	{
		// Runs on the finalizer thread. It only releases this object's own handle, because other
		// managed objects may already have been finalized.
		disposeUnmanaged();
	}

		/// <summary>
		/// This method is called internally and is not intended to be called from your code.
		/// </summary>
		public System.IntPtr getImpl()
		{
		    // The returned handle stays owned by this instance. It becomes IntPtr.Zero once this
		    // object is disposed, so callers must not keep it beyond this object's lifetime.
		    return m_pObj;
		}


	        /// <summary>
		/// The day. Valid values are 1-31.
			/// </summary>
	    public int Day
        {
		    get {
			    // The value is passed through unchanged. Nothing here checks the 1-31 range; that
			    // is left to the native side.
			    return CkDtObjU_getDayW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putDayW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
	    /// Setting this property to a non-empty string enables autodebug logging and specifies
	    /// the full path of the log file that will be created or appended to.
			/// </summary>
	    public string DebugLogFilePath
        {
		    get {
                System.IntPtr ptr = CkDtObjU_debugLogFilePathW(m_pObj);
                // ckFromUni turns the native UTF-16 pointer into a managed string. An empty value
                // means autodebug logging is off.
                return ckFromUni(ptr);
			
			}
			
		    set { 
			    // Setting a non-empty path turns logging on. Setting an empty string turns it off
			    // again.
			    CkDtObjU_putDebugLogFilePathW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
		/// The hour. Valid values are 00-23.
			/// </summary>
	    public int Hour
        {
		    get {
			    return CkDtObjU_getHourW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putHourW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
	    /// Provides HTML-coded error and informational messages for troubleshooting.
			/// </summary>
	    public string LastErrorHtml
        {
		    get {
                System.IntPtr ptr = CkDtObjU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
			
			}
			
        }


	        /// <summary>
	    /// Provides plain-text error and informational messages for troubleshooting.
			/// </summary>
	    public string LastErrorText
        {
		    get {
                System.IntPtr ptr = CkDtObjU_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
			
			}
			
        }


	        /// <summary>
	    /// Provides XML-coded error and informational messages for troubleshooting.
			/// </summary>
	    public string LastErrorXml
        {
		    get {
                System.IntPtr ptr = CkDtObjU_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
			
			}
			
        }


	        /// <summary>
	    /// Indicates the success or failure of the most recent method call. This property value may
	    /// also be obtained from the return value of most methods.
			/// </summary>
	    public bool LastMethodSuccess
        {
		    get {
                // The native side returns an int, and any nonzero value reads as true, not only 1.
                if (CkDtObjU_getLastMethodSuccessW(m_pObj) == 0){ 
                    return false; 
                }
                else{ 
                    return true; 
                }
			
			}
			
		    set { 
			    // Only 0 or 1 is ever written back to the native flag.
			    if (value == false) {
				    CkDtObjU_putLastMethodSuccessW(m_pObj,0);
				} else {
				    CkDtObjU_putLastMethodSuccessW(m_pObj,1);
				}
			
			}
			
        }


	        /// <summary>
		/// The minute. Valid values are 00-59.
			/// </summary>
	    public int Minute
        {
		    get {
			    return CkDtObjU_getMinuteW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putMinuteW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
		/// The month. Valid values are 01-12.
			/// </summary>
	    public int Month
        {
		    get {
			    return CkDtObjU_getMonthW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putMonthW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
		/// The second. Valid values are 00-59.
			/// </summary>
	    public int Second
        {
		    get {
			    return CkDtObjU_getSecondW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putSecondW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
		/// The tm_mon is an int between 0-11 and is equal to month - 1
			/// </summary>
	    public int StructTmMonth
        {
		    // This is zero-based where Month is one-based, so March reads as Month 3 and
		    // StructTmMonth 2.
		    get {
			    return CkDtObjU_getStructTmMonthW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putStructTmMonthW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
	    /// The tm_year is an int equal to (Year - 1900)
			/// </summary>
	    public int StructTmYear
        {
		    get {
			    // This is offset from 1900, so the year 2023 reads as StructTmYear 123 and 1999
			    // reads as 99.
			    return CkDtObjU_getStructTmYearW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putStructTmYearW(m_pObj,value);
			
			}
			
        }


	        /// <summary>
	    /// True if this is a Coordinated Universal Time (UTC) date/time value. For example, a
	    /// postfix of "Z" on ASN.1 values, or the "+0000" timezone offset of an E-mail date, may
	    /// represent UTC.
			/// </summary>
	    public bool Utc
        {
		    get {
                // Any nonzero native value reads as UTC.
                if (CkDtObjU_getUtcW(m_pObj) == 0){ 
                    return false; 
                }
                else{ 
                    return true; 
                }
			
			}
			
		    set { 
			    if (value == false) {
				    CkDtObjU_putUtcW(m_pObj,0);
				} else {
				    CkDtObjU_putUtcW(m_pObj,1);
				}
			
			}
			
        }


	        /// <summary>
	    /// When verbose logging is enabled, the object will log more detailed information about
	    /// its internal processes. This is useful for troubleshooting problems.
			/// </summary>
	    public bool VerboseLogging
        {
		    get {
                if (CkDtObjU_getVerboseLoggingW(m_pObj) == 0){ 
                    return false; 
                }
                else{ 
                    return true; 
                }
			
			}
			
		    set { 
			    if (value == false) {
				    CkDtObjU_putVerboseLoggingW(m_pObj,0);
				} else {
				    CkDtObjU_putVerboseLoggingW(m_pObj,1);
				}
			
			}
			
        }


	        /// <summary>
		/// Version of the component/library, such as "10.1.0"
			/// </summary>
	    public string Version
        {
		    get {
                System.IntPtr ptr = CkDtObjU_versionW(m_pObj);
                return ckFromUni(ptr);
			
			}
			
        }


	        /// <summary>
		/// The year (such as 2023)
			/// </summary>
	    public int Year
        {
		    get {
			    return CkDtObjU_getYearW(m_pObj);
			
			}
			
		    set { 
			    CkDtObjU_putYearW(m_pObj,value);
			
			}
			
        }


		
	    /// <summary>
	    /// Takes the serialized DtObj in the argument and populates this instance with its current
	    /// state. It is essentially making a duplicate of the DtObj that was serialized.
	    /// </summary>
	    public void DeSerialize(string serializedDtObj)
	    {
            // No result is returned. Check LastMethodSuccess or LastErrorText to find out whether
            // the text was accepted.
            CkDtObjU_DeSerializeW(m_pObj,serializedDtObj);
	    }


		
	    /// <summary>
	    /// Saves the last-error information to a file in either XML or HTML format.
	    /// </summary>
	    public bool SaveLastError(string path)
	    {
        // A nonzero native result means the file was written.
        int methodResult = CkDtObjU_SaveLastErrorW(m_pObj,path);
            return (methodResult != 0);
	    }


		
	    /// <summary>
	    /// Serializes a DtObj to a tagged text format.
	    /// </summary>
	    public string Serialize()
	    {
            // This produces the same tagged text that DeSerialize accepts, so the two can be used
            // for a round trip between instances.
            System.IntPtr ptr = CkDtObjU_serializeW(m_pObj);
            return ckFromUni(ptr);
	    }

    }

}
