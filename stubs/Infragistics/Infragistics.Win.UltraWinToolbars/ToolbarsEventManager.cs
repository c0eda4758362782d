// Stand-in for Infragistics.Win.UltraWinToolbars.ToolbarsEventManager of the Infragistics WinForms controls: whether a
// toolbars manager raises its tool events.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarsEventManager
    {
        /// <summary>False while tools are changed by code, so their events are not raised.</summary>
        public bool AllEventsEnabled { get; set; } = true;
    }
}
