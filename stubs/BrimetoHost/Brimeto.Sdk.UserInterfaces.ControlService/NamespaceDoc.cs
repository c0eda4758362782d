// Stand-in for the namespace Brimeto.Sdk.UserInterfaces.ControlService of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UserInterfaces.ControlService
{
    internal static class NamespaceDoc
    {
    }
}
