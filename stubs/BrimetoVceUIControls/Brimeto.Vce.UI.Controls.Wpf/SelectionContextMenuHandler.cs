// Stand-in for Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler of the host application: the member selection's options
// menu, built from the host's selection commands less the excluded ones.
namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class SelectionContextMenuHandler : Brimeto.Sdk.UI.IProvideSelectionMenuItems
    {
        /// <summary>The keys of the commands left out of the menu, separated by '|'.</summary>
        public string ExcludedCommands { get; set; } = string.Empty;

        public bool IsExcluded(string commandKey) => System.Array.IndexOf(ExcludedCommands.Split('|'), commandKey) >= 0;

        /// <summary>Whether the menu offers the advanced selection command.</summary>
        public bool IncludeAdvanceSelect { get; set; } = true;

        /// <summary>The menu's items: the host's selection commands (the stand-in has none) less the excluded ones.</summary>
        public Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetSelectionContextMenuItems() => new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
    }
}
