// The namespace GARTEBEX.ViewModel.Bridge.Controls, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Bridge.Controls
{
    internal static class NamespaceDoc
    {
    }
}
