// Stand-in for Microsoft.Office.Interop.Excel.XlBorderWeight (spreadsheet automation): border line weights, thinnest first (the parts also set 2 for thin).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlMedium = 3,
        xlThick = 4,
    }
}
