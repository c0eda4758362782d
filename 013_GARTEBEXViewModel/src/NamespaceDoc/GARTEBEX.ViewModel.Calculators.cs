// The namespace GARTEBEX.ViewModel.Calculators, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Calculators
{
    internal static class NamespaceDoc
    {
    }
}
