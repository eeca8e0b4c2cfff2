using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Describes the characteristics of a file on a remote SFTP server.
	/// </summary>
	public class SFtpFile : CkObject {

		/// <summary>
		/// Handle to the native file-entry object; every property reads through it and it becomes
		/// IntPtr.Zero after disposeUnmanaged.
		/// </summary>
		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_CreateW();
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSFtpFileU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_createTimeStrW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_filenameW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_fileTypeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getGidW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_groupW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsAppendOnlyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsArchiveW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsCaseInsensitiveW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsCompressedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsDirectoryW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsEncryptedW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsHiddenW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsImmutableW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsReadOnlyW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsRegularW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsSparseW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsSymLinkW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsSyncW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getIsSystemW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_lastAccessTimeStrW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSFtpFileU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_lastModifiedTimeStrW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_ownerW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getPermissionsW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getSize32W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern long CkSFtpFileU_getSize64W(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_sizeStrW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkSFtpFileU_getUidW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_GetCreateDtW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_GetLastAccessDtW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSFtpFileU_GetLastModifiedDtW(IntPtr pObj);

		/// <summary>
		/// Both constructors set this to true, so every instance, including one wrapping a handle
		/// returned by SFtpDir.GetFileObject, releases its native object exactly once.
		/// </summary>
		bool m_needDisposal = false;
		/// <summary>
		/// Constructor for the .NET class
		/// </summary>
		public SFtpFile() {
			m_pObj = CkSFtpFileU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Constructor from a managed IntPtr pointing to an unmanaged C++ object. You'll never need
		/// to use this.
		/// </summary>
		public SFtpFile(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		
		/// <summary>
		/// Clearing the flag and zeroing the handle before the native dispose call makes repeated
		/// disposal harmless, whether it comes from an explicit Dispose or the finalizer.
		/// </summary>
		protected override void disposeUnmanaged() {
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSFtpFileU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Destructor for the .NET class
		/// </summary>
		~SFtpFile() {
			// Backstop for callers that never dispose; entries obtained in a loop over a large
			// listing each hold a native object until this runs.
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return this.m_pObj;
		}


		/// <summary>
		/// Provides the creation time of the file in string format. May be empty if not provided by the server.
		/// </summary>
		public string CreateTimeStr {
			get { return ckFromUni(CkSFtpFileU_createTimeStrW(m_pObj)); }
		}

		/// <summary>
		/// The name of the file. Will be empty or undefined if the method that returned this file listing only requested the attributes (and did
		/// not request the file names).
		/// </summary>
		public string Filename {
			get { return ckFromUni(CkSFtpFileU_filenameW(m_pObj)); }
		}

		/// <summary>
		/// A string having values of  "regular" "directory" "symlink" "special" "unknown" "socket", "char_device", or "block_device".
		/// </summary>
		public string FileType {
			get { return ckFromUni(CkSFtpFileU_fileTypeW(m_pObj)); }
		}

		/// <summary>
		/// The numeric group owner of the file. May be zero if there is no gid information.
		/// </summary>
		public int Gid {
			get { return CkSFtpFileU_getGidW(m_pObj); }
		}

		/// <summary>
		/// The group owner of the file, if available. May be empty if not provided by the server.
		/// </summary>
		public string Group {
			get { return ckFromUni(CkSFtpFileU_groupW(m_pObj)); }
		}

		/// <summary>
		/// Indicates if this file is an append-only file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsAppendOnly {
			// Each flag getter converts the native int to bool; any nonzero value means set.
			get { return (CkSFtpFileU_getIsAppendOnlyW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is an archive file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsArchive {
			get { return (CkSFtpFileU_getIsArchiveW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a case-insensitive file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsCaseInsensitive {
			get { return (CkSFtpFileU_getIsCaseInsensitiveW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a compressed file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsCompressed {
			get { return (CkSFtpFileU_getIsCompressedW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a directory.
		/// </summary>
		public bool IsDirectory {
			get { return (CkSFtpFileU_getIsDirectoryW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is an encrypted file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsEncrypted {
			get { return (CkSFtpFileU_getIsEncryptedW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a hidden file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsHidden {
			get { return (CkSFtpFileU_getIsHiddenW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is an immutable file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsImmutable {
			get { return (CkSFtpFileU_getIsImmutableW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a read-only file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsReadOnly {
			get { return (CkSFtpFileU_getIsReadOnlyW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a regular type of file (i.e. not directory, symlink, pipe, character device, or socket).
		/// </summary>
		public bool IsRegular {
			get { return (CkSFtpFileU_getIsRegularW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a sparse file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsSparse {
			get { return (CkSFtpFileU_getIsSparseW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a symbolic link.
		/// </summary>
		public bool IsSymLink {
			get { return (CkSFtpFileU_getIsSymLinkW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a sync file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsSync {
			get { return (CkSFtpFileU_getIsSyncW(m_pObj) != 0); }
		}

		/// <summary>
		/// Indicates if this file is a system file (from SFTP vendor-specific information).
		/// </summary>
		public bool IsSystem {
			get { return (CkSFtpFileU_getIsSystemW(m_pObj) != 0); }
		}

		/// <summary>
		/// Provides the last access time of the file in string format. May be empty if not provided by the server.
		/// </summary>
		public string LastAccessTimeStr {
			get { return ckFromUni(CkSFtpFileU_lastAccessTimeStrW(m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the last method called on the object that has this property.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkSFtpFileU_getLastMethodSuccessW(m_pObj) == 0) ?  false : true; }
			set { CkSFtpFileU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Provides the last modified time of the file in string format. May be empty if not provided by the server.
		/// </summary>
		public string LastModifiedTimeStr {
			get { return ckFromUni(CkSFtpFileU_lastModifiedTimeStrW(m_pObj)); }
		}

		/// <summary>
		/// The owner of the file according to the string provided by the file server, if available. May be
		/// empty if not provided by the server.
		/// </summary>
		public string Owner {
			get { return ckFromUni(CkSFtpFileU_ownerW(m_pObj)); }
		}

		/// <summary>
		/// The permissions of the file represented as an integer. For example 0777 might be read-write-execute for all three permissions sets (user, group, and other), or 0755 would be read-write-execute for only the owner - all others are read-execute. This is the traditional UNIX file permissions.
		/// </summary>
		public int Permissions {
			// Holds the Unix mode bits as a plain int, so masking it in octal gives the parts:
			// 0755 & 0700 is 0700, which is read-write-execute for the owner.
			get { return CkSFtpFileU_getPermissionsW(m_pObj); }
		}

		/// <summary>
		/// The file size represented with 32-bits. If greater than 4GB, the SizeStr property should be examined because the size needs 64-bits to fully represent.
		/// </summary>
		public int Size32 {
			// The native size as a signed 32-bit value. It cannot hold the full size of a file of
			// 2 GB or more, so use Size64 or SizeStr for large files.
			get { return CkSFtpFileU_getSize32W(m_pObj); }
		}

		/// <summary>
		/// The file size represented with 64-bits.
		/// </summary>
		public long Size64 {
			// Use this one for sizes past the 32-bit range, for example 5,000,000,000 bytes, which
			// Size32 cannot represent.
			get { return CkSFtpFileU_getSize64W(m_pObj); }
		}

		/// <summary>
		/// The file size represented as a decimal string. To obtain the full 64-bit size, call this property
		/// rather than examining the Size32 property.
		/// </summary>
		public string SizeStr {
			// The decimal text of the full size, for example "5000000000", useful where a 64-bit
			// integer is awkward to handle.
			get { return ckFromUni(CkSFtpFileU_sizeStrW(m_pObj)); }
		}

		/// <summary>
		/// The numeric owner of the file. May be zero if there is no uid information.
		/// </summary>
		public int Uid {
			get { return CkSFtpFileU_getUidW(m_pObj); }
		}

		/// <summary>
		/// <para>Returns the file's creation date/time. A return value
		/// of null indicates failure.</para>
		/// </summary>
		public CkDateTime GetCreateDt() {
			// A zero handle means the server gave no creation time or the conversion failed; the
			// caller gets null rather than an empty date.
			IntPtr retval = CkSFtpFileU_GetCreateDtW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			// The new CkDateTime owns the returned native object, so each call yields a separate
			// instance that must be disposed on its own.
			return new CkDateTime(retval);
		}

		/// <summary>
		/// <para>Returns the file's last access date/time. A return value
		/// of null indicates failure.</para>
		/// </summary>
		public CkDateTime GetLastAccessDt() {
			IntPtr retval = CkSFtpFileU_GetLastAccessDtW(m_pObj);
			// Same null-on-failure rule as GetCreateDt, applied to the last access time.
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new CkDateTime(retval);
		}

		/// <summary>
		/// <para>Returns the file's last modified date/time. A return value
		/// of null indicates failure.</para>
		/// </summary>
		public CkDateTime GetLastModifiedDt() {
			IntPtr retval = CkSFtpFileU_GetLastModifiedDtW(m_pObj);
			// Same null-on-failure rule as GetCreateDt, applied to the last modified time.
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new CkDateTime(retval);
		}




	}
}
