/*
 * Exposes a JSON array that lives in native code to managed callers through P/Invoke. Each
 * instance keeps one native handle in m_pObj, and every property and method passes that handle,
 * with its arguments, to a matching exported function. Native int results become bool by treating
 * zero as false and any other value as true. Returned string pointers go through ckFromUni.
 * Accessors for a nested array or object wrap the returned handle in a new managed instance, or
 * return null for a zero handle. The handle is released at most once, by disposeUnmanaged, which
 * the finalizer also calls.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;



	// CLASS: JsonArray
	public class JsonArray : CkObject {

		/// <summary>
		/// Native handle for this array, passed as the first argument of every extern call.
		/// disposeUnmanaged sets it to IntPtr.Zero, so after disposal getImpl returns zero.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Each declaration binds one export by its EntryPoint with CharSet.Unicode, so strings
		/// marked LPWStr are sent as UTF-16. Functions declared to return IntPtr hand back a native
		/// pointer, not a managed value.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_CreateW();
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkJsonArrayU_DisposeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_debugLogFilePathW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkJsonArrayU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		/// <summary>
		/// Boolean settings cross the boundary as int. The getters below map any nonzero value to
		/// true, and the setters send exactly 1 or 0.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_getEmitCompactW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_getEmitCompactW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_putEmitCompactW", CharSet = CharSet.Unicode)]
		private static extern void CkJsonArrayU_putEmitCompactW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_getEmitCrlfW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_getEmitCrlfW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_putEmitCrlfW", CharSet = CharSet.Unicode)]
		private static extern void CkJsonArrayU_putEmitCrlfW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_lastErrorTextW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_lastErrorXmlW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkJsonArrayU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		/// <summary>
		/// Read-only on the managed side: only a getter is declared, so the element count changes
		/// only through the native add, delete and load calls.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_getSizeW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_getSizeW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkJsonArrayU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_versionW(IntPtr pObj);
		/// <summary>
		/// The Add*At imports take the target index as a plain int and report success as an int
		/// status. The wrappers turn that status into a bool.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddArrayAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddArrayAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddBoolAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddBoolAtW(IntPtr pObj, int index, int value);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddIntAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddIntAtW(IntPtr pObj, int index, int value);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddNullAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddNullAtW(IntPtr pObj, int index);
		/// <summary>
		/// The number is passed as text, so the value is not limited to the range of the int used
		/// by AddIntAt.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddNumberAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddNumberAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string numericStr);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddObjectAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddObjectAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_AddStringAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_AddStringAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value);
		/// <summary>
		/// Returns a native handle for the nested array, or zero. ArrayAt wraps a nonzero result in
		/// a new JsonArray.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_ArrayAtW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_ArrayAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_BoolAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_BoolAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_DeleteAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_DeleteAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_emitW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_emitW(IntPtr pObj);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_EmitSbW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_EmitSbW(IntPtr pObj, IntPtr sb);
		/// <summary>
		/// Returns the element as a raw int with no separate status argument.
		/// </summary>
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_IntAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_IntAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_IsNullAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_IsNullAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_LoadW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_LoadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string jsonArray);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_LoadSbW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_LoadSbW(IntPtr pObj, IntPtr sb);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_ObjectAtW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_ObjectAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_SetBoolAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetBoolAtW(IntPtr pObj, int index, int value);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_SetIntAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetIntAtW(IntPtr pObj, int index, int value);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_SetNullAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetNullAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_SetNumberAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetNumberAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_SetStringAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_SetStringAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_stringAtW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonArrayU_stringAtW(IntPtr pObj, int index);
		[DllImport("cyviLin-9_5_0", EntryPoint = "CkJsonArrayU_TypeAtW", CharSet = CharSet.Unicode)]
		private static extern int CkJsonArrayU_TypeAtW(IntPtr pObj, int index);
		/// <summary>
		/// Guards the native dispose call so that it runs at most once per instance. Both
		/// constructors set it to true.
		/// </summary>
		private bool m_needDisposal = false;

		// Constructor
		public JsonArray()
		{
			// Creates a new native array. This instance owns it and releases it on disposal.
			m_pObj = CkJsonArrayU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing handle, as ArrayAt does with the pointer it gets back. Because
		/// m_needDisposal is set here, this instance will also release that handle when it is
		/// disposed or finalized.
		/// </summary>
		public JsonArray(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and m_pObj zeroed before the native call. A second call, for
			// example from the finalizer after an explicit dispose, then skips the block and never
			// passes a released handle to DisposeW again.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr objTemp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkJsonArrayU_DisposeW(objTemp);
			}
		}
		/// <summary>
		/// Runs during garbage collection if the object is still live. Because of the
		/// m_needDisposal guard, this does nothing when the handle was already released.
		/// </summary>
		~JsonArray()
		{
			disposeUnmanaged();
		}
		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this array to native calls, in the
		/// same way EmitSb and LoadSb use sb.getImpl().
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
		// Properties

		public String DebugLogFilePath {
			// The native function returns a string pointer, which ckFromUni turns into a managed
			// String.
			get { return ckFromUni(CkJsonArrayU_debugLogFilePathW(m_pObj)); }
			set { CkJsonArrayU_putDebugLogFilePathW(m_pObj, value); }
		}
		public bool EmitCompact {
		    // Any nonzero native value counts as true; for example, 2 yields true and 0 yields
		    // false.
		    get { return (CkJsonArrayU_getEmitCompactW(m_pObj) == 0) ? false : true; }
		    set { CkJsonArrayU_putEmitCompactW(m_pObj, value ? 1 : 0); }
		}
		public bool EmitCrlf {
		    get { return (CkJsonArrayU_getEmitCrlfW(m_pObj) == 0) ? false : true; }
		    set { CkJsonArrayU_putEmitCrlfW(m_pObj, value ? 1 : 0); }
		}
		/// <summary>
		/// The three LastError properties are read-only views of the same native error state, in
		/// different formats.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkJsonArrayU_lastErrorHtmlW(m_pObj)); }
		}
		public String LastErrorText {
			get { return ckFromUni(CkJsonArrayU_lastErrorTextW(m_pObj)); }
		}
		public String LastErrorXml {
			get { return ckFromUni(CkJsonArrayU_lastErrorXmlW(m_pObj)); }
		}
		/// <summary>
		/// Both readable and writable, so a caller can reset the flag before a call and inspect it
		/// afterwards.
		/// </summary>
		public bool LastMethodSuccess {
		    get { return (CkJsonArrayU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		    set { CkJsonArrayU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
		public int Size {
			get { return CkJsonArrayU_getSizeW(m_pObj); }
		}
		public bool VerboseLogging {
		    get { return (CkJsonArrayU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
		    set { CkJsonArrayU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
		public String Version {
			get { return ckFromUni(CkJsonArrayU_versionW(m_pObj)); }
		}

		// Methods

		public bool AddArrayAt(int index)
		{
			// The index is forwarded unchanged, with no range check on the managed side. A zero
			// native status yields false.
			int retval = CkJsonArrayU_AddArrayAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public bool AddBoolAt(int index, bool value)
		{
			// The bool argument is sent as 1 or 0, matching the convention of the property
			// setters.
			int retval = CkJsonArrayU_AddBoolAtW(m_pObj, index, value ? 1 : 0);

			return (retval == 0) ? false : true;
		}

		public bool AddIntAt(int index, int value)
		{
			int retval = CkJsonArrayU_AddIntAtW(m_pObj, index, value);

			return (retval == 0) ? false : true;
		}

		public bool AddNullAt(int index)
		{
			int retval = CkJsonArrayU_AddNullAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public bool AddNumberAt(int index, String numericStr)
		{
			// numericStr is passed through as text, so the native side decides whether it is a
			// valid number.
			int retval = CkJsonArrayU_AddNumberAtW(m_pObj, index, numericStr);

			return (retval == 0) ? false : true;
		}

		public bool AddObjectAt(int index)
		{
			int retval = CkJsonArrayU_AddObjectAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public bool AddStringAt(int index, String value)
		{
			int retval = CkJsonArrayU_AddStringAtW(m_pObj, index, value);

			return (retval == 0) ? false : true;
		}

		public JsonArray ArrayAt(int index)
		{
			// A zero handle becomes null instead of a wrapper around IntPtr.Zero. Callers must
			// check for null before using the result.
			IntPtr retvalIntPtr = CkJsonArrayU_ArrayAtW(m_pObj, index);
			if (retvalIntPtr == IntPtr.Zero) return null;
			return new JsonArray(retvalIntPtr);
		}

		public bool BoolAt(int index)
		{
			// A zero result becomes false. From this return value alone, a stored false cannot be
			// told apart from a failed lookup.
			int retval = CkJsonArrayU_BoolAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public bool DeleteAt(int index)
		{
			// Removing an element changes Size and the positions of later elements, so indexes
			// held from before the call may point elsewhere.
			int retval = CkJsonArrayU_DeleteAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public String Emit()
		{
			// Serializes the whole array. EmitCompact and EmitCrlf are native settings on the same
			// handle, so set them before this call.
			IntPtr retval = CkJsonArrayU_emitW(m_pObj);
			return ckFromUni(retval);

		}

		public bool EmitSb(StringBuilder sb)
		{
			// A null StringBuilder is sent as IntPtr.Zero rather than raising an exception on the
			// managed side. Otherwise the builder's own native handle is passed.
			int retval = CkJsonArrayU_EmitSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());

			return (retval == 0) ? false : true;
		}

		public int IntAt(int index)
		{
			// Returned unchanged. Because 0 or any other int can be a real element value, this
			// return value cannot signal failure by itself.
			int retval = CkJsonArrayU_IntAtW(m_pObj, index);
			return retval;
		}

		public bool IsNullAt(int index)
		{
			int retval = CkJsonArrayU_IsNullAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public bool Load(String jsonArray)
		{
			// The text is passed as UTF-16. The bool reports only the native status, not what the
			// array held before the call.
			int retval = CkJsonArrayU_LoadW(m_pObj, jsonArray);

			return (retval == 0) ? false : true;
		}

		public bool LoadSb(StringBuilder sb)
		{
			// Same null handling as EmitSb: a missing builder becomes IntPtr.Zero.
			int retval = CkJsonArrayU_LoadSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());

			return (retval == 0) ? false : true;
		}

		public JsonObject ObjectAt(int index)
		{
			// Like ArrayAt, a zero handle gives null; otherwise the handle is wrapped in a new
			// JsonObject.
			IntPtr retvalIntPtr = CkJsonArrayU_ObjectAtW(m_pObj, index);
			if (retvalIntPtr == IntPtr.Zero) return null;
			return new JsonObject(retvalIntPtr);
		}

		public bool SaveLastError(String path)
		{
			// The path is sent to native code as given, with no checks on the managed side.
			int retval = CkJsonArrayU_SaveLastErrorW(m_pObj, path);

			return (retval == 0) ? false : true;
		}

		public bool SetBoolAt(int index, bool value)
		{
			// Set*At replaces the element at index, whereas Add*At inserts one. Both pass the
			// index through unchanged.
			int retval = CkJsonArrayU_SetBoolAtW(m_pObj, index, value ? 1 : 0);

			return (retval == 0) ? false : true;
		}

		public bool SetIntAt(int index, int value)
		{
			int retval = CkJsonArrayU_SetIntAtW(m_pObj, index, value);

			return (retval == 0) ? false : true;
		}

		public bool SetNullAt(int index)
		{
			int retval = CkJsonArrayU_SetNullAtW(m_pObj, index);

			return (retval == 0) ? false : true;
		}

		public bool SetNumberAt(int index, String value)
		{
			// As with AddNumberAt, the value is sent as text for native code to interpret.
			int retval = CkJsonArrayU_SetNumberAtW(m_pObj, index, value);

			return (retval == 0) ? false : true;
		}

		public bool SetStringAt(int index, String value)
		{
			int retval = CkJsonArrayU_SetStringAtW(m_pObj, index, value);

			return (retval == 0) ? false : true;
		}

		public String StringAt(int index)
		{
			// The element comes back as a native string pointer and is converted with ckFromUni,
			// the same route as the string properties.
			IntPtr retval = CkJsonArrayU_stringAtW(m_pObj, index);
			return ckFromUni(retval);

		}

		public int TypeAt(int index)
		{
			// Returns the native type code as a raw int, with no mapping on the managed side.
			int retval = CkJsonArrayU_TypeAtW(m_pObj, index);
			return retval;
		}

    }
}
