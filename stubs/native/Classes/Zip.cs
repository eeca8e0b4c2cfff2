// Stand-in for the native library cyviLin-9_5_0: Zip. Holds a list of entries (from files, memory
// or an opened archive), writes them as a .zip through SharpZipLib's ZipOutputStream (deflate, with
// WinZip AES or traditional PKWARE encryption when asked; with Zipx, bzip2, LZMA or PPMd through
// SharpCompress's ZipWriter), opens archives with SharpZipLib's ZipFile, extracts, edits, and fires
// the class events (ToBeAdded, FileAdded, ToBeZipped, FileZipped, ToBeUnzipped, FileUnzipped, ...)
// where the named thing happens.
using System.Text;
using System.Text.RegularExpressions;
using SharpCompress.Common;
using SC = SharpCompress.Writers.Zip;
using SZ = ICSharpCode.SharpZipLib.Zip;

namespace Native.Classes;

public partial class Zip : NObj
{
    internal readonly List<ZipEntry> Entries = new();
    readonly List<string> exclusions = new(), excludedDirs = new();
    int level = 6;

    public string FileName { get; set; } = "";
    public string Comment { get; set; } = "";
    public string PathPrefix { get; set; } = "";
    public string AppendFromDir { get; set; } = "";
    public bool DiscardPaths { get; set; }
    public bool CaseSensitive { get; set; }
    public bool OverwriteExisting { get; set; } = true;
    /// <summary>0 none, 4 WinZip AES (EncryptKeyLength 128 or 256); 1-3 are not available here.</summary>
    public int Encryption { get; set; }
    public int EncryptKeyLength { get; set; } = 128;
    public string EncryptPassword { get; set; } = "";
    public string DecryptPassword { get; set; } = "";
    /// <summary>Traditional PKWARE (ZipCrypto) password protection with EncryptPassword.</summary>
    public bool PasswordProtect { get; set; }
    /// <summary>Entries added from now on are marked as text in the archive (the internal attributes' text bit).</summary>
    public bool TextFlag { get; set; }
    /// <summary>WriteZip writes the archive here first, then moves it to FileName.</summary>
    public string TempDir { get; set; } = Path.GetTempPath();
    /// <summary>The code page of entry names that an archive does not mark as UTF-8.</summary>
    public int OemCodePage { get; set; } = 437;
    /// <summary>A file that can't be read is left out of the archive instead of failing the write.</summary>
    public bool IgnoreAccessDenied { get; set; }
    public bool ClearReadOnlyAttr { get; set; }
    public bool ClearArchiveAttribute { get; set; }
    /// <summary>Entries that would be deflated are compressed with ZipxDefaultAlg instead: "deflate", "bzip2", "lzma" or "ppmd" (SharpCompress writes no encryption, so an encrypted archive stays deflated).</summary>
    public bool Zipx { get; set; }
    public string ZipxDefaultAlg { get; set; } = "deflate";
    /// <summary>Whether the opened archive failed SharpZipLib's test (headers, and the data's CRCs when nothing is encrypted), or, with entries it can't read, an unencrypted entry failed to read or its CRC.</summary>
    public bool HasZipFormatErrors { get; private set; }
    public int NumEntries => Entries.Count;
    public int FileCount => Entries.Count(e => !e.IsDirectory);

    public void SetPassword(string password) { EncryptPassword = DecryptPassword = password ?? ""; PasswordProtect = !string.IsNullOrEmpty(password); }
    public void SetCompressionLevel(int level) => this.level = Math.Clamp(level, 0, 9);
    public void ExcludeDir(string dirName) => excludedDirs.Add(dirName);
    public void SetExclusions(StringArray excludePatterns) { exclusions.Clear(); if (excludePatterns != null) exclusions.AddRange(excludePatterns.Items); }

    public StringArray GetExclusions()
    {
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(exclusions);
        return a;
    }

