// Stand-in for Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs of the Infragistics WinForms controls: the
// tool whose drop-down is about to open.
namespace Infragistics.Win.UltraWinToolbars
{
    public class BeforeToolDropdownEventArgs : ToolEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }

        /// <summary>Set to keep the drop-down closed.</summary>
        public bool Cancel { get; set; }
    }
}
