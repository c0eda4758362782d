// Stand-in for the namespace Brimeto.Vce.CoordinateConversions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.CoordinateConversions
{
    internal static class NamespaceDoc
    {
    }
}
