// Stand-in for the namespace Brimeto.Vce.ViewModel.WPF.Bookmarks of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.WPF.Bookmarks
{
    internal static class NamespaceDoc
    {
    }
}
