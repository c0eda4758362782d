// The namespace FinishedSurfaceCalculator, which the part's files import: no file of it is in the first commit.
namespace FinishedSurfaceCalculator
{
    internal static class NamespaceDoc
    {
    }
}
