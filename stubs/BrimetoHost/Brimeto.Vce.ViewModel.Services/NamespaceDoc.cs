// Stand-in for the namespace Brimeto.Vce.ViewModel.Services of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.Services
{
    internal static class NamespaceDoc
    {
    }
}
