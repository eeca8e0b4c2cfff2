// Stand-in for the native library cyviLin-9_5_0: Ntlm, the NTLM (MS-NLMP) Type 1/2/3 messages for
// a client and a server object: NTLMv2 (HMAC-MD5 over the MD4 password hash, MD4 from BouncyCastle)
// or NTLMv1 (DES), checking a Type 3 against the server's challenge, and decoding the messages.
using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Native.Classes;

public partial class Ntlm : NObj
{
    // MS-NLMP names the flag bits by letters A (bit 0) .. W (bit 31), skipping the reserved bits.
    static readonly int[] FlagBits = { 0, 1, 2, 4, 5, 6, 7, 9, 11, 12, 13, 15, 16, 17, 19, 20, 22, 23, 25, 29, 30, 31 };
    const string FlagLetters = "ABCDEFGHJKLMNOPQRSTUVW";

    public string ClientChallenge { get; set; } = "";
    public string ServerChallenge { get; set; } = "";
    public string DnsComputerName { get; set; } = "";
    public string DnsDomainName { get; set; } = "";
    public string NetBiosComputerName { get; set; } = "";
    public string NetBiosDomainName { get; set; } = "";
    public string Domain { get; set; } = "";
    public string Workstation { get; set; } = "";
    public string UserName { get; set; } = "";
    public string Password { get; set; } = "";
    public string TargetName { get; set; } = "";
    public string EncodingMode { get; set; } = "base64";
    public string Flags { get; set; } = "ABCHPSUW";
    public int NtlmVersion { get; set; } = 2;
    public int OemCodePage { get; set; } = 437;

    public bool SetFlag(string flagLetter, bool onOrOff)
    {
        char c = char.ToUpperInvariant(flagLetter.FirstOrDefault());
        if (!FlagLetters.Contains(c)) return Fail("Unknown flag letter " + flagLetter);
        var set = new SortedSet<char>(Flags.ToUpperInvariant());
        if (onOrOff) set.Add(c); else set.Remove(c);
        Flags = new string(set.ToArray());
        return true;
    }

    static uint FlagsToInt(string letters) =>
        letters.ToUpperInvariant().Aggregate(0u, (f, c) => FlagLetters.IndexOf(c) is int i and >= 0 ? f | (1u << FlagBits[i]) : f);

    static string IntToFlags(uint f) =>
        new string(FlagLetters.Where((c, i) => (f & (1u << FlagBits[i])) != 0).ToArray());

    byte[] Decode(string msg)
    {
        msg = msg.Trim();
        foreach (var p in new[] { "NTLM ", "Negotiate " }) if (msg.StartsWith(p, StringComparison.OrdinalIgnoreCase)) msg = msg[p.Length..].Trim();
        var b = Codec.Decode(msg, EncodingMode);
        if (b == null || b.Length < 12 || Encoding.ASCII.GetString(b, 0, 8) != "NTLMSSP\0") throw new FormatException("not an NTLM message");
        return b;
    }

