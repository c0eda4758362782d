// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridCell of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A cell of a grid row.</summary>
    public class UltraGridCell
    {
    }
}
