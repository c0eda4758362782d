// Stand-in for the namespace Brimeto.Vce.Sketcher of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Sketcher
{
    internal static class NamespaceDoc
    {
    }
}
