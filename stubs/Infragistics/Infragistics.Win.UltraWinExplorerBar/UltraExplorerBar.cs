// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar of the Infragistics WinForms controls: a plain control
// that stacks the containers of its groups from the top, with the members the parts call.
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>A bar of collapsible groups: a plain control.</summary>
    public class UltraExplorerBar : Control
    {
        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
        }

        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        public Margins Margins { get; } = new Margins();
        public int GroupSpacing { get; set; }
        public bool AnimationEnabled { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean AcceptsFocus { get; set; }
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string SettingsKey { get; set; }

        /// <summary>Puts the groups' containers on the bar, the first group at the top.</summary>
        internal void LayoutGroups()
        {
            SuspendLayout();
            foreach (var container in Controls.OfType<UltraExplorerBarContainerControl>().ToList())
                Controls.Remove(container);
            foreach (var group in Groups.Reverse().Where(g => g.Container != null))
            {
                group.Container.Dock = DockStyle.Top;
                int height = group.Settings.ContainerHeight > 0 ? group.Settings.ContainerHeight : GroupSettings.ContainerHeight;
                if (height > 0) group.Container.Height = height;
                group.Container.Visible = group.Visible;
                Controls.Add(group.Container);
            }
            ResumeLayout();
        }
    }
}
