using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// XML digital signatures, SAML, XML Encryption
	/// </summary>
	public class XmlDSig : CkObject {

		private IntPtr m_pObj;

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_CreateW();

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_DisposeW(IntPtr pObj);


		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_debugLogFilePathW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorTextW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_lastErrorXmlW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getNumReferencesW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getNumSignaturesW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getSelectorW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putSelectorW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_versionW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_getWithCommentsW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlDSigU_putWithCommentsW(IntPtr pObj, int newVal);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_canonicalizeFragmentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string xml, [MarshalAs(UnmanagedType.LPWStr)]string fragmentId, [MarshalAs(UnmanagedType.LPWStr)]string version, [MarshalAs(UnmanagedType.LPWStr)]string prefixList, int withComments);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_canonicalizeXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string xml, [MarshalAs(UnmanagedType.LPWStr)]string version, int withComments);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_GetKeyInfoW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_GetPublicKeyW(IntPtr pObj);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_IsReferenceExternalW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_LoadSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string xmlSig);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_LoadSignatureBdW(IntPtr pObj, IntPtr binData);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_LoadSignatureSbW(IntPtr pObj, IntPtr sbXmlSig);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigU_referenceUriW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetHmacKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetPublicKeyW(IntPtr pObj, IntPtr pubKey);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetRefDataBdW(IntPtr pObj, int index, IntPtr binData);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetRefDataFileW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string path);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_SetRefDataSbW(IntPtr pObj, int index, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_UseCertVaultW(IntPtr pObj, IntPtr certVault);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_VerifyReferenceDigestW(IntPtr pObj, int index);

		[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlDSigU_VerifySignatureW(IntPtr pObj, int verifyReferenceDigests);

		// ------------------------------------------------------------------------



		private bool m_needDisposal = false;

		// Default constructor
		public XmlDSig()
		{
			// Setting the flag marks the new native object as owned by this wrapper, so disposal
			// frees it exactly once.
			m_pObj = CkXmlDSigU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Takes ownership of an existing native handle. The handle is freed when this wrapper is
		/// disposed or finalized, so nothing else may free it and no second wrapper may be built
		/// over the same handle. GetKeyInfo and GetPublicKey hand their returned handles to
		/// wrappers in the same way.
		/// </summary>
		public XmlDSig(IntPtr  p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}


		/// <summary>
		/// Frees the native object at most once. The flag is cleared and the field zeroed before
		/// the native call, so a second call (for example the finalizer running after an explicit
		/// dispose) finds the flag false and does nothing. After this, every member passes a zero
		/// handle to the native library.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied to a local so that m_pObj is already zero by the time the
				// native dispose runs.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkXmlDSigU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer is a fallback for objects that were never disposed explicitly. It runs on
		/// the finalizer thread, so the native free happens there rather than on the thread that
		/// used the object.
		/// </summary>
		~XmlDSig()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Provides access to the native implementation of the object.
		/// Intended for internal use only.
		/// </summary>

		public IntPtr getImpl()
		{
			// The raw handle stays valid only while this wrapper is alive and undisposed. After
			// disposal this returns IntPtr.Zero, and code that stored the value earlier holds a
			// freed pointer.
			return m_pObj;
		}

		/// <summary>
		/// The path of a log file to be created automatically whenever an
		/// error occurs.This is for debugging purposes.
		/// </summary>
		public string DebugLogFilePath { 
			// The path is stored on the native object, and the log is written there only when an
			// error occurs.
			get { return ckFromUni(CkXmlDSigU_debugLogFilePathW(m_pObj)); }
			set { CkXmlDSigU_putDebugLogFilePathW(m_pObj, value); }
		}
		/// <summary>
		/// HTML representation of the LastErrorText
		/// </summary>
		public string LastErrorHtml { 
			get { return ckFromUni(CkXmlDSigU_lastErrorHtmlW(m_pObj)); }
		}
		/// <summary>
		/// Text describing the last method call.
		/// </summary>
		public string LastErrorText { 
			get { return ckFromUni(CkXmlDSigU_lastErrorTextW(m_pObj)); }
		}
		/// <summary>
		/// The XML version of the last error.
		/// </summary>
		public string LastErrorXml { 
			get { return ckFromUni(CkXmlDSigU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Indicates the success or failure of the last method call.
		/// It is a read/write property so that it can also be used for other purposes.
		/// </summary>
		public bool LastMethodSuccess { 
			// The native flag is an int where any nonzero value reads as true. The setter writes
			// only 1 or 0.
			get { return CkXmlDSigU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkXmlDSigU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// The number of &lt;Reference&gt; elements contained within the current selected
		/// &lt;Signature&gt;&lt;SignedInfo&gt; element.
		/// </summary>
		public int NumReferences { 
			// The count applies to the currently selected signature, so it can change whenever
			// Selector changes.
			get { return CkXmlDSigU_getNumReferencesW(m_pObj); }
		}
		/// <summary>
		/// The number of Signature elements found by LoadSignature.
		/// </summary>
		public int NumSignatures { 
			get { return CkXmlDSigU_getNumSignaturesW(m_pObj); }
		}
		/// <summary>
		/// Selects which of the loaded Signature elements is the current one.
		/// </summary>
		public int Selector { 
			// The selected signature decides what NumReferences, ReferenceUri,
			// IsReferenceExternal, GetKeyInfo, GetPublicKey and the Verify methods work on. Change
			// it only after a Load call and before those calls.
			get { return CkXmlDSigU_getSelectorW(m_pObj); }
			set { CkXmlDSigU_putSelectorW(m_pObj, value); }
		}
		/// <summary>
		/// Controls whether verbose logging is written into the LastErrorText property.
		/// </summary>
		public bool VerboseLogging { 
			get { return CkXmlDSigU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkXmlDSigU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version { 
			get { return ckFromUni(CkXmlDSigU_versionW(m_pObj)); }
		}
		/// <summary>
		/// Controls whether XML with comments are canonicalized with comments or without.
		/// </summary>
		public bool WithComments { 
			get { return CkXmlDSigU_getWithCommentsW(m_pObj) != 0; }
			set { CkXmlDSigU_putWithCommentsW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// Utility method that exposes the XML canonicalization algorithm used for
		/// preparing blocks of XML for digital signature generation and verification.
		/// </summary>
		/// <param name="xml">The XML to canonicalize.</param>
		/// <param name="fragmentId">The ID attribute of the XML fragment to be canonicalized.</param>
		/// <param name="version">The canonicalization algorithm URI, such as http://www.w3.org/2006/12/xml-c14n11, http://www.w3.org/TR/xml-exc-c14n/, or http://www.w3.org/TR/2001/REC-xml-c14n-20010315</param>
		/// <param name="prefixList">A space separated list of namespace prefixes.</param>
		/// <param name="withComments">Pass TRUE to include comments in the output.</param>
		/// <returns>the canonicalized XML.</returns>
		public string CanonicalizeFragment(string xml, string fragmentId, string version, string prefixList, bool withComments)
		{
			// The boolean is passed as 1 or 0, and it applies only to this call.
			IntPtr ptr = CkXmlDSigU_canonicalizeFragmentW(m_pObj, xml, fragmentId, version, prefixList, withComments ? 1 : 0);
			return ckFromUni(ptr);
		}
		/// <summary>
		/// Utility method that exposes the XML canonicalization algorithm used for
		/// preparing blocks of XML for digital signature generation and verification.
		/// </summary>
		/// <param name="xml">The XML to canonicalize.</param>
		/// <param name="version">The canonicalization algorithm URI, such as http://www.w3.org/2006/12/xml-c14n11, http://www.w3.org/TR/xml-exc-c14n/, or http://www.w3.org/TR/2001/REC-xml-c14n-20010315</param>
		/// <param name="withComments">Pass TRUE to include comments in the output.</param>
		/// <returns>the canonicalized XML.</returns>
		public string CanonicalizeXml(string xml, string version, bool withComments)
		{
			// As with CanonicalizeFragment, the comment choice is passed per call as 1 or 0.
			IntPtr ptr = CkXmlDSigU_canonicalizeXmlW(m_pObj, xml, version, withComments ? 1 : 0);
			return ckFromUni(ptr);
		}
		/// <summary>
		/// Returns the &lt;ds:KeyInfo&gt; element if one exists within the
		/// currently selected &lt;ds:Signature&gt; element.
		/// </summary>
		/// <returns>null on failure</returns>
		public Xml GetKeyInfo()
		{
			IntPtr retPtr = CkXmlDSigU_GetKeyInfoW(m_pObj);
			// A zero handle becomes null, for example when the selected signature has no KeyInfo.
			// A nonzero handle is wrapped and owned by the returned Xml object.
			if (retPtr == IntPtr.Zero) { return null; }
			else { return new Xml(retPtr); }
		}
		/// <summary>
		/// Gets the public key in a &lt;ds:KeyInfo&gt; block if one exists within the
		/// currently selected &lt;ds:Signature&gt; element.
		/// </summary>
		/// <returns>null on failure</returns>
		public PublicKey GetPublicKey()
		{
			IntPtr retPtr = CkXmlDSigU_GetPublicKeyW(m_pObj);
			// A zero handle becomes null. Otherwise the returned PublicKey owns the native key and
			// frees it.
			if (retPtr == IntPtr.Zero) { return null; }
			else { return new PublicKey(retPtr); }
		}
		/// <summary>
		/// Tells if the &lt;Reference&gt; within the currently selected &lt;ds:Signature&gt; element
		/// has a URI that indicates an external resource. A URI that just has a #fragment is not
		/// included. This method would return False. If there is no URI attribute at all in the
		/// &lt;Reference&gt;, then the signing data is the content of the entire XML document,
		/// and this would return False. A false return indicates that everything for verifying
		/// the signature is found within the XML itself.
		/// </summary>
		/// <param name="index">Index of the reference to check.</param>
		/// <returns>true if the reference is external.</returns>
		public bool IsReferenceExternal(int index)
		{
			// The index is zero-based within the selected signature. A result of true means the
			// reference data must be supplied through one of the SetRefData methods before its
			// digest can be verified.
			int retval = CkXmlDSigU_IsReferenceExternalW(m_pObj, index);
			return (retval != 0);
		}
		/// <summary>
		/// Loads the XML containing a Signature element.
		/// </summary>
		/// <param name="xmlSig">The XML containing a Signature element.</param>
		/// <returns>true for success</returns>
		public bool LoadSignature(string xmlSig)
		{
			int retval = CkXmlDSigU_LoadSignatureW(m_pObj, xmlSig);
			return (retval != 0);
		}
		/// <summary>
		/// Loads the XML containing a Signature element.
		/// </summary>
		/// <param name="binData">The XML containing a Signature element.</param>
		/// <returns>true for success</returns>
		public bool LoadSignatureBd(BinData binData)
		{
			// A null BinData is passed as a zero handle rather than raising an exception, so the
			// native call reports the failure through its return value.
			int retval = CkXmlDSigU_LoadSignatureBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}
		/// <summary>
		/// Loads the XML containing a Signature element.
		/// </summary>
		/// <param name="sbXmlSig">The XML containing a Signature element.</param>
		/// <returns>true for success</returns>
		public bool LoadSignatureSb(StringBuilder sbXmlSig)
		{
			// A null StringBuilder is passed as a zero handle, and the failure shows up as a false
			// return instead of an exception.
			int retval = CkXmlDSigU_LoadSignatureSbW(m_pObj, sbXmlSig == null ? IntPtr.Zero : sbXmlSig.getImpl());
			return (retval != 0);
		}
		/// <summary>
		/// Returns the URI attribute of the index-th &lt;Reference&gt; within the currently
		/// selected &lt;ds:SignedInfo&gt; element.  The first reference has an index of
		/// zero, the 2nd reference an index of 1, and so on.
		/// </summary>
		public string ReferenceUri(int index)
		{
			IntPtr ptr = CkXmlDSigU_referenceUriW(m_pObj, index);
			return ckFromUni(ptr);
		}
		/// <summary>
		/// Save the last-error information to a file.
		/// </summary>
		/// <param name="path">The path of the XML file to be written.</param>
		/// <returns>true for success</returns>
		public bool SaveLastError(string path)
		{
			// Returns false when the file cannot be written. The error information itself is left
			// as it was.
			int retval = CkXmlDSigU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}
		/// <summary>
		/// Sets the HMAC key used for HMACSHA1, etc. signatures.
		/// </summary>
		/// <param name="key">The HMAC key.</param>
		/// <param name="encoding">The encoding method for the HMAC key (i.e. how the key is represented
		/// by "key"). Can be a binary-to-text encoding method such as
		/// "base64", "hex". Or can simply be "" or "literal" if the key is a normal string.</param>
		/// <returns>true for success</returns>
		public bool SetHmacKey(string key, string encoding)
		{
			// The key text is read according to the encoding argument. For example, "hex" with
			// "0a0b" gives two key bytes.
			int retval = CkXmlDSigU_SetHmacKeyW(m_pObj, key, encoding);
			return (retval != 0);
		}
		/// <summary>
		/// Sets the public key to be used for signature verification.
		/// </summary>
		/// <param name="pubKey">The public key.</param>
		/// <returns>true for success</returns>
		public bool SetPublicKey(PublicKey pubKey)
		{
			// A null key is sent as a zero handle, so this returns false rather than throwing.
			int retval = CkXmlDSigU_SetPublicKeyW(m_pObj, pubKey == null ? IntPtr.Zero : pubKey.getImpl());
			return (retval != 0);
		}
		/// <summary>
		/// Sets the data associated with a &lt;Reference&gt;. This is useful for
		/// signatures that reference external data. The index indicates which
		/// reference (zero-based index) is meant, for example:
		/// 
		/// bool bExt = xmlDSig.IsReferenceExternal(0);
		/// if (bExt == true) { xmlDSig.SetRefDataBd(0,binData); ... }
		/// </summary>
		/// <param name="index">The index of the reference for which the data is being supplied.</param>
		/// <param name="binData">The reference data</param>
		/// <returns>true for success</returns>
		public bool SetRefDataBd(int index, BinData binData)
		{
			// The index is zero-based, where 0 is the first Reference of the selected signature.
			// Supply the data before calling VerifyReferenceDigest or VerifySignature with digests
			// enabled.
			int retval = CkXmlDSigU_SetRefDataBdW(m_pObj, index, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}
		/// <summary>
		/// Loads external Reference data for signature validation from a file.
		/// </summary>
		/// <param name="index">The index (0 based) of the reference to contain the Reference data. 0 is the index of the 1st reference.</param>
		/// <param name="path">The path to the Reference data</param>
		/// <returns>true for success</returns>
		public bool SetRefDataFile(int index, string path)
		{
			// Takes the same zero-based index as the other SetRefData methods.
			int retval = CkXmlDSigU_SetRefDataFileW(m_pObj, index, path);
			return (retval != 0);
		}
		/// <summary>
		/// Sets the data associated with a &lt;Reference&gt;. This is useful for
		/// signatures that reference external data. The index indicates which
		/// reference (zero-based index) is meant, for example:
		/// 
		/// bool bExt = xmlDSig.IsReferenceExternal(0);
		/// if (bExt == true) { xmlDSig.SetRefDataSb(0, sb, "windows-1252"); ... }
		/// </summary>
		/// <param name="index">The index of the reference for which the data is being supplied.</param>
		/// <param name="sb">The reference data</param>
		/// <param name="charset">The character encoding of the reference data</param>
		/// <returns>true for success</returns>
		public bool SetRefDataSb(int index, StringBuilder sb, string charset)
		{
			// The charset tells the native side how to turn the text into the bytes that are
			// digested. The wrong charset gives a digest mismatch rather than an error.
			int retval = CkXmlDSigU_SetRefDataSbW(m_pObj, index, sb == null ? IntPtr.Zero : sb.getImpl(), charset);
			return (retval != 0);
		}
		/// <summary>
		/// Provides a set of certificates used for X.509 verification.
		/// </summary>
		/// <param name="certVault">The XML Cert Vault to be added to the internal list of certificates available for verification.</param>
		/// <returns>true for success</returns>
		public bool UseCertVault(XmlCertVault certVault)
		{
			// A null vault is sent as a zero handle, and the result is a false return.
			int retval = CkXmlDSigU_UseCertVaultW(m_pObj, certVault == null ? IntPtr.Zero : certVault.getImpl());
			return (retval != 0);
		}
		/// <summary>
		/// Verifies the digest value of the &lt;Reference&gt; at the given index (zero-based). Returns True
		/// for success, False for failure. Use SetRefDataBd, SetRefDataSb, or SetRefDataFile to supply
		/// external Reference data before calling VerifyReferenceDigest.  Use VerifySignature to fully verify the
		/// &lt;SignatureValue&gt; which can also verify the digests of all &lt;Reference&gt; elements too.
		/// </summary>
		/// <param name="index">Index of the reference to check.</param>
		/// <returns>true if successful.</returns>
		public bool VerifyReferenceDigest(int index)
		{
			// External references need their data set first. Otherwise there are no bytes to
			// digest and this returns false.
			int retval = CkXmlDSigU_VerifyReferenceDigestW(m_pObj, index);
			return (retval != 0);
		}
		/// <summary>
		/// Verifies the currently selected signature.
		/// </summary>
		/// <param name="verifyReferenceDigests">If True, then reference digests are verified as well.</param>
		/// <returns>true if successful.</returns>
		public bool VerifySignature(bool verifyReferenceDigests)
		{
			// Passing false checks only the SignatureValue, so a true result does not mean the
			// Reference digests match.
			int retval = CkXmlDSigU_VerifySignatureW(m_pObj, verifyReferenceDigests ? 1 : 0);
			return (retval != 0);
		}
	}
	
}
