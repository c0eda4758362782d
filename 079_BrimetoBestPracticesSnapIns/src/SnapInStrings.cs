namespace Brimeto.BestPractices.SnapIns
{
    // Values and names the samples use.
    public static class SnapInStrings
    {
        public const double X1 = 1.0;
        public const double X2 = 3.0;
        public const string NotAvailable = "N/A";

        // Names under which the mission commands write their bodies.
        public const string strSpeed = "Speed";
        public const string strLocation = "Location";
        public const string strHeading = "Heading";
    }
}
