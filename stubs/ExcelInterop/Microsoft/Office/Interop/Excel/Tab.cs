// Stand-in for Microsoft.Office.Interop.Excel.Tab (spreadsheet automation): a sheet tab's colour.
namespace Microsoft.Office.Interop.Excel
{
    public class Tab
    {
        public dynamic Color { get; set; }
    }
}
