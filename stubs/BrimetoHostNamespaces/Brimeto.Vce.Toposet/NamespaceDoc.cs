// Stand-in for the namespace Brimeto.Vce.Toposet of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Toposet
{
    internal static class NamespaceDoc
    {
    }
}
