// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupEventArgs of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>A group of the explorer bar changed (expanded, collapsed, clicked).</summary>
    public class GroupEventArgs : EventArgs
    {
    }
}
