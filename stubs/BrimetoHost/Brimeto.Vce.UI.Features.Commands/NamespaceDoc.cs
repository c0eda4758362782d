// Stand-in for the namespace Brimeto.Vce.UI.Features.Commands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Features.Commands
{
    internal static class NamespaceDoc
    {
    }
}
