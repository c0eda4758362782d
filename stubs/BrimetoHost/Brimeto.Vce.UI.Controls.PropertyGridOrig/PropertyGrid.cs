// Stand-in for Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGrid of the host application: the older property grid control, plain: a WinForms property grid inside a user control.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls.PropertyGridOrig
{
    public class PropertyGrid : UserControl
    {
        private readonly System.Windows.Forms.PropertyGrid grid = new System.Windows.Forms.PropertyGrid { Dock = DockStyle.Fill };

        public PropertyGrid()
        {
            Controls.Add(grid);
            grid.PropertyValueChanged += (s, e) =>
                PropertyValueChanged?.Invoke(this, new PropertyValueChangedEventArgs(e.ChangedItem?.PropertyDescriptor?.Name, e.OldValue));
        }

        /// <summary>Raised after the user changed a property of the edited objects.</summary>
        public event EventHandler<PropertyValueChangedEventArgs> PropertyValueChanged;

        /// <summary>The objects whose properties the grid edits.</summary>
        public object[] SelectedObjects
        {
            get => grid.SelectedObjects;
            set => grid.SelectedObjects = value;
        }

        /// <summary>Shows the edited objects' current values again.</summary>
        public void RefreshData() => grid.Refresh();

        /// <summary>The category and cell colours (null: the grid's own).</summary>
        public PropertyGridColorSettings Colors { get; set; }

        public bool DescriptionVisible
        {
            get => grid.HelpVisible;
            set => grid.HelpVisible = value;
        }

        public bool ReactivateLastActiveCell { get; set; }

        public bool SelectionFilterVisible
        {
            get => grid.ToolbarVisible;
            set => grid.ToolbarVisible = value;
        }
    }
}
