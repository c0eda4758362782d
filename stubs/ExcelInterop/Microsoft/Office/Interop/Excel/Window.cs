// Stand-in for Microsoft.Office.Interop.Excel.Window (spreadsheet automation): the window settings of a workbook (view, split, frozen panes), kept in memory.
namespace Microsoft.Office.Interop.Excel
{
    public class Window
    {
        public XlWindowView View { get; set; } = XlWindowView.xlNormalView;

        public int SplitRow { get; set; }

        public bool FreezePanes { get; set; }
    }
}
