// The namespace GARTEBEX.ViewModel.Calculators, which the part's files import.
namespace GARTEBEX.ViewModel.Calculators
{
    internal static class NamespaceDoc
    {
    }
}
