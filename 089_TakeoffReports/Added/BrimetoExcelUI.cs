// The string class BrimetoExcelUI: the bid items sheet's title, looked up by its name in the part's string
// table (no text is written here).
namespace Takeoff.Reports
{
    internal static class BrimetoExcelUI
    {
        internal static string MuddyWaters => AssemblyContext.GetResourceString("MuddyWaters", true);
    }
}
