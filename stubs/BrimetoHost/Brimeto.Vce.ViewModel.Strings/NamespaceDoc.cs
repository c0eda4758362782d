// Stand-in for the namespace Brimeto.Vce.ViewModel.Strings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.Strings
{
    internal static class NamespaceDoc
    {
    }
}
