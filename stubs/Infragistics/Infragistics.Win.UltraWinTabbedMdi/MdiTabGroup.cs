// Stand-in for Infragistics.Win.UltraWinTabbedMdi.MdiTabGroup of the Infragistics WinForms controls: a group of MDI tabs shown side by side with the others.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabGroup
    {
        public List<MdiTab> Tabs { get; } = new List<MdiTab>();

        /// <summary>The group's size across the tab area, in pixels.</summary>
        public int ClientExtent { get; set; }
    }
}
