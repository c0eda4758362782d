// Stand-in for the namespace Brimeto.Vce.UiInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UiInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
