// Stand-in for the namespace Brimeto.Vce.Interfaces.FilterPanel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.FilterPanel
{
    internal static class NamespaceDoc
    {
    }
}
