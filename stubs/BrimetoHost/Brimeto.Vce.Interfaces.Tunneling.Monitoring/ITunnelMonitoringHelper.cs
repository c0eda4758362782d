// Stand-in for Brimeto.Vce.Interfaces.Tunneling.Monitoring.ITunnelMonitoringHelper of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Tunneling.Monitoring
{
    public interface ITunnelMonitoringHelper
    {
    }
}
