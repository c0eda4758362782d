// Stand-in for Infragistics.Win.UltraWinGrid.AddNewBoxStyle of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum AddNewBoxStyle
    {
        Full,
        Compact,
    }
}
