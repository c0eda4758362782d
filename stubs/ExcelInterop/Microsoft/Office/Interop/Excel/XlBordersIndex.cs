// Stand-in for Microsoft.Office.Interop.Excel.XlBordersIndex (spreadsheet automation): which border of a range.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex
    {
        xlEdgeLeft = 1,
        xlEdgeTop = 2,
        xlEdgeBottom = 3,
        xlEdgeRight = 4,
        xlInsideHorizontal = 5,
    }
}
