// Stand-in for the namespace Brimeto.Vce.Application.UI.Helpers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Application.UI.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
