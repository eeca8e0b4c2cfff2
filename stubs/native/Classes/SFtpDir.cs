// Stand-in for the native library cyviLin-9_5_0: SFtpDir, the listing of a remote directory that
// SFtp.ReadDir hands out.
namespace Native.Classes;

public partial class SFtpDir : NObj
{
    public List<SFtpFile> Files = new();

    public string OriginalPath { get; set; } = "";
    public int NumFilesAndDirs => Files.Count;

    SFtpFile At(int index) =>
        index >= 0 && index < Files.Count ? Files[index] : throw new ArgumentOutOfRangeException(nameof(index), "index " + index + " is outside the " + Files.Count + " entries");

    public string GetFilename(int index) => At(index).Filename;
    public SFtpFile GetFileObject(int index) => At(index);
}
