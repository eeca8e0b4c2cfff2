// Stand-in for the native library cyviLin-9_5_0: PrivateKey, an RSA, EC or DSA private key held as
// the .NET algorithm object.
using System.Security.Cryptography;

namespace Native.Classes;

public partial class PrivateKey : NObj
{
    public AsymmetricAlgorithm Key;
}
