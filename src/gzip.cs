/*
 * Wraps a native gzip object in a managed class, and every property and method forwards to an
 * imported native entry point with the handle in m_pObj as its first argument. Strings go out as
 * UTF-16, and native string results come back as pointers that ckFromUni converts. Byte arrays
 * travel in temporary native containers that are created before the call, read or filled by it,
 * and disposed afterward. Booleans cross the boundary as ints, and any nonzero value is read as
 * true. Async methods wrap the returned native task handle in Task, while registered callbacks are
 * kept in fields and the native object is released at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat { public class Gzip : CkObject {
	/// <summary>
	/// Native handle to the gzip object, passed as the first argument of every imported call;
	/// disposal sets it to IntPtr.Zero before handing the old value to the native dispose function.
	/// </summary>
	private IntPtr m_pObj;
	/// <summary>
	/// Each import binds to one native export through its exact EntryPoint string, so the C# name
	/// can change freely but EntryPoint must match an export of the loaded library.
	/// CharSet.Unicode, together with the explicit LPWStr attributes, sends strings as UTF-16.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_Create2W", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_Create2W(int bCallbackOwned);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_DisposeW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_DisposeW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getAbortCurrentW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_getAbortCurrentW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putAbortCurrentW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putAbortCurrentW(IntPtr pObj, int newVal);
	/// <summary>
	/// String getters are declared as returning IntPtr rather than string, so the interop marshaler
	/// does not try to free the native buffer; the wrappers convert the pointer themselves through
	/// ckFromUni.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_commentW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_commentW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putCommentW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putCommentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getCompressionLevelW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_getCompressionLevelW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putCompressionLevelW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putCompressionLevelW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_debugLogFilePathW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	/// <summary>
	/// This getter has no return value: native code writes the bytes into the container passed as
	/// pRetVal, and the caller both creates that container beforehand and disposes it afterward.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getExtraDataW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_getExtraDataW(IntPtr pObj, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putExtraDataW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putExtraDataW(IntPtr pObj, IntPtr pNewVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_filenameW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_filenameW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putFilenameW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_getHeartbeatMsW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putHeartbeatMsW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_lastErrorHtmlW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_lastErrorTextW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_lastErrorTextW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_lastErrorXmlW(IntPtr pObj);
	/// <summary>
	/// Unlike the LastError text accessors, this flag has a native setter as well as a getter, so
	/// managed code can reset it.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_lastModStrW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_lastModStrW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putLastModStrW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putLastModStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getUseCurrentDateW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_getUseCurrentDateW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putUseCurrentDateW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putUseCurrentDateW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_versionW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_versionW(IntPtr pObj);
	/// <summary>
	/// Synchronous exports return an int status, which the wrappers turn into true for any nonzero
	/// value. Their Async partners return a native task handle that may be zero.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressBdW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressBdW(IntPtr pObj, IntPtr binDat);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressBdAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressBdAsyncW(IntPtr pObj, IntPtr binDat);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressFileAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressFile2W", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressFile2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string embeddedFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressFile2AsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressFile2AsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string embeddedFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	/// <summary>
	/// Exports that produce bytes take an output container as their last argument, and the wrappers
	/// below ignore the int status these exports return.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressFileToMemW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressFileToMemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressFileToMemAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressFileToMemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressMemoryW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressMemoryAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressMemoryAsyncW(IntPtr pObj, IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressMemToFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressMemToFileW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressMemToFileAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressStringW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressStringAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset);
	/// <summary>
	/// Exports with lowercase names, such as this one, hand back their string result directly as a
	/// native pointer instead of filling a container.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_compressStringENCW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_compressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressStringToFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_CompressStringToFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_CompressStringToFileAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_CompressStringToFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_DecodeW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_DecodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedStr, [MarshalAs(UnmanagedType.LPWStr)] string encoding, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_deflateStringENCW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_deflateStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inString, [MarshalAs(UnmanagedType.LPWStr)] string charsetName, [MarshalAs(UnmanagedType.LPWStr)] string outputEncoding);
	/// <summary>
	/// Takes its input bytes through a container and returns a string pointer, the reverse of the
	/// Decode export.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_encodeW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_encodeW(IntPtr pObj, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_ExamineFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_ExamineFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inGzFilename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_ExamineMemoryW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_ExamineMemoryW(IntPtr pObj, IntPtr inGzData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_GetDtW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_GetDtW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_inflateStringENCW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_inflateStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inString, [MarshalAs(UnmanagedType.LPWStr)] string convertFromCharset, [MarshalAs(UnmanagedType.LPWStr)] string inputEncoding);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_IsUnlockedW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_IsUnlockedW(IntPtr pObj);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_ReadFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_ReadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_SetDtW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_SetDtW(IntPtr pObj, IntPtr dt);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressBdW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UncompressBdW(IntPtr pObj, IntPtr binDat);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressBdAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressBdAsyncW(IntPtr pObj, IntPtr binDat);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UncompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressFileAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressFileToMemW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UncompressFileToMemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressFileToMemAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressFileToMemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_uncompressFileToStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_uncompressFileToStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string gzFilename, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressFileToStringAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressFileToStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string gzFilename, [MarshalAs(UnmanagedType.LPWStr)] string charset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressMemoryW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UncompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressMemoryAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressMemoryAsyncW(IntPtr pObj, IntPtr inData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressMemToFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UncompressMemToFileW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressMemToFileAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_uncompressStringW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_uncompressStringW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string inCharset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UncompressStringAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UncompressStringAsyncW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string inCharset);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_uncompressStringENCW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_uncompressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UnlockComponentW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
	/// <summary>
	/// bNoAbsolute is a C-style int flag; the managed wrappers pass 1 for true and 0 for false.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UnTarGzW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_UnTarGzW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tgzFilename, [MarshalAs(UnmanagedType.LPWStr)] string destDir, int bNoAbsolute);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_UnTarGzAsyncW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_UnTarGzAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string tgzFilename, [MarshalAs(UnmanagedType.LPWStr)] string destDir, int bNoAbsolute);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_WriteFileW", CharSet=CharSet.Unicode)]
	private static extern int CkGzipU_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr binaryData);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_xfdlToXmlW", CharSet=CharSet.Unicode)]
	private static extern IntPtr CkGzipU_xfdlToXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xfldData);
	/// <summary>
	/// The marshaler turns each delegate into a native function pointer that stays valid only while
	/// the delegate is reachable from managed code, so every setter below also stores the delegate
	/// in a field.
	/// </summary>
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
	[DllImport("cyviLin-9_5_0", EntryPoint="CkGzipU_setFnTextDataW", CharSet=CharSet.Unicode)]
	private static extern void CkGzipU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		/// <summary>
		/// True while this wrapper owns a live native object. Both constructors set it, and
		/// disposal clears it before releasing the object, which caps the release at one per
		/// instance.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// These fields are never read here; they exist only to hold references to the registered
		/// delegates, because the garbage collector cannot trace the function pointers kept on the
		/// native side.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		public Gzip()
		{
			// Creates a new native object, passing 1 for the native bCallbackOwned parameter, and
			// marks it for release by this wrapper.
			m_pObj = CkGzipU_Create2W(1);
			m_needDisposal = true;
		}

		public Gzip(IntPtr p)
		{
			// Adopts a handle created elsewhere and takes ownership of it, so disposing this
			// instance releases that native object as well. Two wrappers must not adopt the same
			// handle, or it would be released twice.
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag is cleared and m_pObj zeroed before the native dispose runs, so a second
			// call does nothing; for example, the finalizer can run after an explicit disposal.
			// From then on, any property or method call passes IntPtr.Zero as the handle.
			if (m_needDisposal) {
				m_needDisposal = false;
				// Copying the handle into tmp lets the field be cleared first while the native
				// call still receives the old value.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkGzipU_DisposeW(tmp);
			}
		}

		~Gzip()
		{
			// Runs when the garbage collector finalizes the wrapper. If disposal already happened,
			// the cleared flag turns this into a no-op.
			disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			// Exposes the raw handle so that other wrappers can pass this object into their own
			// native calls. After disposal the result is IntPtr.Zero.
			return m_pObj;
		}

		/// <summary>
		/// Only a function pointer is handed to the native side, so the wrapper keeps the delegate
		/// referenced, because the garbage collector does not see the native copy.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			// The delegate is stored before it is registered, so it is already referenced by the
			// time native code holds its pointer.
			m_abortCheckCb = callbackObj;
			CkGzipU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		public void setPercentDoneCb(PercentDone callbackObj)
		{
			// Assigning a new delegate replaces the stored reference, so the wrapper stops keeping
			// the earlier delegate alive. Register callbacks only through these setters so that
			// the field and the native registration stay in step.
			m_percentDoneCb = callbackObj;
			CkGzipU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			// Both strings arrive as UTF-16 pointers, per the delegate's LPWStr marshaling.
			m_progressInfoCb = callbackObj;
			// The field and the native registration are updated together, as in the other setters,
			// so the delegate outlives any native call made through its pointer.
			CkGzipU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			// This callback is relevant to the Task objects returned by the Async methods.
			m_taskIdCompletedCb = callbackObj;
			CkGzipU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			// TextData receives one UTF-16 string per invocation, marshaled according to its
			// delegate declaration.
			CkGzipU_setFnTextDataW(m_pObj,callbackObj);
		}

		
		// ----------------------
		// Properties
		// ----------------------
		public bool AbortCurrent {
			// Read and written through separate native accessors; assigning true sends 1 and false
			// sends 0, and any nonzero native value reads back as true.
			get { return (CkGzipU_getAbortCurrentW(m_pObj) != 0); }
			set { CkGzipU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}

		public string Comment {
			// The getter converts a native UTF-16 pointer with ckFromUni, while the setter passes
			// the managed string through unchanged as LPWStr.
			get { return ckFromUni(CkGzipU_commentW(m_pObj)); }
			set { CkGzipU_putCommentW(m_pObj,value); }
		}

		public int CompressionLevel {
			// The wrapper applies no range check: whatever int is assigned goes to native code as
			// given, and the getter returns the native value.
			get { return CkGzipU_getCompressionLevelW(m_pObj); }
			set { CkGzipU_putCompressionLevelW(m_pObj,value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkGzipU_debugLogFilePathW(m_pObj)); }
			set { CkGzipU_putDebugLogFilePathW(m_pObj,value); }
		}
		
		public byte[] ExtraData {
			// Getter flow: create an empty container, let native code fill it, convert its
			// contents to a managed array with ckToBytes, and then dispose the container. The
			// array is returned only after that cleanup.
			get {
				IntPtr byteData = newCkByteData();
				CkGzipU_getExtraDataW(m_pObj,byteData);
				byte[] outBytes = ckToBytes(byteData);
				disposeCkByteData(byteData);
				return outBytes;
			}
			set {
				// Setter flow: ckFromBytes loads value into the container and returns a pointer.
				// When that pointer is nonzero, it is freed with Marshal.FreeHGlobal after the
				// native put call has finished reading the data.
				IntPtr byteData = newCkByteData();
				IntPtr bytePtr = ckFromBytes(value,byteData);
				CkGzipU_putExtraDataW(m_pObj,byteData);
				if (bytePtr != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr);
			}
		}

		public string Filename {
			get { return ckFromUni(CkGzipU_filenameW(m_pObj)); }
			set { CkGzipU_putFilenameW(m_pObj,value); }
		}

		public int HeartbeatMs {
			// Passed through as a plain int in both directions, with no conversion or check in the
			// wrapper.
			get { return CkGzipU_getHeartbeatMsW(m_pObj); }
			set { CkGzipU_putHeartbeatMsW(m_pObj,value); }
		}

		public string LastErrorHtml {
			// The three LastError properties have no setters, so only native code updates them;
			// each reads its own native accessor and converts the result with ckFromUni.
			get { return ckFromUni(CkGzipU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkGzipU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkGzipU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			// Both directions convert between bool and int, with 1 or 0 sent and any nonzero value
			// read as true.
			get { return (CkGzipU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkGzipU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		public string LastModStr {
			// Round-trips a string: the getter converts the native pointer, and the setter sends
			// UTF-16.
			get { return ckFromUni(CkGzipU_lastModStrW(m_pObj)); }
			set { CkGzipU_putLastModStrW(m_pObj,value); }
		}

		public bool UseCurrentDate {
			// Same bool-to-int pattern as the other flags: 1 or 0 out, nonzero in as true.
			get { return (CkGzipU_getUseCurrentDateW(m_pObj) != 0); }
			set { CkGzipU_putUseCurrentDateW(m_pObj,value ? 1 : 0); }
		}

		public bool VerboseLogging {
			get { return (CkGzipU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkGzipU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		public string Version {
			// Read-only string taken from the native object and converted with ckFromUni.
			get { return ckFromUni(CkGzipU_versionW(m_pObj)); }
		}


		// ----------------------
		// Methods
		// ----------------------
		public bool CompressBd(BinData binDat)
		{
			// A null BinData is sent as IntPtr.Zero rather than raising an error in the wrapper.
			// No managed data is copied back, and the only result returned is the success flag.
			int methodResult = CkGzipU_CompressBdW(m_pObj, binDat == null ? System.IntPtr.Zero : binDat.getImpl());
			return (methodResult != 0);
		}

		public Task CompressBdAsync(BinData binDat)
		{
			// When the native call returns a zero handle, no Task is created and the method
			// returns null, so callers must check for null before starting or waiting on the task.
			IntPtr retObj = CkGzipU_CompressBdAsyncW(m_pObj, binDat == null ? System.IntPtr.Zero : binDat.getImpl());
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public bool CompressFile(string inFilename, string destPath)
		{
			// Both paths go to native code unchanged, and the wrapper maps any nonzero native
			// status to true.
			int methodResult = CkGzipU_CompressFileW(m_pObj, inFilename, destPath);
			return (methodResult != 0);
		}

		public Task CompressFileAsync(string inFilename, string destPath)
		{
			// Follows the same Async pattern: a nonzero native handle becomes a new Task, and a
			// zero handle yields null.
			IntPtr retObj = CkGzipU_CompressFileAsyncW(m_pObj, inFilename, destPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public bool CompressFile2(string inFilename, string embeddedFilename, string destPath)
		{
			// Works like CompressFile, with one extra string passed between the source and
			// destination paths.
			int methodResult = CkGzipU_CompressFile2W(m_pObj, inFilename, embeddedFilename, destPath);
			return (methodResult != 0);
		}

		public Task CompressFile2Async(string inFilename, string embeddedFilename, string destPath)
		{
			IntPtr retObj = CkGzipU_CompressFile2AsyncW(m_pObj, inFilename, embeddedFilename, destPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public byte[] CompressFileToMem(string inFilename)
		{
			IntPtr byteData = newCkByteData();
			// The native status is discarded, and the method returns whatever bytes ckToBytes
			// reads from the container after the call.
			CkGzipU_CompressFileToMemW(m_pObj,inFilename,byteData);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public Task CompressFileToMemAsync(string inFilename)
		{
			IntPtr retObj = CkGzipU_CompressFileToMemAsyncW(m_pObj, inFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public byte[] CompressMemory(byte[] inData)
		{
			// Two containers are needed: inData_ck carries the input and byteData receives the
			// output.
			IntPtr byteData = newCkByteData();
			IntPtr inData_ck = newCkByteData();
			IntPtr inData_ptr = ckFromBytes(inData,inData_ck);
			// Order matters here: the input buffer and container must stay allocated until this
			// native call returns. Only after that are they released, and the input container is
			// disposed before the output container is read.
			CkGzipU_CompressMemoryW(m_pObj,inData_ck,byteData);
			if (inData_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_ptr);
			disposeCkByteData(inData_ck);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public Task CompressMemoryAsync(byte[] inData)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// The input travels in a single container that is released once this call returns, and
			// the Task is wrapped only afterward.
			IntPtr retObj = CkGzipU_CompressMemoryAsyncW(m_pObj, byteData);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public bool CompressMemToFile(byte[] inData, string destPath)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// The input bytes go through a temporary container, and both the buffer and the
			// container are released before the result is returned, whether the call succeeded or
			// failed.
			int methodResult = CkGzipU_CompressMemToFileW(m_pObj, byteData, destPath);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			return (methodResult != 0);
		}

		public Task CompressMemToFileAsync(byte[] inData, string destPath)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// Same shape as CompressMemoryAsync, with the destination path added as a plain string
			// argument.
			IntPtr retObj = CkGzipU_CompressMemToFileAsyncW(m_pObj, byteData,destPath);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public byte[] CompressString(string inStr, string destCharset)
		{
			IntPtr byteData = newCkByteData();
			// Both strings go to native code as UTF-16. The int status is discarded, and the
			// container's contents become the returned array.
			CkGzipU_CompressStringW(m_pObj,inStr,destCharset,byteData);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public Task CompressStringAsync(string inStr, string destCharset)
		{
			// No bytes cross the boundary here, so no container is needed; only the two strings
			// and the task handle are passed.
			IntPtr retObj = CkGzipU_CompressStringAsyncW(m_pObj, inStr,destCharset);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public string CompressStringENC(string inStr, string charset, string encoding)
		{
			// Returns a string rather than bytes: native code produces the text result, and
			// ckFromUni converts the pointer.
			IntPtr retStr = CkGzipU_compressStringENCW(m_pObj,inStr,charset,encoding);
			return ckFromUni(retStr);
		}

		public bool CompressStringToFile(string inStr, string destCharset, string destPath)
		{
			// All three strings go through unchanged, and a nonzero status becomes true.
			int methodResult = CkGzipU_CompressStringToFileW(m_pObj, inStr, destCharset, destPath);
			return (methodResult != 0);
		}

		public Task CompressStringToFileAsync(string inStr, string destCharset, string destPath)
		{
			IntPtr retObj = CkGzipU_CompressStringToFileAsyncW(m_pObj, inStr,destCharset,destPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public byte[] Decode(string encodedStr, string encoding)
		{
			IntPtr byteData = newCkByteData();
			// Uses the same fill-a-container pattern as ReadFile: the native status is ignored,
			// and the container's contents are returned as a managed array.
			CkGzipU_DecodeW(m_pObj,encodedStr,encoding,byteData);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public string DeflateStringENC(string inString, string charsetName, string outputEncoding)
		{
			// Has the same shape as CompressStringENC, a call with three string arguments whose
			// single string result is converted with ckFromUni.
			IntPtr retStr = CkGzipU_deflateStringENCW(m_pObj,inString,charsetName,outputEncoding);
			return ckFromUni(retStr);
		}

		public string Encode(byte[] byteData, string encoding)
		{
			IntPtr inData_ck = newCkByteData();
			// The input bytes are placed in a container for the call. The buffer and the container
			// are released before the returned string pointer is converted.
			IntPtr inData_ptr = ckFromBytes(byteData,inData_ck);
			IntPtr retStr = CkGzipU_encodeW(m_pObj, inData_ck, encoding);
			if (inData_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_ptr);
			disposeCkByteData(inData_ck);
			return ckFromUni(retStr);
		}

		public bool ExamineFile(string inGzFilename)
		{
			// Only the path is sent, and only a success flag comes back to the caller.
			int methodResult = CkGzipU_ExamineFileW(m_pObj, inGzFilename);
			return (methodResult != 0);
		}

		public bool ExamineMemory(byte[] inGzData)
		{
			// The bytes are wrapped in a temporary container that is released before the result is
			// returned; the caller receives nothing except the success flag.
			IntPtr inData_ck = newCkByteData();
			IntPtr inData_ptr = ckFromBytes(inGzData,inData_ck);
			int methodResult = CkGzipU_ExamineMemoryW(m_pObj, inData_ck);
			if (inData_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_ptr);
			disposeCkByteData(inData_ck);
			return (methodResult != 0);
		}

		public CkDateTime GetDt()
		{
			// The native call returns a date-time handle, which is wrapped in a new CkDateTime, or
			// null when the handle is zero.
			IntPtr retObj = CkGzipU_GetDtW(m_pObj);
			if (retObj == IntPtr.Zero) return null;
			return new CkDateTime(retObj);
			}

		public string InflateStringENC(string inString, string convertFromCharset, string inputEncoding)
		{
			// The reverse shape of DeflateStringENC: a string goes in with two strings naming a
			// charset and an encoding, and a converted string pointer comes out.
			IntPtr retStr = CkGzipU_inflateStringENCW(m_pObj,inString,convertFromCharset,inputEncoding);
			return ckFromUni(retStr);
		}

		public bool IsUnlocked()
		{
			// Asks the native object for its state and maps any nonzero int to true.
			int methodResult = CkGzipU_IsUnlockedW(m_pObj);
			return (methodResult != 0);
		}

		public byte[] ReadFile(string path)
		{
			IntPtr byteData = newCkByteData();
			// The native status is discarded, and the returned array holds whatever bytes the
			// container has after the call.
			CkGzipU_ReadFileW(m_pObj,path,byteData);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public bool SaveLastError(string path)
		{
			// Passes the path to native code and reports nonzero as true.
			int methodResult = CkGzipU_SaveLastErrorW(m_pObj, path);
			return (methodResult != 0);
		}

		public bool SetDt(CkDateTime dt)
		{
			// A null CkDateTime is sent as IntPtr.Zero, and any other value passes the handle that
			// its getImpl returns.
			int methodResult = CkGzipU_SetDtW(m_pObj, dt == null ? System.IntPtr.Zero : dt.getImpl());
			return (methodResult != 0);
		}

		public bool UncompressBd(BinData binDat)
		{
			// Mirrors CompressBd: a null BinData becomes IntPtr.Zero, and only the success flag
			// returns to managed code.
			int methodResult = CkGzipU_UncompressBdW(m_pObj, binDat == null ? System.IntPtr.Zero : binDat.getImpl());
			return (methodResult != 0);
		}

		public Task UncompressBdAsync(BinData binDat)
		{
			IntPtr retObj = CkGzipU_UncompressBdAsyncW(m_pObj, binDat == null ? System.IntPtr.Zero : binDat.getImpl());
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public bool UncompressFile(string srcPath, string destPath)
		{
			// Both paths are forwarded unchanged, and the result is true for any nonzero native
			// status.
			int methodResult = CkGzipU_UncompressFileW(m_pObj, srcPath, destPath);
			return (methodResult != 0);
		}

		public Task UncompressFileAsync(string srcPath, string destPath)
		{
			// As with the other Async wrappers, a zero native handle yields null instead of a
			// Task.
			IntPtr retObj = CkGzipU_UncompressFileAsyncW(m_pObj, srcPath,destPath);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public byte[] UncompressFileToMem(string inFilename)
		{
			IntPtr byteData = newCkByteData();
			// The native status is ignored, and the result is the container's contents converted
			// by ckToBytes.
			CkGzipU_UncompressFileToMemW(m_pObj,inFilename,byteData);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public Task UncompressFileToMemAsync(string inFilename)
		{
			IntPtr retObj = CkGzipU_UncompressFileToMemAsyncW(m_pObj, inFilename);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public string UncompressFileToString(string gzFilename, string charset)
		{
			// Returns the converted native string directly; no byte container is involved.
			IntPtr retStr = CkGzipU_uncompressFileToStringW(m_pObj, gzFilename, charset);
			return ckFromUni(retStr);
		}

		public Task UncompressFileToStringAsync(string gzFilename, string charset)
		{
			IntPtr retObj = CkGzipU_UncompressFileToStringAsyncW(m_pObj, gzFilename,charset);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public byte[] UncompressMemory(byte[] inData)
		{
			IntPtr byteData = newCkByteData();
			IntPtr inData_ck = newCkByteData();
			IntPtr inData_ptr = ckFromBytes(inData,inData_ck);
			// Uses the same two-container order as CompressMemory: input released first, then
			// output read and disposed.
			CkGzipU_UncompressMemoryW(m_pObj,inData_ck,byteData);
			if (inData_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_ptr);
			disposeCkByteData(inData_ck);
			byte[] outBytes = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return outBytes;
		}

		public Task UncompressMemoryAsync(byte[] inData)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			IntPtr retObj = CkGzipU_UncompressMemoryAsyncW(m_pObj, byteData);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public bool UncompressMemToFile(byte[] inData, string destPath)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// The input bytes and container are released before the status is mapped to a bool.
			int methodResult = CkGzipU_UncompressMemToFileW(m_pObj, byteData, destPath);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			return (methodResult != 0);
		}

		public Task UncompressMemToFileAsync(byte[] inData, string destPath)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// The input container is disposed right after the native call, before the task handle
			// is wrapped.
			IntPtr retObj = CkGzipU_UncompressMemToFileAsyncW(m_pObj, byteData,destPath);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public string UncompressString(byte[] inData, string inCharset)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// Bytes go in through a container and a string comes back. The input is released
			// before the result pointer is converted with ckFromUni.
			IntPtr retStr = CkGzipU_uncompressStringW(m_pObj, byteData, inCharset);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			return ckFromUni(retStr);
		}

		public Task UncompressStringAsync(byte[] inData, string inCharset)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(inData,byteData);
			// Like UncompressString, but it returns a task handle wrapped in Task, or null when
			// the handle is zero.
			IntPtr retObj = CkGzipU_UncompressStringAsyncW(m_pObj, byteData,inCharset);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public string UncompressStringENC(string inStr, string charset, string encoding)
		{
			// Takes a string in and returns a string, with three UTF-16 arguments and one
			// converted result.
			IntPtr retStr = CkGzipU_uncompressStringENCW(m_pObj,inStr,charset,encoding);
			return ckFromUni(retStr);
		}

		public bool UnlockComponent(string unlockCode)
		{
			// The code string is passed through as UTF-16, and any nonzero native status reads as
			// true.
			int methodResult = CkGzipU_UnlockComponentW(m_pObj, unlockCode);
			return (methodResult != 0);
		}

		public bool UnTarGz(string tgzFilename, string destDir, bool bNoAbsolute)
		{
			// The bool is sent as 1 or 0 because the native export takes an int flag.
			int methodResult = CkGzipU_UnTarGzW(m_pObj, tgzFilename, destDir, (bNoAbsolute) ? 1 : 0);
			return (methodResult != 0);
		}

		public Task UnTarGzAsync(string tgzFilename, string destDir, bool bNoAbsolute)
		{
			// Same bool-to-int conversion as UnTarGz; a zero task handle produces null.
			IntPtr retObj = CkGzipU_UnTarGzAsyncW(m_pObj, tgzFilename,destDir,(bNoAbsolute) ? 1 : 0);
			if (retObj == IntPtr.Zero) return null;
			return new Task(retObj);
			}

		public bool WriteFile(string path, byte[] binaryData)
		{
			IntPtr byteData = newCkByteData();
			IntPtr bytePtr0 = ckFromBytes(binaryData,byteData);
			// The bytes to write travel in a temporary container that is released before the
			// status is converted.
			int methodResult = CkGzipU_WriteFileW(m_pObj, path, byteData);
			if (bytePtr0 != IntPtr.Zero) Marshal.FreeHGlobal(bytePtr0);
			disposeCkByteData(byteData);
			return (methodResult != 0);
		}

		public string XfdlToXml(string xfldData)
		{
			// Forwards one string and converts the returned native pointer with ckFromUni.
			IntPtr retStr = CkGzipU_xfdlToXmlW(m_pObj, xfldData);
			return ckFromUni(retStr);
		}


		// Delegates
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);
		/// <summary>
		/// pctDone arrives as a 32-bit int. Whatever the handler assigns to abort goes back to
		/// native code as a 4-byte Win32 BOOL, the same marshaling AbortCheck uses.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);
		/// <summary>
		/// Both name and value are UTF-16 pointers that the marshaler converts into managed strings
		/// for each call.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		/// <summary>
		/// The id is a plain 32-bit int supplied by native code.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// Receives a single UTF-16 string per call.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);
}
}
