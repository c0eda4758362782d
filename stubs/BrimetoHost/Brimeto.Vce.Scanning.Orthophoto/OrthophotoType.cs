// Stand-in for Brimeto.Vce.Scanning.Orthophoto.OrthophotoType of the host application's SDK: what an orthophoto shows of the point cloud.
namespace Brimeto.Vce.Scanning.Orthophoto
{
    public enum OrthophotoType
    {
        TrueColor,
        IntensityCoding,
        FalseIntensityCoding,
        Depth,
        /// <summary>The points' intensity, elevation or class colours (the host's default orthophoto colour setting).</summary>
        Intensity,
        Elevation,
        Classification,
    }
}
