namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// CLASS Hashtable
	///
	/// <para>A collection of key/value pairs held by the native library.</para>
	/// </summary>
	public class Hashtable : CkObject
	{
		

		// Pointer to the C++ implementation object.
		private IntPtr m_pObj;
		/// <summary>
		/// Every native entry point takes the handle from m_pObj, so calls after disposal pass a
		/// zero handle to the library.
		/// </summary>
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHashtableU_CreateW();
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHashtableU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHashtableU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_AddFromXmlSbW(IntPtr pObj, IntPtr sbXml);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_AddIntW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key, int value);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_AddQueryParamsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string queryParams);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_AddStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport("cyviLin-9_5_0")]
		private static extern void CkHashtableU_ClearW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_ClearWithNewCapacityW(IntPtr pObj, int capacity);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_ContainsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_ContainsIntKeyW(IntPtr pObj, int key);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_GetKeysW(IntPtr pObj, IntPtr strTable);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_LookupIntW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern IntPtr CkHashtableU_lookupStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_RemoveW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport("cyviLin-9_5_0")]
		private static extern int CkHashtableU_ToXmlSbW(IntPtr pObj, IntPtr sbXml);

		/// <summary>
		/// Set true by both constructors, and cleared before the native dispose call so that an
		/// explicit dispose and a later finalizer release the handle once.
		/// </summary>
		private bool m_needDisposal = false;
	    // Constructor
		public Hashtable() 
		{
			m_pObj = CkHashtableU_CreateW();
			m_needDisposal = true;
		}

		// Internal constructor deals with the native object as an IntPtr.
		public Hashtable(IntPtr p) 
		{
			// The wrapper takes ownership of p and will dispose it, so the caller must not free
			// the same handle.
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged() 
		{
			// The flag is cleared and the field zeroed before the native call, so a second call,
			// whether explicit or from the finalizer, does nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkHashtableU_DisposeW(tmp);
			}
		}


		// Destructor
		~Hashtable() 
		{
			// Runs on the finalizer thread when the object was never disposed explicitly; the
			// guard in disposeUnmanaged makes this a no-op otherwise.
			disposeUnmanaged();
		}

		// Get the pointer to the C++ implementation.
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		
		/// <summary>
		/// This property is set only by methods. Essentially, it spares the user from declaring a variable just to check the 
		/// success/failure of every method call.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side reports success as an int; any nonzero value maps to true.
			get { return CkHashtableU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkHashtableU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
		}

		
		/// <summary>
		/// Copies all name/value pairs in an XML document to the hashtable. Returns false on failure.
		/// </summary>
		public bool AddFromXmlSb(StringBuilder sbXml)
		{
			
			// A null builder is passed on as a zero handle instead of throwing here, and the
			// native call's result decides the return value.
			int retVal = CkHashtableU_AddFromXmlSbW(m_pObj, sbXml == null ? System.IntPtr.Zero : sbXml.getImpl());
			return (retVal != 0);
		}

		
		/// <summary>
		/// Inserts a key/value pair. The value is a 32-bit integer.
		/// </summary>
		public bool AddInt(string key, int value)
		{
			
			int retVal = CkHashtableU_AddIntW(m_pObj, key, value);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Adds key/value pairs from a URL-querystring. Returns false on failure.
		/// </summary>
		public bool AddQueryParams(string queryParams)
		{
			
			int retVal = CkHashtableU_AddQueryParamsW(m_pObj, queryParams);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Inserts a key/value pair. The value is a string.
		/// </summary>
		public bool AddStr(string key, string value)
		{
			
			int retVal = CkHashtableU_AddStrW(m_pObj, key, value);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Clears the Hashtable contents.
		/// </summary>
		public void Clear()
		{
			CkHashtableU_ClearW(m_pObj);
		}

		
		/// <summary>
		/// Clears the Hashtable contents and sets the new capacity of the Hashtable.
		/// </summary>
		public bool ClearWithNewCapacity(int capacity)
		{
			
			int retVal = CkHashtableU_ClearWithNewCapacityW(m_pObj, capacity);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Returns true if the Hashtable contains the given key.
		/// </summary>
		public bool Contains(string key)
		{
			
			int retVal = CkHashtableU_ContainsW(m_pObj, key);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Returns true if the Hashtable contains the given key. Similar to "Contains" except that the key
		/// is passed as an integer rather than as a string.
		/// </summary>
		public bool ContainsIntKey(int key)
		{
			
			int retVal = CkHashtableU_ContainsIntKeyW(m_pObj, key);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Fills strTable with the keys of the Hashtable.
		/// </summary>
		public bool GetKeys(StringTable strTable)
		{
			
			// As with the XML methods, a null table becomes a zero handle and the native side
			// reports the outcome.
			int retVal = CkHashtableU_GetKeysW(m_pObj, strTable == null ? System.IntPtr.Zero : strTable.getImpl());
			return (retVal != 0);
		}

		
		/// <summary>
		/// Returns the integer value stored for the given key.
		/// </summary>
		public int LookupInt(string key)
		{
			
			// The native int is returned unchanged, so the caller cannot tell a missing key from a
			// stored value by this return alone; Contains or LastMethodSuccess can tell them
			// apart.
			int retVal = CkHashtableU_LookupIntW(m_pObj, key);
			return retVal;
		}

		
		/// <summary>
		/// Returns the string value stored for the given key.
		/// </summary>
		public string LookupStr(string key)
		{
			// The native call returns a pointer to a UTF-16 string, which ckFromUni converts to a
			// managed string.
			IntPtr ptr = CkHashtableU_lookupStrW(m_pObj, key);
			return ckFromUni(ptr);
		}

		
		/// <summary>
		/// Removes the given key.
		/// </summary>
		public bool Remove(string key)
		{
			
			int retVal = CkHashtableU_RemoveW(m_pObj, key);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Creates an XML document containing the hashtable name/value pairs.
		/// </summary>
		public bool ToXmlSb(StringBuilder sbXml)
		{
			
			int retVal = CkHashtableU_ToXmlSbW(m_pObj, sbXml == null ? System.IntPtr.Zero : sbXml.getImpl());
			return (retVal != 0);
		}

		
	}
}
