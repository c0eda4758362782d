// Stand-in for the namespace Brimeto.Vce.Widgets of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Widgets
{
    internal static class NamespaceDoc
    {
    }
}
