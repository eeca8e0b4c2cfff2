// Stand-in for the native library cyviLin-9_5_0: CkByteData, the byte buffer that the wrapper
// passes in and reads back. getData hands out a copy in unmanaged memory, kept until the next
// getData or the release.
using System.Runtime.InteropServices;

namespace Native.Classes;

public partial class ByteData : NObj
{
    public byte[] Data = Array.Empty<byte>();
    nint copy;

    public uint GetSize() => (uint)Data.Length;

    public nint GetData()
    {
        FreeCopy();
        copy = Marshal.AllocHGlobal(Math.Max(1, Data.Length));
        Marshal.Copy(Data, 0, copy, Data.Length);
        return copy;
    }

    public void BorrowData(nint bytes, uint numBytes)
    {
        Data = new byte[numBytes];
        if (numBytes > 0) Marshal.Copy(bytes, Data, 0, (int)numBytes);
    }

    void FreeCopy()
    {
        if (copy != 0) Marshal.FreeHGlobal(copy);
        copy = 0;
    }

    public override void Released() => FreeCopy();
}
