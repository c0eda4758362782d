// The namespace GARTEBEX.ViewModel.Agent, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Agent
{
    internal static class NamespaceDoc
    {
    }
}
