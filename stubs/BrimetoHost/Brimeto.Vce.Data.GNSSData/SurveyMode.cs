// Stand-in for Brimeto.Vce.Data.GNSSData.SurveyMode of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.GNSSData
{
    /// <summary>How the GNSS data of a block was surveyed.</summary>
    public enum SurveyMode
    {
        Unknown,
        Visual
    }
}
