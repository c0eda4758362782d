// Stand-in for Infragistics.Win.UltraWinGrid.BeforeSortChangeEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band)
        {
            Band = band;
        }

        public UltraGridBand Band { get; }
    }
}
