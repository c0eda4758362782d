// Stand-in for the namespace Brimeto.Vce.UI.GeometryRenderers.Surface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.GeometryRenderers.Surface
{
    internal static class NamespaceDoc
    {
    }
}
