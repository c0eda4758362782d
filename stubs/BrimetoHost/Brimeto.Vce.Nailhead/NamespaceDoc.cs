// Stand-in for the namespace Brimeto.Vce.Nailhead of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Nailhead
{
    internal static class NamespaceDoc
    {
    }
}
