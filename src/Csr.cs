/*
 * Wraps a native object, held by the handle in m_pObj, whose entry points set and read subject
 * fields of a signing request, load one from PEM text and generate one from a private key.
 * Construction creates or adopts the handle, every property and method passes it to a matching
 * CkCsrU_ entry point, and disposeUnmanaged releases it once. Strings go out as UTF-16 through
 * LPWStr marshaling and come back as IntPtr values passed to ckFromUni. Flags and results cross as
 * Int32 and read as true when nonzero. After disposal the handle is zero, so members are meant to
 * be used only between construction and disposal.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    public class Csr : CkObject
    {
    
        /// <summary>
        /// Each extern binds one native entry point by name. CharSet.Unicode makes string arguments
        /// travel as UTF-16. String getters return a raw IntPtr rather than a managed string, so
        /// the wrapper converts each one itself.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_commonNameW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putCommonNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_companyW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putCompanyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_companyDivisionW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putCompanyDivisionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_countryW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putCountryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_debugLogFilePathW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_emailAddressW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putEmailAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_lastErrorTextW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_lastErrorXmlW(IntPtr pObj);
        /// <summary>
        /// The native side stores this flag as an Int32, so the property below converts it to and
        /// from bool.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCsrU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putLastMethodSuccessW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_localityW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putLocalityW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_stateW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putStateW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCsrU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsrU_putVerboseLoggingW(IntPtr pObj, Int32 newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_versionW(IntPtr pObj);
        /// <summary>
        /// privKey and csrData are handles taken from other wrapper objects, not managed
        /// references.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCsrU_GenCsrBdW(IntPtr pObj, IntPtr privKey, IntPtr csrData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_genCsrPemW(IntPtr pObj, IntPtr privKey);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsrU_getSubjectFieldW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string oid);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCsrU_LoadCsrPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string csrPemStr);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCsrU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern Int32 CkCsrU_SetSubjectFieldW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string oid, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string asnType);
        /// <summary>
        /// The native handle shared by every member; it is set to zero once disposeUnmanaged has
        /// run.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// Ownership flag: false by default, set by both constructors, and cleared before the
        /// handle is released so that the release happens at most once.
        /// </summary>
        private bool m_needDisposal = false;
    
        
        public Csr()
        {
            // Creates a fresh native object that this wrapper owns and will release.
            m_pObj = CkCsrU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing handle and marks it as owned, so this wrapper will release it;
        /// whoever supplied it must not release it as well.
        /// </summary>
        public Csr(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        protected override void disposeUnmanaged()
        {
            // Clearing the flag and zeroing m_pObj before the native call makes a second call,
            // such as the finalizer after an earlier disposal, do nothing instead of releasing the
            // same handle twice.
            if (m_needDisposal)
            {
                m_needDisposal = false;
                IntPtr h = m_pObj;
                m_pObj = (IntPtr)0;
                CkCsrU_DisposeW(h);
            }
        }

        /// <summary>
        /// Runs disposeUnmanaged as a fallback when the object is collected without having been
        /// disposed; the ownership flag keeps it from repeating an earlier release.
        /// </summary>
        ~Csr()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Exposes the raw handle so other wrappers can pass it to native calls, as GenCsrBd does
        /// with privKey.getImpl(). Ownership stays here, and the value is zero after disposal.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        
        
        /// <summary>
        /// Each subject property reads or writes straight through to the native object; nothing is
        /// cached on the managed side.
        /// </summary>
        public string CommonName {
            get { return ckFromUni(CkCsrU_commonNameW(m_pObj)); }
            set { CkCsrU_putCommonNameW(m_pObj,value); }
        }

        
        public string Company {
            get { return ckFromUni(CkCsrU_companyW(m_pObj)); }
            set { CkCsrU_putCompanyW(m_pObj,value); }
        }

        
        public string CompanyDivision {
            get { return ckFromUni(CkCsrU_companyDivisionW(m_pObj)); }
            set { CkCsrU_putCompanyDivisionW(m_pObj,value); }
        }

        
        public string Country {
            get { return ckFromUni(CkCsrU_countryW(m_pObj)); }
            set { CkCsrU_putCountryW(m_pObj,value); }
        }

        
        public string DebugLogFilePath {
            get { return ckFromUni(CkCsrU_debugLogFilePathW(m_pObj)); }
            set { CkCsrU_putDebugLogFilePathW(m_pObj,value); }
        }

        
        public string EmailAddress {
            get { return ckFromUni(CkCsrU_emailAddressW(m_pObj)); }
            set { CkCsrU_putEmailAddressW(m_pObj,value); }
        }

        
        /// <summary>
        /// The three LastError properties are read-only views taken from the native object.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkCsrU_lastErrorHtmlW(m_pObj)); }
        }

        
        public string LastErrorText {
            get { return ckFromUni(CkCsrU_lastErrorTextW(m_pObj)); }
        }

        
        public string LastErrorXml {
            get { return ckFromUni(CkCsrU_lastErrorXmlW(m_pObj)); }
        }

        
        /// <summary>
        /// Any nonzero native value reads as true, so 2 gives true and 0 gives false; the setter
        /// writes exactly 1 or 0.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkCsrU_getLastMethodSuccessW(m_pObj) != 0); }
            set { CkCsrU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
        }

        
        public string Locality {
            get { return ckFromUni(CkCsrU_localityW(m_pObj)); }
            set { CkCsrU_putLocalityW(m_pObj,value); }
        }

        
        public string State {
            get { return ckFromUni(CkCsrU_stateW(m_pObj)); }
            set { CkCsrU_putStateW(m_pObj,value); }
        }

        
        /// <summary>
        /// Same Int32 mapping as LastMethodSuccess: nonzero reads as true, and the setter writes 1
        /// or 0.
        /// </summary>
        public bool VerboseLogging {
            get { return (CkCsrU_getVerboseLoggingW(m_pObj) != 0); }
            set { CkCsrU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
        }

        
        /// <summary>
        /// Read-only; it comes from the native object, not from a managed constant.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkCsrU_versionW(m_pObj)); }
        }

        
        public bool GenCsrBd(PrivateKey privKey, BinData csrData)
        {
            // A null argument is sent as IntPtr.Zero rather than causing a managed exception here.
            // The Int32 result maps to bool, so 0 gives false and anything else gives true.
            int num = CkCsrU_GenCsrBdW(m_pObj, ((privKey == null) ? (IntPtr.Zero) : (privKey.getImpl())), ((csrData == null) ? (IntPtr.Zero) : (csrData.getImpl())));
            return (num != 0);
        }

        
        public string GenCsrPem(PrivateKey privKey)
        {
            // A null privKey is sent as IntPtr.Zero. The returned pointer goes unchanged to
            // ckFromUni, which produces the managed result.
            IntPtr intPtr = CkCsrU_genCsrPemW(m_pObj, ((privKey == null) ? (IntPtr.Zero) : (privKey.getImpl())));

            return ckFromUni(intPtr);
        }

        
        public string GetSubjectField(string oid)
        {
            // The oid string is passed to the native lookup as given, with no validation on this
            // side.
            IntPtr intPtr = CkCsrU_getSubjectFieldW(m_pObj, oid);

            return ckFromUni(intPtr);
        }

        
        public bool LoadCsrPem(string csrPemStr)
        {
            // The PEM text is marshaled as UTF-16, and a nonzero native result is reported as
            // true.
            int num = CkCsrU_LoadCsrPemW(m_pObj, csrPemStr);
            return (num != 0);
        }

        
        public bool SaveLastError(string path)
        {
            // path names where the native object writes its last error; a nonzero result is
            // reported as true.
            int num = CkCsrU_SaveLastErrorW(m_pObj, path);
            return (num != 0);
        }

        
        public bool SetSubjectField(string oid, string value, string asnType)
        {
            // All three strings are marshaled as UTF-16 and passed through unchanged, so any
            // checking of oid, value or asnType happens natively.
            int num = CkCsrU_SetSubjectFieldW(m_pObj, oid, value, asnType);
            return (num != 0);
        }

    }
}
