// Stand-in for the namespace Brimeto.Vce.Graphics.SnappingElements.Linework of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Graphics.SnappingElements.Linework
{
    internal static class NamespaceDoc
    {
    }
}
