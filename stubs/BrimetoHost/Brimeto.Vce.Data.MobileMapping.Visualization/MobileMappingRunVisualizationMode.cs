// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingRunVisualizationMode of the host application's SDK:
// how a run's pictures are shown: one strip of a side camera, or panoramas.
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public enum MobileMappingRunVisualizationMode
    {
        SingleStrip,
        Panoramic,
        Normal,
        LidarPointCloud,
        ObliqueCameraImage
    }
}
