// The namespace GARTEBEX.ViewModel.Construction, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Construction
{
    internal static class NamespaceDoc
    {
    }
}
