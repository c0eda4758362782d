// Stand-in for the namespace Brimeto.Vce.Internal.Geometry of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Internal.Geometry
{
    internal static class NamespaceDoc
    {
    }
}
