// The compilation symbols the part's debug-only methods are conditional on.
namespace Takeoff.Reports
{
    internal static class Conditions
    {
        internal const string DEBUG = nameof(DEBUG);
    }
}
