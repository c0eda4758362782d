// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridOverride of the Infragistics WinForms controls: settings that apply to the grid's bands, rows and cells.

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridOverride
    {
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public Appearance RowAlternateAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public int RowSelectorWidth { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
    }
}
