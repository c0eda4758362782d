// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup of the Infragistics WinForms controls: one collapsible group of an explorer bar, holding its container panel.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroup : SubObjectBase
    {
        private bool expanded = true;
        private bool visible = true;

        public UltraExplorerBarGroup() { }
        public UltraExplorerBarGroup(string key) { Key = key; }

        public string Key { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public UltraExplorerBarContainerControl Container { get; set; }
        public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();

        /// <summary>Whether the group shows; its container shows or hides with it (while the group is expanded).</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (Container != null) Container.Visible = value && expanded;
            }
        }

        /// <summary>The bar the group is in (set when it is added).</summary>
        public UltraExplorerBar ExplorerBar { get; internal set; }

        /// <summary>Expanding or collapsing asks the bar first; a handler may cancel a collapse.</summary>
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (value == expanded) return;
                if (!value && ExplorerBar != null && ExplorerBar.OnGroupCollapsing(this)) return;
                expanded = value;
                if (Container != null) Container.Visible = value;
                ExplorerBar?.LayoutGroups();
                ExplorerBar?.OnGroupChanged(this);
            }
        }

        public override string ToString() => Text ?? Key ?? base.ToString();

        /// <summary>The group's settings as they take effect (its own, else the bar's for all groups, else the default).</summary>
        public UltraExplorerBarGroupSettingsResolved SettingsResolved => new UltraExplorerBarGroupSettingsResolved(this);
    }
}
