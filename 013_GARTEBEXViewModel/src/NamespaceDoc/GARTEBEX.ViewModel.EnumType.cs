// The namespace GARTEBEX.ViewModel.EnumType, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.EnumType
{
    internal static class NamespaceDoc
    {
    }
}
