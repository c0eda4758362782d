// 089's own missing helper: the compilation symbols its debug-only methods are conditional on.
namespace Takeoff.Reports
{
    internal static class Conditions
    {
        internal const string DEBUG = nameof(DEBUG);
    }
}
