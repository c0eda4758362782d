// Stand-in for the namespace Brimeto.Vce.Interfaces.GE.Primitives of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.GE.Primitives
{
    internal static class NamespaceDoc
    {
    }
}
