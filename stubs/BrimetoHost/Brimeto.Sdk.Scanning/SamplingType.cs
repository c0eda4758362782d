// Stand-in for Brimeto.Sdk.Scanning.SamplingType of the host application's SDK: how a point cloud is thinned (the sampling
// command lists them in this order).
namespace Brimeto.Sdk.Scanning
{
    public enum SamplingType
    {
        SPATIAL_SAMPLING,
        RANDOM_SAMPLING
    }
}
