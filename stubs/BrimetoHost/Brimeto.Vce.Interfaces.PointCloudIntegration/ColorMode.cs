// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.ColorMode of the host application's SDK: how a point cloud region colours its points.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum ColorMode
    {
        Default,
        FlatColor,
        MonoColor,
        RegionColors,
        ScanColors,
        TrueColor,
        UnifiedColor,
        Intensity,
        ColorCodedIntensity,
        Elevation
    }
}
