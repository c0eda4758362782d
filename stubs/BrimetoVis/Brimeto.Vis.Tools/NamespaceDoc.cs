// Stand-in for the namespace Brimeto.Vis.Tools of the host's Vis SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.Tools
{
    internal static class NamespaceDoc
    {
    }
}
