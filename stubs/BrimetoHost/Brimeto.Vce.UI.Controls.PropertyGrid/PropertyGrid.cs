// Stand-in for Brimeto.Vce.UI.Controls.PropertyGrid.PropertyGrid of the host application: the property grid, plain: the older grid
// (PropertyGridOrig) editing the settings object it is given.
using System;

namespace Brimeto.Vce.UI.Controls.PropertyGrid
{
    public class PropertyGrid : Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGrid
    {
        private Brimeto.Vce.UI.Controls.CommonPropertyGridCollection collection;

        public PropertyGrid()
        {
            base.PropertyValueChanged += (s, e) => PropertyValueChanged?.Invoke(this, new PropertyValueChangedEventArgs(e.PropertyName, e.OldValue));
        }

        /// <summary>Raised after the user changed a property of the edited object.</summary>
        public new event EventHandler<PropertyValueChangedEventArgs> PropertyValueChanged;

        /// <summary>The settings the grid edits (null: none).</summary>
        public Brimeto.Vce.UI.Controls.CommonPropertyGridCollection CommonPropertyGridCollection
        {
            get => collection;
            set
            {
                collection = value;
                SelectedObjects = value == null ? new object[0] : new object[] { value };
            }
        }

        public new PropertyGridColorSettings Colors { get; set; }

        /// <summary>Where the grid keeps its users' choices (null: nowhere).</summary>
        public object PropertyGridOptionManager { get; set; }

        /// <summary>The height the grid needs for its rows.</summary>
        public int CurrentGridHeight => Height;

        /// <summary>Whether a value in the grid is not valid (the plain grid takes only valid values).</summary>
        public bool HasError() => false;

        /// <summary>Reads the edited object's values again.</summary>
        public void ReloadData() => RefreshData();
    }
}
