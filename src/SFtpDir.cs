using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A directory listing filled in by the Synchronous or Asynchronous SFTP methods that retrieve directory listings.
	/// </summary>
	public class SFtpDir : CkObject {

		/// <summary>
		/// Handle to the native listing object; every member passes it to the native library and it
		/// becomes IntPtr.Zero once disposeUnmanaged has run.
		/// </summary>
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpDirU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSFtpDirU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpDirU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSFtpDirU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpDirU_getNumFilesAndDirsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpDirU_originalPathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpDirU_getFilenameW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpDirU_GetFileObjectW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpDirU_LoadTaskResultW(IntPtr pObj, IntPtr task);

		bool m_needDisposal = false;
		/// <summary>
		/// Constructor for the .NET class
		/// </summary>
		public SFtpDir() {
			m_pObj = CkSFtpDirU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Constructor from a managed IntPtr pointing to an unmanaged C++ object. You'll never need
		/// to use this.
		/// </summary>
		public SFtpDir(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		
		/// <summary>
		/// The flag is cleared and the handle zeroed before the native dispose call, so a second
		/// call from Dispose and then the finalizer does nothing and never releases the same handle
		/// twice.
		/// </summary>
		protected override void disposeUnmanaged() {
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSFtpDirU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Destructor for the .NET class
		/// </summary>
		~SFtpDir() {
			// Runs on the finalizer thread if the caller never disposed the object, so the native
			// listing is still released, only later.
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return this.m_pObj;
		}


		/// <summary>
		/// Indicates the success or failure of the last method called on the object that has this property.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side reports a boolean as an int; any nonzero value counts as success.
			get { return (CkSFtpDirU_getLastMethodSuccessW(m_pObj) == 0) ?  false : true; }
			set { CkSFtpDirU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Provides access to the number of files and directories in the directory listing.
		/// </summary>
		public int NumFilesAndDirs {
			get { return CkSFtpDirU_getNumFilesAndDirsW(m_pObj); }
		}

		/// <summary>
		/// The original path that was provided when retrieving the directory listing.
		/// </summary>
		public string OriginalPath {
			get { return ckFromUni(CkSFtpDirU_originalPathW(m_pObj)); }
		}

		/// <summary>
		/// <para>Provides index-based access to the files and subdirectories contained in the directory. Calling GetFileObject(n) and getting the returned file's
		/// filename will return the same value as calling GetFilename(n).
		/// </para>
		/// </summary>
		/// <param name="index">The index of the file.</param>
		/// <returns>The filename of the file at the given index.</returns>
		public string GetFilename(int index) {
			// Reads the name directly by index without building an SFtpFile wrapper, so no extra
			// native object is created or left to dispose.
			IntPtr ptr = CkSFtpDirU_getFilenameW(m_pObj, index);
				
			return ckFromUni(ptr);
			
		}

		/// <summary>
		/// <para>Provides index-based access to the files and subdirectories contained in the directory. This method is useful if one doesn't know
		/// the file or directory name ahead of time. The list of directory entries isn't necessarily sorted.
		/// </para>
		/// </summary>
		/// <param name="index">The index of the file.</param>
		/// <returns>The file or directory object at a particular index, or null on failure.</returns>
		public SFtpFile GetFileObject(int index) {
			IntPtr objectPtr = CkSFtpDirU_GetFileObjectW(m_pObj,index);
			// A zero handle from the native side means no entry at that index (for example an
			// index at or beyond NumFilesAndDirs), reported to the caller as null.
			if (objectPtr == IntPtr.Zero) {
				return null;
			}
			// The returned wrapper owns the native entry and disposes it independently of this
			// listing.
			return new SFtpFile(objectPtr);
		}

		/// <summary>
		/// <para>Gets the result of an asynchronous task that is returned from any of the SFTP methods having names that end in "Async".
		/// Returns false if task is not such a task.</para>
		/// </summary>
		/// <param name="task">The task object.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadTaskResult(Task task) {
			// A null task is passed on as a zero handle, so the native call fails and false is
			// returned instead of a NullReferenceException.
			int retval = CkSFtpDirU_LoadTaskResultW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl());
			return (retval == 0) ?  false : true;

		}




	}
}
