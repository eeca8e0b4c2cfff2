// Stand-in for the native library cyviLin-9_5_0: Bz2, bzip2 compression of files and memory through
// SharpZipLib's BZip2 streams.
using ICSharpCode.SharpZipLib.BZip2;

namespace Native.Classes;

public partial class Bz2 : NObj
{
    public byte[] CompressMemory(byte[] inData) => Compression.Into(this, inData, s => new BZip2OutputStream(s) { IsStreamOwner = false });
    public byte[] UncompressMemory(byte[] inData) => Compression.Through(this, inData, s => new BZip2InputStream(s));

    public bool CompressMemory(byte[] inData, ByteData outData) { outData.Data = CompressMemory(inData); return true; }
    public bool UncompressMemory(byte[] inData, ByteData outData) { outData.Data = UncompressMemory(inData); return true; }
    public byte[] CompressFileToMem(string inFilename) => CompressMemory(Compression.ReadFile(inFilename));
    public bool CompressFileToMem(string inFilename, ByteData outData) { outData.Data = CompressFileToMem(inFilename); return true; }
    public byte[] UncompressFileToMem(string inFilename) => UncompressMemory(Compression.ReadFile(inFilename));
    public bool UncompressFileToMem(string inFilename, ByteData outData) { outData.Data = UncompressFileToMem(inFilename); return true; }
    public bool CompressFile(string inFilename, string toPath) { File.WriteAllBytes(toPath, CompressFileToMem(inFilename)); return true; }
    public bool UncompressFile(string inFilename, string toPath) { File.WriteAllBytes(toPath, UncompressFileToMem(inFilename)); return true; }
    public bool CompressMemToFile(byte[] inData, string toPath) { File.WriteAllBytes(toPath, CompressMemory(inData)); return true; }
    public bool UncompressMemToFile(byte[] inData, string toPath) { File.WriteAllBytes(toPath, UncompressMemory(inData)); return true; }
}
