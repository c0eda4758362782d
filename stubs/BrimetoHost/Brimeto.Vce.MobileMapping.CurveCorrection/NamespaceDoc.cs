// Stand-in for the namespace Brimeto.Vce.MobileMapping.CurveCorrection of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.CurveCorrection
{
    internal static class NamespaceDoc
    {
    }
}
