// Orders tree nodes by depth, shallow first when turning display on and deep first when turning it off.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bentley.DgnPlatform
{
    class NodeDepthComparer : IComparer<TreeNode>
    {
        private readonly bool m_shallowFirst;

        public NodeDepthComparer(bool newState)
        {
            m_shallowFirst = newState;
        }

        public int Compare(TreeNode x, TreeNode y)
        {
            int result = x.Level.CompareTo(y.Level);
            return m_shallowFirst ? result : -result;
        }
    }
}
