// Stand-in for the host application's tunnel convergence monitoring-point renderer service (draws convergence points in
// the graphic views): the parts only register it; the stand-in has no graphic views, so it has no members.
namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface ITunnelConvergenceMonitoringPointRenderer
    {
    }
}
