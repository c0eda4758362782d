// XEntityType, the kind of cross-section object CreateXSection sorts by. Its kinds are the
// graph item kinds the files' XEntity.Type holds, as the names and the command that fills CreateXSection
// (027's CreateXSectionCadDrawingsUI) show: lines (XLine, made as GraphItemType.Line, first named XLine), grid lines (XGrid),
// the sheet texts that name a section's station (XText), and the grid texts, the values a chart's legend reads (XLegend).
namespace Takeoff.Reports
{
    public static class XEntityType
    {
        public const GraphItemType XLine = GraphItemType.Line;
        public const GraphItemType XGrid = GraphItemType.Grid;
        public const GraphItemType XText = GraphItemType.gtSheetText;
        public const GraphItemType XLegend = GraphItemType.gtGridText;
    }
}
