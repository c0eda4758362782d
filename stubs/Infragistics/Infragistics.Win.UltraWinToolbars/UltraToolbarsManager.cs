// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager of the Infragistics WinForms controls: the
// application's tools by key, the drop-down event of its menus and its update batching.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : ISupportInitialize, IComponent
    {
        private int updating;

        public UltraToolbarsManager() { Tools = new ToolsCollection(() => this); }

        public ToolsCollection Tools { get; }

        public bool Enabled { get; set; } = true;

        /// <summary>Whether BeginUpdate has been called more often than EndUpdate.</summary>
        public bool IsUpdating => updating > 0;

        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        public void BeginUpdate() => updating++;

        public void EndUpdate() => updating = Math.Max(0, updating - 1);

        /// <summary>Adds a tool to the manager; it belongs to the manager from then on.</summary>
        public void AddTool(ToolBase tool)
        {
            Tools.Add(tool);
            if (tool is PopupMenuTool menu)
                menu.ToolbarsManager = this;
        }

        /// <summary>Opens the drop-down of the tool: the handlers fill it first (false when one cancels it).</summary>
        public bool DropDown(ToolBase tool)
        {
            var args = new BeforeToolDropdownEventArgs(tool);
            BeforeToolDropdown?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>Whether the manager raises its tool events.</summary>
        public ToolbarsEventManager EventManager { get; } = new ToolbarsEventManager();

        public UltraToolbarsManager(System.ComponentModel.IContainer container) : this()
        {
            container?.Add(this);
        }

        public int DesignerFlags { get; set; }
        public System.Windows.Forms.Control DockWithinContainer { get; set; }
        public System.Drawing.Color ImageTransparentColor { get; set; }
        public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();
        public int ShowFullMenusDelay { get; set; }
        public UltraToolbarsCollection Toolbars { get; } = new UltraToolbarsCollection();
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public DefaultableBoolean UseOsThemes { get; set; }

        public event ToolClickEventHandler ToolClick;

        /// <summary>Clicks the manager's tool of that key, as the user would.</summary>
        public void ClickTool(string key) => ToolClick?.Invoke(this, new ToolClickEventArgs(Tools[key]));

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public ISite Site { get; set; }

        public event EventHandler Disposed;

        public void Dispose() => Disposed?.Invoke(this, EventArgs.Empty);
    }
}
