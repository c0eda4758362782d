// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridRow of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A row of the grid.</summary>
    public class UltraGridRow
    {
    }
}
