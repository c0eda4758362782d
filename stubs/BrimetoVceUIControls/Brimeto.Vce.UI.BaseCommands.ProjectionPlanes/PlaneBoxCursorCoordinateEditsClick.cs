// Stand-in for Brimeto.Vce.UI.BaseCommands.ProjectionPlanes.PlaneBoxCursorCoordinateEditsClick of the host application: the
// plane box cursor whose corners are set by clicks in the views (no views here: by its coordinate edits).
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Adapters;

namespace Brimeto.Vce.UI.BaseCommands.ProjectionPlanes
{
    public class PlaneBoxCursorCoordinateEditsClick : PlaneBoxCursorCoordinateEdits
    {
        public PlaneBoxCursorCoordinateEditsClick(Plane3D plane, Brimeto.Vce.Interfaces.Client.IProject project, CoordinateEdit cornerOne, CoordinateEdit cornerTwo, InputSettingsAdapter inputSettings)
            : base(plane, project, cornerOne, cornerTwo)
        {
        }
    }
}
