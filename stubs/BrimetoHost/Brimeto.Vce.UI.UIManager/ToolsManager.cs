// Stand-in for Brimeto.Vce.UI.UIManager.ToolsManager of the host application's SDK: the host's toolbars, here only the name of
// the icon set the commands draw their images from.
namespace Brimeto.Vce.UI.UIManager
{
    public class ToolsManager
    {
        /// <summary>The icon set in use (the host's default set).</summary>
        public string IconSetName { get; set; } = "Default";
    }
}
