using System;
using System.Runtime.InteropServices;


#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// A collection of strings.
	/// </summary>
	public class StringArray : CkObject
	{
		// Pointer to the C++ object
		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point in this file binds to the same native library by name, so that library
		/// must be loadable at run time or the first call will fail.
		/// </summary>
		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_CreateW();

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_DisposeW(IntPtr handle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getCountW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getCrlfW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_putCrlfW(IntPtr objHandle, int newVal);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_debugLogFilePathW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_lastErrorTextW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_lastErrorXmlW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getLengthW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getTrimW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_putTrimW(IntPtr objHandle, int newVal);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getUniqueW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_putUniqueW(IntPtr objHandle, int newVal);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_getVerboseLoggingW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_putVerboseLoggingW(IntPtr objHandle, int newVal);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_versionW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_AppendW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_AppendSerializedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedStr);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_ClearW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_ContainsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_FindW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string findStr, int startIndex);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_FindFirstMatchW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string matchPattern, int startIndex);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_getStringW(IntPtr objHandle, int index);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_GetStringLenW(IntPtr objHandle, int index);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_InsertAtW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_lastStringW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_LoadFromFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_LoadFromFile2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string charset);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_LoadFromTextW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_LoadTaskResultW(IntPtr objHandle, IntPtr task);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_popW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_PrependW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_RemoveW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_RemoveAtW(IntPtr objHandle, int index);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_ReplaceAtW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_SaveNthToFileW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string saveToPath);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_SaveToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringArrayU_SaveToFile2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string saveToPath, [MarshalAs(UnmanagedType.LPWStr)] string charset);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_saveToTextW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringArrayU_serializeW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_SortW(IntPtr objHandle, int ascending);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_SplitAndAppendW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, [MarshalAs(UnmanagedType.LPWStr)] string boundary);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_SubtractW(IntPtr objHandle, IntPtr stringArrayObj);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringArrayU_UnionW(IntPtr objHandle, IntPtr stringArrayObj);

		/// <summary>
		/// This flag is true only while this instance still owns a native object that has not been
		/// released. Both constructors set it, and only the dispose path clears it.
		/// </summary>
		private bool m_needDisposal = false;

		// Constructor
		/// <summary>
		/// Creates an instance of the StringArray object.
		/// </summary>
		public StringArray()
		{
			// Every instance created here owns its native object and must release it exactly once;
			// the flag set on the next line records that duty.
			m_pObj = CkStringArrayU_CreateW();
			m_needDisposal = true;
		}

		// Constructor wrapping an existing native object
		public StringArray(IntPtr handle)
		{
			// The handle is stored as given, with no check. A zero handle is accepted here and
			// reaches every later native call unchanged.
			m_pObj = handle;
			// Wrapping a handle takes ownership of it: this instance will release it on dispose or
			// finalization. The caller must not release the handle itself or wrap it in a second
			// instance, or it would be freed twice.
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the object's native resources.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native release, so a second
			// call, such as the finalizer running after an explicit dispose, finds the flag false
			// and never frees the same handle twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied to a local first so the field already reads zero while the
				// native release runs; later calls on this instance then pass a zero handle
				// instead of a released one.
				IntPtr h = m_pObj;
				m_pObj = IntPtr.Zero;
				CkStringArrayU_DisposeW(h);
			}
			return;
		}

		// Destructor
		~StringArray()
		{
			// The finalizer reuses the same guarded release, so an instance that was never
			// disposed still frees its native object, and one that was disposed does nothing here.
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the internal native pointer. (Used internally.)
		/// </summary>
		public IntPtr getImpl()
		{
			// The returned handle stays owned by this instance. It becomes invalid once this
			// instance is disposed or finalized, so callers must keep this instance alive for as
			// long as they use the handle.
			return m_pObj;
		}

		/// <summary>
		/// The number of strings this object contains.
		/// </summary>
		public int Count {
			get { 
				return CkStringArrayU_getCountW(m_pObj);
			}
		}

		/// <summary>
		/// If true, output will contain carriage return + line feed (CRLF) pairs, otherwise bare line endings are used.
		/// </summary>
		public bool Crlf {
			get { 
				// The native side reports booleans as ints. Any nonzero value reads as true, not
				// just 1; writes in the setters always send exactly 1 or 0.
				return (CkStringArrayU_getCrlfW(m_pObj) == 0) ? false : true;
			}
			set { 
				CkStringArrayU_putCrlfW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// A file path into which debug log messages are saved.
		/// </summary>
		public string DebugLogFilePath {
			get { 
				return ckFromUni(CkStringArrayU_debugLogFilePathW(m_pObj));
			}
			set { 
				CkStringArrayU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		/// <summary>
		/// A detailed log of the last failure (if any).
		/// </summary>
		public string LastErrorHtml {
			get { 
				IntPtr strP = CkStringArrayU_lastErrorHtmlW(m_pObj);
				return ckFromUni(strP);
			}
		}

		/// <summary>
		/// A detailed log of the last failure (if any).
		/// </summary>
		public string LastErrorText {
			get { 
				IntPtr strP = CkStringArrayU_lastErrorTextW(m_pObj);
				return ckFromUni(strP);
			}
		}

		/// <summary>
		/// A detailed log of the last failure (if any), in XML form.
		/// </summary>
		public string LastErrorXml {
			get { 
				IntPtr strP = CkStringArrayU_lastErrorXmlW(m_pObj);
				return ckFromUni(strP);
			}
		}

		/// <summary>
		/// Indicates the success or failure of the most recent method called.
		/// </summary>
		public bool LastMethodSuccess {
			get { 
				// This flag can also be written, so a caller can reset it before a call that
				// returns void and then read it afterwards to learn whether that call failed.
				return (CkStringArrayU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
			}
			set { 
				CkStringArrayU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// The total length of all strings if they were concatenated.
		/// </summary>
		public int Length {
			get { 
				// Length is the sum of all string lengths, not the number of strings. For example,
				// strings "ab" and "cde" give a Length of 5 and a Count of 2.
				return CkStringArrayU_getLengthW(m_pObj);
			}
		}

		/// <summary>
		/// If true, strings passed into this object will be trimmed of leading and trailing whitespace.
		/// </summary>
		public bool Trim {
			get { 
				return (CkStringArrayU_getTrimW(m_pObj) == 0) ? false : true;
			}
			set { 
				CkStringArrayU_putTrimW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// If true, strings are only added if they aren't already contained in the object.
		/// </summary>
		public bool Unique {
			get { 
				return (CkStringArrayU_getUniqueW(m_pObj) == 0) ? false : true;
			}
			set { 
				CkStringArrayU_putUniqueW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// If true, more detailed information is logged.
		/// </summary>
		public bool VerboseLogging {
			get { 
				return (CkStringArrayU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
			}
			set { 
				CkStringArrayU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { 
				IntPtr strP = CkStringArrayU_versionW(m_pObj);
				return ckFromUni(strP);
			}
		}

		/// <summary>
		/// Appends a new string to the end of the object.
		/// </summary>
		public bool Append(string str)
		{
			int retVal = CkStringArrayU_AppendW(m_pObj, str);
			// Any nonzero native result counts as success; only 0 is failure.
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Deserializes a serialized string-array and appends each string to the end of the object.
		/// </summary>
		public bool AppendSerialized(string encodedStr)
		{
			// Strings are appended after any existing ones rather than replacing them, so call
			// Clear first to restore an exact copy of a serialized array.
			int retVal = CkStringArrayU_AppendSerializedW(m_pObj, encodedStr);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Remove all strings. Count will equal 0 after calling this method.
		/// </summary>
		public void Clear()
		{
			CkStringArrayU_ClearW(m_pObj);
		
		}

		/// <summary>
		/// Returns true if the object contains str. Returns false otherwise.
		/// </summary>
		public bool Contains(string str)
		{
			int retVal = CkStringArrayU_ContainsW(m_pObj, str);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the index of the first occurrence of findStr, or -1 if not found. The search begins with startIndex (where 0 is the first index).
		/// </summary>
		public int Find(string findStr, int startIndex)
		{
			int retVal = CkStringArrayU_FindW(m_pObj, findStr, startIndex);
			// The index is returned exactly as the native side gives it. The summary gives -1 for
			// no match, so check for it before using the result as an index.
			return retVal;
		}

		/// <summary>
		/// Returns the index of the first string that matches matchPattern based on wildcard matching. The search begins at startIndex (where 0 is the first index).
		/// </summary>
		public int FindFirstMatch(string matchPattern, int startIndex)
		{
			int retVal = CkStringArrayU_FindFirstMatchW(m_pObj, matchPattern, startIndex);
			// The native result is passed through unchanged, so a miss must be checked for before
			// the value is used as an index.
			return retVal;
		}

		/// <summary>
		/// Retrieves the nth string, where the first string has index = 0.
		/// </summary>
		public string GetString(int index)
		{
			// The native side is asked for the string at this index with no bounds check here; an
			// index outside 0 to Count - 1 is handled entirely by the native call.
			IntPtr strP = CkStringArrayU_getStringW(m_pObj, index);
			return ckFromUni(strP);

		}

		/// <summary>
		/// Returns the length, in characters, of the nth string, where 0 is the first string, 1 is the second string, etc.
		/// </summary>
		public int GetStringLen(int index)
		{
			int retVal = CkStringArrayU_GetStringLenW(m_pObj, index);
			return retVal;
		}

		/// <summary>
		/// Inserts a string at a specified position, incrementing the indices of that string and all remaining strings following it by 1.
		/// </summary>
		public void InsertAt(int index, string str)
		{
			CkStringArrayU_InsertAtW(m_pObj, index, str);
		
		}

		/// <summary>
		/// Returns the last string.
		/// </summary>
		public string LastString()
		{
			IntPtr strP = CkStringArrayU_lastStringW(m_pObj);
			return ckFromUni(strP);

		}

		/// <summary>
		/// Loads a set of strings from a text file.
		/// </summary>
		public bool LoadFromFile(string path)
		{
			int retVal = CkStringArrayU_LoadFromFileW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Loads a set of strings from a text file, using the given character encoding.
		/// </summary>
		public bool LoadFromFile2(string path, string charset)
		{
			int retVal = CkStringArrayU_LoadFromFile2W(m_pObj, path, charset);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Loads a set of strings from a text source.
		/// </summary>
		public void LoadFromText(string str)
		{
			CkStringArrayU_LoadFromTextW(m_pObj, str);
		
		}

		/// <summary>
		/// Loads the object's strings from the result of an asynchronous task.
		/// </summary>
		public bool LoadTaskResult(Task task)
		{
			// A null task is sent as a zero handle. The task's handle is borrowed for the call
			// only; ownership stays with the task object.
			int retVal = CkStringArrayU_LoadTaskResultW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the last string and removes it from the object. Works like the Pop method of a stack.
		/// </summary>
		public string Pop()
		{
			// Pop both reads and removes, so unlike LastString it changes Count. Calling it on an
			// empty array is left to the native side.
			IntPtr strP = CkStringArrayU_popW(m_pObj);
			return ckFromUni(strP);

		}

		/// <summary>
		/// Add a new string to the beginning of the object.
		/// </summary>
		public void Prepend(string str)
		{
			CkStringArrayU_PrependW(m_pObj, str);
		
		}

		/// <summary>
		/// Removes str from the object, if present.
		/// </summary>
		public void Remove(string str)
		{
			CkStringArrayU_RemoveW(m_pObj, str);
		
		}

		/// <summary>
		/// Removes the nth string. Indexing begins at 0, so the first string has an index of 0.
		/// Returns true for success, false for failure.
		/// </summary>
		public bool RemoveAt(int index)
		{
			int retVal = CkStringArrayU_RemoveAtW(m_pObj, index);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Replaces the nth string. Indexing begins at 0, so the first string has an index of 0.
		/// </summary>
		public void ReplaceAt(int index, string str)
		{
			CkStringArrayU_ReplaceAtW(m_pObj, index, str);
		
		}

		/// <summary>
		/// Saves the last-error information to the file at path.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkStringArrayU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Saves the nth string in the array to a file. Indexing begins at 0, so the first string has an index of 0.
		/// </summary>
		public bool SaveNthToFile(int index, string saveToPath)
		{
			int retVal = CkStringArrayU_SaveNthToFileW(m_pObj, index, saveToPath);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Saves the strings within this object to a text file.
		/// </summary>
		public bool SaveToFile(string path)
		{
			int retVal = CkStringArrayU_SaveToFileW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Like SaveToFile, but the caller can indicate the character encoding to be used in writing the file.
		/// </summary>
		public bool SaveToFile2(string saveToPath, string charset)
		{
			int retVal = CkStringArrayU_SaveToFile2W(m_pObj, saveToPath, charset);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Saves the strings within this object to a single text.
		/// </summary>
		public string SaveToText()
		{
			IntPtr strP = CkStringArrayU_saveToTextW(m_pObj);
			return ckFromUni(strP);

		}

		/// <summary>
		/// Serializes the strings in this object to a single string. (Use the AppendSerialized method to restore the strings.)
		/// </summary>
		public string Serialize()
		{
			IntPtr strP = CkStringArrayU_serializeW(m_pObj);
			// The result is meant to be read back with AppendSerialized. A round trip onto a
			// cleared array gives back the same strings in the same order.
			return ckFromUni(strP);

		}

		/// <summary>
		/// Sorts the strings, ascending or descending.
		/// </summary>
		public void Sort(bool ascending)
		{
			// The bool is sent to the native side as 1 for ascending and 0 for descending.
			CkStringArrayU_SortW(m_pObj, ascending ? 1 : 0);
		
		}

		/// <summary>
		/// Splits a string at each boundary and appends the parts to the object.
		/// </summary>
		public void SplitAndAppend(string str, string boundary)
		{
			CkStringArrayU_SplitAndAppendW(m_pObj, str, boundary);
		
		}

		/// <summary>
		/// Subtracts strings in one object from this object.
		/// </summary>
		public void Subtract(StringArray stringArrayObj)
		{
			// A null argument is passed to the native side as a zero handle rather than raising an
			// exception here; what the native call does with a zero handle is decided there.
			CkStringArrayU_SubtractW(m_pObj, stringArrayObj == null ? IntPtr.Zero : stringArrayObj.getImpl());
		
		}

		/// <summary>
		/// Unions the strings of another object into this object.
		/// </summary>
		public void Union(StringArray stringArrayObj)
		{
			// As in Subtract, a null argument is sent as a zero handle. The other array must stay
			// undisposed during the call, since only its raw handle is passed.
			CkStringArrayU_UnionW(m_pObj, stringArrayObj == null ? IntPtr.Zero : stringArrayObj.getImpl());
		
		}

	}
}
