// 089's own missing part of EarthworkSummaryData.AoiDemolitionSummary: the fields behind its text properties (AOI,
// improvement, material layer, area, material category, thickness, volume), under the names its property file uses.
namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public partial class AoiDemolitionSummary
        {
            private string a;
            private string b;
            private string c;
            private string d;
            private string e;
            private string f;
            private string g;
        }
    }
}
