// Stand-in for Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>A group of the explorer bar is about to change; the handler may cancel it.</summary>
    public class CancelableGroupEventArgs : CancelEventArgs
    {
    }
}
