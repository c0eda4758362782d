// Stand-in for Infragistics.Win.UltraWinToolbars.StateButtonTool of the Infragistics WinForms controls: a toolbar button that
// stays pressed (checked) or not.
namespace Infragistics.Win.UltraWinToolbars
{
    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key) : base(key) { }

        public bool Checked { get; set; }
    }
}
