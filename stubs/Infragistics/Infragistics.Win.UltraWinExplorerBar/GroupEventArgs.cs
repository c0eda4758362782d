// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupEventArgs of the Infragistics WinForms controls: a group that changed.
using System;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs() { }
        public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
        public UltraExplorerBarGroup Group { get; }
    }
}
