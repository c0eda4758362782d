// Stand-in for Infragistics.Win.UltraWinGrid.ViewStyle of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyle
    {
        SingleBand,
        MultiBand,
    }
}
