// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar of the Infragistics WinForms controls: a panel that stacks its
// groups' containers top to bottom (a collapsed group's container is hidden).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBar : Panel, System.ComponentModel.ISupportInitialize
    {
        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            AutoScroll = true;
        }

        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        public Margins Margins { get; } = new Margins();
        public int GroupSpacing { get; set; }
        public bool AnimationEnabled { get; set; }
        public DefaultableBoolean AcceptsFocus { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string SettingsKey { get; set; }
        public GroupStyle Style { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }

        public event GroupCollapsingEventHandler GroupCollapsing;
        public event GroupCollapsedEventHandler GroupCollapsed;
        public event GroupExpandedEventHandler GroupExpanded;

        /// <summary>True when a handler stops the collapse.</summary>
        internal bool OnGroupCollapsing(UltraExplorerBarGroup group)
        {
            var e = new CancelableGroupEventArgs(group);
            GroupCollapsing?.Invoke(this, e);
            return e.Cancel;
        }

        /// <summary>Tells the listeners a group was expanded or collapsed.</summary>
        internal void OnGroupChanged(UltraExplorerBarGroup group)
        {
            if (group.Expanded) GroupExpanded?.Invoke(this, new GroupEventArgs(group));
            else GroupCollapsed?.Invoke(this, new GroupEventArgs(group));
        }

        /// <summary>Places the groups' containers one under the other.</summary>
        internal void LayoutGroups()
        {
            int top = Margins.Top;
            foreach (var group in Groups)
            {
                var container = group.Container;
                if (container == null) continue;
                if (container.Parent != this) Controls.Add(container);
                container.Visible = group.Visible && group.Expanded;
                if (!container.Visible) continue;
                int height = group.Settings.ContainerHeight > 0 ? group.Settings.ContainerHeight
                    : GroupSettings.ContainerHeight > 0 ? GroupSettings.ContainerHeight : container.Height;
                container.SetBounds(Margins.Left, top, System.Math.Max(0, Width - Margins.Left - Margins.Right), height);
                top += height + GroupSpacing;
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            LayoutGroups();
        }

        /// <summary>Layout is held while the designer code sets the bar up.</summary>
        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout();
    
        /// <summary>What may change the elements the bar makes (null: nothing).</summary>
        public Infragistics.Win.IUIElementCreationFilter CreationFilter { get; set; }

        public AnimationSpeed AnimationSpeed { get; set; }

        /// <summary>When the bar shows its scroll bars (Never turns its scrolling off).</summary>
        public ScrollbarStyle Scrollbars
        {
            get => AutoScroll ? ScrollbarStyle.Automatic : ScrollbarStyle.Never;
            set => AutoScroll = value != ScrollbarStyle.Never;
        }

        /// <summary>Raised before a group expands (a handler may stop it).</summary>
        public event GroupExpandingEventHandler GroupExpanding;
    }
}
