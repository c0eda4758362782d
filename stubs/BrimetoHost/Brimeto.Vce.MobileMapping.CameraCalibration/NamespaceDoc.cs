// Stand-in for the namespace Brimeto.Vce.MobileMapping.CameraCalibration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.CameraCalibration
{
    internal static class NamespaceDoc
    {
    }
}
