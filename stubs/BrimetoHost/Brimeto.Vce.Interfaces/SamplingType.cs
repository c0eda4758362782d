// Stand-in for Brimeto.Vce.Interfaces.SamplingType of the host application's SDK: how points are picked from a scan (the CAD
// points command lists them in this order).
namespace Brimeto.Vce.Interfaces
{
    public enum SamplingType
    {
        randomSampling,
        spatialSampling
    }
}
