// Stand-in for the namespace Brimeto.Vce.SnapIn.VisualizableEntities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SnapIn.VisualizableEntities
{
    internal static class NamespaceDoc
    {
    }
}
