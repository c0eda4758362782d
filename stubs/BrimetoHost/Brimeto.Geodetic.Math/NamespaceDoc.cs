// Stand-in for the namespace Brimeto.Geodetic.Math of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Geodetic.Math
{
    internal static class NamespaceDoc
    {
    }
}
