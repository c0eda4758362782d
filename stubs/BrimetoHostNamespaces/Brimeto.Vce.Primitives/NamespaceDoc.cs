// Stand-in for the namespace Brimeto.Vce.Primitives of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Primitives
{
    internal static class NamespaceDoc
    {
    }
}
