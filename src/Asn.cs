#pragma warning disable 1591

namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	

	/// <summary>
	/// This class provides access to a node in an ASN.1 tree, where the node can be any ASN.1 type, including SEQUENCE,
	/// SET, OID, OCTETS, BIT STRING, etc. The top node is the root node of an ASN.1 tree.  It can be explored by obtaining
	/// the sub-nodes of the tree.  An ASN.1 tree can be constructed by code, loaded from a file, or loaded from a DER encoded byte array.
	/// </summary>
	public class Asn  : CkObject
	{
		private IntPtr m_pObj;
		private bool m_needDisposal = false;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_CreateW")]
		private static extern IntPtr CkAsnU_CreateW();

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_DisposeW")]
		private static extern void CkAsnU_DisposeW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getBoolValueW")]
		private static extern int CkAsnU_getBoolValueW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_putBoolValueW")]
		private static extern void CkAsnU_putBoolValueW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getConstructedW")]
		private static extern int CkAsnU_getConstructedW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_contentStrW")]
		private static extern IntPtr CkAsnU_contentStrW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_putContentStrW")]
		private static extern void CkAsnU_putContentStrW(IntPtr pObj, string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_debugLogFilePathW")]
		private static extern IntPtr CkAsnU_debugLogFilePathW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_putDebugLogFilePathW")]
		private static extern void CkAsnU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getIntValueW")]
		private static extern int CkAsnU_getIntValueW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_putIntValueW")]
		private static extern void CkAsnU_putIntValueW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_lastErrorHtmlW")]
		private static extern IntPtr CkAsnU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_lastErrorTextW")]
		private static extern IntPtr CkAsnU_lastErrorTextW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_lastErrorXmlW")]
		private static extern IntPtr CkAsnU_lastErrorXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getLastMethodSuccessW")]
		private static extern int CkAsnU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_putLastMethodSuccessW")]
		private static extern void CkAsnU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getNumSubItemsW")]
		private static extern int CkAsnU_getNumSubItemsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_tagW")]
		private static extern IntPtr CkAsnU_tagW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getTagValueW")]
		private static extern int CkAsnU_getTagValueW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getVerboseLoggingW")]
		private static extern int CkAsnU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_putVerboseLoggingW")]
		private static extern void CkAsnU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_versionW")]
		private static extern IntPtr CkAsnU_versionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendBigIntW")]
		private static extern int CkAsnU_AppendBigIntW(IntPtr pObj, string encodedBytes, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendBitsW")]
		private static extern int CkAsnU_AppendBitsW(IntPtr pObj, string encodedBytes, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendBoolW")]
		private static extern int CkAsnU_AppendBoolW(IntPtr pObj, int value);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendContextConstructedW")]
		private static extern int CkAsnU_AppendContextConstructedW(IntPtr pObj, int tag);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendContextPrimitiveW")]
		private static extern int CkAsnU_AppendContextPrimitiveW(IntPtr pObj, int tag, string encodedBytes, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendIntW")]
		private static extern int CkAsnU_AppendIntW(IntPtr pObj, int value);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendNullW")]
		private static extern int CkAsnU_AppendNullW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendOctetsW")]
		private static extern int CkAsnU_AppendOctetsW(IntPtr pObj, string encodedBytes, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendOidW")]
		private static extern int CkAsnU_AppendOidW(IntPtr pObj, string oid);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendSequenceW")]
		private static extern int CkAsnU_AppendSequenceW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendSequence2W")]
		private static extern int CkAsnU_AppendSequence2W(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendSequenceRW")]
		private static extern IntPtr CkAsnU_AppendSequenceRW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendSetW")]
		private static extern int CkAsnU_AppendSetW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendSet2W")]
		private static extern int CkAsnU_AppendSet2W(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendSetRW")]
		private static extern IntPtr CkAsnU_AppendSetRW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendStringW")]
		private static extern int CkAsnU_AppendStringW(IntPtr pObj, string strType, string value);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_AppendTimeW")]
		private static extern int CkAsnU_AppendTimeW(IntPtr pObj, string timeFormat, string dateTimeStr);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_asnToXmlW")]
		private static extern IntPtr CkAsnU_asnToXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_DeleteSubItemW")]
		private static extern int CkAsnU_DeleteSubItemW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_GetBinaryDerW")]
		private static extern int CkAsnU_GetBinaryDerW(IntPtr pObj, IntPtr pRetVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getEncodedContentW")]
		private static extern IntPtr CkAsnU_getEncodedContentW(IntPtr pObj, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_getEncodedDerW")]
		private static extern IntPtr CkAsnU_getEncodedDerW(IntPtr pObj, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_GetLastSubItemW")]
		private static extern IntPtr CkAsnU_GetLastSubItemW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_GetSubItemW")]
		private static extern IntPtr CkAsnU_GetSubItemW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_LoadAsnXmlW")]
		private static extern int CkAsnU_LoadAsnXmlW(IntPtr pObj, string xmlStr);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_LoadBinaryW")]
		private static extern int CkAsnU_LoadBinaryW(IntPtr pObj, IntPtr derBytes);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_LoadBinaryFileW")]
		private static extern int CkAsnU_LoadBinaryFileW(IntPtr pObj, string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_LoadEncodedW")]
		private static extern int CkAsnU_LoadEncodedW(IntPtr pObj, string asnContent, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_SaveLastErrorW")]
		private static extern int CkAsnU_SaveLastErrorW(IntPtr pObj, string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_SetEncodedContentW")]
		private static extern int CkAsnU_SetEncodedContentW(IntPtr pObj, string encodedBytes, string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkAsnU_WriteBinaryDerW")]
		private static extern int CkAsnU_WriteBinaryDerW(IntPtr pObj, string path);



		/// <summary>
		/// Creates an instance of the Asn object
		/// </summary>
		public Asn()
		{
			// The parameterless constructor creates and owns a fresh native node, which gets
			// released in disposeUnmanaged.
			m_pObj = CkAsnU_CreateW();
			m_needDisposal = true;
		}
		/// <summary>
		/// This wraps a handle that the native library has already produced, and it marks the
		/// handle as owned. Disposing this instance therefore releases that handle, and the caller
		/// must not release it separately.
		/// </summary>
		public Asn(IntPtr p)
		{
			m_pObj = p;
			// Ownership is taken unconditionally here. The constructor performs no check for a
			// zero handle, so callers in this class screen out zero before reaching it.
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object held by this instance.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Clearing the flag first makes this run at most once per instance. A later call from
			// the finalizer, after an explicit dispose, finds it false and skips the native
			// release.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field zeroed before the native release. After this
				// point the instance never holds a pointer to an object that has already been
				// freed.
				IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				// The saved copy is passed here because m_pObj is already zero at this point.
				CkAsnU_DisposeW(tmp);
			}
		}
		/// <summary>
		/// Called by the .NET garbage collector to release resources
		/// </summary>
		~Asn()
		{
			// The finalizer goes through the same guarded path as an explicit dispose. An instance
			// that was already disposed is therefore not released a second time.
			disposeUnmanaged();
		}
		/// <summary>
		/// This returns the raw handle without transferring ownership. The handle becomes zero once
		/// this instance has been disposed.
		/// </summary>
		public IntPtr getImpl()
		{
		    return m_pObj;
		}

		/// <summary>
		/// The boolean value of the node.
		/// </summary>
		public bool BoolValue {
			get {
				bool retVal;
				int r = CkAsnU_getBoolValueW(m_pObj);
				// Any nonzero native result counts as true, so a native 2 reads as true the same
				// way 1 does.
				retVal = (r == 0) ? false : true;
				return retVal;
			}
			set {
				// True is always sent as exactly 1 and false as 0, so the native side only ever
				// receives those two values.
				CkAsnU_putBoolValueW(m_pObj,(value==true)?1:0);
			}
		}

		/// <summary>
		/// Indicates whether this node is constructed or primitive.
		/// </summary>
		public bool Constructed {
			get {
				bool retVal;
				int r = CkAsnU_getConstructedW(m_pObj);
				retVal = (r == 0) ? false : true;
				return retVal;
			}
		}

		/// <summary>
		/// If the contents of this node consist of a raw ASCII string, then this property
		/// gets or sets the ASCII contents of a node. This will return an empty string if the node has no contents.  Every
		/// node does not possess string contents, so it is possible to have non-empty sub-nodes, but this method will
		/// return an empty string.
		/// </summary>
		public string ContentStr {
			// The native string pointer is converted to a managed string on every read, so each
			// get returns a new string.
			get { return ckFromUni(CkAsnU_contentStrW(m_pObj)); }
			set { CkAsnU_putContentStrW(m_pObj, value); }
		}

		/// <summary>
		/// If set to a non-empty value, this XML file will automatically created and appended
		/// with verbose logging.
		/// This property is useful for debugging but should not be used otherwise.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkAsnU_debugLogFilePathW(m_pObj)); }
			set { CkAsnU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// The integer value of the node.
		/// </summary>
		public int IntValue {
			get { return CkAsnU_getIntValueW(m_pObj); }
			set { CkAsnU_putIntValueW(m_pObj, value); }
		}

		/// <summary>
		/// Contains the last error text if the previously called method failed.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkAsnU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Contains the last error text if the previously called method failed.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkAsnU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Contains the last error text if the previously called method failed.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkAsnU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// A boolean property that indicates if the last method called succeeded or failed.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				bool retVal;
				int r = CkAsnU_getLastMethodSuccessW(m_pObj);
				retVal = (r == 0) ? false : true;
				return retVal;
			}
			set {
				CkAsnU_putLastMethodSuccessW(m_pObj,(value==true)?1:0);
			}
		}

		/// <summary>
		/// The number of sub-nodes. Each sub-node can be retrieved via the GetSubItem method.
		/// </summary>
		public int NumSubItems {
			get { return CkAsnU_getNumSubItemsW(m_pObj); }
		}

		/// <summary>
		/// The node's tag name is one of the following strings: (sequence, set, boolean,
		///  integer, octets, oid, string_t61, string_printable, string_ia5, string_utf8, string_iso646, string_bmp,
		///  string_universal, string_general, string_numeric, string_teletex, string_videotex, string_graphic, string_visible,
		///  time, bit_string, or null).
		/// </summary>
		public string Tag {
			get { return ckFromUni(CkAsnU_tagW(m_pObj)); }
		}

		/// <summary>
		/// A number that corresponds to the value of the "Tag" property.
		/// </summary>
		public int TagValue {
			get { return CkAsnU_getTagValueW(m_pObj); }
		}

		/// <summary>
		/// If set TRUE, then verbose logging information is appended to the DebugLogFilePath
		/// property.
		/// </summary>
		public bool VerboseLogging {
			get {
				bool retVal;
				int r = CkAsnU_getVerboseLoggingW(m_pObj);
				retVal = (r == 0) ? false : true;
				return retVal;
			}
			set {
				CkAsnU_putVerboseLoggingW(m_pObj,(value==true)?1:0);
			}
		}

		/// <summary>
		/// Version of the component/library, such as "9.5.0.70"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkAsnU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Appends an integer value to the node. (This method applies to tagged BigInt nodes.)
		/// 
		/// The encodedBytes contains the bytes in the integer.
		/// 
		/// </summary>
		/// <param name="encodedBytes">An encoded string containing the integer's bytes.</param>
		/// <param name="encoding">The encoding of the encodedBytes , such as "base64", "hex", etc.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendBigInt(string encodedBytes, string encoding)
		{
			
			int r = CkAsnU_AppendBigIntW(m_pObj, encodedBytes, encoding);
			// A native return of 0 means failure and any other value means success. LastErrorText
			// then holds the details of a failure.
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends a bit string value to the node.
		/// 
		/// The content of node can contain bits as ascii '1' and ascii '0' characters. Any other characters appearing
		/// in the ASN.1 content are ignored.
		/// 
		/// </summary>
		/// <param name="encodedBytes">An encoded string containing the bits.</param>
		/// <param name="encoding">The encoding of the encodedBytes , such as "base64", "hex", etc.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendBits(string encodedBytes, string encoding)
		{
			
			int r = CkAsnU_AppendBitsW(m_pObj, encodedBytes, encoding);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends a boolean value to the node. (This method applies to tagged boolean nodes.)
		/// </summary>
		/// <param name="value">The boolean value.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendBool(bool value)
		{
			
			// The bool is narrowed to 1 or 0 because the native entry point takes an int.
			int r = CkAsnU_AppendBoolW(m_pObj, ((value)==true?1:0));
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends a context-specific constructed node, such as [CONTEXT 1] STRING.
		/// In order for the ASN content to be properly encoded with a tag of class
		/// "context-specific, constructed", you make must the appropriate calls to
		/// append context-specific-constructed sequences, and the append the nested
		/// primitive nodes.
		/// For example, the following produces the following ASN. (Notice "A0 05 83 03" at
		/// the beginning and "A1 04 13 02" at the beginning of the second sequence.
		/// That is "A0" for "context-specific constructed tag #0,
		/// "A1" for "context-specific constructed tag #1".)
		/// 
		///    <Sequence>
		///       <Sequence in_context tag="0">
		///          <BitString in_context tag="3">111</BitString>
		///       </Sequence>
		///       <Sequence in_context tag="1">
		///          <String_iso646 in_context tag="2">ab</String_iso646>
		///       </Sequence>
		///    </Sequence>
		/// 
		/// </summary>
		/// <param name="tag">The [CONTEXT ???] tag</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendContextConstructed(int tag)
		{
			
			int r = CkAsnU_AppendContextConstructedW(m_pObj, tag);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends a context-specific primitive node, such as [CONTEXT 2] STRING.
		/// </summary>
		/// <param name="tag">The [CONTEXT ???] tag.</param>
		/// <param name="encodedBytes">An encoded string containing the node's bytes.</param>
		/// <param name="encoding">The encoding of the encodedBytes , such as "base64", "hex", etc.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendContextPrimitive(int tag, string encodedBytes, string encoding)
		{
			
			int r = CkAsnU_AppendContextPrimitiveW(m_pObj, tag, encodedBytes, encoding);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an integer value to the node. (This method applies to tagged integer nodes.)
		/// </summary>
		/// <param name="value">The integer to be appended</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendInt(int value)
		{
			
			int r = CkAsnU_AppendIntW(m_pObj, value);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends a NULL value to the node.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendNull()
		{
			
			int r = CkAsnU_AppendNullW(m_pObj);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an octet string value to the node.
		/// </summary>
		/// <param name="encodedBytes">An encoded string containing the octets.</param>
		/// <param name="encoding">The encoding of the encodedBytes , such as "base64", "hex", etc.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendOctets(string encodedBytes, string encoding)
		{
			
			int r = CkAsnU_AppendOctetsW(m_pObj, encodedBytes, encoding);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an OID value to the node.
		/// </summary>
		/// <param name="oid">The OID to be appended</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendOid(string oid)
		{
			
			int r = CkAsnU_AppendOidW(m_pObj, oid);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an empty sequence node. Subsequent calls to GetSubItem will return the sub-nodes.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendSequence()
		{
			
			int r = CkAsnU_AppendSequenceW(m_pObj);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an empty sequence node.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendSequence2()
		{
			
			int r = CkAsnU_AppendSequence2W(m_pObj);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an empty sequence node.
		/// </summary>
		/// <returns>The appended sequence object.</returns>
		public Asn AppendSequenceR()
		{
			
			IntPtr tmp = CkAsnU_AppendSequenceRW(m_pObj);
			// A zero handle means the native append failed. Returning null here keeps an ownerless
			// wrapper around zero from being created.
			if (tmp == System.IntPtr.Zero) { return null; }
			// The returned node is a new wrapper that owns its handle. Each call therefore yields
			// a distinct instance that has to be disposed separately.
			return new Chilkat.Asn(tmp);
		}

		/// <summary>
		/// Appends an empty set node. Subsequent calls to Asn.GetSubItem or Asn.AppendSequenceR represent the sub-nodes
		/// of this set node.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendSet()
		{
			
			int r = CkAsnU_AppendSetW(m_pObj);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an empty set node.
		/// </summary>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendSet2()
		{
			
			int r = CkAsnU_AppendSet2W(m_pObj);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends an empty set node and returns the set node.
		/// </summary>
		/// <returns>The appended set object.</returns>
		public Asn AppendSetR()
		{
			
			IntPtr tmp = CkAsnU_AppendSetRW(m_pObj);
			// A zero handle from the native set append is reported as null rather than being
			// wrapped.
			if (tmp == System.IntPtr.Zero) { return null; }
			return new Chilkat.Asn(tmp);
		}

		/// <summary>
		/// Appends a string value to the node.
		/// </summary>
		/// <param name="strType">
		/// The ASN string type to be appended. The value will be one of the following strings (string_t61,
		///    string_printable, string_ia5, string_utf8, string_iso646, string_bmp, string_universal, string_general,
		///    string_numeric, string_teletex, string_videotex, string_graphic, or string_visible).
		/// </param>
		/// <param name="value">The string to be appended</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendString(string strType, string value)
		{
			
			int r = CkAsnU_AppendStringW(m_pObj, strType, value);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Appends a time value to the node.
		/// </summary>
		/// <param name="timeFormat">
		/// The format of the dateTimeStr argument. It must be one of the following strings: "utc_time_short",
		/// "utc_time", "generalized_time_t4", "generalized_time_date", or "generalize_time_local".
		/// </param>
		/// <param name="dateTimeStr">The time string to be appended</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool AppendTime(string timeFormat, string dateTimeStr)
		{
			
			int r = CkAsnU_AppendTimeW(m_pObj, timeFormat, dateTimeStr);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Provides the current node and all its sub-nodes in an XML format.  For a primitive tag such as an INTEGER,
		/// OID or STRING, the XML format will have an empty content, while the content will be placed in the properties
		/// associated with the tag.
		/// </summary>
		/// <returns>The converted XML string</returns>
		public string AsnToXml()
		{
			// The tree below this node is converted into a managed XML string. Nodes that have not
			// been added yet are missing from it.
			IntPtr tmp = CkAsnU_asnToXmlW(m_pObj);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Deletes a sub-node by index.
		/// </summary>
		/// <param name="index">The node index to be deleted.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool DeleteSubItem(int index)
		{
			
			int r = CkAsnU_DeleteSubItemW(m_pObj, index);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Returns the entire ASN.1 tree encoded as DER (as binary).
		/// </summary>
		/// <returns>The DER bytes.</returns>
		public byte[] GetBinaryDer()
		{
			
			// A temporary native byte-data object receives the DER output. It lives only for the
			// length of this call.
			IntPtr outBytes_ck = newCkByteData();
			
			CkAsnU_GetBinaryDerW(m_pObj, outBytes_ck);
			// The bytes are copied into a managed array before the native object is disposed.
			// Reading them after the dispose would touch memory that has already been freed.
			byte[] outBytes = ckToBytes(outBytes_ck);
			// The temporary output object is released on every path, and only the managed copy is
			// returned.
			disposeCkByteData(outBytes_ck);
			return outBytes;
		}

		/// <summary>
		/// Get the encoded content of node. If this node is ASCII readable, then encoding should be set to "ascii" or "a" or "text" or "t". If not, it should be set to "base64" or "b".
		/// </summary>
		/// <param name="encoding">The output representation of the content.</param>
		/// <returns>The content of the node, represented by the output param.</returns>
		public string GetEncodedContent(string encoding)
		{
			// The encoding name is passed through unchanged. Whether an unknown encoding name gets
			// rejected is decided on the native side.
			IntPtr tmp = CkAsnU_getEncodedContentW(m_pObj, encoding);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Returns the entire ASN.1 tree encoded as DER and encoded to Base64, or optionally another representation.
		/// See GetBinaryDer for a version that returns the DER as binary.
		/// </summary>
		/// <param name="encoding">The output representing the DER.</param>
		/// <returns>The DER-encoded representation of the tree, encoded as per the input param.</returns>
		public string GetEncodedDer(string encoding)
		{
			IntPtr tmp = CkAsnU_getEncodedDerW(m_pObj, encoding);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Gets the last sub-node.
		/// </summary>
		/// <returns>The last subnode or <c>null</c> on failure.</returns>
		public Asn GetLastSubItem()
		{
			
			IntPtr tmp = CkAsnU_GetLastSubItemW(m_pObj);
			// When there are no sub-nodes or the call fails, the native call returns zero and this
			// method returns null.
			if (tmp == System.IntPtr.Zero) { return null; }
			return new Chilkat.Asn(tmp);
		}

		/// <summary>
		/// Gets the nth sub-node. Sub-nodes can be recursively retrieved.
		/// </summary>
		/// <param name="index">The index of the subnode.</param>
		/// <returns>The subnode at the index.</returns>
		public Asn GetSubItem(int index)
		{
			
			// An index that is out of range, or a negative one, produces a zero handle and
			// therefore a null result rather than an exception.
			IntPtr tmp = CkAsnU_GetSubItemW(m_pObj, index);
			if (tmp == System.IntPtr.Zero) { return null; }
			// Every call wraps the handle in a fresh owning Asn, even when the same index is
			// requested again.
			return new Chilkat.Asn(tmp);
		}

		/// <summary>
		/// Replaces the ASN.1 tree with one described by XML.
		/// </summary>
		/// <param name="xmlStr">The XML to be loaded.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool LoadAsnXml(string xmlStr)
		{
			
			int r = CkAsnU_LoadAsnXmlW(m_pObj, xmlStr);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Loads the ASN.1 tree from a DER-encoded binary.
		/// </summary>
		/// <param name="derBytes">The DER binary.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool LoadBinary(byte[] derBytes)
		{
			
			// Copy the byte[] to an unmanaged heap.
			IntPtr derBytes_ck = newCkByteData();
			// The byte array is copied into the byte-data object here. The returned pointer is
			// unmanaged memory that this method must free with FreeHGlobal once the native load
			// has finished.
			IntPtr unmgdPtr_derBytes = ckFromBytes(derBytes,derBytes_ck);
			// The load has to run before the unmanaged buffer and the byte-data object are freed,
			// because it reads through them.
			int r = CkAsnU_LoadBinaryW(m_pObj, derBytes_ck);
			
			// Free any unmanaged heap memory
			if (unmgdPtr_derBytes != System.IntPtr.Zero)
			    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmgdPtr_derBytes);
			// The byte-data object is released last, after the raw buffer it refers to has been
			// freed. This keeps the allocation from leaking whatever the load returned.
			disposeCkByteData(derBytes_ck);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Loads an ASN.1 tree from a DER-encoded file.
		/// </summary>
		/// <param name="path">Path to the DER (Distinguished Encoding Rules) encoded file</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool LoadBinaryFile(string path)
		{
			
			int r = CkAsnU_LoadBinaryFileW(m_pObj, path);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Loads the top node contents.  The encoding indicates how the contents of this node are encoded,
		/// which will be either ascii or base64.
		/// </summary>
		/// <param name="asnContent">The ASN.1 content to be loaded.</param>
		/// <param name="encoding">The encoding of the asnContent param, either "ascii" or "base64".</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool LoadEncoded(string asnContent, string encoding)
		{
			
			int r = CkAsnU_LoadEncodedW(m_pObj, asnContent, encoding);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		/// <param name="path">The path to the file.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SaveLastError(string path)
		{
			
			int r = CkAsnU_SaveLastErrorW(m_pObj, path);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Sets the contents of the node from an encoded string. The encoding is one of the following: "ascii", "base64",
		/// "us_ascii", "default".
		/// </summary>
		/// <param name="encodedBytes">The data to be set</param>
		/// <param name="encoding">The encoding of the encodedBytes param, such as "base64"</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool SetEncodedContent(string encodedBytes, string encoding)
		{
			
			int r = CkAsnU_SetEncodedContentW(m_pObj, encodedBytes, encoding);
			return (r == 0) ? false : true;
		}

		/// <summary>
		/// Writes the ASN.1 tree to a file in DER format.
		/// </summary>
		/// <param name="path">The path of the file to be written.</param>
		/// <returns><c>true</c> for success, <c>false</c> for failure.</returns>
		public bool WriteBinaryDer(string path)
		{
			
			int r = CkAsnU_WriteBinaryDerW(m_pObj, path);
			return (r == 0) ? false : true;
		}

	}
}
#pragma warning restore 1591
