// Stand-in for the namespace Brimeto.Vce.Geometry.Exceptions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Geometry.Exceptions
{
    internal static class NamespaceDoc
    {
    }
}
