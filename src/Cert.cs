namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

public class Cert : CkObject  {
	/// <summary>
	/// Every entry point uses CharSet.Unicode, so strings are marshalled as UTF-16 to the W
	/// variants, and string results come back as pointers that ckFromUni converts.
	/// </summary>
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_CreateW();
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkCertU_DisposeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_authorityKeyIdW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getCertVersionW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkCertU_putDebugLogFilePathW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getExpiredW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getForClientAuthenticationW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getForCodeSigningW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getForSecureEmailW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getForServerAuthenticationW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getForTimeStampingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern uint CkCertU_getIntendedKeyUsageW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getIsRootW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerCW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerCNW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerDNW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerEW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerLW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerOW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerOUW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_issuerSW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_lastErrorHtmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_lastErrorTextW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_lastErrorXmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkCertU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_ocspUrlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getRevokedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_rfc822NameW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getSelfSignedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_serialNumberW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_sha1ThumbprintW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getSignatureVerifiedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectCW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectCNW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectDNW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectEW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectKeyIdW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectLW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectOW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectOUW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_subjectSW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getTrustedRootW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_validFromStrW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_validToStrW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern void CkCertU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_versionW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_CheckRevokedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_ExportCertDerW(IntPtr pObj, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_ExportCertDerBdW(IntPtr pObj, IntPtr cerData);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_ExportCertDerFileW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_exportCertPemW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_ExportCertPemFileW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_exportCertXmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_ExportPrivateKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_ExportPublicKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_ExportToPfxBdW(IntPtr pObj, string password, int includeCertChain, IntPtr pfxData);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_ExportToPfxDataW(IntPtr pObj, string password, int includeCertChain, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_FindIssuerW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_GetCertChainW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_getEncodedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_getExtensionAsXmlW(IntPtr pObj, string oid);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_getPrivateKeyPemW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_getSpkiFingerprintW(IntPtr pObj, string hashAlg, string encoding);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_GetValidFromDtW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern IntPtr CkCertU_GetValidToDtW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_HasPrivateKeyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadByCommonNameW(IntPtr pObj, string cn);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadByEmailAddressW(IntPtr pObj, string emailAddress);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadByIssuerAndSerialNumberW(IntPtr pObj, string issuerCN, string serialNumber);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadFromBase64W(IntPtr pObj, string encodedCert);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadFromBdW(IntPtr pObj, IntPtr certBytes);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadFromBinaryW(IntPtr pObj, IntPtr data);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadFromFileW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadPemW(IntPtr pObj, string strPem);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadPfxBdW(IntPtr pObj, IntPtr pfxData, string password);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadPfxDataW(IntPtr pObj, IntPtr pfxData, string password);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadPfxFileW(IntPtr pObj, string pfxPath, string password);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_LoadTaskResultW(IntPtr pObj, IntPtr task);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_PemFileToDerFileW(IntPtr pObj, string fromPath, string toPath);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_SaveLastErrorW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_SaveToFileW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_SetFromEncodedW(IntPtr pObj, string encodedCert);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_SetPrivateKeyW(IntPtr pObj, IntPtr privKey);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_SetPrivateKeyPemW(IntPtr pObj, string privKeyPem);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_UseCertVaultW(IntPtr pObj, IntPtr vault);
	[DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
	static extern int CkCertU_VerifySignatureW(IntPtr pObj);
	

	/// <summary>
	/// Holds the native handle. It is zero after disposal, and any member called after that passes
	/// a zero handle to native code.
	/// </summary>
	IntPtr m_pObj;
	bool m_needDisposal = false;

	/// <summary>
	/// Creates a fresh native certificate object that this instance owns and must free.
	/// </summary>
	public Cert()
		{
		m_pObj = CkCertU_CreateW();
		m_needDisposal = true;
		}

	/// <summary>
	/// Takes ownership of a handle returned by native code, such as the one from FindIssuer.
	/// Because m_needDisposal is set, this wrapper frees the handle when disposed or finalized, so
	/// the same pointer must not be wrapped by two Cert objects.
	/// </summary>
	public Cert(IntPtr p)
		{
		m_pObj = p;
		m_needDisposal = true;
		}

	protected override void disposeUnmanaged()
		{
		if (m_needDisposal)
			{
			// The flag is reset first, so even if the native dispose call throws, this instance
			// will not try to free the handle again.
			m_needDisposal = false;
			// The field is cleared before the native dispose call so that a second call to
			// disposeUnmanaged, or the finalizer running after an explicit dispose, finds
			// m_needDisposal false and a zero handle and never frees the same native object twice.
			IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
			CkCertU_DisposeW(tmp);
			}
		}
	/// <summary>
	/// The finalizer is a fallback for instances that are never disposed explicitly. It frees the
	/// native object on the finalizer thread through the same guarded path.
	/// </summary>
	~Cert()
		{
		disposeUnmanaged();
		}
	/// <summary>
	/// Returns the raw native handle without transferring ownership. After this object is disposed
	/// the handle is zero, so a caller must not keep it beyond the life of this wrapper.
	/// </summary>
	public IntPtr getImpl()
		{
		return m_pObj;
		}

	/// <summary>
	/// String getters pass the native UTF-16 pointer to ckFromUni, which builds the managed string.
	/// The wrapper keeps no copy, so each read calls into native code again.
	/// </summary>
	public string AuthorityKeyId {
		get { return ckFromUni(CkCertU_authorityKeyIdW(m_pObj)); }

	}

	public int CertVersion {
		get { return CkCertU_getCertVersionW(m_pObj); }

	}

	public string DebugLogFilePath {
		get { return ckFromUni(CkCertU_debugLogFilePathW(m_pObj)); }
		set { CkCertU_putDebugLogFilePathW(m_pObj,value); }
	}

	public bool Expired {
		// Native booleans arrive as int. Any non-zero value means true, not just 1.
		get { return ((CkCertU_getExpiredW(m_pObj)==0)?false:true); }

	}

	public bool ForClientAuthentication {
		get { return ((CkCertU_getForClientAuthenticationW(m_pObj)==0)?false:true); }

	}

	public bool ForCodeSigning {
		get { return ((CkCertU_getForCodeSigningW(m_pObj)==0)?false:true); }

	}

	public bool ForSecureEmail {
		get { return ((CkCertU_getForSecureEmailW(m_pObj)==0)?false:true); }

	}

	public bool ForServerAuthentication {
		get { return ((CkCertU_getForServerAuthenticationW(m_pObj)==0)?false:true); }

	}

	public bool ForTimeStamping {
		get { return ((CkCertU_getForTimeStampingW(m_pObj)==0)?false:true); }

	}

	/// <summary>
	/// The raw unsigned bit set from native code is returned without decoding, so callers test
	/// individual bits themselves.
	/// </summary>
	public uint IntendedKeyUsage {
		get { return CkCertU_getIntendedKeyUsageW(m_pObj); }

	}

	public bool IsRoot {
		get { return ((CkCertU_getIsRootW(m_pObj)==0)?false:true); }

	}

	public string IssuerC {
		get { return ckFromUni(CkCertU_issuerCW(m_pObj)); }

	}

	public string IssuerCN {
		get { return ckFromUni(CkCertU_issuerCNW(m_pObj)); }

	}

	public string IssuerDN {
		get { return ckFromUni(CkCertU_issuerDNW(m_pObj)); }

	}

	public string IssuerE {
		get { return ckFromUni(CkCertU_issuerEW(m_pObj)); }

	}

	public string IssuerL {
		get { return ckFromUni(CkCertU_issuerLW(m_pObj)); }

	}

	public string IssuerO {
		get { return ckFromUni(CkCertU_issuerOW(m_pObj)); }

	}

	public string IssuerOU {
		get { return ckFromUni(CkCertU_issuerOUW(m_pObj)); }

	}

	public string IssuerS {
		get { return ckFromUni(CkCertU_issuerSW(m_pObj)); }

	}

	public string LastErrorHtml {
		get { return ckFromUni(CkCertU_lastErrorHtmlW(m_pObj)); }

	}

	public string LastErrorText {
		get { return ckFromUni(CkCertU_lastErrorTextW(m_pObj)); }

	}

	public string LastErrorXml {
		get { return ckFromUni(CkCertU_lastErrorXmlW(m_pObj)); }

	}

	/// <summary>
	/// Readable and writable. Set it to false before a call if the next read must reflect only that
	/// call.
	/// </summary>
	public bool LastMethodSuccess {
		get { return ((CkCertU_getLastMethodSuccessW(m_pObj)==0)?false:true); }
		// true is sent as 1 and false as 0 because the native setter takes an int.
		set { CkCertU_putLastMethodSuccessW(m_pObj,value?1:0); }
	}

	public string OcspUrl {
		get { return ckFromUni(CkCertU_ocspUrlW(m_pObj)); }

	}

	public bool Revoked {
		get { return ((CkCertU_getRevokedW(m_pObj)==0)?false:true); }

	}

	public string Rfc822Name {
		get { return ckFromUni(CkCertU_rfc822NameW(m_pObj)); }

	}

	public bool SelfSigned {
		get { return ((CkCertU_getSelfSignedW(m_pObj)==0)?false:true); }

	}

	public string SerialNumber {
		get { return ckFromUni(CkCertU_serialNumberW(m_pObj)); }

	}

	public string Sha1Thumbprint {
		get { return ckFromUni(CkCertU_sha1ThumbprintW(m_pObj)); }

	}

	public bool SignatureVerified {
		get { return ((CkCertU_getSignatureVerifiedW(m_pObj)==0)?false:true); }

	}

	public string SubjectC {
		get { return ckFromUni(CkCertU_subjectCW(m_pObj)); }

	}

	public string SubjectCN {
		get { return ckFromUni(CkCertU_subjectCNW(m_pObj)); }

	}

	public string SubjectDN {
		get { return ckFromUni(CkCertU_subjectDNW(m_pObj)); }

	}

	public string SubjectE {
		get { return ckFromUni(CkCertU_subjectEW(m_pObj)); }

	}

	public string SubjectKeyId {
		get { return ckFromUni(CkCertU_subjectKeyIdW(m_pObj)); }

	}

	public string SubjectL {
		get { return ckFromUni(CkCertU_subjectLW(m_pObj)); }

	}

	public string SubjectO {
		get { return ckFromUni(CkCertU_subjectOW(m_pObj)); }

	}

	public string SubjectOU {
		get { return ckFromUni(CkCertU_subjectOUW(m_pObj)); }

	}

	public string SubjectS {
		get { return ckFromUni(CkCertU_subjectSW(m_pObj)); }

	}

	public bool TrustedRoot {
		get { return ((CkCertU_getTrustedRootW(m_pObj)==0)?false:true); }

	}

	public string ValidFromStr {
		get { return ckFromUni(CkCertU_validFromStrW(m_pObj)); }

	}

	public string ValidToStr {
		get { return ckFromUni(CkCertU_validToStrW(m_pObj)); }

	}

	public bool VerboseLogging {
		get { return ((CkCertU_getVerboseLoggingW(m_pObj)==0)?false:true); }
		// Mapped to 1 or 0 for the native int setter.
		set { CkCertU_putVerboseLoggingW(m_pObj,value?1:0); }
	}

	public string Version {
		get { return ckFromUni(CkCertU_versionW(m_pObj)); }

	}


		/// <summary>
		/// Checks the revocation status of the certificate.
		/// </summary>
	public int CheckRevoked()
		{
		// The native int result is returned unchanged, unlike the boolean methods, so callers must
		// read its value rather than treat it as success or failure.
		int retVal = CkCertU_CheckRevokedW(m_pObj);
		return retVal;
		}


		/// <summary>
		/// Exports the certificate as a DER-encoded byte array.
		/// </summary>
	public byte[] ExportCertDer()
		{
		// The native call fills a temporary byte buffer. Its int status is not passed on, so the
		// caller gets only the bytes that ckToBytes reads back, and LastMethodSuccess is the place
		// to look for the outcome.
		IntPtr bd = newCkByteData();
		CkCertU_ExportCertDerW(m_pObj,bd);
		byte[] outbytes= ckToBytes(bd);
		// The buffer is released after its contents have been copied into the managed array, so
		// the returned byte[] does not depend on native memory.
		disposeCkByteData(bd);
		return outbytes;
		}


		/// <summary>
		/// Exports the certificate as DER-encoded bytes into cerData.
		/// </summary>
	public bool ExportCertDerBd(BinData cerData)
		{
		// A null BinData is passed as a zero handle, so the native side decides how to treat a
		// missing target. The wrapper itself never throws for null.
		int retVal = CkCertU_ExportCertDerBdW(m_pObj,cerData == null ? IntPtr.Zero : cerData.getImpl());
		return (retVal == 0) ? false : true;

		}


		/// <summary>
		/// Exports the certificate as raw DER bytes and saves it to a file.
		/// </summary>
	public bool ExportCertDerFile(string path)
		{
		int retVal = CkCertU_ExportCertDerFileW(m_pObj,path);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Exports the certificate to a PEM-formatted string, base64-encoded certificate.
		/// </summary>
	public string ExportCertPem()
		{
		IntPtr p_retVal = CkCertU_exportCertPemW(m_pObj);
		return ckFromUni(p_retVal);
		}


		/// <summary>
		/// Exports the certificate to a file in PEM format.
		/// </summary>
	public bool ExportCertPemFile(string path)
		{
		int retVal = CkCertU_ExportCertPemFileW(m_pObj,path);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Export the certificate to XML format.
		/// </summary>
	public string ExportCertXml()
		{
		IntPtr p_retVal = CkCertU_exportCertXmlW(m_pObj);
		return ckFromUni(p_retVal);
		}


		/// <summary>
		/// Returns the certificate's private key. Otherwise, returns Nothing (null).
		/// </summary>
	public PrivateKey ExportPrivateKey()
		{
		IntPtr p_retVal = CkCertU_ExportPrivateKeyW(m_pObj);
		// A zero handle from native code means no key is available and becomes null. Any other
		// handle is owned by the new PrivateKey wrapper.
		return (p_retVal == IntPtr.Zero) ? null : new PrivateKey(p_retVal);
		}


		/// <summary>
		/// Exports/returns the certificate's public key.
		/// </summary>
	public PublicKey ExportPublicKey()
		{
		IntPtr p_retVal = CkCertU_ExportPublicKeyW(m_pObj);
		// A zero handle maps to null. A non-zero handle is wrapped, and the wrapper takes
		// ownership of it.
		return (p_retVal == IntPtr.Zero) ? null : new PublicKey(p_retVal);
		}


		/// <summary>
		/// Exports the certificate and its private key to PFX format. If the includeCertChain argument
		/// is true, then the certificate chain will be included in the PFX, otherwise only this certificate and its
		/// private key will be included in the PFX.
		/// </summary>
	public bool ExportToPfxBd(string password, bool includeCertChain, BinData pfxData)
		{
		// The boolean is mapped to 1 or 0 for the native int parameter, and a null pfxData becomes
		// a zero handle.
		int retVal = CkCertU_ExportToPfxBdW(m_pObj,password,(includeCertChain==false)?0:1,pfxData == null ? IntPtr.Zero : pfxData.getImpl());
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Exports the certificate and its private key to PFX format. If the includeCertChain argument
		/// is true, then the certificate chain will be included in the PFX, otherwise only this certificate and its
		/// private key will be included in the PFX.
		/// </summary>
	public byte[] ExportToPfxData(string password, bool includeCertChain)
		{
		// As in ExportCertDer, the native status is dropped and only the copied bytes are
		// returned. includeCertChain is passed as 1 or 0 because the native side takes an int.
		IntPtr bd = newCkByteData();
		CkCertU_ExportToPfxDataW(m_pObj,password,(includeCertChain==false)?0:1,bd);
		byte[] outbytes= ckToBytes(bd);
		disposeCkByteData(bd);
		return outbytes;
		}


		/// <summary>
		/// Finds the preassociated issuer certificate.
		/// 
		/// If the issuer is found, a new Cert object is returned containing the issuer certificate. If the
		/// issuer cannot be found internally, null is returned.
		/// </summary>
	public Cert FindIssuer()
		{
		IntPtr p_retVal = CkCertU_FindIssuerW(m_pObj);
		// A zero handle means the issuer was not found and is returned as null. A non-zero handle
		// becomes a new Cert that owns and later frees it.
		return (p_retVal == IntPtr.Zero) ? null : new Cert(p_retVal);
		}


		/// <summary>
		/// Returns the certificate chain that contains this certificate, or null.
		/// </summary>
	public CertChain GetCertChain()
		{
		IntPtr p_retVal = CkCertU_GetCertChainW(m_pObj);
		// A zero handle becomes null, and a non-zero handle is owned by the returned CertChain.
		return (p_retVal == IntPtr.Zero) ? null : new CertChain(p_retVal);
		}


		/// <summary>
		/// Gets the current certificate back as a Base64-encoded string. (If the certificate
		/// contains a private key, call ExportToPfxData to export the certificate and its private key.)
		/// </summary>
	public string GetEncoded()
		{
		IntPtr p_retVal = CkCertU_getEncodedW(m_pObj);
		return ckFromUni(p_retVal);
		}


		/// <summary>
		/// Returns the value of an X509 extension as XML. Certificate extensions are identified by dot-notation
		/// object identifiers (OIDs) such as 1.2.840.113533.7.65.0.
		/// </summary>
	public string GetExtensionAsXml(string oid)
		{
		IntPtr p_retVal = CkCertU_getExtensionAsXmlW(m_pObj,oid);
		return ckFromUni(p_retVal);
		}


		/// <summary>
		/// Gets the certificate's private key as PEM.
		/// </summary>
	public string GetPrivateKeyPem()
		{
		IntPtr p_retVal = CkCertU_getPrivateKeyPemW(m_pObj);
		return ckFromUni(p_retVal);
		}


		/// <summary>
		/// Computes and returns the SPKI fingerprint for the certificate.
		/// </summary>
	public string GetSpkiFingerprint(string hashAlg, string encoding)
		{
		IntPtr p_retVal = CkCertU_getSpkiFingerprintW(m_pObj,hashAlg,encoding);
		return ckFromUni(p_retVal);
		}


		/// <summary>
		/// Returns the beginning point (the earliest) time of the certificates validity as a CkDateTime object.
		/// </summary>
	public CkDateTime GetValidFromDt()
		{
		IntPtr p_retVal = CkCertU_GetValidFromDtW(m_pObj);
		// A zero handle from native code is returned as null rather than as an empty date object.
		return (p_retVal == IntPtr.Zero) ? null : new CkDateTime(p_retVal);
		}


		/// <summary>
		/// Returns the ending point (the latest) time of the certificates validity as a CkDateTime object.
		/// </summary>
	public CkDateTime GetValidToDt()
		{
		IntPtr p_retVal = CkCertU_GetValidToDtW(m_pObj);
		// A zero handle is returned as null, the same as GetValidFromDt.
		return (p_retVal == IntPtr.Zero) ? null : new CkDateTime(p_retVal);
		}


		/// <summary>
		/// Returns true if the certificate contains an associated private key. Otherwise returns false.
		/// </summary>
	public bool HasPrivateKey()
		{
		int retVal = CkCertU_HasPrivateKeyW(m_pObj);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Load a certificate from an installed certificate store by searching by subject CN (common name).
		/// </summary>
	public bool LoadByCommonName(string cn)
		{
		int retVal = CkCertU_LoadByCommonNameW(m_pObj,cn);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Load a certificate from an installed certificate store by searching by email address.
		/// </summary>
	public bool LoadByEmailAddress(string emailAddress)
		{
		int retVal = CkCertU_LoadByEmailAddressW(m_pObj,emailAddress);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Load a certificate from an installed certificate store by searching by issuer CN and serial number.
		/// </summary>
	public bool LoadByIssuerAndSerialNumber(string issuerCN, string serialNumber)
		{
		int retVal = CkCertU_LoadByIssuerAndSerialNumberW(m_pObj,issuerCN,serialNumber);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Loads a certificate whose bytes are in Base64 encoded form. 
		/// </summary>
	public bool LoadFromBase64(string encodedCert)
		{
		int retVal = CkCertU_LoadFromBase64W(m_pObj,encodedCert);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Loads a certificate from the contents of a BinData.
		/// </summary>
	public bool LoadFromBd(BinData certBytes)
		{
		// A null BinData is passed as a zero handle rather than rejected in managed code.
		int retVal = CkCertU_LoadFromBdW(m_pObj,certBytes == null ? IntPtr.Zero : certBytes.getImpl());
		return (retVal == 0) ? false : true;

		}


		/// <summary>
		/// Loads a certificate from memory.
		/// </summary>
	public bool LoadFromBinary(byte[] data)
		{
		// A temporary native byte buffer carries the managed array across the call. Both the
		// unmanaged copy from ckFromBytes and the buffer are released before returning, on success
		// and on failure alike, so nothing outlives the call.
		IntPtr bd_data= newCkByteData();
		IntPtr pByteData_data = ckFromBytes(data, bd_data);
		int retVal = CkCertU_LoadFromBinaryW(m_pObj,bd_data);
		// ckFromBytes may return a zero pointer, for example when no unmanaged copy was made, so
		// FreeHGlobal is called only for a non-zero pointer.
		if (pByteData_data != IntPtr.Zero) Marshal.FreeHGlobal(pByteData_data);
		disposeCkByteData(bd_data);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Loads a certificate from a file.
		/// </summary>
	public bool LoadFromFile(string path)
		{
		int retVal = CkCertU_LoadFromFileW(m_pObj,path);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Loads a certificate from a PEM formatted string. The passed string must be
		/// a PEM-formatted base64-encoded certificate.
		/// </summary>
	public bool LoadPem(string strPem)
		{
		int retVal = CkCertU_LoadPemW(m_pObj,strPem);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Loads a certificate from a PFX containing the raw PFX bytes.
		/// </summary>
	public bool LoadPfxBd(BinData pfxData, string password)
		{
		// A null pfxData becomes a zero handle, and the password is passed through as given.
		int retVal = CkCertU_LoadPfxBdW(m_pObj,pfxData == null ? IntPtr.Zero : pfxData.getImpl(),password);
		return (retVal == 0) ? false : true;

		}


		/// <summary>
		/// Loads a certificate from a PFX containing the raw PFX bytes.
		/// </summary>
	public bool LoadPfxData(byte[] pfxData, string password)
		{
		// Same pattern as LoadFromBinary. The PFX bytes are copied into a temporary native buffer
		// that is freed right after the load, whatever its result.
		IntPtr bd_pfxData= newCkByteData();
		IntPtr pByteData_pfxData = ckFromBytes(pfxData, bd_pfxData);
		int retVal = CkCertU_LoadPfxDataW(m_pObj,bd_pfxData,password);
		if (pByteData_pfxData != IntPtr.Zero) Marshal.FreeHGlobal(pByteData_pfxData);
		disposeCkByteData(bd_pfxData);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Loads a certificate (with a private key) from a PFX file.
		/// </summary>
	public bool LoadPfxFile(string pfxPath, string password)
		{
		int retVal = CkCertU_LoadPfxFileW(m_pObj,pfxPath,password);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Load the certificate from the Task.Result property after an asynchronous task has completed.
		/// </summary>
	public bool LoadTaskResult(Task task)
		{
		// A null task becomes a zero handle, and the native call reports the failure through its
		// return value.
		int retVal = CkCertU_LoadTaskResultW(m_pObj,task == null ? IntPtr.Zero : task.getImpl());
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Converts a certificate from PEM to DER format.
		/// </summary>
	public bool PemFileToDerFile(string fromPath, string toPath)
		{
		int retVal = CkCertU_PemFileToDerFileW(m_pObj,fromPath,toPath);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
	public bool SaveLastError(string path)
		{
		int retVal = CkCertU_SaveLastErrorW(m_pObj,path);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Saves the current certificate to a file.
		/// </summary>
	public bool SaveToFile(string path)
		{
		int retVal = CkCertU_SaveToFileW(m_pObj,path);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Sets the current certificate given a Base64 encoded string as the source. (The encoded
		/// string is either DER format or inside a PEM armoring, such as "-----BEGIN CERTIFICATE-----". The PEM
		/// header is optional.)
		/// </summary>
	public bool SetFromEncoded(string encodedCert)
		{
		int retVal = CkCertU_SetFromEncodedW(m_pObj,encodedCert);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Sets the certificate's private key.
		/// </summary>
	public bool SetPrivateKey(PrivateKey privKey)
		{
		// A null key is passed as a zero handle, so the native side decides whether that clears
		// the key or fails.
		int retVal = CkCertU_SetPrivateKeyW(m_pObj,privKey == null ? IntPtr.Zero : privKey.getImpl());
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Sets the certificate's private key from PEM format.
		/// </summary>
	public bool SetPrivateKeyPem(string privKeyPem)
		{
		int retVal = CkCertU_SetPrivateKeyPemW(m_pObj,privKeyPem);
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Uses a specific certificate vault for this certificate.
		/// </summary>
	public bool UseCertVault(XmlCertVault vault)
		{
		// A null vault becomes a zero handle.
		int retVal = CkCertU_UseCertVaultW(m_pObj,vault == null ? IntPtr.Zero : vault.getImpl());
		return (retVal == 0) ? false : true;
		}


		/// <summary>
		/// Verify that the signature of the certificate is valid.
		/// </summary>
	public bool VerifySignature()
		{
		int retVal = CkCertU_VerifySignatureW(m_pObj);
		return (retVal == 0) ? false : true;
		}

}
}
