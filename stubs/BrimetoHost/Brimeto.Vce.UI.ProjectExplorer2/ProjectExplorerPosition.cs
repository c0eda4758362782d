// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.ProjectExplorerPosition of the host application's SDK: where the project explorer places its root nodes (their order).
namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public static class ProjectExplorerPosition
    {
        public const int MobileMapping = 900;
    }
}
