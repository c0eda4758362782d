// Stand-in for the namespace Brimeto.Vce.UI.GeometryRenderers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.GeometryRenderers
{
    internal static class NamespaceDoc
    {
    }
}
