namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

    /// <summary>
	/// Base class of all Chilkat classes.
	/// </summary>
    public class CkObject : IDisposable {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CkObject()
        {
        }

        /// <summary>
        /// Override for cleanup by subclass
        /// </summary>
        protected virtual void disposeUnmanaged()
        {
        }

        /// <summary>
        /// Public method for disposing this object
        /// </summary>
        public void Dispose()
        {
            // Release the native object owned by the subclass.
            disposeUnmanaged();

            // Tell the garbage collector this class does not have
            // to be finalized.
            System.GC.SuppressFinalize(this);
        }

        // Helper functions used by the sub-classes for converting the native DLL
        // return values to fit into C# or .net-friendly types.

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Ansi)]
	    private static extern System.IntPtr CkByteData_CreateA();

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Ansi)]
	    private static extern void CkByteData_DisposeA(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Ansi)]
	    private static extern uint CkByteData_getSize(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Ansi)]
	    private static extern System.IntPtr CkByteData_getData(System.IntPtr pObj);

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Ansi)]
	    private static extern void CkByteData_borrowData(System.IntPtr pObj, System.IntPtr pBytes, uint numBytes);

	    /// <summary>
	    /// Returns a new native byte buffer handle; the caller owns it and must release it with
	    /// disposeCkByteData.
	    /// </summary>
	    public System.IntPtr newCkByteData()
	    {
		    return CkByteData_CreateA();
	    }

	    public void disposeCkByteData(System.IntPtr hByteData)
	    {
		    CkByteData_DisposeA(hByteData);
	    }

	    /// <summary>
	    /// Copies the native buffer into a managed array. A zero handle or an empty buffer gives an
	    /// empty array, but if the copy throws, the exception is swallowed and the partly filled
	    /// array is returned.
	    /// </summary>
	    public byte[] ckToBytes(System.IntPtr hByteData)
	    {
		    if (hByteData == System.IntPtr.Zero)
                return new byte[0];

		    byte[] result = null;

		    uint sz = CkByteData_getSize(hByteData);
		    if (sz != 0) {
			    System.IntPtr pByteData = CkByteData_getData(hByteData);
			    try {
				    result = new byte[sz];
				    // The native size is unsigned, so the cast to int assumes the buffer is under
				    // 2 GB; a larger size turns negative here and lands in the empty catch.
				    Marshal.Copy(pByteData,result,0,(int)sz);
			    }
			    catch {
			    }
		    }
		    else {
			    result = new byte[0];
		    }
		    return result;
	    }

	    /// <summary>
	    /// Copies data into unmanaged memory and, when a handle is given, lends that memory to it.
	    /// Null or empty input returns IntPtr.Zero and allocates nothing. The returned pointer came
	    /// from AllocHGlobal, so the caller must keep it alive while the handle borrows it and free
	    /// it with FreeHGlobal afterwards.
	    /// </summary>
	    public System.IntPtr ckFromBytes(byte[] data, System.IntPtr hByteData) 
	    {
		    if (data == null)
			    return System.IntPtr.Zero;

		    System.IntPtr result = System.IntPtr.Zero;
		    int sz = data.Length;
		    if (sz == 0)
			    return result;

		    try {
			    result = Marshal.AllocHGlobal(sz);
			    Marshal.Copy(data,0,result,sz);

			    // With a zero handle the copy is still made and returned, unattached to any native
			    // buffer.
			    if (hByteData != System.IntPtr.Zero) {
				    // Tell the CkByteData to use our copied bytes as its internal byte array.
				    CkByteData_borrowData(hByteData,result,(uint)sz);
			    }
		    }
	        catch {
		    }

		    return result;
	    }

	    /// <summary>
	    /// Native strings come back as UTF-16, so PtrToStringUni reads up to the first null
	    /// character. A zero pointer maps to null rather than an empty string.
	    /// </summary>
	    public static string ckFromUni(System.IntPtr pUni)
	    {
		    if (pUni == System.IntPtr.Zero)
			    return null;

            return Marshal.PtrToStringUni(pUni);
	    }
    }
}
