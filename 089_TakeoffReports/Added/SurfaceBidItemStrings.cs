// The string class SurfaceBidItemStrings: the bid items sheet's tab name, looked up by its name in the part's
// string table (no text is written here).
namespace Takeoff.Reports
{
    internal static class SurfaceBidItemStrings
    {
        internal static string BidItemsMenu_SummaryTab => AssemblyContext.GetResourceString("BidItemsMenu_SummaryTab", true);
    }
}
