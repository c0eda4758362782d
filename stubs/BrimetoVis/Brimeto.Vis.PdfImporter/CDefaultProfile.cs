// Stand-in for the host's Vis SDK: the default PDF import profile (lengths in PDF units, 1/72 inch): grid lines are at
// least 72 long and at most 36 apart; shorter elements than 2 are dropped.
namespace Brimeto.Vis.PdfImporter
{
    public static class CDefaultProfile
    {
        public static CProfileValue<double> fGrid_MinimumLineLength { get; } = new CProfileValue<double>(72.0);
        public static CProfileValue<double> fGrid_MaximumLineDistance { get; } = new CProfileValue<double>(36.0);
        public static CProfileValue<double> fMinimumLineLength { get; } = new CProfileValue<double>(2.0);
    }
}
