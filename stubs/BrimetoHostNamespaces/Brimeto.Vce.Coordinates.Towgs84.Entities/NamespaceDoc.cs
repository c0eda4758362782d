// Stand-in for the namespace Brimeto.Vce.Coordinates.Towgs84.Entities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Coordinates.Towgs84.Entities
{
    internal static class NamespaceDoc
    {
    }
}
