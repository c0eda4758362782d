// Stand-in for Brimeto.Vce.Interfaces.Tunneling.Monitoring.ITunnelMonitoringService of the host application's SDK: a plain version with only the members the parts call.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Interfaces.Tunneling.Monitoring
{
    public interface ITunnelMonitoringService
    {
        bool GetDisplacements(IMonitoringPoint monitoringPoint, out Vector3D displacements);
    }
}
