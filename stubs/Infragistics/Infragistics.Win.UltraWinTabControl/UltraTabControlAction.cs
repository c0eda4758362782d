// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabControlAction of the Infragistics WinForms controls: the actions a tab control performs.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlAction
    {
        SelectNextTab,
        SelectPreviousTab
    }
}
