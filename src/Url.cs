/*
 * Wraps a native URL object reached through P/Invoke: a handle made at construction is passed to
 * every native call. ParseUrl fills that object from a string, and the read-only properties then
 * read its parts back. String results come back as wide-string pointers that ckFromUni turns into
 * managed strings. Disposal frees the handle at most once, whether it is reached through
 * disposeUnmanaged or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	public class Url : CkObject {
		/// <summary>
		/// Native handle used by every property and method; it is set to IntPtr.Zero once the
		/// object is disposed.
		/// </summary>
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_CreateW();

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkUrlU_DisposeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_fragW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_hostW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_hostTypeW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkUrlU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkUrlU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_loginW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_passwordW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_pathW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_pathWithQueryParamsW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkUrlU_getPortW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkUrlU_queryW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkUrlU_getSslW(IntPtr objHandle);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkUrlU_ParseUrlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string url);

		/// <summary>
		/// True while this instance owns a live handle; it is cleared before the native free so
		/// that a repeated disposal call does nothing.
		/// </summary>
		private bool m_needDisposal = false;

		public Url()
		{
			m_pObj = CkUrlU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and takes ownership of it, so it is freed on disposal
		/// just like a handle created here.
		/// </summary>
		public Url(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field zeroed before the native free, so the field
				// never holds a freed pointer.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkUrlU_DisposeW(tmp);
			}
		}

		~Url()
		{
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}

		public string Frag {
			get { return ckFromUni(CkUrlU_fragW(m_pObj)); }
		}

		public string Host {
			get { return ckFromUni(CkUrlU_hostW(m_pObj)); }
		}

		public string HostType {
			get { return ckFromUni(CkUrlU_hostTypeW(m_pObj)); }
		}

		/// <summary>
		/// The native flag is an int: any nonzero value reads as true, and the setter writes 1 or
		/// 0.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkUrlU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkUrlU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public string Login {
			get { return ckFromUni(CkUrlU_loginW(m_pObj)); }
		}

		public string Password {
			get { return ckFromUni(CkUrlU_passwordW(m_pObj)); }
		}

		public string Path {
			get { return ckFromUni(CkUrlU_pathW(m_pObj)); }
		}

		public string PathWithQueryParams {
			get { return ckFromUni(CkUrlU_pathWithQueryParamsW(m_pObj)); }
		}

		public int Port {
			get { return CkUrlU_getPortW(m_pObj); }
		}

		public string Query {
			get { return ckFromUni(CkUrlU_queryW(m_pObj)); }
		}

		public bool Ssl {
			get { return CkUrlU_getSslW(m_pObj) != 0; }
		}

		/// <summary>
		/// Returns true when the native parser reports a nonzero result; the properties above then
		/// read whatever the native object holds after this call.
		/// </summary>
		public bool ParseUrl(string url)
		{
			int iValue = CkUrlU_ParseUrlW(m_pObj, url);
			return iValue != 0;
		}
	}
}
