// Stand-in for Infragistics.Win.UltraWinGrid.BandsCollection of the Infragistics WinForms controls: the bands of a grid layout.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class BandsCollection : List<UltraGridBand>
    {
    }
}
