// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler of the Infragistics WinForms controls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupCollapsedEventHandler(object sender, GroupEventArgs e);
}
