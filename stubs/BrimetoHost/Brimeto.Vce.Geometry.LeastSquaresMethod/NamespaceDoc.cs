// Stand-in for the namespace Brimeto.Vce.Geometry.LeastSquaresMethod of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Geometry.LeastSquaresMethod
{
    internal static class NamespaceDoc
    {
    }
}
