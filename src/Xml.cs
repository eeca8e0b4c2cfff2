using System;
using System.Runtime.InteropServices;


#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// An XML document or element, as returned by XmlDSig and Xmp.
	/// </summary>
	public class Xml : CkObject
	{
		// Pointer to the C++ object
		private IntPtr m_pObj;

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkXmlU_CreateW();

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern void CkXmlU_DisposeW(IntPtr handle);

		[DllImport ("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getXmlW(IntPtr objHandle);

		private bool m_needDisposal = false;

		// Constructor
		/// <summary>
		/// Creates an instance of the Xml object.
		/// </summary>
		public Xml()
		{
			m_pObj = CkXmlU_CreateW();
			m_needDisposal = true;
		}

		// Constructor wrapping an existing native object
		public Xml(IntPtr handle)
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
				CkXmlU_DisposeW(h);
			}
			return;
		}

		// Destructor
		~Xml()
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
		/// Returns the XML held by this object as a string, or null on failure.
		/// </summary>
		public string GetXml()
		{
			IntPtr strP = CkXmlU_getXmlW(m_pObj);
			return ckFromUni(strP);
		}

	}
}
