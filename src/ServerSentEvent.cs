namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/*
		Use the ServerSentEvent class to handle events received via HTTP resposnes that use
		content-type: text/event-stream.
		
		See https://developer.mozilla.org/en-US/docs/Web/API/Server-sent_events for 
		more information about the protocol.

	*/
	public class ServerSentEvent : CkObject  {
	    /// <summary>
	    /// Zero until a constructor runs and again after disposeUnmanaged, so every native call
	    /// below receives whatever pointer is current, including zero after disposal.
	    /// </summary>
	    private IntPtr m_pObj = System.IntPtr.Zero;

	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSentEventU_CreateW();
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkServerSentEventU_DisposeW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSentEventU_dataW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSentEventU_eventNameW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern IntPtr CkServerSentEventU_lastEventIdW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkServerSentEventU_getLastMethodSuccessW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern void CkServerSentEventU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkServerSentEventU_getRetryW(IntPtr pObj);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    private static extern int CkServerSentEventU_LoadEventW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string eventText);


	    /// <summary>
	    /// Set true by both constructors, so the wrapper always owns the native object, including
	    /// one handed in through the IntPtr constructor.
	    /// </summary>
	    bool m_needDisposal = false;

	    public ServerSentEvent()
	    {
		m_pObj = CkServerSentEventU_CreateW();
		m_needDisposal = true;
	    }

	    /// <summary>
	    /// Takes ownership of p: disposing or finalizing this wrapper frees it, so the caller must
	    /// not free it too or hand the same pointer to a second owning wrapper.
	    /// </summary>
	    public ServerSentEvent(IntPtr p)
	    {
		m_pObj = p;
		m_needDisposal = true;
	    }

	    protected override void disposeUnmanaged()
            {
		// Clearing the flag and the field before the native free makes a second call, from Dispose
		// and then the finalizer, do nothing instead of freeing the same object twice.
		if (m_needDisposal) {
		    m_needDisposal = false;
		    IntPtr tmp = m_pObj;
		    m_pObj = IntPtr.Zero;
		    CkServerSentEventU_DisposeW(tmp);
		}
            }

	    /// <summary>
	    /// Frees the native object if the wrapper was never disposed explicitly.
	    /// </summary>
	    ~ServerSentEvent()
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
		// The pointer stays owned by this wrapper and becomes invalid once it is disposed or
		// finalized.
		return m_pObj;
	    }



	    /*
	    
		This property is provided purely as a convenience for the convenience for the developer.
		It is the "data:" field of the last loaded event
		See the LoadEvent method for more information.
	    
	    */
	    public String Data { 
		get {
		    // The native call returns a pointer to UTF-16 text that ckFromUni turns into a managed
		    // string; it reflects only the most recently loaded event.
		    IntPtr p_data = CkServerSentEventU_dataW(m_pObj);
		    return ckFromUni(p_data); 
		}
	    }

	    /*
	    
		This property is provided purely as a convenience for the convenience for the developer.
		It is the "eventName:" field of the last loaded event
		See the LoadEvent method for more information.
	    
	    */
	    public String EventName { 
		get {
		    IntPtr p_eventName = CkServerSentEventU_eventNameW(m_pObj);
		    return ckFromUni(p_eventName); 
		}
	    }

	    /*
	    
		This property is provided purely as a convenience for the convenience for the developer.
		It is the "lastEventId:" field of the last loaded event
		See the LoadEvent method for more information.
	    
	    */
	    public String LastEventId { 
		get {
		    IntPtr p_lastEventId = CkServerSentEventU_lastEventIdW(m_pObj);
		    return ckFromUni(p_lastEventId); 
		}
	    }

	    /*
	    
		True if the last called Chilkat method was successful; otherwise false.
	    
	    */
	    public bool LastMethodSuccess { 
		get {
		    // The native side reports success as an int, where any nonzero value means true.
		    return CkServerSentEventU_getLastMethodSuccessW(m_pObj) != 0;
		}
		set {
		    // Stored as 1 or 0 to match the int the native side expects.
		    CkServerSentEventU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
		}
	    }

	    /*
	    
		This property is provided purely as a convenience for the convenience for the developer.
		It is the "retry:" field of the last loaded event
		See the LoadEvent method for more information.
	    
	    */
	    public int Retry { 
		get { return CkServerSentEventU_getRetryW(m_pObj); }
	    }



	    /*
	    
		Loads a server sent event. An event may have multiple "data:" fields. The event
		returned in a call to Chilkat.Http.EvHandleResponse has its "data:" fields 
		concatenated together to form a single Data field value. 
	    
	    */
	    public bool LoadEvent(string eventText)
	    {
		// The string is marshalled as a null-terminated UTF-16 pointer; a nonzero result means the
		// event text was loaded.
		int methodSuccess = CkServerSentEventU_LoadEventW(m_pObj,eventText);
		return (methodSuccess != 0);
	    }

	}
}
