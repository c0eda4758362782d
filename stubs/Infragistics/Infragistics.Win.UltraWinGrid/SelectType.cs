// Stand-in for Infragistics.Win.UltraWinGrid.SelectType of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum SelectType
    {
        Default,
        None,
        Single,
        Extended,
        SingleAutoDrag,
        ExtendedAutoDrag,
    }
}
