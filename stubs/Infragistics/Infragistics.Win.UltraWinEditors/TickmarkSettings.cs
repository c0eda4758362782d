// Stand-in for Infragistics.Win.UltraWinEditors.TickmarkSettings of the Infragistics WinForms controls: the tick marks of a
// track bar (kept, not drawn).
namespace Infragistics.Win.UltraWinEditors
{
    public class TickmarkSettings
    {
        public int Frequency { get; set; }
        public DefaultableBoolean Visible { get; set; }
    }
}
