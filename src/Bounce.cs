namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Examines email to detect bounced messages.
    /// </summary>
    public class Bounce : CkObject {
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkBounceU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_bounceAddressW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_bounceDataW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_getBounceTypeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkBounceU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_lastErrorXmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkBounceU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkBounceU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBounceU_versionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_ExamineEmailW(IntPtr pObj, IntPtr email);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_ExamineEmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String emlFilename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_ExamineMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String mimeText);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBounceU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String unlockCode);

        private IntPtr m_pObj;
        private bool m_needDisposal = false;

        /**
         * Constructs an instance of Bounce.
         *
         */
        public Bounce()
        {
            m_pObj = CkBounceU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Ownership of p passes to this wrapper, which will free it on disposal.
        /// </summary>
        public Bounce(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Same one-shot disposal as BinData. The flag and the handle are reset before the native
        /// dispose, so the finalizer and an explicit dispose cannot both free the handle.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkBounceU_DisposeW(tmp);
            }
        }

        ~Bounce()
        {
            disposeUnmanaged();
        }

        /**
         * Gets the pointer to the internal object reference (for internal use only).
         * @return The pointer.
         */
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /**
         * Returns the email address that the bounce was delivered to.
         * @return 
         */
        public string BounceAddress {
            // Each read converts a fresh native string. The value refers to the most recent
            // Examine call.
            get { return ckFromUni(CkBounceU_bounceAddressW(m_pObj)); }
        }
        /**
         * The Internet email header of the bounced email.
         * @return 
         */
        public string BounceData {
            // Holds header text from the most recent examination and is read anew on each access.
            get { return ckFromUni(CkBounceU_bounceDataW(m_pObj)); }
        }
        /**
         * One of the following integer values:
         *0 = No bounce detected.
         *1 = Hard bounce.
         *2, 3 = Soft bounce.
         * @return 
         */
        public int BounceType {
            // A plain int, not an enum. Per the doc comment, 0 means no bounce, 1 a hard bounce,
            // and both 2 and 3 soft bounces, so callers should treat 2 and 3 alike.
            get { return CkBounceU_getBounceTypeW(m_pObj); }
        }
        /**
         * If set, a debug log will be written to this file when verbose logging is turned on.
         * @return 
         * Assigns a value to DebugLogFilePath.
         * @param value The System.String value to be assigned.
         */
        public string DebugLogFilePath {
            get {
                // The getter returns a native UTF-16 pointer converted by ckFromUni.
                IntPtr ptr = CkBounceU_debugLogFilePathW(m_pObj);
                return ckFromUni(ptr);
            }
            // The path is used only when VerboseLogging is true.
            set { CkBounceU_putDebugLogFilePathW(m_pObj, value); }
        }
        /**
         * The HTML formatted representation of the last-error information for the most recently called method.
         * @return 
        */
        public string LastErrorHtml {
            get {
                // These three error properties describe only the most recently called method, so
                // read them before making another call.
                IntPtr ptr = CkBounceU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        /**
         * The last-error information for the most recently called method in plain text format.
         * @return 
        */
        public string LastErrorText {
            get {
                IntPtr ptr = CkBounceU_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        /**
         * The XML format of the last-error information for the most recently called method.
         * @return 
        */
        public string LastErrorXml {
            get {
                IntPtr ptr = CkBounceU_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        /**
         * Indicates the success or failure of the last method called on this object.
         * Assigns a value to LastMethodSuccess.
         * @param value true or false to set the value of the LastMethodSuccess property.
         */
        public bool LastMethodSuccess {
            get { int v = CkBounceU_getLastMethodSuccessW(m_pObj); return (v==0?false:true); }
            set { CkBounceU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }
        /**
         * When true, causes the component to create and append to a verbose log file as it runs. This log file can
         *provide insight into the internal operation of the module, to help diagnose problems.
         * @return 
         * Assigns a value to VerboseLogging.
         * @param value The System.Boolean value to be assigned.
         */
        public bool VerboseLogging {
            // Any nonzero native value reads as true.
            get { int v = CkBounceU_getVerboseLoggingW(m_pObj); return (v==0?false:true); }
            // true is sent as 1 and false as 0.
            set { CkBounceU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }
        /**
         * Version of the email bounce handling component.
         * @return 
        */
        public string Version {
            get {
                IntPtr ptr = CkBounceU_versionW(m_pObj);
                return ckFromUni(ptr);
            }
        }
        /**
         * Creates an in-memory MIME object from the email object and examines it to determine if it
         *is a bounce email.
         * @param email 
         * @return true for success, false for failure
         */
        public bool ExamineEmail(Email email)
        {
            // A true return means the examination ran. Whether the message is a bounce must still
            // be read from BounceType, where 0 means no bounce was found.
            int ckResult = CkBounceU_ExamineEmailW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return (ckResult == 0 ? false : true);
        }
        /**
         * Loads an email object with an EML and then calls ExamineEmail to determine if the
         *email is a bounce.
         * @param emlFilename 
         * @return true for success, false for failure
         */
        public bool ExamineEml(string emlFilename)
        {
            // Failure to read the file and failure to examine it both come back as false.
            // LastErrorText distinguishes them.
            int ckResult = CkBounceU_ExamineEmlW(m_pObj, emlFilename);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Creates an in-memory email from a MIME string and calls ExamineEmail to determine
         *if the email is a bounce.
         * @param mimeText 
         * @return true for success, false for failure
         */
        public bool ExamineMime(string mimeText)
        {
            // The text is marshalled as UTF-16 to the native side. A null string is passed as a
            // null pointer.
            int ckResult = CkBounceU_ExamineMimeW(m_pObj, mimeText);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Saves the LastErrorXXX properties to an XML file.
         * @param path 
         * @return true for success, false for failure
         */
        public bool SaveLastError(string path)
        {
            // Writes the current last-error information. Calling any other method first replaces
            // what would be saved.
            int ckResult = CkBounceU_SaveLastErrorW(m_pObj, path);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Unlocks the component.
         * @param unlockCode 
         * @return true for success, false for failure
         */
        public bool UnlockComponent(string unlockCode)
        {
            // Returns false if the code is not accepted. The reason is then available in
            // LastErrorText.
            int ckResult = CkBounceU_UnlockComponentW(m_pObj, unlockCode);
            return (ckResult == 0 ? false : true);
        }
    }

}
