// Stand-in for the namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringTask of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringTask
{
    internal static class NamespaceDoc
    {
    }
}
