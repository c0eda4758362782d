// Stand-in for Infragistics.Win.UltraWinGrid.EventGroups of the Infragistics WinForms controls: groups of grid events that can be switched off together.
namespace Infragistics.Win.UltraWinGrid
{
    public enum EventGroups
    {
        AllEvents,
        BeforeEvents,
        AfterEvents,
        InProgressEvents,
    }
}
