// Stand-in for Infragistics.Win.UltraWinToolbars.ListTool of the Infragistics WinForms controls: a tool that shows a list
// of items in a menu.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ListTool : ToolBase
    {
        public ListTool(string key) : base(key) { }

        public ListToolItemsCollection ListToolItems { get; } = new ListToolItemsCollection();

        /// <summary>How many items the menu shows before it scrolls.</summary>
        public int MaxItemsToDisplay { get; set; }
    }
}
