// Stand-in for the namespace Brimeto.Vis.Commands of the host's Vis SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.Commands
{
    internal static class NamespaceDoc
    {
    }
}
