// Stand-in for the host application's tunnel convergence monitoring-point renderer (a renderer of the graphic views):
// plain, nothing to draw on.
using Brimeto.Vce.Data.Monitoring.Interfaces;

namespace Brimeto.Vce.Data.Monitoring
{
    public class TunnelConvergenceMonitoringPointRenderer : ITunnelConvergenceMonitoringPointRenderer
    {
    }
}
