// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Application: the application object; it holds the open workbooks.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; }
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }

        /// <summary>The window of the workbook opened last (one window per workbook here).</summary>
        public Window ActiveWindow => Workbooks.Last?.Window;

        public void Quit() => Workbooks.CloseAll();
    }
}
