namespace Brimeto.Vce.FeatureExtraction.PCI
{
    // Constants of the corrected deduct value (ASTM D6433): deduct values above 2 are counted, and the number of
    // deduct values to use is m = 1 + (9/98)(100 - HDV), at most 10.
    internal static class DistressValue
    {
        public const double MAX_DV_FOR_CDV = 2.0;
        public const double MIN_DV_FOR_CDV = 1e-9;
        public const double NUM_DVS_CDV_FORMULA = 1.0;
        public const double NUM_DVS_CDV_FORMULA_MULTIPLIER = 9.0 / 98.0;
        public const double NUM_DVS_CDV_FORMULA_MAX = 10.0;
    }
}
