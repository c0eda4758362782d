// Stand-in for Brimeto.Vce.Scanning.DataContract.ShadingMode of the host application's SDK: how point clouds are shaded by their normals.
namespace Brimeto.Vce.Scanning.DataContract
{
    public enum ShadingMode
    {
        NoNormalShading,
        FrontLightNormalShading,
        Ambient,
        EnhancedAmbient,
    }
}