    static int Type(byte[] m) => BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(8));
    static byte[] Field(byte[] m, int at)
    {
        if (m.Length < at + 8) return Array.Empty<byte>();
        int len = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(at)), off = BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(at + 4));
        return off + len <= m.Length ? m.AsSpan(off, len).ToArray() : throw new FormatException("bad NTLM field");
    }

    /// <summary>Builds a message: header fields (fixed bytes with the secbufs' places) then the payload.</summary>
    static byte[] Build(int type, int headerLen, Action<byte[]> fixedPart, params (int at, byte[] data)[] bufs)
    {
        var m = new byte[headerLen + bufs.Sum(b => b.data.Length)];
        Encoding.ASCII.GetBytes("NTLMSSP\0").CopyTo(m, 0);
        BinaryPrimitives.WriteInt32LittleEndian(m.AsSpan(8), type);
        fixedPart(m);
        int off = headerLen;
        foreach (var (at, data) in bufs)
        {
            BinaryPrimitives.WriteUInt16LittleEndian(m.AsSpan(at), (ushort)data.Length);
            BinaryPrimitives.WriteUInt16LittleEndian(m.AsSpan(at + 2), (ushort)data.Length);
            BinaryPrimitives.WriteInt32LittleEndian(m.AsSpan(at + 4), off);
            data.CopyTo(m, off);
            off += data.Length;
        }
        return m;
    }

    Encoding Oem => Codec.Charset(OemCodePage.ToString());
    static byte[] Utf16Le(string s) => Encoding.Unicode.GetBytes(s ?? "");
    string Str(byte[] b, uint flags) => (flags & 1) != 0 ? Encoding.Unicode.GetString(b) : Oem.GetString(b);

    public string GenType1()
    {
        uint f = FlagsToInt(Flags);
        byte[] dom = Oem.GetBytes(Domain), ws = Oem.GetBytes(Workstation);
        if (dom.Length > 0) f |= 1u << 12;
        if (ws.Length > 0) f |= 1u << 13;
        var m = Build(1, 32, m => BinaryPrimitives.WriteUInt32LittleEndian(m.AsSpan(12), f), (16, dom), (24, ws));
        return Codec.Encode(m, EncodingMode);
    }

    public string GenType2(string type1Msg)
    {
        var t1 = Decode(type1Msg);
        if (Type(t1) != 1) return Fail<string>("not a Type 1 message");
        uint f1 = BinaryPrimitives.ReadUInt32LittleEndian(t1.AsSpan(12));
        uint f = (FlagsToInt(Flags) & ~(1u << 12 | 1u << 13)) | 1u << 23;
        if ((f1 & 1) != 0) f = (f | 1) & ~2u; // Unicode when the client offers it
        byte[] ch = Challenge(ServerChallenge);
        ServerChallenge = Codec.Encode(ch, EncodingMode);
        var info = new MemoryStream();
        void Av(ushort id, byte[] v) { var h = new byte[4]; BinaryPrimitives.WriteUInt16LittleEndian(h, id); BinaryPrimitives.WriteUInt16LittleEndian(h.AsSpan(2), (ushort)v.Length); info.Write(h); info.Write(v); }
        Av(2, Utf16Le(NetBiosDomainName)); Av(1, Utf16Le(NetBiosComputerName)); Av(4, Utf16Le(DnsDomainName)); Av(3, Utf16Le(DnsComputerName));
        var ts = new byte[8]; BinaryPrimitives.WriteInt64LittleEndian(ts, System.DateTime.UtcNow.ToFileTimeUtc()); Av(7, ts);
        Av(0, Array.Empty<byte>());
        byte[] target = (f & 1) != 0 ? Utf16Le(TargetName) : Oem.GetBytes(TargetName);
        var m = Build(2, 48, m => { BinaryPrimitives.WriteUInt32LittleEndian(m.AsSpan(20), f); ch.CopyTo(m, 24); }, (12, target), (40, info.ToArray()));
        return Codec.Encode(m, EncodingMode);
    }

    byte[] Challenge(string enc)
    {
        if (enc == "") return RandomNumberGenerator.GetBytes(8);
        var b = Codec.Decode(enc, EncodingMode);
        return b?.Length == 8 ? b : throw new FormatException("a challenge must be 8 bytes in the EncodingMode encoding");
    }

    static byte[] Md4(byte[] data)
    {
        var d = new Org.BouncyCastle.Crypto.Digests.MD4Digest();
        d.BlockUpdate(data, 0, data.Length);
        var o = new byte[16];
        d.DoFinal(o, 0);
        return o;
    }

    static byte[] NtOwfV2(string user, string domain, string password) =>
        HMACMD5.HashData(Md4(Utf16Le(password)), Utf16Le(user.ToUpperInvariant() + domain));

    /// <summary>NTLMv1: the 16-byte hash, zero-padded to 21, DES-encrypts the challenge with each 7-byte third.</summary>
    static byte[] DesL(byte[] hash16, byte[] challenge)
    {
        var k = new byte[21];
        hash16.CopyTo(k, 0);
        var o = new byte[24];
        for (int i = 0; i < 3; i++)
        {
            var key = new byte[8];
            ulong v = 0;
            for (int j = 0; j < 7; j++) v = v << 8 | k[i * 7 + j];
            for (int j = 0; j < 8; j++) key[j] = (byte)((v >> (49 - 7 * j) & 0x7F) << 1);
            using var des = DES.Create();
            des.Key = key;
            des.EncryptEcb(challenge, PaddingMode.None).CopyTo(o, i * 8);
        }
        return o;
    }

    public string GenType3(string type2Msg)
    {
        var t2 = Decode(type2Msg);
        if (Type(t2) != 2 || t2.Length < 32) return Fail<string>("not a Type 2 message");
        uint f = BinaryPrimitives.ReadUInt32LittleEndian(t2.AsSpan(20)) & (FlagsToInt(Flags) | 1u << 23 | 1u << 16 | 1u << 17);
        byte[] sc = t2.AsSpan(24, 8).ToArray(), info = t2.Length >= 48 ? Field(t2, 40) : Array.Empty<byte>();
        byte[] lm, nt;
        if (NtlmVersion == 1)
        {
            nt = DesL(Md4(Utf16Le(Password)), sc);
            lm = nt;
        }
        else
        {
            byte[] cc = Challenge(ClientChallenge), key = NtOwfV2(UserName, Domain, Password);
            var temp = new MemoryStream();
            temp.Write(new byte[] { 1, 1, 0, 0, 0, 0, 0, 0 });
            var ts = new byte[8]; BinaryPrimitives.WriteInt64LittleEndian(ts, System.DateTime.UtcNow.ToFileTimeUtc()); temp.Write(ts);
            temp.Write(cc); temp.Write(new byte[4]); temp.Write(info); temp.Write(new byte[4]);
            byte[] blob = temp.ToArray();
            nt = HMACMD5.HashData(key, sc.Concat(blob).ToArray()).Concat(blob).ToArray();
            lm = HMACMD5.HashData(key, sc.Concat(cc).ToArray()).Concat(cc).ToArray();
        }
        bool uni = (f & 1) != 0;
        byte[] S(string s) => uni ? Utf16Le(s) : Oem.GetBytes(s);
        var m = Build(3, 64, m => BinaryPrimitives.WriteUInt32LittleEndian(m.AsSpan(60), f),
            (12, lm), (20, nt), (28, S(Domain)), (36, S(UserName)), (44, S(Workstation)), (52, Array.Empty<byte>()));
        return Codec.Encode(m, EncodingMode);
    }

    /// <summary>Server side: reads the Type 3 fields and, when this object has a Password, checks the response against ServerChallenge.</summary>
    public bool LoadType3(string type3Msg)
    {
        var t3 = Decode(type3Msg);
        if (Type(t3) != 3 || t3.Length < 64) return Fail("not a Type 3 message");
        uint f = BinaryPrimitives.ReadUInt32LittleEndian(t3.AsSpan(60));
        Domain = Str(Field(t3, 28), f);
        UserName = Str(Field(t3, 36), f);
        Workstation = Str(Field(t3, 44), f);
        Flags = IntToFlags(f);
        if (Password == "") return true;
        if (ServerChallenge == "") return Fail("No ServerChallenge to check the Type 3 response against.");
        byte[] sc = Challenge(ServerChallenge), nt = Field(t3, 20);
        bool ok = nt.Length == 24
            ? CryptographicOperations.FixedTimeEquals(nt, DesL(Md4(Utf16Le(Password)), sc))
            : nt.Length > 16 && CryptographicOperations.FixedTimeEquals(nt.AsSpan(0, 16), HMACMD5.HashData(NtOwfV2(UserName, Domain, Password), sc.Concat(nt.Skip(16)).ToArray()));
        return ok || Fail("The Type 3 response does not match the password for " + UserName + ".");
    }

    /// <summary>True when both Type 3 messages name the same user, domain, workstation and flags.</summary>
    public bool CompareType3(string msg1, string msg2)
    {
        string Key(string s) { var t = Decode(s); uint f = BinaryPrimitives.ReadUInt32LittleEndian(t.AsSpan(60)); return string.Join("\n", f, Str(Field(t, 28), f), Str(Field(t, 36), f), Str(Field(t, 44), f)); }
        return Key(msg1) == Key(msg2);
    }

    public string ParseType1(string type1Msg)
    {
        var m = Decode(type1Msg);
        if (Type(m) != 1) return Fail<string>("not a Type 1 message");
        uint f = BinaryPrimitives.ReadUInt32LittleEndian(m.AsSpan(12));
        return Xml("Type1", ("flags", IntToFlags(f)), ("domain", Oem.GetString(Field(m, 16))), ("workstation", Oem.GetString(Field(m, 24))));
    }

    public string ParseType2(string type2Msg)
    {
        var m = Decode(type2Msg);
        if (Type(m) != 2) return Fail<string>("not a Type 2 message");
        uint f = BinaryPrimitives.ReadUInt32LittleEndian(m.AsSpan(20));
        var items = new List<(string, string)> { ("flags", IntToFlags(f)), ("targetName", Str(Field(m, 12), f)), ("serverChallenge", Codec.Encode(m.AsSpan(24, 8).ToArray(), "hex")) };
        var info = m.Length >= 48 ? Field(m, 40) : Array.Empty<byte>();
        for (int i = 0; i + 4 <= info.Length;)
        {
            int id = BinaryPrimitives.ReadUInt16LittleEndian(info.AsSpan(i)), len = BinaryPrimitives.ReadUInt16LittleEndian(info.AsSpan(i + 2));
            var v = info.AsSpan(i + 4, len);
            string name = id switch { 1 => "netBiosComputerName", 2 => "netBiosDomainName", 3 => "dnsComputerName", 4 => "dnsDomainName", 7 => "timestamp", _ => null };
            if (name != null) items.Add((name, id == 7 ? System.DateTime.FromFileTimeUtc(BinaryPrimitives.ReadInt64LittleEndian(v)).ToString("o") : Encoding.Unicode.GetString(v)));
            if (id == 0) break;
            i += 4 + len;
        }
        return Xml("Type2", items.ToArray());
    }

    public string ParseType3(string type3Msg)
    {
        var m = Decode(type3Msg);
        if (Type(m) != 3) return Fail<string>("not a Type 3 message");
        uint f = BinaryPrimitives.ReadUInt32LittleEndian(m.AsSpan(60));
        return Xml("Type3", ("flags", IntToFlags(f)), ("domain", Str(Field(m, 28), f)), ("user", Str(Field(m, 36), f)), ("workstation", Str(Field(m, 44), f)),
            ("lmResponse", Codec.Encode(Field(m, 12), "hex")), ("ntResponse", Codec.Encode(Field(m, 20), "hex")));
    }

    static string Xml(string root, params (string name, string value)[] items) =>
        new System.Xml.Linq.XElement(root, items.Select(i => new System.Xml.Linq.XElement(i.name, i.value))).ToString();
}
