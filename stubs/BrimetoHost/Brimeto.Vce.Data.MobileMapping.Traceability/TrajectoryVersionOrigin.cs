// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersionOrigin of the host application's SDK: where a run's trajectory version comes from.
namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public enum TrajectoryVersionOrigin
    {
        Original,
        Registered
    }
}
