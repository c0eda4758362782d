// Stand-in for the namespace Brimeto.Vce.ManagementServices.Core of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ManagementServices.Core
{
    internal static class NamespaceDoc
    {
    }
}
