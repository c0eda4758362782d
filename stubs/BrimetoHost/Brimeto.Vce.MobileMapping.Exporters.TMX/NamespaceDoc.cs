// Stand-in for the namespace Brimeto.Vce.MobileMapping.Exporters.TMX of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Exporters.TMX
{
    internal static class NamespaceDoc
    {
    }
}
