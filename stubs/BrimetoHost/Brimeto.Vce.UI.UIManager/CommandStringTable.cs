// Stand-in for Brimeto.Vce.UI.UIManager.CommandStringTable of the host application: the host's lists of command keys
// (separated by '|') that panels leave out of their selection menus.
namespace Brimeto.Vce.UI.UIManager
{
    public static class CommandStringTable
    {
        /// <summary>The zoom commands of the selection menu, which a point cloud selection in a sub-command leaves out.</summary>
        public const string ScanningPointCloudsSelectionSubCmd = "ZoomToSelection|ZoomExtents";
    }
}
