namespace Chilkat {
    using System;
    using System.Text;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Holds binary data in memory.
    /// </summary>
    public class BinData : CkObject {
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBinDataU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkBinDataU_DisposeW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkBinDataU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_getNumBytesW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendBdW(IntPtr pObj, IntPtr binData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendBinaryW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendBomW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encData, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendEncodedSbW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendSbW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] String charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_AppendStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_ClearW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_ContentsEqualW(IntPtr pObj, IntPtr binData);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_GetBinaryW(IntPtr pObj, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_GetBinaryChunkW(IntPtr pObj, int offset, int numBytes, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBinDataU_getEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBinDataU_getEncodedChunkW(IntPtr pObj, int offset, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_GetEncodedSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encoding, IntPtr sb);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBinDataU_getStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String charset);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_LoadBinaryW(IntPtr pObj, IntPtr data);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_LoadEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encData, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_LoadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_RemoveChunkW(IntPtr pObj, int offset, int numBytes);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_SecureClearW(IntPtr pObj);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkBinDataU_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);

        private IntPtr m_pObj;
        private bool m_needDisposal = false;

        /**
         * Constructs an instance of BinData.
         *
         */
        public BinData()
        {
            m_pObj = CkBinDataU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// The wrapper takes ownership of p: m_needDisposal is set, so disposal frees it natively.
        /// Do not wrap a handle that something else will also free, or it is freed twice.
        /// </summary>
        public BinData(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Clears the flag and zeroes the handle before the native dispose call, so a second call
        /// (an explicit dispose followed by the finalizer) skips the native dispose and the handle
        /// is freed once. After this, every member passes a zero handle to the native side.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkBinDataU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// The finalizer releases the native object if Dispose was never called. Because of the
        /// guard in disposeUnmanaged, running both is harmless.
        /// </summary>
        ~BinData()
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
         * Indicates the success or failure of the last method called on this object.
         * Assigns a value to LastMethodSuccess.
         * @param value true or false to set the value of the LastMethodSuccess property.
         */
        public bool LastMethodSuccess {
            // The native flag is an int, and any nonzero value reads as true.
            get { int v = CkBinDataU_getLastMethodSuccessW(m_pObj); return (v==0?false:true); }
            // true is stored as 1 and false as 0.
            set { CkBinDataU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }
        /**
         * Returns the number of bytes contained in the object.
         * @return 
         */
        public int NumBytes {
            // Each read queries the native object, so the value reflects the latest append, load
            // or remove.
            get { return CkBinDataU_getNumBytesW(m_pObj); }
        }
        /**
         * Appends Binary data from another BinData object to the end of this object.
         * @param binData 
         * @return true for success, false for failure
         */
        public bool AppendBd(BinData binData)
        {
            // A null argument becomes a zero handle instead of an ArgumentNullException. Whether
            // that fails is decided natively and reported only through the return value.
            int ckResult = CkBinDataU_AppendBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
            return (ckResult == 0 ? false : true);
        }
        /**
         * Appends binary data (raw bytes) to the end of the existing contents.
         * @param data 
         * @return true for success, false for failure
         */
        public bool AppendBinary(byte[] data)
        {
            // The native call gets a byte-data handle built from the array. Any buffer returned by
            // ckFromBytes is freed only after the call has returned, because the native side reads
            // from it during the call. A zero return means there is nothing to free.
            IntPtr ckData_data = newCkByteData();
            IntPtr vptr_data = ckFromBytes(data,ckData_data);
            int ckResult = CkBinDataU_AppendBinaryW(m_pObj, ckData_data);
            if (vptr_data != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(vptr_data);
            }
            // The byte-data handle is disposed on every path. An exception between creating and
            // disposing it would leak it, since there is no try/finally.
            disposeCkByteData(ckData_data);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Appends a byte-order-marker (BOM) according to the character encoding. The charset can
         *be "utf-8", "utf-16", or "utf-32".
         * @param charset 
         * @return true for success, false for failure
         */
        public bool AppendBom(string charset)
        {
            int ckResult = CkBinDataU_AppendBomW(m_pObj, charset);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Appends encoded string data to the end of the existing contents. This method uncodes the string and
         * appends the raw binary 8-bit data.
         * @param encData 
         * @param encoding 
         * @return true for success, false for failure
         */
        public bool AppendEncoded(string encData, string encoding)
        {
            int ckResult = CkBinDataU_AppendEncodedW(m_pObj, encData, encoding);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Appends encoded string data in a StringBuilder.
         * @param sb 
         * @param encoding 
         * @return true for success, false for failure
         */
        public bool AppendEncodedSb(StringBuilder sb, string encoding)
        {
            // A null StringBuilder is passed as a zero handle. The Chilkat StringBuilder here is
            // not System.Text.StringBuilder, even though System.Text is imported.
            int ckResult = CkBinDataU_AppendEncodedSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl(), encoding);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Appends the data in a StringBuilder.
         * @param sb 
         * @param charset 
         * @return true for success, false for failure
         */
        public bool AppendSb(StringBuilder sb, string charset)
        {
            int ckResult = CkBinDataU_AppendSbW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl(), charset);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Appends a string contained in a String to the end of the existing contents.
         * @param str 
         * @param charset 
         * @return true for success, false for failure
         */
        public bool AppendString(string str, string charset)
        {
            int ckResult = CkBinDataU_AppendStringW(m_pObj, str, charset);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Clears the contents.
         * @return true for success, false for failure
         */
        public bool Clear()
        {
            int ckResult = CkBinDataU_ClearW(m_pObj);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Returns true if the contents of this BinData object is equal to the contents of the
         *argument's contents. Otherwise returns false.
         * @param binData 
         * @return 
         */
        public bool ContentsEqual(BinData binData)
        {
            // A null argument is passed as a zero handle, so the comparison result for null comes
            // from the native side.
            int ckResult = CkBinDataU_ContentsEqualW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
            return (ckResult == 0 ? false : true);
        }
        /**
         * Returns the 8-bit binary contents. This method should be used with caution when working with text because
         *it returns the data as a byte array, and thus has no character encoding.
         * @return 
         */
        public byte[] GetBinary()
        {
            // The native return code is ignored here. A failure shows only through
            // LastMethodSuccess or the contents of the returned array, never as an exception.
            IntPtr ckData_pRetVal = newCkByteData();
            CkBinDataU_GetBinaryW(m_pObj, ckData_pRetVal);
            byte[] returnedData = ckToBytes(ckData_pRetVal);
            disposeCkByteData(ckData_pRetVal);
            return returnedData;
        }
        /**
         * Same as GetBinary, but returns only a chunk of the contents starting at offset and continuing for
         *numBytes bytes.
         * @param offset 
         * @param numBytes 
         * @return 
         */
        public byte[] GetBinaryChunk(int offset, int numBytes)
        {
            // offset and numBytes go to the native side unchecked. Negative or out-of-range values
            // are not rejected here, and the result code is discarded as in GetBinary.
            IntPtr ckData_pRetVal = newCkByteData();
            CkBinDataU_GetBinaryChunkW(m_pObj, offset, numBytes, ckData_pRetVal);
            byte[] returnedData = ckToBytes(ckData_pRetVal);
            disposeCkByteData(ckData_pRetVal);
            return returnedData;
        }
        /**
         * Returns the data as an encoded string. The allowable encodings are:
         * base64
         * modBase64
         * base32
         * quoted-printable (or qp, for short)
         * url
         * hex
         * modhex
         * uu
         * csv (comma separated value -decimal)
         * dec (same as csv)
         *
         * @param encoding 
         * @return 
         */
        public string GetEncoded(string encoding)
        {
            // The native call returns a pointer to a UTF-16 string, and ckFromUni converts it to a
            // managed string.
            IntPtr ptr = CkBinDataU_getEncodedW(m_pObj, encoding);
            return ckFromUni(ptr);
        }
        /**
         * This method is like GetEncoded, but returns only the chunk starting at offset and
         *continuing for numBytes bytes.
         * @param offset 
         * @param numBytes 
         * @param encoding 
         * @return 
         */
        public string GetEncodedChunk(int offset, int numBytes, string encoding)
        {
            IntPtr ptr = CkBinDataU_getEncodedChunkW(m_pObj, offset, numBytes, encoding);
            return ckFromUni(ptr);
        }
        /**
         * Returns the data as an encoded string in a StringBuilder object.
         * @param encoding 
         * @param sb 
         * @return true for success, false for failure
         */
        public bool GetEncodedSb(string encoding, StringBuilder sb)
        {
            // The encoded result is written into sb, not returned. With a null sb, the native side
            // receives a zero handle.
            int ckResult = CkBinDataU_GetEncodedSbW(m_pObj, encoding, (sb == null) ? IntPtr.Zero : sb.getImpl());
            return (ckResult == 0 ? false : true);
        }
        /**
         * Returns the 8-bit data as a string encoded with the specified character set.
         * @param charset 
         * @return 
         */
        public string GetString(string charset)
        {
            IntPtr ptr = CkBinDataU_getStringW(m_pObj, charset);
            return ckFromUni(ptr);
        }
        /**
         * Load binary data (raw bytes).
         * @param data 
         * @return true for success, false for failure
         */
        public bool LoadBinary(byte[] data)
        {
            // Same marshalling sequence as AppendBinary. The only difference is that the native
            // call loads rather than appends.
            IntPtr ckData_data = newCkByteData();
            IntPtr vptr_data = ckFromBytes(data,ckData_data);
            int ckResult = CkBinDataU_LoadBinaryW(m_pObj, ckData_data);
            if (vptr_data != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(vptr_data);
            }
            disposeCkByteData(ckData_data);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Loads binary data from encoded string data (such as Base64, hex, etc.)
         * The allowable encodings are:
         * base64
         * modBase64
         * base32
         * quoted-printable (or qp, for short)
         * url
         * hex
         * modhex
         * uu
         * csv (comma separated value -decimal)
         * dec (same as csv)
         *
         * This method uncodes the string and loads the raw binary data.
         * @param encData 
         * @param encoding 
         * @return true for success, false for failure
         */
        public bool LoadEncoded(string encData, string encoding)
        {
            int ckResult = CkBinDataU_LoadEncodedW(m_pObj, encData, encoding);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Loads binary data from a file.
         * @param path 
         * @return true for success, false for failure
         */
        public bool LoadFile(string path)
        {
            int ckResult = CkBinDataU_LoadFileW(m_pObj, path);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Removes a chunk from the contents.
         * @param offset 
         * @param numBytes 
         * @return true for success, false for failure
         */
        public bool RemoveChunk(int offset, int numBytes)
        {
            // offset and numBytes are not validated in managed code. Range errors surface only as
            // a false return.
            int ckResult = CkBinDataU_RemoveChunkW(m_pObj, offset, numBytes);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Zeroes the contents and then calls Clear.
         * @return true for success, false for failure
         */
        public bool SecureClear()
        {
            // The return code comes from the native side, so a false result leaves the zeroing
            // state unknown to the caller.
            int ckResult = CkBinDataU_SecureClearW(m_pObj);
            return (ckResult == 0 ? false : true);
        }
        /**
         * Writes the 8-bit binary data to a file.
         * @param path 
         * @return true for success, false for failure
         */
        public bool WriteFile(string path)
        {
            int ckResult = CkBinDataU_WriteFileW(m_pObj, path);
            return (ckResult == 0 ? false : true);
        }
    }

}
