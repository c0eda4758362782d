// Stand-in for the namespace Brimeto.Vce.Grid of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Grid
{
    internal static class NamespaceDoc
    {
    }
}
