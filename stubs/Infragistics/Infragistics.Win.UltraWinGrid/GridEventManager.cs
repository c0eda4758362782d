// Stand-in for Infragistics.Win.UltraWinGrid.GridEventManager of the Infragistics WinForms controls: switches the grid's events on and off.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class GridEventManager
    {
        private readonly HashSet<EventGroups> disabled = new HashSet<EventGroups>();

        /// <summary>Whether the grid raises its events.</summary>
        public bool AllEventsEnabled
        {
            get => !disabled.Contains(EventGroups.AllEvents);
            set => SetEnabled(EventGroups.AllEvents, value);
        }

        public void SetEnabled(EventGroups group, bool enabled)
        {
            if (enabled) disabled.Remove(group);
            else disabled.Add(group);
        }

        public bool IsEnabled(EventGroups group) => !disabled.Contains(EventGroups.AllEvents) && !disabled.Contains(group);
    }
}
