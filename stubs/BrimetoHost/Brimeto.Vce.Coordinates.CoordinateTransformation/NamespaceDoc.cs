// Stand-in for the namespace Brimeto.Vce.Coordinates.CoordinateTransformation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Coordinates.CoordinateTransformation
{
    internal static class NamespaceDoc
    {
    }
}
