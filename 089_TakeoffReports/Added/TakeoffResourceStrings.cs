// The string class TakeoffResourceStrings: each text is looked up by its name in the part's string table
// (no text is written here).
namespace Takeoff.Reports
{
    internal static class TakeoffResourceStrings
    {
        internal static string DimensionalQuantities => AssemblyContext.GetResourceString("DimensionalQuantities", true);

        internal static string Totals => AssemblyContext.GetResourceString("Totals", true);
    }
}
