// The panel of OptimizeSurfaceReportCmd. It is made with its command and hands the toolbar's clicks on; nothing else of
// it is called.
using Brimeto.Vce.UI.BaseCommands;
using Infragistics.Win.UltraWinToolbars;

namespace GARTEBEX.UI.Commands
{
    public class OptimizeSurfaceReportCmdUI : HighlightingCommandUI
    {
        public OptimizeSurfaceReportCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
        }

        internal void ToolClick(ToolClickEventArgs e)
        {
        }
    }
}
