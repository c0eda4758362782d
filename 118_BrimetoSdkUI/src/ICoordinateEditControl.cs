using System.Collections;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Platform coordinate edit control.
    /// </summary>
    public partial interface ICoordinateEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IEmbeddableAutoTabControl
    {
        /// <summary>
        /// Gets the unique view identifier.
        /// </summary>
        System.Guid UniqueViewId { get; }
        /// <summary>
        /// Gets or sets the use typed in value function.
        /// </summary>
        UseTypedInValueFuncDelegate UseTypedInValueFunc { get; set; }
        /// <summary>
        /// Gets the input value.
        /// </summary>
        string TextValueInput { get; }
        /// <summary>
        /// Gets the point identifier.
        /// </summary>
        string PointID { get; }
        /// <summary>
        /// Gets the snap in identifier.
        /// </summary>
        string SnapInID { get; }
        /// <summary>
        /// Gets or sets the current point serial number.
        /// </summary>
        uint PointSerialNumber { get; set; }
        /// <summary>
        /// Gets the collection of selected uints.
        /// </summary>
        ICollection PickedSerials { get; }
        /// <summary>
        /// Gets or sets the current total station serial number.
        /// </summary>
        uint TotalStationSerialNumber { get; set; }
        /// <summary>
        /// Gets or sets whether the smart picking parameters are visibile.
        /// </summary>
        bool SmartPickingParametersVisible { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether to display the point identifier or point value.
        /// </summary>
        bool DisplayPointID { get; set; }
        /// <summary>
        /// Gets or sets whether to show the elevation if it is a 3d point.
        /// </summary>
        bool ShowElevationIf3D { get; set; }
        /// <summary>
        /// Gets or sets the format property.
        /// </summary>
        CoordinateDesignerProperties FormatProperty { get; set; }
        /// <summary>
        /// Gets or sets the angle cursor style.
        /// </summary>
        AngleStyle AngleCursorStyle { get; set; }
        /// <summary>
        /// Gets or sets the angle of the rubber box.
        /// </summary>
        double RubberBoxCursorAngle { get; set; }
        /// <summary>
        /// Gets or sets the default cursor supported view.
        /// </summary>
        IViewSupportsCursor DefaultCursorSupportedView { get; set; }
        /// <summary>
        /// Gets the coordinate point.
        /// </summary>
        Point3D Coordinate { get; }
        /// <summary>
        /// Gets or sets the coordinate system.
        /// </summary>
        CoordSystem CoordinateSystem { get; set; }
        /// <summary>
        /// Gets or sets the type of the coordinate.
        /// </summary>
        CoordinateType[] CoordinateType { get; set; }
        /// <summary>
        /// Gets the result of coordinate system.
        /// </summary>
        ICoordinateSystemDefinition ResultCoordinateSystem { get; }
        /// <summary>
        /// Gets the result UCS.
        /// </summary>
        Matrix4D ResultUCS { get; }
        /// <summary>
        /// Gets or sets the transform override function.
        /// </summary>
        System.Func<Matrix4D, IProject, InputMethod, Matrix4D> TransformOverrideFunc { get; set; }
        /// <summary>
        /// Gets the coordinate in world space.
        /// </summary>
        Point3D CoordinateWorld { get; }
        /// <summary>
        /// Gets the coordinate projection.
        /// </summary>
        Point3D CoordinateProjection { get; }
        /// <summary>
        /// Gets the projection offset.
        /// </summary>
        double ProjectionOffset { get; }
        /// <summary>
        /// Occurs when the mouse in view button is down.
        /// </summary>
        event MouseInViewEventHandler MouseInViewDown;
        /// <summary>
        /// Occurs when the mouse in view button is up.
        /// </summary>
        event MouseInViewEventHandler MouseInViewUp;
        /// <summary>
        /// Occurs when a point is selected.
        /// </summary>
        event SelectedPointEventHandler PointSelected;
        /// <summary>
        /// Applies the UCS offset.
        /// </summary>
        /// <param name="point">The point to offset.</param>
        Point3D ApplyUCSOffset(Point3D point);
        /// <summary>
        /// Clears this instance.
        /// </summary>
        void Clear();
        /// <summary>
        /// Gets the coordinate value for a coordinate type.
        /// </summary>
        /// <param name="CoordType">Type of the coordinate.</param>
        double GetCoordinateValue(Vce.Interfaces.Units.CoordinateType CoordType);
        /// <summary>
        /// Gets the coordinate value.
        /// </summary>
        double GetCoordinateValue();
        /// <summary>
        /// Sets the coordinate value.
        /// </summary>
        /// <param name="val">The value.</param>
        void SetCoordinateValue(double val);
        /// <summary>
        /// Sets the angle cursor.
        /// </summary>
        /// <param name="AngleCursorPoint">The angle cursor point.</param>
        /// <param name="CounterClockWise">if set to <c>true</c> [counter clock wise].</param>
        void SetAngleCursor(Point3D AngleCursorPoint, bool CounterClockWise);
        /// <summary>
        /// Sets the angle cursor.
        /// </summary>
        /// <param name="AngleCursorPoint">The angle cursor point.</param>
        /// <param name="style">The style.</param>
        void SetAngleCursor(Point3D AngleCursorPoint, AngleStyle style);
        /// <summary>
        /// Sets the angle cursor.
        /// </summary>
        /// <param name="AngleCursorPoint">The angle cursor point.</param>
        /// <param name="style">The style.</param>
        /// <param name="CounterClockWise">if set to <c>true</c> [counter clock wise].</param>
        void SetAngleCursor(Point3D AngleCursorPoint, AngleStyle style, bool CounterClockWise);
        /// <summary>
        /// Sets the coordinate.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="inputProject">The input project.</param>
        /// <param name="csd">The csd.</param>
        void SetCoordinate(Point3D point, IProject inputProject, ICoordinateSystemDefinition csd);
        /// <summary>
        /// Sets the coordinate.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="inputProject">The input project.</param>
        /// <param name="inputMethod">The input method.</param>
        /// <param name="csd">The CSD.</param>
        /// <param name="view">The view.</param>
        void SetCoordinate(Point3D point, IProject inputProject, InputMethod inputMethod, ICoordinateSystemDefinition csd, IViewSupportsCursor view = null);
        /// <summary>
        /// Sets the coordinate values.
        /// </summary>
        /// <param name="Values">The values.</param>
        /// <param name="CoordTypes">The coordinate types.</param>
        void SetCoordinateValues(double[] Values, CoordinateType[] CoordTypes);
        /// <summary>
        /// Sets the coordinate value.
        /// </summary>
        /// <param name="Value">The value.</param>
        /// <param name="CoordType">Type of the coordinate.</param>
        void SetCoordinateValue(double Value, CoordinateType CoordType);
        /// <summary>
        /// Adds the coordinate value.
        /// </summary>
        /// <param name="Value">The value.</param>
        /// <param name="CoordType">Type of the coordinate.</param>
        void AddCoordinateValue(double Value, CoordinateType CoordType);
        /// <summary>
        /// Determines whether this instance is valide.
        /// </summary>
        bool Valid();
    }

    /// <summary>
    /// Internal copy of the Coordinate EditControl.
    /// </summary>
    public interface ICoordinateEditControlInternal
    {
        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        CoordinateEditController.CoordinateController Controller { get; set; }
        /// <summary>
        /// Gets the coordinate system definition.
        /// </summary>
        /// <param name="project">The project.</param>
        ICoordinateSystemDefinition GetCoordinateSystemDefinition(IProject project);
        /// <summary>
        /// Gets or sets a value indicating whether [do not run setup controller].
        /// </summary>
        bool DoNotRunSetupController { get; set; }
        /// <summary>
        /// Gets or sets the coordinate edit data.
        /// </summary>
        CoordinateEditController.CoordinateEditData CoordinateEditData { get; set; }
    }

    /// <summary>
    /// Coordinate edit control properties.
    /// </summary>
    public interface ICoordinateControlProperties
    {
        /// <summary>
        /// Gets the input project.
        /// </summary>
        IProject InputProject { get; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is keyboard only input.
        /// </summary>
        bool KeyboardOnlyInput { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [automatic tab].
        /// </summary>
        bool AutoTab { get; set; }
        /// <summary>
        /// Gets or sets the locked coordinate system.
        /// </summary>
        ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }
        /// <summary>
        /// Gets the last picked coordinate system definition.
        /// </summary>
        ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition { get; }
        /// <summary>
        /// Gets or sets the allowed CS types.
        /// </summary>
        System.Collections.Generic.List<CoordinateSystemtype> AllowedCStypes { get; set; }//list of allowed CS types that a user can input
        /// <summary>
        /// Gets the click window container.
        /// </summary>
        IMemberManagement ClickWindowContainer { get; } //the window/member the point was picked in

        /// <summary>
        /// Gets the click window to world UCS matrix.
        /// </summary>
        Matrix4D ClickWindowWorldToUCS { get; } //the click window transform

        /// <summary>
        /// Gets the click window UCS to world matrix.
        /// </summary>
        Matrix4D ClickWindowUCSToWorld { get; } //the click window inverse transform
        /// <summary>
        /// Gets the click location.
        /// </summary>
        Point3D ClickLocation { get; }
        /// <summary>
        /// Gets the click coordinate.
        /// </summary>
        Point3D ClickCoordinate { get; }
        /// <summary>
        /// Gets or sets the locked UCS.
        /// </summary>
        Matrix4D LockedUCS { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [projection plane transform output].
        /// </summary>
        bool ProjectionPlaneTransform_Output { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [projection plane transform input].
        /// </summary>
        bool ProjectionPlaneTransform_Input { get; set; }
        /// <summary>
        /// Gets or sets the cursor style.
        /// </summary>
        int CursorStyle { get; set; }
        /// <summary>
        /// Gets the snap use.
        /// </summary>
        SnapMode SnapUsed { get; }
        /// <summary>
        /// Gets the id of the snapped to entity.
        /// </summary>
        uint SnappedToEntity { get; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is read only.
        /// </summary>
        bool ReadOnly { get; set; }
        /// <summary>
        /// Gets or sets the running snaps override.
        /// </summary>
        SnapMode[] RunningSnapsOverride { get; set; }
        /// <summary>
        /// Windows to world space transform.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="untransform">if set to <c>true</c> [untransform].</param>
        Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform);
        /// <summary>
        /// Windows to world space transform.
        /// </summary>
        /// <param name="vec">The vec.</param>
        /// <param name="v">if set to <c>true</c> [v].</param>
        /// <param name="matrix">The matrix.</param>
        Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix);
    }
} 
