/*
 * Builds cross-section figures along a path and draws the command's on-screen feedback. The path
 * comes either from a picked entity, whose polyline is linearized and mapped into its own plane,
 * or from two typed coordinates. Both routes pass the path, the distance from distanceEdit1 and
 * the layer-tagged selections of both grids to
 * SurfaceCrossSectionFigureHelper.GetCrossSectionWithLayer. While the mouse moves, a rectangle
 * outline sized by _crossSectionFigureBuilder follows the cursor. ShowGraphics and RefreshGraphics
 * add and remove the OnTGraphic callback, which draws the two-point line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;


namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
        #region Private

        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> GetCrossSection(out PolySeg plinieRepräsentation)
        {
            plinieRepräsentation = null;
            // Returns an empty list with a null path when HasSelectedDataError() or HasTopCardinalLineError() holds, so callers must
            // accept both.
            if (HasSelectedDataError() || HasTopCardinalLineError())
            {
                return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>();
            }

            // The entity's path is flattened to straight segments and transformed by
            // ExtractPolySeg before sampling, so the helper receives plane-local coordinates, not
            // raw entity geometry.
            plinieRepräsentation = ExtractPolySeg(entityPicker2.Entity);
            double distance = distanceEdit1.Distance;

            // Selections from gridEntityAndLayer1 come before those of gridEntityAndLayer2 in the
            // combined list; duplicates across the two grids are not removed here.
            return SurfaceCrossSectionFigureHelper.GetCrossSectionWithLayer(_project, plinieRepräsentation, distance,
                (gridEntityAndLayer1.GetSelectedEntitiesWithLayer().Concat(gridEntityAndLayer2.GetSelectedEntitiesWithLayer())).ToList());
        }

        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> GetCrossSectionFromPoints(out PolySeg polyline)
        {
            polyline = null;
            // Both picked points must pass HasCoordinateError before a two-point path is built; otherwise an
            // empty list and a null path are returned.
            if (HasSelectedDataError() || HasCoordinateError(coordinateEdit1) || HasCoordinateError(coordinateEdit2))
            {
                return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>();
            }


            // The path has exactly two vertices in the order the coordinates were entered, so
            // swapping the edits reverses the path direction.
            polyline = new PolySeg();
            polyline.Add(coordinateEdit1.Coordinate);
            polyline.Add(coordinateEdit2.Coordinate);



            double distance = distanceEdit1.Distance;

            return SurfaceCrossSectionFigureHelper.GetCrossSectionWithLayer(_project, polyline, distance, 
                (gridEntityAndLayer1.GetSelectedEntitiesWithLayer().Concat(gridEntityAndLayer2.GetSelectedEntitiesWithLayer())).ToList());

        }

        /// <summary>
        /// With is3d false the horizontal polyline is used, otherwise the vertical one; null is
        /// returned when the snap-in is not an IPolyseg.
        /// </summary>
        private PolySeg ExtractPolySeg(ISnapIn snapIn, bool is3d = false)
        {
            PolySeg polySeg;
            if (!is3d)
            {
                IHorizontalPolyseg horzSnapin = snapIn as IHorizontalPolyseg;
                polySeg = snapIn is IPolyseg ? horzSnapin.ComputePolySeg() : null;
            }

            else
            {
                IVerticalPolyseg vertSnapin = snapIn as IVerticalPolyseg;
                polySeg = snapIn is IPolyseg ? vertSnapin.ComputeVerticalPolySeg() : null;

            }

            if (polySeg == null)
            {
                return null;
            }

            // Any arc or other non-line node triggers linearization with the project's proximity
            // tolerances and maximum segment length, so later steps see only straight segments.
            if (polySeg.Nodes().Any(x => x.Type != NodeType.Line))
            {
                IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject(_project);
                polySeg = polySeg.Linearize(true, settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, 0, null);
            }

            var plane = polySeg.Normal;

            // A path whose normal is (0,0,1) already lies in the XY plane and is returned as it
            // is; any other normal sends it through the inverse plane transform below.
            if (plane.X == 0)
            {
                plane = polySeg.Normal;
                if (plane.Y == 0)
                {
                    plane = polySeg.Normal;
                    if (plane.Z == 1)
                    {
                        return polySeg;


                    }
                }
            }
            Matrix4D vchange = Matrix4D.Inverse(Plane3D.GetTransformMatrix(polySeg.Normal));

            PolySeg polylinevchange = new PolySeg();
            // Only the points are copied, so the transformed path is rebuilt from vertices alone.
            foreach (Point3D i in polySeg.Point3Ds())
            {
                polylinevchange.Add(vchange.TransformPoint(i));
            }
            return polylinevchange;
        }

        /// <summary>
        /// MouseMove dispatcher.
        /// Displays a mouse cursor at current location.
        /// </summary>
        private void MouseMove(object sender, GdiCursorEventArgs e)
        {
            if (!(e.MessagingView is I2DProjection projection))
                return;

            // The cursor position is turned from page units into project coordinates before the
            // outline is built.
            Point3D point = projection.ConvertPageToProject(new Point3D(e.MousePosition.X, e.MousePosition.Y));


            // Places the outline's origin at the cursor; the corners span _crossSectionFigureBuilder.SizeX by _crossSectionFigureBuilder.SizeY
            // in the XY plane from there.
            Matrix4D ucsMatrix = new Matrix4D(new Vector3D(point));

            Point3D p0 = new Point3D(0, 0, 0);
            Point3D p1 = new Point3D(_crossSectionFigureBuilder.SizeX, 0, 0);
            Point3D p2 = new Point3D(_crossSectionFigureBuilder.SizeX, _crossSectionFigureBuilder.SizeY, 0);
            Point3D p3 = new Point3D(0, _crossSectionFigureBuilder.SizeY, 0);

            var points = Matrix4D.TransformPoints(ucsMatrix, new[] { p0, p1, p2, p3 }).ToList();


            double ucsZOffset = 0;

            // With a user coordinate system active, the outline is carried into the UCS plane and
            // its Z set to the plane's offset, so it lies on the working plane and not at world Z
            // of the cursor.
            if (e.MessagingView.UCSToWorld != null)
            {
                Matrix4D worldMatrix = e.MessagingView.UCSToWorld;
                Vector3D normal = worldMatrix.Row(2);
                ucsZOffset = -Matrix4D.Inverse(worldMatrix).TranslateZ;

                Matrix4D planeMatrix = new Matrix4D(new Vector3D(-point.X, -point.Y, -point.Z));
                Matrix4D plane2WorldMatrix = Plane3D.GetTransformMatrix(normal);
                Matrix4D world2PlaneMatrix = Matrix4D.Inverse(plane2WorldMatrix);
                // The product moves the cursor point to the origin, into plane space, offsets it
                // by the cursor translation and back out of plane space.
                Matrix4D m = Matrix4D.Multiply(Matrix4D.Multiply(Matrix4D.Multiply(planeMatrix, plane2WorldMatrix), ucsMatrix), world2PlaneMatrix);


                List<Point3D> newPoints = new List<Point3D>();
                foreach (Point3D pt in points)
                {
                    Point3D newPt = new Point3D(pt);

                    Matrix4D.TransformPoint(m, ref newPt);
                    newPt.Z = ucsZOffset;
                    Matrix4D.TransformPoint(plane2WorldMatrix, ref newPt);

                    newPoints.Add(newPt);


                }

                points = newPoints;
            }




            List<System.Drawing.Point> mousePoints = new List<System.Drawing.Point>();
            foreach (var pt in points)
            {
                var pg = projection.ConvertProjectToPage(pt);
                // Page points at or beyond 5000 in either direction are dropped, so the gesture
                // may get fewer than four corners when the outline runs far off screen.
                if (pg.X <= -5000 || pg.X >= 5000 || pg.Y <= -5000 || pg.Y >= 5000)
                {
                    continue;
                }

                System.Drawing.Point screenPoint = new System.Drawing.Point((int)pg.X, (int)pg.Y);
                mousePoints.Add(screenPoint);
            }


            // The gesture gets no owner and is shown at the raw mouse position; pushing it as the
            // visible cursor replaces the default cursor.
            var gesture = (new CreateLineByHorizontalOffsetGesture(mousePoints)).
             Show(null, e.MessagingView, e.MousePosition);

            GestureDispatcher.PushVisibleCursor(gesture);

        }


        /// <summary>
        /// Removes the OnTGraphic callback from the project's transient graphics and invalidates
        /// the view; with no project nothing happens.
        /// </summary>
        private void RefreshGraphics()
        {
            if (_project == null)
            {
                return;
            }

            WorldViewTransientGraphics.Instance(_project).EnsureRemovedAndInvalidate(new DirectRefresh(OnTGraphic), true);
        }

        private void ShowGraphics()
        {
            if (_project == null)
            {
                return;
            }

            // Adding registers OnTGraphic, which is then called on each redraw until
            // RefreshGraphics removes it.
            WorldViewTransientGraphics.Instance(_project).EnsureAddedAndInvalidate(new DirectRefresh(OnTGraphic), true);

        }

        private void OnTGraphic(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
        {
            // Only two-point mode draws anything; in entity mode this callback renders nothing.
            if (twoPointsRadioButton.Checked)
            {
                Point3D start = coordinateEdit1.Coordinate;
                Point3D end = coordinateEdit2.Coordinate;
                // A line is drawn only when both coordinates are 2D or 3D, so an unfilled
                // coordinate edit gives no preview.
                if ((start.Is2D || start.Is3D) && (end.Is2D || end.Is3D))
                {
                    int color = InputSettings.HighlightColor.ToArgb();
                    Point3D[] points = { start, end };
                    bag.Polyline(0, color, points, points.Length, 0);
                }
            }



        }



        #endregion
    }
}
