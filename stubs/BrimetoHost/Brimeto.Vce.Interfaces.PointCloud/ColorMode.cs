// Stand-in for Brimeto.Vce.Interfaces.PointCloud.ColorMode of the host application's SDK: how a point cloud region colours its points.
namespace Brimeto.Vce.Interfaces.PointCloud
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
