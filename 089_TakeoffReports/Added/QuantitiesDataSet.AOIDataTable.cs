// The name of the AOIs table's name column: the column an area of
// interest is looked up by.
namespace Takeoff.Reports
{
    public partial class QuantitiesDataSet
    {
        public static class AOIDataTable
        {
            public const string AreaColumnName = "Name";
        }
    }
}
