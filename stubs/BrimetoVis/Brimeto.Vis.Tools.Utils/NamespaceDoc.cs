// Stand-in for the namespace Brimeto.Vis.Tools.Utils of the host's Vis SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.Tools.Utils
{
    internal static class NamespaceDoc
    {
    }
}
