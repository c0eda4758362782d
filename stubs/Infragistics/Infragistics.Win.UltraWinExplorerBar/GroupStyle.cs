// Stand-in for Infragistics.Win.UltraWinExplorerBar.GroupStyle of the Infragistics WinForms controls: how a group of the
// explorer bar shows its content.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle
    {
        Default,
        ControlContainer,
        ExplorerBarStandard,
        ListView,
        Office2003,
        Office2007,
        UltraToolbar,
        Office,
        Light,
        OutlookNavigationPane,
        ExplorerBarNavigationPane,
        FloatingOutlookGreen,
        UltraOutlook,
        ExplorerBar,
        Office2007Outlook,
        /// <summary>A plain group with its items listed (the spot elevation panel's).</summary>
        Standard
    }
}
