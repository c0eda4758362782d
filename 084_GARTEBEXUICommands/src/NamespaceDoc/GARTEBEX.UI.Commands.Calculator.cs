// The namespace GARTEBEX.UI.Commands.Calculator, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Commands.Calculator
{
    internal static class NamespaceDoc
    {
    }
}
