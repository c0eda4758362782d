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
        /// <summary>
        /// Appearance properties other than DataErrorCellAppearance start null here; Infragistics
        /// creates them on first read.
        /// </summary>
        public Appearance RowAlternateAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public int RowSelectorWidth { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }

        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }

        public Appearance DataErrorCellAppearance { get; set; } = new Appearance();
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
    }
}
