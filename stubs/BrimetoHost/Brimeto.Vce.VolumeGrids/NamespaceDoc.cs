// Stand-in for the namespace Brimeto.Vce.VolumeGrids of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.VolumeGrids
{
    internal static class NamespaceDoc
    {
    }
}
