// The host's project explorer as the run node (MobileMappingRun2Node) names it: that host version imports a namespace
// Brimeto.Vce.UI.ProjectExplorer2.ExplorerData and calls TheExplorer.InvalidateUI(node), where the other nodes and other parts
// name the explorer as the host stand-in's class Brimeto.Vce.UI.ProjectExplorer2.ExplorerData (ExplorerData.TheExplorer).
// Declared here, not in a stand-in assembly: a namespace in source hides the imported class of that name only in qualified
// names (the run node's using directive; CS0435 warning), while from two imported assemblies the two names conflict (CS0434).
// Files importing Brimeto.Vce.UI.ProjectExplorer2 take types only from it, so ExplorerData stays the class there.
extern alias Host;

namespace Brimeto.Vce.UI.ProjectExplorer2.ExplorerData
{
    internal static class TheExplorer
    {
        /// <summary>Draws the node again, through the explorer of the host stand-in.</summary>
        public static void InvalidateUI(IExplorerItem item) => Host::Brimeto.Vce.UI.ProjectExplorer2.ExplorerData.TheExplorer.InvalidateUI(item);
    }
}
