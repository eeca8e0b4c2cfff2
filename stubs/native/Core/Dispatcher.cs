// Stand-in for the native library cyviLin-9_5_0: the dispatcher. Every generated export hands its
// declared method name and arguments here; the name gives the class and the member, which is then
// matched against a stand-in class (Native.Classes), a property, a callback or an ...Async call.
using System.Collections.Concurrent;
using System.Reflection;
using Native.Classes;

namespace Native;

/// <summary>A handle or pointer argument as the wrapper passed it.</summary>
public readonly record struct Handle(nint Value);

/// <summary>A callback function pointer as the wrapper passed it.</summary>
public readonly record struct FnPtr(nint Value);

/// <summary>On an int member documented "-1 on failure": a failure that throws inside it gives -1, not 0.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class MinusOneOnFailureAttribute : Attribute;

public static unsafe class Dispatcher
{
    static readonly object gate = new();
    static readonly Dictionary<nint, NObj> handles = new();
    static nint next = 0x10000;
    // A stand-in class whose wrapper name would hide a .NET type (Stream) is named Ck<Name>.
    static readonly Dictionary<string, Type> classes = typeof(NObj).Assembly.GetTypes()
        .Where(t => typeof(NObj).IsAssignableFrom(t) && t.Namespace == "Native.Classes")
        .ToDictionary(t => t.Name.StartsWith("Ck") ? t.Name[2..] : t.Name, StringComparer.OrdinalIgnoreCase);
    static readonly ConcurrentDictionary<(string, bool), (string cls, string member)> names = new();

    public static string Str(char* p) => p == null ? null : new string(p);

    public static nint NewHandle(NObj o)
    {
        lock (gate) { nint h = next; next += 16; handles[h] = o; return h; }
    }

    public static NObj Lookup(nint h)
    {
        lock (gate) return handles.TryGetValue(h, out var o) ? o : null;
    }

    static void Release(nint h)
    {
        NObj o;
        lock (gate) { if (!handles.Remove(h, out o)) return; }
        o.Released();
    }

    /// <summary>Creates the stand-in object for a class name, a plain NObj where no class is written yet.</summary>
    public static NObj Create(string cls)
    {
        var o = classes.TryGetValue(cls, out var t) ? (NObj)Activator.CreateInstance(t) : new NObj();
        o.ClassName = cls;
        return o;
    }

    // "Ck<Class>U_<member>W", "CkUploadW_<member>", "CkByteData_<member>A".
    static (string cls, string member) Split(string name)
    {
        int u = name.IndexOf('_');
        string cls = name.Substring(2, u - 2), m = name.Substring(u + 1);
        if (cls.EndsWith("U") && m.EndsWith("W")) { cls = cls[..^1]; m = m[..^1]; }
        else if (cls.EndsWith("W")) cls = cls[..^1];
        else if (m.EndsWith("A")) m = m[..^1];
        return (cls, m);
    }

    public static int Int(string name, bool prop, object[] args) => (int)Call(name, prop, args, typeof(int));
    public static uint UInt(string name, bool prop, object[] args) => (uint)Call(name, prop, args, typeof(uint));
    public static long Long(string name, bool prop, object[] args) => (long)Call(name, prop, args, typeof(long));
    public static double Double(string name, bool prop, object[] args) => (double)Call(name, prop, args, typeof(double));
    public static nint Ptr(string name, bool prop, object[] args) => (nint)Call(name, prop, args, typeof(nint));
    public static void Void(string name, bool prop, object[] args) => Call(name, prop, args, typeof(void));

    static object Call(string name, bool prop, object[] args, Type ret)
    {
        NObj self = null;
        try
        {
            var (cls, m) = Split(name);
            if (m == "Create" || m == "Create2") return ToNative(null, Create(cls), ret);
            self = args.Length > 0 && args[0] is Handle h ? Lookup(h.Value) : null;
            if (self == null) return Failure(ret);
            if (m == "Dispose") { Release(((Handle)args[0]).Value); return Failure(ret); }
            var rest = args[1..];
            if (m == "LoadTaskResult" && rest.Length == 1 && Lookup(((Handle)rest[0]).Value) is Classes.Task t)
            {
                // The wrapper's handle now names the object that the task produced.
                if (t.Result is not NObj res || res.GetType() != self.GetType()) { self.LastMethodSuccess = false; self.LastErrorText = self.ClassName + ": the task has no result of this class"; return Failure(ret); }
                lock (gate) handles[((Handle)args[0]).Value] = res;
                res.LastMethodSuccess = true;
                return ToNative(self, true, ret);
            }
            var r = Invoke(self, m, prop, rest);
            // Unset string properties read as "".
            if (r == null && prop && rest.Length == 0 && ret == typeof(nint)) r = "";
            return ToNative(self, r, ret);
        }
        catch (Exception e)
        {
            if (e is TargetInvocationException { InnerException: not null } tie) e = tie.InnerException;
            if (self != null)
            {
                self.LastErrorText = self.ClassName + ": " + e.Message;
                self.LastMethodSuccess = false;
            }
            return Failure(ret);
        }
    }

