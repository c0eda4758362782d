// Stand-in for Brimeto.Vce.UI.Controls.SelectEntity of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>A box for one entity picked in the view: a plain user control.</summary>
    public class SelectEntity : AnchoredMouseInputContainerDefault
    {
    
        private readonly System.Collections.Generic.List<System.Type> typeFilters = new System.Collections.Generic.List<System.Type>();

        /// <summary>The entity picked; null where none is.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn Entity { get; private set; }
        public bool ReadOnly { get; set; }
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }
        public bool AutoSelect { get; set; }
        public bool AutoTab { get; set; }
        public bool AutoTabInGrid { get; set; }
        public System.Drawing.Color BackColorTextBox { get; set; }
        public string ClientAreaText { get; set; }
        /// <summary>The cursor shown in the views (the UI SDK's CursorStyle, an assembly above this one).</summary>
        public System.Enum CursorStyle { get; set; }
        public bool IncludeTypeDescription { get; set; }
        public StatusProvider StatusProvider { get; set; }
        public int TabsNeeded { get; set; }
        public bool UseVisualSnaps { get; set; }
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
        public bool AllowEnterAsInputKey { get; set; }
        /// <summary>The view the entity was last picked in; none in the stand-in, which has no views to pick in.</summary>
        public Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor ClickWindow { get; set; }

        /// <summary>Only entities of the types added (or derived from them) can be picked; any where none is added.</summary>
        public void AddTypeFilter(System.Type type) => typeFilters.Add(type);

        /// <summary>Picks the project's entity of that serial number, where it passes the type filters, and shows its name.</summary>
        public void SetEntity(uint serialNumber, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            var entity = (project as Brimeto.Vce.Core.Components.Project)?.Concordance?.Lookup(serialNumber);
            if (entity == null || excludedSerials.Contains(serialNumber) || (typeFilters.Count > 0 && !typeFilters.Exists(t => t.IsInstanceOfType(entity)))) return;
            Entity = entity;
            Text = (entity as Brimeto.Vce.Interfaces.Point.IPoint)?.PointID ?? entity.ToString();
            ValueChanged?.Raise(this, System.EventArgs.Empty);
        }

        public void Clear()
        {
            Entity = null;
            Text = string.Empty;
        }

        /// <summary>The serial number of the entity picked; 0 where none is.</summary>
        public uint SerialNumber => (Entity as Brimeto.Vce.Interfaces.SnapIn.IUnique)?.SerialNumber ?? 0;

        /// <summary>The view the entity was picked in and the point picked (undefined until then).</summary>
        public object PickWindow { get; set; }
        public Brimeto.Vce.Geometry.Point3D PickPointWorld { get; set; } = Brimeto.Vce.Geometry.Point3D.Undefined;

        /// <summary>Clears the entity, as done by those input methods (the UI SDK's InputMethod flags).</summary>
        public void Clear(System.Enum inputMethods)
        {
            Clear();
            PickWindow = null;
            PickPointWorld = Brimeto.Vce.Geometry.Point3D.Undefined;
        }

        private readonly System.Collections.Generic.HashSet<uint> excludedSerials = new System.Collections.Generic.HashSet<uint>();

        /// <summary>The entity of that serial number can't be picked.</summary>
        public void AddExcludedSerial(uint serialNumber) => excludedSerials.Add(serialNumber);

        /// <summary>How the entity was last given (the UI SDK's InputMethod value, set by whoever gives it; null until then).</summary>
        public dynamic InputMethod { get; set; }

        /// <summary>How large the entity's icon may be beside its text, and whether the text shows.</summary>
        public double MaxIconRatio { get; set; } = 1.0;
        public bool ShowText { get; set; } = true;
        /// <summary>The picked point projected onto the picked entity (the world point where none was projected).</summary>
        public Brimeto.Vce.Geometry.Point3D PickPointProjected { get => pickPointProjected ?? PickPointWorld; set => pickPointProjected = value; }
        private Brimeto.Vce.Geometry.Point3D? pickPointProjected;

        /// <summary>Raised when the view draws the picker's cursor (handlers of the UI SDK's ShowGdiCursorHandler, kept as the
        /// value-changed handlers are).</summary>
        public ControlValueChangedEvent ShowGdiCursor { get; set; } = new ControlValueChangedEvent();
    }
}
