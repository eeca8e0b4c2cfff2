// Stand-in for the native library cyviLin-9_5_0: Xml, an XML document or element that XmlDSig and
// Xmp hand out and take in.
using System.Xml.Linq;

namespace Native.Classes;

public partial class Xml : NObj
{
    public XElement Root = new("root");

    public string GetXml() => Root.ToString();
}
