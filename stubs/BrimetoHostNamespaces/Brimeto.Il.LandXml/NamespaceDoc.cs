// Stand-in for the namespace Brimeto.Il.LandXml of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Il.LandXml
{
    internal static class NamespaceDoc
    {
    }
}
