/*
 * Wraps a native email object in a managed class. Each constructor stores a native handle. Every
 * property and public method except getImpl forwards that handle, plus its arguments, to a
 * matching exported function. The finalizer, or any other caller of disposeUnmanaged, releases the
 * handle once. Strings cross the boundary as UTF-16, flags as 0/1 ints turned into bool, and other
 * wrapper objects as their raw handles, with null sent as IntPtr.Zero. Byte arrays travel through
 * temporary native byte containers built before each call and torn down after it. Methods that
 * yield another Email, Cert, CertChain, StringArray or CkDateTime wrap the returned handle in a
 * new wrapper, or return null when the handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

public class Email : CkObject {

	/// <summary>
	/// Native handle of the email object, passed as the first argument to every extern call. Either
	/// constructor sets it. disposeUnmanaged resets it to IntPtr.Zero, so any call made after
	/// disposal hands the native side a zero handle.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Every import binds to one entry point of the same native library. CharSet.Unicode marshals
	/// each string parameter as a UTF-16 pointer, which matches the W ending on every entry point
	/// name. The handle always comes first, and the remaining parameters follow the managed
	/// method's order.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_CreateW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateW();
	/// <summary>
	/// Frees the native object behind a handle. Only disposeUnmanaged calls it, after clearing the
	/// ownership flag, so one handle is never passed here twice by this class.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_DisposeW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_DisposeW(IntPtr pObj);
	/// <summary>
	/// Property imports come in pairs: a getter that returns a string pointer or an int, and a put
	/// function that takes the new value. A property without a put import, such as the one behind
	/// EncryptedBy, is read-only in the managed class.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_bodyW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bodyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putBodyW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putBodyW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_bounceAddressW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bounceAddressW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putBounceAddressW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putBounceAddressW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_charsetW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_charsetW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putCharsetW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putCharsetW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putDebugLogFilePathW(IntPtr pObj, string newVal);
	/// <summary>
	/// Flag getters return int rather than bool, so the marshaler applies no boolean conversion of
	/// its own. The wrappers map 0 to false and every other value to true.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getDecryptedW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getDecryptedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_emailDateStrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_emailDateStrW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putEmailDateStrW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putEmailDateStrW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_encryptedByW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_encryptedByW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_fileDistListW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fileDistListW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putFileDistListW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putFileDistListW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_fromW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fromW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putFromW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putFromW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_fromAddressW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fromAddressW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putFromAddressW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putFromAddressW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_fromNameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fromNameW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putFromNameW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putFromNameW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_headerW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_headerW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_languageW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_languageW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_lastErrorHtmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_lastErrorTextW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_lastErrorTextW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_lastErrorXmlW(IntPtr pObj);
	/// <summary>
	/// One of the few flag properties with both a get and a put import, which is why
	/// LastMethodSuccess is writable while Decrypted and the Received flags are not.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_localDateStrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_localDateStrW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putLocalDateStrW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putLocalDateStrW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_mailerW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_mailerW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putMailerW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putMailerW(IntPtr pObj, string newVal);
	/// <summary>
	/// The count getters have no put counterpart. The counts change only through the add, drop,
	/// clear and load methods further down.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumAlternativesW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumAlternativesW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumAttachedMessagesW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumAttachedMessagesW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumAttachmentsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumAttachmentsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumBccW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumBccW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumCCW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumCCW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumDaysOldW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumDaysOldW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumDigestsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumDigestsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumHeaderFieldsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumHeaderFieldsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumRelatedItemsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumRelatedItemsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumReplacePatternsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumReplacePatternsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumReportsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumReportsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNumToW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getNumToW(IntPtr pObj);
	/// <summary>
	/// OaepHash is a string setting and OaepPadding an int-encoded flag. Each has its own get and
	/// put pair, so the two are set independently.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_oaepHashW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_oaepHashW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putOaepHashW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putOaepHashW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getOaepPaddingW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getOaepPaddingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putOaepPaddingW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putOaepPaddingW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getOverwriteExistingW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getOverwriteExistingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putOverwriteExistingW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putOverwriteExistingW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_pkcs7CryptAlgW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_pkcs7CryptAlgW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putPkcs7CryptAlgW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putPkcs7CryptAlgW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getPkcs7KeyLengthW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getPkcs7KeyLengthW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putPkcs7KeyLengthW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putPkcs7KeyLengthW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_preferredCharsetW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_preferredCharsetW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putPreferredCharsetW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putPreferredCharsetW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getPrependHeadersW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getPrependHeadersW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putPrependHeadersW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putPrependHeadersW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReceivedEncryptedW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getReceivedEncryptedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReceivedSignedW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getReceivedSignedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_replyToW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_replyToW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putReplyToW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putReplyToW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReturnReceiptW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getReturnReceiptW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putReturnReceiptW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putReturnReceiptW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getSendEncryptedW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getSendEncryptedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putSendEncryptedW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putSendEncryptedW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_senderW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_senderW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putSenderW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putSenderW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getSendSignedW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getSendSignedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putSendSignedW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putSendSignedW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getSignaturesValidW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getSignaturesValidW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_signedByW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_signedByW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_signingAlgW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_signingAlgW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putSigningAlgW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putSigningAlgW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_signingHashAlgW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_signingHashAlgW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putSigningHashAlgW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putSigningHashAlgW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getSizeW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getSizeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_subjectW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_subjectW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putSubjectW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putSubjectW(IntPtr pObj, string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_uidlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_uidlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getUnpackUseRelPathsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getUnpackUseRelPathsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putUnpackUseRelPathsW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putUnpackUseRelPathsW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_versionW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_versionW(IntPtr pObj);
	/// <summary>
	/// Method imports start here. An int result is either a success flag or a plain number such as
	/// a size or count. A trailing IntPtr parameter, such as binData, cert or key, is the handle
	/// that another wrapper's getImpl returns.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddAttachmentBdW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddAttachmentBdW(IntPtr pObj, string filename, IntPtr binData, string contentType);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddAttachmentHeaderW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AddAttachmentHeaderW(IntPtr pObj, int index, string fieldName, string fieldValue);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddBccW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddBccW(IntPtr pObj, string friendlyName, string emailAddress);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddCCW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddCCW(IntPtr pObj, string friendlyName, string emailAddress);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddDataAttachmentW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddDataAttachmentW(IntPtr pObj, string fileName, IntPtr content);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddDataAttachment2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddDataAttachment2W(IntPtr pObj, string fileName, IntPtr content, string contentType);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddEncryptCertW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddEncryptCertW(IntPtr pObj, IntPtr cert);
	/// <summary>
	/// Among the method imports, a name starting with a lower-case letter always returns a string
	/// pointer read with ckFromUni. An upper-case name that returns IntPtr yields the handle of a
	/// new native object, which the matching method wraps or turns into null.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_addFileAttachmentW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addFileAttachmentW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddFileAttachment2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddFileAttachment2W(IntPtr pObj, string path, string contentType);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddHeaderFieldW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AddHeaderFieldW(IntPtr pObj, string fieldName, string fieldValue);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddHeaderField2W", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AddHeaderField2W(IntPtr pObj, string fieldName, string fieldValue);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddHtmlAlternativeBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddHtmlAlternativeBodyW(IntPtr pObj, string body);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddiCalendarAlternativeBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddiCalendarAlternativeBodyW(IntPtr pObj, string icalContent, string methodName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddMultipleBccW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddMultipleBccW(IntPtr pObj, string commaSeparatedAddresses);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddMultipleCCW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddMultipleCCW(IntPtr pObj, string commaSeparatedAddresses);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddMultipleToW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddMultipleToW(IntPtr pObj, string commaSeparatedAddresses);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddPfxSourceDataW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxBytes, string pfxPassword);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddPfxSourceFileW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddPfxSourceFileW(IntPtr pObj, string pfxFilePath, string pfxPassword);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddPlainTextAlternativeBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddPlainTextAlternativeBodyW(IntPtr pObj, string body);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_addRelatedBdW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedBdW(IntPtr pObj, string filename, IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddRelatedBd2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddRelatedBd2W(IntPtr pObj, IntPtr binData, string fileNameInHtml);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_addRelatedDataW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedDataW(IntPtr pObj, string fileName, IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddRelatedData2W", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AddRelatedData2W(IntPtr pObj, IntPtr inData, string fileNameInHtml);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_addRelatedFileW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedFileW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddRelatedFile2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddRelatedFile2W(IntPtr pObj, string filenameOnDisk, string filenameInHtml);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddRelatedHeaderW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AddRelatedHeaderW(IntPtr pObj, int index, string fieldName, string fieldValue);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_addRelatedStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedStringW(IntPtr pObj, string nameInHtml, string str, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddRelatedString2W", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AddRelatedString2W(IntPtr pObj, string fileNameInHtml, string content, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddStringAttachmentW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddStringAttachmentW(IntPtr pObj, string path, string content);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddStringAttachment2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddStringAttachment2W(IntPtr pObj, string path, string content, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AddToW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AddToW(IntPtr pObj, string friendlyName, string emailAddress);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AesDecryptW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AesDecryptW(IntPtr pObj, string password);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AesEncryptW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AesEncryptW(IntPtr pObj, string password);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AppendToBodyW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_AppendToBodyW(IntPtr pObj, string str);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AspUnpackW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AspUnpackW(IntPtr pObj, string prefix, string saveDir, string urlPath, int cleanFiles);
	/// <summary>
	/// A parameter named pRetVal is a native byte container, made with newCkByteData, that the
	/// function fills. The managed side copies the bytes out after the call returns.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AspUnpack2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AspUnpack2W(IntPtr pObj, string prefix, string saveDir, string urlPath, int cleanFiles, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_AttachMessageW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_AttachMessageW(IntPtr pObj, IntPtr mimeBytes);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_bEncodeBytesW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bEncodeBytesW(IntPtr pObj, IntPtr inData, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_bEncodeStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bEncodeStringW(IntPtr pObj, string str, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_ClearBccW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_ClearBccW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_ClearCCW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_ClearCCW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_ClearEncryptCertsW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_ClearEncryptCertsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_ClearToW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_ClearToW(IntPtr pObj);
	/// <summary>
	/// Returns the handle of a separate native email object, or zero. Clone wraps it in a new Email
	/// that owns it.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_CloneW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CloneW(IntPtr pObj);
	/// <summary>
	/// The two key functions take the same parameters: an encoding name and a fold flag sent as 1
	/// or 0.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_computeGlobalKeyW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_computeGlobalKeyW(IntPtr pObj, string encoding, int bFold);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_computeGlobalKey2W", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_computeGlobalKey2W(IntPtr pObj, string encoding, int bFold);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_CreateDsnW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateDsnW(IntPtr pObj, string humanReadableMessage, string xmlStatusFields, int bHeaderOnly);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_CreateForwardW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateForwardW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_CreateMdnW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateMdnW(IntPtr pObj, string humanReadableMessage, string xmlStatusFields, int bHeaderOnly);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_CreateReplyW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateReplyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_createTempMhtW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_createTempMhtW(IntPtr pObj, string inFilename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_DropAttachmentsW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_DropAttachmentsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_DropRelatedItemW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_DropRelatedItemW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_DropRelatedItemsW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_DropRelatedItemsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_DropSingleAttachmentW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_DropSingleAttachmentW(IntPtr pObj, int index);
	/// <summary>
	/// Takes one certificate handle and returns another certificate handle, or zero when the native
	/// side has none to give.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_FindIssuerW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_FindIssuerW(IntPtr pObj, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_generateFilenameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_generateFilenameW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAlternativeBodyW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAlternativeBodyW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetAlternativeBodyBdW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetAlternativeBodyBdW(IntPtr pObj, int index, IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAlternativeBodyByContentTypeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAlternativeBodyByContentTypeW(IntPtr pObj, string contentType);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAlternativeContentTypeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAlternativeContentTypeW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAltHeaderFieldW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAltHeaderFieldW(IntPtr pObj, int index, string fieldName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetAttachedMessageW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetAttachedMessageW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachedMessageAttrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachedMessageAttrW(IntPtr pObj, int index, string fieldName, string attrName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachedMessageFilenameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachedMessageFilenameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentAttrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentAttrW(IntPtr pObj, int index, string fieldName, string attrName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetAttachmentBdW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetAttachmentBdW(IntPtr pObj, int index, IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentContentIDW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentContentIDW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentContentTypeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentContentTypeW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetAttachmentDataW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetAttachmentDataW(IntPtr pObj, int index, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentFilenameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentFilenameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentHeaderW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentHeaderW(IntPtr pObj, int attachIndex, string fieldName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetAttachmentSizeW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetAttachmentSizeW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentStringW(IntPtr pObj, int index, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getAttachmentStringCrLfW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentStringCrLfW(IntPtr pObj, int index, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getBccW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getBccW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getBccAddrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getBccAddrW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getBccNameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getBccNameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getCCW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getCCW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getCcAddrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getCcAddrW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getCcNameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getCcNameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getDeliveryStatusInfoW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getDeliveryStatusInfoW(IntPtr pObj, string fieldName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetDigestW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetDigestW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetDsnFinalRecipientsW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetDsnFinalRecipientsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetDtW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetDtW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetEncryptCertW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetEncryptCertW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetEncryptedByCertW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetEncryptedByCertW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetFileContentW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetFileContentW(IntPtr pObj, string path, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getHeaderFieldW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHeaderFieldW(IntPtr pObj, string fieldName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getHeaderFieldNameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHeaderFieldNameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getHeaderFieldValueW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHeaderFieldValueW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getHtmlBodyW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHtmlBodyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetImapUidW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetImapUidW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetLinkedDomainsW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetLinkedDomainsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetMbHeaderFieldW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetMbHeaderFieldW(IntPtr pObj, string fieldName, string charset, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetMbHtmlBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetMbHtmlBodyW(IntPtr pObj, string charset, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetMbPlainTextBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetMbPlainTextBodyW(IntPtr pObj, string charset, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getMimeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getMimeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetMimeBdW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetMimeBdW(IntPtr pObj, IntPtr bindat);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetMimeBinaryW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetMimeBinaryW(IntPtr pObj, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetMimeSbW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetMimeSbW(IntPtr pObj, IntPtr sb);
	/// <summary>
	/// The only part query returning bytes, through pRetVal, rather than a string pointer. Its two
	/// int flags are the inlineOnly and excludeAttachments choices, passed as 1 or 0.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetNthBinaryPartOfTypeW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetNthBinaryPartOfTypeW(IntPtr pObj, int index, string contentType, int inlineOnly, int excludeAttachments, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getNthTextPartOfTypeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getNthTextPartOfTypeW(IntPtr pObj, int index, string contentType, int inlineOnly, int excludeAttachments);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetNumPartsOfTypeW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetNumPartsOfTypeW(IntPtr pObj, string contentType, int inlineOnly, int excludeAttachments);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getPlainTextBodyW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getPlainTextBodyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedAttrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedAttrW(IntPtr pObj, int index, string fieldName, string attrName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedContentIDW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedContentIDW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedContentLocationW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedContentLocationW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedContentTypeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedContentTypeW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetRelatedDataW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_GetRelatedDataW(IntPtr pObj, int index, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedFilenameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedFilenameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedStringW(IntPtr pObj, int index, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getRelatedStringCrLfW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedStringCrLfW(IntPtr pObj, int index, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReplacePatternW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReplacePatternW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReplaceStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReplaceStringW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReplaceString2W", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReplaceString2W(IntPtr pObj, string pattern);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getReportW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReportW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetSignedByCertW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetSignedByCertW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetSignedByCertChainW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetSignedByCertChainW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_GetSigningCertW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetSigningCertW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getToW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getToW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getToAddrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getToAddrW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getToNameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getToNameW(IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_getXmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getXmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_HasHeaderMatchingW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_HasHeaderMatchingW(IntPtr pObj, string fieldName, string valuePattern, int caseSensitive);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_HasHtmlBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_HasHtmlBodyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_HasPlainTextBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_HasPlainTextBodyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_IsMultipartReportW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_IsMultipartReportW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_LoadEmlW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_LoadEmlW(IntPtr pObj, string mimePath);
	/// <summary>
	/// Takes the handle of a task wrapper, from its getImpl, and reports success as an int.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_LoadTaskResultW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_LoadTaskResultW(IntPtr pObj, IntPtr task);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_LoadXmlW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_LoadXmlW(IntPtr pObj, string xmlPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_LoadXmlStringW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_LoadXmlStringW(IntPtr pObj, string xmlStr);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_qEncodeBytesW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_qEncodeBytesW(IntPtr pObj, IntPtr inData, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_qEncodeStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkEmailU_qEncodeStringW(IntPtr pObj, string str, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_RemoveAttachedMessageW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_RemoveAttachedMessageW(IntPtr pObj, int idx);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_RemoveAttachedMessagesW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_RemoveAttachedMessagesW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_RemoveAttachmentPathsW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_RemoveAttachmentPathsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_RemoveHeaderFieldW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_RemoveHeaderFieldW(IntPtr pObj, string fieldName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_RemoveHtmlAlternativeW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_RemoveHtmlAlternativeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_RemovePlainTextAlternativeW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_RemovePlainTextAlternativeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SaveAllAttachmentsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SaveAllAttachmentsW(IntPtr pObj, string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SaveAttachedFileW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SaveAttachedFileW(IntPtr pObj, int index, string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SaveEmlW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SaveEmlW(IntPtr pObj, string emlFilePath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SaveLastErrorW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SaveRelatedItemW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SaveRelatedItemW(IntPtr pObj, int index, string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SaveXmlW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SaveXmlW(IntPtr pObj, string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetAttachmentCharsetW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetAttachmentCharsetW(IntPtr pObj, int index, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetAttachmentDispositionW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetAttachmentDispositionW(IntPtr pObj, int index, string disposition);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetAttachmentFilenameW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetAttachmentFilenameW(IntPtr pObj, int index, string filename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetBinaryBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetBinaryBodyW(IntPtr pObj, IntPtr byteData, string contentType, string disposition, string filename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetDecryptCertW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetDecryptCertW(IntPtr pObj, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetDecryptCert2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr key);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetDtW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetDtW(IntPtr pObj, IntPtr dt);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetEdifactBodyW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_SetEdifactBodyW(IntPtr pObj, string message, string name, string filename, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetEncryptCertW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetEncryptCertW(IntPtr pObj, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetFromMimeBdW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeBdW(IntPtr pObj, IntPtr bindat);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetFromMimeBytesW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeBytesW(IntPtr pObj, IntPtr mimeBytes);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetFromMimeBytes2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeBytes2W(IntPtr pObj, IntPtr mimeBytes, string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetFromMimeSbW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeSbW(IntPtr pObj, IntPtr sb);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetFromMimeTextW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeTextW(IntPtr pObj, string mimeText);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetFromXmlTextW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetFromXmlTextW(IntPtr pObj, string xmlStr);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetHtmlBodyW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_SetHtmlBodyW(IntPtr pObj, string html);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetMbHtmlBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetMbHtmlBodyW(IntPtr pObj, string charset, IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetMbPlainTextBodyW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetMbPlainTextBodyW(IntPtr pObj, string charset, IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetRelatedFilenameW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetRelatedFilenameW(IntPtr pObj, int index, string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetReplacePatternW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetReplacePatternW(IntPtr pObj, string pattern, string replaceString);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetSigningCertW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetSigningCertW(IntPtr pObj, IntPtr cert);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetSigningCert2W", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_SetSigningCert2W(IntPtr pObj, IntPtr cert, IntPtr key);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_SetTextBodyW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_SetTextBodyW(IntPtr pObj, string bodyText, string contentType);
	/// <summary>
	/// Receives the handle of a second email wrapper, so the comparison happens entirely on the
	/// native side.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_UidlEqualsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_UidlEqualsW(IntPtr pObj, IntPtr e);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_UnpackHtmlW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_UnpackHtmlW(IntPtr pObj, string unpackDir, string htmlFilename, string partsSubdir);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_UnSpamifyW", CharSet=CharSet.Unicode)]
	private static extern void CkEmailU_UnSpamifyW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_UnzipAttachmentsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_UnzipAttachmentsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_UseCertVaultW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_UseCertVaultW(IntPtr pObj, IntPtr vault);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkEmailU_ZipAttachmentsW", CharSet=CharSet.Unicode)]
	private static extern int CkEmailU_ZipAttachmentsW(IntPtr pObj, string zipFilename);

	/// <summary>
	/// True while this wrapper owns m_pObj and must release it. Both constructors set it, so a
	/// wrapper built around a handle from Clone, CreateReply, GetDigest and the like owns that
	/// handle too. disposeUnmanaged clears it before releasing, which makes any later call a no-op.
	/// </summary>
	bool m_needDisposal = false;
	
	/// <summary>
	/// Asks the native library for a new, empty email object and takes ownership of the returned
	/// handle.
	/// </summary>
	public Email()
	{
		m_pObj = CkEmailU_CreateW();
		m_needDisposal = true;
	}

	/// <summary>
	/// Adopts an existing native handle and takes ownership of it. The handle must not already be
	/// owned by another wrapper, or both would release it. The factory methods below call this
	/// constructor only after ruling out IntPtr.Zero.
	/// </summary>
	public Email(IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}

	/// <summary>
	/// Releases the native object at most once. The flag is cleared and m_pObj zeroed before the
	/// native dispose call, so a second call, such as the finalizer running after an earlier call,
	/// finds the flag false and does nothing.
	/// </summary>
	protected override void  disposeUnmanaged()
	{
		if (m_needDisposal) {
			m_needDisposal = false;
			// The handle is copied to tmp because m_pObj must already read zero when the release
			// happens.
			IntPtr tmp = m_pObj;
			// Zeroing the field first means no later accessor can reach the freed object through
			// m_pObj. Those accessors pass IntPtr.Zero instead.
			m_pObj = System.IntPtr.Zero;
			CkEmailU_DisposeW(tmp);	
		}
	}

	/// <summary>
	/// Finalizer fallback. If the wrapper is collected while it still owns its handle, the native
	/// object is released here. Otherwise the cleared flag turns this into a no-op.
	/// </summary>
	~Email()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Exposes the raw handle so other code can pass this email to native calls, as UidlEquals does
	/// with its argument. Ownership stays with this wrapper. The handle is only good until this
	/// object is disposed or finalized, and a caller must not release it.
	/// </summary>
	public IntPtr getImpl()
	{
		return m_pObj;
	}

	// --------- OBJECT PROPERTIES ---------
	public string Body {
		// The getter turns the returned native string pointer into a managed string with
		// ckFromUni. The setter passes the managed string straight through as UTF-16. Every string
		// property below follows this pattern, and each read makes a new native call.
		get { return ckFromUni(CkEmailU_bodyW(m_pObj)); }
		set { CkEmailU_putBodyW(m_pObj,value); }
	}


	public string BounceAddress {
		get { return ckFromUni(CkEmailU_bounceAddressW(m_pObj)); }
		set { CkEmailU_putBounceAddressW(m_pObj,value); }
	}


	public string Charset {
		get { return ckFromUni(CkEmailU_charsetW(m_pObj)); }
		set { CkEmailU_putCharsetW(m_pObj,value); }
	}


	public string DebugLogFilePath {
		get { return ckFromUni(CkEmailU_debugLogFilePathW(m_pObj)); }
		set { CkEmailU_putDebugLogFilePathW(m_pObj,value); }
	}


	/// <summary>
	/// Read-only flag. v == 0 maps to false, while 1, or any other nonzero value such as 7, maps to
	/// true.
	/// </summary>
	public bool Decrypted {
		get { int v = CkEmailU_getDecryptedW(m_pObj);  return v == 0 ? false : true; }
	}


	public string EmailDateStr {
		get { return ckFromUni(CkEmailU_emailDateStrW(m_pObj)); }
		set { CkEmailU_putEmailDateStrW(m_pObj,value); }
	}


	/// <summary>
	/// Read-only string, so changing it from managed code takes a load or decrypt step on the
	/// native side rather than a setter.
	/// </summary>
	public string EncryptedBy {
		get { return ckFromUni(CkEmailU_encryptedByW(m_pObj)); }
	}


	public string FileDistList {
		get { return ckFromUni(CkEmailU_fileDistListW(m_pObj)); }
		set { CkEmailU_putFileDistListW(m_pObj,value); }
	}


	public string From {
		get { return ckFromUni(CkEmailU_fromW(m_pObj)); }
		set { CkEmailU_putFromW(m_pObj,value); }
	}


	public string FromAddress {
		get { return ckFromUni(CkEmailU_fromAddressW(m_pObj)); }
		set { CkEmailU_putFromAddressW(m_pObj,value); }
	}


	public string FromName {
		get { return ckFromUni(CkEmailU_fromNameW(m_pObj)); }
		set { CkEmailU_putFromNameW(m_pObj,value); }
	}


	/// <summary>
	/// Read-only string property with no put import. Each read calls native again, so the value
	/// reflects the object's current state.
	/// </summary>
	public string Header {
		get { return ckFromUni(CkEmailU_headerW(m_pObj)); }
	}


	public string Language {
		get { return ckFromUni(CkEmailU_languageW(m_pObj)); }
	}


	/// <summary>
	/// The three LastError properties are read-only strings, each fetched afresh per read. Reading
	/// one does not refresh or clear the others from the managed side.
	/// </summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkEmailU_lastErrorHtmlW(m_pObj)); }
	}


	public string LastErrorText {
		get { return ckFromUni(CkEmailU_lastErrorTextW(m_pObj)); }
	}


	public string LastErrorXml {
		get { return ckFromUni(CkEmailU_lastErrorXmlW(m_pObj)); }
	}


	/// <summary>
	/// Writable flag. The getter maps 0 to false and anything else to true. The setter sends
	/// exactly 1 or 0, so a value written as true reads back as true as long as the native side
	/// keeps it.
	/// </summary>
	public bool LastMethodSuccess {
		get { int v = CkEmailU_getLastMethodSuccessW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putLastMethodSuccessW(m_pObj,value?1:0); }
	}


	public string LocalDateStr {
		get { return ckFromUni(CkEmailU_localDateStrW(m_pObj)); }
		set { CkEmailU_putLocalDateStrW(m_pObj,value); }
	}


	public string Mailer {
		get { return ckFromUni(CkEmailU_mailerW(m_pObj)); }
		set { CkEmailU_putMailerW(m_pObj,value); }
	}


	/// <summary>
	/// Counts pass through as plain int with no caching. A count read before an add, drop or clear
	/// call can be stale afterwards and must be read again.
	/// </summary>
	public int NumAlternatives {
		get { return CkEmailU_getNumAlternativesW(m_pObj); }
	}


	public int NumAttachedMessages {
		get { return CkEmailU_getNumAttachedMessagesW(m_pObj); }
	}


	public int NumAttachments {
		get { return CkEmailU_getNumAttachmentsW(m_pObj); }
	}


	public int NumBcc {
		get { return CkEmailU_getNumBccW(m_pObj); }
	}


	public int NumCC {
		get { return CkEmailU_getNumCCW(m_pObj); }
	}


	/// <summary>
	/// Plain int pass-through with no conversion on the managed side. Its value is whatever the
	/// native getter returns at the time of the read.
	/// </summary>
	public int NumDaysOld {
		get { return CkEmailU_getNumDaysOldW(m_pObj); }
	}


	public int NumDigests {
		get { return CkEmailU_getNumDigestsW(m_pObj); }
	}


	public int NumHeaderFields {
		get { return CkEmailU_getNumHeaderFieldsW(m_pObj); }
	}


	public int NumRelatedItems {
		get { return CkEmailU_getNumRelatedItemsW(m_pObj); }
	}


	public int NumReplacePatterns {
		get { return CkEmailU_getNumReplacePatternsW(m_pObj); }
	}


	public int NumReports {
		get { return CkEmailU_getNumReportsW(m_pObj); }
	}


	public int NumTo {
		get { return CkEmailU_getNumToW(m_pObj); }
	}


	public string OaepHash {
		get { return ckFromUni(CkEmailU_oaepHashW(m_pObj)); }
		set { CkEmailU_putOaepHashW(m_pObj,value); }
	}


	/// <summary>
	/// Setter sends 1 for true and 0 for false. The getter treats any nonzero native value as true.
	/// </summary>
	public bool OaepPadding {
		get { int v = CkEmailU_getOaepPaddingW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putOaepPaddingW(m_pObj,value?1:0); }
	}


	public bool OverwriteExisting {
		get { int v = CkEmailU_getOverwriteExistingW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putOverwriteExistingW(m_pObj,value?1:0); }
	}


	public string Pkcs7CryptAlg {
		get { return ckFromUni(CkEmailU_pkcs7CryptAlgW(m_pObj)); }
		set { CkEmailU_putPkcs7CryptAlgW(m_pObj,value); }
	}


	/// <summary>
	/// Int setting passed in both directions unchanged. No range check happens on the managed side,
	/// so a value such as 0 or -1 goes to the native side as is.
	/// </summary>
	public int Pkcs7KeyLength {
		get { return CkEmailU_getPkcs7KeyLengthW(m_pObj); }
		set { CkEmailU_putPkcs7KeyLengthW(m_pObj,value); }
	}


	public string PreferredCharset {
		get { return ckFromUni(CkEmailU_preferredCharsetW(m_pObj)); }
		set { CkEmailU_putPreferredCharsetW(m_pObj,value); }
	}


	public bool PrependHeaders {
		get { int v = CkEmailU_getPrependHeadersW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putPrependHeadersW(m_pObj,value?1:0); }
	}


	/// <summary>
	/// Read-only flag. It can only be changed by native-side processing such as loading or
	/// decrypting, never by a managed setter.
	/// </summary>
	public bool ReceivedEncrypted {
		get { int v = CkEmailU_getReceivedEncryptedW(m_pObj);  return v == 0 ? false : true; }
	}


	public bool ReceivedSigned {
		get { int v = CkEmailU_getReceivedSignedW(m_pObj);  return v == 0 ? false : true; }
	}


	public string ReplyTo {
		get { return ckFromUni(CkEmailU_replyToW(m_pObj)); }
		set { CkEmailU_putReplyToW(m_pObj,value); }
	}


	public bool ReturnReceipt {
		get { int v = CkEmailU_getReturnReceiptW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putReturnReceiptW(m_pObj,value?1:0); }
	}


	public bool SendEncrypted {
		get { int v = CkEmailU_getSendEncryptedW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putSendEncryptedW(m_pObj,value?1:0); }
	}


	public string Sender {
		get { return ckFromUni(CkEmailU_senderW(m_pObj)); }
		set { CkEmailU_putSenderW(m_pObj,value); }
	}


	public bool SendSigned {
		get { int v = CkEmailU_getSendSignedW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putSendSignedW(m_pObj,value?1:0); }
	}


	/// <summary>
	/// Read-only flag with the usual mapping: 0 gives false, any nonzero value gives true.
	/// </summary>
	public bool SignaturesValid {
		get { int v = CkEmailU_getSignaturesValidW(m_pObj);  return v == 0 ? false : true; }
	}


	public string SignedBy {
		get { return ckFromUni(CkEmailU_signedByW(m_pObj)); }
	}


	public string SigningAlg {
		get { return ckFromUni(CkEmailU_signingAlgW(m_pObj)); }
		set { CkEmailU_putSigningAlgW(m_pObj,value); }
	}


	public string SigningHashAlg {
		get { return ckFromUni(CkEmailU_signingHashAlgW(m_pObj)); }
		set { CkEmailU_putSigningHashAlgW(m_pObj,value); }
	}


	/// <summary>
	/// Read-only int returned unchanged from native. Each read recomputes or refetches it there.
	/// </summary>
	public int Size {
		get { return CkEmailU_getSizeW(m_pObj); }
	}


	public string Subject {
		get { return ckFromUni(CkEmailU_subjectW(m_pObj)); }
		set { CkEmailU_putSubjectW(m_pObj,value); }
	}


	/// <summary>
	/// Read-only string. UidlEquals below compares through the native side rather than through this
	/// managed value.
	/// </summary>
	public string Uidl {
		get { return ckFromUni(CkEmailU_uidlW(m_pObj)); }
	}


	public bool UnpackUseRelPaths {
		get { int v = CkEmailU_getUnpackUseRelPathsW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putUnpackUseRelPathsW(m_pObj,value?1:0); }
	}


	public bool VerboseLogging {
		get { int v = CkEmailU_getVerboseLoggingW(m_pObj);  return v == 0 ? false : true; }
		set { CkEmailU_putVerboseLoggingW(m_pObj,value?1:0); }
	}


	/// <summary>
	/// Read-only string fetched from the native object on each read.
	/// </summary>
	public string Version {
		get { return ckFromUni(CkEmailU_versionW(m_pObj)); }
	}


	// --------- OBJECT METHODS ---------
	public bool AddAttachmentBd(string filename, BinData binData, string contentType)
	{
		// A null binData is sent as IntPtr.Zero rather than throwing, so the native side decides
		// the outcome, and a 0 result comes back as false. The caller's BinData wrapper keeps
		// ownership of its handle.
		int v = CkEmailU_AddAttachmentBdW(m_pObj,filename,binData == null ? System.IntPtr.Zero : binData.getImpl(),contentType);
		return (v == 0) ? false : true;
	}


	public void AddAttachmentHeader(int index, string fieldName, string fieldValue)
	{
		// Void call, so nothing reports failure here. The index and both strings go to native
		// unchecked.
		CkEmailU_AddAttachmentHeaderW(m_pObj,index,fieldName,fieldValue);
	}


	public bool AddBcc(string friendlyName, string emailAddress)
	{
		// Both names go to native as given. An int result of 0 becomes false and any other value
		// true.
		int v = CkEmailU_AddBccW(m_pObj,friendlyName,emailAddress);
		return (v == 0) ? false : true;
	}


	public bool AddCC(string friendlyName, string emailAddress)
	{
		int v = CkEmailU_AddCCW(m_pObj,friendlyName,emailAddress);
		return (v == 0) ? false : true;
	}


	public bool AddDataAttachment(string fileName, byte[] content)
	{
		// Byte input path: newCkByteData makes an empty native container. ckFromBytes loads
		// content into it and returns the unmanaged block it used, or IntPtr.Zero. The native call
		// then reads the container.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(content,inArg);
		int result = CkEmailU_AddDataAttachmentW(m_pObj,fileName,inArg);
		// The block is freed only after the native call has returned, because freeing it earlier
		// would release the bytes the call reads. The zero check skips the free when ckFromBytes
		// allocated nothing.
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		// The buffer wrapper is disposed after the memory behind it has been freed.
		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool AddDataAttachment2(string fileName, byte[] content, string contentType)
	{
		// Same byte input path as AddDataAttachment, with the explicit content type passed as an
		// extra string.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(content,inArg);
		int result = CkEmailU_AddDataAttachment2W(m_pObj,fileName,inArg,contentType);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool AddEncryptCert(Cert cert)
	{
		// Passes the certificate handle, or zero for null. The Cert wrapper stays owned by the
		// caller.
		int v = CkEmailU_AddEncryptCertW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
		return (v == 0) ? false : true;
	}


	public string AddFileAttachment(string path)
	{
		// The native call returns a string pointer rather than a flag. ckFromUni turns it into the
		// managed return value.
		IntPtr ptr = CkEmailU_addFileAttachmentW(m_pObj,path);
		return ckFromUni(ptr);
	}


	public bool AddFileAttachment2(string path, string contentType)
	{
		int v = CkEmailU_AddFileAttachment2W(m_pObj,path,contentType);
		return (v == 0) ? false : true;
	}


	public void AddHeaderField(string fieldName, string fieldValue)
	{
		// Void call with both strings passed unchanged. The managed side gets no success flag
		// back.
		CkEmailU_AddHeaderFieldW(m_pObj,fieldName,fieldValue);
	}


	public void AddHeaderField2(string fieldName, string fieldValue)
	{
		// Same signature and marshaling as AddHeaderField. Any difference in behavior lies in the
		// native entry point it calls.
		CkEmailU_AddHeaderField2W(m_pObj,fieldName,fieldValue);
	}


	public bool AddHtmlAlternativeBody(string body)
	{
		// The HTML string is passed as UTF-16, and a 0 result maps to false.
		int v = CkEmailU_AddHtmlAlternativeBodyW(m_pObj,body);
		return (v == 0) ? false : true;
	}


	public bool AddiCalendarAlternativeBody(string icalContent, string methodName)
	{
		// Both the calendar content and the method name go through unchanged as UTF-16 strings.
		int v = CkEmailU_AddiCalendarAlternativeBodyW(m_pObj,icalContent,methodName);
		return (v == 0) ? false : true;
	}


	public bool AddMultipleBcc(string commaSeparatedAddresses)
	{
		// The comma-separated list goes to native unsplit, so any parsing happens there. The
		// single int result covers the whole string.
		int v = CkEmailU_AddMultipleBccW(m_pObj,commaSeparatedAddresses);
		return (v == 0) ? false : true;
	}


	public bool AddMultipleCC(string commaSeparatedAddresses)
	{
		// Same single-string, single-flag contract as AddMultipleBcc, aimed at the CC list.
		int v = CkEmailU_AddMultipleCCW(m_pObj,commaSeparatedAddresses);
		return (v == 0) ? false : true;
	}


	public bool AddMultipleTo(string commaSeparatedAddresses)
	{
		// Same contract again, aimed at the To list. NumTo must be read again afterwards to see
		// the new count.
		int v = CkEmailU_AddMultipleToW(m_pObj,commaSeparatedAddresses);
		return (v == 0) ? false : true;
	}


	public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
	{
		// The certificate bytes take the temporary container path. The password travels as a
		// separate UTF-16 string argument.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(pfxBytes,inArg);
		int result = CkEmailU_AddPfxSourceDataW(m_pObj,inArg,pfxPassword);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
	{
		// File-based counterpart of AddPfxSourceData, so no byte containers are built. The path
		// and password go straight to native.
		int v = CkEmailU_AddPfxSourceFileW(m_pObj,pfxFilePath,pfxPassword);
		return (v == 0) ? false : true;
	}


	public bool AddPlainTextAlternativeBody(string body)
	{
		int v = CkEmailU_AddPlainTextAlternativeBodyW(m_pObj,body);
		return (v == 0) ? false : true;
	}


	public string AddRelatedBd(string filename, BinData binData)
	{
		// A null binData becomes IntPtr.Zero. The native string result is converted with
		// ckFromUni.
		IntPtr ptr = CkEmailU_addRelatedBdW(m_pObj,filename,binData == null ? System.IntPtr.Zero : binData.getImpl());
		return ckFromUni(ptr);
	}


	public bool AddRelatedBd2(BinData binData, string fileNameInHtml)
	{
		// Argument order here differs from AddRelatedBd: the data handle comes first and the name
		// second, and the result is a flag rather than a string.
		int v = CkEmailU_AddRelatedBd2W(m_pObj,binData == null ? System.IntPtr.Zero : binData.getImpl(),fileNameInHtml);
		return (v == 0) ? false : true;
	}


	public string AddRelatedData(string fileName, byte[] inData)
	{
		// Same input path as AddDataAttachment, but the result is a string pointer. It is
		// converted with ckFromUni only after the temporary block and the container have been
		// released.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(inData,inArg);
		IntPtr ptr = CkEmailU_addRelatedDataW(m_pObj,fileName,inArg);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return ckFromUni(ptr);
	}


	public void AddRelatedData2(byte[] inData, string fileNameInHtml)
	{
		// Void variant of AddRelatedData. The temporary block is freed and the container disposed
		// in the same order, but no result is returned.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(inData,inArg);
		CkEmailU_AddRelatedData2W(m_pObj,inArg,fileNameInHtml);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
	}


	public string AddRelatedFile(string path)
	{
		// The file path goes to native, and the returned string pointer becomes the managed
		// result.
		IntPtr ptr = CkEmailU_addRelatedFileW(m_pObj,path);
		return ckFromUni(ptr);
	}


	public bool AddRelatedFile2(string filenameOnDisk, string filenameInHtml)
	{
		// Returns a flag rather than a string. The on-disk and in-HTML names are passed in that
		// order.
		int v = CkEmailU_AddRelatedFile2W(m_pObj,filenameOnDisk,filenameInHtml);
		return (v == 0) ? false : true;
	}


	public void AddRelatedHeader(int index, string fieldName, string fieldValue)
	{
		// The index is not range-checked in managed code. A void result means an out-of-range
		// index produces no managed signal.
		CkEmailU_AddRelatedHeaderW(m_pObj,index,fieldName,fieldValue);
	}


	public string AddRelatedString(string nameInHtml, string str, string charset)
	{
		// All three strings, including the charset name, go to native unchanged. The string result
		// is converted with ckFromUni.
		IntPtr ptr = CkEmailU_addRelatedStringW(m_pObj,nameInHtml,str,charset);
		return ckFromUni(ptr);
	}


	public void AddRelatedString2(string fileNameInHtml, string content, string charset)
	{
		// Void variant of AddRelatedString with the same three string arguments.
		CkEmailU_AddRelatedString2W(m_pObj,fileNameInHtml,content,charset);
	}


	public bool AddStringAttachment(string path, string content)
	{
		// Both the path and the content travel as UTF-16 strings. Any encoding choice for the
		// attachment happens on the native side.
		int v = CkEmailU_AddStringAttachmentW(m_pObj,path,content);
		return (v == 0) ? false : true;
	}


	public bool AddStringAttachment2(string path, string content, string charset)
	{
		// Adds an explicit charset name as a third string. Otherwise identical to
		// AddStringAttachment.
		int v = CkEmailU_AddStringAttachment2W(m_pObj,path,content,charset);
		return (v == 0) ? false : true;
	}


	public bool AddTo(string friendlyName, string emailAddress)
	{
		// Same contract as AddCC and AddBcc, aimed at the To list.
		int v = CkEmailU_AddToW(m_pObj,friendlyName,emailAddress);
		return (v == 0) ? false : true;
	}


	public bool AesDecrypt(string password)
	{
		// The password is marshaled as a UTF-16 string. The int result is returned as a flag.
		int v = CkEmailU_AesDecryptW(m_pObj,password);
		return (v == 0) ? false : true;
	}


	public bool AesEncrypt(string password)
	{
		// Counterpart of AesDecrypt with the same one-string, one-flag contract.
		int v = CkEmailU_AesEncryptW(m_pObj,password);
		return (v == 0) ? false : true;
	}


	public void AppendToBody(string str)
	{
		// Void call that appends the string as given.
		CkEmailU_AppendToBodyW(m_pObj,str);
	}


	public bool AspUnpack(string prefix, string saveDir, string urlPath, bool cleanFiles)
	{
		// cleanFiles becomes 1 or 0, and the three path strings go through unchanged.
		int v = CkEmailU_AspUnpackW(m_pObj,prefix,saveDir,urlPath,cleanFiles?1:0);
		return (v == 0) ? false : true;
	}


	public byte[] AspUnpack2(string prefix, string saveDir, string urlPath, bool cleanFiles)
	{
		// Output path: outArg is an empty native container that the call fills. ckToBytes copies
		// it into a new managed array before the container is disposed, so the returned array
		// outlives the native buffer.
		IntPtr outArg = newCkByteData();

		// The int returned by this native call is not stored. The bytes copied from outArg are the
		// only result the caller receives.
		CkEmailU_AspUnpack2W(m_pObj,prefix,saveDir,urlPath,cleanFiles?1:0,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public bool AttachMessage(byte[] mimeBytes)
	{
		// The message bytes take the temporary container path, and the native int result is mapped
		// to a flag.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(mimeBytes,inArg);
		int result = CkEmailU_AttachMessageW(m_pObj,inArg);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public string BEncodeBytes(byte[] inData, string charset)
	{
		// The bytes are handed over through a container while charset goes as a string. The native
		// string result is converted only after the temporary memory is freed.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(inData,inArg);
		IntPtr ptr = CkEmailU_bEncodeBytesW(m_pObj,inArg,charset);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return ckFromUni(ptr);
	}


	public string BEncodeString(string str, string charset)
	{
		// String counterpart of BEncodeBytes, so no byte containers are needed.
		IntPtr ptr = CkEmailU_bEncodeStringW(m_pObj,str,charset);
		return ckFromUni(ptr);
	}


	public void ClearBcc()
	{
		// The four clear methods are void calls on the handle alone. Counts such as NumBcc must be
		// read again afterwards.
		CkEmailU_ClearBccW(m_pObj);
	}


	public void ClearCC()
	{
		CkEmailU_ClearCCW(m_pObj);
	}


	public void ClearEncryptCerts()
	{
		CkEmailU_ClearEncryptCertsW(m_pObj);
	}


	public void ClearTo()
	{
		CkEmailU_ClearToW(m_pObj);
	}


	public Email Clone()
	{
		// A zero handle becomes null. Otherwise the new Email owns the copy and releases it on its
		// own disposal, independently of this object.
		IntPtr ptr = CkEmailU_CloneW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public string ComputeGlobalKey(string encoding, bool bFold)
	{
		// bFold is sent as 1 or 0, and encoding as a string. The string result is converted with
		// ckFromUni.
		IntPtr ptr = CkEmailU_computeGlobalKeyW(m_pObj,encoding,bFold?1:0);
		return ckFromUni(ptr);
	}


	public string ComputeGlobalKey2(string encoding, bool bFold)
	{
		// Same marshaling as ComputeGlobalKey but bound to a separate entry point.
		IntPtr ptr = CkEmailU_computeGlobalKey2W(m_pObj,encoding,bFold?1:0);
		return ckFromUni(ptr);
	}


	public Email CreateDsn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly)
	{
		// bHeaderOnly becomes 1 or 0. A zero handle yields null, and otherwise the new Email owns
		// the returned native object.
		IntPtr ptr = CkEmailU_CreateDsnW(m_pObj,humanReadableMessage,xmlStatusFields,bHeaderOnly?1:0);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public Email CreateForward()
	{
		// Returns a separate email object built on the native side. A zero handle becomes null
		// rather than an empty Email.
		IntPtr ptr = CkEmailU_CreateForwardW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public Email CreateMdn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly)
	{
		// Same shape as CreateDsn: two strings, one flag, and a new owning Email or null.
		IntPtr ptr = CkEmailU_CreateMdnW(m_pObj,humanReadableMessage,xmlStatusFields,bHeaderOnly?1:0);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public Email CreateReply()
	{
		// Like CreateForward, the result is a distinct Email, so changing it does not affect this
		// one through the managed wrapper.
		IntPtr ptr = CkEmailU_CreateReplyW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public string CreateTempMht(string inFilename)
	{
		// The input file name goes to native, and the returned string pointer becomes the result.
		IntPtr ptr = CkEmailU_createTempMhtW(m_pObj,inFilename);
		return ckFromUni(ptr);
	}


	public void DropAttachments()
	{
		// Void call on the handle. NumAttachments must be read again afterwards.
		CkEmailU_DropAttachmentsW(m_pObj);
	}


	public void DropRelatedItem(int index)
	{
		// The index is forwarded unchecked, and the void return leaves no managed signal for a bad
		// index.
		CkEmailU_DropRelatedItemW(m_pObj,index);
	}


	public void DropRelatedItems()
	{
		CkEmailU_DropRelatedItemsW(m_pObj);
	}


	public bool DropSingleAttachment(int index)
	{
		// Unlike DropRelatedItem, this returns a flag, so a 0 from native surfaces as false.
		int v = CkEmailU_DropSingleAttachmentW(m_pObj,index);
		return (v == 0) ? false : true;
	}


	public Cert FindIssuer(Cert cert)
	{
		// A null cert becomes IntPtr.Zero. A zero result handle gives null, and anything else is
		// wrapped in a new Cert.
		IntPtr ptr = CkEmailU_FindIssuerW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
		if (ptr == IntPtr.Zero) { return null; } else { return new Cert(ptr); }
	}


	public string GenerateFilename()
	{
		// No arguments beyond the handle. The native string is converted with ckFromUni.
		IntPtr ptr = CkEmailU_generateFilenameW(m_pObj);
		return ckFromUni(ptr);
	}


	public string GetAlternativeBody(int index)
	{
		// Index-based getters forward the index unchanged. Counts such as NumAlternatives bound
		// the useful range, and the native side handles any out-of-range value.
		IntPtr ptr = CkEmailU_getAlternativeBodyW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public bool GetAlternativeBodyBd(int index, BinData binData)
	{
		// Fills the caller's BinData in place instead of returning bytes. Only the success flag
		// comes back, and a null binData is sent as IntPtr.Zero.
		int v = CkEmailU_GetAlternativeBodyBdW(m_pObj,index,binData == null ? System.IntPtr.Zero : binData.getImpl());
		return (v == 0) ? false : true;
	}


	public string GetAlternativeBodyByContentType(string contentType)
	{
		// Looks up by content-type string instead of index. The result is converted with
		// ckFromUni.
		IntPtr ptr = CkEmailU_getAlternativeBodyByContentTypeW(m_pObj,contentType);
		return ckFromUni(ptr);
	}


	public string GetAlternativeContentType(int index)
	{
		IntPtr ptr = CkEmailU_getAlternativeContentTypeW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetAltHeaderField(int index, string fieldName)
	{
		// Combines an index and a field name in one call. The string result comes back through
		// ckFromUni.
		IntPtr ptr = CkEmailU_getAltHeaderFieldW(m_pObj,index,fieldName);
		return ckFromUni(ptr);
	}


	public Email GetAttachedMessage(int index)
	{
		// Wraps the returned handle as a new Email, or gives null when native returns zero, for
		// example when nothing sits at that index.
		IntPtr ptr = CkEmailU_GetAttachedMessageW(m_pObj,index);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public string GetAttachedMessageAttr(int index, string fieldName, string attrName)
	{
		// Index, field and attribute names all go through unchanged, and the string result is
		// converted.
		IntPtr ptr = CkEmailU_getAttachedMessageAttrW(m_pObj,index,fieldName,attrName);
		return ckFromUni(ptr);
	}


	public string GetAttachedMessageFilename(int index)
	{
		IntPtr ptr = CkEmailU_getAttachedMessageFilenameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetAttachmentAttr(int index, string fieldName, string attrName)
	{
		// Same three-argument lookup as GetAttachedMessageAttr, applied to attachments.
		IntPtr ptr = CkEmailU_getAttachmentAttrW(m_pObj,index,fieldName,attrName);
		return ckFromUni(ptr);
	}


	public bool GetAttachmentBd(int index, BinData binData)
	{
		// Fills the caller's BinData and returns only a flag. A null BinData is passed as
		// IntPtr.Zero.
		int v = CkEmailU_GetAttachmentBdW(m_pObj,index,binData == null ? System.IntPtr.Zero : binData.getImpl());
		return (v == 0) ? false : true;
	}


	public string GetAttachmentContentID(int index)
	{
		IntPtr ptr = CkEmailU_getAttachmentContentIDW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetAttachmentContentType(int index)
	{
		IntPtr ptr = CkEmailU_getAttachmentContentTypeW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public byte[] GetAttachmentData(int index)
	{
		// Uses the output container path. The native status int is discarded, and the copied bytes
		// are returned.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetAttachmentDataW(m_pObj,index,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public string GetAttachmentFilename(int index)
	{
		IntPtr ptr = CkEmailU_getAttachmentFilenameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetAttachmentHeader(int attachIndex, string fieldName)
	{
		// The parameter is named attachIndex here but is forwarded exactly like the index
		// arguments elsewhere.
		IntPtr ptr = CkEmailU_getAttachmentHeaderW(m_pObj,attachIndex,fieldName);
		return ckFromUni(ptr);
	}


	public int GetAttachmentSize(int index)
	{
		// Returns the native int unchanged, so any special value it uses to signal a problem
		// reaches the caller as is.
		int v = CkEmailU_GetAttachmentSizeW(m_pObj,index);
		return v;
	}


	public string GetAttachmentString(int index, string charset)
	{
		// The charset name tells the native side how to decode the attachment bytes into the
		// returned string.
		IntPtr ptr = CkEmailU_getAttachmentStringW(m_pObj,index,charset);
		return ckFromUni(ptr);
	}


	public string GetAttachmentStringCrLf(int index, string charset)
	{
		// Same arguments as GetAttachmentString, bound to a different entry point.
		IntPtr ptr = CkEmailU_getAttachmentStringCrLfW(m_pObj,index,charset);
		return ckFromUni(ptr);
	}


	public string GetBcc(int index)
	{
		// The Bcc, CC and To getters follow one pattern: an index in, a string pointer out through
		// ckFromUni.
		IntPtr ptr = CkEmailU_getBccW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetBccAddr(int index)
	{
		// Bcc lookup by index through its own entry point; the result goes through ckFromUni.
		IntPtr ptr = CkEmailU_getBccAddrW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetBccName(int index)
	{
		IntPtr ptr = CkEmailU_getBccNameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetCC(int index)
	{
		// Same index-in, string-out pattern for the CC list.
		IntPtr ptr = CkEmailU_getCCW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetCcAddr(int index)
	{
		IntPtr ptr = CkEmailU_getCcAddrW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetCcName(int index)
	{
		IntPtr ptr = CkEmailU_getCcNameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetDeliveryStatusInfo(string fieldName)
	{
		// Looks up by field name. The string result is converted like every other string getter.
		IntPtr ptr = CkEmailU_getDeliveryStatusInfoW(m_pObj,fieldName);
		return ckFromUni(ptr);
	}


	public Email GetDigest(int index)
	{
		// A zero handle becomes null. Otherwise the digest becomes a new owning Email.
		IntPtr ptr = CkEmailU_GetDigestW(m_pObj,index);
		if (ptr == IntPtr.Zero) { return null; } else { return new Email(ptr); }
	}


	public StringArray GetDsnFinalRecipients()
	{
		// Wraps the returned handle in a StringArray, or returns null for a zero handle.
		IntPtr ptr = CkEmailU_GetDsnFinalRecipientsW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new StringArray(ptr); }
	}


	public CkDateTime GetDt()
	{
		// Wraps the returned handle in a CkDateTime, or returns null.
		IntPtr ptr = CkEmailU_GetDtW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new CkDateTime(ptr); }
	}


	public Cert GetEncryptCert()
	{
		// The two certificate getters wrap a returned handle in a new Cert, or give null on zero.
		IntPtr ptr = CkEmailU_GetEncryptCertW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Cert(ptr); }
	}


	public Cert GetEncryptedByCert()
	{
		IntPtr ptr = CkEmailU_GetEncryptedByCertW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Cert(ptr); }
	}


	public byte[] GetFileContent(string path)
	{
		// Reads through the output container path. The path string is the only input besides the
		// handle.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetFileContentW(m_pObj,path,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public string GetHeaderField(string fieldName)
	{
		// Looks up by field name. The index-based pair below walks fields from 0 up to
		// NumHeaderFields.
		IntPtr ptr = CkEmailU_getHeaderFieldW(m_pObj,fieldName);
		return ckFromUni(ptr);
	}


	public string GetHeaderFieldName(int index)
	{
		// Pairs with GetHeaderFieldValue at the same index to enumerate header fields.
		IntPtr ptr = CkEmailU_getHeaderFieldNameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetHeaderFieldValue(int index)
	{
		IntPtr ptr = CkEmailU_getHeaderFieldValueW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetHtmlBody()
	{
		// No arguments. The returned pointer is converted with ckFromUni.
		IntPtr ptr = CkEmailU_getHtmlBodyW(m_pObj);
		return ckFromUni(ptr);
	}


	public int GetImapUid()
	{
		// Plain int pass-through with no mapping of special values on the managed side.
		int v = CkEmailU_GetImapUidW(m_pObj);
		return v;
	}


	public StringArray GetLinkedDomains()
	{
		// Same StringArray wrapping as GetDsnFinalRecipients.
		IntPtr ptr = CkEmailU_GetLinkedDomainsW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new StringArray(ptr); }
	}


	public byte[] GetMbHeaderField(string fieldName, string charset)
	{
		// The charset is passed as a string and the encoded bytes come back through the output
		// container. The native status int is not kept.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetMbHeaderFieldW(m_pObj,fieldName,charset,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public byte[] GetMbHtmlBody(string charset)
	{
		// Same output container path as GetMbHeaderField, with no field name.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetMbHtmlBodyW(m_pObj,charset,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public byte[] GetMbPlainTextBody(string charset)
	{
		// Plain-text counterpart of GetMbHtmlBody with identical marshaling.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetMbPlainTextBodyW(m_pObj,charset,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public string GetMime()
	{
		// Returns the whole message as a converted string.
		IntPtr ptr = CkEmailU_getMimeW(m_pObj);
		return ckFromUni(ptr);
	}


	public bool GetMimeBd(BinData bindat)
	{
		// Fills the caller's BinData. Only the flag is returned.
		int v = CkEmailU_GetMimeBdW(m_pObj,bindat == null ? System.IntPtr.Zero : bindat.getImpl());
		return (v == 0) ? false : true;
	}


	public byte[] GetMimeBinary()
	{
		// Byte-array form of GetMime built with the output container path, so the bytes are copied
		// into a new array.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetMimeBinaryW(m_pObj,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public bool GetMimeSb(StringBuilder sb)
	{
		// The StringBuilder parameter is a wrapper type with getImpl, not System.Text's class. Its
		// handle is filled on the native side and only a flag comes back.
		int v = CkEmailU_GetMimeSbW(m_pObj,sb == null ? System.IntPtr.Zero : sb.getImpl());
		return (v == 0) ? false : true;
	}


	public byte[] GetNthBinaryPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments)
	{
		// Both flags become 1 or 0, and the bytes are copied out of the container before it is
		// disposed.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetNthBinaryPartOfTypeW(m_pObj,index,contentType,inlineOnly?1:0,excludeAttachments?1:0,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public string GetNthTextPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments)
	{
		// Same selection arguments as GetNthBinaryPartOfType, but the result is a string pointer
		// rather than bytes.
		IntPtr ptr = CkEmailU_getNthTextPartOfTypeW(m_pObj,index,contentType,inlineOnly?1:0,excludeAttachments?1:0);
		return ckFromUni(ptr);
	}


	public int GetNumPartsOfType(string contentType, bool inlineOnly, bool excludeAttachments)
	{
		// Returns the native count unchanged. It uses the same contentType and flag filters as the
		// two Nth getters.
		int v = CkEmailU_GetNumPartsOfTypeW(m_pObj,contentType,inlineOnly?1:0,excludeAttachments?1:0);
		return v;
	}


	public string GetPlainTextBody()
	{
		// No arguments. The returned pointer is converted with ckFromUni.
		IntPtr ptr = CkEmailU_getPlainTextBodyW(m_pObj);
		return ckFromUni(ptr);
	}


	public string GetRelatedAttr(int index, string fieldName, string attrName)
	{
		// Index, field name and attribute name go through unchanged. This is the related-item form
		// of GetAttachmentAttr.
		IntPtr ptr = CkEmailU_getRelatedAttrW(m_pObj,index,fieldName,attrName);
		return ckFromUni(ptr);
	}


	public string GetRelatedContentID(int index)
	{
		// The related-item getters all take an index and return a converted string, except
		// GetRelatedData, which returns bytes.
		IntPtr ptr = CkEmailU_getRelatedContentIDW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetRelatedContentLocation(int index)
	{
		IntPtr ptr = CkEmailU_getRelatedContentLocationW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetRelatedContentType(int index)
	{
		IntPtr ptr = CkEmailU_getRelatedContentTypeW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public byte[] GetRelatedData(int index)
	{
		// Output container path. The native status int is not examined, and the copied bytes are
		// returned.
		IntPtr outArg = newCkByteData();

		CkEmailU_GetRelatedDataW(m_pObj,index,outArg);
		byte[] aRet = ckToBytes(outArg);
		disposeCkByteData(outArg);
		return aRet;
	}


	public string GetRelatedFilename(int index)
	{
		IntPtr ptr = CkEmailU_getRelatedFilenameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetRelatedString(int index, string charset)
	{
		// The charset tells native how to decode the item's bytes into the returned string.
		IntPtr ptr = CkEmailU_getRelatedStringW(m_pObj,index,charset);
		return ckFromUni(ptr);
	}


	public string GetRelatedStringCrLf(int index, string charset)
	{
		// Same arguments as GetRelatedString, bound to a separate entry point.
		IntPtr ptr = CkEmailU_getRelatedStringCrLfW(m_pObj,index,charset);
		return ckFromUni(ptr);
	}


	public string GetReplacePattern(int index)
	{
		// Index-based read of a stored pattern. NumReplacePatterns bounds the useful indexes.
		IntPtr ptr = CkEmailU_getReplacePatternW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetReplaceString(int index)
	{
		// Paired with GetReplacePattern at the same index.
		IntPtr ptr = CkEmailU_getReplaceStringW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetReplaceString2(string pattern)
	{
		// Looks up the replacement by its pattern string instead of by index.
		IntPtr ptr = CkEmailU_getReplaceString2W(m_pObj,pattern);
		return ckFromUni(ptr);
	}


	public string GetReport(int index)
	{
		// Index-based string lookup. NumReports bounds the useful range.
		IntPtr ptr = CkEmailU_getReportW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public Cert GetSignedByCert()
	{
		// The signer certificate comes back as a new Cert wrapper, or null on a zero handle.
		IntPtr ptr = CkEmailU_GetSignedByCertW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Cert(ptr); }
	}


	public CertChain GetSignedByCertChain()
	{
		// Wraps the returned handle as a CertChain, or returns null.
		IntPtr ptr = CkEmailU_GetSignedByCertChainW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new CertChain(ptr); }
	}


	public Cert GetSigningCert()
	{
		// Same null-on-zero wrapping as GetSignedByCert.
		IntPtr ptr = CkEmailU_GetSigningCertW(m_pObj);
		if (ptr == IntPtr.Zero) { return null; } else { return new Cert(ptr); }
	}


	public string GetTo(int index)
	{
		// The To getters follow the same index-in, string-out pattern as the Bcc and CC getters.
		IntPtr ptr = CkEmailU_getToW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetToAddr(int index)
	{
		// To lookup by index through its own entry point; the result goes through ckFromUni.
		IntPtr ptr = CkEmailU_getToAddrW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetToName(int index)
	{
		IntPtr ptr = CkEmailU_getToNameW(m_pObj,index);
		return ckFromUni(ptr);
	}


	public string GetXml()
	{
		// Returns the XML form as a converted string. LoadXmlString and SetFromXmlText take the
		// string form back in.
		IntPtr ptr = CkEmailU_getXmlW(m_pObj);
		return ckFromUni(ptr);
	}


	public bool HasHeaderMatching(string fieldName, string valuePattern, bool caseSensitive)
	{
		// caseSensitive becomes 1 or 0, and the pattern is passed as given. Any matching happens
		// on the native side.
		int v = CkEmailU_HasHeaderMatchingW(m_pObj,fieldName,valuePattern,caseSensitive?1:0);
		return (v == 0) ? false : true;
	}


	public bool HasHtmlBody()
	{
		// Flag query with no arguments: 0 gives false and any other value true.
		int v = CkEmailU_HasHtmlBodyW(m_pObj);
		return (v == 0) ? false : true;
	}


	public bool HasPlainTextBody()
	{
		// Same flag mapping as HasHtmlBody, for the plain-text body.
		int v = CkEmailU_HasPlainTextBodyW(m_pObj);
		return (v == 0) ? false : true;
	}


	public bool IsMultipartReport()
	{
		// Same flag mapping, with no arguments beyond the handle.
		int v = CkEmailU_IsMultipartReportW(m_pObj);
		return (v == 0) ? false : true;
	}


	public bool LoadEml(string mimePath)
	{
		// Loads from a file path and returns a flag. The Num counts must be read again afterwards.
		int v = CkEmailU_LoadEmlW(m_pObj,mimePath);
		return (v == 0) ? false : true;
	}


	public bool LoadTaskResult(Task task)
	{
		// The Task parameter is a wrapper with getImpl, not System.Threading.Tasks.Task. A null
		// task is sent as IntPtr.Zero.
		int v = CkEmailU_LoadTaskResultW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
		return (v == 0) ? false : true;
	}


	public bool LoadXml(string xmlPath)
	{
		// File-based XML load. LoadXmlString below takes the XML text directly.
		int v = CkEmailU_LoadXmlW(m_pObj,xmlPath);
		return (v == 0) ? false : true;
	}


	public bool LoadXmlString(string xmlStr)
	{
		// String form of LoadXml. The text is passed as UTF-16 and the result is a flag.
		int v = CkEmailU_LoadXmlStringW(m_pObj,xmlStr);
		return (v == 0) ? false : true;
	}


	public string QEncodeBytes(byte[] inData, string charset)
	{
		// Byte input path like BEncodeBytes, using the Q variant of the native encoder.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(inData,inArg);
		IntPtr ptr = CkEmailU_qEncodeBytesW(m_pObj,inArg,charset);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return ckFromUni(ptr);
	}


	public string QEncodeString(string str, string charset)
	{
		// String input counterpart of QEncodeBytes, so no containers are needed.
		IntPtr ptr = CkEmailU_qEncodeStringW(m_pObj,str,charset);
		return ckFromUni(ptr);
	}


	public void RemoveAttachedMessage(int idx)
	{
		// The index is forwarded unchecked, and a void return means no managed failure signal.
		CkEmailU_RemoveAttachedMessageW(m_pObj,idx);
	}


	public void RemoveAttachedMessages()
	{
		// The remove methods from here on are void calls on the handle alone or with one argument.
		// Counts must be read again afterwards.
		CkEmailU_RemoveAttachedMessagesW(m_pObj);
	}


	public void RemoveAttachmentPaths()
	{
		CkEmailU_RemoveAttachmentPathsW(m_pObj);
	}


	public void RemoveHeaderField(string fieldName)
	{
		// Removes by field name. A name that does not exist gives no managed signal because the
		// call is void.
		CkEmailU_RemoveHeaderFieldW(m_pObj,fieldName);
	}


	public void RemoveHtmlAlternative()
	{
		CkEmailU_RemoveHtmlAlternativeW(m_pObj);
	}


	public void RemovePlainTextAlternative()
	{
		CkEmailU_RemovePlainTextAlternativeW(m_pObj);
	}


	public bool SaveAllAttachments(string dirPath)
	{
		// Writes to the given directory and returns a flag. Whether existing files are replaced
		// may depend on OverwriteExisting, which is also stored on the native object.
		int v = CkEmailU_SaveAllAttachmentsW(m_pObj,dirPath);
		return (v == 0) ? false : true;
	}


	public bool SaveAttachedFile(int index, string dirPath)
	{
		// Index and directory go through unchanged. A 0 result becomes false.
		int v = CkEmailU_SaveAttachedFileW(m_pObj,index,dirPath);
		return (v == 0) ? false : true;
	}


	public bool SaveEml(string emlFilePath)
	{
		// Writes the message to the given path and returns a flag.
		int v = CkEmailU_SaveEmlW(m_pObj,emlFilePath);
		return (v == 0) ? false : true;
	}


	public bool SaveLastError(string path)
	{
		// Writes the last error to a file path and returns a flag.
		int v = CkEmailU_SaveLastErrorW(m_pObj,path);
		return (v == 0) ? false : true;
	}


	public bool SaveRelatedItem(int index, string dirPath)
	{
		// Related-item counterpart of SaveAttachedFile, with the same arguments and flag.
		int v = CkEmailU_SaveRelatedItemW(m_pObj,index,dirPath);
		return (v == 0) ? false : true;
	}


	public bool SaveXml(string path)
	{
		// File counterpart of GetXml. A 0 result becomes false.
		int v = CkEmailU_SaveXmlW(m_pObj,path);
		return (v == 0) ? false : true;
	}


	public bool SetAttachmentCharset(int index, string charset)
	{
		// The three SetAttachment methods take an index and one string, and return the native
		// flag.
		int v = CkEmailU_SetAttachmentCharsetW(m_pObj,index,charset);
		return (v == 0) ? false : true;
	}


	public bool SetAttachmentDisposition(int index, string disposition)
	{
		// Same index-and-string contract, setting the disposition string.
		int v = CkEmailU_SetAttachmentDispositionW(m_pObj,index,disposition);
		return (v == 0) ? false : true;
	}


	public bool SetAttachmentFilename(int index, string filename)
	{
		// Same contract again, setting the file name.
		int v = CkEmailU_SetAttachmentFilenameW(m_pObj,index,filename);
		return (v == 0) ? false : true;
	}


	public bool SetBinaryBody(byte[] byteData, string contentType, string disposition, string filename)
	{
		// The byte input path is combined with three string arguments. A 0 native result becomes
		// false.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(byteData,inArg);
		int result = CkEmailU_SetBinaryBodyW(m_pObj,inArg,contentType,disposition,filename);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool SetDecryptCert(Cert cert)
	{
		// A null cert becomes IntPtr.Zero. The caller's Cert keeps its handle.
		int v = CkEmailU_SetDecryptCertW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
		return (v == 0) ? false : true;
	}


	public bool SetDecryptCert2(Cert cert, PrivateKey key)
	{
		// Each of cert and key is converted separately, so either may be null and arrive as
		// IntPtr.Zero on its own.
		int v = CkEmailU_SetDecryptCert2W(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl(),key == null ? System.IntPtr.Zero : key.getImpl());
		return (v == 0) ? false : true;
	}


	public bool SetDt(CkDateTime dt)
	{
		// Passes the date wrapper's handle. A null dt is sent as IntPtr.Zero.
		int v = CkEmailU_SetDtW(m_pObj,dt == null ? System.IntPtr.Zero : dt.getImpl());
		return (v == 0) ? false : true;
	}


	public void SetEdifactBody(string message, string name, string filename, string charset)
	{
		// Void call with four strings passed unchanged.
		CkEmailU_SetEdifactBodyW(m_pObj,message,name,filename,charset);
	}


	public bool SetEncryptCert(Cert cert)
	{
		// Same handle passing as SetDecryptCert, for the encryption certificate.
		int v = CkEmailU_SetEncryptCertW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
		return (v == 0) ? false : true;
	}


	public bool SetFromMimeBd(BinData bindat)
	{
		// Replaces the content from the caller's BinData. The SetFromMime methods all report
		// success as a flag.
		int v = CkEmailU_SetFromMimeBdW(m_pObj,bindat == null ? System.IntPtr.Zero : bindat.getImpl());
		return (v == 0) ? false : true;
	}


	public bool SetFromMimeBytes(byte[] mimeBytes)
	{
		// Byte input path: the MIME bytes are loaded into a temporary container that is torn down
		// after the call.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(mimeBytes,inArg);
		int result = CkEmailU_SetFromMimeBytesW(m_pObj,inArg);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool SetFromMimeBytes2(byte[] mimeBytes, string charset)
	{
		// Same as SetFromMimeBytes, plus a charset name passed as a string.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(mimeBytes,inArg);
		int result = CkEmailU_SetFromMimeBytes2W(m_pObj,inArg,charset);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool SetFromMimeSb(StringBuilder sb)
	{
		// Reads from the StringBuilder wrapper's handle. A null sb is sent as IntPtr.Zero.
		int v = CkEmailU_SetFromMimeSbW(m_pObj,sb == null ? System.IntPtr.Zero : sb.getImpl());
		return (v == 0) ? false : true;
	}


	public bool SetFromMimeText(string mimeText)
	{
		// The MIME text is passed as a UTF-16 string, so no byte containers are used.
		int v = CkEmailU_SetFromMimeTextW(m_pObj,mimeText);
		return (v == 0) ? false : true;
	}


	public bool SetFromXmlText(string xmlStr)
	{
		// XML text counterpart of SetFromMimeText.
		int v = CkEmailU_SetFromXmlTextW(m_pObj,xmlStr);
		return (v == 0) ? false : true;
	}


	public void SetHtmlBody(string html)
	{
		// Void call. The HTML string is passed as given.
		CkEmailU_SetHtmlBodyW(m_pObj,html);
	}


	public bool SetMbHtmlBody(string charset, byte[] inData)
	{
		// The charset comes first, then the bytes through the temporary container path. Note the
		// reverse order compared with BEncodeBytes.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(inData,inArg);
		int result = CkEmailU_SetMbHtmlBodyW(m_pObj,charset,inArg);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool SetMbPlainTextBody(string charset, byte[] inData)
	{
		// Plain-text counterpart of SetMbHtmlBody with the same argument order and cleanup.
		IntPtr inArg = newCkByteData();

		IntPtr temp0 = ckFromBytes(inData,inArg);
		int result = CkEmailU_SetMbPlainTextBodyW(m_pObj,charset,inArg);
		if (temp0 != IntPtr.Zero) Marshal.FreeHGlobal(temp0);

		disposeCkByteData(inArg);
		return (result == 0) ? false : true;
	}


	public bool SetRelatedFilename(int index, string path)
	{
		// Index plus new name. A 0 result becomes false.
		int v = CkEmailU_SetRelatedFilenameW(m_pObj,index,path);
		return (v == 0) ? false : true;
	}


	public bool SetReplacePattern(string pattern, string replaceString)
	{
		// Stores a pattern and its replacement. NumReplacePatterns and the GetReplace methods read
		// them back.
		int v = CkEmailU_SetReplacePatternW(m_pObj,pattern,replaceString);
		return (v == 0) ? false : true;
	}


	public bool SetSigningCert(Cert cert)
	{
		// The signing certificate handle goes across, or zero for null. The result is a flag.
		int v = CkEmailU_SetSigningCertW(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl());
		return (v == 0) ? false : true;
	}


	public bool SetSigningCert2(Cert cert, PrivateKey key)
	{
		// Like SetDecryptCert2, cert and key are each converted on their own, so either can be
		// null.
		int v = CkEmailU_SetSigningCert2W(m_pObj,cert == null ? System.IntPtr.Zero : cert.getImpl(),key == null ? System.IntPtr.Zero : key.getImpl());
		return (v == 0) ? false : true;
	}


	public void SetTextBody(string bodyText, string contentType)
	{
		// Void call taking the body text and an explicit content type string.
		CkEmailU_SetTextBodyW(m_pObj,bodyText,contentType);
	}


	public bool UidlEquals(Email e)
	{
		// Passes the other Email's raw handle, or zero for null. The comparison happens in native
		// code, and its int result becomes the flag.
		int v = CkEmailU_UidlEqualsW(m_pObj,e == null ? System.IntPtr.Zero : e.getImpl());
		return (v == 0) ? false : true;
	}


	public bool UnpackHtml(string unpackDir, string htmlFilename, string partsSubdir)
	{
		// Three path-like strings go through unchanged. A 0 result becomes false.
		int v = CkEmailU_UnpackHtmlW(m_pObj,unpackDir,htmlFilename,partsSubdir);
		return (v == 0) ? false : true;
	}


	public void UnSpamify()
	{
		// Void call on the handle alone, so nothing reports whether it changed anything.
		CkEmailU_UnSpamifyW(m_pObj);
	}


	public bool UnzipAttachments()
	{
		// Flag result from a call with no arguments. Attachment counts must be read again
		// afterwards.
		int v = CkEmailU_UnzipAttachmentsW(m_pObj);
		return (v == 0) ? false : true;
	}


	public bool UseCertVault(XmlCertVault vault)
	{
		// The XmlCertVault wrapper's handle is passed, or zero for null. The vault stays owned by
		// the caller.
		int v = CkEmailU_UseCertVaultW(m_pObj,vault == null ? System.IntPtr.Zero : vault.getImpl());
		return (v == 0) ? false : true;
	}


	public bool ZipAttachments(string zipFilename)
	{
		// The zip file name is passed as a string. A 0 result becomes false, and NumAttachments
		// must be read again afterwards.
		int v = CkEmailU_ZipAttachmentsW(m_pObj,zipFilename);
		return (v == 0) ? false : true;
	}



} // end Email
}