    internal bool Matches(string name, string pattern)
    {
        var re = "^" + Regex.Escape(pattern ?? "*").Replace("\\*", ".*").Replace("\\?", ".") + "$";
        return Regex.IsMatch(name, re, CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
    }

    void ThrowIfAborted(bool abort) { if (abort) throw new OperationCanceledException("aborted by the caller"); }

    // ---- new, open, close ----

    public bool NewZip(string zipFilePath)
    {
        CloseZip();
        FileName = zipFilePath ?? "";
        return true;
    }

    public void CloseZip()
    {
        Entries.Clear();
        Comment = "";
    }

    public bool OpenZip(string zipPath)
    {
        if (!Open(Compression.ReadFile(zipPath))) return false;
        FileName = zipPath;
        return true;
    }

    public bool OpenFromMemory(byte[] inData) => Open(inData);
    public bool OpenFromByteData(byte[] byteData) => Open(byteData);
    public bool OpenBd(BinData binData) => Open(binData.Data);

    bool Open(byte[] bytes)
    {
        var list = Read(bytes, out var comment, true);
        CloseZip();
        Entries.AddRange(list);
        Comment = comment;
        return true;
    }

    List<ZipEntry> Read(byte[] bytes, out string comment, bool test = false)
    {
        bytes = (bytes ?? Array.Empty<byte>()).ToArray();
        SZ.ZipFile zf;
        try { zf = new SZ.ZipFile(new MemoryStream(bytes), false, SZ.StringCodec.FromEncoding(Codec.Charset(OemCodePage.ToString())).WithZipArchiveCommentEncoding(Encoding.UTF8)); }
        catch (Exception e) { throw new InvalidDataException("not a valid zip archive: " + e.Message); }
        using (zf)
        {
            comment = zf.ZipFileComment ?? "";
            var list = zf.Cast<SZ.ZipEntry>().Select(e => ZipEntry.Mapped(this, bytes, e)).ToList();
            if (test) HasZipFormatErrors = list.All(e => e.ZipLibReads) ? !zf.TestArchive(!list.Any(e => e.mapped.IsCrypted)) : !ReadsWhole(list);
            return list;
        }
    }

    /// <summary>The test of an archive with entries SharpZipLib can't read: every unencrypted entry reads to its end, with its CRC.</summary>
    static bool ReadsWhole(List<ZipEntry> list)
    {
        try { return list.Where(e => !e.mapped.IsCrypted).All(e => Compression.Crc32(e.Content()) == (uint)e.mapped.Crc); }
        catch (Exception x) when (x is not OperationCanceledException) { return false; }
    }

    public bool IsPasswordProtected(string zipFilename) => Read(Compression.ReadFile(zipFilename), out _).Any(e => e.mapped.IsCrypted);

    /// <summary>True when DecryptPassword opens the first encrypted entry (or nothing is encrypted).</summary>
    public bool VerifyPassword()
    {
        var enc = Entries.FirstOrDefault(e => e.mapped?.IsCrypted == true && e.data == null);
        if (enc == null) return true;
        try { enc.Content(); return true; }
        catch (UnauthorizedAccessException e) { return Fail(e.Message); }
    }

    // ---- entries from memory ----

    ZipEntry Add(string name, byte[] data, int at = -1)
    {
        var e = new ZipEntry { Owner = this, FileName = (name ?? "").Replace('\\', '/'), data = data, CompressionLevel = level, TextFlag = TextFlag };
        if (at < 0 || at > Entries.Count) Entries.Add(e); else Entries.Insert(at, e);
        return e;
    }

    public ZipEntry AppendData(string fileName, byte[] inData) => Add(fileName, (inData ?? Array.Empty<byte>()).ToArray());
    public ZipEntry AppendString(string internalZipFilepath, string textData) => AppendString2(internalZipFilepath, textData, "utf-8");
    public ZipEntry AppendString2(string internalZipFilepath, string textData, string charset) => Add(internalZipFilepath, Codec.Charset(charset).GetBytes(textData ?? ""));
    public ZipEntry AppendBd(string pathInZip, BinData byteData) => Add(pathInZip, byteData.Data.ToArray());
    public ZipEntry AppendDataEncoded(string filename, string encoding, string data) => Add(filename, Codec.Decode(data, encoding));
    public ZipEntry AppendNew(string fileName) => Add(fileName, Array.Empty<byte>());
    public ZipEntry AppendNewDir(string dirName) => Add(dirName.TrimEnd('/', '\\') + "/", Array.Empty<byte>());
    public ZipEntry InsertNew(string fileName, int beforeIndex) => Add(fileName, Array.Empty<byte>(), beforeIndex);

    public bool DeleteEntry(ZipEntry entry) => Entries.Remove(entry) || Fail("the entry is not in this zip");

    /// <summary>Adds the entries of another .zip file (read with DecryptPassword when encrypted).</summary>
    public bool AppendZip(string zipFileName)
    {
        foreach (var e in Read(Compression.ReadFile(zipFileName), out _))
            Add(e.FileName, e.Content()).SetDt(e.GetDt());
        return true;
    }

    // ---- entries from files ----

    string Base(string p) => Path.IsPathRooted(p) || AppendFromDir.Length == 0 ? p : Path.Combine(AppendFromDir, p);

    bool Excluded(string rel) => exclusions.Any(x => Matches(rel, x) || Matches(Path.GetFileName(rel.TrimEnd('/')), x));

    /// <summary>Adds one file as an entry named rel, firing ToBeAdded (skip) and FileAdded (abort).</summary>
    void AddFile(string path, string rel)
    {
        if (Excluded(rel)) return;
        long size = new FileInfo(path).Length;
        if (Fire("ToBeAdded", path, size, false)) return;
        string name = DiscardPaths ? Path.GetFileName(rel) : PathPrefix + rel;
        var attrs = File.GetAttributes(path);
        var clear = (ClearReadOnlyAttr ? FileAttributes.ReadOnly : 0) | (ClearArchiveAttribute ? FileAttributes.Archive : 0);
        if ((attrs & clear) != 0) File.SetAttributes(path, attrs & ~clear);
        Entries.Add(new ZipEntry { Owner = this, FileName = name, srcPath = Path.GetFullPath(path), CompressionLevel = level, TextFlag = TextFlag });
        Entries[^1].SetDt(new DateTime { Utc = File.GetLastWriteTimeUtc(path) });
        ThrowIfAborted(Fire("FileAdded", path, size, false) || AbortCheck());
    }

    /// <summary>Adds the files of dir matching mask, named relPrefix + their path below dir.</summary>
    void AddDir(string dir, string mask, string relPrefix, bool recurse)
    {
        foreach (var f in Directory.GetFiles(dir).Order())
            if (Matches(Path.GetFileName(f), mask)) AddFile(f, relPrefix + Path.GetFileName(f));
        if (!recurse) return;
        foreach (var d in Directory.GetDirectories(dir).Order())
        {
            string name = Path.GetFileName(d), rel = relPrefix + name + "/";
            if (excludedDirs.Any(x => Matches(name, x) || Matches(rel.TrimEnd('/'), x)) || Excluded(rel)) continue;
            if (Fire("DirToBeAdded", d, false)) continue;
            AddDir(d, mask, rel, true);
        }
    }

    /// <summary>
    /// Files matching the pattern's last part, in the pattern's directory (and below it when
    /// recurse is set). A relative pattern keeps its directories in the entry names; an absolute
    /// one is named from its directory down. A directory named alone is added with its name.
    /// </summary>
    public bool AppendFiles(string filePattern, bool recurse)
    {
        Fire("AddFilesBegin");
        try
        {
            string full = Base(filePattern);
            if (Directory.Exists(full)) return AppendOneFileOrDir(filePattern, false);
            string dir = Path.GetDirectoryName(full), mask = Path.GetFileName(full);
            if (string.IsNullOrEmpty(dir)) dir = ".";
            if (!Directory.Exists(dir)) return Fail("directory not found: " + dir);
            string relDir = Path.IsPathRooted(filePattern) ? "" : Path.GetDirectoryName(filePattern)?.Replace('\\', '/') ?? "";
            int before = Entries.Count;
            AddDir(dir, mask, relDir.Length > 0 ? relDir + "/" : "", recurse);
            return Entries.Count > before || mask.Contains('*') || mask.Contains('?') || Fail("no file matches " + filePattern);
        }
        finally { Fire("AddFilesEnd"); }
    }

    public bool AppendFilesEx(string filePattern, bool recurse, bool saveExtraPath, bool archiveOnly, bool includeHidden, bool includeSystem) => AppendFiles(filePattern, recurse);

    /// <summary>A file is named by its file name (its whole relative path with saveExtraPath); a directory by its name, with everything below it.</summary>
    public bool AppendOneFileOrDir(string fileOrDirPath, bool saveExtraPath)
    {
        string full = Base(fileOrDirPath);
        string rel = saveExtraPath && !Path.IsPathRooted(fileOrDirPath) ? fileOrDirPath.Replace('\\', '/').TrimEnd('/') : Path.GetFileName(full.TrimEnd('/', '\\'));
        if (File.Exists(full)) { AddFile(full, rel); return true; }
        if (!Directory.Exists(full)) return Fail("file or directory not found: " + fileOrDirPath);
        if (Fire("DirToBeAdded", full, false)) return true;
        AddDir(full, "*", rel + "/", true);
        return true;
    }

    public bool AppendMultiple(StringArray fileSpecs, bool recurse) => fileSpecs.Items.All(s => AppendFiles(s, recurse));

    // ---- write ----

    byte[] Build()
    {
        if (Encryption is not (0 or 4)) throw new NotSupportedException("Encryption " + Encryption + " is not available; use 4 (WinZip AES) or PasswordProtect");
        bool encrypt = Encryption == 4 || PasswordProtect;
        if (encrypt && string.IsNullOrEmpty(EncryptPassword)) throw new InvalidOperationException("EncryptPassword is required to encrypt");
        if (Encryption == 4 && EncryptKeyLength is not (128 or 256)) throw new NotSupportedException("EncryptKeyLength must be 128 or 256");
        Fire("WriteZipBegin");
        var ms = new MemoryStream();
        var text = new List<bool>();
        var zx = ZipxType(encrypt);
        using (var zos = zx == null ? new SZ.ZipOutputStream(ms) { IsStreamOwner = false } : null)
        using (var zw = zx == null ? null : new SC.ZipWriter(ms, new SC.ZipWriterOptions(CompressionType.None) { ArchiveComment = Comment, LeaveStreamOpen = true, ArchiveEncoding = new ArchiveEncoding { Default = Encoding.UTF8 } }))
        {
            if (encrypt) zos.Password = EncryptPassword;
            if (Comment.Length > 0) zos?.SetComment(Comment);
            int i = 0;
            foreach (var e in Entries)
            {
                byte[] content;
                try { content = e.IsDirectory ? Array.Empty<byte>() : e.Content(); }
                catch (UnauthorizedAccessException) when (IgnoreAccessDenied && e.srcPath != null) { continue; }
                if (Fire("ToBeZipped", e.FileName, (long)content.Length, false)) continue;
                if (e.method is not (null or 0 or 8)) throw new NotSupportedException("compression method " + e.method + " is not available; use 0 (stored) or 8 (deflate)");
                int method = e.IsDirectory || IsNoCompressExtension(Path.GetExtension(e.FileName)) || e.CompressionMethod == 0 ? 0 : 8;
                text.Add(e.TextFlag);
                if (zw != null)
                {
                    long at = ms.Position;
                    // an empty entry is stored, as SharpZipLib does (SharpCompress reads an empty LZMA entry as a data error)
                    if (e.IsDirectory) zw.WriteDirectory(e.FileName, e.Dt.ToLocalTime());
                    else zw.Write(e.FileName, new MemoryStream(content), new SC.ZipWriterEntryOptions { CompressionType = method == 0 || content.Length == 0 ? CompressionType.None : zx, ModificationDateTime = e.Dt.ToLocalTime(), EntryComment = e.Comment });
                    // what was written less the local header (30 bytes and the name; the stream seeks, so no data descriptor)
                    e.compressedSize = ms.Position - at - 30 - Encoding.UTF8.GetByteCount(e.FileName);
                }
                else
                {
                    var ze = new SZ.ZipEntry(e.FileName)
                    {
                        DateTime = e.Dt.ToLocalTime(), Size = content.Length, IsUnicodeText = true,
                        Comment = e.Comment.Length > 0 ? e.Comment : null,
                        CompressionMethod = method == 0 ? SZ.CompressionMethod.Stored : SZ.CompressionMethod.Deflated,
                    };
                    if (encrypt && !e.IsDirectory) ze.AESKeySize = Encryption == 4 ? EncryptKeyLength : 0;
                    zos.SetLevel(Math.Clamp(e.CompressionLevel, 0, 9));
                    zos.PutNextEntry(ze);
                    zos.Write(content, 0, content.Length);
                    zos.CloseEntry();
                    e.compressedSize = ze.CompressedSize;
                }
                ThrowIfAborted(Fire("FileZipped", e.FileName, (long)content.Length, e.compressedSize, false));
                ThrowIfAborted(PercentDone(++i * 100 / Entries.Count));
            }
        }
        Fire("WriteZipEnd");
        return MarkText(ms.ToArray(), text);
    }

    /// <summary>The method Zipx writes in place of deflate; null for deflate, or when encrypting.</summary>
    CompressionType? ZipxType(bool encrypt) => !Zipx || encrypt ? null : ZipxDefaultAlg.ToLowerInvariant() switch
    {
        "deflate" => null, "bzip2" => CompressionType.BZip2, "lzma" => CompressionType.LZMA, "ppmd" => CompressionType.PPMd,
        _ => throw new NotSupportedException("ZipxDefaultAlg " + ZipxDefaultAlg + " is not available; use deflate, bzip2, lzma or ppmd"),
    };

    public bool WriteZip()
    {
        if (FileName.Length == 0) return Fail("no FileName: call NewZip or OpenZip first");
        var bytes = Build();
        var dir = Path.GetDirectoryName(Path.GetFullPath(FileName));
        Directory.CreateDirectory(dir!);
        string tmp = Path.Combine(TempDir, "zip-" + Path.GetRandomFileName());
        File.WriteAllBytes(tmp, bytes);
        File.Move(tmp, FileName, true);
        return true;
    }

    public bool WriteZipAndClose()
    {
        if (!WriteZip()) return false;
        CloseZip();
        return true;
    }

    public byte[] WriteToMemory() => Build();
    public bool WriteToMemory(ByteData outData) { outData.Data = Build(); return true; }
    public bool WriteBd(BinData binData) { binData.Data = Build(); return true; }

    /// <summary>Adds this object's entries to the .zip file ZipFileName and rewrites that file.</summary>
    public bool QuickAppend(string ZipFileName)
    {
        var other = new Zip { ClassName = ClassName, DecryptPassword = DecryptPassword, EncryptPassword = EncryptPassword,
            Encryption = Encryption, EncryptKeyLength = EncryptKeyLength, PasswordProtect = PasswordProtect, Zipx = Zipx, ZipxDefaultAlg = ZipxDefaultAlg };
        other.OpenZip(ZipFileName);
        foreach (var e in Entries) other.Entries.Add(new ZipEntry { Owner = other, FileName = e.FileName, data = e.Content(), Comment = e.Comment, CompressionLevel = e.CompressionLevel }.WithDt(e.Dt));
        return other.WriteZip();
    }

    // ---- read entries ----

    public ZipEntry FirstEntry() => Entries.FirstOrDefault();
    public ZipEntry FirstMatchingEntry(string pattern) => Entries.FirstOrDefault(e => Matches(e.FileName, pattern));
    public ZipEntry GetEntryByName(string entryName) => Entries.FirstOrDefault(e => string.Equals(e.FileName, entryName?.Replace('\\', '/'), CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));
    public ZipEntry GetEntryByIndex(int index) => index >= 0 && index < Entries.Count ? Entries[index] : Fail<ZipEntry>("index " + index + " is out of range");
    public ZipEntry GetEntryByID(int entryID) => Entries.FirstOrDefault(e => e.EntryID == entryID);

    // ---- extract ----

    /// <summary>Writes one entry under dir (with its path, or into dir itself), refusing paths that climb out.</summary>
    internal bool ExtractEntry(ZipEntry e, string dir, bool withPath)
    {
        string path = OutPath(e, dir, withPath);
        if (e.IsDirectory) { if (withPath) Directory.CreateDirectory(path); return true; }
        if (File.Exists(path) && !OverwriteExisting) return true;
        long size = e.UncompressedLength64, comp = e.CompressedLength64;
        if (Fire("ToBeUnzipped", path, comp, size, false)) return true;
        var content = e.Content();
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
        File.WriteAllBytes(path, content);
        File.SetLastWriteTimeUtc(path, e.Dt);
        ThrowIfAborted(Fire("FileUnzipped", path, comp, (long)content.Length, false));
        return true;
    }

    static string OutPath(ZipEntry e, string dir, bool withPath)
    {
        string name = e.FileName.TrimStart('/');
        if (name.Split('/').Contains("..")) throw new InvalidDataException("entry path climbs out of the directory: " + e.FileName);
        return Path.Combine(dir, withPath ? name : Path.GetFileName(name.TrimEnd('/')));
    }

    /// <summary>Whether the entry is newer than its file under dir (or that file is missing).</summary>
    static bool Newer(ZipEntry e, string dir)
    {
        string p = OutPath(e, dir, true);
        return e.IsDirectory ? !Directory.Exists(p) : !File.Exists(p) || e.Dt > File.GetLastWriteTimeUtc(p);
    }

    int UnzipWhere(string dir, string pattern, bool withPath, bool newerOnly = false)
    {
        Fire("UnzipBegin");
        try
        {
            Directory.CreateDirectory(dir);
            var list = Entries.Where(e => (pattern == null || Matches(e.FileName, pattern)) && (!newerOnly || Newer(e, dir))).ToList();
            int n = 0;
            foreach (var e in list)
            {
                ExtractEntry(e, dir, withPath);
                n++;
                ThrowIfAborted(PercentDone(n * 100 / list.Count));
            }
            return n;
        }
        finally { Fire("UnzipEnd"); }
    }

    /// <summary>Extracts every entry under dirPath; returns how many entries were unzipped (a failure throws: 0, LastMethodSuccess false).</summary>
    public int Unzip(string dirPath) => UnzipWhere(dirPath, null, true);
    public int UnzipInto(string dirPath) => UnzipWhere(dirPath, null, false);
    /// <summary>Extracts only the entries newer than their files under dirPath (or missing there); returns how many.</summary>
    public int UnzipNewer(string dirPath) => UnzipWhere(dirPath, null, true, true);
    public bool ExtractNewer(string dirPath) => UnzipNewer(dirPath) >= 0;
    public int UnzipMatching(string dirPath, string pattern, bool verbose) => UnzipWhere(dirPath, pattern, true);
    public int UnzipMatchingInto(string dirPath, string pattern, bool verbose) => UnzipWhere(dirPath, pattern, false);
    public bool Extract(string dirPath) => Unzip(dirPath) >= 0;
    public bool ExtractInto(string dirPath) => UnzipInto(dirPath) >= 0;
    public bool ExtractMatching(string dirPath, string pattern) => UnzipMatching(dirPath, pattern, false) >= 0;
    public bool ExtractOne(ZipEntry entry, string dirPath) => entry.Owner == this ? ExtractEntry(entry, dirPath, true) : Fail("the entry is not in this zip");
}
