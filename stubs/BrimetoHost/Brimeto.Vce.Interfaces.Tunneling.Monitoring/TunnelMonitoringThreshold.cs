// Stand-in for Brimeto.Vce.Interfaces.Tunneling.Monitoring.TunnelMonitoringThreshold of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Tunneling.Monitoring
{
    public class TunnelMonitoringThreshold
    {
        public double Warning { get; set; }
        public double Alarm { get; set; }
    }
}
