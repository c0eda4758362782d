// Stand-in for Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler of the host application: the member selection's options
// menu, built from the host's selection commands less the excluded ones.
namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class SelectionContextMenuHandler
    {
        /// <summary>The keys of the commands left out of the menu, separated by '|'.</summary>
        public string ExcludedCommands { get; set; } = string.Empty;

        public bool IsExcluded(string commandKey) => System.Array.IndexOf(ExcludedCommands.Split('|'), commandKey) >= 0;
    }
}
