// Stand-in for the native library cyviLin-9_5_0: UnixCompress, the .Z (LZW) format of compress(1).
// Compression is the hand-written encoder in Compression.LzwCompress; reading goes through
// SharpZipLib's LzwInputStream; .tar.Z extraction through the shared tar reader.
using ICSharpCode.SharpZipLib.Lzw;

namespace Native.Classes;

public partial class UnixCompress : MemoryCodec
{
    public override byte[] CompressMemory(byte[] inData) => Compression.LzwCompress(this, inData ?? Array.Empty<byte>());

    public override byte[] UncompressMemory(byte[] inData)
    {
        if (inData.Length < 3 || inData[0] != 0x1F || inData[1] != 0x9D) throw new InvalidDataException("the data is not in Unix compress (.Z) format");
        return Compression.Through(this, inData, s => new LzwInputStream(s));
    }

    public bool CompressString(string inStr, string charset, ByteData outData) { outData.Data = CompressMemory(Codec.Charset(charset).GetBytes(inStr ?? "")); return true; }
    public bool CompressStringToFile(string inStr, string charset, string destPath) { File.WriteAllBytes(destPath, CompressMemory(Codec.Charset(charset).GetBytes(inStr ?? ""))); return true; }
    public string UncompressString(byte[] inCompressedData, string charset) => Codec.Charset(charset).GetString(UncompressMemory(inCompressedData));
    public string UncompressFileToString(string zFilename, string charset) => Codec.Charset(charset).GetString(UncompressFileToMem(zFilename));

    public bool UnTarZ(string zFilename, string destDir, bool bNoAbsolute) =>
        Compression.UnTar(this, new MemoryStream(UncompressFileToMem(zFilename)), destDir, bNoAbsolute);
}
