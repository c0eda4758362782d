// Stand-in for Microsoft.Office.Interop.Excel.Application (Excel automation): plain, in memory; no Excel is started.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        /// <summary>The window of the active workbook (one window per workbook here).</summary>
        public Window ActiveWindow => Workbooks.Count == 0 ? null : Workbooks[Workbooks.Count].Window;

        public bool Visible { get; set; }
    }
}
