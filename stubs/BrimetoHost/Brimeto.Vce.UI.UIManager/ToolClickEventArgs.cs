// Stand-in for Brimeto.Vce.UI.UIManager.ToolClickEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>Click of a toolbar tool (the toolbar's tool event, as the parts cast it).</summary>
    public class ToolClickEventArgs : Infragistics.Win.UltraWinToolbars.ToolEventArgs
    {
        public ToolClickEventArgs(Infragistics.Win.UltraWinToolbars.ToolBase tool) : base(tool) { Tool = tool; }
        public new Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; }
    }
}
