namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/*
		An HTTP server-side event object.
		See https://developer.mozilla.org/en-US/docs/Web/API/Server-sent_events for 
		more information about the protocol.

	*/
	public class ServerSideEvent : CkObject  {
	    private IntPtr m_pObj = System.IntPtr.Zero;

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSideEventU_CreateW();
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkServerSideEventU_DisposeW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSideEventU_dataW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSideEventU_eventNameW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSideEventU_lastEventIdW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkServerSideEventU_getRetryW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkServerSideEventU_LoadEventW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string eventText);


	    /// <summary>
	    /// Set true by both constructors, so this wrapper always frees its native object, even one
	    /// passed in from elsewhere.
	    /// </summary>
	    bool m_needDisposal = false;

	    public ServerSideEvent()
	    {
		m_pObj = CkServerSideEventU_CreateW();
		m_needDisposal = true;
	    }

	    /// <summary>
	    /// Ownership of p passes to this wrapper; the caller must not free it separately.
	    /// </summary>
	    public ServerSideEvent(IntPtr p)
	    {
		m_pObj = p;
		m_needDisposal = true;
	    }

	    protected override void disposeUnmanaged()
            {
		// Clearing the flag and zeroing the pointer before the native free keeps a later finalizer
		// run from freeing the same object again.
		if (m_needDisposal) {
		    m_needDisposal = false;
		    IntPtr tmp = m_pObj;
		    m_pObj = IntPtr.Zero;
		    CkServerSideEventU_DisposeW(tmp);
		}
            }

	    /// <summary>
	    /// Finalizer fallback when Dispose is never called; it does nothing if the object was
	    /// already freed.
	    /// </summary>
	    ~ServerSideEvent()
	    {
		disposeUnmanaged();
	    }

	    /*
		Returns the unmanaged C DLL pointer for the object. This is used when passing the 
		unmanaged Chilkat C++ object pointer into C#, when some other Chilkat library 
		returns. (The Chilkat C# .NET wrapper classes are wrappers around the native C++ 
		class implementations, and all accesses to the native methods and properties are 
		done via the unmanaged C++ object pointer.)

	    */
	    public IntPtr getImpl()
	    {
		// Valid only until this wrapper is disposed or finalized, after which it is zero.
		return m_pObj;
	    }



	    /*
	    
		The data or content of the server-side event. May be empty if the event name alone carries event semantics. 
		If the server-side event consists of multiple data lines, then Data contains multiple lines. (The data is line-oriented.)
	    
	    */
	    public String Data { 
		get {
		    // Reads the Data of the last loaded event as UTF-16 text through ckFromUni.
		    IntPtr p_data = CkServerSideEventU_dataW(m_pObj);
		    return ckFromUni(p_data); 
		}
	    }

	    /*
	    
		The event name. Can be empty if the data field alone carries the event semantics. 
		If empty, the effective event name would be "message". 
		In a server-side event stream, a single event name cannot have multiple values.
		For example, if the EventName property of the ServerSideEvent object contains "puppy, dog",
		then this is really one event name with a value of "puppy, dog" and not two events names 
		of "puppy" and "dog".
	    
	    */
	    public String EventName { 
		get {
		    IntPtr p_eventName = CkServerSideEventU_eventNameW(m_pObj);
		    return ckFromUni(p_eventName); 
		}
	    }

	    /*
	    
		The last event ID string. May be empty or missing.
	    
	    */
	    public String LastEventId { 
		get {
		    IntPtr p_lastEventId = CkServerSideEventU_lastEventIdW(m_pObj);
		    return ckFromUni(p_lastEventId); 
		}
	    }

	    /*
	    
		The reconnection (retry) time is in milliseconds. 
		This must initially be a user-specific value, 
		higher and lower values would respectively cause the server to suffer 
		more or less load.

	    */
	    public int Retry { 
		// Milliseconds, read from the native object as a plain int.
		get { return CkServerSideEventU_getRetryW(m_pObj); }
	    }



	    /*
	    
		Loads a server-side event.
	    
	    */
	    public bool LoadEvent(string eventText)
	    {
		// Nonzero from the native call means success; the properties above then show this event's
		// fields.
		int methodSuccess = CkServerSideEventU_LoadEventW(m_pObj,eventText);
		return (methodSuccess != 0);
	    }

	}
}
