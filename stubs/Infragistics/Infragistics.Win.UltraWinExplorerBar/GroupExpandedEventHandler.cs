// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler of the Infragistics WinForms controls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupExpandedEventHandler(object sender, GroupEventArgs e);
}
