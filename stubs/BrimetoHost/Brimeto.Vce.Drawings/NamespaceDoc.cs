// Stand-in for the namespace Brimeto.Vce.Drawings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Drawings
{
    internal static class NamespaceDoc
    {
    }
}
