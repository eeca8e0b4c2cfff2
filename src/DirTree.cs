/*
 * Wraps a native directory-tree walker that lives behind an opaque handle, exposing its settings,
 * the current entry's details and its iteration calls as .NET members. Each member forwards to one
 * imported native function, passing the handle first. Text comes back as a pointer and is turned
 * into a string by the inherited ckFromUni helper. Native integer flags become bools: zero means
 * false and any other value means true. A caller sets BaseDir and Recurse, calls BeginIterate,
 * reads the entry properties, and calls AdvancePosition to move on.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    public class DirTree : CkObject
    {
        /// <summary>
        /// Handle to the native object. Every property and method passes it as the first argument.
        /// It is set to zero once the native object is released.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Every import uses CharSet.Unicode, and string parameters are marshalled as LPWStr, so
        /// they cross as UTF-16 pointers. Imports that return text are declared as IntPtr so the
        /// wrapper can convert the result itself.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDirTreeU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_baseDirW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDirTreeU_putBaseDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDirTreeU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_getDoneIteratingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_getFileSize32W(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern long CkDirTreeU_getFileSize64W(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_fullPathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_fullUncPathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_getIsDirectoryW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDirTreeU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_getRecurseW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDirTreeU_putRecurseW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_relativePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDirTreeU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDirTreeU_versionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_AdvancePositionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_BeginIterateW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDirTreeU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

        /// <summary>
        /// Starts false, and both constructors set it to true. It records whether this wrapper
        /// still owns a native object it must release.
        /// </summary>
        private bool m_needDisposal = false;

        /// <summary>
        /// Creates an instance of the DirTree object
        /// </summary>
        public DirTree()
        {
            m_pObj = CkDirTreeU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native handle and takes ownership of it, so this wrapper's disposal
        /// or finalizer will release it. The same handle must not also be released elsewhere.
        /// </summary>
        public DirTree(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Clears the flag and zeroes the field before calling the native dispose. A second call,
        /// such as the finalizer running after an explicit dispose, then does nothing instead of
        /// releasing the same handle twice.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
            m_needDisposal = false;
            IntPtr tmp = m_pObj;
            m_pObj = IntPtr.Zero;
            CkDirTreeU_DisposeW(tmp);
            }
        }

        // Destructor
        ~DirTree()
        {
            // The finalizer releases the native object if it was never disposed explicitly. The
            // m_needDisposal guard keeps this from repeating a disposal.
            disposeUnmanaged();
        }
        /// <summary>
        /// Returns the raw handle without giving up ownership. The wrapper still releases it, so
        /// the value must not be used after this object is disposed.
        /// </summary>
        public IntPtr getImpl()
            {
            return m_pObj;
            }



        public string BaseDir
            {
            get { return ckFromUni(CkDirTreeU_baseDirW(m_pObj)); }
            set { CkDirTreeU_putBaseDirW(m_pObj,value);  }
            }

        public string DebugLogFilePath
            {
            get { return ckFromUni(CkDirTreeU_debugLogFilePathW(m_pObj)); }
            set { CkDirTreeU_putDebugLogFilePathW(m_pObj,value);  }
            }

        /// <summary>
        /// Reads the native done flag, which a caller checks between AdvancePosition calls to know
        /// when the walk has no more entries.
        /// </summary>
        public bool DoneIterating
            {
            get { return (CkDirTreeU_getDoneIteratingW(m_pObj) == 0)?false:true; }
            }

        /// <summary>
        /// The result is a 32-bit int, so it cannot hold sizes above 2,147,483,647; FileSize64
        /// returns a long for the same entry.
        /// </summary>
        public int FileSize32
            {
            get { return CkDirTreeU_getFileSize32W(m_pObj); }
            }

        public long FileSize64
            {
            get { return CkDirTreeU_getFileSize64W(m_pObj); }
            }

        public string FullPath
            {
            get { return ckFromUni(CkDirTreeU_fullPathW(m_pObj)); }
            }

        public string FullUncPath
            {
            get { return ckFromUni(CkDirTreeU_fullUncPathW(m_pObj)); }
            }

        public bool IsDirectory
            {
            get { return (CkDirTreeU_getIsDirectoryW(m_pObj) == 0)?false:true; }
            }

        public string LastErrorHtml
            {
            get { return ckFromUni(CkDirTreeU_lastErrorHtmlW(m_pObj)); }
            }

        public string LastErrorText
            {
            get { return ckFromUni(CkDirTreeU_lastErrorTextW(m_pObj)); }
            }

        public string LastErrorXml
            {
            get { return ckFromUni(CkDirTreeU_lastErrorXmlW(m_pObj)); }
            }

        /// <summary>
        /// Writable as well as readable: the setter sends 1 for true and 0 for false to the native
        /// flag.
        /// </summary>
        public bool LastMethodSuccess
            {
            get { return (CkDirTreeU_getLastMethodSuccessW(m_pObj) == 0)?false:true; }
            set { CkDirTreeU_putLastMethodSuccessW(m_pObj,value?1:0);  }
            }

        /// <summary>
        /// If true, recursively iterates the entire directory tree; otherwise only iterates the files/directories in the base directory without descending into subdirectories.
        /// </summary>
        public bool Recurse
            {
            get { return (CkDirTreeU_getRecurseW(m_pObj) == 0)?false:true; }
            // The same 1/0 mapping applies here. Set this before BeginIterate so it governs the
            // walk that call starts.
            set { CkDirTreeU_putRecurseW(m_pObj,value?1:0);  }
            }

        /// <summary>
        /// Like FullPath and IsDirectory, this describes the entry at the current iteration
        /// position rather than a fixed value.
        /// </summary>
        public string RelativePath
            {
            get { return ckFromUni(CkDirTreeU_relativePathW(m_pObj)); }
            }

        /// <summary>
        /// If true, the DirTree object will record detailed information in the debug log.
        /// </summary>
        public bool VerboseLogging
            {
            get { return (CkDirTreeU_getVerboseLoggingW(m_pObj) == 0)?false:true; }
            set { CkDirTreeU_putVerboseLoggingW(m_pObj,value?1:0);  }
            }

        public string Version
            {
            get { return ckFromUni(CkDirTreeU_versionW(m_pObj)); }
            }

        /// <summary>
        /// Advances to the next file or directory. Returns true as long as advancing to the next position succeeds.
        /// </summary>
        public bool AdvancePosition()
        {
            // A zero result becomes false, meaning the move to a further entry did not succeed.
            // Any nonzero result becomes true.
            int retVal = CkDirTreeU_AdvancePositionW(m_pObj);
            return (retVal == 0) ? false : true;
        }

        /// <summary>
        /// Begins iterating at the first file or directory.
        /// </summary>
        public bool BeginIterate()
        {
            // Converts the native int result to a bool the same way. The entry properties are read
            // after this call positions the walk.
            int retVal = CkDirTreeU_BeginIterateW(m_pObj);
            return (retVal == 0) ? false : true;
        }

        /// <summary>
        /// Saves the last error information to a file.
        /// <param name="path">The full path of the file to save to.</param>
        /// </summary>
        public bool SaveLastError(string path)
        {
            // The path is marshalled as a UTF-16 string, and a nonzero native result means the
            // error information was written.
            int retVal = CkDirTreeU_SaveLastErrorW(m_pObj, path);
            return (retVal == 0) ? false : true;
        }

    }
}
