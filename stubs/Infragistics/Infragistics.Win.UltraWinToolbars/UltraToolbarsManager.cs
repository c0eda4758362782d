// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager of the Infragistics WinForms controls: the
// application's tools by key, the drop-down event of its menus and its update batching.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager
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
    }
}
