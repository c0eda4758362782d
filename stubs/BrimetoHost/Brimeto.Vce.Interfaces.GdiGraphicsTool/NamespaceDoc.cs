// Stand-in for the namespace Brimeto.Vce.Interfaces.GdiGraphicsTool of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.GdiGraphicsTool
{
    internal static class NamespaceDoc
    {
    }
}