    /// <summary>Runs member m of o with the given arguments, as a method, a property, a callback or an Async call.</summary>
    public static object Invoke(NObj o, string m, bool prop, object[] rest)
    {
        if (prop)
        {
            string p = rest.Length == 0
                ? (m.StartsWith("get_") ? m[4..] : m.StartsWith("get") && char.IsUpper(m[3]) ? m[3..] : m)
                : (m.StartsWith("putref_") ? m[7..] : m.StartsWith("put_") ? m[4..] : m[3..]);
            var pi = o.GetType().GetProperty(p, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (rest.Length == 0) return pi != null && pi.CanRead ? pi.GetValue(o) : o.Bag.GetValueOrDefault(p);
            if (pi != null && pi.CanWrite) pi.SetValue(o, Convert(rest[0], pi.PropertyType, out _));
            else o.Bag[p] = rest[0];
            return null;
        }
        if (m.StartsWith("setFn") && rest.Length == 1 && rest[0] is FnPtr f)
        {
            o.Callbacks[m[5..]] = f.Value;
            return null;
        }
        var found = Find(o.GetType(), m, rest, out var conv);
        if (found == null && m.EndsWith("Async") && Find(o.GetType(), m[..^5], rest, out conv) is MethodInfo target)
            return Classes.Task.For(o, target, conv);
        // A method whose last argument is a CkByteData output: the task's result is those bytes.
        if (found == null && m.EndsWith("Async") && Find(o.GetType(), m[..^5], [.. rest, new ByteData()], out conv) is MethodInfo withBytes)
            return Classes.Task.For(o, withBytes, conv);
        if (found == null)
            throw new NotSupportedException("the stand-in does not implement " + o.ClassName + "." + m + " with " + rest.Length + " argument(s)");
        o.LastErrorText = "";
        object r;
        try { using (o.Running()) r = found.Invoke(o, conv); }
        catch (TargetInvocationException e) when (e.InnerException != null && found.IsDefined(typeof(MinusOneOnFailureAttribute))) { o.LastErrorText = o.ClassName + ": " + e.InnerException.Message; r = -1; }
        catch (TargetInvocationException e) when (e.InnerException != null) { throw e.InnerException; }
        // A method fails when it returned false or null, or recorded why it failed (an int result such as -1).
        o.LastMethodSuccess = o.LastErrorText.Length == 0 && r switch { bool b => b, null => found.ReturnType == typeof(void), _ => true };
        return r;
    }

    static MethodInfo Find(Type t, string m, object[] rest, out object[] conv)
    {
        foreach (var mi in t.GetMethods(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!mi.Name.Equals(m, StringComparison.OrdinalIgnoreCase)) continue;
            var ps = mi.GetParameters();
            if (ps.Length != rest.Length) continue;
            conv = new object[ps.Length];
            bool ok = true;
            for (int i = 0; i < ps.Length && ok; i++) conv[i] = Convert(rest[i], ps[i].ParameterType, out ok);
            if (ok) return mi;
        }
        conv = null;
        return null;
    }

    /// <summary>Turns a wrapper argument into the type that a stand-in member takes.</summary>
    static object Convert(object a, Type t, out bool ok)
    {
        ok = true;
        if (a is Handle h)
        {
            if (t == typeof(nint)) return h.Value;
            if (h.Value == 0 && !t.IsValueType) return null;
            var o = Lookup(h.Value);
            if (t == typeof(byte[]) && o is ByteData bd) return bd.Data;
            if (o != null && t.IsInstanceOfType(o)) return o;
            ok = false;
            return null;
        }
        if (a is FnPtr f) { ok = t == typeof(nint); return f.Value; }
        if (a == null) { ok = !t.IsValueType; return null; }
        if (t.IsInstanceOfType(a)) return a;
        if (t == typeof(bool)) return System.Convert.ToInt64(a) != 0;
        if (t == typeof(string)) return System.Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture);
        if (t.IsEnum) return Enum.ToObject(t, a);
        if (t.IsPrimitive && a is IConvertible) return a is bool b ? System.Convert.ChangeType(b ? 1 : 0, t) : System.Convert.ChangeType(a, t);
        ok = false;
        return null;
    }

    static object ToNative(NObj self, object r, Type ret)
    {
        if (ret == typeof(void)) return null;
        if (ret == typeof(nint))
        {
            switch (r)
            {
                case null: return (nint)0;
                case nint p: return p;
                case NObj o: return NewHandle(o);
                case string s: return self.ReturnString(s);
                default: return self.ReturnString(System.Convert.ToString(r, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        if (r == null) return Failure(ret);
        if (r is string s2) r = long.TryParse(s2, out var v) ? v : 0L;
        if (r is bool b) r = b ? 1 : 0;
        if (r is Enum) r = System.Convert.ToInt64(r);
        if (ret == typeof(int)) return unchecked((int)System.Convert.ToInt64(r));
        if (ret == typeof(uint)) return unchecked((uint)System.Convert.ToInt64(r));
        if (ret == typeof(long)) return System.Convert.ToInt64(r);
        return System.Convert.ToDouble(r);
    }

    static object Failure(Type ret) =>
        ret == typeof(void) ? null : ret == typeof(nint) ? (nint)0 : ret == typeof(int) ? 0 : ret == typeof(uint) ? 0u : ret == typeof(long) ? 0L : (object)0.0;
}
