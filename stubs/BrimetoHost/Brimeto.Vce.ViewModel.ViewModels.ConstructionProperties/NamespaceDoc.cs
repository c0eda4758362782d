// Stand-in for the namespace Brimeto.Vce.ViewModel.ViewModels.ConstructionProperties of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ViewModel.ViewModels.ConstructionProperties
{
    internal static class NamespaceDoc
    {
    }
}
