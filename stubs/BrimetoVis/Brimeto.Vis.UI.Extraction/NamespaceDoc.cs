// Stand-in for the namespace Brimeto.Vis.UI.Extraction of the host's Vis SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.UI.Extraction
{
    internal static class NamespaceDoc
    {
    }
}
