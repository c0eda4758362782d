// Stand-in for Microsoft.Office.Interop.Excel.XlAutoFilterOperator (spreadsheet automation): how two filter criteria join.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlAutoFilterOperator
    {
        xlAnd = 1,
    }
}
