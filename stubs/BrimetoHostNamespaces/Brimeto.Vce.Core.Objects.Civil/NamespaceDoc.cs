// Stand-in for the namespace Brimeto.Vce.Core.Objects.Civil of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Objects.Civil
{
    internal static class NamespaceDoc
    {
    }
}
