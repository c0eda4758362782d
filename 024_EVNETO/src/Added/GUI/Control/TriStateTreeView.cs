using System.Drawing;
using System.Windows.Forms;

namespace EVNETO.GUI.Control
{
    /// <summary>
    /// A tree view whose check boxes have three states: a node is checked when all its children
    /// are, unchecked when none are, and shown as mixed otherwise. Checking a node checks its whole
    /// branch. The state is shown through the state image (0 unchecked, 1 checked, 2 mixed).
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        public const int Unchecked = 0;
        public const int Checked = 1;
        public const int Mixed = 2;

        private bool _updating;

        public TriStateTreeView()
        {
            StateImageList = CreateStateImages();
            CheckBoxes = false;
        }

        /// <summary>The three-state value of a node.</summary>
        public static int GetState(TreeNode node)
        {
            return node.StateImageIndex < 0 ? Unchecked : node.StateImageIndex;
        }

        public void SetState(TreeNode node, int state)
        {
            _updating = true;
            try
            {
                SetBranch(node, state);
                UpdateParents(node.Parent);
            }
            finally
            {
                _updating = false;
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            var info = HitTest(e.Location);
            if (info.Location == TreeViewHitTestLocations.StateImage && !_updating)
            {
                SetState(e.Node, GetState(e.Node) == Checked ? Unchecked : Checked);
            }
        }

        private static void SetBranch(TreeNode node, int state)
        {
            node.StateImageIndex = state;
            foreach (TreeNode child in node.Nodes)
            {
                SetBranch(child, state);
            }
        }

        private static void UpdateParents(TreeNode parent)
        {
            while (parent != null)
            {
                int checkedCount = 0;
                int mixed = 0;
                foreach (TreeNode child in parent.Nodes)
                {
                    var s = GetState(child);
                    if (s == Checked) checkedCount++;
                    else if (s == Mixed) mixed++;
                }
                parent.StateImageIndex = mixed > 0 || (checkedCount > 0 && checkedCount < parent.Nodes.Count) ? Mixed
                    : checkedCount == parent.Nodes.Count && checkedCount > 0 ? Checked : Unchecked;
                parent = parent.Parent;
            }
        }

        private static ImageList CreateStateImages()
        {
            var list = new ImageList { ImageSize = new Size(16, 16) };
            for (int state = 0; state < 3; state++)
            {
                var bmp = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Transparent);
                    g.DrawRectangle(Pens.Black, 2, 2, 11, 11);
                    if (state == Checked)
                    {
                        g.DrawLines(Pens.Black, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                    }
                    else if (state == Mixed)
                    {
                        g.FillRectangle(Brushes.Gray, 5, 5, 6, 6);
                    }
                }
                list.Images.Add(bmp);
            }
            return list;
        }
    }
}
