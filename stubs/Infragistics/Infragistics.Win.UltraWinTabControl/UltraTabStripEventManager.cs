// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabStripEventManager of the Infragistics WinForms controls (not served): whether a tab strip raises its events.
namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabStripEventManager
    {
        public bool AllEventsEnabled { get; set; } = true;
    }
}
