// Stand-in for the namespace Brimeto.Vce.Wpf of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Wpf
{
    internal static class NamespaceDoc
    {
    }
}
