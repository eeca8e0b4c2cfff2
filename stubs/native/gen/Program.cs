// Stand-in for the native library cyviLin-9_5_0: this generator reads the wrapper's DllImport
// declarations by reflection and writes one [UnmanagedCallersOnly] export per entry point, each
// handing the declared method name and its arguments to the stand-in's dispatcher.
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

// Walks every type of the wrapper assembly in ordinal name order and each type's static methods in
// metadata order, and emits one export per distinct DllImport entry point, where the first
// declaration of a shared entry wins. Each parameter and return type is mapped to a blittable
// form, and the class is written to the path in args[0].
var asm = typeof(Chilkat.CkObject).Assembly;
var sb = new StringBuilder();
sb.AppendLine("// Generated at build time from the wrapper's DllImport declarations; not committed.");
sb.AppendLine("using System.Runtime.InteropServices;");
sb.AppendLine("namespace Native;");
sb.AppendLine("internal static unsafe class Exports {");
var seen = new HashSet<string>();
int n = 0;
foreach (var t in asm.GetTypes().OrderBy(t => t.FullName, StringComparer.Ordinal))
{
    foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                 .OrderBy(m => m.MetadataToken))
    {
        var dll = m.GetCustomAttribute<DllImportAttribute>();
        if (dll == null) continue;
        string entry = string.IsNullOrEmpty(dll.EntryPoint) ? m.Name : dll.EntryPoint;
        if (!seen.Add(entry)) continue;
        var ps = m.GetParameters();
        var decl = new List<string>();
        var conv = new List<string>();
        for (int i = 0; i < ps.Length; i++)
        {
            var (nt, c) = Param(ps[i].ParameterType, "a" + i);
            decl.Add(nt + " a" + i);
            conv.Add(c);
        }
        var (rt, call) = Ret(m.ReturnType);
        sb.Append("  [UnmanagedCallersOnly(EntryPoint = \"").Append(entry).Append("\")] public static ")
          .Append(rt).Append(" E").Append(n++).Append('(').Append(string.Join(", ", decl)).Append(") => Dispatcher.")
          .Append(call).Append("(\"").Append(m.Name).Append("\", ").Append(IsProperty(t, m.Name, ps.Length) ? "true" : "false")
          .Append(", new object[] { ")
          .Append(string.Join(", ", conv)).AppendLine(" });");
    }
}
sb.AppendLine("}");
Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[0]))!);
File.WriteAllText(args[0], sb.ToString());
Console.WriteLine($"wrote {n} exports to {args[0]}");

// True when the member names a property that the wrapper class declares: get<P>/get_<P>/<p> with only
// the handle, put<P>/put_<P>/putref_<P> with one value. Anything else is a method call.
static bool IsProperty(Type t, string name, int argc)
{
    int u = name.IndexOf('_');
    string m = name.Substring(u + 1);
    if (m.EndsWith("W") && name.Substring(0, u).EndsWith("U")) m = m.Substring(0, m.Length - 1);
    string p = null;
    if (argc == 1) p = m.StartsWith("get_") ? m.Substring(4) : m.StartsWith("get") ? m.Substring(3) : char.IsLower(m[0]) ? m : null;
    if (argc == 2) p = m.StartsWith("putref_") ? m.Substring(7) : m.StartsWith("put_") ? m.Substring(4) : m.StartsWith("put") ? m.Substring(3) : null;
    return p != null && t.GetProperty(p, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;
}

static (string, string) Param(Type t, string a)
{
    if (t == typeof(string)) return ("char*", $"Dispatcher.Str({a})");
    if (t == typeof(bool)) return ("int", $"({a} != 0)");
    if (t == typeof(int) || t == typeof(uint) || t == typeof(long) || t == typeof(double)) return (t.FullName!, a);
    if (t == typeof(IntPtr)) return ("nint", $"new Handle({a})");
    if (typeof(Delegate).IsAssignableFrom(t)) return ("nint", $"new FnPtr({a})");
    throw new NotSupportedException("parameter type " + t);
}

static (string, string) Ret(Type t)
{
    if (t == typeof(void)) return ("void", "Void");
    if (t == typeof(bool) || t == typeof(int)) return ("int", "Int");
    if (t == typeof(uint)) return ("uint", "UInt");
    if (t == typeof(long)) return ("long", "Long");
    if (t == typeof(double)) return ("double", "Double");
    if (t == typeof(IntPtr)) return ("nint", "Ptr");
    throw new NotSupportedException("return type " + t);
}
