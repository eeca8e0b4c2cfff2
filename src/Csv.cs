namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CkCsv wraps the Chilkat C++ Csv class  for loading and manipulating of CSV (Comma Separated
    /// Value) files. The delimiter can be any user-defined string, including the case where the
    /// delimiter is the comma. (For example, the delimiter can be the pipe delimiter, "|".)
    /// </summary>
    public class Csv :  CkObject 
    {
        /// <summary>
        /// Handle to the native Csv object; every member passes it to the native library, and it is
        /// set to IntPtr.Zero once disposeUnmanaged has released it.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// All imports use CharSet.Unicode, so strings cross as UTF-16; the "W" entry points are
        /// the wide-character forms that match this.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_CreateW();
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getAutoTrimW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putAutoTrimW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getCrlfW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putCrlfW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_delimiterW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putDelimiterW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getEscapeBackslashW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putEscapeBackslashW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getHasColumnNamesW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putHasColumnNamesW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getNumColumnsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getNumRowsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern void CkCsvU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_versionW(IntPtr pObj);

        /// <summary>
        /// Native methods report success as an int, where zero means failure and any other value
        /// means success; the public wrappers map this to bool.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_DeleteColumnW(IntPtr pObj, int index);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_DeleteColumnByNameW(IntPtr pObj, string columnName);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_DeleteRowW(IntPtr pObj, int index);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getCellW(IntPtr pObj, int row, int col);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getCellByNameW(IntPtr pObj, int rowIndex, string columnName);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getColumnNameW(IntPtr pObj, int index);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_GetIndexW(IntPtr pObj, string columnName);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_GetNumColsW(IntPtr pObj, int row);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_LoadFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_LoadFile2W(IntPtr pObj, string filename, string charset);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_LoadFromStringW(IntPtr pObj, string csvData);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_RowMatchesW(IntPtr pObj, int rowIndex, string matchPattern, int caseSensitive);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SaveFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SaveFile2W(IntPtr pObj, string filename, string charset);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern IntPtr CkCsvU_saveToStringW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SetCellW(IntPtr pObj, int row, int col, string content);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SetCellByNameW(IntPtr pObj, int rowIndex, string columnName, string contentStr);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SetColumnNameW(IntPtr pObj, int index, string columnName);
        [DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
        private static extern int CkCsvU_SortByColumnW(IntPtr pObj, string columnName, int ascending, int caseSensitive);


        /// <summary>
        /// Tracks whether this wrapper still owns a live native object, so the native dispose call
        /// runs at most once across explicit disposal and finalization.
        /// </summary>
        private bool m_needDisposal = false;
        public Csv()
        {
            m_pObj = CkCsvU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public Csv(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// The flag is cleared and the handle zeroed before the native dispose call, so a repeat
        /// call, such as the finalizer after explicit disposal, does nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied to a local so the field is already zero while the native
                // object is being freed.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCsvU_DisposeW(tmp);
            }        
        }
        

        /// <summary>
        /// For internal use only.
        /// </summary>
        ~Csv()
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
        /// Determines if whitespace surrounding the fields is automatically trimmed.
        /// </summary>
        public bool AutoTrim {
            get { 
                int retval;
                // Any nonzero native value is read as true, not only 1.
                if (CkCsvU_getAutoTrimW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                // Booleans are passed to the native side as 1 or 0.
                CkCsvU_putAutoTrimW(m_pObj, value ? 1 : 0);
            }
        }


        /// <summary>
        /// Determines if the line delimiter to be used ("\r\n" vs. "\n").
        /// </summary>
        public bool Crlf {
            get { 
                int retval;
                if (CkCsvU_getCrlfW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkCsvU_putCrlfW(m_pObj, value ? 1 : 0);
            }
        }


        /// <summary>
        /// Verbose logging is appended to this file path when the VerboseLogging property is equal to
        /// true.
        /// </summary>
        public string DebugLogFilePath {
	        get { return ckFromUni(CkCsvU_debugLogFilePathW(m_pObj)); }
	        set { CkCsvU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// The delimiter to be used for separating the columns. The default value is "," (i.e. the comma
        /// separated value with a comma delimiter).
        /// </summary>
        public string Delimiter {
	        // A delimiter may be longer than one character, since it is passed and returned as a
	        // whole string.
	        get { return ckFromUni(CkCsvU_delimiterW(m_pObj)); }
	        set { CkCsvU_putDelimiterW(m_pObj, value); }
        }

        /// <summary>
        /// Determines if backslash characters within double-quoted fields are added as an escape
        /// character ('\').
        /// </summary>
        public bool EscapeBackslash {
            get { 
                int retval;
                if (CkCsvU_getEscapeBackslashW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkCsvU_putEscapeBackslashW(m_pObj, value ? 1 : 0);
            }
        }


        /// <summary>
        /// Determines if columns have names in the header.
        /// </summary>
        public bool HasColumnNames {
            get { 
                int retval;
                if (CkCsvU_getHasColumnNamesW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkCsvU_putHasColumnNamesW(m_pObj, value ? 1 : 0);
            }
        }


        /// <summary>
        /// Provides additional information about the last method call if the method failed.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkCsvU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Provides additional information about the last method call if the method failed.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkCsvU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Provides additional information about the last method call if the method failed.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkCsvU_lastErrorXmlW(m_pObj)); }
        }


        /// <summary>
        /// Indicates if the last method called succeeded or failed.
        /// </summary>
        public bool LastMethodSuccess {
            get { 
                int retval;
                if (CkCsvU_getLastMethodSuccessW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkCsvU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Returns the number of columns.
        /// </summary>
        public int NumColumns {
            // NumColumns takes no row argument; GetNumCols gives the count for one row, which can
            // differ when rows are ragged.
            get { return CkCsvU_getNumColumnsW(m_pObj); }
        }

        /// <summary>
        /// Returns the number of rows.
        /// </summary>
        public int NumRows {
            get { return CkCsvU_getNumRowsW(m_pObj); }
        }

        /// <summary>
        /// Determines whether verbose logging and additional diagnostic information is enabled or not.
        /// </summary>
        public bool VerboseLogging {
            get { 
                int retval;
                if (CkCsvU_getVerboseLoggingW(m_pObj) == 0) {retval = 0;} else { retval = 1;}
                return  (retval != 0);
            }
            set {
                CkCsvU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkCsvU_versionW(m_pObj)); }
        }


        

        /// <summary>
        /// Deletes the specified column. The column is specified by its 0-based index.
        /// </summary>
        public bool DeleteColumn(int index)
        {
            // Indexes are 0-based; the native result decides what an out-of-range index returns,
            // and the wrapper only converts it to bool.
            int retval = CkCsvU_DeleteColumnW(m_pObj, index);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Deletes the column with the given name. Requires the csv to be loaded with column names.
        /// </summary>
        public bool DeleteColumnByName(string columnName)
        {
            // Column names resolve only when the data was loaded with HasColumnNames set, so set
            // that property before loading.
            int retval = CkCsvU_DeleteColumnByNameW(m_pObj, columnName);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Deletes the specified row. The row is specified by its 0-based index.
        /// </summary>
        public bool DeleteRow(int index)
        {
            int retval = CkCsvU_DeleteRowW(m_pObj, index);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Returns the cell contents at a particular indexed position.
        /// </summary>
        public string GetCell(int row, int col)
        {
            // Cell text comes back as a native pointer and is converted by ckFromUni; the result
            // for an out-of-range row or column is whatever that conversion yields.
            IntPtr ptrVal = CkCsvU_getCellW(m_pObj,row,col);
            return ckFromUni(ptrVal);
        }


        /// <summary>
        /// Returns the cell contents at a particular position specified by the row index and
        /// column name.
        /// </summary>
        public string GetCellByName(int rowIndex, string columnName)
        {
            IntPtr ptrVal = CkCsvU_getCellByNameW(m_pObj,rowIndex,columnName);
            return ckFromUni(ptrVal);
        }


        /// <summary>
        /// Returns the name of a particular column.
        /// </summary>
        public string GetColumnName(int index)
        {
            IntPtr ptrVal = CkCsvU_getColumnNameW(m_pObj,index);
            return ckFromUni(ptrVal);
        }


        /// <summary>
        /// Returns the index of a column given its name.
        /// </summary>
        public int GetIndex(string columnName)
        {
            // Whatever int the native side returns is passed back unchanged, including any value
            // it uses for a name it does not find.
            int retval = CkCsvU_GetIndexW(m_pObj,columnName);
            return retval;
        }


        /// <summary>
        /// Returns the number of columns in the given row.
        /// </summary>
        public int GetNumCols(int row)
        {
            // Gives the column count of one row, so it can differ between rows.
            int retval = CkCsvU_GetNumColsW(m_pObj,row);
            return retval;
        }


        /// <summary>
        /// Brings this .csv into memory by loading from an existing file.
        /// </summary>
        public bool LoadFile(string path)
        {
            // Replaces the in-memory table with the file contents; parsing uses the Delimiter,
            // HasColumnNames and AutoTrim settings in force at the time of the call.
            int retval = CkCsvU_LoadFileW(m_pObj, path);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Loads the contents of the CSV from a file using the specified charset.
        /// </summary>
        public bool LoadFile2(string filename, string charset)
        {
            // The charset names the text encoding of the file; LoadFile leaves that choice to the
            // native library.
            int retval = CkCsvU_LoadFile2W(m_pObj, filename, charset);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Loads a CSV from a string.
        /// </summary>
        public bool LoadFromString(string csvData)
        {
            int retval = CkCsvU_LoadFromStringW(m_pObj, csvData);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Returns true if the specificed row has a column that matches matchPattern.
        /// </summary>
        public bool RowMatches(int rowIndex, string matchPattern, bool caseSensitive)
        {
            // The caseSensitive flag is passed to the native side as 1 or 0.
            int retval = CkCsvU_RowMatchesW(m_pObj,rowIndex,matchPattern,((caseSensitive == true) ? 1 : 0));

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Saves the CSV from memory to a file.
        /// </summary>
        public bool SaveFile(string path)
        {
            // Output uses the current Delimiter and Crlf settings, so change these before saving.
            int retval = CkCsvU_SaveFileW(m_pObj, path);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Saves the contents of the CSV to a file, using the specified charset encoding.
        /// </summary>
        public bool SaveFile2(string filename, string charset)
        {
            int retval = CkCsvU_SaveFile2W(m_pObj, filename, charset);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Saves the last-error information to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int retval = CkCsvU_SaveLastErrorW(m_pObj, path);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Saves the member data to a string.
        /// </summary>
        public string SaveToString()
        {
            // Serializes with the same settings as SaveFile but returns text rather than writing a
            // file.
            IntPtr ptrVal = CkCsvU_saveToStringW(m_pObj);
            return ckFromUni(ptrVal);
        }


        /// <summary>
        /// Sets the contents at a specific row and column.
        /// </summary>
        public bool SetCell(int row, int col, string content)
        {
            int retval = CkCsvU_SetCellW(m_pObj, row, col, content);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Sets the contents of a particular cell specified by the row index and column name.
        /// </summary>
        public bool SetCellByName(int rowIndex, string columnName, string contentStr)
        {
            int retval = CkCsvU_SetCellByNameW(m_pObj,rowIndex,columnName,contentStr);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Sets the name of a particular column.
        /// </summary>
        public bool SetColumnName(int index, string columnName)
        {
            int retval = CkCsvU_SetColumnNameW(m_pObj, index, columnName);

            return (retval == 0) ? false : true;
        }


        /// <summary>
        /// Sorts all of the rows by the values of a particular column.
        /// </summary>
        public bool SortByColumn(string columnName, bool ascending, bool caseSensitive)
        {
            // Sorts by column name, so columns must have names; both flags are passed to the
            // native side as 1 or 0.
            int retval = CkCsvU_SortByColumnW(m_pObj,columnName,((ascending == true) ? 1 : 0),((caseSensitive == true) ? 1 : 0));

            return (retval == 0) ? false : true;
        }

    
    }
}
