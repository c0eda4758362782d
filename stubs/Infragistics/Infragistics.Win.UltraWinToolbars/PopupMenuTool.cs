// Stand-in for Infragistics.Win.UltraWinToolbars.PopupMenuTool of the Infragistics WinForms controls: a menu tool with the
// tools it shows.
namespace Infragistics.Win.UltraWinToolbars
{
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(() => ToolbarsManager); }

        /// <summary>The tools the menu shows.</summary>
        public ToolsCollection Tools { get; }

        /// <summary>The manager the menu belongs to.</summary>
        public UltraToolbarsManager ToolbarsManager { get; set; }
    }
}
