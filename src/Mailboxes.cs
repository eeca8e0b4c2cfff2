/*
 * Wraps a native collection of mailbox entries. It exposes a count plus name, flag and attribute
 * queries for each entry, addressed by integer index. Each query forwards the stored handle and
 * the index to native code; returned string pointers are converted with ckFromUni, and non-zero
 * ints become true. The handle is created or adopted in a constructor and disposed once through
 * disposeUnmanaged. LoadTaskResult passes a task's handle to native code and reports the outcome
 * as a bool.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

    public class Mailboxes : CkObject  {

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkMailboxesU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkMailboxesU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_getCountW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkMailboxesU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkMailboxesU_getFlagsW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_GetMailboxIndexW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string mbxName);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkMailboxesU_getNameW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkMailboxesU_getNthFlagW(IntPtr pObj, int index, int flagIndex);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_GetNumFlagsW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_HasFlagW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string flagName);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_HasInferiorsW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_IsMarkedW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_IsSelectableW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkMailboxesU_LoadTaskResultW(IntPtr pObj, IntPtr task);

    	/// <summary>
    	/// Native handle for the collection; it is set to IntPtr.Zero once disposal runs.
    	/// </summary>
    	IntPtr m_pObj;
    	private bool m_needDisposal = false;

		public Mailboxes()
		{
			m_pObj = CkMailboxesU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it, so disposing this wrapper also
		/// disposes p.
		/// </summary>
		public Mailboxes(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// Clearing the flag and zeroing the field before the native dispose makes any later
			// call, such as the finalizer's, do nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr ptr = m_pObj;
			    m_pObj = System.IntPtr.Zero;
				CkMailboxesU_DisposeW(ptr);
			}
		}

		~Mailboxes()
		{
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}

		public int Count {
			// Read from native code on every access rather than cached.
			get { return CkMailboxesU_getCountW(m_pObj); }
			}

		public bool LastMethodSuccess {
			get { int retval = CkMailboxesU_getLastMethodSuccessW(m_pObj); if (retval == 0) { return false; } else { return true; } }
			set { CkMailboxesU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

		public string GetFlags(int index)
		{
			// The index is forwarded unchecked; no range check against Count happens in managed
			// code.
			IntPtr strP = CkMailboxesU_getFlagsW(m_pObj,index);
			return ckFromUni(strP);
		}

		public int GetMailboxIndex(string mbxName)
		{
			
			// The native int is returned as is, with no mapping of its value here.
			int retval = CkMailboxesU_GetMailboxIndexW(m_pObj,mbxName);
			return retval;
		}

		public string GetName(int index)
		{
			IntPtr strP = CkMailboxesU_getNameW(m_pObj,index);
			return ckFromUni(strP);
		}

		public string GetNthFlag(int index, int flagIndex)
		{
			// index selects the mailbox entry and flagIndex selects a flag within it; both are
			// forwarded unchecked.
			IntPtr strP = CkMailboxesU_getNthFlagW(m_pObj,index,flagIndex);
			return ckFromUni(strP);
		}

		public int GetNumFlags(int index)
		{
			int retval = CkMailboxesU_GetNumFlagsW(m_pObj,index);
			return retval;
		}

		public bool HasFlag(int index, string flagName)
		{
			
			int retval = CkMailboxesU_HasFlagW(m_pObj,index,flagName);
			// Any non-zero native result counts as the flag being present.
			return (retval == 0) ? false : true;
		}

		public bool HasInferiors(int index)
		{
			
			int retval = CkMailboxesU_HasInferiorsW(m_pObj,index);
			return (retval == 0) ? false : true;
		}

		public bool IsMarked(int index)
		{
			
			int retval = CkMailboxesU_IsMarkedW(m_pObj,index);
			return (retval == 0) ? false : true;
		}

		public bool IsSelectable(int index)
		{
			
			int retval = CkMailboxesU_IsSelectableW(m_pObj,index);
			return (retval == 0) ? false : true;
		}

		public bool LoadTaskResult(Task task)
		{
			
			// A null task is sent as IntPtr.Zero instead of being dereferenced, so null does not
			// throw here; the native result decides the return value.
			int retval = CkMailboxesU_LoadTaskResultW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
			return (retval == 0) ? false : true;
		}
	}
}
