// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryOrigins of the host application's SDK: the origins of a run's
// trajectory version as the run node of another host version names them (TrajectoryOrigin): Run, the run's own version.
namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public static class TrajectoryOrigins
    {
        public const TrajectoryOrigin Run = TrajectoryOrigin.Original;
    }
}
