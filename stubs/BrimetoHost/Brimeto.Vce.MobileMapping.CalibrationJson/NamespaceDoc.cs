// Stand-in for the namespace Brimeto.Vce.MobileMapping.CalibrationJson of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.CalibrationJson
{
    internal static class NamespaceDoc
    {
    }
}
