// Stand-in for Brimeto.Vce.UI.Controls.SelectionContextMenuHandler of the host application: the views' selection context menu
// while a command panel is shown, built from the host's selection commands less the excluded ones.
namespace Brimeto.Vce.UI.Controls
{
    public class SelectionContextMenuHandler
    {
        /// <summary>The keys of the commands left out of the menu, separated by ';'.</summary>
        public string ExcludedCommands { get; set; } = string.Empty;

        public bool IsExcluded(string commandKey) => System.Array.IndexOf(ExcludedCommands.Split(';'), commandKey) >= 0;

        /// <summary>Whether the menu offers the advanced selection command.</summary>
        public bool IncludeAdvanceSelect { get; set; } = true;
    }
}
