// Stand-in for the namespace Brimeto.Vce.ViewModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel
{
    internal static class NamespaceDoc
    {
    }
}
