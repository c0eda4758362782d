// Part of EarthworkSummaryData.AoiDemolitionSummary: the fields behind its text properties (AOI,
// improvement, material layer, area, material category, thickness, volume).
namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public partial class AoiDemolitionSummary
        {
            private string m_AoiName;
            private string m_ImprovementName;
            private string m_MaterialLayerName;
            private string m_AreaText;
            private string m_MaterialCategory;
            private string m_ThicknessText;
            private string m_VolumeText;
        }
    }
}
