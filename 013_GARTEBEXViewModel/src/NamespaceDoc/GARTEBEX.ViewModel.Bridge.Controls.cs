// The namespace GARTEBEX.ViewModel.Bridge.Controls, which the part's files import.
namespace GARTEBEX.ViewModel.Bridge.Controls
{
    internal static class NamespaceDoc
    {
    }
}
