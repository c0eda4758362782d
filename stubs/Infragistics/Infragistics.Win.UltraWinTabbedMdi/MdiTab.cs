// Stand-in for Infragistics.Win.UltraWinTabbedMdi.MdiTab of the Infragistics WinForms controls: the tab of an MDI child, in a tab group.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTab
    {
        public MdiTab(UltraTabbedMdiManager manager, MdiTabGroup group)
        {
            Manager = manager;
            TabGroup = group;
            group.Tabs.Add(this);
        }

        public UltraTabbedMdiManager Manager { get; }
        public MdiTabGroup TabGroup { get; private set; }
        public string Text { get; set; }

        /// <summary>Moves the tab into a new group placed before or after the given one; gives the new group.</summary>
        public MdiTabGroup MoveToNewGroup(MdiTabGroup relativeGroup, RelativePosition position, Orientation orientation)
        {
            var group = new MdiTabGroup();
            var index = Manager.TabGroups.IndexOf(relativeGroup);
            Manager.TabGroups.Insert(index < 0 ? Manager.TabGroups.Count : position == RelativePosition.After ? index + 1 : index, group);
            TabGroup.Tabs.Remove(this);
            if (TabGroup.Tabs.Count == 0)
                Manager.TabGroups.Remove(TabGroup);
            TabGroup = group;
            group.Tabs.Add(this);
            return group;
        }

        /// <summary>The MDI child the tab shows, and how the tab looks.</summary>
        public Control Form { get; set; }
        public MdiTabSettings Settings { get; } = new MdiTabSettings();
    }
}
