// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersionOrigin of the host application's SDK: the origins of a run's trajectory version as another host version names them (TrajectoryOrigin).
namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public static class TrajectoryVersionOrigin
    {
        public const TrajectoryOrigin Original = TrajectoryOrigin.Original;

        public const TrajectoryOrigin Registered = TrajectoryOrigin.Registration;
    }
}
