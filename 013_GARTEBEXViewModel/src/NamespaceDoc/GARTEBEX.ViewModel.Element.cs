// The namespace GARTEBEX.ViewModel.Element, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Element
{
    internal static class NamespaceDoc
    {
    }
}
