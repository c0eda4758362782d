// Stand-in for the namespace Brimeto.Vce.ViewModel.Components of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.Components
{
    internal static class NamespaceDoc
    {
    }
}
