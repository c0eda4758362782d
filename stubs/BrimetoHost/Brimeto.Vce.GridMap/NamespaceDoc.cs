// Stand-in for the namespace Brimeto.Vce.GridMap of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GridMap
{
    internal static class NamespaceDoc
    {
    }
}
