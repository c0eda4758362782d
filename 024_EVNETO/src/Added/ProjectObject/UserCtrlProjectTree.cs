using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.Utility;
using EVNETO.GUI.Control;

namespace EVNETO.ProjectObject
{
    /// <summary>
    /// プロジェクトツリー: the palette page showing the open projects' folders and pages. It
    /// creates pages through the page creator and marks pages needing attention in a warning colour.
    /// </summary>
    public class UserCtrlProjectTree : UserControl
    {
        private static readonly Color WarningColor = Color.FromArgb(255, 230, 150);

        private readonly ProjectTreeManager _manager;
        private readonly CustomProjectTreeView _tree;

        public UserCtrlProjectTree(ProjectTreeManager manager)
        {
            _manager = manager;
            _tree = new CustomProjectTreeView { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(_tree);
        }

        /// <summary>A page is being opened from the tree.</summary>
        public bool IsOpening { get; private set; }

        /// <summary>A node is being created from the tree.</summary>
        public bool IsCreating { get; private set; }

        public NodeId SelectedNodeId => _tree.SelectedNodeId();

        /// <summary>With batch, the checked nodes; else the selected one.</summary>
        public IEnumerable<NodeId> SelectedNodeIds(bool isBatch)
        {
            if (!isBatch)
            {
                var selected = _tree.SelectedNodeId();
                return selected == null ? Enumerable.Empty<NodeId>() : new[] { selected };
            }
            return GetAllNodes().Where(n => TriStateTreeView.GetState(n) == TriStateTreeView.Checked)
                .Select(n => n.Tag as NodeId).Where(id => id != null).ToList();
        }

        /// <summary>Width the tree needs for its widest shown node.</summary>
        public int GetTreeWidth()
        {
            int width = 200;
            foreach (var node in GetAllNodes())
            {
                width = System.Math.Max(width, node.Bounds.Right + 20);
            }
            return width;
        }

        public void InvalidateTree()
        {
            _tree.Invalidate();
        }

        /// <summary>
        /// Rebuilds the tree: a node for each listed project, and under the project whose work DB
        /// is open its folders and pages.
        /// </summary>
        public void Reload()
        {
            _tree.Reload();
            _tree.Nodes.Clear();
            var nodes = new Dictionary<NodeId, TreeNode>();
            if (_manager.CurrentWorkDB != null)
            {
                foreach (var id in _manager.GetProjectTreeList())
                {
                    nodes.TryGetValue(id.Parent, out var parent);
                    nodes[id] = _tree.AddNodeId(parent, id);
                    // A project node comes with the placeholder that stands for its unread nodes; this project's are read here.
                    if (parent == null) nodes[id].Nodes.Clear();
                }
            }
            foreach (var project in _manager.GetProjectIdList())
            {
                if (!GetAllNodes().Any(n => n.Level == 0 && n.Text == project.Name))
                {
                    _tree.AddNodeId(null, project);
                }
            }
        }

        public List<TreeNode> GetAllNodes()
        {
            return _tree.Nodes.GetAllNodes();
        }

        public void SetSelectNode(NodeId id)
        {
            var node = GetAllNodes().FirstOrDefault(n => (n.Tag as NodeId)?.Equals(id) == true);
            if (node != null)
            {
                _tree.SelectedNode = node;
            }
        }

        /// <summary>Selects the project of the current page and opens it, so its pages are read in place of the placeholder.</summary>
        public void SetSelectProjectNode(NodeId projectId)
        {
            SetSelectNode(projectId);
            _tree.SelectedNode?.Expand();
        }

        /// <summary>Colours the pages of the project that need attention and clears the others.</summary>
        public void SetWarningPageNodes(string projectName, IEnumerable<long> pageNodeIds)
        {
            var targets = new HashSet<long>(pageNodeIds);
            var project = GetAllNodes().FirstOrDefault(n => n.Level == 0 && n.Text == projectName);
            if (project == null)
            {
                return;
            }
            foreach (var node in project.Nodes.GetAllNodes())
            {
                var id = node.Tag as NodeId;
                if (id != null && id.Type == NodeId.NodeObjectType.Page)
                {
                    node.BackColor = targets.Contains(id.Id) ? WarningColor : Color.Empty;
                }
            }
        }

        /// <summary>Creates a page under the parent node (asking for its settings); null when cancelled.</summary>
        public NodeId CreateNewPage(NodeId parent, string tail = "")
        {
            IsCreating = true;
            try
            {
                var creator = new PageCreator(parent);
                if (!creator.Execute(tail))
                {
                    return null;
                }
                var id = creator.GetCreateNodeId();
                AddToTree(parent, id);
                return id;
            }
            finally
            {
                IsCreating = false;
            }
        }

        /// <summary>Creates a page like the origin page, with the tails added to its name.</summary>
        public NodeId CreateAutoNewPage(NodeId parent, NodeId origin, string originTail, string tail)
        {
            return CreateNewPage(parent, originTail + tail);
        }

        private void AddToTree(NodeId parent, NodeId id)
        {
            if (id == null)
            {
                return;
            }
            var parentNode = GetAllNodes().FirstOrDefault(n => (n.Tag as NodeId)?.Equals(parent) == true);
            var node = _tree.AddNodeId(parentNode, id);
            _tree.SelectedNode = node;
        }
    }
}
