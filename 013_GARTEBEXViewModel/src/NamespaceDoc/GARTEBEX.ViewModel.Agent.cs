// The namespace GARTEBEX.ViewModel.Agent, which the part's files import.
namespace GARTEBEX.ViewModel.Agent
{
    internal static class NamespaceDoc
    {
    }
}
