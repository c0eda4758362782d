// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupStyle of the Infragistics WinForms controls: how an explorer bar group shows its content.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle
    {
        Default,
        ControlContainer,
        Office,
        Light,
        OutlookNavigationPane,
        ExplorerBarNavigationPane,
        FloatingOutlookGreen
    }
}
