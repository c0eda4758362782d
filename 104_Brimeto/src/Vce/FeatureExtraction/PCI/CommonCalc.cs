namespace Brimeto.Vce.FeatureExtraction.PCI
{
    // Constants of the PCI score (ASTM D6433): the score range, the rating bands and the label size.
    internal static class CommonCalc
    {
        public const double PciMax = 100.0;
        public const double ValueToPercentage = 100.0;
        public const double HeightDivisorForMText = 0.05;

        // A score above each value falls in the band (Good 86-100, Satisfactory 71-85, Fair 56-70,
        // Poor 41-55, Very Poor 26-40, Serious 11-25, Failed 0-10).
        public const int RatingPointsForGood = 85;
        public const int RatingPointsForSatisfactory = 70;
        public const int RatingPointsForFair = 55;
        public const int RatingPointsForPoor = 40;
        public const int RatingPointsForVeryPoor = 25;
        public const int RatingPointsForSerious = 10;
    }
}
