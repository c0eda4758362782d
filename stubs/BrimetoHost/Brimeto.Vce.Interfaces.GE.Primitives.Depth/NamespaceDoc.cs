// Stand-in for the namespace Brimeto.Vce.Interfaces.GE.Primitives.Depth of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.GE.Primitives.Depth
{
    internal static class NamespaceDoc
    {
    }
}
