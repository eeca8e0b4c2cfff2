using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Automates string building and text processing for searching, replacing, appending, encoding, decoding, 
	/// loading from files, writing to files, conversion to upper/lower case, multi-line textfield 
	/// processing, parsing, etc.
	/// </summary>
    public class StringBuilder : CkObject
    {


        /// <summary>
        /// Native handle owned by this object. It becomes IntPtr.Zero after disposal, and every
        /// member below passes it to the library as is, so members must not be used after Dispose.
        /// </summary>
        private IntPtr m_pObj;

        [DllImport("cyviLin-9_5_0", EntryPoint="CkStringBuilderU_CreateW", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_CreateW();
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getIntValueW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getIntValueW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_putIntValueW", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_putIntValueW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getLengthW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getLengthW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendBdW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendBdW(IntPtr pObj, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)]string charset, int offset, int numBytes);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendEncodedW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendEncodedW(IntPtr pObj, IntPtr binaryData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendIntW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendIntW(IntPtr pObj, int value);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendInt64W", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendInt64W(IntPtr pObj, long value);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendLineW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendLineW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value, int crlf);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_AppendSbW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendSbW(IntPtr pObj, IntPtr sb);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ClearW", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_ClearW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ContainsW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContainsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, int caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ContainsWordW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContainsWordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string word, int caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ContentsEqualW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContentsEqualW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, int caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ContentsEqualSbW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContentsEqualSbW(IntPtr pObj, IntPtr sb, int caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_DecodeW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_DecodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_EncodeW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_EncodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_EndsWithW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_EndsWithW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string substr, int caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_EntityDecodeW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_EntityDecodeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getAfterBetweenW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getAfterBetweenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string searchAfter, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getAsStringW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getAsStringW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getBetweenW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getBetweenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_GetDecodedW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_GetDecodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getEncodedW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_getNthW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getNthW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_lastNLinesW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_lastNLinesW(IntPtr pObj, int numLines, int bCrlf);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_LoadFileW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_LoadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_PrependW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_PrependW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ReplaceW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string replacement);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ReplaceAllBetweenW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceAllBetweenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark, [MarshalAs(UnmanagedType.LPWStr)]string replacement, int replaceMarks);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ReplaceBetweenW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceBetweenW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string replacement);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ReplaceIW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceIW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value, int replacement);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ReplaceWordW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceWordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string replacement);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_SecureClearW", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_SecureClearW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_SetNthW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_SetNthW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_SetStringW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_SetStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string value);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_StartsWithW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_StartsWithW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string substr, int caseSensitive);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ToCRLFW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToCRLFW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ToLFW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToLFW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ToLowercaseW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToLowercaseW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_ToUppercaseW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToUppercaseW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_TrimW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_TrimW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_TrimInsideSpacesW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_TrimInsideSpacesW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", EntryPoint = "CkStringBuilderU_WriteFileW", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path, [MarshalAs(UnmanagedType.LPWStr)]string charset, int emitBom);


		// ----------------------
		// Constructor
		// ----------------------
		private bool m_needDisposal;
    /// <summary>
    /// Creates a fresh native string builder that this object owns and frees when disposed or
    /// finalized.
    /// </summary>
    public StringBuilder()
    {
        m_pObj = CkStringBuilderU_CreateW();
		m_needDisposal = true;
    }


	/// <summary>
	/// Wraps an existing native handle and takes ownership of it: this object will free the handle
	/// on dispose, so the caller must not free it too or wrap it in a second StringBuilder.
	/// </summary>
	public StringBuilder(IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}

    

    // ----------------------
	// Destructor
	// ----------------------
	protected override void disposeUnmanaged()
	{
		// The flag makes release happen at most once: an explicit dispose followed by the
		// finalizer, or two dispose calls, reach the native dispose only the first time.
		if (m_needDisposal) {
			m_needDisposal = false;
			// Copy the handle and zero the field before the native dispose, so no other member can
			// reach the freed object through m_pObj once it is released.
			IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
			CkStringBuilderU_DisposeW(tmp);
		}
	}

    // ----------------------
	// Finalizer
	// ----------------------
    ~StringBuilder()
    {
			// The finalizer runs only if the object was never disposed explicitly; if
			// disposeUnmanaged already ran, m_needDisposal is false and nothing is freed twice.
			disposeUnmanaged();
    }


	/// <summary>
	/// Exposes the raw handle so other wrappers can pass this builder into native calls. The handle
	/// stays valid only while this object is alive and not disposed, so callers must keep a
	/// reference to it for as long as they use the pointer.
	/// </summary>
	public IntPtr getImpl()
	{
		return m_pObj;
	}


	/// <summary>
	/// A place to hold integer values associated with the string.  This is here to allow t
	/// he string to be associated with an integer without having to use a global hashtable 
	/// or other data structure.  This integer value is NOT automatically set when loading t
	/// he string.
	/// </summary>
	public int IntValue
	{
		get { return CkStringBuilderU_getIntValueW(m_pObj); }
		set { CkStringBuilderU_putIntValueW(m_pObj, value); }
	}


	/// <summary>
	/// True if the last method called on this StringBuilder succeeded, otherwise false.
	/// </summary>
	public Boolean LastMethodSuccess
	{
		// The native side reports a C-style int, so any nonzero value counts as true, not just 1.
		get { return (CkStringBuilderU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		// Booleans always cross the native boundary as 0 or 1.
		set { CkStringBuilderU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	}


	/// <summary>
	/// Returns the length of the string.
	/// </summary>
	public int Length
	{
		get { return CkStringBuilderU_getLengthW(m_pObj); }
	}


	/// <summary>
	/// Appends to the end of the string.
	/// </summary>
	public Boolean Append(string value)
	{
        int retval = CkStringBuilderU_AppendW(m_pObj, value);
        // Every Boolean method maps a nonzero native result to true and zero to false. Methods
        // that return int instead pass a count straight through.
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Appends the binary string created from the bindata. For example, if the
	/// contents of the bindata are byte values { 65, 66, 67 }, then 
	/// the strings "ABC" is appended.
	/// </summary>
	public Boolean AppendBd(BinData binData, string charset, int offset, int numBytes)
	{
        // A null binData is passed as a zero handle rather than throwing here; how the native side
        // treats it decides the return value. Offset and numBytes are passed through unchecked.
        int retval = CkStringBuilderU_AppendBdW(m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl(), charset, offset, numBytes);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Converts the binary data to an encoded string and appends to the end of the current string.
	/// </summary>
	public Boolean AppendEncoded(byte[] binaryData, string encoding)
	{
			// The bytes are copied into a native byte container first, because the native call
			// takes that container and not a managed array.
			IntPtr inArg0 = newCkByteData();
			IntPtr arg0 = ckFromBytes(binaryData,inArg0);

        // The native call receives the container inArg0, not the raw buffer arg0.
        int retval = CkStringBuilderU_AppendEncodedW(m_pObj, inArg0, encoding);
		// The helper's native copy of the bytes is freed only when one was allocated; zero means
		// nothing was allocated.
		if (arg0 != System.IntPtr.Zero)
		Marshal.FreeHGlobal(arg0);
		// The container is disposed after the call on every path, so it is never leaked even when
		// the native call reports failure.
		disposeCkByteData(inArg0);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Appends an integer in base 10 to the end of the string.
	/// </summary>
	public Boolean AppendInt(int value)
	{
        int retval = CkStringBuilderU_AppendIntW(m_pObj, value);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Appends an integer in base 10 to the end of the string.
	/// </summary>
	public Boolean AppendInt64(Int64 value)
	{
        int retval = CkStringBuilderU_AppendInt64W(m_pObj, value);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Appends a line to the end of the string. The string passed in is terminated
	/// with a CRLF or LF (depending on whether the 2nd arg is true or false), to the end of the string and then appended.
	/// </summary>
	public Boolean AppendLine(string value, Boolean crlf)
	{
	    // Native flags are ints, so false becomes 0 and true becomes 1. The same conversion is
	    // repeated for every Boolean argument below.
	    int iCrlf = 0;
	    if (crlf == true) iCrlf = 1;
        int retval = CkStringBuilderU_AppendLineW(m_pObj, value, iCrlf);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Appends the contents of another StringBuilder to the end of this one.
	/// </summary>
	public Boolean AppendSb(StringBuilder sb)
	{
        // A null sb is sent as a zero handle. An sb that was already disposed also has a zero
        // handle, so the native side cannot tell the two apart.
        int retval = CkStringBuilderU_AppendSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Clears the contents of the string.
	/// </summary>
	public void Clear()
	{
		CkStringBuilderU_ClearW(m_pObj);
	}


	/// <summary>
	/// Returns true if this StringBuilder contains a given string.
	/// </summary>
	public Boolean Contains(string str, Boolean caseSensitive)
	{
	    int iCaseSensitive = 0;
	    if (caseSensitive == true) iCaseSensitive = 1;
        int retval = CkStringBuilderU_ContainsW(m_pObj, str, iCaseSensitive);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Returns true if this StringBuilder contains a given word.
	/// Works like the Boolean FIND command on major search websites in 
	/// that strings inside double-quotes must be an exact match for 
	/// the complete double-quoted string.  For example, if this StringBuilder 
	/// contains "abcd defg", then ContainsWord("abcd") will return false, but 
	/// ContainsWord("\"abcd defg\"") and  ContainsWord("abcd defg") will return true.  
	/// </summary>
	public Boolean ContainsWord(string word, Boolean caseSensitive)
	{
	    int iCaseSensitive = 0;
	    if (caseSensitive == true) iCaseSensitive = 1;
        int retval = CkStringBuilderU_ContainsWordW(m_pObj, word, iCaseSensitive);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Returns true if exactly equal to the passed string.
	/// </summary>
	public Boolean ContentsEqual(string str, Boolean caseSensitive)
	{
	    int iCaseSensitive = 0;
	    if (caseSensitive == true) iCaseSensitive = 1;
        int retval = CkStringBuilderU_ContentsEqualW(m_pObj, str, iCaseSensitive);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Returns true if the contents of this StringBuilder exactly equals
	/// the contents of another.
	/// </summary>
	public Boolean ContentsEqualSb(StringBuilder sb, Boolean caseSensitive)
	{
	    int iCaseSensitive = 0;
	    if (caseSensitive == true) iCaseSensitive = 1;
        // As in AppendSb, a null or disposed sb reaches the native compare as a zero handle.
        int retval = CkStringBuilderU_ContentsEqualSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl(), iCaseSensitive);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Decodes the current string based on the encoding. The encoding tells how the string 
	/// is currently encoded, and this method decodes it. Returns true for success, false 
	/// for failure. 
	/// </summary>
	public Boolean Decode(string encoding, string charset)
	{
        int retval = CkStringBuilderU_DecodeW(m_pObj, encoding, charset);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Encodes the current string based on the encoding. The encoding tells how the string 
	/// should be encoded, and this method encodes it.  For example, to Base64 encode a string,
	/// call Encode with "base64".  Returns true for success, false 
	/// for failure.  
	/// </summary>
	public Boolean Encode(string encoding, string charset)
	{
        int retval = CkStringBuilderU_EncodeW(m_pObj, encoding, charset);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Returns true if this string ends with the given substring. 
	/// The default value for caseSensitive = false
	/// </summary>
	public Boolean EndsWith(string substr, Boolean caseSensitive)
	{
	    int iCaseSensitive = 0;
	    if (caseSensitive == true) iCaseSensitive = 1;
        int retval = CkStringBuilderU_EndsWithW(m_pObj, substr, iCaseSensitive);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Detects and decodes all numeric HTML entities, for example converting the string
	/// "abc&amp;#43;&amp;#888;" to "abc+&amp;#888;"  Ignores any entities that are already Unicode 
	/// (already above 127). Also does not encode anything below ASCII 32, except for CR, LF, and TAB.
	/// </summary>
	public Boolean EntityDecode()
	{
        int retval = CkStringBuilderU_EntityDecodeW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Returns the string between the beginMark and endMark, but only begins
	/// searching after the occurrence of searchAfter
	/// </summary>
	public string GetAfterBetween(string searchAfter, string beginMark, string endMark)
	{
        IntPtr retval = CkStringBuilderU_getAfterBetweenW(m_pObj, searchAfter, beginMark, endMark);
		// The returned native pointer is converted to a managed string right away, before any
		// other call on this object that might reuse that native buffer.
		return ckFromUni(retval);
		
	}


	/// <summary>
	/// Returns the String representation of the StringBuilder.
	/// </summary>
	public string GetAsString()
	{
        IntPtr retval = CkStringBuilderU_getAsStringW(m_pObj);
		// Copies the whole contents into a new managed string, so later edits to the builder do
		// not change the returned value.
		return ckFromUni(retval);
		
	}


	/// <summary>
	/// Returns the string between the first occurrance of beginMark and
	/// endMark.
	/// </summary>
	public string GetBetween(string beginMark, string endMark)
	{
        IntPtr retval = CkStringBuilderU_getBetweenW(m_pObj, beginMark, endMark);
		return ckFromUni(retval);
		
	}


	/// <summary>
	/// Returns the decoded binary string based on the current content and the encoding.
	/// If the entire string can't be properly decoded, then nothing is returned.
	/// </summary>
	public byte[] GetDecoded(string encoding)
	{
        // The decoded bytes come back through an out container created here. Its contents are
        // copied into a managed array before it is disposed, so the returned array does not depend
        // on native memory.
        IntPtr inArg0 = newCkByteData();
        // The native success flag is ignored here, so a failed decode shows only as whatever bytes
        // ckToBytes reads from the container; check LastMethodSuccess to tell failure from empty
        // output.
        CkStringBuilderU_GetDecodedW(m_pObj, encoding, inArg0);
        byte[] outArg1 = ckToBytes(inArg0);
		disposeCkByteData(inArg0);
        return outArg1;
		
	}


	/// <summary>
	/// Returns the string encoded based on the encoding. The encoding tells 
	/// how to encode the string. For example, to urlEncode a string, call
	/// getEncoded with "url" for the encoding.  The charset can be passed to tell how to 
	/// convert wide-chars (ucs2) to ASCII. For example, a character with the value 0xC1 can 
	/// be represented as pctencoded "%FF", or "%C3%81" (utf-8), or "%u00C1" (ucs2).  This param 
	/// also specifies how to convert "ucs2" to "iso-8859-1". If not specified, the charset is set to the source charset specified
    /// when the Encoding object was created.
	/// </summary>
	public string GetEncoded(string encoding, string charset)
	{
        IntPtr retval = CkStringBuilderU_getEncodedW(m_pObj, encoding, charset);
		return ckFromUni(retval);
		
	}


	/// <summary>
	/// Returns a substring, where the ends of the substring are defined by the delimeters.
	/// Indices are numbered starting at 1.
	/// </summary>
	public string GetNth(int index, string delimiterChar, Boolean exceptDoubleQuoted, Boolean exceptEscaped)
	{
	    int iexceptDoubleQuoted = 0;
	    if (exceptDoubleQuoted == true) iexceptDoubleQuoted = 1;
	    int iexceptEscaped = 0;
	    if (exceptEscaped == true) iexceptEscaped = 1;
        // The index is passed through unchanged. The doc comment says numbering starts at 1, so 1
        // selects the first field; with delimiter "," on "a,b,c", index 2 gives "b".
        IntPtr retval = CkStringBuilderU_getNthW(m_pObj, index, delimiterChar, iexceptDoubleQuoted, iexceptEscaped);
		return ckFromUni(retval);
		
	}


	/// <summary>
	/// Returns the last numLines lines of text.  If bCrlf = false, then the last lines are determined by searching
	/// for LF (linefeed) characters.  If bCrlf = true, then the last lines are determined by searching
	/// for CRLF (carriage return+linefeed) characters.  Method the replaces the content with the last numLines lines of text.  Each
	/// line is terminated with the chars specified by the bCrlf argument.  (To ensure that the returned text always ends
	/// with CRLF or LF characters, this is done by appending a CRLF or LF if necessary before computing the last numLines lines.)
	/// </summary>
	public string LastNLines(int numLines, Boolean bCrlf)
	{
	    int ibCrlf = 0;
	    if (bCrlf == true) ibCrlf = 1;
        // Besides returning the last lines, the doc comment says this also replaces the builder's
        // contents with them, so Length and GetAsString change after the call.
        IntPtr retval = CkStringBuilderU_lastNLinesW(m_pObj, numLines, ibCrlf);
		return ckFromUni(retval);
		
	}


	/// <summary>
	/// Loads the StringBuilder with the contents of the file path. (Any existing data
	/// in the StringBuilder is cleared.) If charset is an empty string, then the
	/// default system charset will be used.  This method automatically handles
	/// UTF-16 BOMs to determine if the source file uses UTF-8, UTF-16, or UTF-32.
	/// Valid values for this argument include: "utf-8", "us-ascii", "utf-16",
	/// "utf-32", and "windows-xxx" (where xxx is the codepage)
	/// </summary>
	public Boolean LoadFile(string path, string charset)
	{
        // Any existing contents are replaced. An empty charset means the system default charset is
        // used; BOM detection can override it for UTF-8, UTF-16 and UTF-32 files.
        int retval = CkStringBuilderU_LoadFileW(m_pObj, path, charset);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Prepends a string to the beginning of this one.
	/// </summary>
	public Boolean Prepend(string value)
	{
        int retval = CkStringBuilderU_PrependW(m_pObj, value);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Replaces all occurances of a string with another.
	/// Returns the number of replacements that were performed.
	/// </summary>
	public int Replace(string value, string replacement)
	{
        // Returns a count, not a success flag: 0 means nothing matched, which is different from a
        // failure.
        int retval = CkStringBuilderU_ReplaceW(m_pObj, value, replacement);
		return retval;
		
	}


	/// <summary>
	/// Replaces everything between the leftMargin and rightMargin markers each
	/// occurrence in the string with a new replacement.
	/// If replaceMarkers is true, then the the replaced string will include the occurrences
	/// of leftMargin and rightMargin. If false, then just the content in between the 
	/// markers is replaced, and the markers will remain.
	/// </summary>
	public Boolean ReplaceAllBetween(string beginMark, string endMark, string replacement, Boolean replaceMarks)
	{
	    int ireplaceMarks = 0;
	    if (replaceMarks == true) ireplaceMarks = 1;
        int retval = CkStringBuilderU_ReplaceAllBetweenW(m_pObj, beginMark, endMark, replacement, ireplaceMarks);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Replace an occurrance of subString located between beginMark and endMark with
	/// another string.
	/// </summary>
	public int ReplaceBetween(string beginMark, string endMark, string value, string replacement)
	{
        // Like Replace, the native int is returned as a count and not converted to Boolean.
        int retval = CkStringBuilderU_ReplaceBetweenW(m_pObj, beginMark, endMark, value, replacement);
		return retval;
		
	}


	/// <summary>
	/// Replaces an integer value with another.
	/// Returns the number of occurrences replaced.
	/// </summary>
	public int ReplaceI(string value, int replacement)
	{
        // The integer replacement is sent as an int and formatted on the native side, not
        // converted to text here.
        int retval = CkStringBuilderU_ReplaceIW(m_pObj, value, replacement);
		return retval;
		
	}


	/// <summary>
	/// Replaces all occurences of a word in the string with another word.  This
	/// treats all whitespace as one and the same.  For example, if the value is "abc", but
	/// the string contains "a b c" it will still be replaced. If the value/search term
	/// is more than one word, pass it in double-quoted. For example.: rip.ReplaceWord("\"Payment And
	/// Returns\"", "Payment and Returns");
	/// Returns the number of replacements that were performed.
	/// </summary>
	public int ReplaceWord(string value, string replacement)
	{
        // Returns the number of replacements, so 0 means no word matched.
        int retval = CkStringBuilderU_ReplaceWordW(m_pObj, value, replacement);
		return retval;
		
	}


	/// <summary>
	/// Destroy the current contents, safe for use with sensitive data such as passwords.
	/// </summary>
	public void SecureClear()
	{
		// Unlike Clear, this uses the native secure-clear routine for the contents, but managed
		// strings already returned from this builder are separate copies and are not affected.
		CkStringBuilderU_SecureClearW(m_pObj);
	}


	/// <summary>
	/// Sets the nth substring in the string.
	/// </summary>
	public Boolean SetNth(int index, string value, string delimiterChar, Boolean exceptDoubleQuoted, Boolean exceptEscaped)
	{
	    int iexceptDoubleQuoted = 0;
	    if (exceptDoubleQuoted == true) iexceptDoubleQuoted = 1;
	    int iexceptEscaped = 0;
	    if (exceptEscaped == true) iexceptEscaped = 1;
        // Index numbering is assumed to follow GetNth, starting at 1.
        int retval = CkStringBuilderU_SetNthW(m_pObj, index, value, delimiterChar, iexceptDoubleQuoted, iexceptEscaped);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Replaces the content of the string with a new value.
	/// </summary>
	public Boolean SetString(string value)
	{
        int retval = CkStringBuilderU_SetStringW(m_pObj, value);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Returns true if this string starts with the given substring. 
	/// The default value for caseSensitive = false
	/// </summary>
	public Boolean StartsWith(string substr, Boolean caseSensitive)
	{
	    int iCaseSensitive = 0;
	    if (caseSensitive == true) iCaseSensitive = 1;
        int retval = CkStringBuilderU_StartsWithW(m_pObj, substr, iCaseSensitive);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Converts LF (linefeed) and CR (carriage return) chars to CRLF.
	/// </summary>
	public Boolean ToCRLF()
	{
        int retval = CkStringBuilderU_ToCRLFW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Converts CRLF to linefeed. (and linefeed remains linefeed)
	/// </summary>
	public Boolean ToLF()
	{
        int retval = CkStringBuilderU_ToLFW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Converts all characters to lowercase.
	/// </summary>
	public Boolean ToLowercase()
	{
        int retval = CkStringBuilderU_ToLowercaseW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Converts all characters to uppercase.
	/// </summary>
	public Boolean ToUppercase()
	{
        int retval = CkStringBuilderU_ToUppercaseW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Remove leading and trailing whitespace or other specified chars.
	/// </summary>
	public Boolean Trim()
	{
        int retval = CkStringBuilderU_TrimW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Collapses internal sequences of spaces to a single space char.
	/// </summary>
	public Boolean TrimInsideSpaces()
	{
        int retval = CkStringBuilderU_TrimInsideSpacesW(m_pObj);
        return (retval == 0) ? false : true;
		
	}


	/// <summary>
	/// Writes the bytes to a file. The charset argument specifies the character encoding for
	/// the output file. If charset is an empty string, then the default charset
	/// of the system is used.  Valid values for this argument include: "utf-8", "us-ascii", "utf-16",
	/// "utf-32", and "windows-xxx" (where xxx is the codepage)
	/// </summary>
	public Boolean WriteFile(string path, string charset, Boolean emitBom)
	{
	    int iemitBom = 0;
	    if (emitBom == true) iemitBom = 1;
        // emitBom controls only whether a byte order mark is written. An empty charset falls back
        // to the system default charset.
        int retval = CkStringBuilderU_WriteFileW(m_pObj, path, charset, iemitBom);
        return (retval == 0) ? false : true;
		
	}



	}
}
