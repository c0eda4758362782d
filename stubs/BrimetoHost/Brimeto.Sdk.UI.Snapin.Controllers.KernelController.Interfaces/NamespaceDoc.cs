// Stand-in for the namespace Brimeto.Sdk.UI.Snapin.Controllers.KernelController.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Snapin.Controllers.KernelController.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
