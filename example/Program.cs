// A caller of the library: a few jobs, each printing what it computed from its own input.
using Chilkat;

var text = args.Length > 0 ? string.Join(" ", args) : "The quick brown fox";

var sb = new Chilkat.StringBuilder();
sb.Append(text);
Console.WriteLine("text:        " + sb.GetAsString());
Console.WriteLine("base64:      " + sb.GetEncoded("base64", "utf-8"));
Console.WriteLine("second word: " + sb.GetNth(1, " ", false, false));

var words = new StringArray();
words.SplitAndAppend(text, " ");
words.Sort(true);
Console.WriteLine("sorted:      " + string.Join(" ", Enumerable.Range(0, words.Count).Select(words.GetString)));

var bd = new BinData();
bd.AppendString(text, "utf-8");
Console.WriteLine("hex:         " + bd.GetEncoded("hex"));

var global = new Global();
Console.WriteLine("unlocked:    " + global.UnlockBundle("no key") + " (status " + global.UnlockStatus + ")");
