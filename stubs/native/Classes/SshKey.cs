// Stand-in for the native library cyviLin-9_5_0: SshKey, an SSH key pair (or public key) held as
// the .NET algorithm object, with its comment.
using System.Security.Cryptography;

namespace Native.Classes;

public partial class SshKey : NObj
{
    public AsymmetricAlgorithm Key;
    public string Comment { get; set; } = "";
}
