// Stand-in for Infragistics.Win.UltraWinToolbars.ButtonTool of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A toolbar or menu button, identified by its key.</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }
}
