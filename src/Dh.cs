namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CkDh wraps the Chilkat C++ Dh class for the Diffie-Hellman key agreement protocol
    /// </summary>
    public class Dh :  CkObject 
    {
        /// <summary>
        /// Handle to the native Dh object, zeroed once disposeUnmanaged has released it.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// The imports follow the same Unicode, wide-character convention as the Csv wrapper.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_CreateW();
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkDhU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkDhU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_getGW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkDhU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_pW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkDhU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_versionW(IntPtr pObj);

        /// <summary>
        /// The public value E and the shared key K come back as strings, not numbers, so large
        /// values cross the boundary without overflowing an int.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_createEW(IntPtr pObj, int numBits);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkDhU_findKW(IntPtr pObj, string E);
        /// <summary>
        /// The prime is given by a bit count and exchanged as a string, while the generator G is a
        /// plain int.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_GenPGW(IntPtr pObj, int numBits, int G);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_SetPGW(IntPtr pObj, string p, int g);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkDhU_UnlockComponentW(IntPtr pObj, string unlockCode);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkDhU_UseKnownPrimeW(IntPtr pObj, int index);


        /// <summary>
        /// Ensures the native object is disposed only once across explicit disposal and
        /// finalization.
        /// </summary>
        private bool m_needDisposal = false;
        public Dh()
        {
            m_pObj = CkDhU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public Dh(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// The handle is cleared before release, so later calls on a disposed object pass
        /// IntPtr.Zero to the native side.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkDhU_DisposeW(tmp);
            }        
        }
        

        /// <summary>
        /// For internal use only.
        /// </summary>
        ~Dh()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }



        /// <summary>
        /// Verbose logging is appended to this file path when the VerboseLogging property is equal to
        /// true.
        /// </summary>
        public string DebugLogFilePath {
	        get { return ckFromUni(CkDhU_debugLogFilePathW(m_pObj)); }
	        set { CkDhU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// The generator, which is normally 2 or 5.
        /// </summary>
        public int G {
            // G is read-only here; set it through SetPG, GenPG or UseKnownPrime.
            get { return CkDhU_getGW(m_pObj); }
        }

        /// <summary>
        /// Provides additional information about the last method call if the method failed.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkDhU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Provides additional information about the last method call if the method failed.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkDhU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Provides additional information about the last method call if the method failed.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkDhU_lastErrorXmlW(m_pObj)); }
        }


        /// <summary>
        /// Indicates if the last method called succeeded or failed.
        /// </summary>
        public bool LastMethodSuccess {
            get { 
                int retval;
                if (CkDhU_getLastMethodSuccessW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkDhU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The prime, p.
        /// </summary>
        public string P {
            // P is read-only and returned as a string; set it through SetPG, GenPG or
            // UseKnownPrime.
            get { return ckFromUni(CkDhU_pW(m_pObj)); }
        }

        /// <summary>
        /// Determines whether verbose logging and additional diagnostic information is enabled or not.
        /// </summary>
        public bool VerboseLogging {
            get { 
                int retval;
                if (CkDhU_getVerboseLoggingW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkDhU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkDhU_versionW(m_pObj)); }
        }


        

        /// <summary>
        /// Creates the "public value", named E.
        /// 
        /// This is executed by the server. G and P must both be set prior to calling this method.
        /// numBits is the number of bits for the public value E.
        /// </summary>
        public string CreateE(int numBits)
        {
            // P and G must be set before this call, otherwise there is nothing to compute E from.
            // The resulting E is sent to the peer.
            IntPtr ptrVal = CkDhU_createEW(m_pObj, numBits);
            return ckFromUni(ptrVal);
        }


        /// <summary>
        /// This is called by the client after receiving the server's public value and generator
        /// and prime. Returns the common, shared secret key.
        /// </summary>
        public string FindK(string E)
        {
            // E is the peer's public value; both sides must use the same P and G for their keys to
            // match.
            IntPtr ptrVal = CkDhU_findKW(m_pObj, E);
            return ckFromUni(ptrVal);
        }


        /// <summary>
        /// Generates the generator and prime. It is preferred to call SetPG using a known
        /// generator value and a prime value known to be good.
        /// 
        /// Returns true if successful. Returns false if these values cannot be generated for some reason.
        /// numBits is the number of bits in the prime.
        /// </summary>
        public bool GenPG(int numBits, int G)
        {
            // Generates a fresh prime of numBits bits for the given G, which can take longer than
            // picking a known prime with UseKnownPrime.
            int retval = CkDhU_GenPGW(m_pObj, numBits,G);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Saves the last-error information to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int retval = CkDhU_SaveLastErrorW(m_pObj, path);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Sets the values generator, G, and prime P.
        /// 
        /// Returns true for success, false for failure.
        /// </summary>
        public bool SetPG(string p, int g)
        {
            // Supplies the prime as a string; a false return means the pair was rejected.
            int retval = CkDhU_SetPGW(m_pObj, p, g);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Unlocks the component allowing for the full functionalilty to be used.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            int retval = CkDhU_UnlockComponentW(m_pObj, unlockCode);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Use one of the known-good prime values, selected by index.
        /// </summary>
        public void UseKnownPrime(int index)
        {
            // This call returns no status, so check LastMethodSuccess or P to see whether the
            // index was accepted.
            CkDhU_UseKnownPrimeW(m_pObj,index);
        }

    
    }
}
