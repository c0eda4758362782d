// Stand-in for the namespace Brimeto.Vce.ViewModel.Ext of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.Ext
{
    internal static class NamespaceDoc
    {
    }
}
