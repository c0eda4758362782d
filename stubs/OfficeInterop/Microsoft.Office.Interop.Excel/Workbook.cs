// Stand-in for Microsoft.Office.Interop.Excel.Workbook (Excel automation): a workbook in memory with one sheet to start with.
namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal Workbook(Application application)
        {
            Application = application;
            Worksheets = new Sheets(this);
            Worksheets.Add();
            Window = new Window();
        }

        public Application Application { get; }

        public Sheets Worksheets { get; }

        /// <summary>The sheet last added or activated.</summary>
        public dynamic ActiveSheet { get; internal set; }

        internal Window Window { get; }
    }
}
