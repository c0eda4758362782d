// Stand-in for the namespace Brimeto.Vce.Interfaces.SDKContainers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.SDKContainers
{
    internal static class NamespaceDoc
    {
    }
}
