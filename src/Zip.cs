using System;
using System.Runtime.InteropServices;

namespace Chilkat {
/// <summary>
/// A managed wrapper over one native zip object. Every member forwards m_pObj to the native
/// library, and booleans cross the boundary as ints, 0 or 1.
/// </summary>
public class Zip : CkObject {
	/// This delegate is called on a regular basis to check for an abort.
	/// AbortCurrent can be set to true to abort immediately.
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// This delegate is called once before any files are to be
	/// added to the zip.
	public delegate void AddFilesBegin();

	/// This delegate is called once after all files have been
	/// added to the zip.
	public delegate void AddFilesEnd();

	/// This delegate is called for directories prior to being added to the zip.
	public delegate void DirToBeAdded([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);

	/// This delegate is called after a file has been added to the zip.
	public delegate void FileAdded([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// This callback receives events after a file has been unzipped.
	public delegate void FileUnzipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// This delegate is called after each file contributing to this archive has been compressed.
	public delegate void FileZipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// This delegate is called on a regular basis to report the percentage of files
	/// contributing to this archive that have been compressed.
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// This delegate is called to provide additional progress information.
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

	/// This delegate is called when a file is skipped during an unzip operation.
	public delegate void SkippedForUnzip([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] bool isDirectory);

	/// <summary>
	/// This delegate is called when the async task identified by taskId completes.
	/// </summary>
	public delegate void TaskIdCompleted(int taskId);

	/// This delegate is called to report text data.
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	/// This delegate is called at the start of processing each file being added.
	public delegate void ToBeAdded([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool skip);

	/// This delegate is called as each file is being unzipped.
	public delegate void ToBeUnzipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool skip);

	/// This delegate is called as each file is being zipped.
	public delegate void ToBeZipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool skip);

	/// This delegate is called once at the beginning of an unzip operation.
	public delegate void UnzipBegin();

	/// This delegate is called once at the end of an unzip operation.
	public delegate void UnzipEnd();

	/// This delegate is called once at the beginning of writing the archive.
	public delegate void WriteZipBegin();

	/// This delegate is called once after all files have been written to the archive.
	public delegate void WriteZipEnd();
	/// <summary>
	/// All entry points take UTF-16 strings, as indicated by CharSet.Unicode and the W suffix, and
	/// they require the named native library at run time.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_Create2W", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_Create2W(int bCallbackOwned);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_DisposeW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_DisposeW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getAbortCurrentW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getAbortCurrentW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putAbortCurrentW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putAbortCurrentW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_appendFromDirW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_appendFromDirW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putAppendFromDirW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putAppendFromDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getCaseSensitiveW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getCaseSensitiveW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putCaseSensitiveW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putCaseSensitiveW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getClearArchiveAttributeW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getClearArchiveAttributeW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putClearArchiveAttributeW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putClearArchiveAttributeW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getClearReadOnlyAttrW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getClearReadOnlyAttrW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putClearReadOnlyAttrW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putClearReadOnlyAttrW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_commentW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_commentW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putCommentW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putCommentW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_debugLogFilePathW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_decryptPasswordW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_decryptPasswordW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putDecryptPasswordW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putDecryptPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getDiscardPathsW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getDiscardPathsW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putDiscardPathsW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putDiscardPathsW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getEncryptionW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getEncryptionW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putEncryptionW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putEncryptionW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getEncryptKeyLengthW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getEncryptKeyLengthW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putEncryptKeyLengthW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putEncryptKeyLengthW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_encryptPasswordW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_encryptPasswordW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putEncryptPasswordW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putEncryptPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getFileCountW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getFileCountW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_fileNameW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_fileNameW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putFileNameW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putFileNameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getHasZipFormatErrorsW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getHasZipFormatErrorsW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getHeartbeatMsW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putHeartbeatMsW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getIgnoreAccessDeniedW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getIgnoreAccessDeniedW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putIgnoreAccessDeniedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putIgnoreAccessDeniedW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_lastErrorHtmlW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_lastErrorTextW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_lastErrorTextW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_lastErrorXmlW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getLastMethodSuccessW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getNumEntriesW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getNumEntriesW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getOemCodePageW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getOemCodePageW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putOemCodePageW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putOemCodePageW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getOverwriteExistingW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getOverwriteExistingW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putOverwriteExistingW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putOverwriteExistingW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getPasswordProtectW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getPasswordProtectW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putPasswordProtectW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putPasswordProtectW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_pathPrefixW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_pathPrefixW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putPathPrefixW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putPathPrefixW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getPercentDoneScaleW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getPercentDoneScaleW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putPercentDoneScaleW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putPercentDoneScaleW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_tempDirW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_tempDirW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putTempDirW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putTempDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getTextFlagW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getTextFlagW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putTextFlagW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putTextFlagW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getVerboseLoggingW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_versionW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_versionW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getZipxW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_getZipxW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putZipxW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putZipxW(System.IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_zipxDefaultAlgW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_zipxDefaultAlgW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_putZipxDefaultAlgW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_putZipxDefaultAlgW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AddNoCompressExtensionW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_AddNoCompressExtensionW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileExtension);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendBase64W", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendBase64W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendBdW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendBdW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathInZip, System.IntPtr byteData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendCompressedW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendCompressedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, System.IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendDataW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendDataW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, System.IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendDataEncodedW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendDataEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string data);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendFilesW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_AppendFilesW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendFilesAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendFilesAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendFilesExW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_AppendFilesExW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendFilesExAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendFilesExAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendHexW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendHexW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendMultipleW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_AppendMultipleW(System.IntPtr pObj, System.IntPtr fileSpecs, int recurse);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendMultipleAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendMultipleAsyncW(System.IntPtr pObj, System.IntPtr fileSpecs, int recurse);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendNewW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendNewW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendNewDirW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendNewDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendOneFileOrDirW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_AppendOneFileOrDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileOrDirPath, int saveExtraPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendOneFileOrDirAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendOneFileOrDirAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileOrDirPath, int saveExtraPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendStringW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string internalZipFilepath, [MarshalAs(UnmanagedType.LPWStr)] string textData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendString2W", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_AppendString2W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string internalZipFilepath, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_AppendZipW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_AppendZipW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipFileName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_CloseZipW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_CloseZipW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_DeleteEntryW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_DeleteEntryW(System.IntPtr pObj, System.IntPtr entry);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExcludeDirW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_ExcludeDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExtractW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_ExtractW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExtractAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_ExtractAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExtractIntoW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_ExtractIntoW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExtractMatchingW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_ExtractMatchingW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExtractNewerW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_ExtractNewerW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_ExtractOneW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_ExtractOneW(System.IntPtr pObj, System.IntPtr entry, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_FirstEntryW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_FirstEntryW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_FirstMatchingEntryW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_FirstMatchingEntryW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_getDirectoryAsXMLW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_getDirectoryAsXMLW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_GetEntryByIDW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_GetEntryByIDW(System.IntPtr pObj, int entryID);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_GetEntryByIndexW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_GetEntryByIndexW(System.IntPtr pObj, int index);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_GetEntryByNameW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_GetEntryByNameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string entryName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_GetExclusionsW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_GetExclusionsW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_InsertNewW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_InsertNewW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, int beforeIndex);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_IsNoCompressExtensionW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_IsNoCompressExtensionW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileExtension);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_IsPasswordProtectedW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_IsPasswordProtectedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_IsUnlockedW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_IsUnlockedW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_NewZipW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_NewZipW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipFilePath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_OpenBdW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_OpenBdW(System.IntPtr pObj, System.IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_OpenFromByteDataW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_OpenFromByteDataW(System.IntPtr pObj, System.IntPtr byteData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_OpenFromMemoryW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_OpenFromMemoryW(System.IntPtr pObj, System.IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_OpenZipW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_OpenZipW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_OpenZipAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_OpenZipAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_QuickAppendW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_QuickAppendW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string ZipFileName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_QuickAppendAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_QuickAppendAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string ZipFileName);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_RemoveNoCompressExtensionW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_RemoveNoCompressExtensionW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileExtension);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_SetCompressionLevelW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_SetCompressionLevelW(System.IntPtr pObj, int level);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_SetExclusionsW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_SetExclusionsW(System.IntPtr pObj, System.IntPtr excludePatterns);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_SetPasswordW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_SetPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnlockComponentW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_UnlockComponentW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string regCode);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_UnzipW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_UnzipAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipIntoW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_UnzipIntoW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipIntoAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_UnzipIntoAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipMatchingW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_UnzipMatchingW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipMatchingAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_UnzipMatchingAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipMatchingIntoW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_UnzipMatchingIntoW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipMatchingIntoAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_UnzipMatchingIntoAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipNewerW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_UnzipNewerW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_UnzipNewerAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_UnzipNewerAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_VerifyPasswordW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_VerifyPasswordW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteBdW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_WriteBdW(System.IntPtr pObj, System.IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteBdAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_WriteBdAsyncW(System.IntPtr pObj, System.IntPtr binData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteToMemoryW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_WriteToMemoryW(System.IntPtr pObj, System.IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteToMemoryAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_WriteToMemoryAsyncW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteZipW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_WriteZipW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteZipAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_WriteZipAsyncW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteZipAndCloseW", CharSet=CharSet.Unicode)]
	private static extern int CkZipU_WriteZipAndCloseW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_WriteZipAndCloseAsyncW", CharSet=CharSet.Unicode)]
	private static extern System.IntPtr CkZipU_WriteZipAndCloseAsyncW(System.IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnAbortCheckW(System.IntPtr pObj, Zip.AbortCheck delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnAddFilesBeginW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnAddFilesBeginW(System.IntPtr pObj, Zip.AddFilesBegin delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnAddFilesEndW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnAddFilesEndW(System.IntPtr pObj, Zip.AddFilesEnd delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnDirToBeAddedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnDirToBeAddedW(System.IntPtr pObj, Zip.DirToBeAdded delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnFileAddedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnFileAddedW(System.IntPtr pObj, Zip.FileAdded delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnFileUnzippedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnFileUnzippedW(System.IntPtr pObj, Zip.FileUnzipped delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnFileZippedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnFileZippedW(System.IntPtr pObj, Zip.FileZipped delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnPercentDoneW(System.IntPtr pObj, Zip.PercentDone delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnProgressInfoW(System.IntPtr pObj, Zip.ProgressInfo delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnSkippedForUnzipW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnSkippedForUnzipW(System.IntPtr pObj, Zip.SkippedForUnzip delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnTaskIdCompletedW(System.IntPtr pObj, Zip.TaskIdCompleted delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnTextDataW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnTextDataW(System.IntPtr pObj, Zip.TextData delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnToBeAddedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnToBeAddedW(System.IntPtr pObj, Zip.ToBeAdded delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnToBeUnzippedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnToBeUnzippedW(System.IntPtr pObj, Zip.ToBeUnzipped delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnToBeZippedW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnToBeZippedW(System.IntPtr pObj, Zip.ToBeZipped delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnUnzipBeginW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnUnzipBeginW(System.IntPtr pObj, Zip.UnzipBegin delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnUnzipEndW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnUnzipEndW(System.IntPtr pObj, Zip.UnzipEnd delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnWriteZipBeginW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnWriteZipBeginW(System.IntPtr pObj, Zip.WriteZipBegin delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkZipU_setFnWriteZipEndW", CharSet=CharSet.Unicode)]
	private static extern void CkZipU_setFnWriteZipEndW(System.IntPtr pObj, Zip.WriteZipEnd delegateFn);
	private System.IntPtr m_pObj;
	private bool m_needDisposal;
	private AbortCheck m_abortCheckCb;
	private AddFilesBegin m_addFilesBeginCb;
	private AddFilesEnd m_addFilesEndCb;
	private DirToBeAdded m_dirToBeAddedCb;
	private FileAdded m_fileAddedCb;
	private FileUnzipped m_fileUnzippedCb;
	private FileZipped m_fileZippedCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private SkippedForUnzip m_skippedForUnzipCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;
	private ToBeAdded m_toBeAddedCb;
	private ToBeUnzipped m_toBeUnzippedCb;
	private ToBeZipped m_toBeZippedCb;
	private UnzipBegin m_unzipBeginCb;
	private UnzipEnd m_unzipEndCb;
	private WriteZipBegin m_writeZipBeginCb;
	private WriteZipEnd m_writeZipEndCb;
	/// <summary>
	/// Creates a fresh native zip object that this wrapper owns and must dispose.
	/// </summary>
	public Zip()
		{
		// The argument 1 is passed as bCallbackOwned.
		m_pObj = CkZipU_Create2W(1);
		m_needDisposal = true;
		}

	/// <summary>
	/// Wraps an existing native handle and takes ownership of it. Disposing this wrapper frees the
	/// handle, so no other owner may free it too.
	/// </summary>
	public Zip(System.IntPtr pObj)
		{
		m_pObj = pObj;
		// Ownership is assumed even for a handle obtained elsewhere, so only one wrapper may be
		// built over a given pointer.
		m_needDisposal = true;
		}

	/// <summary>
	/// Releases the native zip object at most once. The flag is cleared and the field zeroed before
	/// the native dispose call, so a later call from the finalizer, or a second explicit dispose,
	/// finds m_needDisposal false and does nothing.
	/// </summary>
	protected override void disposeUnmanaged()
		{
		if ( m_needDisposal )
			{
			// Cleared first so that this block cannot run twice for the same handle, even if the
			// native dispose call throws.
			m_needDisposal = false;
			System.IntPtr tmp;
			// The handle is copied to a local and the field zeroed before the native call, so no
			// member of this object sees a handle that is being or has been released.
			tmp = m_pObj;
			m_pObj = System.IntPtr.Zero;
			// After this point m_pObj is IntPtr.Zero, and every wrapper member passes that zero
			// handle to native code.
			CkZipU_DisposeW(tmp);	
			}
		}

	/// <summary>
	/// The finalizer shares the same guarded path as explicit disposal, so the native object is
	/// freed exactly once, whichever runs first.
	/// </summary>
	~Zip()
		{
		disposeUnmanaged();
		}


	/// <summary>
	/// Returns the raw native handle so other wrappers can pass this zip to native calls. The value
	/// is IntPtr.Zero once the object has been disposed, and it must not be used after that.
	/// </summary>
	public System.IntPtr getImpl()
		{
		return m_pObj;
		}

	/// <summary>
	/// Each set...Cb method hands the delegate to native code and keeps a managed reference to it,
	/// so the garbage collector cannot collect it while native code may invoke it.
	/// </summary>
	public void setAbortCheckCb(AbortCheck callbackObj)
		{
		// Native code may set the out parameter abort to true to stop the running operation.
		m_abortCheckCb = callbackObj;
		CkZipU_setFnAbortCheckW(m_pObj,callbackObj);
		}

	public void setAddFilesBeginCb(AddFilesBegin callbackObj)
		{
		m_addFilesBeginCb = callbackObj;
		CkZipU_setFnAddFilesBeginW(m_pObj,callbackObj);
		}

	public void setAddFilesEndCb(AddFilesEnd callbackObj)
		{
		m_addFilesEndCb = callbackObj;
		CkZipU_setFnAddFilesEndW(m_pObj,callbackObj);
		}

	public void setDirToBeAddedCb(DirToBeAdded callbackObj)
		{
		// The skip out parameter lets the handler exclude a directory before it is added.
		m_dirToBeAddedCb = callbackObj;
		CkZipU_setFnDirToBeAddedW(m_pObj,callbackObj);
		}

	public void setFileAddedCb(FileAdded callbackObj)
		{
		m_fileAddedCb = callbackObj;
		CkZipU_setFnFileAddedW(m_pObj,callbackObj);
		}

	public void setFileUnzippedCb(FileUnzipped callbackObj)
		{
		m_fileUnzippedCb = callbackObj;
		CkZipU_setFnFileUnzippedW(m_pObj,callbackObj);
		}

	public void setFileZippedCb(FileZipped callbackObj)
		{
		m_fileZippedCb = callbackObj;
		CkZipU_setFnFileZippedW(m_pObj,callbackObj);
		}

	public void setPercentDoneCb(PercentDone callbackObj)
		{
		// pctDone is reported on the scale set by PercentDoneScale.
		m_percentDoneCb = callbackObj;
		CkZipU_setFnPercentDoneW(m_pObj,callbackObj);
		}

	public void setProgressInfoCb(ProgressInfo callbackObj)
		{
		m_progressInfoCb = callbackObj;
		CkZipU_setFnProgressInfoW(m_pObj,callbackObj);
		}

	public void setSkippedForUnzipCb(SkippedForUnzip callbackObj)
		{
		m_skippedForUnzipCb = callbackObj;
		CkZipU_setFnSkippedForUnzipW(m_pObj,callbackObj);
		}

	/// <summary>
	/// The taskId passed to this callback identifies which asynchronous Task has finished.
	/// </summary>
	public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
		m_taskIdCompletedCb = callbackObj;
		CkZipU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

	public void setTextDataCb(TextData callbackObj)
		{
		m_textDataCb = callbackObj;
		CkZipU_setFnTextDataW(m_pObj,callbackObj);
		}

	/// <summary>
	/// Setting skip to true in this callback excludes the file from the add operation.
	/// </summary>
	public void setToBeAddedCb(ToBeAdded callbackObj)
		{
		m_toBeAddedCb = callbackObj;
		CkZipU_setFnToBeAddedW(m_pObj,callbackObj);
		}

	/// <summary>
	/// Setting skip to true in this callback leaves the entry unextracted.
	/// </summary>
	public void setToBeUnzippedCb(ToBeUnzipped callbackObj)
		{
		m_toBeUnzippedCb = callbackObj;
		CkZipU_setFnToBeUnzippedW(m_pObj,callbackObj);
		}

	public void setToBeZippedCb(ToBeZipped callbackObj)
		{
		m_toBeZippedCb = callbackObj;
		CkZipU_setFnToBeZippedW(m_pObj,callbackObj);
		}

	public void setUnzipBeginCb(UnzipBegin callbackObj)
		{
		m_unzipBeginCb = callbackObj;
		CkZipU_setFnUnzipBeginW(m_pObj,callbackObj);
		}

	public void setUnzipEndCb(UnzipEnd callbackObj)
		{
		m_unzipEndCb = callbackObj;
		CkZipU_setFnUnzipEndW(m_pObj,callbackObj);
		}

	public void setWriteZipBeginCb(WriteZipBegin callbackObj)
		{
		m_writeZipBeginCb = callbackObj;
		CkZipU_setFnWriteZipBeginW(m_pObj,callbackObj);
		}

	public void setWriteZipEndCb(WriteZipEnd callbackObj)
		{
		m_writeZipEndCb = callbackObj;
		CkZipU_setFnWriteZipEndW(m_pObj,callbackObj);
		}

	/// <summary>
	/// Provides a way to abort a method currently in progress. Applications can set this property
	/// from inside the AbortCheck callback to abort the currently executing method call.
	/// </summary>
	public bool AbortCurrent {
		// Native booleans travel as int: any nonzero value reads as true. Writes send 1 for true
		// and 0 for false.
		get { return CkZipU_getAbortCurrentW(m_pObj) != 0; }
		set { CkZipU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// The directory from which files are appended.
	/// </summary>
	public string AppendFromDir {
		// String getters convert a native UTF-16 pointer through ckFromUni rather than marshaling
		// the return value directly.
		get { return ckFromUni(CkZipU_appendFromDirW(m_pObj)); }
		// String setters pass the value as a UTF-16 pointer that is valid only for the duration of
		// the call.
		set { CkZipU_putAppendFromDirW(m_pObj,value); }
	}


	/// <summary>
	/// If true, file entries within the ZIP are matched case-sensitively.
	/// </summary>
	public bool CaseSensitive {
		get { return CkZipU_getCaseSensitiveW(m_pObj) != 0; }
		set { CkZipU_putCaseSensitiveW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// If true, then each file added in a call to a method that adds files will
	/// have its archive attribute cleared.
	/// </summary>
	public bool ClearArchiveAttribute {
		get { return CkZipU_getClearArchiveAttributeW(m_pObj) != 0; }
		set { CkZipU_putClearArchiveAttributeW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// If true, then each file added in a call to a method that adds files will
	/// have its read-only attribute cleared.
	/// </summary>
	public bool ClearReadOnlyAttr {
		get { return CkZipU_getClearReadOnlyAttrW(m_pObj) != 0; }
		set { CkZipU_putClearReadOnlyAttrW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// The comment for the last .zip file that was unzipped or the comment
	/// for a .zip file that is to be created.
	/// </summary>
	public string Comment {
		get { return ckFromUni(CkZipU_commentW(m_pObj)); }
		set { CkZipU_putCommentW(m_pObj,value); }
	}


	/// <summary>
	/// The path of a file to which debug log information is written.
	/// </summary>
	public string DebugLogFilePath {
		get { return ckFromUni(CkZipU_debugLogFilePathW(m_pObj)); }
		set { CkZipU_putDebugLogFilePathW(m_pObj,value); }
	}


	/// <summary>
	/// The password used to decrypt encrypted ZIP contents.
	/// </summary>
	public string DecryptPassword {
		get { return ckFromUni(CkZipU_decryptPasswordW(m_pObj)); }
		set { CkZipU_putDecryptPasswordW(m_pObj,value); }
	}


	/// <summary>
	/// If true, the files' directory paths are discarded upon creation of the zip.
	/// </summary>
	public bool DiscardPaths {
		get { return CkZipU_getDiscardPathsW(m_pObj) != 0; }
		set { CkZipU_putDiscardPathsW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// Indicates the encryption to be used when encrypting.
	/// </summary>
	public int Encryption {
		// The value is passed through unchanged as a raw int, with no range checking in this
		// wrapper.
		get { return CkZipU_getEncryptionW(m_pObj); }
		set { CkZipU_putEncryptionW(m_pObj,value); }
	}


	/// <summary>
	/// The AES key length used when encrypting.
	/// </summary>
	public int EncryptKeyLength {
		// The value is passed through unchanged, with no validation here.
		get { return CkZipU_getEncryptKeyLengthW(m_pObj); }
		set { CkZipU_putEncryptKeyLengthW(m_pObj,value); }
	}


	/// <summary>
	/// The password to be used if creating a .zip file that is to be encrypted or password-protected.
	/// </summary>
	public string EncryptPassword {
		get { return ckFromUni(CkZipU_encryptPasswordW(m_pObj)); }
		set { CkZipU_putEncryptPasswordW(m_pObj,value); }
	}


	/// <summary>
	/// The number of files and directories in the .zip archive.
	/// This is a read-only property.
	/// </summary>
	public int FileCount {
		// There is no setter; the count comes from native state and changes only through add,
		// delete and open operations.
		get { return CkZipU_getFileCountW(m_pObj); }
	}


	/// <summary>
	/// The last .zip file that was unzipped from, written, or opened.
	/// </summary>
	public string FileName {
		get { return ckFromUni(CkZipU_fileNameW(m_pObj)); }
		// This path is the target used by WriteZip, which takes no path argument of its own.
		set { CkZipU_putFileNameW(m_pObj,value); }
	}


	/// <summary>
	/// This read-only property indicates whether the ZIP has format errors or not.
	/// </summary>
	public bool HasZipFormatErrors {
		get { return CkZipU_getHasZipFormatErrorsW(m_pObj) != 0; }
	}


	/// <summary>
	/// Specifies the heartbeat callback interval in milliseconds.
	/// </summary>
	public int HeartbeatMs {
		// The interval is in milliseconds and passed through unchanged.
		get { return CkZipU_getHeartbeatMsW(m_pObj); }
		set { CkZipU_putHeartbeatMsW(m_pObj,value); }
	}


	/// <summary>
	/// If true, "access denied" file errors do not interrupt zip updates and creation.
	/// </summary>
	public bool IgnoreAccessDenied {
		get { return CkZipU_getIgnoreAccessDeniedW(m_pObj) != 0; }
		set { CkZipU_putIgnoreAccessDeniedW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// The error information of the last method call, formatted as HTML.
	/// </summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkZipU_lastErrorHtmlW(m_pObj)); }
	}


	/// <summary>
	/// The error information of the last method call, as plain text.
	/// </summary>
	public string LastErrorText {
		get { return ckFromUni(CkZipU_lastErrorTextW(m_pObj)); }
	}


	/// <summary>
	/// The error information of the last method call, formatted as XML.
	/// </summary>
	public string LastErrorXml {
		get { return ckFromUni(CkZipU_lastErrorXmlW(m_pObj)); }
	}


	/// <summary>
	/// Indicates the success or failure of the most recent method call.
	/// </summary>
	public bool LastMethodSuccess {
		get { return CkZipU_getLastMethodSuccessW(m_pObj) != 0; }
		// A setter exists, so this flag can be reset by the caller before an operation and then
		// read afterwards.
		set { CkZipU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// The number of entries in the loaded zip.
	/// This is a read-only property.
	/// </summary>
	public int NumEntries {
		// This property is read-only.
		get { return CkZipU_getNumEntriesW(m_pObj); }
	}


	/// <summary>
	/// The OEM code page used for file names in the ZIP.
	/// </summary>
	public int OemCodePage {
		get { return CkZipU_getOemCodePageW(m_pObj); }
		set { CkZipU_putOemCodePageW(m_pObj,value); }
	}


	/// <summary>
	/// If true, files from the .zip will overwrite any existing files
	/// in the filesystem having the same name.  If false, then existing files in the filesystem will not
	/// be overwritten.
	/// </summary>
	public bool OverwriteExisting {
		get { return CkZipU_getOverwriteExistingW(m_pObj) != 0; }
		set { CkZipU_putOverwriteExistingW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// Obsolete. Use the DecryptPassword and EncryptPassword properties instead.
	/// </summary>
	public bool PasswordProtect {
		get { return CkZipU_getPasswordProtectW(m_pObj) != 0; }
		set { CkZipU_putPasswordProtectW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// The relative path to prefix to all file in the
	/// zip when creating a zip.
	/// </summary>
	public string PathPrefix {
		get { return ckFromUni(CkZipU_pathPrefixW(m_pObj)); }
		set { CkZipU_putPathPrefixW(m_pObj,value); }
	}


	/// <summary>
	/// Specifies the scale used for the PercentDone callback.
	/// </summary>
	public int PercentDoneScale {
		// Values are passed through unchanged; the scale determines the upper bound of the pctDone
		// values seen by the PercentDone callback.
		get { return CkZipU_getPercentDoneScaleW(m_pObj); }
		set { CkZipU_putPercentDoneScaleW(m_pObj,value); }
	}


	/// <summary>
	/// The temporary directory to use when performing the tasks of deleting, inserting, or
	/// adding.
	/// </summary>
	public string TempDir {
		get { return ckFromUni(CkZipU_tempDirW(m_pObj)); }
		set { CkZipU_putTempDirW(m_pObj,value); }
	}


	/// <summary>
	/// If true, the data to be compressed is treated as text data.
	/// If false, it is treated as binary data.
	/// </summary>
	public bool TextFlag {
		get { return CkZipU_getTextFlagW(m_pObj) != 0; }
		set { CkZipU_putTextFlagW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// If true, method calls will write more detailed diagnostic info to the LastErrorText property.
	/// </summary>
	public bool VerboseLogging {
		get { return CkZipU_getVerboseLoggingW(m_pObj) != 0; }
		set { CkZipU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// This read-only property contains the version number of the component.
	/// </summary>
	public string Version {
		get { return ckFromUni(CkZipU_versionW(m_pObj)); }
	}


	/// <summary>
	/// If true, zip files are created in the .zipx format.
	/// </summary>
	public bool Zipx {
		get { return CkZipU_getZipxW(m_pObj) != 0; }
		set { CkZipU_putZipxW(m_pObj,value ? 1 : 0); }
	}


	/// <summary>
	/// The default compression algorithm to use when Zipx is set to true.
	/// </summary>
	public string ZipxDefaultAlg {
		get { return ckFromUni(CkZipU_zipxDefaultAlgW(m_pObj)); }
		set { CkZipU_putZipxDefaultAlgW(m_pObj,value); }
	}


	/// <summary>
	/// Adds a file extension to the list of extensions for which no compression is used.
	/// </summary>
	public void AddNoCompressExtension(string fileExtension) {
		CkZipU_AddNoCompressExtensionW(m_pObj,fileExtension);
	}


	/// <summary>
	/// Appends the decoded Base64 data to the ZIP archive.
	/// </summary>
	public ZipEntry AppendBase64(string fileName, string encodedCompressedData) {
		// This method and the other entry-returning methods map a zero native pointer to null.
		// Callers must null-check the result, and LastErrorText holds the reason.
		System.IntPtr retObj = CkZipU_AppendBase64W(m_pObj,fileName,encodedCompressedData);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends the contents of a BinData object to the ZIP.
	/// </summary>
	public ZipEntry AppendBd(string pathInZip, BinData byteData) {
		// A null BinData is sent as IntPtr.Zero instead of throwing. The same convention holds for
		// every object argument in this class.
		System.IntPtr retObj = CkZipU_AppendBdW(m_pObj,pathInZip,(byteData == null) ? System.IntPtr.Zero : byteData.getImpl());
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends data located in-memory to a ZIP archive. The contents of inData will be compressed
	/// as binary or text depending on the value of the TextFlag property.
	/// </summary>
	public ZipEntry AppendCompressed(string filename, byte[] inData) {
		// A temporary native byte-data object carries the array into the call. It is disposed
		// right after the call, so native code must not keep it.
		System.IntPtr call_data = newCkByteData();
		// ckFromBytes may allocate unmanaged memory for the bytes and returns that pointer, or
		// zero when nothing was allocated, for example when the array is null or empty.
		System.IntPtr inData_ck = ckFromBytes(inData,call_data);

		// The buffer is released only after this call returns, because call_data refers to it
		// during the call.
		System.IntPtr retObj = CkZipU_AppendCompressedW(m_pObj,filename,call_data);

		// The pointer is freed only when it is nonzero, which matches the case where ckFromBytes
		// allocated memory.
		if (inData_ck != System.IntPtr.Zero) Marshal.FreeHGlobal(inData_ck);
		// The byte-data object is disposed after the HGlobal block is freed, and both are released
		// before the result is inspected, so a null return leaks neither.
		disposeCkByteData(call_data);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends data located in-memory to a ZIP archive.
	/// </summary>
	public ZipEntry AppendData(string fileName, byte[] inData) {
		// The marshaling pattern here is the same as in AppendCompressed: build temporary byte
		// data, make the call, then free the buffer and the byte-data object.
		System.IntPtr call_data = newCkByteData();
		System.IntPtr inData_ck = ckFromBytes(inData,call_data);

		System.IntPtr retObj = CkZipU_AppendDataW(m_pObj,fileName,call_data);

		if (inData_ck != System.IntPtr.Zero) Marshal.FreeHGlobal(inData_ck);
		disposeCkByteData(call_data);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// The same as AppendData, except provides an "encoding" (such as
	/// hex or base64) for the data argument.
	/// </summary>
	public ZipEntry AppendDataEncoded(string filename, string encoding, string data) {
		System.IntPtr retObj = CkZipU_AppendDataEncodedW(m_pObj,filename,encoding,data);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends the files matching filePattern to the zip. If recurse is true,
	/// subdirectories are included.
	/// </summary>
	public bool AppendFiles(string filePattern, bool recurse) {
		// Bool arguments cross as 1 or 0, and a nonzero native result means success.
		int retVal = CkZipU_AppendFilesW(m_pObj,filePattern,(recurse) ? 1 : 0);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the AppendFiles method with
	/// the arguments provided.
	/// </summary>
	public Task AppendFilesAsync(string filePattern, bool recurse) {
		// Async variants only create a task; the work runs when the returned Task is started. A
		// zero handle becomes null.
		System.IntPtr retObj = CkZipU_AppendFilesAsyncW(m_pObj,filePattern,(recurse) ? 1 : 0);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Same as AppendFiles, except allows for more fine-grained control over
	/// saved paths, archive-only files, hidden files and system files.
	/// </summary>
	public bool AppendFilesEx(string filePattern, bool recurse, bool saveExtraPath, bool archiveOnly, bool includeHidden, bool includeSystem) {
		// The flags are passed positionally, so their order must match the native signature:
		// recurse, saveExtraPath, archiveOnly, includeHidden, includeSystem.
		int retVal = CkZipU_AppendFilesExW(m_pObj,filePattern,(recurse) ? 1 : 0,(saveExtraPath) ? 1 : 0,(archiveOnly) ? 1 : 0,(includeHidden) ? 1 : 0,(includeSystem) ? 1 : 0);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the AppendFilesEx method with
	/// the arguments provided.
	/// </summary>
	public Task AppendFilesExAsync(string filePattern, bool recurse, bool saveExtraPath, bool archiveOnly, bool includeHidden, bool includeSystem) {
		System.IntPtr retObj = CkZipU_AppendFilesExAsyncW(m_pObj,filePattern,(recurse) ? 1 : 0,(saveExtraPath) ? 1 : 0,(archiveOnly) ? 1 : 0,(includeHidden) ? 1 : 0,(includeSystem) ? 1 : 0);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Appends the decoded hex data to the ZIP archive.
	/// </summary>
	public ZipEntry AppendHex(string fileName, string encodedCompressedData) {
		System.IntPtr retObj = CkZipU_AppendHexW(m_pObj,fileName,encodedCompressedData);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends multiple files to the ZIP archive. The files are contained in the StringArray
	/// object and are specified with possible wildcard characters.
	/// </summary>
	public bool AppendMultiple(StringArray fileSpecs, bool recurse) {
		// A null StringArray is sent as a zero pointer.
		int retVal = CkZipU_AppendMultipleW(m_pObj,(fileSpecs == null) ? System.IntPtr.Zero : fileSpecs.getImpl(),(recurse) ? 1 : 0);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the AppendMultiple method with
	/// the arguments provided.
	/// </summary>
	public Task AppendMultipleAsync(StringArray fileSpecs, bool recurse) {
		System.IntPtr retObj = CkZipU_AppendMultipleAsyncW(m_pObj,(fileSpecs == null) ? System.IntPtr.Zero : fileSpecs.getImpl(),(recurse) ? 1 : 0);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Adds an empty file entry to the loaded ZIP
	/// </summary>
	public ZipEntry AppendNew(string fileName) {
		System.IntPtr retObj = CkZipU_AppendNewW(m_pObj,fileName);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Adds a directory to the loaded ZIP, and returns a ZipEntry object for the appended entry.
	/// </summary>
	public ZipEntry AppendNewDir(string dirName) {
		System.IntPtr retObj = CkZipU_AppendNewDirW(m_pObj,dirName);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends one file or one directory to the ZIP. The fileOrDirPath argument
	/// can be a relative or absolute path of a file or directory.
	/// </summary>
	public bool AppendOneFileOrDir(string fileOrDirPath, bool saveExtraPath) {
		int retVal = CkZipU_AppendOneFileOrDirW(m_pObj,fileOrDirPath,(saveExtraPath) ? 1 : 0);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the AppendOneFileOrDir method with
	/// the arguments provided.
	/// </summary>
	public Task AppendOneFileOrDirAsync(string fileOrDirPath, bool saveExtraPath) {
		System.IntPtr retObj = CkZipU_AppendOneFileOrDirAsyncW(m_pObj,fileOrDirPath,(saveExtraPath) ? 1 : 0);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Appends text data located in-memory to a ZIP archive.
	/// </summary>
	public ZipEntry AppendString(string internalZipFilepath, string textData) {
		System.IntPtr retObj = CkZipU_AppendStringW(m_pObj,internalZipFilepath,textData);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Appends text data located in-memory to a ZIP archive.
	/// The character encoding is specified by the charset argument.
	/// </summary>
	public ZipEntry AppendString2(string internalZipFilepath, string textData, string charset) {
		System.IntPtr retObj = CkZipU_AppendString2W(m_pObj,internalZipFilepath,textData,charset);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Expands the loaded zip by appending the contents of an existing ZIP archive.
	/// </summary>
	public bool AppendZip(string zipFileName) {
		int retVal = CkZipU_AppendZipW(m_pObj,zipFileName);
		return (retVal != 0);
	}


	/// <summary>
	/// Closes the zip. Use this method
	/// when no more operations are to be performed on a .zip archive.
	/// </summary>
	public void CloseZip() {
		// After closing, later operations act on whatever state the native object keeps, and this
		// wrapper's handle stays valid until disposal.
		CkZipU_CloseZipW(m_pObj);
	}


	/// <summary>
	/// Removes a file entry from the loaded ZIP.
	/// </summary>
	public bool DeleteEntry(ZipEntry entry) {
		// A null entry is sent as a zero pointer, and the native result decides the outcome.
		int retVal = CkZipU_DeleteEntryW(m_pObj,(entry == null) ? System.IntPtr.Zero : entry.getImpl());
		return (retVal != 0);
	}


	/// <summary>
	/// Adds a directory to the exclude list used when adding files
	/// to the ZIP. The dirName argument can contain wild-cards.
	/// </summary>
	public void ExcludeDir(string dirName) {
		CkZipU_ExcludeDirW(m_pObj,dirName);
	}


	/// <summary>
	/// Extracts all the files from the zip into
	/// the specified directory.
	/// </summary>
	public bool Extract(string dirPath) {
		int retVal = CkZipU_ExtractW(m_pObj,dirPath);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the Extract method with
	/// the arguments provided.
	/// </summary>
	public Task ExtractAsync(string dirPath) {
		System.IntPtr retObj = CkZipU_ExtractAsyncW(m_pObj,dirPath);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// This method is the same as Extract, except all ZIP contents are
	/// extracted into the indicated directory.
	/// </summary>
	public bool ExtractInto(string dirPath) {
		int retVal = CkZipU_ExtractIntoW(m_pObj,dirPath);
		return (retVal != 0);
	}


	/// <summary>
	/// The same as Extract, except that only those files and directories
	/// matching a pattern are extracted.
	/// </summary>
	public bool ExtractMatching(string dirPath, string pattern) {
		int retVal = CkZipU_ExtractMatchingW(m_pObj,dirPath,pattern);
		return (retVal != 0);
	}


	/// <summary>
	/// The same as the Extract method except only those files in the zip that are newer
	/// than their existing counterparts in the filesystem are overwritten.
	/// </summary>
	public bool ExtractNewer(string dirPath) {
		int retVal = CkZipU_ExtractNewerW(m_pObj,dirPath);
		return (retVal != 0);
	}


	/// <summary>
	/// Extracts a single file from the loaded ZIP archive.
	/// </summary>
	public bool ExtractOne(ZipEntry entry, string dirPath) {
		// The entry should come from this same zip; the wrapper only forwards its handle.
		int retVal = CkZipU_ExtractOneW(m_pObj,(entry == null) ? System.IntPtr.Zero : entry.getImpl(),dirPath);
		return (retVal != 0);
	}


	/// <summary>
	/// Returns the first file and directory entry in the zip. Returns
	/// null if there is none.
	/// </summary>
	public ZipEntry FirstEntry() {
		System.IntPtr retObj = CkZipU_FirstEntryW(m_pObj);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Searches the .zip file entries for the first file entry matching a pattern.
	/// </summary>
	public ZipEntry FirstMatchingEntry(string pattern) {
		System.IntPtr retObj = CkZipU_FirstMatchingEntryW(m_pObj,pattern);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Returns the directory as an XML string.
	/// </summary>
	public string GetDirectoryAsXML() {
		System.IntPtr retObj = CkZipU_getDirectoryAsXMLW(m_pObj);
		// ckFromUni converts the native string pointer returned by this call.
		return ckFromUni(retObj);
	}


	/// <summary>
	/// Returns a ZipEntry object that references the file in the loaded zip with the specified
	/// entryID.
	/// </summary>
	public ZipEntry GetEntryByID(int entryID) {
		System.IntPtr retObj = CkZipU_GetEntryByIDW(m_pObj,entryID);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Returns a ZipEntry object that references the file in the loaded zip with the specified
	/// index.
	/// </summary>
	public ZipEntry GetEntryByIndex(int index) {
		// The index is passed through unchanged; an out-of-range index yields null through the
		// zero-pointer check.
		System.IntPtr retObj = CkZipU_GetEntryByIndexW(m_pObj,index);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Returns a ZipEntry object that references the file in the loaded zip with the specified
	/// name
	/// </summary>
	public ZipEntry GetEntryByName(string entryName) {
		System.IntPtr retObj = CkZipU_GetEntryByNameW(m_pObj,entryName);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Returns a newly created StringArray object containing all the
	/// exclusion patterns and directory paths.
	/// </summary>
	public StringArray GetExclusions() {
		// The result is a new StringArray wrapper that owns the returned native handle.
		System.IntPtr retObj = CkZipU_GetExclusionsW(m_pObj);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new StringArray(retObj);
	}


	/// <summary>
	/// Inserts a new empty ZIP entry before the specified beforeIndex value.
	/// </summary>
	public ZipEntry InsertNew(string fileName, int beforeIndex) {
		// beforeIndex is passed through unchanged, with no bounds checking here.
		System.IntPtr retObj = CkZipU_InsertNewW(m_pObj,fileName,beforeIndex);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new ZipEntry(retObj);
	}


	/// <summary>
	/// Returns true if no compression is expected to occur for a given file
	/// extension when adding files to a ZIP archive, otherwise returns false.
	/// </summary>
	public bool IsNoCompressExtension(string fileExtension) {
		int retVal = CkZipU_IsNoCompressExtensionW(m_pObj,fileExtension);
		return (retVal != 0);
	}


	/// <summary>
	/// Returns true if the ZIP is encrypted or password-protected.
	/// </summary>
	public bool IsPasswordProtected(string zipFilename) {
		int retVal = CkZipU_IsPasswordProtectedW(m_pObj,zipFilename);
		return (retVal != 0);
	}


	/// <summary>
	/// Returns true if the Zip object has been successfully unlocked.
	/// </summary>
	public bool IsUnlocked() {
		int retVal = CkZipU_IsUnlockedW(m_pObj);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates a new ZIP to be loaded in-memory. zipFilePath specifies the path to the
	/// .zip file that is eventually to be written with the WriteZip method call.
	/// </summary>
	public bool NewZip(string zipFilePath) {
		int retVal = CkZipU_NewZipW(m_pObj,zipFilePath);
		return (retVal != 0);
	}


	/// <summary>
	/// Loads a ZIP file from a BinData object.
	/// </summary>
	public bool OpenBd(BinData binData) {
		int retVal = CkZipU_OpenBdW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		return (retVal != 0);
	}


	/// <summary>
	/// Loads a ZIP file from an in-memory byte array.
	/// </summary>
	public bool OpenFromByteData(byte[] byteData) {
		// Same temporary-buffer pattern as AppendData; the archive bytes must be parsed within the
		// call, since the buffer is freed right after it.
		System.IntPtr call_data = newCkByteData();
		System.IntPtr byteData_ck = ckFromBytes(byteData,call_data);

		int retVal = CkZipU_OpenFromByteDataW(m_pObj,call_data);

		if (byteData_ck != System.IntPtr.Zero) Marshal.FreeHGlobal(byteData_ck);
		disposeCkByteData(call_data);
		return (retVal != 0);
	}


	/// <summary>
	/// Loads a ZIP file from an in-memory byte array.
	/// </summary>
	public bool OpenFromMemory(byte[] inData) {
		// The marshaling is identical to OpenFromByteData; only the native entry point differs.
		System.IntPtr call_data = newCkByteData();
		System.IntPtr inData_ck = ckFromBytes(inData,call_data);

		int retVal = CkZipU_OpenFromMemoryW(m_pObj,call_data);

		if (inData_ck != System.IntPtr.Zero) Marshal.FreeHGlobal(inData_ck);
		disposeCkByteData(call_data);
		return (retVal != 0);
	}


	/// <summary>
	/// Opens an existing ZIP archive.
	/// </summary>
	public bool OpenZip(string zipPath) {
		int retVal = CkZipU_OpenZipW(m_pObj,zipPath);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the OpenZip method with
	/// the arguments provided.
	/// </summary>
	public Task OpenZipAsync(string zipPath) {
		System.IntPtr retObj = CkZipU_OpenZipAsyncW(m_pObj,zipPath);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Efficiently appends files and directories to an existing ZIP, or creates a new ZIP.
	/// ZipFileName specifies the .zip to create or append to.
	/// </summary>
	public bool QuickAppend(string ZipFileName) {
		int retVal = CkZipU_QuickAppendW(m_pObj,ZipFileName);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the QuickAppend method with
	/// the arguments provided.
	/// </summary>
	public Task QuickAppendAsync(string ZipFileName) {
		System.IntPtr retObj = CkZipU_QuickAppendAsyncW(m_pObj,ZipFileName);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Removes a file extension from the list of extensions to use no compression.
	/// </summary>
	public void RemoveNoCompressExtension(string fileExtension) {
		CkZipU_RemoveNoCompressExtensionW(m_pObj,fileExtension);
	}


	/// <summary>
	/// Saves the last-error information to a file.
	/// </summary>
	public bool SaveLastError(string path) {
		int retVal = CkZipU_SaveLastErrorW(m_pObj,path);
		return (retVal != 0);
	}


	/// <summary>
	/// Sets the compression level that the component will use when compressing
	/// the files contributing to the .zip that is created.
	/// </summary>
	public void SetCompressionLevel(int level) {
		CkZipU_SetCompressionLevelW(m_pObj,level);
	}


	/// <summary>
	/// The same as ExcludeDir, except the argument is a
	/// StringArray object. Multiple exclusion patterns and directories
	/// can therefore be specified with just a single call to SetExclusions.
	/// </summary>
	public void SetExclusions(StringArray excludePatterns) {
		// A null array is forwarded as zero.
		CkZipU_SetExclusionsW(m_pObj,(excludePatterns == null) ? System.IntPtr.Zero : excludePatterns.getImpl());
	}


	/// <summary>
	/// Sets the password for the zip.
	/// </summary>
	public void SetPassword(string password) {
		CkZipU_SetPasswordW(m_pObj,password);
	}


	/// <summary>
	/// Unlocks the component.
	/// </summary>
	public bool UnlockComponent(string regCode) {
		int retVal = CkZipU_UnlockComponentW(m_pObj,regCode);
		return (retVal != 0);
	}


	/// <summary>
	/// Unzips the loaded .zip archive into the dirPath directory.  The unzipping technique used depends on the value of the DiscardPaths property.
	/// </summary>
	public int Unzip(string dirPath) {
		// Unlike the bool-returning methods, the native int result is returned unchanged rather
		// than being collapsed to true or false.
		int retVal = CkZipU_UnzipW(m_pObj,dirPath);
		return retVal;
	}


	/// <summary>
	/// Creates an asynchronous task to call the Unzip method with
	/// the arguments provided.
	/// </summary>
	public Task UnzipAsync(string dirPath) {
		System.IntPtr retObj = CkZipU_UnzipAsyncW(m_pObj,dirPath);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Unzips the loaded .zip archive into the dirPath directory.
	/// </summary>
	public int UnzipInto(string dirPath) {
		int retVal = CkZipU_UnzipIntoW(m_pObj,dirPath);
		return retVal;
	}


	/// <summary>
	/// Creates an asynchronous task to call the UnzipInto method with
	/// the arguments provided.
	/// </summary>
	public Task UnzipIntoAsync(string dirPath) {
		System.IntPtr retObj = CkZipU_UnzipIntoAsyncW(m_pObj,dirPath);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Same as Unzip, except only those files are unzipped that match the pattern. The verbose argument controls whether or not all the unzipped filenames are returned in the LastErrorText property.
	/// </summary>
	public int UnzipMatching(string dirPath, string pattern, bool verbose) {
		// The verbose flag is sent as 1 or 0.
		int retVal = CkZipU_UnzipMatchingW(m_pObj,dirPath,pattern,(verbose) ? 1 : 0);
		return retVal;
	}


	/// <summary>
	/// Creates an asynchronous task to call the UnzipMatching method with
	/// the arguments provided.
	/// </summary>
	public Task UnzipMatchingAsync(string dirPath, string pattern, bool verbose) {
		System.IntPtr retObj = CkZipU_UnzipMatchingAsyncW(m_pObj,dirPath,pattern,(verbose) ? 1 : 0);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Same as UnzipInto, except only those files are unzipped that match the pattern.
	/// </summary>
	public int UnzipMatchingInto(string dirPath, string pattern, bool verbose) {
		int retVal = CkZipU_UnzipMatchingIntoW(m_pObj,dirPath,pattern,(verbose) ? 1 : 0);
		return retVal;
	}


	/// <summary>
	/// Creates an asynchronous task to call the UnzipMatchingInto method with
	/// the arguments provided.
	/// </summary>
	public Task UnzipMatchingIntoAsync(string dirPath, string pattern, bool verbose) {
		System.IntPtr retObj = CkZipU_UnzipMatchingIntoAsyncW(m_pObj,dirPath,pattern,(verbose) ? 1 : 0);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Same as Unzip, except only those files that are newer than their counterparts on the filesystem are unzipped and overwritten.
	/// </summary>
	public int UnzipNewer(string dirPath) {
		int retVal = CkZipU_UnzipNewerW(m_pObj,dirPath);
		return retVal;
	}


	/// <summary>
	/// Creates an asynchronous task to call the UnzipNewer method with
	/// the arguments provided.
	/// </summary>
	public Task UnzipNewerAsync(string dirPath) {
		System.IntPtr retObj = CkZipU_UnzipNewerAsyncW(m_pObj,dirPath);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Verifies the password against the encrypted ZIP contents
	/// and returns true if the password is correct.
	/// </summary>
	public bool VerifyPassword() {
		int retVal = CkZipU_VerifyPasswordW(m_pObj);
		return (retVal != 0);
	}


	/// <summary>
	/// Writes the zip to a BinData object.
	/// </summary>
	public bool WriteBd(BinData binData) {
		// The caller supplies the BinData object that receives the output; null is sent as zero.
		int retVal = CkZipU_WriteBdW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the WriteBd method with
	/// the arguments provided.
	/// </summary>
	public Task WriteBdAsync(BinData binData) {
		System.IntPtr retObj = CkZipU_WriteBdAsyncW(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Writes the zip to local memory and returns the in-memory results as a byte array.
	/// </summary>
	public byte[] WriteToMemory() {
		// The native byte-data object receives the written archive, and its contents are copied
		// into a managed array before the object is disposed.
		System.IntPtr unique_outparm_ck = newCkByteData();
		// The int result of this call is not inspected, so the outcome must be read from
		// LastMethodSuccess.
		CkZipU_WriteToMemoryW(m_pObj,unique_outparm_ck);
		// The bytes are copied out before disposal, since the native buffer does not survive the
		// next line.
		byte[] retArray = ckToBytes(unique_outparm_ck);
		disposeCkByteData(unique_outparm_ck);
		return retArray;
	}


	/// <summary>
	/// Creates an asynchronous task to call the WriteToMemory method with
	/// the arguments provided.
	/// </summary>
	public Task WriteToMemoryAsync() {
		System.IntPtr retObj = CkZipU_WriteToMemoryAsyncW(m_pObj);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// Writes the zip file. The path to the existing .zip, or
	/// the new .zip to be written is obtained from the FileName property.
	/// </summary>
	public bool WriteZip() {
		// Writes to the path held in FileName, which is set by NewZip, OpenZip or the FileName
		// setter.
		int retVal = CkZipU_WriteZipW(m_pObj);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the WriteZip method with
	/// the arguments provided.
	/// </summary>
	public Task WriteZipAsync() {
		System.IntPtr retObj = CkZipU_WriteZipAsyncW(m_pObj);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


	/// <summary>
	/// The same as the WriteZip method except that after creating the .zip it closes it.
	/// </summary>
	public bool WriteZipAndClose() {
		// The archive is closed after it is written, so a further write needs a new NewZip or
		// OpenZip call.
		int retVal = CkZipU_WriteZipAndCloseW(m_pObj);
		return (retVal != 0);
	}


	/// <summary>
	/// Creates an asynchronous task to call the WriteZipAndClose method with
	/// the arguments provided.
	/// </summary>
	public Task WriteZipAndCloseAsync() {
		System.IntPtr retObj = CkZipU_WriteZipAndCloseAsyncW(m_pObj);
		if (retObj == System.IntPtr.Zero) { return null; }
		return new Task(retObj);
	}


}
}
