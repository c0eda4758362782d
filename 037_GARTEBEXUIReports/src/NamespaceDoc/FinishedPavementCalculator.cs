// The namespace FinishedPavementCalculator, which the part's files import: no file of it is in the first commit.
namespace FinishedPavementCalculator
{
    internal static class NamespaceDoc
    {
    }
}
