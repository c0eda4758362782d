// The namespace GARTEBEX.ViewModel.Element, which the part's files import.
namespace GARTEBEX.ViewModel.Element
{
    internal static class NamespaceDoc
    {
    }
}
