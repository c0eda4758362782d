// Stand-in for Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle of the Infragistics WinForms controls: when an explorer bar
// shows its scroll bars.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum ScrollbarStyle
    {
        Automatic,
        Never
    }
}
