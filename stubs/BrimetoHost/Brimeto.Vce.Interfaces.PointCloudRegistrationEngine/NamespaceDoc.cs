// Stand-in for the namespace Brimeto.Vce.Interfaces.PointCloudRegistrationEngine of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.PointCloudRegistrationEngine
{
    internal static class NamespaceDoc
    {
    }
}
