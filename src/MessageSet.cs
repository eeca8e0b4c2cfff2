namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    /// <summary>
    /// C# wrapper for Chilkat MessageSet
    /// </summary>
    public class MessageSet : CkObject 
    {
 
        private System.IntPtr m_pObj;
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkMessageSetU_CreateW();

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkMessageSetU_DisposeW(IntPtr handle);

        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_getCountW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_getHasUidsW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkMessageSetU_putHasUidsW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkMessageSetU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_ContainsIdW(IntPtr objHandle, int msgId);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_FromCompactStringW(IntPtr objHandle, string str);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_GetIdW(IntPtr objHandle, int index);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkMessageSetU_InsertIdW(IntPtr objHandle, int id);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkMessageSetU_LoadTaskResultW(IntPtr objHandle, IntPtr task);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkMessageSetU_RemoveIdW(IntPtr objHandle, int id);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkMessageSetU_toCommaSeparatedStrW(IntPtr objHandle);
        [DllImport("cyviLin-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkMessageSetU_toCompactStringW(IntPtr objHandle);

        private bool m_needDisposal;
        /// <summary>
        /// Default constructor
        /// </summary>
        public MessageSet() : base()
        {
            m_pObj = CkMessageSetU_CreateW();
            m_needDisposal = true;
        }
        /// <summary>
        /// Wrapping an existing handle still takes ownership: m_needDisposal is true, so disposing
        /// this wrapper frees that native object and the caller must not free it again.
        /// </summary>
        public MessageSet(IntPtr handle)
        {
            m_pObj = handle;
            m_needDisposal = true;
        }

        protected override void disposeUnmanaged()
        {
            // Clearing the flag and zeroing the handle before the native free makes a second call,
            // from Dispose and then the finalizer, a no-op, so the native object is never freed
            // twice.
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = System.IntPtr.Zero;
                // The handle is freed through a local copy because the field is already zero by
                // this point.
                CkMessageSetU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~MessageSet()
        {
            // The finalizer frees the native object only when it was not disposed already, since
            // disposeUnmanaged checks m_needDisposal first.
            disposeUnmanaged();
        }



        /// <summary>
        /// Returns the raw native handle, which is zero after disposal and is valid only while this
        /// wrapper is alive and undisposed.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        public int Count {
            get { return CkMessageSetU_getCountW(m_pObj); }
        }

        public bool HasUids {
            get { 
                // Any nonzero native value counts as true, not only 1.
                int val = CkMessageSetU_getHasUidsW(m_pObj);
                return (val != 0); 
            }
            set {
                // The native side takes an int flag, so true is sent as 1 and false as 0.
                CkMessageSetU_putHasUidsW(m_pObj,(value)?1:0); 
            }
        }

        public bool LastMethodSuccess {
            get { 
                int val = CkMessageSetU_getLastMethodSuccessW(m_pObj);
                return (val != 0); 
            }
            set {
                CkMessageSetU_putLastMethodSuccessW(m_pObj,(value)?1:0); 
            }
        }


        


// method: ContainsId
/// <summary>
/// <para>Returns true if a particular message ID is in the set. For example, suppose the
/// message set was created from the following compact string: "2:3,22:27,34". The ContainsId
/// method would return true if msgId is 2, 3, 22, 23, 24, 25, 26, 27, and 34.</para>
/// </summary>
    public bool ContainsId(int msgId) {
        // The native call returns an int, and only zero maps to false.
        int iRetVal = CkMessageSetU_ContainsIdW(m_pObj,msgId);
        return (iRetVal == 0) ? false : true ;
    }





// method: FromCompactString
/// <summary>
/// <para>Populates the message set with a comma or comma+colon separated list</para>
/// </summary>
/// <param name="str">The compact string</param>
/// <returns>true for success, false for failure</returns>
    public bool FromCompactString(string str) {
        // With "2:3,22:27,34" the set holds 2, 3, 22 to 27 and 34, nine IDs in all.
        int iRetVal = CkMessageSetU_FromCompactStringW(m_pObj,str);
        return (iRetVal == 0) ? false : true ;
    }





// method: GetId
/// <summary>
/// <para>Returns the Nth message ID contained in the message set.</para>
/// </summary>
    public int GetId(int index) {
        // The index is passed straight to the native library with no range check here, so valid
        // indexes are 0 through Count minus 1.
        int result = CkMessageSetU_GetIdW(m_pObj,index);
        return result;
    }





// method: InsertId
/// <summary>
/// <para>Inserts a message ID into the set.</para>
/// </summary>
    public void InsertId(int id) {
        CkMessageSetU_InsertIdW(m_pObj,id);
    }





// method: LoadTaskResult
/// <summary>
/// <para>Loads the message set from the result of an asynchronous task.</para>
/// </summary>
/// <param name="task">Any asynchronous Task object whose result is a MessageSet object serialized in uncompressed Bjson format.</param>
/// <returns>true for success, false for failure</returns>
    public bool LoadTaskResult(Task task) {
            // A null task is sent to the native call as a zero handle rather than raising an
            // exception here.
            IntPtr intPtr_task = (task == null) ? System.IntPtr.Zero : task.getImpl();
        int iRetVal = CkMessageSetU_LoadTaskResultW(m_pObj, intPtr_task);
        return (iRetVal == 0) ? false : true ;
    }





// method: RemoveId
/// <summary>
/// <para>Removes a message ID from the set.</para>
/// </summary>
    public void RemoveId(int id) {
        CkMessageSetU_RemoveIdW(m_pObj,id);
    }





// method: toCommaSeparatedStr
/// <summary>
/// <para>Returns a comma separate string representation of the message set.</para>
/// </summary>
/// <returns>The message set of message ids as a comma separated list such as 1,3,5,13,26,27,28,29.</returns>
    public string ToCommaSeparatedStr() {
        IntPtr ptr = CkMessageSetU_toCommaSeparatedStrW(m_pObj);
        // The native string is returned as a pointer and converted by ckFromUni, so it is read
        // here instead of being marshaled as a string return.
        return ckFromUni(ptr);
    }





// method: toCompactString
/// <summary>
/// <para>Returns a compact string such as "5001" or "5:100,1200,1300:2003"</para>
/// </summary>
/// <returns>The compact string representation of the message set.</returns>
    public string ToCompactString() {
        // Runs of consecutive IDs are joined with a colon, so 5 through 100 appear as "5:100".
        IntPtr ptr = CkMessageSetU_toCompactStringW(m_pObj);
        return ckFromUni(ptr);
    }

    }
}
