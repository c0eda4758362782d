// Stand-in for Infragistics.Win.UltraWinGrid.BandEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band)
        {
            Band = band;
        }

        public UltraGridBand Band { get; }
    }
}
