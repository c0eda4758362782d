// Stand-in for Brimeto.Vce.UI.Controls.CoordinateEdit of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>An edit box for a coordinate (typed or picked in the view): a plain user control.</summary>
    public class CoordinateEdit : AnchoredMouseInputContainerDefault
    {
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private Brimeto.Vce.Geometry.Point3D coordinate = Brimeto.Vce.Geometry.Point3D.Undefined;

        public CoordinateEdit()
        {
            Controls.Add(text);
        }

        /// <summary>The coordinate set or picked; undefined until then.</summary>
        public Brimeto.Vce.Geometry.Point3D Coordinate => coordinate;

        /// <summary>The coordinate system the coordinate is given in.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition ResultCoordinateSystem { get; private set; }

        /// <summary>Whether the elevation is shown too when the coordinate has one.</summary>
        public bool ShowElevationIf3D { get; set; }

        public void SetCoordinate(Brimeto.Vce.Geometry.Point3D value, Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition coordinateSystem)
        {
            coordinate = value;
            ResultCoordinateSystem = coordinateSystem;
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            text.Text = value.IsUndefined ? string.Empty
                : value.X.ToString(culture) + "; " + value.Y.ToString(culture) + (ShowElevationIf3D && value.Is3D ? "; " + value.Z.ToString(culture) : string.Empty);
        }

        public void Clear()
        {
            coordinate = Brimeto.Vce.Geometry.Point3D.Undefined;
            text.Text = string.Empty;
        }
    

        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
        /// <summary>The rubber-band angle style of the cursor (the UI SDK's AngleStyle, an assembly above this one).</summary>
        public System.Enum AngleCursorStyle { get; set; }
        public bool AutoTabInGrid { get; set; }
        public string ClientAreaText { get; set; }
        public Brimeto.Vce.Interfaces.Units.CoordinateType[] CoordinateType { get; set; }
        public bool DisplayPointID { get; set; }
        public Brimeto.Vce.Interfaces.Units.AngularDesignerProperties FormatProperty { get; } = new Brimeto.Vce.Interfaces.Units.AngularDesignerProperties();
        public bool KeyboardOnlyInput { get; set; }
        public double RubberBoxCursorAngle { get; set; }
        public StatusProvider StatusProvider { get; set; }
        public int TabsNeeded { get; set; }
        public bool UseVisualSnaps { get; set; }
        /// <summary>The view the coordinate was last picked in (empty where it was typed).</summary>
        public System.Guid UniqueViewId { get; set; }
        public bool AutoTab { get; set; }
        /// <summary>The coordinate system the edit takes coordinates in, where it is held to one.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }
        /// <summary>The serial number of the point whose coordinate the edit shows (0 where the coordinate was typed).</summary>
        public uint PointSerialNumber { get; set; }
        /// <summary>The name of the point whose coordinate the edit shows.</summary>
        public string PointID => Text;
        /// <summary>The key the edit was last left by.</summary>
        public Keys ExitKey { get; set; }
        public bool ReadOnly { get => text.ReadOnly; set => text.ReadOnly = value; }
        public bool AllowEnterAsInputKey { get; set; }
        /// <summary>The view the coordinate was last picked in; none in the stand-in, which has no views to pick in.</summary>
        public Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor ClickWindow { get; set; }

        /// <summary>Whether the auto-tab extension skips this edit, and whether it shows.</summary>
        /// <summary>The cursor the view shows while the edit is active (the UI SDK's CursorStyle value).</summary>
        public System.Enum CursorStyle { get; set; }
        /// <summary>How the coordinate was last given (the UI SDK's InputMethod value, set by whoever gives it; null until then).</summary>
        public dynamic InputMethod { get; set; }
        /// <summary>The point the rubber band was anchored at before the current one.</summary>
        public Brimeto.Vce.Geometry.Point3D PreviousAnchorPoint { get; set; } = Brimeto.Vce.Geometry.Point3D.Undefined;
        /// <summary>Where the rubber band is anchored (the UI SDK's MousePosition, an assembly above this one); null for none.</summary>
        public object AnchorPoint { get; set; }

        /// <summary>The snap modes used while the edit is active instead of the running snaps; null for the running snaps.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.SnapMode[] RunningSnapsOverride { get; set; }
        /// <summary>The pickers the edit offers (null for all) and the one it starts with.</summary>
        public Brimeto.Vce.Graphics.PickerType[] AllowedPickerTypes { get; set; }
        public Brimeto.Vce.Graphics.PickerType DefaultPickerType { get; set; }
        /// <summary>The coordinate systems the edit takes coordinates in.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype> AllowedCStypes { get; set; }
        /// <summary>Raised when the view draws the edit's cursor (handlers of the UI SDK's ShowGdiCursorHandler, kept as the
        /// value-changed handlers are).</summary>
        public ControlValueChangedEvent ShowGdiCursor { get; set; } = new ControlValueChangedEvent();
        /// <summary>Narrows the serial numbers of the entities the edit may snap to; null snaps to any.</summary>
        public System.Func<System.Collections.ICollection, System.Collections.ICollection> SnappingFilterFunc { get; set; }

        /// <summary>Sets the coordinate as given by that input method (the UI SDK's InputMethod) at the anchor given (null for none).</summary>
        public void SetCoordinate(Brimeto.Vce.Geometry.Point3D value, Brimeto.Vce.Interfaces.Client.IProject project, System.Enum inputMethod, Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition coordinateSystem, object anchorPoint)
        {
            SetCoordinate(value, project, coordinateSystem);
            InputMethod = inputMethod;
            AnchorPoint = anchorPoint;
        }
        /// <summary>Shows the coordinate in the project's own coordinates.</summary>
        public void SetCoordinate(Brimeto.Vce.Geometry.Point3D value, Brimeto.Vce.Interfaces.Client.IProject project) => SetCoordinate(value, project, null);
        /// <summary>Whether the coordinate the edit gives is put through the view's projection plane.</summary>
        public bool ProjectionPlaneTransform_Output { get; set; }

        /// <summary>The coordinate system (as a matrix from the view's plane to the world) the coordinate was picked in; null for the world's.</summary>
        public Brimeto.Vce.Geometry.Matrix4D ResultUCS { get; set; }
        /// <summary>The serial numbers of the members the coordinate was picked on (null where it was typed).</summary>
        public System.Collections.IList PickedSerials { get; set; }

        /// <summary>Raised as the mouse moves in a view while the edit is active (handlers of the UI SDK's ViewMouseEventHandler, kept
        /// as the value-changed handlers are; the stand-in has no views to move in).</summary>
        public ControlValueChangedEvent MouseMoveInViewEvent { get; set; } = new ControlValueChangedEvent();

        /// <summary>Empty while the edit holds a coordinate or nothing, else what is wrong with its text.</summary>
        public new string StatusMessage { get => base.StatusMessage; set => base.StatusMessage = value; }

        /// <summary>A transform the edit applies to the coordinates it gives instead of the coordinate system's (null: none).</summary>
        public System.Delegate TransformOverrideFunc { get; set; }

        /// <summary>The value of one coordinate of the result coordinate system (its first, second or third axis); NaN for another.</summary>
        public double GetCoordinateValue(Brimeto.Vce.Interfaces.Units.CoordinateType type)
        {
            if (ResultCoordinateSystem == null || coordinate.IsUndefined) return double.NaN;
            if (Equals(type, ResultCoordinateSystem.X)) return coordinate.X;
            if (Equals(type, ResultCoordinateSystem.Y)) return coordinate.Y;
            if (Equals(type, ResultCoordinateSystem.Z)) return coordinate.Z;
            return double.NaN;
        }

        /// <summary>Sets the coordinates of the given axes of the result coordinate system and tells the handlers.</summary>
        public void SetCoordinateValues(double[] values, Brimeto.Vce.Interfaces.Units.CoordinateType[] types)
        {
            var point = coordinate.IsUndefined ? new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0) : coordinate;
            for (int i = 0; i < values.Length && i < types.Length; i++)
            {
                int axis = ResultCoordinateSystem == null ? i
                    : Equals(types[i], ResultCoordinateSystem.X) ? 0 : Equals(types[i], ResultCoordinateSystem.Y) ? 1 : Equals(types[i], ResultCoordinateSystem.Z) ? 2 : -1;
                if (axis == 0) point.X = values[i];
                else if (axis == 1) point.Y = values[i];
                else if (axis == 2) point.Z = values[i];
            }
            SetCoordinate(point, null, ResultCoordinateSystem);
            ValueChanged?.Raise(this, System.EventArgs.Empty);
        }
}
}
