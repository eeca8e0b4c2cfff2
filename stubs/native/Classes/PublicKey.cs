// Stand-in for the native library cyviLin-9_5_0: PublicKey, an RSA, EC or DSA public key held as
// the .NET algorithm object.
using System.Security.Cryptography;

namespace Native.Classes;

public partial class PublicKey : NObj
{
    public AsymmetricAlgorithm Key;
}
