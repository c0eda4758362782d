// Stand-in for the namespace Brimeto.Sdk.Core.Algorithm.LeastSquares of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Core.Algorithm.LeastSquares
{
    internal static class NamespaceDoc
    {
    }
}
