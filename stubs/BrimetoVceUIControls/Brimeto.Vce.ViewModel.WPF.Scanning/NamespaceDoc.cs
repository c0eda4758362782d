// Stand-in for the namespace Brimeto.Vce.ViewModel.WPF.Scanning of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.WPF.Scanning
{
    internal static class NamespaceDoc
    {
    }
}
