// TakeoffSummaryLine: the text the summary lines of the original
// design start with (none: the subtotal and total lines read as their own texts).
namespace Takeoff.Reports
{
    internal static class TakeoffSummaryLine
    {
        public const string OriginalDesignStrOriginal = "";
    }
}
