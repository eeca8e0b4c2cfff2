using System;
using System.Runtime.InteropServices;


#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// A table of strings, read back by index.
	/// </summary>
	public class StringTable : CkObject
	{
		// Pointer to the C++ object
		private IntPtr m_pObj;

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringTableU_CreateW();

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkStringTableU_DisposeW(IntPtr handle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringTableU_getCountW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern int CkStringTableU_AppendW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkStringTableU_stringAtW(IntPtr objHandle, int index);

		private bool m_needDisposal = false;

		// Constructor
		/// <summary>
		/// Creates an instance of the StringTable object.
		/// </summary>
		public StringTable()
		{
			m_pObj = CkStringTableU_CreateW();
			m_needDisposal = true;
		}

		// Constructor wrapping an existing native object
		public StringTable(IntPtr handle)
		{
			m_pObj = handle;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the object's native resources.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr h = m_pObj;
				m_pObj = IntPtr.Zero;
				CkStringTableU_DisposeW(h);
			}
			return;
		}

		// Destructor
		~StringTable()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the internal native pointer. (Used internally.)
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The number of strings in the table.
		/// </summary>
		public int Count {
			get { 
				return CkStringTableU_getCountW(m_pObj);
			}
		}

		/// <summary>
		/// Appends a string to the end of the table.
		/// </summary>
		public bool Append(string value)
		{
			int retVal = CkStringTableU_AppendW(m_pObj, value);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the string at the given zero-based index, or null on failure.
		/// </summary>
		public string StringAt(int index)
		{
			IntPtr strP = CkStringTableU_stringAtW(m_pObj, index);
			return ckFromUni(strP);
		}

	}
}
