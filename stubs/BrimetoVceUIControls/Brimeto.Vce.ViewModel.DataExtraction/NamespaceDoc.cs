// Stand-in for the namespace Brimeto.Vce.ViewModel.DataExtraction of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.DataExtraction
{
    internal static class NamespaceDoc
    {
    }
}
