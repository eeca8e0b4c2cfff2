/*
 * Wraps one native MIME object in a managed class, and every member forwards to a function
 * imported from a single native library, passing the handle in m_pObj as the first argument. The
 * handle comes either from a fresh native create call or from an existing pointer given to the
 * second constructor. In both cases this wrapper must release it through disposeUnmanaged, which
 * the finalizer also reaches. Strings cross as UTF-16, native int results become bool by comparing
 * against zero, byte arrays travel through temporary native byte containers, and returned native
 * handles are wrapped in new managed objects or turned into null when zero. Header fields, parts,
 * certificates, settings and error text all live on the native side, so the managed object holds
 * only the handle and a disposal flag.
 */
namespace Chilkat {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sends every operation to native code through m_pObj and caches nothing. Each property read and
/// method result is therefore fetched from the native object at the moment of the call.
/// </summary>
public class Mime : CkObject
{
    /// <summary>
    /// Every import below names the same native library and uses CharSet.Unicode, so string
    /// parameters are marshaled as UTF-16. String results are declared as raw IntPtr rather than
    /// string, which leaves their conversion to ckFromUni in the managed wrappers.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_CreateW();
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_DisposeW(IntPtr handle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_boundaryW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putBoundaryW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_charsetW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putCharsetW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_contentTypeW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putContentTypeW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_currentDateTimeW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_debugLogFilePathW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_dispositionW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putDispositionW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_encodingW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putEncodingW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_filenameW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putFilenameW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_lastErrorHtmlW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_lastErrorTextW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_lastErrorXmlW(IntPtr objHandle);
    /// <summary>
    /// Flags cross the boundary as int, not bool, so the managed properties do the zero/nonzero
    /// mapping themselves.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getLastMethodSuccessW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_micalgW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putMicalgW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_nameW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putNameW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getNumEncryptCertsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getNumHeaderFieldsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getNumPartsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getNumSignerCertsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_oaepHashW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putOaepHashW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getOaepPaddingW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putOaepPaddingW(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_pkcs7CryptAlgW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putPkcs7CryptAlgW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getPkcs7KeyLengthW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putPkcs7KeyLengthW(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_protocolW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putProtocolW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_signingAlgW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putSigningAlgW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_signingHashAlgW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putSigningHashAlgW(IntPtr objHandle, string newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getUnwrapExtrasW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putUnwrapExtrasW(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getUseMmDescriptionW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putUseMmDescriptionW(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getUseXPkcs7W(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putUseXPkcs7W(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_getVerboseLoggingW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_putVerboseLoggingW(IntPtr objHandle, int newVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_versionW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_AddContentLengthW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddDecryptCertW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddDetachedSignatureW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddDetachedSignature2W(IntPtr objHandle, IntPtr cert, int transferHeaderFields);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddDetachedSignaturePkW(IntPtr objHandle, IntPtr cert, IntPtr privateKey);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddDetachedSignaturePk2W(IntPtr objHandle, IntPtr cert, IntPtr privateKey, int transferHeaderFields);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddEncryptCertW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddHeaderFieldW(IntPtr objHandle, string name, string value);
    /// <summary>
    /// Binary input is not passed as a managed array; the argument is a pointer to a native byte
    /// container that the wrapper fills beforehand.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddPfxSourceDataW(IntPtr objHandle, IntPtr pfxFileData, string pfxPassword);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AddPfxSourceFileW(IntPtr objHandle, string pfxFilePath, string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AppendPartW(IntPtr objHandle, IntPtr mime);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_AppendPartFromFileW(IntPtr objHandle, string filename);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_asnBodyToXmlW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_ClearEncryptCertsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_ContainsEncryptedPartsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_ContainsSignedPartsW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_Convert8BitW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_ConvertToMultipartAltW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_ConvertToMultipartMixedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_ConvertToSignedW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_ConvertToSignedPkW(IntPtr objHandle, IntPtr cert, IntPtr privateKey);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_DecryptW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_Decrypt2W(IntPtr objHandle, IntPtr cert, IntPtr privateKey);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_DecryptUsingCertW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_DecryptUsingPfxDataW(IntPtr objHandle, IntPtr pfxData, string password);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_DecryptUsingPfxFileW(IntPtr objHandle, string pfxFilePath, string pfxPassword);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_EncryptW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_EncryptNW(IntPtr objHandle);
    /// <summary>
    /// Object-returning imports such as this one give back a raw native handle, which the wrapper
    /// either wraps in a managed object or maps to null when it is zero.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_ExtractPartsToFilesW(IntPtr objHandle, string dirPath);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_FindIssuerW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_GetBodyBdW(IntPtr objHandle, IntPtr binDat);
    /// <summary>
    /// Binary output works the other way round: the caller supplies an empty native container that
    /// the native side fills.
    /// </summary>
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_GetBodyBinaryW(IntPtr objHandle, IntPtr pRetVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getBodyDecodedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getBodyEncodedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_GetEncryptCertW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getEntireBodyW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getEntireHeadW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getHeaderFieldW(IntPtr objHandle, string fieldName);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getHeaderFieldAttributeW(IntPtr objHandle, string name, string attrName);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getHeaderFieldNameW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getHeaderFieldValueW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getMimeW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_GetMimeBdW(IntPtr objHandle, IntPtr bindat);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_GetMimeBytesW(IntPtr objHandle, IntPtr pRetVal);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_GetMimeSbW(IntPtr objHandle, IntPtr sb);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_GetPartW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getSignatureSigningTimeStrW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_GetSignerCertW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_GetSignerCertChainW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getStructureW(IntPtr objHandle, string fmt);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_getXmlW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_HasSignatureSigningTimeW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsApplicationDataW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsAttachmentW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsAudioW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsEncryptedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsHtmlW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsImageW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsMultipartW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsMultipartAlternativeW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsMultipartMixedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsMultipartRelatedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsPlainTextW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsSignedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsTextW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsUnlockedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsVideoW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_IsXmlW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkMimeU_LastJsonDataW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadMimeW(IntPtr objHandle, string mimeMsg);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadMimeBdW(IntPtr objHandle, IntPtr bindat);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadMimeBytesW(IntPtr objHandle, IntPtr binData);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadMimeFileW(IntPtr objHandle, string fileName);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadMimeSbW(IntPtr objHandle, IntPtr sb);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadXmlW(IntPtr objHandle, string xml);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_LoadXmlFileW(IntPtr objHandle, string fileName);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_NewMessageRfc822W(IntPtr objHandle, IntPtr mimeObject);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_NewMultipartAlternativeW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_NewMultipartMixedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_NewMultipartRelatedW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_RemoveHeaderFieldW(IntPtr objHandle, string fieldName, int bAllOccurrences);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_RemovePartW(IntPtr objHandle, int index);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SaveBodyW(IntPtr objHandle, string filename);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SaveLastErrorW(IntPtr objHandle, string path);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SaveMimeW(IntPtr objHandle, string filename);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SaveXmlW(IntPtr objHandle, string filename);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_SetBodyW(IntPtr objHandle, string str);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetBodyFromBinaryW(IntPtr objHandle, IntPtr binData);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetBodyFromEncodedW(IntPtr objHandle, string encoding, string str);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetBodyFromFileW(IntPtr objHandle, string fileName);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetBodyFromHtmlW(IntPtr objHandle, string str);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetBodyFromPlainTextW(IntPtr objHandle, string str);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetBodyFromXmlW(IntPtr objHandle, string str);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetHeaderFieldW(IntPtr objHandle, string name, string value);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_SetVerifyCertW(IntPtr objHandle, IntPtr cert);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_UnlockComponentW(IntPtr objHandle, string unlockCode);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_UnwrapSecurityW(IntPtr objHandle);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkMimeU_UrlEncodeBodyW(IntPtr objHandle, string charset);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_UseCertVaultW(IntPtr objHandle, IntPtr vault);
    [DllImport("cyviLin-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkMimeU_VerifyW(IntPtr objHandle);


	// Pointer to the C++ CkMime object.
	private IntPtr m_pObj;

    /// <summary>
    /// The constructors set this flag and disposeUnmanaged clears it. It ensures the native object
    /// is released at most once, for example when an explicit dispose is followed later by the
    /// finalizer.
    /// </summary>
    private bool m_needDisposal = false;
    public Mime()
    {
        // Allocates a new native object, and this wrapper becomes responsible for releasing it.
        m_pObj = CkMimeU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Adopts a handle produced elsewhere, as GetPart does with the handle returned by
    /// CkMimeU_GetPartW. The flag is set to true, so this wrapper will release the handle, and
    /// giving the same handle to two wrappers would lead to two native dispose calls.
    /// </summary>
    public Mime(IntPtr p)
    {
        m_pObj = p;
        m_needDisposal = true;
    }

    protected override void disposeUnmanaged()
    {
        if (m_needDisposal) {
            // The flag is cleared before anything else, so any later call to this method,
            // including the one from the finalizer, finds it false and does nothing.
            m_needDisposal = false;
            // The handle is copied to a local and the field is zeroed before the native release.
            // Any member used after disposal then passes IntPtr.Zero to the native side instead of
            // a pointer that has already been released.
            IntPtr h = m_pObj;
            m_pObj = IntPtr.Zero;
            CkMimeU_DisposeW(h);
        }
    }

    ~Mime()
    {
        // Finalizer path: releases the native object only if disposal has not already happened,
        // because disposeUnmanaged checks m_needDisposal first.
        disposeUnmanaged();
    }

    // IntPtr accessor for internal use.
    public IntPtr getImpl()
    {
        // Returns the raw handle without handing over ownership. AppendPart and NewMessageRfc822
        // pass another Mime's handle this way, so that object must stay alive and undisposed for
        // the duration of the call. After disposal this returns IntPtr.Zero.
        return m_pObj;
    }

    /// <summary>
    /// Every string property follows the same pattern. The getter converts the native IntPtr result
    /// with ckFromUni, and the setter passes the managed string straight to the matching put
    /// function. A value read back after a write is whatever the native object now holds, not a
    /// managed copy.
    /// </summary>
    public String Boundary
    {
        get { return ckFromUni(CkMimeU_boundaryW(m_pObj)); }
        set { CkMimeU_putBoundaryW(m_pObj,value); }
    }
    public String Charset
    {
        get { return ckFromUni(CkMimeU_charsetW(m_pObj)); }
        set { CkMimeU_putCharsetW(m_pObj,value); }
    }
    public String ContentType
    {
        get { return ckFromUni(CkMimeU_contentTypeW(m_pObj)); }
        set { CkMimeU_putContentTypeW(m_pObj,value); }
    }
    /// <summary>
    /// Read-only because no put function is imported for it, so each read asks the native object
    /// again.
    /// </summary>
    public String CurrentDateTime
    {
        get { return ckFromUni(CkMimeU_currentDateTimeW(m_pObj)); }
    }
    public String DebugLogFilePath
    {
        get { return ckFromUni(CkMimeU_debugLogFilePathW(m_pObj)); }
        set { CkMimeU_putDebugLogFilePathW(m_pObj,value); }
    }
    public String Disposition
    {
        get { return ckFromUni(CkMimeU_dispositionW(m_pObj)); }
        set { CkMimeU_putDispositionW(m_pObj,value); }
    }
    public String Encoding
    {
        get { return ckFromUni(CkMimeU_encodingW(m_pObj)); }
        set { CkMimeU_putEncodingW(m_pObj,value); }
    }
    public String Filename
    {
        get { return ckFromUni(CkMimeU_filenameW(m_pObj)); }
        set { CkMimeU_putFilenameW(m_pObj,value); }
    }
    /// <summary>
    /// The three error properties are read-only and query the native object on every access.
    /// LastErrorText, LastErrorHtml and LastErrorXml each call their own native function.
    /// </summary>
    public String LastErrorHtml
    {
        get { return ckFromUni(CkMimeU_lastErrorHtmlW(m_pObj)); }
    }
    public String LastErrorText
    {
        get { return ckFromUni(CkMimeU_lastErrorTextW(m_pObj)); }
    }
    public String LastErrorXml
    {
        get { return ckFromUni(CkMimeU_lastErrorXmlW(m_pObj)); }
    }
    /// <summary>
    /// Any nonzero native value reads as true and only zero reads as false, so 1 and -1 both give
    /// true. The setter always writes exactly 1 or 0. The flag can be overwritten from managed code
    /// as well as set by the native side.
    /// </summary>
    public bool LastMethodSuccess
    {
        get { int retval; if (CkMimeU_getLastMethodSuccessW(m_pObj) == 0) { retval = 0; } else { retval = 1; } return (retval != 0); }
        set { CkMimeU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
    }
    public String Micalg
    {
        get { return ckFromUni(CkMimeU_micalgW(m_pObj)); }
        set { CkMimeU_putMicalgW(m_pObj,value); }
    }
    public String Name
    {
        get { return ckFromUni(CkMimeU_nameW(m_pObj)); }
        set { CkMimeU_putNameW(m_pObj,value); }
    }
    /// <summary>
    /// The four count properties return the native int unchanged and are not cached. A count read
    /// before a call such as AppendPart, RemovePart or AddHeaderField has to be read again
    /// afterwards.
    /// </summary>
    public int NumEncryptCerts
    {
        get { return CkMimeU_getNumEncryptCertsW(m_pObj); }
    }
    public int NumHeaderFields
    {
        get { return CkMimeU_getNumHeaderFieldsW(m_pObj); }
    }
    /// <summary>
    /// Indices given to GetPart and RemovePart are passed to native code without any range check in
    /// this class.
    /// </summary>
    public int NumParts
    {
        get { return CkMimeU_getNumPartsW(m_pObj); }
    }
    public int NumSignerCerts
    {
        get { return CkMimeU_getNumSignerCertsW(m_pObj); }
    }
    public String OaepHash
    {
        get { return ckFromUni(CkMimeU_oaepHashW(m_pObj)); }
        set { CkMimeU_putOaepHashW(m_pObj,value); }
    }
    /// <summary>
    /// Uses the same zero/nonzero mapping as LastMethodSuccess, and so do UnwrapExtras,
    /// UseMmDescription, UseXPkcs7 and VerboseLogging. For example, a stored native value of 2
    /// reads back as true, and writing true stores 1.
    /// </summary>
    public bool OaepPadding
    {
        get { int retval; if (CkMimeU_getOaepPaddingW(m_pObj) == 0) { retval = 0; } else { retval = 1; } return (retval != 0); }
        set { CkMimeU_putOaepPaddingW(m_pObj,value ? 1 : 0); }
    }
    public String Pkcs7CryptAlg
    {
        get { return ckFromUni(CkMimeU_pkcs7CryptAlgW(m_pObj)); }
        set { CkMimeU_putPkcs7CryptAlgW(m_pObj,value); }
    }
    /// <summary>
    /// A raw int in both directions. The wrapper checks no range, so zero, negative or very large
    /// values all reach the native setter as given.
    /// </summary>
    public int Pkcs7KeyLength
    {
        get { return CkMimeU_getPkcs7KeyLengthW(m_pObj); }
        set { CkMimeU_putPkcs7KeyLengthW(m_pObj,value); }
    }
    public String Protocol
    {
        get { return ckFromUni(CkMimeU_protocolW(m_pObj)); }
        set { CkMimeU_putProtocolW(m_pObj,value); }
    }
    public String SigningAlg
    {
        get { return ckFromUni(CkMimeU_signingAlgW(m_pObj)); }
        set { CkMimeU_putSigningAlgW(m_pObj,value); }
    }
    public String SigningHashAlg
    {
        get { return ckFromUni(CkMimeU_signingHashAlgW(m_pObj)); }
        set { CkMimeU_putSigningHashAlgW(m_pObj,value); }
    }
    public bool UnwrapExtras
    {
        get { int retval; if (CkMimeU_getUnwrapExtrasW(m_pObj) == 0) { retval = 0; } else { retval = 1; } return (retval != 0); }
        set { CkMimeU_putUnwrapExtrasW(m_pObj,value ? 1 : 0); }
    }
    public bool UseMmDescription
    {
        get { int retval; if (CkMimeU_getUseMmDescriptionW(m_pObj) == 0) { retval = 0; } else { retval = 1; } return (retval != 0); }
        set { CkMimeU_putUseMmDescriptionW(m_pObj,value ? 1 : 0); }
    }
    public bool UseXPkcs7
    {
        get { int retval; if (CkMimeU_getUseXPkcs7W(m_pObj) == 0) { retval = 0; } else { retval = 1; } return (retval != 0); }
        set { CkMimeU_putUseXPkcs7W(m_pObj,value ? 1 : 0); }
    }
    public bool VerboseLogging
    {
        get { int retval; if (CkMimeU_getVerboseLoggingW(m_pObj) == 0) { retval = 0; } else { retval = 1; } return (retval != 0); }
        set { CkMimeU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
    }
    /// <summary>
    /// Read-only string supplied by the native library on each access.
    /// </summary>
    public String Version
    {
        get { return ckFromUni(CkMimeU_versionW(m_pObj)); }
    }

    // method AddContentLength
    public void AddContentLength()
    {
        // The native call returns nothing, so this wrapper has no success value to give back to
        // the caller.
        CkMimeU_AddContentLengthW(m_pObj);
    }

    // method AddDecryptCert
    public bool AddDecryptCert(Cert cert)
    {
        // A null cert is not rejected here. It is passed as IntPtr.Zero, and the native side
        // decides the outcome. The same null-to-zero mapping is used for every object argument in
        // this class. The native int result becomes true only when it is nonzero.
        int retval = CkMimeU_AddDecryptCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method AddDetachedSignature
    public bool AddDetachedSignature(Cert cert)
    {
        // The native side receives only the cert's handle, so the Cert wrapper keeps ownership and
        // must stay undisposed until this call returns.
        int retval = CkMimeU_AddDetachedSignatureW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method AddDetachedSignature2
    public bool AddDetachedSignature2(Cert cert, bool transferHeaderFields)
    {
        // The bool flag is converted to exactly 1 or 0 before it crosses into native code,
        // following the same rule the bool property setters use.
        int retval = CkMimeU_AddDetachedSignature2W(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(transferHeaderFields == true) ? 1 : 0);
        return (retval != 0);
    }

    // method AddDetachedSignaturePk
    public bool AddDetachedSignaturePk(Cert cert, PrivateKey privateKey)
    {
        // cert and privateKey are mapped independently, so either one can be null on its own and
        // arrive as IntPtr.Zero while the other is passed as a real handle.
        int retval = CkMimeU_AddDetachedSignaturePkW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
        return (retval != 0);
    }

    // method AddDetachedSignaturePk2
    public bool AddDetachedSignaturePk2(Cert cert, PrivateKey privateKey, bool transferHeaderFields)
    {
        // Combines the mappings of the two previous overloads: two handles, each possibly zero,
        // plus the flag converted to 1 or 0.
        int retval = CkMimeU_AddDetachedSignaturePk2W(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(privateKey == null) ? IntPtr.Zero : privateKey.getImpl(),(transferHeaderFields == true) ? 1 : 0);
        return (retval != 0);
    }

    // method AddEncryptCert
    public bool AddEncryptCert(Cert cert)
    {
        // Returns whether the native call succeeded. The effect on encryption state is visible
        // only through NumEncryptCerts and GetEncryptCert, which read the native object afresh.
        int retval = CkMimeU_AddEncryptCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method AddHeaderField
    public bool AddHeaderField(string name, string value)
    {
        // name and value are marshaled as UTF-16. A null string becomes a null pointer under
        // standard P/Invoke marshaling rather than causing an exception here.
        int retval = CkMimeU_AddHeaderFieldW(m_pObj,name,value);
        return (retval != 0);
    }

    // method AddPfxSourceData
    public bool AddPfxSourceData(byte[] pfxFileData, string pfxPassword)
    {
        // Byte input follows a fixed sequence, shared with DecryptUsingPfxData, LoadMimeBytes and
        // SetBodyFromBinary. First a native byte container is created, then ckFromBytes copies the
        // array into it, and it returns a pointer that this method must free when that pointer is
        // nonzero.
        IntPtr ckData0 = newCkByteData();
        IntPtr bytesPtr0 = ckFromBytes(pfxFileData,ckData0);
        // The native call runs while both the container and any buffer from ckFromBytes are still
        // allocated. Releasing either one earlier would leave the native side reading freed
        // memory.
        int retval = CkMimeU_AddPfxSourceDataW(m_pObj,ckData0,pfxPassword);
        // The buffer is freed with Marshal.FreeHGlobal only when ckFromBytes returned a nonzero
        // pointer, so a zero result is never passed to the free call.
        if (bytesPtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytesPtr0);
        // The container is disposed last, after the buffer is freed. From here on only the int
        // result is kept, and it is converted to bool.
        disposeCkByteData(ckData0);
        return (retval != 0);
    }

    // method AddPfxSourceFile
    public bool AddPfxSourceFile(string pfxFilePath, string password)
    {
        // Path and password cross as plain UTF-16 strings, and no file access happens in managed
        // code.
        int retval = CkMimeU_AddPfxSourceFileW(m_pObj,pfxFilePath,password);
        return (retval != 0);
    }

    // method AppendPart
    public bool AppendPart(Mime mime)
    {
        // Passes only the other Mime's raw handle. The passed-in wrapper keeps its own handle and
        // its own duty to release it, regardless of what the native side does with the part.
        int retval = CkMimeU_AppendPartW(m_pObj,(mime == null) ? IntPtr.Zero : mime.getImpl());
        return (retval != 0);
    }

    // method AppendPartFromFile
    public bool AppendPartFromFile(string filename)
    {
        // The file name is handed to the native side unchanged, and the result is the usual
        // nonzero-means-true conversion.
        int retval = CkMimeU_AppendPartFromFileW(m_pObj,filename);
        return (retval != 0);
    }

    // method AsnBodyToXml
    public String AsnBodyToXml()
    {
        // Like every string-returning method, the IntPtr is converted with ckFromUni and is not
        // freed by this wrapper.
        IntPtr instr = CkMimeU_asnBodyToXmlW(m_pObj);
        return ckFromUni(instr);
    }

    // method ClearEncryptCerts
    public void ClearEncryptCerts()
    {
        // The native call has no result, so clearing cannot report failure to the caller.
        CkMimeU_ClearEncryptCertsW(m_pObj);
    }

    // method ContainsEncryptedParts
    public bool ContainsEncryptedParts()
    {
        // This predicate and the next have no arguments and ask about this object's content as the
        // native side sees it at call time.
        int retval = CkMimeU_ContainsEncryptedPartsW(m_pObj);
        return (retval != 0);
    }

    // method ContainsSignedParts
    public bool ContainsSignedParts()
    {
        int retval = CkMimeU_ContainsSignedPartsW(m_pObj);
        return (retval != 0);
    }

    // method Convert8Bit
    public void Convert8Bit()
    {
        // Another native call with no result; any later effect shows up only through other
        // members.
        CkMimeU_Convert8BitW(m_pObj);
    }

    // method ConvertToMultipartAlt
    public bool ConvertToMultipartAlt()
    {
        // The conversion returns a native success value, and as everywhere else any nonzero int is
        // reported as true.
        int retval = CkMimeU_ConvertToMultipartAltW(m_pObj);
        return (retval != 0);
    }

    // method ConvertToMultipartMixed
    public bool ConvertToMultipartMixed()
    {
        int retval = CkMimeU_ConvertToMultipartMixedW(m_pObj);
        return (retval != 0);
    }

    // method ConvertToSigned
    public bool ConvertToSigned(Cert cert)
    {
        // A null cert becomes IntPtr.Zero rather than an exception.
        int retval = CkMimeU_ConvertToSignedW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method ConvertToSignedPk
    public bool ConvertToSignedPk(Cert cert, PrivateKey privateKey)
    {
        // Same shape as ConvertToSigned, with a second handle for the key. Each of the two
        // arguments may independently be zero.
        int retval = CkMimeU_ConvertToSignedPkW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
        return (retval != 0);
    }

    // method Decrypt
    public bool Decrypt()
    {
        // Takes no arguments, so any key material it uses must come from state already held by the
        // native object rather than from this call.
        int retval = CkMimeU_DecryptW(m_pObj);
        return (retval != 0);
    }

    // method Decrypt2
    public bool Decrypt2(Cert cert, PrivateKey privateKey)
    {
        // The certificate and key are given directly for this call, and each is passed as
        // IntPtr.Zero when null.
        int retval = CkMimeU_Decrypt2W(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
        return (retval != 0);
    }

    // method DecryptUsingCert
    public bool DecryptUsingCert(Cert cert)
    {
        // Single-certificate variant; the same null-to-zero rule applies.
        int retval = CkMimeU_DecryptUsingCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method DecryptUsingPfxData
    public bool DecryptUsingPfxData(byte[] pfxData, string password)
    {
        // Follows the same byte input sequence as AddPfxSourceData: create the container, fill it,
        // call native, free the buffer if nonzero, then dispose the container. The password
        // travels separately as a string.
        IntPtr ckData0 = newCkByteData();
        IntPtr bytesPtr0 = ckFromBytes(pfxData,ckData0);
        int retval = CkMimeU_DecryptUsingPfxDataW(m_pObj,ckData0,password);
        if (bytesPtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytesPtr0);
        disposeCkByteData(ckData0);
        return (retval != 0);
    }

    // method DecryptUsingPfxFile
    public bool DecryptUsingPfxFile(string pfxFilePath, string pfxPassword)
    {
        // Both strings are passed unchanged, and nothing is read from disk in managed code.
        int retval = CkMimeU_DecryptUsingPfxFileW(m_pObj,pfxFilePath,pfxPassword);
        return (retval != 0);
    }

    // method Encrypt
    public bool Encrypt(Cert cert)
    {
        // Takes one certificate handle, which may be IntPtr.Zero when cert is null.
        int retval = CkMimeU_EncryptW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method EncryptN
    public bool EncryptN()
    {
        // Takes no arguments, so whatever it encrypts for is taken from state already held by the
        // native object. Among the members of this class, only AddEncryptCert and
        // ClearEncryptCerts alter that state.
        int retval = CkMimeU_EncryptNW(m_pObj);
        return (retval != 0);
    }

    // method ExtractPartsToFiles
    public StringArray ExtractPartsToFiles(string dirPath)
    {
        // The directory path is passed unchanged, and the result is a handle rather than a string.
        IntPtr handle = CkMimeU_ExtractPartsToFilesW(m_pObj,dirPath);
        // A zero handle is reported as null, so callers must check for null before using the list.
        if (handle == IntPtr.Zero) {
             return null;
        }
        // The new StringArray is built from the returned handle, and from then on it is the only
        // managed holder of that handle.
        return new StringArray(handle);
    }

    // method FindIssuer
    public Cert FindIssuer(Cert cert)
    {
        // Sends the handle of the given cert, or IntPtr.Zero when it is null, and receives a
        // handle for the issuer.
        IntPtr handle = CkMimeU_FindIssuerW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        // Zero means no issuer was returned, and the method answers null instead of wrapping an
        // empty handle.
        if (handle == IntPtr.Zero) {
             return null;
        }
        return new Cert(handle);
    }

    // method GetBodyBd
    public bool GetBodyBd(BinData binDat)
    {
        // Writes into a BinData the caller supplies, reached through its handle. A null BinData
        // becomes IntPtr.Zero.
        int retval = CkMimeU_GetBodyBdW(m_pObj,(binDat == null) ? IntPtr.Zero : binDat.getImpl());
        return (retval != 0);
    }

    // method GetBodyBinary
    public byte[] GetBodyBinary()
    {
        // Byte output, shared with GetMimeBytes, reverses the input sequence. An empty native
        // container is created and handed to the native call to fill.
        IntPtr ckData0 = newCkByteData();
        // The int returned by the native call is not read. The method returns whatever the
        // container holds afterwards, so an unsuccessful call can still produce an array.
        CkMimeU_GetBodyBinaryW(m_pObj,ckData0);
        // The bytes are copied into a managed array before the container is disposed, because the
        // container's contents no longer exist once disposeCkByteData has run.
        byte[] outBytes0 = ckToBytes(ckData0);
        disposeCkByteData(ckData0);
        return outBytes0;
    }

    // method GetBodyDecoded
    public String GetBodyDecoded()
    {
        // The decoded and encoded body getters differ only in the native function they call. Both
        // convert the result with ckFromUni.
        IntPtr instr = CkMimeU_getBodyDecodedW(m_pObj);
        return ckFromUni(instr);
    }

    // method GetBodyEncoded
    public String GetBodyEncoded()
    {
        IntPtr instr = CkMimeU_getBodyEncodedW(m_pObj);
        return ckFromUni(instr);
    }

    // method GetEncryptCert
    public Cert GetEncryptCert(int index)
    {
        // The index is passed to native code unchecked. A zero handle, whatever its cause, gives
        // null rather than a Cert.
        IntPtr handle = CkMimeU_GetEncryptCertW(m_pObj,index);
        if (handle == IntPtr.Zero) {
             return null;
        }
        // The returned Cert owns the handle it was built from.
        return new Cert(handle);
    }

    // method GetEntireBody
    public String GetEntireBody()
    {
        // Returns the body section as one string. GetEntireHead does the same for the header
        // section.
        IntPtr instr = CkMimeU_getEntireBodyW(m_pObj);
        return ckFromUni(instr);
    }

    // method GetEntireHead
    public String GetEntireHead()
    {
        IntPtr instr = CkMimeU_getEntireHeadW(m_pObj);
        return ckFromUni(instr);
    }

    // method GetHeaderField
    public String GetHeaderField(string fieldName)
    {
        // Looks the field up by name on the native side. The name is passed unchanged, so any
        // matching rules are decided there.
        IntPtr instr = CkMimeU_getHeaderFieldW(m_pObj,fieldName);
        return ckFromUni(instr);
    }

    // method GetHeaderFieldAttribute
    public String GetHeaderFieldAttribute(string name, string attrName)
    {
        // Takes two strings, the field name and the attribute name, both passed unchanged, and
        // returns one converted string.
        IntPtr instr = CkMimeU_getHeaderFieldAttributeW(m_pObj,name,attrName);
        return ckFromUni(instr);
    }

    // method GetHeaderFieldName
    public String GetHeaderFieldName(int index)
    {
        // Index-based access that pairs with NumHeaderFields. No bounds check happens here, so
        // out-of-range values reach the native side as given.
        IntPtr instr = CkMimeU_getHeaderFieldNameW(m_pObj,index);
        return ckFromUni(instr);
    }

    // method GetHeaderFieldValue
    public String GetHeaderFieldValue(int index)
    {
        // Uses the same index convention as GetHeaderFieldName, so the same index addresses both a
        // field's name and its value.
        IntPtr instr = CkMimeU_getHeaderFieldValueW(m_pObj,index);
        return ckFromUni(instr);
    }

    // method GetMime
    public String GetMime()
    {
        // Returns the whole MIME content as a managed string. GetMimeBd, GetMimeBytes and
        // GetMimeSb deliver it in other containers.
        IntPtr instr = CkMimeU_getMimeW(m_pObj);
        return ckFromUni(instr);
    }

    // method GetMimeBd
    public bool GetMimeBd(BinData bindat)
    {
        // Fills a caller-supplied BinData and returns the native success value rather than the
        // data itself.
        int retval = CkMimeU_GetMimeBdW(m_pObj,(bindat == null) ? IntPtr.Zero : bindat.getImpl());
        return (retval != 0);
    }

    // method GetMimeBytes
    public byte[] GetMimeBytes()
    {
        // Uses the same byte output sequence as GetBodyBinary, and here too the native int result
        // is not read.
        IntPtr ckData0 = newCkByteData();
        CkMimeU_GetMimeBytesW(m_pObj,ckData0);
        byte[] outBytes0 = ckToBytes(ckData0);
        disposeCkByteData(ckData0);
        return outBytes0;
    }

    // method GetMimeSb
    public bool GetMimeSb(StringBuilder sb)
    {
        // StringBuilder here is a type exposing getImpl, not System.Text.StringBuilder, which this
        // file does not import. Its handle is passed so that the native side can write into it.
        int retval = CkMimeU_GetMimeSbW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl());
        return (retval != 0);
    }

    // method GetPart
    public Mime GetPart(int index)
    {
        // The index is passed unchecked, and the result is a handle to a part.
        IntPtr handle = CkMimeU_GetPartW(m_pObj,index);
        // A zero handle from native code gives null, so loops over NumParts still have to check
        // each result.
        if (handle == IntPtr.Zero) {
             return null;
        }
        // The handle is wrapped through the adopting constructor. The returned Mime therefore
        // marks the handle for disposal and releases it on its own, independently of this object.
        return new Mime(handle);
    }

    // method GetSignatureSigningTimeStr
    public String GetSignatureSigningTimeStr(int index)
    {
        // The index is passed unchanged, and the native string result is converted with ckFromUni.
        // HasSignatureSigningTime reports, for the same index, whether a value is present.
        IntPtr instr = CkMimeU_getSignatureSigningTimeStrW(m_pObj,index);
        return ckFromUni(instr);
    }

    // method GetSignerCert
    public Cert GetSignerCert(int index)
    {
        // The index is passed unchecked. Zero becomes null, and any other handle becomes a Cert
        // that owns it.
        IntPtr handle = CkMimeU_GetSignerCertW(m_pObj,index);
        if (handle == IntPtr.Zero) {
             return null;
        }
        return new Cert(handle);
    }

    // method GetSignerCertChain
    public CertChain GetSignerCertChain(int index)
    {
        // Same shape as GetSignerCert, but the handle is wrapped as a CertChain.
        IntPtr handle = CkMimeU_GetSignerCertChainW(m_pObj,index);
        if (handle == IntPtr.Zero) {
             return null;
        }
        return new CertChain(handle);
    }

    // method GetStructure
    public String GetStructure(string fmt)
    {
        // The fmt string is passed unchanged to native code, so the wrapper performs no validation
        // of it.
        IntPtr instr = CkMimeU_getStructureW(m_pObj,fmt);
        return ckFromUni(instr);
    }

    // method GetXml
    public String GetXml()
    {
        // Produces the XML view as a string. SaveXml writes to a file instead, and LoadXml and
        // LoadXmlFile read such content back.
        IntPtr instr = CkMimeU_getXmlW(m_pObj);
        return ckFromUni(instr);
    }

    // method HasSignatureSigningTime
    public bool HasSignatureSigningTime(int index)
    {
        // The index is passed unchecked, and a nonzero native result means true.
        int retval = CkMimeU_HasSignatureSigningTimeW(m_pObj,index);
        return (retval != 0);
    }

    // method IsApplicationData
    public bool IsApplicationData()
    {
        // All the Is… predicates share this shape. They take no arguments, call one native
        // function on this object's handle, and map nonzero to true.
        int retval = CkMimeU_IsApplicationDataW(m_pObj);
        return (retval != 0);
    }

    // method IsAttachment
    public bool IsAttachment()
    {
        int retval = CkMimeU_IsAttachmentW(m_pObj);
        return (retval != 0);
    }

    // method IsAudio
    public bool IsAudio()
    {
        int retval = CkMimeU_IsAudioW(m_pObj);
        return (retval != 0);
    }

    // method IsEncrypted
    public bool IsEncrypted()
    {
        int retval = CkMimeU_IsEncryptedW(m_pObj);
        return (retval != 0);
    }

    // method IsHtml
    public bool IsHtml()
    {
        int retval = CkMimeU_IsHtmlW(m_pObj);
        return (retval != 0);
    }

    // method IsImage
    public bool IsImage()
    {
        int retval = CkMimeU_IsImageW(m_pObj);
        return (retval != 0);
    }

    // method IsMultipart
    public bool IsMultipart()
    {
        int retval = CkMimeU_IsMultipartW(m_pObj);
        return (retval != 0);
    }

    // method IsMultipartAlternative
    public bool IsMultipartAlternative()
    {
        int retval = CkMimeU_IsMultipartAlternativeW(m_pObj);
        return (retval != 0);
    }

    // method IsMultipartMixed
    public bool IsMultipartMixed()
    {
        int retval = CkMimeU_IsMultipartMixedW(m_pObj);
        return (retval != 0);
    }

    // method IsMultipartRelated
    public bool IsMultipartRelated()
    {
        int retval = CkMimeU_IsMultipartRelatedW(m_pObj);
        return (retval != 0);
    }

    // method IsPlainText
    public bool IsPlainText()
    {
        int retval = CkMimeU_IsPlainTextW(m_pObj);
        return (retval != 0);
    }

    // method IsSigned
    public bool IsSigned()
    {
        int retval = CkMimeU_IsSignedW(m_pObj);
        return (retval != 0);
    }

    // method IsText
    public bool IsText()
    {
        int retval = CkMimeU_IsTextW(m_pObj);
        return (retval != 0);
    }

    // method IsUnlocked
    public bool IsUnlocked()
    {
        // Reports the native unlock state, and UnlockComponent is the shown member that passes an
        // unlock code in.
        int retval = CkMimeU_IsUnlockedW(m_pObj);
        return (retval != 0);
    }

    // method IsVideo
    public bool IsVideo()
    {
        int retval = CkMimeU_IsVideoW(m_pObj);
        return (retval != 0);
    }

    // method IsXml
    public bool IsXml()
    {
        int retval = CkMimeU_IsXmlW(m_pObj);
        return (retval != 0);
    }

    // method LastJsonData
    public JsonObject LastJsonData()
    {
        // A zero handle becomes null. Otherwise the JsonObject takes ownership of the returned
        // handle.
        IntPtr handle = CkMimeU_LastJsonDataW(m_pObj);
        if (handle == IntPtr.Zero) {
             return null;
        }
        return new JsonObject(handle);
    }

    // method LoadMime
    public bool LoadMime(string mimeMsg)
    {
        // The whole message is passed in as a single UTF-16 string, and the native result says
        // whether loading succeeded.
        int retval = CkMimeU_LoadMimeW(m_pObj,mimeMsg);
        return (retval != 0);
    }

    // method LoadMimeBd
    public bool LoadMimeBd(BinData bindat)
    {
        // A null BinData is passed as IntPtr.Zero, and the native side decides whether that fails.
        int retval = CkMimeU_LoadMimeBdW(m_pObj,(bindat == null) ? IntPtr.Zero : bindat.getImpl());
        return (retval != 0);
    }

    // method LoadMimeBytes
    public bool LoadMimeBytes(byte[] binData)
    {
        // Follows the same byte input sequence as AddPfxSourceData, so the array's contents are
        // only guaranteed to be available to native code during this call.
        IntPtr ckData0 = newCkByteData();
        IntPtr bytesPtr0 = ckFromBytes(binData,ckData0);
        int retval = CkMimeU_LoadMimeBytesW(m_pObj,ckData0);
        if (bytesPtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytesPtr0);
        disposeCkByteData(ckData0);
        return (retval != 0);
    }

    // method LoadMimeFile
    public bool LoadMimeFile(string fileName)
    {
        // The file name goes to native code unchanged, and no file access happens in managed code.
        int retval = CkMimeU_LoadMimeFileW(m_pObj,fileName);
        return (retval != 0);
    }

    // method LoadMimeSb
    public bool LoadMimeSb(StringBuilder sb)
    {
        // This is the wrapper StringBuilder type, passed by handle, not System.Text.StringBuilder.
        int retval = CkMimeU_LoadMimeSbW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl());
        return (retval != 0);
    }

    // method LoadXml
    public bool LoadXml(string xml)
    {
        // XML is passed as one string. LoadXmlFile passes a file name instead.
        int retval = CkMimeU_LoadXmlW(m_pObj,xml);
        return (retval != 0);
    }

    // method LoadXmlFile
    public bool LoadXmlFile(string fileName)
    {
        int retval = CkMimeU_LoadXmlFileW(m_pObj,fileName);
        return (retval != 0);
    }

    // method NewMessageRfc822
    public bool NewMessageRfc822(Mime mimeObject)
    {
        // Passes the other Mime's handle, mapped to IntPtr.Zero when null. The passed wrapper
        // keeps ownership of its own handle.
        int retval = CkMimeU_NewMessageRfc822W(m_pObj,(mimeObject == null) ? IntPtr.Zero : mimeObject.getImpl());
        return (retval != 0);
    }

    // method NewMultipartAlternative
    public bool NewMultipartAlternative()
    {
        // The three New… methods take no arguments and return only the native success value. How
        // the object's content changes is visible only through later reads.
        int retval = CkMimeU_NewMultipartAlternativeW(m_pObj);
        return (retval != 0);
    }

    // method NewMultipartMixed
    public bool NewMultipartMixed()
    {
        int retval = CkMimeU_NewMultipartMixedW(m_pObj);
        return (retval != 0);
    }

    // method NewMultipartRelated
    public bool NewMultipartRelated()
    {
        int retval = CkMimeU_NewMultipartRelatedW(m_pObj);
        return (retval != 0);
    }

    // method RemoveHeaderField
    public void RemoveHeaderField(string fieldName, bool bAllOccurrences)
    {
        // The bool is narrowed to exactly 1 or 0 before the call, and the native call returns
        // nothing.
        CkMimeU_RemoveHeaderFieldW(m_pObj,fieldName,(bAllOccurrences == true) ? 1 : 0);
    }

    // method RemovePart
    public bool RemovePart(int index)
    {
        // The index is passed unchecked. After a successful removal, a NumParts value read earlier
        // is out of date.
        int retval = CkMimeU_RemovePartW(m_pObj,index);
        return (retval != 0);
    }

    // method SaveBody
    public bool SaveBody(string filename)
    {
        // File-writing methods, like this one and the next three, pass the path unchanged and
        // report the native success value as bool.
        int retval = CkMimeU_SaveBodyW(m_pObj,filename);
        return (retval != 0);
    }

    // method SaveLastError
    public bool SaveLastError(string path)
    {
        int retval = CkMimeU_SaveLastErrorW(m_pObj,path);
        return (retval != 0);
    }

    // method SaveMime
    public bool SaveMime(string filename)
    {
        int retval = CkMimeU_SaveMimeW(m_pObj,filename);
        return (retval != 0);
    }

    // method SaveXml
    public bool SaveXml(string filename)
    {
        int retval = CkMimeU_SaveXmlW(m_pObj,filename);
        return (retval != 0);
    }

    // method SetBody
    public void SetBody(string str)
    {
        // Unlike the other SetBody methods this one returns nothing, so the caller gets no success
        // value from it.
        CkMimeU_SetBodyW(m_pObj,str);
    }

    // method SetBodyFromBinary
    public bool SetBodyFromBinary(byte[] binData)
    {
        // Uses the same byte input sequence as LoadMimeBytes. The buffer and the container are
        // released only after the native call has returned.
        IntPtr ckData0 = newCkByteData();
        IntPtr bytesPtr0 = ckFromBytes(binData,ckData0);
        int retval = CkMimeU_SetBodyFromBinaryW(m_pObj,ckData0);
        if (bytesPtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytesPtr0);
        disposeCkByteData(ckData0);
        return (retval != 0);
    }

    // method SetBodyFromEncoded
    public bool SetBodyFromEncoded(string encoding, string str)
    {
        // The encoding name and the already-encoded text are passed as two separate strings, both
        // unchanged.
        int retval = CkMimeU_SetBodyFromEncodedW(m_pObj,encoding,str);
        return (retval != 0);
    }

    // method SetBodyFromFile
    public bool SetBodyFromFile(string fileName)
    {
        // The file name is handed over unchanged, and the result follows the nonzero-means-true
        // rule.
        int retval = CkMimeU_SetBodyFromFileW(m_pObj,fileName);
        return (retval != 0);
    }

    // method SetBodyFromHtml
    public bool SetBodyFromHtml(string str)
    {
        // The HTML, plain-text and XML setters differ only in which native function they call, and
        // each passes one string.
        int retval = CkMimeU_SetBodyFromHtmlW(m_pObj,str);
        return (retval != 0);
    }

    // method SetBodyFromPlainText
    public bool SetBodyFromPlainText(string str)
    {
        int retval = CkMimeU_SetBodyFromPlainTextW(m_pObj,str);
        return (retval != 0);
    }

    // method SetBodyFromXml
    public bool SetBodyFromXml(string str)
    {
        int retval = CkMimeU_SetBodyFromXmlW(m_pObj,str);
        return (retval != 0);
    }

    // method SetHeaderField
    public bool SetHeaderField(string name, string value)
    {
        // Name and value are passed unchanged, and the native side decides how an existing field
        // with the same name is treated.
        int retval = CkMimeU_SetHeaderFieldW(m_pObj,name,value);
        return (retval != 0);
    }

    // method SetVerifyCert
    public bool SetVerifyCert(Cert cert)
    {
        // The certificate's handle, or IntPtr.Zero when it is null, is stored on the native side
        // for later use. Verify itself takes no argument.
        int retval = CkMimeU_SetVerifyCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
        return (retval != 0);
    }

    // method UnlockComponent
    public bool UnlockComponent(string unlockCode)
    {
        // The code string is passed unchanged, and IsUnlocked reads the resulting state.
        int retval = CkMimeU_UnlockComponentW(m_pObj,unlockCode);
        return (retval != 0);
    }

    // method UnwrapSecurity
    public bool UnwrapSecurity()
    {
        // Takes no arguments and acts on this object's current content. The UnwrapExtras property
        // is a native setting that can be changed before this call.
        int retval = CkMimeU_UnwrapSecurityW(m_pObj);
        return (retval != 0);
    }

    // method UrlEncodeBody
    public void UrlEncodeBody(string charset)
    {
        // The charset name is passed as a string, and no result comes back.
        CkMimeU_UrlEncodeBodyW(m_pObj,charset);
    }

    // method UseCertVault
    public bool UseCertVault(XmlCertVault vault)
    {
        // The vault is passed by handle, or IntPtr.Zero when null, and the XmlCertVault wrapper
        // keeps ownership of it.
        int retval = CkMimeU_UseCertVaultW(m_pObj,(vault == null) ? IntPtr.Zero : vault.getImpl());
        return (retval != 0);
    }

    // method Verify
    public bool Verify()
    {
        // Takes no arguments, so it works only with certificates and settings already held by the
        // native object. SetVerifyCert and UseCertVault are the shown members that pass such
        // material in.
        int retval = CkMimeU_VerifyW(m_pObj);
        return (retval != 0);
    }

}

}
