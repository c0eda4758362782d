// Stand-in for Infragistics.Win.UltraWinTabbedMdi.MdiTabSettings of the Infragistics WinForms controls: how a tab looks.
using System.Drawing;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabSettings
    {
        /// <summary>The tab's colour, and its colour while it is selected.</summary>
        public Color TabColor { get; set; }
        public Color SelectedTabColor { get; set; }
    }
}
