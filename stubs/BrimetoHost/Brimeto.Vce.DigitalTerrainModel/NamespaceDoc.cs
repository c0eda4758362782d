// Stand-in for the namespace Brimeto.Vce.DigitalTerrainModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DigitalTerrainModel
{
    internal static class NamespaceDoc
    {
    }
}
