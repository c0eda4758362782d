// Stand-in for Microsoft.Office.Interop.Excel.XlHAlign (spreadsheet automation): horizontal alignment of cells.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignLeft = 1,
        xlHAlignCenter = 2,
        xlHAlignRight = 3,
        xlHAlignCenterAcrossSelection = 4,
    }
}
