using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/**
	<p>
	Wrapper around the native pseudo-random number generator object. It generates
	random bytes, strings, integers and passwords, and manages the entropy pool.
	</p>
	 */
	public class Prng : CkObject
	{
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_CreateW();
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkPrngU_DisposeW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_debugLogFilePathW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkPrngU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_lastErrorHtmlW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_lastErrorTextW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_lastErrorXmlW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_getLastMethodSuccessW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkPrngU_putLastMethodSuccessW(IntPtr objHandle, int b);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_prngNameW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkPrngU_putPrngNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_getVerboseLoggingW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkPrngU_putVerboseLoggingW(IntPtr objHandle, int b);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_versionW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_AddEntropyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string entropy, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_AddEntropyBytesW(IntPtr objHandle, IntPtr entropy);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_exportEntropyW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_firebasePushIdW(IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_genRandomW(IntPtr objHandle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_GenRandomBdW(IntPtr objHandle, int numBytes, IntPtr bd);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_GenRandomBytesW(IntPtr objHandle, int numBytes, IntPtr outBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_getEntropyW(IntPtr objHandle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_GetEntropyBytesW(IntPtr objHandle, int numBytes, IntPtr outBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_ImportEntropyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string entropy);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_RandomIntW(IntPtr objHandle, int low, int high);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_randomPasswordW(IntPtr objHandle, int length, int mustIncludeDigit, int upperAndLowercase, [MarshalAs(UnmanagedType.LPWStr)] string mustHaveOneOf, [MarshalAs(UnmanagedType.LPWStr)] string excludeChars);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkPrngU_randomStringW(IntPtr objHandle, int length, int bDigits, int bLower, int bUpper);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkPrngU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);


	    private IntPtr m_pObj;
	    private bool m_needDisposal = false;

		/**
		<p>
		Required zero-argument constructor.
		</p>
		 */
		public Prng()
		{
		    // The handle comes from the native library; every property and method passes it
		    // straight through, so it must stay valid until disposeUnmanaged runs.
		    m_pObj = CkPrngU_CreateW();
		    m_needDisposal = true;
		}

		/**
		<p>
		Explicit native object constructor.
		</p>
		 */
		public Prng(IntPtr native) 
		{
		    // This instance takes ownership of the given handle and will free it on disposal, so
		    // the caller must not free it again or hand it to a second wrapper.
		    m_pObj = native;
		    m_needDisposal = true;
		}

		/**
		<p>
		Required explicit native object cleanup.
		</p>
		 */
		protected override void disposeUnmanaged()
		{
		    // The flag is cleared before the native call so a second call, whether from Dispose or
		    // the finalizer, finds nothing to free and never releases the same handle twice.
		    if (m_needDisposal) {
		        m_needDisposal = false;
		        IntPtr handle = m_pObj;
		        // The field is zeroed before the handle is released, so later calls on this object
		        // pass a null handle instead of one that points at freed memory.
		        m_pObj = IntPtr.Zero;
		        CkPrngU_DisposeW(handle);
		    }
		}

		/**
		<p>
		GC finalizer
		</p>
		 */
		~Prng()
		{
		    // This runs only if the object was never disposed; the m_needDisposal check keeps it
		    // from freeing a handle that Dispose already released.
		    disposeUnmanaged();
		}

		/// <summary>
		/// The raw handle is returned without any transfer of ownership; it becomes invalid once
		/// this object is disposed.
		/// </summary>
		public IntPtr getImpl() 
		{
		    return m_pObj;
		}

	/**
	<p>
	Path of the debug log file.
	</p>
	 */
	public string DebugLogFilePath {
	    get { 
	        return ckFromUni(CkPrngU_debugLogFilePathW(m_pObj));
	    }
	    set {
	        CkPrngU_putDebugLogFilePathW(m_pObj,value);
	    }
	}

	/**
	<p>
	HTML-formatted error information.
	</p>
	 */
	public string LastErrorHtml {
	    get { 
	        return ckFromUni(CkPrngU_lastErrorHtmlW(m_pObj));
	    }
	}

	/**
	<p>
	Plain-text formatted error information.
	</p>
	 */
	public string LastErrorText {
	    get { 
	        return ckFromUni(CkPrngU_lastErrorTextW(m_pObj));
	    }
	}

	/**
	<p>
	XML-formatted error information.
	</p>
	 */
	public string LastErrorXml {
	    get { 
	        return ckFromUni(CkPrngU_lastErrorXmlW(m_pObj));
	    }
	}

	/**
	<p>
	Indicates whether or not the last method succeeded.
	</p>
	 */
	public bool LastMethodSuccess {
	    get { return (CkPrngU_getLastMethodSuccessW(m_pObj) != 0); }
	    // Booleans cross the native boundary as ints, with 1 for true and 0 for false; the getter
	    // treats any nonzero value as true.
	    set { CkPrngU_putLastMethodSuccessW(m_pObj,(value==true)?1:0); }
	}

	/**
	<p>
	The PRNG name.
	</p>
	 */
	public string PrngName {
	    get { 
	        return ckFromUni(CkPrngU_prngNameW(m_pObj));
	    }
	    set {
	        CkPrngU_putPrngNameW(m_pObj,value);
	    }
	}

	/**
	<p>
	Turns verbose logging on and off.
	</p>
	 */
	public bool VerboseLogging {
	    get { return (CkPrngU_getVerboseLoggingW(m_pObj) != 0); }
	    set { CkPrngU_putVerboseLoggingW(m_pObj,(value==true)?1:0); }
	}

	/**
	<p>
	Version of this component as a string.
	</p>
	 */
	public string Version {
	    get { 
	        return ckFromUni(CkPrngU_versionW(m_pObj));
	    }
	}

		/**
		<p>
		Adds encoded entropy to the internal entropy pool.
		</p>
		 */
	public bool AddEntropy(string entropy, string encoding) {
	    int iRetVal = CkPrngU_AddEntropyW(m_pObj,entropy,encoding);
	    // The native side returns 0 for failure and any other value for success; details are left
	    // in LastErrorText.
	    return (iRetVal == 0) ? false : true;
	}

		/**
		<p>
		Adds entropy bytes to the internal entropy pool.
		</p>
		 */
	public bool AddEntropyBytes(byte[] entropy) {
	    IntPtr ckData = newCkByteData();
	    IntPtr nativeBytes = ckFromBytes(entropy, ckData);

	    int iRetVal = CkPrngU_AddEntropyBytesW(m_pObj,ckData);
	    // The unmanaged copy of the input made by ckFromBytes is freed only after the native call
	    // has returned, because the native side reads from it during the call. It may be zero, for
	    // example when there was nothing to copy.
	    if (nativeBytes != IntPtr.Zero) Marshal.FreeHGlobal(nativeBytes);
	    // The byte-data container is released last, after both the call and the buffer free, so it
	    // never outlives the memory it refers to.
	    disposeCkByteData(ckData);
	    return (iRetVal == 0) ? false : true;
	}

	/**
	<p>
	Exports the internal entropy pool.
	</p>
	 */
	public string ExportEntropy() {
	    IntPtr retval = CkPrngU_exportEntropyW(m_pObj);
	    return ckFromUni(retval);
	}

	/**
	<p>
	Generates a push id suitable for use as a key in a Firebase database.
	</p>
	 */
	public string FirebasePushId() {
	    IntPtr retval = CkPrngU_firebasePushIdW(m_pObj);
	    return ckFromUni(retval);
	}

		/**
		<p>
		Returns the given number of pseudo-random bytes in the
		specified encoding.
		</p>
		 */
	public string GenRandom(int numBytes, string encoding) {
	    IntPtr retval = CkPrngU_genRandomW(m_pObj,numBytes,encoding);
	    return ckFromUni(retval);
	}

		/**
		<p>
		Generates the specified number of random bytes
		into a BinData.
		</p>
		 */
	public bool GenRandomBd(int numBytes, Chilkat.BinData bd) {
	    // A null BinData is passed on as a zero handle, and the native call decides whether that
	    // is an error.
	    int iRetVal = CkPrngU_GenRandomBdW(m_pObj,numBytes,bd == null ? (System.IntPtr)0 : bd.getImpl());
	    return (iRetVal == 0) ? false : true;
	}

	/**
	<p>
	Generates a random byte array of a specified length.
	</p>
	 */
	public byte[] GenRandomBytes(int numBytes) {
	    IntPtr ckData = newCkByteData();
	    // The native success flag is ignored here, so on failure the result is whatever the
	    // container holds; check LastMethodSuccess to tell an empty result from a failure.
	    CkPrngU_GenRandomBytesW(m_pObj,numBytes,ckData);
	    // The bytes are copied into a managed array before the container is disposed, so the
	    // returned array stays valid after disposal.
	    byte[] retVal = ckToBytes(ckData);
	    disposeCkByteData(ckData);
	    return retVal;
	}

		/**
		<p>
		Returns the given number of entropy bytes in the specified encoding.
		</p>
		 */
	public string GetEntropy(int numBytes, string encoding) {
	    IntPtr retval = CkPrngU_getEntropyW(m_pObj,numBytes,encoding);
	    return ckFromUni(retval);
	}

	/**
	<p>
	Returns an entropy byte array of a specified length.
	</p>
	 */
	public byte[] GetEntropyBytes(int numBytes) {
	    IntPtr ckData = newCkByteData();
	    // As with GenRandomBytes, failure shows only through LastMethodSuccess and not through the
	    // return value.
	    CkPrngU_GetEntropyBytesW(m_pObj,numBytes,ckData);
	    byte[] retVal = ckToBytes(ckData);
	    disposeCkByteData(ckData);
	    return retVal;
	}

	/**
	<p>
	Imports an entropy pool, such as one obtained from ExportEntropy.
	</p>
	 */
	public bool ImportEntropy(string entropy) {
	    int iRetVal = CkPrngU_ImportEntropyW(m_pObj,entropy);
	    return (iRetVal == 0) ? false : true;
	}

	/**
	<p>
	Returns a random number between low and high.
	</p>
	 */
	public int RandomInt(int low, int high) {
	    // The value is returned exactly as the native library gives it; this wrapper does not
	    // check that low is no greater than high.
	    int retval = CkPrngU_RandomIntW(m_pObj,low,high);
	    return retval;
	}

		/**
		<p>
		Returns a pseudo-random password of a given length. The parameters mustIncludeDigit,
		upperAndLowercase, mustHaveOneOf, and excludeChars control the password generation.
		</p>
		 */
	public string RandomPassword(int length, bool mustIncludeDigit, bool upperAndLowercase, string mustHaveOneOf, string excludeChars) {
	    // Each bool flag is sent as 1 or 0, and the two strings are passed as UTF-16 pointers.
	    IntPtr retval = CkPrngU_randomPasswordW(m_pObj,length,(mustIncludeDigit==true)?1:0,(upperAndLowercase==true)?1:0,mustHaveOneOf,excludeChars);
	    return ckFromUni(retval);
	}

	/**
	<p>
	Returns a random string of a given length consisting of the selected kinds of characters:
	digits, lowercase and uppercase letters.
	</p>
	 */
	public string RandomString(int length, bool bDigits, bool bLower, bool bUpper) {
	    IntPtr retval = CkPrngU_randomStringW(m_pObj,length,(bDigits==true)?1:0,(bLower==true)?1:0,(bUpper==true)?1:0);
	    return ckFromUni(retval);
	}

		/**
		<p>
		Saves the last-error information to a file. Returns true for success,
		false for failure.
		</p>
		 */
	public bool SaveLastError(string path) {
	    int iRetVal = CkPrngU_SaveLastErrorW(m_pObj,path);
	    return (iRetVal == 0) ? false : true;
	}
	}

}
