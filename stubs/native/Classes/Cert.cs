// Stand-in for the native library cyviLin-9_5_0: Cert, an X.509 certificate, with its private key
// attached when one is known.
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

public partial class Cert : NObj
{
    public X509Certificate2 X509;
}
