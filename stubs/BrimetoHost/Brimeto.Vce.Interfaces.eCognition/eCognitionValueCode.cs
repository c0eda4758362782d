// Stand-in for Brimeto.Vce.Interfaces.eCognition.eCognitionValueCode of the host application's SDK: the values an eCognition rule set extracts for a feature, with only the codes the parts read.
namespace Brimeto.Vce.Interfaces.eCognition
{
    public enum eCognitionValueCode
    {
        PoleHeight,
        WidthOfFOV,
        LookingAtAzimuth,
        OriginalLookingForAngle,
        Orientation,
        Height,
        Diameter,
        CrownDiameter,
        TreeHeight,
        TrunkDiameter,
        RollAxisDiameter,
        YawAxisDiameter,
        NumberOfManholesFound,
        VCE_ODDB_OUTDB_ELEV,
        VCE_ODDB_OUTDB_SLX,
        VCE_ODDB_OUTDB_SLY,
        VALUE_CODE_E26,
        VALUE_CODE_E42,
        VALUE_CODE_E72,
        VALUE_CODE_E75,
    }
}
