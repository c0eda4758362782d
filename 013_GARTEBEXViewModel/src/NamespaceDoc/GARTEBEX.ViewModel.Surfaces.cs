// The namespace GARTEBEX.ViewModel.Surfaces, which the part's files import.
namespace GARTEBEX.ViewModel.Surfaces
{
    internal static class NamespaceDoc
    {
    }
}
