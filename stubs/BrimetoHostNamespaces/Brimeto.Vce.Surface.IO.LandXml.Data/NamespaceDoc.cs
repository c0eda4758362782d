// Stand-in for the namespace Brimeto.Vce.Surface.IO.LandXml.Data of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Surface.IO.LandXml.Data
{
    internal static class NamespaceDoc
    {
    }
}
