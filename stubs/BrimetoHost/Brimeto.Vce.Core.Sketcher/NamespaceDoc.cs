// Stand-in for the namespace Brimeto.Vce.Core.Sketcher of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Sketcher
{
    internal static class NamespaceDoc
    {
    }
}
