// Stand-in for the namespace Brimeto.Vce.ViewModel.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
