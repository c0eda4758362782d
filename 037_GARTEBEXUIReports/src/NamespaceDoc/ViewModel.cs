// The namespace ViewModel, which the part's files import: no file of it is in the first commit.
namespace ViewModel
{
    internal static class NamespaceDoc
    {
    }
}
