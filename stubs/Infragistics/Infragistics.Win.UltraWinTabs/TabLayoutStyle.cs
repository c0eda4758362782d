// Stand-in for Infragistics.Win.UltraWinTabs.TabLayoutStyle of the Infragistics WinForms controls (not served): how tabs are laid out.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle
    {
        SingleRowAutoSize,
        MultiRowAutoSize,
        SingleRowFixed,
        MultiRowFixed,
        SingleRowTabsPerRow,
        MultiRowTabsPerRow,
        SingleRowSizeToFit,
        MultiRowSizeToFit,
    }
}
