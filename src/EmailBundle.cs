/*
 * Wraps a native email-bundle object behind a managed class. A constructor either creates or
 * adopts a native handle kept in m_pObj, and the properties and operations pass that handle and
 * their arguments to imported native functions. disposeUnmanaged releases the handle once. Native
 * int results become bools by testing for nonzero, native string pointers go through ckFromUni,
 * and returned object handles are wrapped in new Email or StringArray objects, or become null when
 * the handle is zero. Calls belong before disposal, since disposal sets the stored handle to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	public class EmailBundle : CkObject
	{
		/// <summary>
		/// Passed as the first argument to each native call; set by a constructor and zeroed on
		/// disposal, so later calls see zero rather than a freed address.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Each import binds one native entry point by name; CharSet.Unicode marshals string
		/// parameters as UTF-16, while string results come back as raw IntPtr values that the
		/// wrapper converts itself.
		/// </summary>
		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_CreateW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_CreateW();

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_DisposeW(IntPtr objHandle);


		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_debugLogFilePathW(IntPtr objHandle);
		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_putDebugLogFilePathW(IntPtr objHandle, string newVal);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_lastErrorHtmlW(IntPtr objHandle);


		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_lastErrorTextW(IntPtr objHandle);


		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_lastErrorXmlW(IntPtr objHandle);


		/// <summary>
		/// Boolean-like flags cross the boundary as int, and the wrappers map zero to false and any
		/// other value to true.
		/// </summary>
		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_putLastMethodSuccessW(IntPtr objHandle, int newVal);


		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_getMessageCountW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_getMessageCountW(IntPtr objHandle);


		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_putVerboseLoggingW(IntPtr objHandle, int newVal);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_versionW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_versionW(IntPtr objHandle);


		/// <summary>
		/// Object arguments travel as raw handles taken from the other wrapper's getImpl(), and
		/// returned handles are wrapped only after the call.
		/// </summary>
		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_AddEmailW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_AddEmailW(IntPtr objHandle, IntPtr email);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_FindByHeaderW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_FindByHeaderW(IntPtr objHandle, string headerFieldName, string headerFieldValue);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_GetEmailW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_GetEmailW(IntPtr objHandle, int index);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_GetUidlsW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_GetUidlsW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_getXmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkEmailBundleU_getXmlW(IntPtr objHandle);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_LoadTaskResultW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_LoadTaskResultW(IntPtr objHandle, IntPtr task);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_LoadXmlW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_LoadXmlW(IntPtr objHandle, string filename);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_LoadXmlStringW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_LoadXmlStringW(IntPtr objHandle, string xmlStr);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_RemoveEmailW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_RemoveEmailW(IntPtr objHandle, IntPtr email);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_RemoveEmailByIndexW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_RemoveEmailByIndexW(IntPtr objHandle, int index);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_SaveLastErrorW(IntPtr objHandle, string path);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_SaveXmlW", CharSet=CharSet.Unicode)]
		private static extern int CkEmailBundleU_SaveXmlW(IntPtr objHandle, string filename);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_SortByDateW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_SortByDateW(IntPtr objHandle, int ascending);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_SortByRecipientW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_SortByRecipientW(IntPtr objHandle, int ascending);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_SortBySenderW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_SortBySenderW(IntPtr objHandle, int ascending);

		[DllImport ("cyviLin-9_5_0", EntryPoint="CkEmailBundleU_SortBySubjectW", CharSet=CharSet.Unicode)]
		private static extern void CkEmailBundleU_SortBySubjectW(IntPtr objHandle, int ascending);

		/// <summary>
		/// True only while this instance owns a native handle; disposeUnmanaged checks and clears
		/// it so the handle is released at most once.
		/// </summary>
		private bool m_needDisposal = false;

		// default constructor
		public EmailBundle()
		  {
		    // The new native object is owned by this wrapper from here on.
		    m_pObj = CkEmailBundleU_CreateW();
		    m_needDisposal = true;
		  }

		// this constructor is internally for chaining only.
		public EmailBundle(IntPtr pNative)
		  {
		    // Adopts an existing handle and takes on freeing it, so two instances adopting one
		    // handle would each try to free it.
		    m_pObj=pNative;
		    m_needDisposal = true;
		  }

		protected override void disposeUnmanaged()
		  {
			  if (m_needDisposal)
			  {
				  // The flag is cleared and the field zeroed before the native free, so a second
				  // call, such as the finalizer after an earlier explicit call, finds the flag
				  // false and frees nothing.
				  m_needDisposal = false;
				  IntPtr tempObj = m_pObj;
				  m_pObj = IntPtr.Zero;
				  CkEmailBundleU_DisposeW(tempObj);
			  }
		  }

		~EmailBundle()
		  {
		    // Backstop for instances that were never disposed explicitly; the flag check inside
		    // keeps this from freeing twice.
		    disposeUnmanaged();
		  }

        public IntPtr getImpl()
          {
            // The handle stays owned by this instance, so callers may use it only while this
            // object is alive, and it is zero after disposal.
            return m_pObj;
	  }

		public string DebugLogFilePath {
			get { return ckFromUni(CkEmailBundleU_debugLogFilePathW(m_pObj)); }
			// A null value is marshaled as a null pointer and reaches the native side unchanged.
			set { CkEmailBundleU_putDebugLogFilePathW(m_pObj,value); }
		}

		public string LastErrorHtml {
			get { return ckFromUni(CkEmailBundleU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkEmailBundleU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkEmailBundleU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			get {
			    // For example, a native 1 becomes true, while 0 becomes false.
			    int retVal = CkEmailBundleU_getLastMethodSuccessW(m_pObj);
			    return (retVal == 0) ? false : true;
    			}
			// Written back as 1 for true and 0 for false.
			set { CkEmailBundleU_putLastMethodSuccessW(m_pObj,(value == true)?1:0); }
		}

		public int MessageCount {
			get { return CkEmailBundleU_getMessageCountW(m_pObj); }
		}

		public bool VerboseLogging {
			get {
			    int retVal = CkEmailBundleU_getVerboseLoggingW(m_pObj);
			    return (retVal == 0) ? false : true;
    			}
			set { CkEmailBundleU_putVerboseLoggingW(m_pObj,(value == true)?1:0); }
		}

		public string Version {
			get { return ckFromUni(CkEmailBundleU_versionW(m_pObj)); }
		}

		public bool AddEmail(Chilkat.Email email)
		  {
			  // A null email is sent as a zero handle instead of being dereferenced, so the
			  // managed side never throws here and the native result alone decides success.
			  int retVal = CkEmailBundleU_AddEmailW(m_pObj, email == null ? System.IntPtr.Zero : email.getImpl());
			  return (retVal == 0) ? false : true;
		  }

		public Chilkat.Email FindByHeader(string headerFieldName, string headerFieldValue)
		  {
			  IntPtr retObj = CkEmailBundleU_FindByHeaderW(m_pObj, headerFieldName, headerFieldValue);
			  // A zero handle yields null; otherwise the handle is handed to a new Email wrapper
			  // through its adopting constructor.
			  return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Email(retObj);
		  }

		public Chilkat.Email GetEmail(int index)
		  {
			  IntPtr retObj = CkEmailBundleU_GetEmailW(m_pObj, index);
			  // Follows the same zero-to-null rule as FindByHeader, so callers must check for null
			  // before using the result.
			  return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Email(retObj);
		  }

		public Chilkat.StringArray GetUidls()
		  {
			  IntPtr retObj = CkEmailBundleU_GetUidlsW(m_pObj);
			  // A zero handle again yields null rather than an empty StringArray.
			  return (retObj == System.IntPtr.Zero) ? null : new Chilkat.StringArray(retObj);
		  }

		public string GetXml()
		  {
			  IntPtr retStr = CkEmailBundleU_getXmlW(m_pObj);
			  // The raw string pointer is converted by ckFromUni, the same path used by the string
			  // properties.
			  return ckFromUni(retStr);
		  }

		public bool LoadTaskResult(Chilkat.Task task)
		  {
			  // A null task is passed as a zero handle, in the same way as AddEmail.
			  int retVal = CkEmailBundleU_LoadTaskResultW(m_pObj, task == null ? System.IntPtr.Zero : task.getImpl());
			  return (retVal == 0) ? false : true;
		  }

		public bool LoadXml(string filename)
		  {
			  // LoadXml takes a file path, whereas LoadXmlString takes the XML text itself; both
			  // report success as a nonzero native result.
			  int retVal = CkEmailBundleU_LoadXmlW(m_pObj, filename);
			  return (retVal == 0) ? false : true;
		  }

		public bool LoadXmlString(string xmlStr)
		  {
			  int retVal = CkEmailBundleU_LoadXmlStringW(m_pObj, xmlStr);
			  return (retVal == 0) ? false : true;
		  }

		public bool RemoveEmail(Chilkat.Email email)
		  {
			  // Removal is by handle, so the Email passed must wrap the same native object; a null
			  // email becomes a zero handle.
			  int retVal = CkEmailBundleU_RemoveEmailW(m_pObj, email == null ? System.IntPtr.Zero : email.getImpl());
			  return (retVal == 0) ? false : true;
		  }

		public bool RemoveEmailByIndex(int index)
		  {
			  // The index goes to the native side unchecked, and any range handling happens there,
			  // shown only through the returned flag.
			  int retVal = CkEmailBundleU_RemoveEmailByIndexW(m_pObj, index);
			  return (retVal == 0) ? false : true;
		  }

		public bool SaveLastError(string path)
		  {
			  int retVal = CkEmailBundleU_SaveLastErrorW(m_pObj, path);
			  return (retVal == 0) ? false : true;
		  }

		public bool SaveXml(string filename)
		  {
			  // Mirrors LoadXml, writing to the file name given.
			  int retVal = CkEmailBundleU_SaveXmlW(m_pObj, filename);
			  return (retVal == 0) ? false : true;
		  }

		public void SortByDate(bool ascending)
		  {
			  // The direction is sent as 1 for ascending and 0 otherwise, the same encoding used
			  // by the other sort methods below; nothing is returned.
			  CkEmailBundleU_SortByDateW(m_pObj, (ascending == true) ? 1 : 0);
		  }

		public void SortByRecipient(bool ascending)
		  {
			  CkEmailBundleU_SortByRecipientW(m_pObj, (ascending == true) ? 1 : 0);
		  }

		public void SortBySender(bool ascending)
		  {
			  CkEmailBundleU_SortBySenderW(m_pObj, (ascending == true) ? 1 : 0);
		  }

		public void SortBySubject(bool ascending)
		  {
			  CkEmailBundleU_SortBySubjectW(m_pObj, (ascending == true) ? 1 : 0);
		  }
	}
}
