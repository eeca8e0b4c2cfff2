// This is a generated source file for Chilkat version 9.5.0.70
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// CLASS: AuthAws
	/// </summary>
	public class AuthAws  : CkObject
	{
		/// <summary>
		/// Handle to the native AuthAws object; it becomes IntPtr.Zero once disposeUnmanaged has
		/// run, and every property and method forwards it unchecked, so any use after disposal
		/// passes a zero handle to the native side.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// All imports bind to the same native library by name and use the Unicode character set,
		/// so strings cross the boundary as UTF-16 (LPWStr) in both directions.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_CreateW();
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_DisposeW(IntPtr handle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_accessKeyW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putAccessKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_canonicalizedResourceV2W(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putCanonicalizedResourceV2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_lastErrorTextW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAwsU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_precomputedMd5W(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putPrecomputedMd5W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_precomputedSha256W(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putPrecomputedSha256W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_regionW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putRegionW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_secretKeyW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putSecretKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_serviceNameW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putServiceNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAwsU_getSignatureVersionW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putSignatureVersionW(IntPtr objHandle, int newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAwsU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkAuthAwsU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_versionW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkAuthAwsU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		/// <summary>
		/// Set true by both constructors and cleared on the first disposal, so the native dispose
		/// call runs at most once per instance even if disposeUnmanaged is reached from both
		/// Dispose and the finalizer.
		/// </summary>
		private bool m_needDisposal = false;

		/// <summary>
		/// Normally, users of this class should be using the "using" statement. For example:
		///		"using (Chilkat.AuthAws obj = new Chilkat.AuthAws())"
		/// </summary>
		public AuthAws()
		{
			// The native object is created here, and this instance owns it; it is released in
			// disposeUnmanaged.
			m_pObj = CkAuthAwsU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native handle and takes ownership of it: disposal will release p, so
		/// the caller must not release it separately or hand the same handle to a second wrapper.
		/// </summary>
		public AuthAws(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Automatically called by the .NET framework when the .NET object is garbage collected (if the Dispose method is not called by the application).
		/// Normally, users of this class should be using the "using" statement. For example:
		///		"using (Chilkat.AuthAws obj = new Chilkat.AuthAws())"
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native call, so a repeated or
			// re-entrant call finds nothing left to release.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmpObj = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAuthAwsU_DisposeW(tmpObj);
			}
		}

		/// <summary>
		/// Provides a destructor in case the finalize method is not called. However, this does not guarantee the object will be disposed. 
		/// Normally, users of this class should be using the "using" statement. For example:
		///		"using (Chilkat.AuthAws obj = new Chilkat.AuthAws())"
		/// </summary>
		~AuthAws()
		{
			// Finalizer fallback for when Dispose is never called; it runs on the finalizer thread
			// at a time the garbage collector chooses.
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle, for example so another wrapper can pass this object to a native
		/// call. The handle stays valid only while this instance is undisposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// An AWS access key ID.
		/// </summary>
		public string AccessKey {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_accessKeyW(m_pObj)); }
			set { CkAuthAwsU_putAccessKeyW(m_pObj, value); }
		}

		/// <summary>
		/// Added in Chilkat v9.5.0.70
		/// The canonicalized resource.
		/// </summary>
		public string CanonicalizedResourceV2 {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_canonicalizedResourceV2W(m_pObj)); }
			set { CkAuthAwsU_putCanonicalizedResourceV2W(m_pObj, value); }
		}

		/// <summary>
		/// If the VerboseLogging property is set, then additional information is logged
		/// to this file when the method is called. Setting the DebugLogFilePath property
		/// is one way to direct the logging output to a file.
		/// </summary>
		public string DebugLogFilePath {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAwsU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Provides HTML information about the last error that occurred.
		/// </summary>
		public string LastErrorHtml {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides plain text information about the last error that occurred.
		/// </summary>
		public string LastErrorText {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides XML information about the last error that occurred.
		/// </summary>
		public string LastErrorXml {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates whether the last method called succeeded or failed. Methods that do not
		/// return a boolean and that do not set this property should be assumed to succeed. For
		/// example, properties are getter/setter methods that do not return a boolean.
		/// </summary>
		public bool LastMethodSuccess {
			// Reports the outcome of the most recent native call made on this handle, so read it
			// right after the call of interest, before any other method that sets it.
			get { return CkAuthAwsU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkAuthAwsU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// For AWS authentication, provides the pre-computed MD5 hash.
		/// </summary>
		public string PrecomputedMd5 {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_precomputedMd5W(m_pObj)); }
			set { CkAuthAwsU_putPrecomputedMd5W(m_pObj, value); }
		}

		/// <summary>
		/// For AWS authentication, provides the pre-computed SHA-256 hash.
		/// </summary>
		public string PrecomputedSha256 {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_precomputedSha256W(m_pObj)); }
			set { CkAuthAwsU_putPrecomputedSha256W(m_pObj, value); }
		}

		/// <summary>
		/// Region, such as "us-east-1'
		/// </summary>
		public string Region {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_regionW(m_pObj)); }
			set { CkAuthAwsU_putRegionW(m_pObj, value); }
		}

		/// <summary>
		/// An AWS Secret Key.
		/// </summary>
		public string SecretKey {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_secretKeyW(m_pObj)); }
			set { CkAuthAwsU_putSecretKeyW(m_pObj, value); }
		}

		/// <summary>
		/// Name of the service, such as "s3" or "es"
		/// </summary>
		public string ServiceName {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_serviceNameW(m_pObj)); }
			set { CkAuthAwsU_putServiceNameW(m_pObj, value); }
		}

		/// <summary>
		/// Set to 2 for SigV2 and 4 for SigV4.
		/// </summary>
		public int SignatureVersion {
			// The value is passed through unchecked; per the summary, 2 selects SigV2 and 4
			// selects SigV4.
			get { return CkAuthAwsU_getSignatureVersionW(m_pObj); }
			set { CkAuthAwsU_putSignatureVersionW(m_pObj, value); }
		}

		public bool VerboseLogging {
			get { return CkAuthAwsU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkAuthAwsU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library, such as "10.1.0"
		/// </summary>
		public string Version {
			get { return Chilkat.CkObject.ckFromUni(CkAuthAwsU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Writes the last-error information to a log file. This is the means for
		/// capturing diagnostic information for a failure that occurs at an unknown
		/// location in another person's software. When an error occurs, have them
		/// call this method and send you the generated log file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// Native result 0 means failure and any other value means success; on failure, details
			// are in the LastError properties.
			int callResult = CkAuthAwsU_SaveLastErrorW(m_pObj, path);
			return (callResult != 0);
		}
	}
}
