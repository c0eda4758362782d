/*
 * Extends text box input with what a mouse click in a view records: the clicked point and window,
 * the snap used and the entity snapped to, running snap lists, a locked UCS, and conversions
 * between window and world space.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Coordinate input that can be given with the mouse.
    /// </summary>
    public interface IAllowCoordinateMouseInput : IAllowTextBoxInput
    {
        CursorStyle CursorStyle { get; set; }

        Point3D ClickCoordinate { get; set; }

        IViewSupportsCursor ClickWindow { get; set; }

        SnapMode SnapUsed { get; set; }

        uint SnappedToEntity { get; set; }

        Matrix4D LockedUCS { get; set; }

        bool ProjectionPlaneTransform_Output { get; set; }

        bool ProjectionPlaneTransform_Input { get; set; }

        /// <summary>
        /// RunningSnapsOverride can be set, while ReducedRunningSnaps has only a getter.
        /// </summary>
        SnapMode[] RunningSnapsOverride { get; set; }

        SnapMode[] ReducedRunningSnaps { get; }

        Point3D ClickLocation { get; set; }

        /// <summary>
        /// WindowToWorldSpaceTransform has three overloads: two take a point and one takes a
        /// vector, and the vector overload and one of the point overloads also take an explicit
        /// Matrix4D.
        /// </summary>
        Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform);

        Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix);

        void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e);

        SnappingFilterFuncDelegate SnappingFilterFunc { get; set; }

        Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D matrix);

        void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project);
    }
}
