// Stand-in for Brimeto.Vce.UI.UIManager.ToolClickEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>Click of a toolbar tool.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(Infragistics.Win.UltraWinToolbars.ToolBase tool) { Tool = tool; }
        public Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; }
    }
}
