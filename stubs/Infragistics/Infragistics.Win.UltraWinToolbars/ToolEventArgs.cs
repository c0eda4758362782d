// Stand-in for Infragistics.Win.UltraWinToolbars.ToolEventArgs of the Infragistics WinForms controls: the tool an event is about.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }
}
