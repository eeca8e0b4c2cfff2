// Stand-in for the native library cyviLin-9_5_0: Zip's further calls — entries appended from deflated data
// (as ZipEntry.Copy gives it, raw or base64/hex encoded), the list of extensions stored without
// compression, the text mark of entries (the central directory's internal attributes) and the
// entry names as an XML directory tree.
using System.Xml.Linq;

namespace Native.Classes;

public partial class Zip
{
    // Formats that are compressed already: deflating them again gains nothing.
    readonly HashSet<string> noCompress = new(StringComparer.OrdinalIgnoreCase) { "zip", "gz", "tgz", "bz2", "xz", "7z", "rar", "jpg", "jpeg", "png", "gif", "mp3", "mp4" };

    static string Ext(string e) => (e ?? "").Trim().TrimStart('*').TrimStart('.');
    public void AddNoCompressExtension(string fileExtension) => noCompress.Add(Ext(fileExtension));
    public void RemoveNoCompressExtension(string fileExtension) => noCompress.Remove(Ext(fileExtension));
    public bool IsNoCompressExtension(string fileExtension) => noCompress.Contains(Ext(fileExtension));

    /// <summary>An entry whose content is the inflated form of deflated data.</summary>
    public ZipEntry AppendCompressed(string filename, byte[] inData) => Add(filename, Compression.Inflate(this, inData ?? Array.Empty<byte>()));
    public ZipEntry AppendBase64(string fileName, string encodedCompressedData) => AppendCompressed(fileName, Codec.Decode(encodedCompressedData, "base64"));
    public ZipEntry AppendHex(string fileName, string encodedCompressedData) => AppendCompressed(fileName, Codec.Decode(encodedCompressedData, "hex"));

    /// <summary>Sets the text bit of the internal attributes in the central directory of each written entry marked as text.</summary>
    static byte[] MarkText(byte[] zip, List<bool> text)
    {
        if (!text.Contains(true)) return zip;
        int end = zip.Length - 22;
        while (end >= 0 && BitConverter.ToUInt32(zip, end) != 0x06054b50) end--;
        int at = (int)BitConverter.ToUInt32(zip, end + 16);
        foreach (var t in text)
        {
            if (t) zip[at + 36] |= 1;
            at += 46 + BitConverter.ToUInt16(zip, at + 28) + BitConverter.ToUInt16(zip, at + 30) + BitConverter.ToUInt16(zip, at + 32);
        }
        return zip;
    }

    /// <summary>The entries as a tree: a dir element (with its name) per directory, a file element per file.</summary>
    public string GetDirectoryAsXML()
    {
        var root = new XElement("zip");
        foreach (var e in Entries)
        {
            var parts = e.FileName.Split('/', StringSplitOptions.RemoveEmptyEntries);
            var at = root;
            for (int i = 0; i < parts.Length - (e.IsDirectory ? 0 : 1); i++)
            {
                var d = at.Elements("dir").FirstOrDefault(x => (string)x.Attribute("name") == parts[i]);
                if (d == null) at.Add(d = new XElement("dir", new XAttribute("name", parts[i])));
                at = d;
            }
            if (!e.IsDirectory) at.Add(new XElement("file", parts[^1]));
        }
        return new XDocument(new XDeclaration("1.0", "utf-8", null), root).Declaration + "\n" + root;
    }
}
