// Stand-in for Brimeto.Vce.Data.RawData.GPSSolutionType of the host application's SDK: how a GNSS position was solved.
namespace Brimeto.Vce.Data.RawData
{
    public enum GPSSolutionType
    {
        Unknown,
        Autonomous,
        RTK,
        RTXPointSolution,
    }
}
