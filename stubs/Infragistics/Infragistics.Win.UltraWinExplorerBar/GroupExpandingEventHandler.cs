// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupExpandingEventHandler of the Infragistics WinForms controls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupExpandingEventHandler(object sender, CancelableGroupEventArgs e);
}
