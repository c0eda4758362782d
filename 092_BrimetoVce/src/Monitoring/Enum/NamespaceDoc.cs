// The namespace of this part's enums, which AssignMonitoringProjectForImporterViewModel imports; none of its types is in a file or used.
namespace Brimeto.Vce.Monitoring.Enum
{
    internal static class NamespaceDoc
    {
    }
}
