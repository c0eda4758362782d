/*
 * String labels for the 1D, 2D and 3D dimensions a report can include.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    public static class ReportIncludedDimensions
    {
        public const string _1D = "1D";
        public const string _2D = "2D";
        public const string _3D = "3D";
    }
}
