// Stand-in for Brimeto.Vce.Scanning.FeatureExtraction.eVerticalClearanceType of the host application's SDK: how a vertical clearance is measured from the picked point.
namespace Brimeto.Vce.Scanning.FeatureExtraction
{
    public enum eVerticalClearanceType
    {
        eCentral,
        eVerticalClearanceExtentUp,
        eVerticalClearanceExtentDown,
    }
}
