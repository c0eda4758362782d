// Stand-in for Brimeto.Vce.Interfaces.Monitoring.IMonitoringThresholdDto of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Monitoring
{
    public interface IMonitoringThresholdDto
    {
        double Red { get; set; }
        double Yellow { get; set; }
    }
}
