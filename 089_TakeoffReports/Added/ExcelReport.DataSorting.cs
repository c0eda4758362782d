// Part of ExcelReport: the sort key of a table row (its label and its index in the unsorted table),
// as the Excel report's table sorting builds and reads it.
namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private class DataSorting
        {
            public DataSorting(string key, int index)
            {
                Key = key;
                Index = index;
            }

            public string Key { get; }

            public int Index { get; }
        }
    }
}
