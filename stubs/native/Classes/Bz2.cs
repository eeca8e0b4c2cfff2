// Stand-in for the native library cyviLin-9_5_0: Bz2, bzip2 compression of files and memory through
// SharpZipLib's BZip2 streams.
using ICSharpCode.SharpZipLib.BZip2;

namespace Native.Classes;

public partial class Bz2 : MemoryCodec
{
    public override byte[] CompressMemory(byte[] inData) => Compression.Into(this, inData, s => new BZip2OutputStream(s) { IsStreamOwner = false });
    public override byte[] UncompressMemory(byte[] inData) => Compression.Through(this, inData, s => new BZip2InputStream(s));
}
