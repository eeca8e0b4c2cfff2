namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The main class for working with Xmp objects.
    /// </summary>
    public class Xmp : Chilkat.CkObject
    {
        private IntPtr m_pObj;

        /// <summary>
        /// Creates an instance of the Xmp object.
        /// </summary>
        public Xmp()
        {
            m_pObj = CkXmpU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Wraps a handle produced elsewhere, for example by a native call that returns a new Xmp.
        /// This instance takes ownership: the flag is set, so disposing or finalizing it frees the
        /// handle. The same handle must not be wrapped twice, or it would be disposed twice.
        /// </summary>
        public Xmp(IntPtr pObj)
        {
            this.m_pObj = pObj;
            m_needDisposal = true;
        }

        /// <summary>
        /// Releases the native handle at most once. The flag is cleared and the field is set to
        /// IntPtr.Zero before the native dispose call. A second call, such as the finalizer running
        /// after an explicit dispose, then finds the flag false and does nothing, so the handle is
        /// never freed twice.
        /// </summary>
        protected override void disposeUnmanaged() 
	    { 
		    if (m_needDisposal) 
		    {
			    m_needDisposal = false;
			    // The handle is copied to a local first so the field already reads IntPtr.Zero
			    // while the native object is torn down. Any later getImpl call returns Zero rather
			    // than a freed address.
			    IntPtr tempObj = this.m_pObj;
			    m_pObj = System.IntPtr.Zero;
			    CkXmpU_DisposeW(tempObj);
		    }
	    }

        /// <summary>
        /// The finalizer is the fallback when the object is never disposed explicitly. It goes
        /// through the same guarded path, so it is harmless after an earlier dispose.
        /// </summary>
        ~Xmp()
        {
            this.disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw native pointer without transferring ownership. The pointer is valid only
        /// while this object is alive and undisposed; after disposal it is IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl() { return m_pObj; }

        /// <summary>
        /// Path of the debug log file.
        /// </summary>
        public string DebugLogFilePath {
            get {
                // The native getter returns a pointer to a wide string, which ckFromUni turns into
                // a managed string. The same conversion is used by every string property below.
                return ckFromUni(CkXmpU_debugLogFilePathW(m_pObj));
            }
            set {
                // A null value is passed through to the native side unchanged.
                CkXmpU_putDebugLogFilePathW(m_pObj,value);
            }
        }

        /// <summary>
        /// Equivalent to LastErrorText, but is wrapped in simple HTML (not a complete HTML document with BODY tags, etc.)
        /// </summary>
        public string LastErrorHtml {
            get {
                return ckFromUni(CkXmpU_lastErrorHtmlW(m_pObj));
            }
        }

        /// <summary>
        /// Returns the error message that was logged for the last method or property call.
        /// </summary>
        public string LastErrorText {
            get {
                return ckFromUni(CkXmpU_lastErrorTextW(m_pObj));
            }
        }

        /// <summary>
        /// Equivalent to LastErrorText, but formatted as XML.
        /// </summary>
        public string LastErrorXml {
            get {
                return ckFromUni(CkXmpU_lastErrorXmlW(m_pObj));
            }
        }

        /// <summary>
        /// Indicates the success (true) or failure (false) of the last method called on the object.
        /// </summary>
        public bool LastMethodSuccess {
            get {
                // Any nonzero native value is treated as true, not just 1.
                int val = CkXmpU_getLastMethodSuccessW(m_pObj);
                return (val == 0) ? false : true;
            }
            set {
                // true is sent as 1 and false as 0, matching the int the native setter takes.
                CkXmpU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0);
            }
        }

        /// <summary>
        /// number of embedded objects
        /// </summary>
        public int NumEmbedded {
            get {
                // The count comes from the native object on each read. It changes after loading
                // data or calling RemoveAllEmbedded.
                return CkXmpU_getNumEmbeddedW(m_pObj);
            }
        }

        /// <summary>
        /// Controls how the embedded structure is written when the Xmp.AddStructProp method is called.
        /// </summary>
        public bool StructInnerDescrip {
            get {
                // As with the other flags, any nonzero native value reads back as true.
                int val = CkXmpU_getStructInnerDescripW(m_pObj);
                return (val == 0) ? false : true;
            }
            set {
                // The setting is stored on the native object. It takes effect on later
                // AddStructProp calls, not on structures already written.
                CkXmpU_putStructInnerDescripW(m_pObj,(value == true) ? 1 : 0);
            }
        }

        /// <summary>
        /// When set to true, verbose information is logged.
        /// </summary>
        public bool VerboseLogging {
            get {
                // Any nonzero native value reads back as true.
                int val = CkXmpU_getVerboseLoggingW(m_pObj);
                return (val == 0) ? false : true;
            }
            set {
                CkXmpU_putVerboseLoggingW(m_pObj,(value == true) ? 1 : 0);
            }
        }

        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get {
                return ckFromUni(CkXmpU_versionW(m_pObj));
            }
        }

        /// <summary>
        /// Creates an array of values on an XMP structure
        /// </summary>
        /// <param name="xml">The XML root element</param>
        /// <param name="arrType">The type of array to create</param>
        /// <param name="propName">The XMP property name. Includes the name space prefix, such as "xmpMM:History".</param>
        /// <param name="values">The values to add to the container</param>
        /// <returns>true for success, false for failure</returns>
        public bool AddArray(Chilkat.Xml xml, string arrType, string propName, Chilkat.StringArray values)
        {
            // A null Xml or StringArray is passed to the native side as IntPtr.Zero rather than
            // throwing. Rejecting it, if needed, is left to the native call, whose result maps to
            // false.
            int retval = CkXmpU_AddArrayW(m_pObj, (xml == null) ? System.IntPtr.Zero : xml.getImpl(), arrType, propName, (values == null) ? System.IntPtr.Zero : values.getImpl());
            // The native functions report success as a nonzero int and failure as zero. Every
            // bool-returning method here follows that mapping.
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Adds a new namespace mapping
        /// </summary>
        /// <param name="ns">The namespace</param>
        /// <param name="uri">The Uniform Resource Identifier (URI)</param>
        public void AddNsMapping(string ns, string uri)
        {
            // The native call has no return value, so this method gives no success indication of
            // its own.
            CkXmpU_AddNsMappingW(m_pObj, ns, uri);
        }

        /// <summary>
        /// Sets the value of a simple integer XMP property
        /// </summary>
        /// <param name="iXml">The XML node containing simple XMP properties</param>
        /// <param name="propName">The XMP property name. Includes the name space prefix, such as "xmpMM:VersionID".</param>
        /// <param name="propVal">The int value to set</param>
        /// <returns>true for success, false for failure</returns>
        public bool AddSimpleInt(Chilkat.Xml iXml, string propName, int propVal)
        {
            int retval = CkXmpU_AddSimpleIntW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName, propVal);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Sets the value of a simple string XMP property
        /// </summary>
        /// <param name="iXml">The XML node containing simple XMP properties</param>
        /// <param name="propName">The XMP property name. Includes the name space prefix, such as "xmpMM:DocumentID".</param>
        /// <param name="propVal">The String value to set</param>
        /// <returns>true for success, false for failure</returns>
        public bool AddSimpleStr(Chilkat.Xml iXml, string propName, string propVal)
        {
            int retval = CkXmpU_AddSimpleStrW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName, propVal);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Adds a set of structured properties
        /// </summary>
        /// <param name="iChilkatXml">The XML node containing the NodeId / NodeValue pairs</param>
        /// <param name="structName">The name of the XMP structure. Includes the name space prefix, such as "rdf:li".</param>
        /// <param name="propName">The name of the XMP property. Includes the name space prefix, such as "xmpG:swatchName".</param>
        /// <param name="propValue">The structured property value, such as "Red"</param>
        /// <returns>true for success, false for failure</returns>
        public bool AddStructProp(Chilkat.Xml iChilkatXml, string structName, string propName, string propValue)
        {
            int retval = CkXmpU_AddStructPropW(m_pObj, (iChilkatXml == null) ? System.IntPtr.Zero : iChilkatXml.getImpl(), structName, propName, propValue);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Appends an XMP node to the current instance
        /// </summary>
        /// <param name="iXml">The XML data to be appended</param>
        /// <returns>true for success, false for failure</returns>
        public bool Append(Chilkat.Xml iXml)
        {
            int retval = CkXmpU_AppendW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl());
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Returns the array of values based on an XMP container.
        /// </summary>
        /// <param name="iXml">The XML node containing the array</param>
        /// <param name="propName">The name of the XMP property. Includes the name space prefix, such as "xmpMM:History".</param>
        /// <returns>The array object for success, or null for failure</returns>
        public Chilkat.StringArray GetArray(Chilkat.Xml iXml, string propName)
        {
            // A Zero result means failure or nothing found and becomes null. Any other pointer is
            // wrapped in a new StringArray, which then owns that native object.
            IntPtr retval = CkXmpU_GetArrayW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            if (retval == IntPtr.Zero)
                return null;
            return new Chilkat.StringArray(retval);
        }

        /// <summary>
        /// Returns the embedded XMP document at the given index.
        /// </summary>
        /// <param name="index">The index of the item to return</param>
        /// <returns>The XML object for success, or null for failure</returns>
        public Chilkat.Xml GetEmbedded(int index)
        {
            // Each call returns a new Xml wrapper around a fresh native handle, so calling twice
            // with the same index gives two separate objects. An index outside 0 to NumEmbedded -
            // 1 is handled by the native side; a Zero result becomes null.
            IntPtr retval = CkXmpU_GetEmbeddedW(m_pObj, index);
            if (retval == IntPtr.Zero)
                return null;
            return new Chilkat.Xml(retval);
        }

        /// <summary>
        /// Returns the XML node of an XMP property.
        /// </summary>
        /// <param name="iXml">The XML node containing the property to extract</param>
        /// <param name="propName">The XMP property name</param>
        /// <returns>The XML object for success, or null for failure</returns>
        public Chilkat.Xml GetProperty(Chilkat.Xml iXml, string propName)
        {
            // A Zero result becomes null. Otherwise the returned handle is owned by the new Xml
            // wrapper.
            IntPtr retval = CkXmpU_GetPropertyW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            if (retval == IntPtr.Zero)
                return null;
            return new Chilkat.Xml(retval);
        }

        /// <summary>
        /// Returns the value of a simple integer-based XMP property
        /// </summary>
        /// <param name="iXml">The XML node containing simple XMP properties</param>
        /// <param name="propName">The XMP property name. Includes the name space prefix.</param>
        /// <returns>Value of the integer property</returns>
        public int GetSimpleInt(Chilkat.Xml iXml, string propName)
        {
            // The returned int carries the property value only, so failure cannot be told apart
            // from a stored value by the result. LastMethodSuccess reports whether this call
            // succeeded.
            int retval = CkXmpU_GetSimpleIntW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            return retval;
        }

        /// <summary>
        /// Returns the value of a simple string-based XMP property
        /// </summary>
        /// <param name="iXml">The XML node containing simple XMP properties</param>
        /// <param name="propName">The simple XMP property name. Includes the name space prefix, such as "xmpMM:DocumentID".</param>
        /// <returns>Value of the string that corresponds to the simple XMP property</returns>
        public string GetSimpleStr(Chilkat.Xml iXml, string propName)
        {
            // The native string pointer is converted into a managed string by ckFromUni. Failure
            // is reported through LastMethodSuccess rather than through a distinct return value.
            IntPtr retval = CkXmpU_getSimpleStrW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            string result = ckFromUni(retval);
            return result;
        }

        /// <summary>
        /// Returns the names of the properties of a structure
        /// </summary>
        /// <param name="iXml">The XML node containing the structured properties</param>
        /// <param name="structName">The XMP structure name. Includes the name space prefix, such as "xmpG:Colorants_Entry", or "stEvt:changed"</param>
        /// <returns>The string array of names for success, or null for failure</returns>
        public Chilkat.StringArray GetStructPropNames(Chilkat.Xml iXml, string structName)
        {
            // A Zero result becomes null. Otherwise the new StringArray owns the returned names.
            IntPtr retval = CkXmpU_GetStructPropNamesW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName);
            if (retval == IntPtr.Zero)
                return null;
            return new Chilkat.StringArray(retval);
        }

        /// <summary>
        /// Returns the value of the structured property
        /// </summary>
        /// <param name="iXml">The XML node containing the structured property</param>
        /// <param name="structName">The XMP structure name. Includes the name space prefix, such as "xmpG:Colorants_Entry", or "stEvt:changed"</param>
        /// <param name="propName">The XMP property name. Includes the name space prefix, such as "xmpG:blue".</param>
        /// <returns>The structured value</returns>
        public string GetStructValue(Chilkat.Xml iXml, string structName, string propName)
        {
            // As with GetSimpleStr, only the converted string is returned. Use LastMethodSuccess
            // to tell failure from a real value.
            IntPtr retval = CkXmpU_getStructValueW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName, propName);
            return ckFromUni(retval);
        }

        /// <summary>
        /// Loads an XMP document from a file
        /// </summary>
        /// <param name="filename">The name of the document to load</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadAppFile(string filename)
        {
            // The result reflects only this load; error details are in LastErrorText afterwards.
            int retval = CkXmpU_LoadAppFileW(m_pObj, filename);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Loads an XMP document from a file buffer
        /// </summary>
        /// <param name="fileData">The document data in bytes</param>
        /// <param name="ext">The file name extension, such as "pdf", "XML", or "jpg" which lets the method know how the document
        /// is structured</param>
        /// <returns>true for success, false for failure</returns>
        public bool LoadFromBuffer(byte[] fileData, string ext)
        {
            // The byte array is staged in a native byte-data object for the call. ckFromBytes may
            // also return unmanaged memory that backs it.
            IntPtr inFileData = newCkByteData();
            IntPtr inFileData_ck = ckFromBytes(fileData,inFileData);
            // The native call must finish before either buffer is released, because it reads from
            // inFileData.
            int retval = CkXmpU_LoadFromBufferW(m_pObj, inFileData, ext);
            // The unmanaged copy is freed only when one was allocated, so a Zero result, such as
            // for an empty or null array, skips FreeHGlobal. The byte-data wrapper itself is
            // disposed on every path.
            if (inFileData_ck != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(inFileData_ck);
            disposeCkByteData(inFileData);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Creates a new XMP document
        /// </summary>
        /// <returns>The XML object for success, or null for failure</returns>
        public Chilkat.Xml NewXmp()
        {
            // A Zero result becomes null. Otherwise the returned Xml owns the new document handle.
            IntPtr retval = CkXmpU_NewXmpW(m_pObj);
            if (retval == IntPtr.Zero)
                return null;
            return new Chilkat.Xml(retval);
        }

        /// <summary>
        /// Erases all embedded data in the XMP instance
        /// </summary>
        /// <returns>true for success, false for failure</returns>
        public bool RemoveAllEmbedded()
        {
            // A zero native result becomes false; NumEmbedded shows the remaining count
            // afterwards.
            int retval = CkXmpU_RemoveAllEmbeddedW(m_pObj);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Erases the XMP array
        /// </summary>
        /// <param name="iXml">The XML node containing the array</param>
        /// <param name="propName">The name of the array container. Includes the name space prefix, such as "xmpMM:History".</param>
        /// <returns>true for success, false for failure</returns>
        public bool RemoveArray(Chilkat.Xml iXml, string propName)
        {
            int retval = CkXmpU_RemoveArrayW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Removes a namespace mapping
        /// </summary>
        /// <param name="ns">The namespace to remove</param>
        public void RemoveNsMapping(string ns)
        {
            // No status is returned here either; whether the mapping existed is not reported by
            // this method.
            CkXmpU_RemoveNsMappingW(m_pObj, ns);
        }

        /// <summary>
        /// Erases the property from the XMP container
        /// </summary>
        /// <param name="iXml">The XML node containing the property</param>
        /// <param name="propName">The XMP property name. Includes the name space prefix, such as "xmpMM:DocumentID".</param>
        /// <returns>true for success, false for failure</returns>
        public bool RemoveSimple(Chilkat.Xml iXml, string propName)
        {
            int retval = CkXmpU_RemoveSimpleW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Erases the entire structure from the XMP container
        /// </summary>
        /// <param name="iXml">The XML node containing the structure</param>
        /// <param name="structName">The XMP structure name. Includes the name space prefix, such as "xmpG:Colorants_Entry", or "stEvt:changed"</param>
        /// <returns>true for success, false for failure</returns>
        public bool RemoveStruct(Chilkat.Xml iXml, string structName)
        {
            int retval = CkXmpU_RemoveStructW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Erases the named property from the XMP container
        /// </summary>
        /// <param name="iXml">The XML node containing the structure</param>
        /// <param name="structName">The XMP structure name. Includes the name space prefix, such as "xmpG:Colorants_Entry", or "stEvt:changed"</param>
        /// <param name="propName">The name of the XMP property. Includes the name space prefix, such as "xmpG:swatchName".</param>
        /// <returns>true for success, false for failure</returns>
        public bool RemoveStructProp(Chilkat.Xml iXml, string structName, string propName)
        {
            int retval = CkXmpU_RemoveStructPropW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName, propName);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Saves the document with its XMP data to a file
        /// </summary>
        /// <param name="filename">The name of the output file</param>
        /// <returns>true for success, false for failure</returns>
        public bool SaveAppFile(string filename)
        {
            // The document held by this object is written to the named file; a zero native result
            // becomes false.
            int retval = CkXmpU_SaveAppFileW(m_pObj, filename);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Saves the last-error information to a file
        /// </summary>
        /// <param name="path">The path of the file to save. It can be a relative or absolute path.</param>
        /// <returns>true for success, false for failure</returns>
        public bool SaveLastError(string path)
        {
            // The file receives the error information from the most recent call, so it should be
            // called right after the call of interest.
            int retval = CkXmpU_SaveLastErrorW(m_pObj, path);
            return (retval == 0) ? false : true;
        }

        /// <summary>
        /// Returns the document with its XMP data in a buffer
        /// </summary>
        /// <returns>The data buffer</returns>
        public byte[] SaveToBuffer()
        {
            // The native side fills a byte-data object owned by this method. Its contents are
            // copied into a managed array by ckToBytes before the object is disposed, so the
            // returned array stays valid afterwards.
            IntPtr pRetVal = newCkByteData();
            // The integer status from the native save is not checked. A failed save shows up only
            // as whatever ckToBytes yields from the unfilled buffer, together with
            // LastMethodSuccess.
            CkXmpU_SaveToBufferW(m_pObj, pRetVal);
            byte[] returnVal_tmp = ckToBytes(pRetVal);
            disposeCkByteData(pRetVal);
            return returnVal_tmp;
        }

        /// <summary>
        /// Unlocks the component allowing for the full functionality to be used.
        /// </summary>
        /// <param name="unlockCode">The unlock code</param>
        /// <returns>true for success, false for failure</returns>
        public bool UnlockComponent(string unlockCode)
        {
            // The result comes straight from the native check of the code; the code itself is not
            // examined here.
            int retval = CkXmpU_UnlockComponentW(m_pObj, unlockCode);
            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Every entry point below is bound to the same native library name, and each string
        /// argument is marshalled as a UTF-16 wide string (LPWStr with CharSet.Unicode), which is
        /// what the "W"-suffixed native functions take. Renaming the library here means renaming it
        /// on every import, or some calls will fail to resolve at run time.
        /// </summary>
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_CreateW();
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_DisposeW(IntPtr handle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_lastErrorTextW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_getNumEmbeddedW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_getStructInnerDescripW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_putStructInnerDescripW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_putVerboseLoggingW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_versionW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_AddArrayW(IntPtr objHandle, IntPtr xml, [MarshalAs(UnmanagedType.LPWStr)] string arrType, [MarshalAs(UnmanagedType.LPWStr)] string propName, IntPtr values);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_AddNsMappingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns, [MarshalAs(UnmanagedType.LPWStr)] string uri);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_AddSimpleIntW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName, int propVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_AddSimpleStrW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName, [MarshalAs(UnmanagedType.LPWStr)] string propVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_AddStructPropW(IntPtr objHandle, IntPtr iChilkatXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName, [MarshalAs(UnmanagedType.LPWStr)] string propValue);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_AppendW(IntPtr objHandle, IntPtr iXml);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_GetArrayW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_GetEmbeddedW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_GetPropertyW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_GetSimpleIntW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_getSimpleStrW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_GetStructPropNamesW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_getStructValueW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_LoadAppFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_LoadFromBufferW(IntPtr objHandle, IntPtr fileData, [MarshalAs(UnmanagedType.LPWStr)] string ext);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern IntPtr CkXmpU_NewXmpW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_RemoveAllEmbeddedW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_RemoveArrayW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern void CkXmpU_RemoveNsMappingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_RemoveSimpleW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_RemoveStructW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_RemoveStructPropW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_SaveAppFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_SaveToBufferW(IntPtr objHandle, IntPtr pRetVal);
        [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
        static extern int CkXmpU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
        /// <summary>
        /// Starts false and is set true only by the constructors, because field initializers run
        /// before the constructor body. If a constructor throws before its assignment, nothing is
        /// disposed.
        /// </summary>
        private bool m_needDisposal = false;
    }
}
