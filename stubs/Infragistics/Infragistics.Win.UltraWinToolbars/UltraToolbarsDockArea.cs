// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea of the Infragistics WinForms controls: the strip along a side of a form where a toolbars manager docks its toolbars (a plain panel).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsDockArea : Panel
    {
        /// <summary>The manager whose toolbars dock here.</summary>
        public UltraToolbarsManager ToolbarsManager { get; set; }

        /// <summary>The side the area runs along; docks the panel there.</summary>
        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
            }
        }

        private DockedPosition dockedPosition;
    }
}
