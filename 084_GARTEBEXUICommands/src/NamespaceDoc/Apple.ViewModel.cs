// The namespace Apple.ViewModel, which the part's files import: no file of it is in the first commit.
namespace Apple.ViewModel
{
    internal static class NamespaceDoc
    {
    }
}
