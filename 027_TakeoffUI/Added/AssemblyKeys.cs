// The keys the areas-of-interest panel gives its explorer bar's groups (the define panel's group keeps its collapsed
// state in the settings).
namespace Takeoff.UI
{
    internal static class AssemblyKeys
    {
        internal const string DefinePanelKey = "DefinePanel";
    }
}
