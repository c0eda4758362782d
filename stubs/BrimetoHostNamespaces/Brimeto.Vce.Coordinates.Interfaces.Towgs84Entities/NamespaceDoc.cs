// Stand-in for the namespace Brimeto.Vce.Coordinates.Interfaces.Towgs84Entities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Coordinates.Interfaces.Towgs84Entities
{
    internal static class NamespaceDoc
    {
    }
}
