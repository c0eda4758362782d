// Stand-in for Brimeto.Vce.Scanning.FeatureExtraction.eHighestLowestType of the host application's SDK: which extreme points of a point cloud selection to find.
namespace Brimeto.Vce.Scanning.FeatureExtraction
{
    public enum eHighestLowestType
    {
        HighestPoint,
        LowestPoint,
        BothHighestAndLowestPoint,
    }
}
