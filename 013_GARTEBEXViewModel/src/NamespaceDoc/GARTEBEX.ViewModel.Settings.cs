// The namespace GARTEBEX.ViewModel.Settings, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Settings
{
    internal static class NamespaceDoc
    {
    }
}
