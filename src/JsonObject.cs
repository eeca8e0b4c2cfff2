using System;
using System.Runtime.InteropServices;
namespace Chilkat {
    /// <summary>
    /// The JsonObject class is for reading and generating JSON.
    /// https://tools.ietf.org/html/rfc7159
    /// http://json.org/
    /// </summary>
    public class JsonObject : CkObject {
        /// <summary>
        /// Pointer to the native object.
        /// </summary>
        private IntPtr m_pObj;

        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_delimiterCharW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putDelimiterCharW(IntPtr pObj, string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getEmitCompactW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putEmitCompactW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getEmitCrLfW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putEmitCrLfW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getIW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putIW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getJW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putJW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getKW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putKW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getSizeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkJsonObjectU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_versionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddArrayAtW(IntPtr pObj, int index, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddBoolAtW(IntPtr pObj, int index, string name, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddIntAtW(IntPtr pObj, int index, string name, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddNullAtW(IntPtr pObj, int index, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddNumberAtW(IntPtr pObj, int index, string name, string numericStr);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddObjectAtW(IntPtr pObj, int index, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AddStringAtW(IntPtr pObj, int index, string name, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_AppendArrayW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AppendBoolW(IntPtr pObj, string name, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AppendIntW(IntPtr pObj, string name, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_AppendObjectW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AppendStringW(IntPtr pObj, string name, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_AppendStringArrayW(IntPtr pObj, string name, IntPtr values);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_ArrayAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_ArrayOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_BoolAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_BoolOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_BytesOfW(IntPtr pObj, string jsonPath, string encoding, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_CloneW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_DeleteW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_DeleteAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_emitW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_EmitSbW(IntPtr pObj, IntPtr sb);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_emitWithSubsW(IntPtr pObj, IntPtr subs, int omitEmpty);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_FindObjectWithMemberW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_FindRecordW(IntPtr pObj, string arrayPath, string relPath, string value, int caseSensitive);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_findRecordStringW(IntPtr pObj, string arrayPath, string relPath, string value, int caseSensitive, string retRelPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_FirebaseApplyEventW(IntPtr pObj, string name, string data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_FirebasePatchW(IntPtr pObj, string jsonPath, string jsonData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_FirebasePutW(IntPtr pObj, string jsonPath, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_GetDocRootW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_HasMemberW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_IndexOfW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_IntAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_IntOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_IsNullAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_IsNullOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_JsonTypeOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_LoadW(IntPtr pObj, string json);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_LoadFileW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_LoadPredefinedW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_LoadSbW(IntPtr pObj, IntPtr sb);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_nameAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_ObjectAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_ObjectOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_PredefineW(IntPtr pObj, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_RenameW(IntPtr pObj, string oldName, string newName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_RenameAtW(IntPtr pObj, int index, string name);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetBoolAtW(IntPtr pObj, int index, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetBoolOfW(IntPtr pObj, string jsonPath, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetIntAtW(IntPtr pObj, int index, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetIntOfW(IntPtr pObj, string jsonPath, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetNullAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetNullOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetNumberAtW(IntPtr pObj, int index, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetNumberOfW(IntPtr pObj, string jsonPath, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetStringAtW(IntPtr pObj, int index, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SetStringOfW(IntPtr pObj, string jsonPath, string value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_SizeOfArrayW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_stringAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJsonObjectU_stringOfW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_StringOfSbW(IntPtr pObj, string jsonPath, IntPtr sb);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_TypeAtW(IntPtr pObj, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateBdW(IntPtr pObj, string jsonPath, string encoding, IntPtr bd);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateBoolW(IntPtr pObj, string jsonPath, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateIntW(IntPtr pObj, string jsonPath, int value);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateNullW(IntPtr pObj, string jsonPath);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateNumberW(IntPtr pObj, string jsonPath, string numericStr);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateSbW(IntPtr pObj, string jsonPath, IntPtr sb);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkJsonObjectU_UpdateStringW(IntPtr pObj, string jsonPath, string value);


        // Any instance of a Chilkat C# class is always just a wrapper for a native Chilkat ChilkatObject.
        // When the C# object is created, it simply saves a reference to the native ChilkatObject.
        // The reference to the native Chilkat object is deleted when the Dispose method is called
        // on the C# object.  A "disposed" flag is checked to in-line handle duplicate calls to
        // Dispose.
        private bool m_needDisposal = false;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public JsonObject()
        {
            // If native creation returns IntPtr.Zero, the object is still marked for disposal, and
            // the native calls made by the members receive that zero pointer.
            m_pObj = CkJsonObjectU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Internal Use
        /// </summary>
        public JsonObject(IntPtr p)
        {
            // The wrapper takes ownership of the given pointer and will delete it on dispose or
            // finalization, so the same pointer must not be wrapped by two instances.
            m_pObj = p;
            // Ownership is assumed for every pointer handed in here, including ones returned by
            // the lookup and append methods below.
            m_needDisposal = true;
        }

        /// <summary>
        /// Called from CkObject.Dispose to provide the implementation
        /// for disposing of unmanaged resources help by this object.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // The native object is deleted only once; later calls do nothing.
            if (m_needDisposal) {
                // The flag is cleared before the native call, so a second call from Dispose or the
                // finalizer skips the block and the native object is deleted at most once.
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                // The field is zeroed before the native delete so this wrapper never keeps a
                // pointer to freed memory; later native calls receive IntPtr.Zero instead.
                m_pObj = System.IntPtr.Zero;
                // The copy in tmp is what gets deleted, because m_pObj has already been cleared.
                CkJsonObjectU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Called by the .NET garbage collector to delete the Chilkat native
        /// ChilkatObject when this C# object is garbage collected.
        /// </summary>
        ~JsonObject()
        {
            // The finalizer runs the same guarded cleanup as Dispose, so an object that was never
            // disposed still has its native object deleted once, and a disposed one is not deleted
            // again.
            disposeUnmanaged();
        }

        /// <summary>
        /// Internal Use.
        /// </summary>
        public IntPtr getImpl()
        {
            // The raw pointer stays owned by this object; it becomes invalid once this object is
            // disposed or finalized, so callers must not keep it beyond that.
            return m_pObj;
        }

        /// <summary>
        /// Controls whether the Chilkat log is saved to a file.
        /// 
        /// If DebugLogFilePath is set to a file path, the Chilkat log will be saved to the given file path.
        /// If DebugLogFilePath is NOT set, then the Chilkat log is not saved to a file
        /// (this is the default behavior).
        /// 
        /// The VerboseLogging property controls verbosity.
        /// </summary>
        public string DebugLogFilePath {
            get {
                IntPtr ip = CkJsonObjectU_debugLogFilePathW(m_pObj);
                return ckFromUni(ip);
            }
            set {
                // Setting the property passes the path straight to the native side; what a null or
                // empty value does is decided there.
                CkJsonObjectU_putDebugLogFilePathW(m_pObj, value);
            }
        }

        /// <summary>
        /// The delimiter used in JSON paths.
        /// </summary>
        public string DelimiterChar {
            get {
                IntPtr ip = CkJsonObjectU_delimiterCharW(m_pObj);
                return ckFromUni(ip);
            }
            set {
                // The value is passed as a string even though it names a single delimiter;
                // validation happens on the native side.
                CkJsonObjectU_putDelimiterCharW(m_pObj, value);
            }
        }

        /// <summary>
        /// Controls whether subsequently emitted JSON is written in compact format.
        /// </summary>
        public bool EmitCompact {
            get {
                int retVal = CkJsonObjectU_getEmitCompactW(m_pObj);
                return retVal != 0;
            }
            set {
                // Booleans cross the native boundary as 1 or 0, and reads treat any nonzero as
                // true.
                CkJsonObjectU_putEmitCompactW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Controls whether subsequently emitted
        /// JSON uses CRLF or just LF line-endings.
        /// </summary>
        public bool EmitCrLf {
            get {
                int retVal = CkJsonObjectU_getEmitCrLfW(m_pObj);
                return retVal != 0;
            }
            set {
                CkJsonObjectU_putEmitCrLfW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The value of I.
        /// </summary>
        public int I {
            get {
                return CkJsonObjectU_getIW(m_pObj);
            }
            set {
                CkJsonObjectU_putIW(m_pObj, value);
            }
        }

        /// <summary>
        /// The value of J.
        /// </summary>
        public int J {
            get {
                return CkJsonObjectU_getJW(m_pObj);
            }
            set {
                CkJsonObjectU_putJW(m_pObj, value);
            }
        }

        /// <summary>
        /// The value of K.
        /// </summary>
        public int K {
            get {
                return CkJsonObjectU_getKW(m_pObj);
            }
            set {
                CkJsonObjectU_putKW(m_pObj, value);
            }
        }

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        public string LastErrorHtml {
            get {
                IntPtr ip = CkJsonObjectU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ip);
            }
        }

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        public string LastErrorText {
            get {
                IntPtr ip = CkJsonObjectU_lastErrorTextW(m_pObj);
                return ckFromUni(ip);
            }
        }

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        public string LastErrorXml {
            get {
                IntPtr ip = CkJsonObjectU_lastErrorXmlW(m_pObj);
                return ckFromUni(ip);
            }
        }

        /// <summary>
        /// A method sets this property equal to true if the method succeeded, and false otherwise.
        /// If a method fails, check the LastErrorText for a description of the failure.
        /// </summary>
        public bool LastMethodSuccess {
            get {
                // Each method call overwrites this flag, so read it right after the call it is
                // meant to describe.
                int retVal = CkJsonObjectU_getLastMethodSuccessW(m_pObj);
                return retVal != 0;
            }
            set {
                CkJsonObjectU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The number of members.
        /// </summary>
        public int Size {
            get {
                return CkJsonObjectU_getSizeW(m_pObj);
            }
        }

        /// <summary>
        /// Contains the current value of the VerboseLogging flag.  Intended only for diagnostics
        /// and debugging.
        /// </summary>
        public bool VerboseLogging {
            get {
                int retVal = CkJsonObjectU_getVerboseLoggingW(m_pObj);
                return retVal != 0;
            }
            set {
                CkJsonObjectU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Version
        /// </summary>
        public string Version {
            get {
                IntPtr ip = CkJsonObjectU_versionW(m_pObj);
                return ckFromUni(ip);
            }
        }

        /// <summary>
        /// Inserts a new array member at position index.
        /// </summary>
        public bool AddArrayAt(int index, string name)
        {
            int retVal = CkJsonObjectU_AddArrayAtW(m_pObj, index, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Inserts a new boolean member at position index.
        /// </summary>
        public bool AddBoolAt(int index, string name, bool value)
        {
            int retVal = CkJsonObjectU_AddBoolAtW(m_pObj, index, name, (value == false) ? 0 : 1);
            return (0 != retVal);
        }

        /// <summary>
        /// Inserts a new integer member at position index.
        /// </summary>
        public bool AddIntAt(int index, string name, int value)
        {
            int retVal = CkJsonObjectU_AddIntAtW(m_pObj, index, name, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Inserts a new null member at position index.
        /// </summary>
        public bool AddNullAt(int index, string name)
        {
            int retVal = CkJsonObjectU_AddNullAtW(m_pObj, index, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Inserts a new numeric-string member at position index.
        /// </summary>
        public bool AddNumberAt(int index, string name, string numericStr)
        {
            int retVal = CkJsonObjectU_AddNumberAtW(m_pObj, index, name, numericStr);
            return (0 != retVal);
        }

        /// <summary>
        /// Inserts a new object member at position index.
        /// </summary>
        public bool AddObjectAt(int index, string name)
        {
            int retVal = CkJsonObjectU_AddObjectAtW(m_pObj, index, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Inserts a new string member at position index.
        /// </summary>
        public bool AddStringAt(int index, string name, string value)
        {
            int retVal = CkJsonObjectU_AddStringAtW(m_pObj, index, name, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Appends a new array member and returns it, or null on failure.
        /// </summary>
        public JsonArray AppendArray(string name)
        {
            IntPtr retObj = CkJsonObjectU_AppendArrayW(m_pObj, name);
            // A zero pointer means failure and becomes null here, so callers must check for null
            // rather than for a wrapper around an empty pointer.
            if (retObj == IntPtr.Zero) {
                return null;
            }

            // Each call returns a new wrapper that owns its own native handle, so each returned
            // object needs its own Dispose.
            return new JsonArray(retObj);
        }

        /// <summary>
        /// Appends a new boolean member
        /// </summary>
        public bool AppendBool(string name, bool value)
        {
            int retVal = CkJsonObjectU_AppendBoolW(m_pObj, name, (value == false) ? 0 : 1);
            return (0 != retVal);
        }

        /// <summary>
        /// Appends a new integer member
        /// </summary>
        public bool AppendInt(string name, int value)
        {
            int retVal = CkJsonObjectU_AppendIntW(m_pObj, name, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Appends a new object member and returns it, or null on failure.
        /// </summary>
        public JsonObject AppendObject(string name)
        {
            IntPtr retObj = CkJsonObjectU_AppendObjectW(m_pObj, name);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            // The returned object wraps a new native handle that this wrapper owns; disposing it
            // deletes only that handle.
            return new JsonObject(retObj);
        }

        /// <summary>
        /// Appends a new string member.
        /// </summary>
        public bool AppendString(string name, string value)
        {
            int retVal = CkJsonObjectU_AppendStringW(m_pObj, name, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Appends an array of strings
        /// </summary>
        public bool AppendStringArray(string name, StringTable values)
        {
            // A null table is passed as IntPtr.Zero, and the native side decides how to treat it;
            // no exception is thrown here.
            int retVal = CkJsonObjectU_AppendStringArrayW(m_pObj, name, (values == null) ? System.IntPtr.Zero : values.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the nth array member, or null if it is not found.
        /// Index is zero-based
        /// </summary>
        public JsonArray ArrayAt(int index)
        {
            // Index is zero-based; an out-of-range index or a member that is not an array gives a
            // zero pointer and so null.
            IntPtr retObj = CkJsonObjectU_ArrayAtW(m_pObj, index);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonArray(retObj);
        }

        /// <summary>
        /// Returns the array member at a JSON path, or null if it is not found.
        /// </summary>
        public JsonArray ArrayOf(string jsonPath)
        {
            // A missing path or a non-array value gives null rather than an exception.
            IntPtr retObj = CkJsonObjectU_ArrayOfW(m_pObj, jsonPath);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonArray(retObj);
        }

        /// <summary>
        /// Returns the nth boolean member.
        /// Indexing is zero-based.
        /// </summary>
        public bool BoolAt(int index)
        {
            // The native int is read as C-style truth: any nonzero value is true, so a failed
            // lookup that returns 0 looks the same as a real false.
            int retVal = CkJsonObjectU_BoolAtW(m_pObj, index);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the boolean value for a given relative JSON path.
        /// </summary>
        public bool BoolOf(string jsonPath)
        {
            // As with BoolAt, 0 covers both false and a failed lookup; use HasMember or
            // LastMethodSuccess to tell them apart.
            int retVal = CkJsonObjectU_BoolOfW(m_pObj, jsonPath);
            return (0 != retVal);
        }

        /// <summary>
        /// Gets the value at a JSON path as binary data, decoded using the given encoding.
        /// </summary>
        public bool BytesOf(string jsonPath, string encoding, BinData bd)
        {
            // A null BinData is passed as IntPtr.Zero; the decoded bytes go into bd rather than
            // being returned.
            int retVal = CkJsonObjectU_BytesOfW(m_pObj, jsonPath, encoding, (bd == null) ? System.IntPtr.Zero : bd.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Creates a copy of the JSON.
        /// </summary>
        public JsonObject Clone()
        {
            // The copy is a separate native object with its own handle, so disposing the clone
            // leaves this object untouched.
            IntPtr retObj = CkJsonObjectU_CloneW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonObject(retObj);
        }

        /// <summary>
        /// Deletes the member with the given name.
        /// </summary>
        public bool Delete(string name)
        {
            int retVal = CkJsonObjectU_DeleteW(m_pObj, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Deletes the nth member.
        /// </summary>
        public bool DeleteAt(int index)
        {
            int retVal = CkJsonObjectU_DeleteAtW(m_pObj, index);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns this JSON as a string.
        /// </summary>
        public string Emit()
        {
            IntPtr ip = CkJsonObjectU_emitW(m_pObj);
            // The native string is converted to a managed string here; ckFromUni is given the
            // pointer directly, so a zero pointer is passed through to it.
            return ckFromUni(ip);
        }

        /// <summary>
        /// Same as Emit, but emits to a StringBuilder object.
        /// </summary>
        public bool EmitSb(StringBuilder sb)
        {
            // A null StringBuilder is passed as IntPtr.Zero; the result is reported only through
            // the returned flag.
            int retVal = CkJsonObjectU_EmitSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Emits the JSON with substitutions taken from a hashtable.
        /// The parameter omitEmpty indicates whether to omit members that were not substituted.
        /// </summary>
        public string EmitWithSubs(Hashtable subs, bool omitEmpty)
        {
            // omitEmpty becomes 1 or 0 for the native call; a null hashtable is passed as
            // IntPtr.Zero.
            IntPtr ip = CkJsonObjectU_emitWithSubsW(m_pObj, (subs == null) ? System.IntPtr.Zero : subs.getImpl(), (omitEmpty == false) ? 0 : 1);
            return ckFromUni(ip);
        }

        /// <summary>
        /// Returns the JSON object containing a member with the given name, or null if it is not found.
        /// </summary>
        public JsonObject FindObjectWithMember(string name)
        {
            // The result wraps a new handle even when the found object is this object itself, so
            // it must be disposed separately.
            IntPtr retObj = CkJsonObjectU_FindObjectWithMemberW(m_pObj, name);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonObject(retObj);
        }

        /// <summary>
        /// Searches an array for a record containing a matching value.
        /// 
        /// Example: Suppose arrayPath = "fruit", relPath = "fruitName", and value = "Pomegranate".
        /// The method will search through all elements of a JSON array at. "fruit" searching for
        /// a "fruitName" member whose value equals "Pomegranate".
        /// 
        /// If an array element is found to contain a matching relative path and value, the element
        /// is returned. Otherwise null is returned.
        /// 
        /// The caseSensitive indicates if the matching should be case sensitive.
        /// </summary>
        public JsonObject FindRecord(string arrayPath, string relPath, string value, bool caseSensitive)
        {
            // caseSensitive is passed as 1 or 0. For example, with case-insensitive matching, a
            // value of "pomegranate" also matches "Pomegranate".
            IntPtr retObj = CkJsonObjectU_FindRecordW(m_pObj, arrayPath, relPath, value, (caseSensitive == false) ? 0 : 1);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonObject(retObj);
        }

        /// <summary>
        /// Works like FindRecord, except returns the string value of a member in the found record.
        /// </summary>
        public string FindRecordString(string arrayPath, string relPath, string value, bool caseSensitive, string retRelPath)
        {
            // This returns only the string at retRelPath inside the matched record; a miss comes
            // back through ckFromUni without creating a record wrapper.
            IntPtr ip = CkJsonObjectU_findRecordStringW(m_pObj, arrayPath, relPath, value, (caseSensitive == false) ? 0 : 1, retRelPath);
            return ckFromUni(ip);
        }

        /// <summary>
        /// Applies a Firebase event with the given name and data.
        /// </summary>
        public bool FirebaseApplyEvent(string name, string data)
        {
            int retVal = CkJsonObjectU_FirebaseApplyEventW(m_pObj, name, data);
            return (0 != retVal);
        }

        /// <summary>
        /// Performs a Firebase patch on the object (or array) at jsonPath based on the provided JSON data.
        /// </summary>
        public bool FirebasePatch(string jsonPath, string jsonData)
        {
            int retVal = CkJsonObjectU_FirebasePatchW(m_pObj, jsonPath, jsonData);
            return (0 != retVal);
        }

        /// <summary>
        /// Performs a Firebase put on the object at jsonPath using the given value.
        /// </summary>
        public bool FirebasePut(string jsonPath, string value)
        {
            int retVal = CkJsonObjectU_FirebasePutW(m_pObj, jsonPath, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns a new JsonObject that points to the doc root object.
        /// </summary>
        public JsonObject GetDocRoot()
        {
            // A new wrapper is created for the root even if this object already is the root, so
            // there are two owning handles to dispose.
            IntPtr retObj = CkJsonObjectU_GetDocRootW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonObject(retObj);
        }

        /// <summary>
        /// Returns true if the given JSON path exists, otherwise returns false.
        /// </summary>
        public bool HasMember(string jsonPath)
        {
            int retVal = CkJsonObjectU_HasMemberW(m_pObj, jsonPath);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the index of the member with a given name.
        /// </summary>
        public int IndexOf(string name)
        {
            // The raw native int is returned unchanged, so any not-found sentinel comes from the
            // native side.
            int retVal = CkJsonObjectU_IndexOfW(m_pObj, name);
            return retVal;
        }

        /// <summary>
        /// Returns the integer value of the nth member.
        /// Index is zero-based.
        /// </summary>
        public int IntAt(int index)
        {
            // Returned as-is, so a failed lookup cannot be told from a real value without
            // LastMethodSuccess.
            int retVal = CkJsonObjectU_IntAtW(m_pObj, index);
            return retVal;
        }

        /// <summary>
        /// Returns the integer value of a given relative JSON path.
        /// </summary>
        public int IntOf(string jsonPath)
        {
            // As with IntAt, the result is passed through unchanged; check LastMethodSuccess for
            // failures.
            int retVal = CkJsonObjectU_IntOfW(m_pObj, jsonPath);
            return retVal;
        }

        /// <summary>
        /// Returns true if the nth member is null, otherwise returns false.
        /// </summary>
        public bool IsNullAt(int index)
        {
            int retVal = CkJsonObjectU_IsNullAtW(m_pObj, index);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns true if the value of a member given by a JSON path is null, otherwise returns false.
        /// </summary>
        public bool IsNullOf(string jsonPath)
        {
            int retVal = CkJsonObjectU_IsNullOfW(m_pObj, jsonPath);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the JSON type value of a member given by a JSON path.
        /// </summary>
        public int JsonTypeOf(string jsonPath)
        {
            // The type code is a native int returned unchanged; its meaning is defined by the
            // native library.
            int retVal = CkJsonObjectU_JsonTypeOfW(m_pObj, jsonPath);
            return retVal;
        }

        /// <summary>
        /// Loads the JSON from a string.
        /// </summary>
        public bool Load(string json)
        {
            int retVal = CkJsonObjectU_LoadW(m_pObj, json);
            return (0 != retVal);
        }

        /// <summary>
        /// Loads the JSON from a file.
        /// </summary>
        public bool LoadFile(string path)
        {
            int retVal = CkJsonObjectU_LoadFileW(m_pObj, path);
            return (0 != retVal);
        }

        /// <summary>
        /// Loads JSON that was previously predefined under the given name.
        /// </summary>
        public bool LoadPredefined(string name)
        {
            int retVal = CkJsonObjectU_LoadPredefinedW(m_pObj, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Same as Load, but the JSON is loaded from the string contained in a StringBuilder object.
        /// </summary>
        public bool LoadSb(StringBuilder sb)
        {
            // A null StringBuilder is passed as IntPtr.Zero rather than raising an exception here.
            int retVal = CkJsonObjectU_LoadSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the name of the nth member.
        /// </summary>
        public string NameAt(int index)
        {
            IntPtr ip = CkJsonObjectU_nameAtW(m_pObj, index);
            return ckFromUni(ip);
        }

        /// <summary>
        /// Returns the nth JSON object, or null if it is not found.  Indexing is zero-based.
        /// </summary>
        public JsonObject ObjectAt(int index)
        {
            // Zero-based; a missing index or a member that is not an object gives null.
            IntPtr retObj = CkJsonObjectU_ObjectAtW(m_pObj, index);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonObject(retObj);
        }

        /// <summary>
        /// Returns the object member at a JSON path, or null if it is not found.
        /// </summary>
        public JsonObject ObjectOf(string jsonPath)
        {
            // A missing path or a non-object value gives null.
            IntPtr retObj = CkJsonObjectU_ObjectOfW(m_pObj, jsonPath);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new JsonObject(retObj);
        }

        /// <summary>
        /// Saves this JSON as a predefined JSON under the given name.
        /// </summary>
        public bool Predefine(string name)
        {
            int retVal = CkJsonObjectU_PredefineW(m_pObj, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the name of the member
        /// </summary>
        public bool Rename(string oldName, string newName)
        {
            int retVal = CkJsonObjectU_RenameW(m_pObj, oldName, newName);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the name of the specified member.
        /// </summary>
        public bool RenameAt(int index, string name)
        {
            int retVal = CkJsonObjectU_RenameAtW(m_pObj, index, name);
            return (0 != retVal);
        }

        /// <summary>
        /// Saves the last error information to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int retVal = CkJsonObjectU_SaveLastErrorW(m_pObj, path);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the nth member to the given boolean.
        /// </summary>
        public bool SetBoolAt(int index, bool value)
        {
            // C# bool is sent as 1 or 0 because the native side takes an int.
            int retVal = CkJsonObjectU_SetBoolAtW(m_pObj, index, (value == false) ? 0 : 1);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the member specified by a JSON path to the given boolean value.
        /// </summary>
        public bool SetBoolOf(string jsonPath, bool value)
        {
            int retVal = CkJsonObjectU_SetBoolOfW(m_pObj, jsonPath, (value == false) ? 0 : 1);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the nth member to the given integer value.
        /// </summary>
        public bool SetIntAt(int index, int value)
        {
            int retVal = CkJsonObjectU_SetIntAtW(m_pObj, index, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the member specified by a JSON path to the given integer value.
        /// </summary>
        public bool SetIntOf(string jsonPath, int value)
        {
            int retVal = CkJsonObjectU_SetIntOfW(m_pObj, jsonPath, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value the nth member to null.
        /// </summary>
        public bool SetNullAt(int index)
        {
            int retVal = CkJsonObjectU_SetNullAtW(m_pObj, index);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value the member specified by a JSON path to null.
        /// </summary>
        public bool SetNullOf(string jsonPath)
        {
            int retVal = CkJsonObjectU_SetNullOfW(m_pObj, jsonPath);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the nth member to the given numeric-string.
        /// </summary>
        public bool SetNumberAt(int index, string value)
        {
            int retVal = CkJsonObjectU_SetNumberAtW(m_pObj, index, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the member specified by a JSON path to the given numeric string.
        /// </summary>
        public bool SetNumberOf(string jsonPath, string value)
        {
            int retVal = CkJsonObjectU_SetNumberOfW(m_pObj, jsonPath, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the nth member to the given string
        /// </summary>
        public bool SetStringAt(int index, string value)
        {
            int retVal = CkJsonObjectU_SetStringAtW(m_pObj, index, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Changes the value of the member specified by a JSON path to the given string value.
        /// </summary>
        public bool SetStringOf(string jsonPath, string value)
        {
            int retVal = CkJsonObjectU_SetStringOfW(m_pObj, jsonPath, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the size of the array at the given path.
        /// </summary>
        public int SizeOfArray(string jsonPath)
        {
            // The native count is returned unchanged, including any value it uses for a missing
            // path.
            int retVal = CkJsonObjectU_SizeOfArrayW(m_pObj, jsonPath);
            return retVal;
        }

        /// <summary>
        /// Returns the string value of the nth member.
        /// Index is zero-based.
        /// </summary>
        public string StringAt(int index)
        {
            IntPtr ip = CkJsonObjectU_stringAtW(m_pObj, index);
            return ckFromUni(ip);
        }

        /// <summary>
        /// Returns the string value of a given relative JSON path.
        /// </summary>
        public string StringOf(string jsonPath)
        {
            IntPtr ip = CkJsonObjectU_stringOfW(m_pObj, jsonPath);
            return ckFromUni(ip);
        }

        /// <summary>
        /// Same as StringOf, but places the returned string in a StringBuilder object.
        /// </summary>
        public bool StringOfSb(string jsonPath, StringBuilder sb)
        {
            // The string is placed in sb instead of being returned; a null sb is passed as
            // IntPtr.Zero.
            int retVal = CkJsonObjectU_StringOfSbW(m_pObj, jsonPath, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Returns the JSON type value of the nth member.
        /// Index is zero-based.
        /// </summary>
        public int TypeAt(int index)
        {
            // As with JsonTypeOf, the code is the native value unmapped.
            int retVal = CkJsonObjectU_TypeAtW(m_pObj, index);
            return retVal;
        }

        /// <summary>
        /// Updates the value at a JSON path with binary data, encoded using the given encoding.
        /// </summary>
        public bool UpdateBd(string jsonPath, string encoding, BinData bd)
        {
            // A null BinData is passed as IntPtr.Zero, and bd is encoded with the given encoding
            // before it is stored.
            int retVal = CkJsonObjectU_UpdateBdW(m_pObj, jsonPath, encoding, (bd == null) ? System.IntPtr.Zero : bd.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Updates the value at the particular JSON path.
        /// </summary>
        public bool UpdateBool(string jsonPath, bool value)
        {
            int retVal = CkJsonObjectU_UpdateBoolW(m_pObj, jsonPath, (value == false) ? 0 : 1);
            return (0 != retVal);
        }

        /// <summary>
        /// Updates the value at the particular JSON path.
        /// </summary>
        public bool UpdateInt(string jsonPath, int value)
        {
            int retVal = CkJsonObjectU_UpdateIntW(m_pObj, jsonPath, value);
            return (0 != retVal);
        }

        /// <summary>
        /// Updates the value at the particular JSON path.
        /// </summary>
        public bool UpdateNull(string jsonPath)
        {
            int retVal = CkJsonObjectU_UpdateNullW(m_pObj, jsonPath);
            return (0 != retVal);
        }

        /// <summary>
        /// Updates the value at the particular JSON path.
        /// </summary>
        public bool UpdateNumber(string jsonPath, string numericStr)
        {
            int retVal = CkJsonObjectU_UpdateNumberW(m_pObj, jsonPath, numericStr);
            return (0 != retVal);
        }

        /// <summary>
        /// Same as UpdateString, except the new value is provided in a StringBuilder.
        /// </summary>
        public bool UpdateSb(string jsonPath, StringBuilder sb)
        {
            // A null StringBuilder is passed as IntPtr.Zero.
            int retVal = CkJsonObjectU_UpdateSbW(m_pObj, jsonPath, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            return (0 != retVal);
        }

        /// <summary>
        /// Updates the value at the particular JSON path.
        /// </summary>
        public bool UpdateString(string jsonPath, string value)
        {
            int retVal = CkJsonObjectU_UpdateStringW(m_pObj, jsonPath, value);
            return (0 != retVal);
        }

    }

}
