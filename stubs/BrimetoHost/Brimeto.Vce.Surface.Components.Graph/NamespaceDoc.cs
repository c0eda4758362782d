// Stand-in for the namespace Brimeto.Vce.Surface.Components.Graph of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Surface.Components.Graph
{
    internal static class NamespaceDoc
    {
    }
}
