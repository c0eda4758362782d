// Stand-in for Infragistics.Win.UltraWinToolbars.ToolClickEventArgs of the Infragistics WinForms controls (the type the commands' ToolClick overrides name): a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Click of a toolbar tool (a tool event: the parts cast it to one).</summary>
    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
    }
}
