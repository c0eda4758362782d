// Stand-in for Brimeto.Vce.ReportEngine.EAutomaticDisplayOptions of the host application's SDK: when the host shows a report by itself.
namespace Brimeto.Vce.ReportEngine
{
    public enum EAutomaticDisplayOptions
    {
        Never = 0,
        Always = 1,
    }
}
