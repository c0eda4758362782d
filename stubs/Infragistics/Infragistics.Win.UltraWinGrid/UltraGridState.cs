// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridState of the Infragistics WinForms controls: the grid's state flags.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    [Flags]
    public enum UltraGridState : long
    {
        Row = 1,
        Cell = 2,
        InEdit = 4,
        RowDirty = 8,
    }
}
