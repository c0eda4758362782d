// Stand-in for Brimeto.Vce.UI.BaseCommands.ProjectionPlanes.PlaneBoxCursorCoordinateEdits of the host application: ties a
// box cursor on a plane to the two coordinate edits of its corners. Plain: setting the selection writes the corners into
// the edits and tells the rectangle they span on the plane (in world coordinates).
using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.BaseCommands.ProjectionPlanes
{
    public class PlaneBoxCursorCoordinateEdits
    {
        private readonly Brimeto.Vce.Interfaces.Client.IProject project;
        private readonly CoordinateEdit cornerOne;
        private readonly CoordinateEdit cornerTwo;

        public PlaneBoxCursorCoordinateEdits(Plane3D plane, Brimeto.Vce.Interfaces.Client.IProject project, CoordinateEdit cornerOne, CoordinateEdit cornerTwo)
        {
            Plane = plane;
            this.project = project;
            this.cornerOne = cornerOne;
            this.cornerTwo = cornerTwo;
        }

        /// <summary>The plane the box lies on.</summary>
        public Plane3D Plane { get; set; }

        /// <summary>Raised with the rectangle (world coordinates) the corners span on the plane; undefined where they span none.</summary>
        public event EventHandler<PlaneBoxCursor.Rectangle> SelectionWorldChanged;

        public void SetSelectionRectangle(Point3D upperLeft, Point3D lowerRight)
        {
            if (upperLeft.IsUndefined) cornerOne?.Clear(); else cornerOne?.SetCoordinate(upperLeft, project, null);
            if (lowerRight.IsUndefined) cornerTwo?.Clear(); else cornerTwo?.SetCoordinate(lowerRight, project, null);
            var rectangle = PlaneBoxCursor.GetRectangleOnPlane(Plane, upperLeft, lowerRight)?.Item1 ?? PlaneBoxCursor.Rectangle.Undefined;
            SelectionWorldChanged?.Invoke(this, rectangle);
        }
    }
}
