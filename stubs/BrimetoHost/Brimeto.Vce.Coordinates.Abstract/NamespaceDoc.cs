// Stand-in for the namespace Brimeto.Vce.Coordinates.Abstract of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Coordinates.Abstract
{
    internal static class NamespaceDoc
    {
    }
}
