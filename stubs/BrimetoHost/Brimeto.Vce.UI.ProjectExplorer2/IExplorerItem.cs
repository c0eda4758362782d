// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.IExplorerItem of the host application's SDK: a node of the project explorer tree, with only the members the parts call.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public interface IExplorerItem
    {
        string Text { get; set; }
        bool Visible { get; set; }
        bool Flagged { get; set; }
        bool Expanded { get; set; }
        bool HasChildren { get; }
        IExplorerItem Parent { get; }
        ExplorerItemCollection Items { get; }

        void Populate();
        bool OnEntityAdded(ISnapIn addedEntity);
        void OnEntityUpdated();
        void OnEntityDeleting();

        /// <summary>The entity the node shows (null for a folder node).</summary>
        ISnapIn Entity { get; }

        uint SerialNumber { get; }
    }
}
