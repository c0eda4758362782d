// Stand-in for the namespace Brimeto.Vce.ViewModel.Reports of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.Reports
{
    internal static class NamespaceDoc
    {
    }
}
