// Stand-in for the native library cyviLin-9_5_0: BinData, a byte buffer filled from bytes, encoded
// text, strings in a charset or a file, and read back the same ways.
namespace Native.Classes;

public partial class BinData : NObj
{
    public byte[] Data = Array.Empty<byte>();

    public int NumBytes => Data.Length;

    bool Add(byte[] more) { Data = Data.Concat(more).ToArray(); return true; }

    public bool AppendBd(BinData binData) => Add(binData.Data);
    public bool AppendBinary(byte[] data) => Add(data ?? Array.Empty<byte>());
    public bool AppendBom(string charset) => Add(Codec.Bom(charset));
    public bool AppendEncoded(string encData, string encoding) => Add(Codec.Decode(encData, encoding));
    public bool AppendEncodedSb(StringBuilder sb, string encoding) => Add(Codec.Decode(sb.Text.ToString(), encoding));
    public bool AppendSb(StringBuilder sb, string charset) => Add(Codec.Charset(charset).GetBytes(sb.Text.ToString()));
    public bool AppendString(string str, string charset) => Add(Codec.Charset(charset).GetBytes(str ?? ""));

    public bool Clear() { Data = Array.Empty<byte>(); return true; }
    public bool SecureClear() { Array.Clear(Data); return Clear(); }
    public bool ContentsEqual(BinData binData) => Data.AsSpan().SequenceEqual(binData.Data);

    public bool GetBinary(ByteData outData) { outData.Data = Data.ToArray(); return true; }

    public bool GetBinaryChunk(int offset, int numBytes, ByteData outData)
    {
        if (offset < 0 || numBytes < 0 || offset > Data.Length) return Fail("chunk " + offset + "+" + numBytes + " is outside the " + Data.Length + " bytes");
        outData.Data = Data.AsSpan(offset, Math.Min(numBytes, Data.Length - offset)).ToArray();
        return true;
    }

    public string GetEncoded(string encoding) => Codec.Encode(Data, encoding);

    public string GetEncodedChunk(int offset, int numBytes, string encoding)
    {
        if (offset < 0 || numBytes < 0 || offset > Data.Length) return Fail<string>("chunk " + offset + "+" + numBytes + " is outside the " + Data.Length + " bytes");
        return Codec.Encode(Data.AsSpan(offset, Math.Min(numBytes, Data.Length - offset)).ToArray(), encoding);
    }

    public bool GetEncodedSb(string encoding, StringBuilder sb) { sb.Text.Append(GetEncoded(encoding)); return true; }

    public string GetString(string charset)
    {
        var bom = Codec.Bom(charset);
        int skip = bom.Length > 0 && Data.AsSpan().StartsWith(bom) ? bom.Length : 0;
        return Codec.Charset(charset).GetString(Data, skip, Data.Length - skip);
    }

    public bool LoadBinary(byte[] data) { Data = (data ?? Array.Empty<byte>()).ToArray(); return true; }
    public bool LoadEncoded(string encData, string encoding) { Data = Codec.Decode(encData, encoding); return true; }

    public bool LoadFile(string path)
    {
        if (!File.Exists(path)) return Fail("file not found: " + path);
        Data = File.ReadAllBytes(path);
        return true;
    }

    public bool RemoveChunk(int offset, int numBytes)
    {
        if (offset < 0 || numBytes < 0 || offset + numBytes > Data.Length) return Fail("chunk " + offset + "+" + numBytes + " is outside the " + Data.Length + " bytes");
        Data = Data.Take(offset).Concat(Data.Skip(offset + numBytes)).ToArray();
        return true;
    }

    public bool WriteFile(string path)
    {
        File.WriteAllBytes(path, Data);
        return true;
    }
}
