// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbar of the Infragistics WinForms controls: a toolbar: its tools and where it docks.
namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbar
    {
        public UltraToolbar(string key)
        {
            Key = key;
            NonInheritedTools = new ToolsCollection(() => null);
        }

        public string Key { get; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public bool Visible { get; set; } = true;
        public string Text { get; set; }

        /// <summary>The toolbar's own tools.</summary>
        public ToolsCollection NonInheritedTools { get; }
    }
}
