// Stand-in for Bentley.DgnPlatform.ViewGroupCollection of the design application (not available here): the view
// groups saved in a design file.
using System.Collections.Generic;

namespace Bentley.DgnPlatform
{
    public class ViewGroupCollection
    {
        private readonly List<ViewGroup> m_viewGroups = new List<ViewGroup>();

        public int Count
        {
            get { return m_viewGroups.Count; }
        }

        // Saves the group: a group not in the file yet is added.
        public void UpdateViewGroup(ViewGroup viewGroup, bool checkForChanges)
        {
            if (!m_viewGroups.Contains(viewGroup))
                m_viewGroups.Add(viewGroup);
        }
    }
}
