/*
 * Wraps one native socket object in a managed class, and almost every member forwards to a single
 * imported native function that takes the stored handle as its first argument. Values are
 * converted at the boundary: booleans go out as 1 or 0 and come back as nonzero-means-true,
 * strings go out as UTF-16 pointers, and strings come back as native pointers that ckFromUni turns
 * into managed strings. Byte arrays pass through short-lived byte-data objects, and other wrapper
 * objects pass as their raw handles, with null becoming IntPtr.Zero. Native calls that create an
 * object return a handle, which is wrapped in a new Socket, Task or Cert, and a zero handle
 * becomes null. The handle is released once in disposeUnmanaged, which the finalizer also calls,
 * and registered callback delegates are kept in fields so they stay reachable while native code
 * can call them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Chilkat {

        /// <summary>
        /// The helpers ckFromUni, ckToBytes, ckFromBytes, newCkByteData and disposeCkByteData are
        /// used unqualified but not declared in this class, so they come from CkObject. CkObject
        /// also declares the disposeUnmanaged member overridden below, so the base class decides
        /// when explicit disposal reaches this class's cleanup.
        /// </summary>
        public class Socket : CkObject
        {
            /// <summary>
            /// The runtime turns a delegate of this type into a native function pointer when it is
            /// passed to CkSocketU_setFnAbortCheckW. The out parameter is marshaled as a 4-byte
            /// BOOL, so a managed true written by the handler reaches native code as a nonzero int
            /// once the handler returns. A handler must assign the out value, because C# requires
            /// every out parameter to be set before returning.
            /// </summary>
            public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

            /// <summary>
            /// Native code passes the first argument as a 4-byte signed integer and reads back the
            /// same kind of 4-byte BOOL out flag as AbortCheck. A handler that sets the flag to
            /// false leaves it as 0 on the native side.
            /// </summary>
            public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

            /// <summary>
            /// Both arguments arrive as native wide-string pointers that the marshaler copies into
            /// managed strings for the duration of the call. Keeping a reference to either string
            /// after the handler returns is safe, because they are ordinary managed strings.
            /// </summary>
            public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)]  string value);

            /// <summary>
            /// There are no marshaling attributes here, so the Int32 uses the default blittable
            /// 4-byte mapping, and the callback returns nothing to native code.
            /// </summary>
            public delegate void TaskIdCompleted(Int32 taskId);

            /// <summary>
            /// Receives a single native wide string, converted by the marshaler to a managed string
            /// before the handler runs.
            /// </summary>
            public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	    /// <summary>
	    /// This is the native object handle that every forwarding call passes first. It is set by a
	    /// constructor and reset to IntPtr.Zero during disposal; members called after disposal
	    /// still forward IntPtr.Zero to the native function.
	    /// </summary>
	    private IntPtr m_pObj;

	    /// <summary>
	    /// Guards the single release of m_pObj. The field starts false, and both constructors set
	    /// it to true, so every wrapper created here owns its handle until disposeUnmanaged clears
	    /// the flag.
	    /// </summary>
	    private bool m_needDisposal = false;

	    // Registered callbacks are kept here so they stay alive while native code holds them.
	    private AbortCheck m_abortCheckCb;
	    /// <summary>
	    /// Each callback kind has its own field. Registering a second delegate of the same kind
	    /// overwrites the earlier reference, after which only the newest delegate is kept reachable
	    /// by this object.
	    /// </summary>
	    private PercentDone m_percentDoneCb;
	    private ProgressInfo m_progressInfoCb;
	    private TaskIdCompleted m_taskIdCompletedCb;
	    private TextData m_textDataCb;

	    /// <summary>
	    /// Creates a new native object through CkSocketU_Create2W, passing 1 for the parameter
	    /// declared as bCallbackOwned. It then marks the handle as owned, so the handle is later
	    /// freed by CkSocketU_DisposeW.
	    /// </summary>
	    public Socket()
	    {
		this.m_pObj = CkSocketU_Create2W(1);
		this.m_needDisposal = true;
	    }

	    /// <summary>
	    /// Adopts an existing native handle and takes ownership of it. AcceptNextConnection,
	    /// AsyncAcceptSocket, CloneSocket and SshOpenChannel all build their results this way, so
	    /// each returned Socket frees its own handle. Passing a handle that another wrapper also
	    /// owns would make both of them dispose it.
	    /// </summary>
	    public Socket(IntPtr p)
	    {
		this.m_pObj = p;
		this.m_needDisposal = true;
	    }

	    /// <summary>
	    /// Releases the native object at most once. Clearing the flag before anything else means a
	    /// second call, from an explicit dispose followed by the finalizer, finds the flag false
	    /// and does nothing.
	    /// </summary>
	    protected override void disposeUnmanaged()
	    {
		if (this.m_needDisposal) {
		    this.m_needDisposal = false;
		    // The handle is copied to a local and the field is zeroed before the native dispose
		    // runs. Any member used afterwards then sees IntPtr.Zero instead of a handle that has
		    // already been freed.
		    IntPtr tmp = this.m_pObj;
		    this.m_pObj = IntPtr.Zero;
		    CkSocketU_DisposeW(tmp);
		}
	    }

	    /// <summary>
	    /// The finalizer runs disposeUnmanaged on the finalizer thread when the object is
	    /// collected. Because disposeUnmanaged clears m_needDisposal on the first call, this is a
	    /// no-op if the object was already disposed through CkObject.
	    /// </summary>
	    ~Socket()
		    {
			disposeUnmanaged();
		    }

	    // Access the internal implementation object.  Use with caution!
	    public IntPtr getImpl()
		    {
			// Returns the raw handle without transferring ownership. This wrapper still disposes
			// it, and after disposal the value returned is IntPtr.Zero. Other wrappers' getImpl
			// results are passed the same way into calls such as InitSslServer, LoadTaskResult and
			// TakeSocket.
			return this.m_pObj;
		    }

            #region Delegate Registration Functions
            /// <summary>
            /// The delegate is stored in the field before it is handed to native code, so it is
            /// already reachable from this object while the native side holds the marshaled
            /// function pointer. Passing null stores null and forwards a null delegate, which the
            /// runtime marshals as a null function pointer.
            /// </summary>
            public void setAbortCheckCb(AbortCheck callbackObj)
	    {
		    m_abortCheckCb = callbackObj;
		    CkSocketU_setFnAbortCheckW(m_pObj, callbackObj);
	    }
            /// <summary>
            /// Follows the same order as setAbortCheckCb: it keeps the managed reference first,
            /// then registers the delegate with the native object under the PercentDone signature.
            /// </summary>
            public void setPercentDoneCb(PercentDone callbackObj)
	    {
		    m_percentDoneCb = callbackObj;
		    CkSocketU_setFnPercentDoneW(m_pObj, callbackObj);
	    }
            /// <summary>
            /// Keeps the ProgressInfo delegate in m_progressInfoCb, then registers it natively.
            /// Replacing it later drops the only reference this class holds to the previous
            /// delegate.
            /// </summary>
            public void setProgressInfoCb(ProgressInfo callbackObj)
	    {
		    m_progressInfoCb = callbackObj;
		    CkSocketU_setFnProgressInfoW(m_pObj, callbackObj);
	    }
            /// <summary>
            /// Stores and registers the TaskIdCompleted handler. Native code receives a function
            /// pointer to a thunk that stays valid only while the delegate object is alive, which
            /// is why the field assignment matters.
            /// </summary>
            public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
	    {
		    m_taskIdCompletedCb = callbackObj;
		    CkSocketU_setFnTaskIdCompletedW(m_pObj, callbackObj);
	    }
            /// <summary>
            /// Stores and registers the TextData handler in the same two steps as the other
            /// setters.
            /// </summary>
            public void setTextDataCb(TextData callbackObj)
	    {
		    m_textDataCb = callbackObj;
		    CkSocketU_setFnTextDataW(m_pObj, callbackObj);
	    }
            #endregion


            // setter
            public bool AbortCurrent {
                // The native getter returns an int, and any nonzero value maps to true. For
                // example, 1 or 2 gives true, and only 0 gives false. Every boolean getter in this
                // class uses this same comparison.
                get {
				bool b;
					if (CkSocketU_getAbortCurrentW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Booleans are sent as 1 for true and 0 for false, the inverse of the getter's
                // mapping.
                CkSocketU_putAbortCurrentW(this.m_pObj, value ? 1 : 0);
                }
            }


            // getter
            public Int32 AcceptFailReason {
                // Read-only, returns the native int unchanged; the wrapper gives no meaning to
                // particular values.
                get { return CkSocketU_getAcceptFailReasonW(this.m_pObj); }
            }


	    // getter
            public bool AsyncAcceptFinished {
                // A read-only flag read straight from native state; it has no setter, so only
                // native code changes it.
                get {
				bool b;
					if (CkSocketU_getAsyncAcceptFinishedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // getter
            public string AsyncAcceptLog {
                // Converts the native string pointer returned for the accept log into a managed
                // string on each read, so two reads return two separate string objects.
                get { return ckFromUni(CkSocketU_asyncAcceptLogW(this.m_pObj)); }
            }


	    // getter
            public bool AsyncAcceptSuccess {
                // Same nonzero test as the other boolean getters. It is read separately from
                // AsyncAcceptFinished, and the wrapper does not combine the two flags.
                get {
				bool b;
					if (CkSocketU_getAsyncAcceptSuccessW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


	    // getter
            public bool AsyncConnectFinished {
                // A read-only boolean, mapped from the native int with the nonzero rule.
                get {
				bool b;
					if (CkSocketU_getAsyncConnectFinishedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // getter
            public string AsyncConnectLog {
                // Each read fetches the log text from native code again; nothing is cached in this
                // wrapper.
                get { return ckFromUni(CkSocketU_asyncConnectLogW(this.m_pObj)); }
            }


	    // getter
            public bool AsyncConnectSuccess {
                // A read-only boolean; 0 from native code gives false, and any other value gives
                // true.
                get {
				bool b;
					if (CkSocketU_getAsyncConnectSuccessW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


	    // getter
            public bool AsyncDnsFinished {
                // A read-only boolean taken from the native DNS state.
                get {
				bool b;
					if (CkSocketU_getAsyncDnsFinishedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // getter
            public string AsyncDnsLog {
                // Converts the native log pointer with ckFromUni on every access.
                get { return ckFromUni(CkSocketU_asyncDnsLogW(this.m_pObj)); }
            }


            // getter
            public string AsyncDnsResult {
                // Returns the native result string as a managed string. The wrapper does not parse
                // or check it.
                get { return ckFromUni(CkSocketU_asyncDnsResultW(this.m_pObj)); }
            }


	    // getter
            public bool AsyncDnsSuccess {
                // A read-only boolean under the nonzero-is-true rule.
                get {
				bool b;
					if (CkSocketU_getAsyncDnsSuccessW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // getter
            public byte[] AsyncReceivedBytes {
                get {
                // A temporary native byte-data object is created for the native getter to fill,
                // because the native function writes into an object it is given rather than
                // returning an array.
                IntPtr vtmp = newCkByteData();
                CkSocketU_getAsyncReceivedBytesW(this.m_pObj, vtmp);
                // The bytes are copied into a managed array before the temporary object is
                // disposed on the next line. Reversing these two steps would read from an object
                // that no longer exists.
                byte[] retval = ckToBytes(vtmp);
                disposeCkByteData(vtmp);
                return retval;
                }
            }


            // getter
            public string AsyncReceivedString {
                // Converts the native string pointer into a managed string on each read.
                get { return ckFromUni(CkSocketU_asyncReceivedStringW(this.m_pObj)); }
            }


	    // getter
            public bool AsyncReceiveFinished {
                // A read-only boolean with the usual nonzero mapping.
                get {
				bool b;
					if (CkSocketU_getAsyncReceiveFinishedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // getter
            public string AsyncReceiveLog {
                // The receive log, fetched and converted on every read.
                get { return ckFromUni(CkSocketU_asyncReceiveLogW(this.m_pObj)); }
            }


	    // getter
            public bool AsyncReceiveSuccess {
                // A read-only boolean; the wrapper keeps no copy, so every read calls into native
                // code.
                get {
				bool b;
					if (CkSocketU_getAsyncReceiveSuccessW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


	    // getter
            public bool AsyncSendFinished {
                // A read-only boolean for the send side, mapped with the nonzero rule.
                get {
				bool b;
					if (CkSocketU_getAsyncSendFinishedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // getter
            public string AsyncSendLog {
                // The send log as a managed string, converted on each access.
                get { return ckFromUni(CkSocketU_asyncSendLogW(this.m_pObj)); }
            }


	    // getter
            public bool AsyncSendSuccess {
                // A read-only boolean under the same nonzero rule.
                get {
				bool b;
					if (CkSocketU_getAsyncSendSuccessW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // setter
            public Int32 BandwidthThrottleDown {
                get {
                    // Returns the native int unchanged; no units or range are enforced in the
                    // wrapper.
                    return CkSocketU_getBandwidthThrottleDownW(this.m_pObj);
                }

                set {
                // Forwards the value as is, with no range check. A negative number reaches native
                // code unchanged.
                CkSocketU_putBandwidthThrottleDownW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 BandwidthThrottleUp {
                get {
                    // Reads the native int value with no conversion.
                    return CkSocketU_getBandwidthThrottleUpW(this.m_pObj);
                }

                set {
                // Passes the int straight to native code; any validation happens there.
                CkSocketU_putBandwidthThrottleUpW(this.m_pObj, value);
                }
            }


            // setter
            public bool BigEndian {
                get {
				bool b;
					// Nonzero from native code gives true.
					if (CkSocketU_getBigEndianW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Writes 1 or 0 to native code depending on the value.
                CkSocketU_putBigEndianW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public string ClientIpAddress {
                get {
                    // Converts the native string pointer each time the property is read.
                    return ckFromUni(CkSocketU_clientIpAddressW(this.m_pObj));
                }

                set {
                // The managed string is marshaled as a UTF-16 pointer for the duration of the call
                // only. A null value is forwarded as a null pointer by the marshaler.
                CkSocketU_putClientIpAddressW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 ClientPort {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getClientPortW(this.m_pObj);
                }

                set {
                // Forwards the int with no check that it is a valid port number; for example,
                // 70000 reaches native code unchanged.
                CkSocketU_putClientPortW(this.m_pObj, value);
                }
            }


            // getter
            public Int32 ConnectFailReason {
                // A read-only int passed through unchanged.
                get { return CkSocketU_getConnectFailReasonW(this.m_pObj); }
            }


            // setter
            public Int32 DebugConnectDelayMs {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getDebugConnectDelayMsW(this.m_pObj);
                }

                set {
                // Forwards the value as is; the wrapper adds no delay of its own.
                CkSocketU_putDebugConnectDelayMsW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 DebugDnsDelayMs {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getDebugDnsDelayMsW(this.m_pObj);
                }

                set {
                // Forwards the int to native code without validation.
                CkSocketU_putDebugDnsDelayMsW(this.m_pObj, value);
                }
            }


            // setter
            public string DebugLogFilePath {
                get {
                    // Reads the path back from native code as a managed string.
                    return ckFromUni(CkSocketU_debugLogFilePathW(this.m_pObj));
                }

                set {
                // Sends the path as a UTF-16 string; the wrapper does not check that the path
                // exists.
                CkSocketU_putDebugLogFilePathW(this.m_pObj, value);
                }
            }


            // getter
            public Int32 ElapsedSeconds {
                // A read-only int from native code; the wrapper does no timing of its own.
                get { return CkSocketU_getElapsedSecondsW(this.m_pObj); }
            }


            // setter
            public Int32 HeartbeatMs {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getHeartbeatMsW(this.m_pObj);
                }

                set {
                // Passes the int through with no clamping, so 0 or a negative number reaches
                // native code as given.
                CkSocketU_putHeartbeatMsW(this.m_pObj, value);
                }
            }


            // setter
            public string HttpProxyAuthMethod {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_httpProxyAuthMethodW(this.m_pObj));
                }

                set {
                // Forwards the string unchanged as UTF-16.
                CkSocketU_putHttpProxyAuthMethodW(this.m_pObj, value);
                }
            }


            // setter
            public string HttpProxyDomain {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_httpProxyDomainW(this.m_pObj));
                }

                set {
                // Forwards the string unchanged.
                CkSocketU_putHttpProxyDomainW(this.m_pObj, value);
                }
            }


            // setter
            public bool HttpProxyForHttp {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getHttpProxyForHttpW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putHttpProxyForHttpW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public string HttpProxyHostname {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_httpProxyHostnameW(this.m_pObj));
                }

                set {
                // Forwards the host name as a UTF-16 string with no format check.
                CkSocketU_putHttpProxyHostnameW(this.m_pObj, value);
                }
            }


            // setter
            public string HttpProxyPassword {
                get {
                    // Returns whatever string native code holds, converted to a managed string.
                    return ckFromUni(CkSocketU_httpProxyPasswordW(this.m_pObj));
                }

                set {
                // Marshals the string for the duration of the native call only; this wrapper keeps
                // no copy of it.
                CkSocketU_putHttpProxyPasswordW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 HttpProxyPort {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getHttpProxyPortW(this.m_pObj);
                }

                set {
                // Forwards the port number with no range check.
                CkSocketU_putHttpProxyPortW(this.m_pObj, value);
                }
            }


            // setter
            public string HttpProxyUsername {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_httpProxyUsernameW(this.m_pObj));
                }

                set {
                // Forwards the string unchanged.
                CkSocketU_putHttpProxyUsernameW(this.m_pObj, value);
                }
            }


	    // getter
            public bool IsConnected {
                get {
				bool b;
					// A read-only boolean, read from native state on every access, so two reads
					// can differ if the native state changes between them.
					if (CkSocketU_getIsConnectedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // setter
            public bool KeepAlive {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getKeepAliveW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putKeepAliveW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public bool KeepSessionLog {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getKeepSessionLogW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false. The text itself is read through SessionLog and
                // cleared by ClearSessionLog.
                CkSocketU_putKeepSessionLogW(this.m_pObj, value ? 1 : 0);
                }
            }


            // getter
            public string LastErrorHtml {
                // Converts the native HTML text to a managed string on each read.
                get { return ckFromUni(CkSocketU_lastErrorHtmlW(this.m_pObj)); }
            }


            // getter
            public string LastErrorText {
                // Converts the native text to a managed string on each read; SaveLastError passes
                // a path to native code instead of returning the text.
                get { return ckFromUni(CkSocketU_lastErrorTextW(this.m_pObj)); }
            }


            // getter
            public string LastErrorXml {
                // Converts the native XML text to a managed string; the wrapper does not parse it.
                get { return ckFromUni(CkSocketU_lastErrorXmlW(this.m_pObj)); }
            }


	    // getter
            public bool LastMethodFailed {
                get {
				bool b;
					// A read-only boolean under the nonzero rule. It is read independently of
					// LastMethodSuccess.
					if (CkSocketU_getLastMethodFailedW(m_pObj) == 0) b = false; else b = true;
				return b;
			}
            }


            // setter
            public bool LastMethodSuccess {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getLastMethodSuccessW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Unlike LastMethodFailed, this flag has a setter, so a caller can write 1 or 0
                // into the native flag directly.
                CkSocketU_putLastMethodSuccessW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public bool ListenIpv6 {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getListenIpv6W(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putListenIpv6W(this.m_pObj, value ? 1 : 0);
                }
            }


            // getter
            public Int32 ListenPort {
                // A read-only int, returned unchanged.
                get { return CkSocketU_getListenPortW(this.m_pObj); }
            }


            // getter
            public string LocalIpAddress {
                // Converts the native string on each read.
                get { return ckFromUni(CkSocketU_localIpAddressW(this.m_pObj)); }
            }


            // getter
            public Int32 LocalPort {
                // A read-only int from native code.
                get { return CkSocketU_getLocalPortW(this.m_pObj); }
            }


            // setter
            public Int32 MaxReadIdleMs {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getMaxReadIdleMsW(this.m_pObj);
                }

                set {
                // Forwards the int without validation.
                CkSocketU_putMaxReadIdleMsW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 MaxSendIdleMs {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getMaxSendIdleMsW(this.m_pObj);
                }

                set {
                // Forwards the int without validation.
                CkSocketU_putMaxSendIdleMsW(this.m_pObj, value);
                }
            }


            // getter
            public string MyIpAddress {
                // Converts the native string on each read; the wrapper performs no lookup itself.
                get { return ckFromUni(CkSocketU_myIpAddressW(this.m_pObj)); }
            }


            // getter
            public Int32 NumReceivedClientCerts {
                // Returns the native count. GetReceivedClientCert takes an index, and the wrapper
                // does not check that index against this count.
                get { return CkSocketU_getNumReceivedClientCertsW(this.m_pObj); }
            }


            // getter
            public Int32 NumSocketsInSet {
                // A read-only int passed through unchanged.
                get { return CkSocketU_getNumSocketsInSetW(this.m_pObj); }
            }


            // getter
            public Int32 NumSslAcceptableClientCAs {
                // Returns the native count used with GetSslAcceptableClientCaDn, which also takes
                // an unchecked index.
                get { return CkSocketU_getNumSslAcceptableClientCAsW(this.m_pObj); }
            }


            // getter
            public Int32 ObjectId {
                // A read-only int from native code, returned unchanged.
                get { return CkSocketU_getObjectIdW(this.m_pObj); }
            }


            // setter
            public Int32 PercentDoneScale {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getPercentDoneScaleW(this.m_pObj);
                }

                set {
                // Forwards the int to native code; any scaling of PercentDone callback values
                // happens there, not here.
                CkSocketU_putPercentDoneScaleW(this.m_pObj, value);
                }
            }


            // setter
            public bool PreferIpv6 {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getPreferIpv6W(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putPreferIpv6W(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public Int32 ReceivedCount {
                get {
                    // Returns the native int unchanged. ReceiveCount returns its own int directly,
                    // and the wrapper does not tie the two together.
                    return CkSocketU_getReceivedCountW(this.m_pObj);
                }

                set {
                // Writes the int into native state with no check.
                CkSocketU_putReceivedCountW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 ReceivedInt {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getReceivedIntW(this.m_pObj);
                }

                set {
                // Writes the int into native state with no check.
                CkSocketU_putReceivedIntW(this.m_pObj, value);
                }
            }


            // getter
            public Int32 ReceiveFailReason {
                // A read-only int passed through unchanged.
                get { return CkSocketU_getReceiveFailReasonW(this.m_pObj); }
            }


            // setter
            public Int32 ReceivePacketSize {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getReceivePacketSizeW(this.m_pObj);
                }

                set {
                // Forwards the size with no minimum or maximum enforced here.
                CkSocketU_putReceivePacketSizeW(this.m_pObj, value);
                }
            }


            // getter
            public string RemoteIpAddress {
                // Converts the native string on each read.
                get { return ckFromUni(CkSocketU_remoteIpAddressW(this.m_pObj)); }
            }


            // getter
            public Int32 RemotePort {
                // A read-only int from native code.
                get { return CkSocketU_getRemotePortW(this.m_pObj); }
            }


            // setter
            public bool RequireSslCertVerify {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getRequireSslCertVerifyW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putRequireSslCertVerifyW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public Int32 SelectorIndex {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSelectorIndexW(this.m_pObj);
                }

                set {
                // Forwards the index with no bounds check against NumSocketsInSet.
                CkSocketU_putSelectorIndexW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 SelectorReadIndex {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSelectorReadIndexW(this.m_pObj);
                }

                set {
                // Forwards the index with no bounds check.
                CkSocketU_putSelectorReadIndexW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 SelectorWriteIndex {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSelectorWriteIndexW(this.m_pObj);
                }

                set {
                // Forwards the index with no bounds check.
                CkSocketU_putSelectorWriteIndexW(this.m_pObj, value);
                }
            }


            // getter
            public Int32 SendFailReason {
                // A read-only int, returned unchanged.
                get { return CkSocketU_getSendFailReasonW(this.m_pObj); }
            }


            // setter
            public Int32 SendPacketSize {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSendPacketSizeW(this.m_pObj);
                }

                set {
                // Forwards the size with no validation.
                CkSocketU_putSendPacketSizeW(this.m_pObj, value);
                }
            }


            // getter
            public string SessionLog {
                // The accumulated log as a managed string; the native text is converted anew on
                // each read.
                get { return ckFromUni(CkSocketU_sessionLogW(this.m_pObj)); }
            }


            // setter
            public string SessionLogEncoding {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_sessionLogEncodingW(this.m_pObj));
                }

                set {
                // Forwards the encoding name as given; the wrapper does not check it against any
                // list.
                CkSocketU_putSessionLogEncodingW(this.m_pObj, value);
                }
            }


            // setter
            public string SocksHostname {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_socksHostnameW(this.m_pObj));
                }

                set {
                // Forwards the host name unchanged.
                CkSocketU_putSocksHostnameW(this.m_pObj, value);
                }
            }


            // setter
            public string SocksPassword {
                get {
                    // Returns the native string converted to a managed string.
                    return ckFromUni(CkSocketU_socksPasswordW(this.m_pObj));
                }

                set {
                // Marshals the value for the call only; this wrapper keeps no copy.
                CkSocketU_putSocksPasswordW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 SocksPort {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSocksPortW(this.m_pObj);
                }

                set {
                // Forwards the port with no range check.
                CkSocketU_putSocksPortW(this.m_pObj, value);
                }
            }


            // setter
            public string SocksUsername {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_socksUsernameW(this.m_pObj));
                }

                set {
                // Forwards the string unchanged.
                CkSocketU_putSocksUsernameW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 SocksVersion {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSocksVersionW(this.m_pObj);
                }

                set {
                // Forwards the int without checking it against any set of allowed values.
                CkSocketU_putSocksVersionW(this.m_pObj, value);
                }
            }


            // setter
            public Int32 SoRcvBuf {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSoRcvBufW(this.m_pObj);
                }

                set {
                // Forwards the buffer size with no validation.
                CkSocketU_putSoRcvBufW(this.m_pObj, value);
                }
            }


            // setter
            public bool SoReuseAddr {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getSoReuseAddrW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putSoReuseAddrW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public Int32 SoSndBuf {
                get {
                    // Returns the native int unchanged.
                    return CkSocketU_getSoSndBufW(this.m_pObj);
                }

                set {
                // Forwards the buffer size with no validation.
                CkSocketU_putSoSndBufW(this.m_pObj, value);
                }
            }


            // setter
            public bool Ssl {
                get {
				bool b;
					// Any nonzero native value reads as true. Connect and AsyncConnectStart also
					// take a separate ssl argument on each call.
					if (CkSocketU_getSslW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putSslW(this.m_pObj, value ? 1 : 0);
                }
            }


            // setter
            public string SslAllowedCiphers {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_sslAllowedCiphersW(this.m_pObj));
                }

                set {
                // Forwards the cipher list string as given, with no parsing in the wrapper.
                CkSocketU_putSslAllowedCiphersW(this.m_pObj, value);
                }
            }


            // setter
            public string SslProtocol {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_sslProtocolW(this.m_pObj));
                }

                set {
                // Forwards the protocol string as given.
                CkSocketU_putSslProtocolW(this.m_pObj, value);
                }
            }


            // setter
            public string StringCharset {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_stringCharsetW(this.m_pObj));
                }

                set {
                // Forwards the charset name unchanged.
                CkSocketU_putStringCharsetW(this.m_pObj, value);
                }
            }


            // setter
            public bool TcpNoDelay {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getTcpNoDelayW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putTcpNoDelayW(this.m_pObj, value ? 1 : 0);
                }
            }


	    // getter
            public string TlsCipherSuite {
                // A read-only string converted from native code.
                get { return ckFromUni(CkSocketU_tlsCipherSuiteW(this.m_pObj)); }
            }


            // setter
            public string TlsPinSet {
                get {
                    // Converts the native string on each read.
                    return ckFromUni(CkSocketU_tlsPinSetW(this.m_pObj));
                }

                set {
                // Forwards the string unchanged; the wrapper does not parse the pin set.
                CkSocketU_putTlsPinSetW(this.m_pObj, value);
                }
            }


            // getter
            public string TlsVersion {
                // A read-only string converted from native code.
                get { return ckFromUni(CkSocketU_tlsVersionW(this.m_pObj)); }
            }


            // setter
            public string UserData {
                get {
                    // Returns the stored string as a new managed string on each read.
                    return ckFromUni(CkSocketU_userDataW(this.m_pObj));
                }

                set {
                // Writes the string into native state. Nothing in this wrapper reads it except the
                // getter above.
                CkSocketU_putUserDataW(this.m_pObj, value);
                }
            }


            // setter
            public bool VerboseLogging {
                get {
				bool b;
					// Any nonzero native value reads as true.
					if (CkSocketU_getVerboseLoggingW(m_pObj) == 0) b = false; else b = true;
				return b;
                }

                set {
                // Sends 1 for true, 0 for false.
                CkSocketU_putVerboseLoggingW(this.m_pObj, value ? 1 : 0);
                }
            }


	    // getter
            public string Version {
                // A read-only string converted from native code on each access.
                get { return ckFromUni(CkSocketU_versionW(this.m_pObj)); }
            }


            // method
            public Socket AcceptNextConnection(Int32 maxWaitMs)
            {
                    // A nonzero handle becomes a new Socket that owns and will dispose it,
                    // independently of this object. A zero handle becomes null, so callers must
                    // check for null before using the result.
                    IntPtr retval = CkSocketU_AcceptNextConnectionW(this.m_pObj, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Socket(retval);
            }

            // method
            public Task AcceptNextConnectionAsync(Int32 maxWaitMs)
            {
                    // Returns a Task wrapper around the native handle, or null when native code
                    // returns zero. The same null-on-zero pattern is used by every Async method
                    // below.
                    IntPtr retval = CkSocketU_AcceptNextConnectionAsyncW(this.m_pObj, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool AddSslAcceptableClientCaDn(string certAuthDN)
            {
                    // Forwards the string and maps the native int to a boolean. For example, 0
                    // gives false and 1 gives true.
                    int retval = CkSocketU_AddSslAcceptableClientCaDnW(this.m_pObj, certAuthDN);
                    return (retval == 0) ? false : true;
            }

            // method
            public void AsyncAcceptAbort()
            {
                    // Forwards to native code with no return value, so the wrapper cannot report
                    // whether anything was running.
                    CkSocketU_AsyncAcceptAbortW(this.m_pObj);
            }

            // method
            public Socket AsyncAcceptSocket()
            {
                    // Wraps the returned handle in a new owning Socket, or returns null for a zero
                    // handle.
                    IntPtr retval = CkSocketU_AsyncAcceptSocketW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Socket(retval);
            }

            // method
            public bool AsyncAcceptStart(Int32 maxWaitMs)
            {
                    // Forwards the wait time unchanged and returns whether native code reported a
                    // nonzero result.
                    int retval = CkSocketU_AsyncAcceptStartW(this.m_pObj, maxWaitMs);
                    return (retval == 0) ? false : true;
            }

            // method
            public void AsyncConnectAbort()
            {
                    // A void forward; no status is returned to the caller.
                    CkSocketU_AsyncConnectAbortW(this.m_pObj);
            }

            // method
            public bool AsyncConnectStart(string hostname, Int32 port, bool ssl, Int32 maxWaitMs)
            {
                    // The ssl flag is sent as an int, for example false as 0. Hostname, port and
                    // wait time pass through unchanged.
                    int retval = CkSocketU_AsyncConnectStartW(this.m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
                    return (retval == 0) ? false : true;
            }

            // method
            public void AsyncDnsAbort()
            {
                    // A void forward with no status.
                    CkSocketU_AsyncDnsAbortW(this.m_pObj);
            }

            // method
            public bool AsyncDnsStart(string hostname, Int32 maxWaitMs)
            {
                    // Forwards the host name and wait time and maps the native int result to a
                    // boolean.
                    int retval = CkSocketU_AsyncDnsStartW(this.m_pObj, hostname, maxWaitMs);
                    return (retval == 0) ? false : true;
            }

            // method
            public void AsyncReceiveAbort()
            {
                    // A void forward with no status.
                    CkSocketU_AsyncReceiveAbortW(this.m_pObj);
            }

            // method
            public bool AsyncReceiveBytes()
            {
                    // Returns only the native start status as a boolean; no data comes back from
                    // this call.
                    int retval = CkSocketU_AsyncReceiveBytesW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool AsyncReceiveBytesN(UInt32 numBytes)
            {
                    // The UInt32 count is passed unchanged as a native unsigned int, so values
                    // above Int32.MaxValue are not truncated here.
                    int retval = CkSocketU_AsyncReceiveBytesNW(this.m_pObj, numBytes);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool AsyncReceiveString()
            {
                    // Maps the native int result to a boolean; the text itself is not returned by
                    // this call.
                    int retval = CkSocketU_AsyncReceiveStringW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool AsyncReceiveToCRLF()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_AsyncReceiveToCRLFW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool AsyncReceiveUntilMatch(string matchStr)
            {
                    // Forwards the match string as UTF-16 and returns the native status as a
                    // boolean.
                    int retval = CkSocketU_AsyncReceiveUntilMatchW(this.m_pObj, matchStr);
                    return (retval == 0) ? false : true;
            }

            // method
            public void AsyncSendAbort()
            {
                    // A void forward with no status.
                    CkSocketU_AsyncSendAbortW(this.m_pObj);
            }

            // method
            public bool AsyncSendByteData(byte[] data)
            {
                    // The data is loaded into a temporary byte-data object. ckFromBytes also
                    // returns a pointer to global memory, or zero, which the wrapper frees with
                    // Marshal.FreeHGlobal once the native call has returned.
                    IntPtr vtmpData = newCkByteData();
                    IntPtr hglobalData_data = ckFromBytes(data,vtmpData);
                    int retval = CkSocketU_AsyncSendByteDataW(this.m_pObj, vtmpData);
                    // The global block is freed only when ckFromBytes returned a nonzero pointer,
                    // and this is done after the native call, so the memory stays valid while
                    // native code runs.
                    if (hglobalData_data != System.IntPtr.Zero) Marshal.FreeHGlobal(hglobalData_data);
                    disposeCkByteData(vtmpData);
                    // The result is converted last, so both temporary allocations are released
                    // before the method returns.
                    return (retval == 0) ? false : true;
            }

            // method
            public bool AsyncSendBytes(byte[] byteData)
            {
                    // Uses the same three-step pattern as AsyncSendByteData: build the byte-data
                    // object, call native code, then free the global block and the byte-data
                    // object in that order.
                    IntPtr vtmpByteData = newCkByteData();
                    IntPtr hglobalByteData_byteData = ckFromBytes(byteData,vtmpByteData);
                    int retval = CkSocketU_AsyncSendBytesW(this.m_pObj, vtmpByteData);
                    if (hglobalByteData_byteData != System.IntPtr.Zero) Marshal.FreeHGlobal(hglobalByteData_byteData);
                    disposeCkByteData(vtmpByteData);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool AsyncSendString(string stringToSend)
            {
                    // Forwards the string as UTF-16; any conversion to a wire charset is left to
                    // native code.
                    int retval = CkSocketU_AsyncSendStringW(this.m_pObj, stringToSend);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool BindAndListen(Int32 port, Int32 backLog)
            {
                    // Port and backlog pass through unchanged, and the native int result becomes a
                    // boolean.
                    int retval = CkSocketU_BindAndListenW(this.m_pObj, port, backLog);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task BindAndListenAsync(Int32 port, Int32 backLog)
            {
                    // Returns a Task wrapper, or null when native code returns a zero handle.
                    IntPtr retval = CkSocketU_BindAndListenAsyncW(this.m_pObj, port, backLog);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public Int32 BindAndListenPortRange(Int32 beginPort, Int32 endPort, Int32 backLog)
            {
                    // Returns the native int unchanged, so the caller interprets the value. For
                    // example, BindAndListenPortRange(5000, 5010, 25) sends those three ints as is
                    // and returns whatever int native code gives back.
                    Int32 retval = CkSocketU_BindAndListenPortRangeW(this.m_pObj, beginPort, endPort, backLog);
                    return retval;
            }

            // method
            public Task BindAndListenPortRangeAsync(Int32 beginPort, Int32 endPort, Int32 backLog)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_BindAndListenPortRangeAsyncW(this.m_pObj, beginPort, endPort, backLog);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string BuildHttpGetRequest(string url)
            {
                    // Native code returns a string pointer that ckFromUni converts. The wrapper
                    // builds no part of the request itself.
                    IntPtr retval = CkSocketU_buildHttpGetRequestW(this.m_pObj, url);
                    return ckFromUni(retval);
            }

            // method
            public Int32 CheckWriteable(Int32 maxWaitMs)
            {
                    // Returns the native int unchanged, without mapping it to a boolean as the
                    // other status methods do.
                    Int32 retval = CkSocketU_CheckWriteableW(this.m_pObj, maxWaitMs);
                    return retval;
            }

            // method
            public Task CheckWriteableAsync(Int32 maxWaitMs)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_CheckWriteableAsyncW(this.m_pObj, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public void ClearSessionLog()
            {
                    // A void forward; the log is cleared only in native state.
                    CkSocketU_ClearSessionLogW(this.m_pObj);
            }

            // method
            public Socket CloneSocket()
            {
                    // The clone gets its own owning wrapper, so disposing either object does not
                    // dispose the other's handle.
                    IntPtr retval = CkSocketU_CloneSocketW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Socket(retval);
            }

            // method
            public bool Close(Int32 maxWaitMs)
            {
                    // Forwards the wait time and returns the native result as a boolean. The
                    // native object and the wrapper's handle stay alive afterward; only disposal
                    // releases them.
                    int retval = CkSocketU_CloseW(this.m_pObj, maxWaitMs);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task CloseAsync(Int32 maxWaitMs)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_CloseAsyncW(this.m_pObj, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool Connect(string hostname, Int32 port, bool ssl, Int32 maxWaitMs)
            {
                    // Converts ssl to 1 or 0 and forwards the host name, port and wait time
                    // unchanged. For example, Connect("host", 443, true, 5000) passes 443, 1 and
                    // 5000.
                    int retval = CkSocketU_ConnectW(this.m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ConnectAsync(string hostname, Int32 port, bool ssl, Int32 maxWaitMs)
            {
                    // Converts the arguments the same way as Connect but returns a Task wrapper,
                    // or null for a zero handle.
                    IntPtr retval = CkSocketU_ConnectAsyncW(this.m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ConvertFromSsl()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_ConvertFromSslW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ConvertFromSslAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ConvertFromSslAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ConvertToSsl()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_ConvertToSslW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ConvertToSslAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ConvertToSslAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public void DnsCacheClear()
            {
                    // A void forward; the wrapper keeps no cache of its own.
                    CkSocketU_DnsCacheClearW(this.m_pObj);
            }

            // method
            public string DnsLookup(string hostname, Int32 maxWaitMs)
            {
                    // Converts the native string result with ckFromUni; the wrapper gives no
                    // separate failure signal beyond what that string holds.
                    IntPtr retval = CkSocketU_dnsLookupW(this.m_pObj, hostname, maxWaitMs);
                    return ckFromUni(retval);
            }

            // method
            public Task DnsLookupAsync(string hostname, Int32 maxWaitMs)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_DnsLookupAsyncW(this.m_pObj, hostname, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public Cert GetMyCert()
            {
                    // Wraps a nonzero handle in a new Cert, or returns null for zero.
                    IntPtr retval = CkSocketU_GetMyCertW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Cert(retval);
            }

            // method
            public Cert GetReceivedClientCert(Int32 index)
            {
                    // The index is forwarded without a bounds check; a zero handle from native
                    // code becomes null.
                    IntPtr retval = CkSocketU_GetReceivedClientCertW(this.m_pObj, index);
                    return (retval == IntPtr.Zero) ? null : new Cert(retval);
            }

            // method
            public string GetSslAcceptableClientCaDn(Int32 index)
            {
                    // Forwards the index without a bounds check and converts the returned string
                    // pointer.
                    IntPtr retval = CkSocketU_getSslAcceptableClientCaDnW(this.m_pObj, index);
                    return ckFromUni(retval);
            }

            // method
            public Cert GetSslServerCert()
            {
                    // Wraps a nonzero handle in a new Cert, or returns null for zero.
                    IntPtr retval = CkSocketU_GetSslServerCertW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Cert(retval);
            }

            // method
            public bool InitSslServer(Cert cert)
            {
                    // A null cert is sent as IntPtr.Zero. Otherwise, the cert's raw handle is
                    // passed and the Cert wrapper keeps ownership of it.
                    int retval = CkSocketU_InitSslServerW(this.m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public bool IsUnlocked()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_IsUnlockedW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool LoadTaskResult(Task task)
            {
                    // Passes the task's handle, or IntPtr.Zero for null. The Task wrapper keeps
                    // ownership, so it must remain undisposed until this call returns.
                    int retval = CkSocketU_LoadTaskResultW(this.m_pObj, (task == null) ? IntPtr.Zero : task.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public bool PollDataAvailable()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_PollDataAvailableW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task PollDataAvailableAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_PollDataAvailableAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveBd(BinData binData)
            {
                    // Received data goes into the caller's BinData through its handle rather than
                    // coming back as a return value. A null argument is sent as IntPtr.Zero.
                    int retval = CkSocketU_ReceiveBdW(this.m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveBdAsync(BinData binData)
            {
                    // Passes the BinData handle into the Task setup. The caller keeps ownership of
                    // the BinData.
                    IntPtr retval = CkSocketU_ReceiveBdAsyncW(this.m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveBdN(UInt32 numBytes, BinData binData)
            {
                    // The UInt32 count and the BinData handle pass through unchanged, and the
                    // result is the native status as a boolean.
                    int retval = CkSocketU_ReceiveBdNW(this.m_pObj, numBytes, (binData == null) ? IntPtr.Zero : binData.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveBdNAsync(UInt32 numBytes, BinData binData)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveBdNAsyncW(this.m_pObj, numBytes, (binData == null) ? IntPtr.Zero : binData.getImpl());
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveByte(bool bUnsigned)
            {
                    // The flag is sent as 1 or 0. The method returns only the native success flag,
                    // not the received byte.
                    int retval = CkSocketU_ReceiveByteW(this.m_pObj, bUnsigned ? 1 : 0);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveByteAsync(bool bUnsigned)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveByteAsyncW(this.m_pObj, bUnsigned ? 1 : 0);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public byte[] ReceiveBytes()
            {
                    // The native call writes into a temporary byte-data object, and its int status
                    // is not examined. The returned array is whatever that object holds after the
                    // call.
                    IntPtr vtmp = newCkByteData();
                    CkSocketU_ReceiveBytesW(this.m_pObj, vtmp);
                    // The bytes are copied to a managed array before the temporary object is
                    // disposed on the next line.
                    byte[] retval = ckToBytes(vtmp);
                    disposeCkByteData(vtmp);
                    return retval;
            }

            // method
            public Task ReceiveBytesAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveBytesAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveBytesENC(string encodingAlg)
            {
                    // Native code returns the received bytes already as a string in the named
                    // encoding, and ckFromUni converts the pointer.
                    IntPtr retval = CkSocketU_receiveBytesENCW(this.m_pObj, encodingAlg);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveBytesENCAsync(string encodingAlg)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveBytesENCAsyncW(this.m_pObj, encodingAlg);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public byte[] ReceiveBytesN(UInt32 numBytes)
            {
                    // Follows the same fill, copy, then dispose order as ReceiveBytes, with the
                    // UInt32 count forwarded unchanged.
                    IntPtr vtmp = newCkByteData();
                    CkSocketU_ReceiveBytesNW(this.m_pObj, numBytes, vtmp);
                    byte[] retval = ckToBytes(vtmp);
                    disposeCkByteData(vtmp);
                    return retval;
            }

            // method
            public Task ReceiveBytesNAsync(UInt32 numBytes)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveBytesNAsyncW(this.m_pObj, numBytes);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveBytesToFile(string appendFilename)
            {
                    // Forwards the file name as UTF-16 and returns the native status as a boolean.
                    // The wrapper does not touch the file.
                    int retval = CkSocketU_ReceiveBytesToFileW(this.m_pObj, appendFilename);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveBytesToFileAsync(string appendFilename)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveBytesToFileAsyncW(this.m_pObj, appendFilename);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public Int32 ReceiveCount()
            {
                    // Returns the native int unchanged, without mapping it to a boolean.
                    Int32 retval = CkSocketU_ReceiveCountW(this.m_pObj);
                    return retval;
            }

            // method
            public Task ReceiveCountAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveCountAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveInt16(bool bigEndian, bool bUnsigned)
            {
                    // Both flags are sent as ints, for example bigEndian true and bUnsigned false
                    // as 1 and 0. Only the success flag is returned.
                    int retval = CkSocketU_ReceiveInt16W(this.m_pObj, bigEndian ? 1 : 0, bUnsigned ? 1 : 0);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveInt16Async(bool bigEndian, bool bUnsigned)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveInt16AsyncW(this.m_pObj, bigEndian ? 1 : 0, bUnsigned ? 1 : 0);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveInt32(bool bigEndian)
            {
                    // The flag is sent as 1 or 0, and only the native success flag is returned.
                    int retval = CkSocketU_ReceiveInt32W(this.m_pObj, bigEndian ? 1 : 0);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveInt32Async(bool bigEndian)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveInt32AsyncW(this.m_pObj, bigEndian ? 1 : 0);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveNBytesENC(UInt32 numBytes, string encodingAlg)
            {
                    // The count and the encoding name pass through unchanged, and the returned
                    // pointer is converted by ckFromUni.
                    IntPtr retval = CkSocketU_receiveNBytesENCW(this.m_pObj, numBytes, encodingAlg);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveNBytesENCAsync(UInt32 numBytes, string encodingAlg)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveNBytesENCAsyncW(this.m_pObj, numBytes, encodingAlg);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool ReceiveSb(StringBuilder sb)
            {
                    // The text goes into the caller's StringBuilder through its handle. This is
                    // the class named StringBuilder resolved in this namespace, which has a
                    // getImpl method; System.Text.StringBuilder has no getImpl, so it is not that
                    // type.
                    int retval = CkSocketU_ReceiveSbW(this.m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public Task ReceiveSbAsync(StringBuilder sb)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveSbAsyncW(this.m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveString()
            {
                    // Converts the native string pointer with ckFromUni.
                    IntPtr retval = CkSocketU_receiveStringW(this.m_pObj);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveStringAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveStringAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveStringMaxN(Int32 maxByteCount)
            {
                    // Forwards the byte limit as a signed int with no check, so a negative value
                    // reaches native code unchanged.
                    IntPtr retval = CkSocketU_receiveStringMaxNW(this.m_pObj, maxByteCount);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveStringMaxNAsync(Int32 maxByteCount)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveStringMaxNAsyncW(this.m_pObj, maxByteCount);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveStringUntilByte(Int32 lookForByte)
            {
                    // The byte value is an Int32, so values outside 0 to 255 are forwarded
                    // unchanged.
                    IntPtr retval = CkSocketU_receiveStringUntilByteW(this.m_pObj, lookForByte);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveStringUntilByteAsync(Int32 lookForByte)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveStringUntilByteAsyncW(this.m_pObj, lookForByte);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveToCRLF()
            {
                    // Converts the native string pointer with ckFromUni.
                    IntPtr retval = CkSocketU_receiveToCRLFW(this.m_pObj);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveToCRLFAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveToCRLFAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public byte[] ReceiveUntilByte(Int32 lookForByte)
            {
                    // Follows the same fill, copy, then dispose sequence as ReceiveBytes; the
                    // native int status is not examined.
                    IntPtr vtmp = newCkByteData();
                    CkSocketU_ReceiveUntilByteW(this.m_pObj, lookForByte, vtmp);
                    byte[] retval = ckToBytes(vtmp);
                    disposeCkByteData(vtmp);
                    return retval;
            }

            // method
            public Task ReceiveUntilByteAsync(Int32 lookForByte)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveUntilByteAsyncW(this.m_pObj, lookForByte);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public string ReceiveUntilMatch(string matchStr)
            {
                    // Forwards the match string as UTF-16 and converts the returned pointer.
                    IntPtr retval = CkSocketU_receiveUntilMatchW(this.m_pObj, matchStr);
                    return ckFromUni(retval);
            }

            // method
            public Task ReceiveUntilMatchAsync(string matchStr)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_ReceiveUntilMatchAsyncW(this.m_pObj, matchStr);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SaveLastError(string path)
            {
                    // Native code writes to the given path, and the wrapper returns only the
                    // status as a boolean.
                    int retval = CkSocketU_SaveLastErrorW(this.m_pObj, path);
                    return (retval == 0) ? false : true;
            }

            // method
            public Int32 SelectForReading(Int32 timeoutMs)
            {
                    // Returns the native int unchanged, so the caller interprets its value.
                    Int32 retval = CkSocketU_SelectForReadingW(this.m_pObj, timeoutMs);
                    return retval;
            }

            // method
            public Task SelectForReadingAsync(Int32 timeoutMs)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SelectForReadingAsyncW(this.m_pObj, timeoutMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public Int32 SelectForWriting(Int32 timeoutMs)
            {
                    // Returns the native int unchanged.
                    Int32 retval = CkSocketU_SelectForWritingW(this.m_pObj, timeoutMs);
                    return retval;
            }

            // method
            public Task SelectForWritingAsync(Int32 timeoutMs)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SelectForWritingAsyncW(this.m_pObj, timeoutMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendBd(BinData binData, UInt32 offset, UInt32 numBytes)
            {
                    // A null BinData becomes IntPtr.Zero. Offset and count are UInt32 and pass
                    // through unchanged; for example, 10 and 5 arrive as 10 and 5, with no check
                    // against the data length.
                    int retval = CkSocketU_SendBdW(this.m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl(), offset, numBytes);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendBdAsync(BinData binData, UInt32 offset, UInt32 numBytes)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendBdAsyncW(this.m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl(), offset, numBytes);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendByte(Int32 value)
            {
                    // The value is an Int32, so anything outside 0 to 255 is forwarded as is, and
                    // any narrowing happens in native code.
                    int retval = CkSocketU_SendByteW(this.m_pObj, value);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendByteAsync(Int32 value)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendByteAsyncW(this.m_pObj, value);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendBytes(byte[] data)
            {
                    // Builds the temporary byte-data object and an optional global block, as the
                    // Async send methods above do.
                    IntPtr vtmpData = newCkByteData();
                    IntPtr hglobalData_data = ckFromBytes(data,vtmpData);
                    int retval = CkSocketU_SendBytesW(this.m_pObj, vtmpData);
                    // The global block is freed only if it was allocated, and only after the
                    // native send has returned.
                    if (hglobalData_data != System.IntPtr.Zero) Marshal.FreeHGlobal(hglobalData_data);
                    disposeCkByteData(vtmpData);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendBytesAsync(byte[] data)
            {
                    // Uses the same allocation pattern as SendBytes, but the native call returns a
                    // Task handle instead of a status.
                    IntPtr vtmpData = newCkByteData();
                    IntPtr hglobalData_data = ckFromBytes(data,vtmpData);
                    IntPtr retval = CkSocketU_SendBytesAsyncW(this.m_pObj, vtmpData);
                    // Both temporary buffers are released as soon as the native call that creates
                    // the task returns, before the caller can run the task.
                    if (hglobalData_data != System.IntPtr.Zero) Marshal.FreeHGlobal(hglobalData_data);
                    disposeCkByteData(vtmpData);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendBytesENC(string encodedBytes, string encodingAlg)
            {
                    // Both strings are forwarded unchanged; the wrapper performs no decoding.
                    int retval = CkSocketU_SendBytesENCW(this.m_pObj, encodedBytes, encodingAlg);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendBytesENCAsync(string encodedBytes, string encodingAlg)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendBytesENCAsyncW(this.m_pObj, encodedBytes, encodingAlg);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendCount(Int32 byteCount)
            {
                    // Forwards the count as a signed int and returns the status as a boolean.
                    int retval = CkSocketU_SendCountW(this.m_pObj, byteCount);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendCountAsync(Int32 byteCount)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendCountAsyncW(this.m_pObj, byteCount);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendInt16(Int32 value, bool bigEndian)
            {
                    // The value is passed as an Int32, so a value outside the 16-bit range reaches
                    // native code unchanged. The endian flag is sent as 1 or 0.
                    int retval = CkSocketU_SendInt16W(this.m_pObj, value, bigEndian ? 1 : 0);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendInt16Async(Int32 value, bool bigEndian)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendInt16AsyncW(this.m_pObj, value, bigEndian ? 1 : 0);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendInt32(Int32 value, bool bigEndian)
            {
                    // The value and the endian flag, as 1 or 0, are forwarded, and the status
                    // comes back as a boolean.
                    int retval = CkSocketU_SendInt32W(this.m_pObj, value, bigEndian ? 1 : 0);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendInt32Async(Int32 value, bool bigEndian)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendInt32AsyncW(this.m_pObj, value, bigEndian ? 1 : 0);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendSb(StringBuilder sb)
            {
                    // Passes the StringBuilder handle, or IntPtr.Zero for null. The caller keeps
                    // ownership.
                    int retval = CkSocketU_SendSbW(this.m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendSbAsync(StringBuilder sb)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendSbAsyncW(this.m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendString(string stringToSend)
            {
                    // Forwards the string as UTF-16 and returns the status as a boolean.
                    int retval = CkSocketU_SendStringW(this.m_pObj, stringToSend);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SendStringAsync(string stringToSend)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SendStringAsyncW(this.m_pObj, stringToSend);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SendWakeOnLan(string macAddress, Int32 port, string ipBroadcastAddr)
            {
                    // The two strings and the port pass through unchanged; the wrapper does not
                    // parse the address.
                    int retval = CkSocketU_SendWakeOnLanW(this.m_pObj, macAddress, port, ipBroadcastAddr);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool SetSslClientCert(Cert cert)
            {
                    // Passes the Cert handle, or IntPtr.Zero for null. The Cert wrapper stays
                    // responsible for disposing it.
                    int retval = CkSocketU_SetSslClientCertW(this.m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
            {
                    // Forwards both strings unchanged; the wrapper never opens the file or checks
                    // the data.
                    int retval = CkSocketU_SetSslClientCertPemW(this.m_pObj, pemDataOrFilename, pemPassword);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
            {
                    // Forwards the file name and password unchanged.
                    int retval = CkSocketU_SetSslClientCertPfxW(this.m_pObj, pfxFilename, pfxPassword);
                    return (retval == 0) ? false : true;
            }

            // method
            public void SleepMs(Int32 millisec)
            {
                    // A void forward; the delay runs inside native code on the calling thread.
                    CkSocketU_SleepMsW(this.m_pObj, millisec);
            }

            // method
            public bool SshAuthenticatePk(string sshLogin, SshKey privateKey)
            {
                    // Passes the SshKey handle, or IntPtr.Zero for null, and returns the status as
                    // a boolean.
                    int retval = CkSocketU_SshAuthenticatePkW(this.m_pObj, sshLogin, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SshAuthenticatePkAsync(string sshLogin, SshKey privateKey)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SshAuthenticatePkAsyncW(this.m_pObj, sshLogin, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SshAuthenticatePw(string sshLogin, string sshPassword)
            {
                    // Forwards both strings as UTF-16 and returns the status as a boolean.
                    int retval = CkSocketU_SshAuthenticatePwW(this.m_pObj, sshLogin, sshPassword);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SshAuthenticatePwAsync(string sshLogin, string sshPassword)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SshAuthenticatePwAsyncW(this.m_pObj, sshLogin, sshPassword);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SshCloseTunnel()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_SshCloseTunnelW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SshCloseTunnelAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SshCloseTunnelAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public Socket SshOpenChannel(string hostname, Int32 port, bool ssl, Int32 maxWaitMs)
            {
                    // The ssl flag is sent as 1 or 0. A nonzero handle becomes a new owning
                    // Socket, separate from this one, and a zero handle becomes null.
                    IntPtr retval = CkSocketU_SshOpenChannelW(this.m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Socket(retval);
            }

            // method
            public Task SshOpenChannelAsync(string hostname, Int32 port, bool ssl, Int32 maxWaitMs)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SshOpenChannelAsyncW(this.m_pObj, hostname, port, ssl ? 1 : 0, maxWaitMs);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool SshOpenTunnel(string sshHostname, Int32 sshPort)
            {
                    // Forwards the host name and port unchanged and returns the status as a
                    // boolean.
                    int retval = CkSocketU_SshOpenTunnelW(this.m_pObj, sshHostname, sshPort);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task SshOpenTunnelAsync(string sshHostname, Int32 sshPort)
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_SshOpenTunnelAsyncW(this.m_pObj, sshHostname, sshPort);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public void StartTiming()
            {
                    // A void forward; the wrapper stores no timing state.
                    CkSocketU_StartTimingW(this.m_pObj);
            }

            // method
            public bool TakeSocket(Socket sock)
            {
                    // Only the other socket's handle is passed, and that wrapper keeps
                    // m_needDisposal set, so it will still dispose its own handle later.
                    int retval = CkSocketU_TakeSocketW(this.m_pObj, (sock == null) ? IntPtr.Zero : sock.getImpl());
                    return (retval == 0) ? false : true;
            }

            // method
            public bool TlsRenegotiate()
            {
                    // Maps the native int result to a boolean.
                    int retval = CkSocketU_TlsRenegotiateW(this.m_pObj);
                    return (retval == 0) ? false : true;
            }

            // method
            public Task TlsRenegotiateAsync()
            {
                    // Returns a Task wrapper, or null for a zero handle.
                    IntPtr retval = CkSocketU_TlsRenegotiateAsyncW(this.m_pObj);
                    return (retval == IntPtr.Zero) ? null : new Task(retval);
            }

            // method
            public bool UnlockComponent(string unlockCode)
            {
                    // Forwards the string unchanged and returns the status as a boolean.
                    int retval = CkSocketU_UnlockComponentW(this.m_pObj, unlockCode);
                    return (retval == 0) ? false : true;
            }

            // method
            public bool UseSsh(Ssh ssh)
            {
                    // Passes the Ssh object's handle, or IntPtr.Zero for null. The Ssh wrapper
                    // keeps ownership.
                    int retval = CkSocketU_UseSshW(this.m_pObj, (ssh == null) ? IntPtr.Zero : ssh.getImpl());
                    return (retval == 0) ? false : true;
            }


	    /// <summary>
	    /// The runtime loads the named native library on the first call to any of these imports. If
	    /// the library or an entry point cannot be found, that first call throws
	    /// DllNotFoundException or EntryPointNotFoundException. CharSet.Unicode makes string
	    /// parameters marshal as UTF-16.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_Create2W(int bCallbackOwned);
	    /// <summary>
	    /// Releases the native object; the only caller in this class is disposeUnmanaged, which
	    /// guards against a second call.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_DisposeW(IntPtr pObj);
	    /// <summary>
	    /// Boolean properties are imported as int-returning functions, and the managed getters
	    /// compare the result with 0.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAbortCurrentW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putAbortCurrentW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAcceptFailReasonW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncAcceptFinishedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncAcceptLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncAcceptSuccessW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncConnectFinishedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncConnectLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncConnectSuccessW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncDnsFinishedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncDnsLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncDnsResultW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncDnsSuccessW(System.IntPtr objHandle);
	    /// <summary>
	    /// Returns void and writes into the byte-data object passed as outBytes. This is why
	    /// AsyncReceivedBytes must create that object before the call and dispose it afterward.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_getAsyncReceivedBytesW(System.IntPtr objHandle, System.IntPtr outBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncReceivedStringW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncReceiveFinishedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncReceiveLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncReceiveSuccessW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncSendFinishedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_asyncSendLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getAsyncSendSuccessW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getBandwidthThrottleDownW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putBandwidthThrottleDownW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getBandwidthThrottleUpW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putBandwidthThrottleUpW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getBigEndianW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putBigEndianW(System.IntPtr objHandle, int newPropVal);
	    /// <summary>
	    /// String getters return IntPtr rather than string, so the marshaler does not try to free
	    /// the native buffer. ckFromUni performs the conversion instead.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_clientIpAddressW(System.IntPtr objHandle);
	    /// <summary>
	    /// Explicit LPWStr agrees with CharSet.Unicode: the string is copied to a temporary UTF-16
	    /// buffer that lives only for the duration of the call.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putClientIpAddressW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getClientPortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putClientPortW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getConnectFailReasonW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getDebugConnectDelayMsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putDebugConnectDelayMsW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getDebugDnsDelayMsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putDebugDnsDelayMsW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_debugLogFilePathW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putDebugLogFilePathW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getElapsedSecondsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getHeartbeatMsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHeartbeatMsW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_httpProxyAuthMethodW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyAuthMethodW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_httpProxyDomainW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyDomainW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getHttpProxyForHttpW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyForHttpW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_httpProxyHostnameW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyHostnameW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_httpProxyPasswordW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyPasswordW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getHttpProxyPortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyPortW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_httpProxyUsernameW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putHttpProxyUsernameW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getIsConnectedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getKeepAliveW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putKeepAliveW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getKeepSessionLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putKeepSessionLogW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_lastErrorHtmlW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_lastErrorTextW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_lastErrorXmlW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getLastMethodFailedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getLastMethodSuccessW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putLastMethodSuccessW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getListenIpv6W(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putListenIpv6W(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getListenPortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_localIpAddressW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getLocalPortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getMaxReadIdleMsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putMaxReadIdleMsW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getMaxSendIdleMsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putMaxSendIdleMsW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_myIpAddressW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getNumReceivedClientCertsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getNumSocketsInSetW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getNumSslAcceptableClientCAsW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getObjectIdW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getPercentDoneScaleW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putPercentDoneScaleW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getPreferIpv6W(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putPreferIpv6W(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getReceivedCountW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putReceivedCountW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getReceivedIntW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putReceivedIntW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getReceiveFailReasonW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getReceivePacketSizeW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putReceivePacketSizeW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_remoteIpAddressW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getRemotePortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getRequireSslCertVerifyW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putRequireSslCertVerifyW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSelectorIndexW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSelectorIndexW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSelectorReadIndexW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSelectorReadIndexW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSelectorWriteIndexW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSelectorWriteIndexW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSendFailReasonW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSendPacketSizeW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSendPacketSizeW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_sessionLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_sessionLogEncodingW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSessionLogEncodingW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_socksHostnameW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSocksHostnameW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_socksPasswordW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSocksPasswordW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSocksPortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSocksPortW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_socksUsernameW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSocksUsernameW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSocksVersionW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSocksVersionW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSoRcvBufW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSoRcvBufW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSoReuseAddrW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSoReuseAddrW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSoSndBufW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSoSndBufW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getSslW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSslW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_sslAllowedCiphersW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSslAllowedCiphersW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_sslProtocolW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putSslProtocolW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_stringCharsetW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putStringCharsetW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getTcpNoDelayW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putTcpNoDelayW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_tlsCipherSuiteW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_tlsPinSetW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putTlsPinSetW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_tlsVersionW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_userDataW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putUserDataW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_getVerboseLoggingW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_putVerboseLoggingW(System.IntPtr objHandle, int newPropVal);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_versionW(System.IntPtr objHandle);
	    /// <summary>
	    /// Object-creating imports return a raw IntPtr, and the managed caller chooses which
	    /// wrapper type to build around it.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_AcceptNextConnectionW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_AcceptNextConnectionAsyncW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AddSslAcceptableClientCaDnW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string certAuthDN);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_AsyncAcceptAbortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_AsyncAcceptSocketW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncAcceptStartW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_AsyncConnectAbortW(System.IntPtr objHandle);
	    /// <summary>
	    /// The boolean ssl argument is declared as int here, which is why the managed caller
	    /// converts it to 1 or 0.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncConnectStartW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port, int ssl, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_AsyncDnsAbortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncDnsStartW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_AsyncReceiveAbortW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncReceiveBytesW(System.IntPtr objHandle);
	    /// <summary>
	    /// Counts are declared UInt32 on both sides, so no sign conversion happens at this
	    /// boundary.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncReceiveBytesNW(System.IntPtr objHandle, UInt32 numBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncReceiveStringW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncReceiveToCRLFW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncReceiveUntilMatchW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string matchStr);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_AsyncSendAbortW(System.IntPtr objHandle);
	    /// <summary>
	    /// Takes a byte-data object handle rather than a managed array. Callers fill it with
	    /// ckFromBytes before the call and free it afterward.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncSendByteDataW(System.IntPtr objHandle, System.IntPtr data);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncSendBytesW(System.IntPtr objHandle, System.IntPtr byteData);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_AsyncSendStringW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string stringToSend);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_BindAndListenW(System.IntPtr objHandle, int port, int backLog);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_BindAndListenAsyncW(System.IntPtr objHandle, int port, int backLog);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_BindAndListenPortRangeW(System.IntPtr objHandle, int beginPort, int endPort, int backLog);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_BindAndListenPortRangeAsyncW(System.IntPtr objHandle, int beginPort, int endPort, int backLog);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_buildHttpGetRequestW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string url);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_CheckWriteableW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_CheckWriteableAsyncW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_ClearSessionLogW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_CloneSocketW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_CloseW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_CloseAsyncW(System.IntPtr objHandle, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ConnectW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port, int ssl, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ConnectAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port, int ssl, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ConvertFromSslW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ConvertFromSslAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ConvertToSslW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ConvertToSslAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_DnsCacheClearW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_dnsLookupW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_DnsLookupAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_GetMyCertW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_GetReceivedClientCertW(System.IntPtr objHandle, int index);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_getSslAcceptableClientCaDnW(System.IntPtr objHandle, int index);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_GetSslServerCertW(System.IntPtr objHandle);
	    /// <summary>
	    /// Wrapper objects cross as plain IntPtr handles, with no marshaling of the managed object
	    /// itself.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_InitSslServerW(System.IntPtr objHandle, System.IntPtr cert);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_IsUnlockedW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_LoadTaskResultW(System.IntPtr objHandle, System.IntPtr task);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_PollDataAvailableW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_PollDataAvailableAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveBdW(System.IntPtr objHandle, System.IntPtr binData);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveBdAsyncW(System.IntPtr objHandle, System.IntPtr binData);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveBdNW(System.IntPtr objHandle, UInt32 numBytes, System.IntPtr binData);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveBdNAsyncW(System.IntPtr objHandle, UInt32 numBytes, System.IntPtr binData);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveByteW(System.IntPtr objHandle, int bUnsigned);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveByteAsyncW(System.IntPtr objHandle, int bUnsigned);
	    /// <summary>
	    /// Declared to return int, but ReceiveBytes does not read the value.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveBytesW(System.IntPtr objHandle, System.IntPtr outBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveBytesAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveBytesENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string encodingAlg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveBytesENCAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string encodingAlg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveBytesNW(System.IntPtr objHandle, UInt32 numBytes, System.IntPtr outBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveBytesNAsyncW(System.IntPtr objHandle, UInt32 numBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveBytesToFileW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string appendFilename);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveBytesToFileAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string appendFilename);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveCountW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveCountAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveInt16W(System.IntPtr objHandle, int bigEndian, int bUnsigned);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveInt16AsyncW(System.IntPtr objHandle, int bigEndian, int bUnsigned);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveInt32W(System.IntPtr objHandle, int bigEndian);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveInt32AsyncW(System.IntPtr objHandle, int bigEndian);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveNBytesENCW(System.IntPtr objHandle, UInt32 numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string encodingAlg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveNBytesENCAsyncW(System.IntPtr objHandle, UInt32 numBytes, [MarshalAs(UnmanagedType.LPWStr)]  string encodingAlg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveSbW(System.IntPtr objHandle, System.IntPtr sb);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveSbAsyncW(System.IntPtr objHandle, System.IntPtr sb);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveStringW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveStringAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveStringMaxNW(System.IntPtr objHandle, int maxByteCount);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveStringMaxNAsyncW(System.IntPtr objHandle, int maxByteCount);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveStringUntilByteW(System.IntPtr objHandle, int lookForByte);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveStringUntilByteAsyncW(System.IntPtr objHandle, int lookForByte);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveToCRLFW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveToCRLFAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_ReceiveUntilByteW(System.IntPtr objHandle, int lookForByte, System.IntPtr outBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveUntilByteAsyncW(System.IntPtr objHandle, int lookForByte);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_receiveUntilMatchW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string matchStr);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_ReceiveUntilMatchAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string matchStr);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SaveLastErrorW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string path);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SelectForReadingW(System.IntPtr objHandle, int timeoutMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SelectForReadingAsyncW(System.IntPtr objHandle, int timeoutMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SelectForWritingW(System.IntPtr objHandle, int timeoutMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SelectForWritingAsyncW(System.IntPtr objHandle, int timeoutMs);
	    /// <summary>
	    /// The BinData handle and the two unsigned ints match the managed SendBd parameters one to
	    /// one.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendBdW(System.IntPtr objHandle, System.IntPtr binData, UInt32 offset, UInt32 numBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendBdAsyncW(System.IntPtr objHandle, System.IntPtr binData, UInt32 offset, UInt32 numBytes);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendByteW(System.IntPtr objHandle, int value);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendByteAsyncW(System.IntPtr objHandle, int value);
	    /// <summary>
	    /// Reads from the prepared byte-data object and returns a status int that SendBytes maps to
	    /// a boolean.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendBytesW(System.IntPtr objHandle, System.IntPtr data);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendBytesAsyncW(System.IntPtr objHandle, System.IntPtr data);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendBytesENCW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)]  string encodingAlg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendBytesENCAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)]  string encodingAlg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendCountW(System.IntPtr objHandle, int byteCount);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendCountAsyncW(System.IntPtr objHandle, int byteCount);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendInt16W(System.IntPtr objHandle, int value, int bigEndian);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendInt16AsyncW(System.IntPtr objHandle, int value, int bigEndian);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendInt32W(System.IntPtr objHandle, int value, int bigEndian);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendInt32AsyncW(System.IntPtr objHandle, int value, int bigEndian);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendSbW(System.IntPtr objHandle, System.IntPtr sb);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendSbAsyncW(System.IntPtr objHandle, System.IntPtr sb);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendStringW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string stringToSend);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SendStringAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string stringToSend);
	    /// <summary>
	    /// Two wide strings and an int port; the managed wrapper adds no conversion beyond UTF-16
	    /// marshaling.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SendWakeOnLanW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string macAddress, int port, [MarshalAs(UnmanagedType.LPWStr)]  string ipBroadcastAddr);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SetSslClientCertW(System.IntPtr objHandle, System.IntPtr cert);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SetSslClientCertPemW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string pemDataOrFilename, [MarshalAs(UnmanagedType.LPWStr)]  string pemPassword);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SetSslClientCertPfxW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)]  string pfxPassword);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_SleepMsW(System.IntPtr objHandle, int millisec);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SshAuthenticatePkW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string sshLogin, System.IntPtr privateKey);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SshAuthenticatePkAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string sshLogin, System.IntPtr privateKey);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SshAuthenticatePwW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string sshLogin, [MarshalAs(UnmanagedType.LPWStr)]  string sshPassword);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SshAuthenticatePwAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string sshLogin, [MarshalAs(UnmanagedType.LPWStr)]  string sshPassword);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SshCloseTunnelW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SshCloseTunnelAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SshOpenChannelW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port, int ssl, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SshOpenChannelAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string hostname, int port, int ssl, int maxWaitMs);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_SshOpenTunnelW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string sshHostname, int sshPort);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_SshOpenTunnelAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string sshHostname, int sshPort);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_StartTimingW(System.IntPtr objHandle);
	    /// <summary>
	    /// Receives another object's handle. Ownership on the managed side is not changed by this
	    /// declaration.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_TakeSocketW(System.IntPtr objHandle, System.IntPtr sock);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_TlsRenegotiateW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern IntPtr CkSocketU_TlsRenegotiateAsyncW(System.IntPtr objHandle);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_UnlockComponentW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]  string unlockCode);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern int CkSocketU_UseSshW(System.IntPtr objHandle, System.IntPtr ssh);
	    /// <summary>
	    /// The delegate parameter is marshaled as a function pointer to a runtime thunk, which is
	    /// why the setter also keeps the delegate in a field.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_setFnAbortCheckW(System.IntPtr objHandle, AbortCheck fnArg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_setFnPercentDoneW(System.IntPtr objHandle, PercentDone fnArg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_setFnProgressInfoW(System.IntPtr objHandle, ProgressInfo fnArg);
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_setFnTaskIdCompletedW(System.IntPtr objHandle, TaskIdCompleted fnArg);
	    /// <summary>
	    /// The last registration import. It uses the TextData signature, so native code passes one
	    /// wide string per call.
	    /// </summary>
	    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	    static extern void CkSocketU_setFnTextDataW(System.IntPtr objHandle, TextData fnArg);
	}
}
