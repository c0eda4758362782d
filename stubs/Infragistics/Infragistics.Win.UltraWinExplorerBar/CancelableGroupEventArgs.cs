// Stand-in for Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs of the Infragistics WinForms controls: a group about to change, which a handler may stop.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class CancelableGroupEventArgs : CancelEventArgs
    {
        public CancelableGroupEventArgs() { }
        public CancelableGroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
        public UltraExplorerBarGroup Group { get; }
    }
}
