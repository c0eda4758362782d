// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.ExplorerData of the host application's SDK: the project explorer and the project it shows.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public class ExplorerData
    {
        public static ExplorerData TheExplorer { get; set; } = new ExplorerData();

        public IProject Project { get; set; }

        /// <summary>Reads the project again into the tree (the stand-in shows no tree).</summary>
        public void UpdateData()
        {
        }

        /// <summary>Draws the node again (the stand-in shows no tree).</summary>
        public void InvalidateUI(IExplorerItem item)
        {
        }

        /// <summary>The top nodes of the tree (the stand-in shows no tree: none).</summary>
        public ExplorerItemCollection Items { get; } = new ExplorerItemCollection();
    
        /// <summary>The member picked in the tree (the stand-in shows no tree: what the host sets).</summary>
        public object ActiveEntity { get; set; }

        /// <summary>The member picked in the tree when it is of that type, else null.</summary>
        public object GetActiveEntity(System.Type type) => type != null && type.IsInstanceOfType(ActiveEntity) ? ActiveEntity : null;
    }
}
