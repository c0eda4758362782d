// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler of the Infragistics WinForms controls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupCollapsingEventHandler(object sender, CancelableGroupEventArgs e);
}
