// The namespace GARTEBEX.UI.Commands.Calculator, which the part's files import.
namespace GARTEBEX.UI.Commands.Calculator
{
    internal static class NamespaceDoc
    {
    }
}
