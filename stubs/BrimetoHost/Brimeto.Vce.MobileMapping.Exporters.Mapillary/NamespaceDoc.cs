// Stand-in for the namespace Brimeto.Vce.MobileMapping.Exporters.Mapillary of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Exporters.Mapillary
{
    internal static class NamespaceDoc
    {
    }
}
