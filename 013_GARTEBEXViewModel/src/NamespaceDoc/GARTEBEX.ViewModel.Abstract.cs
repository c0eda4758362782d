// The namespace GARTEBEX.ViewModel.Abstract, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Abstract
{
    internal static class NamespaceDoc
    {
    }
}
