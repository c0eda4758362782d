/*
 * Builds cross-section figures along a plan polyline for a list of snap-ins, each paired with a
 * layer. Models are cut directly through their Profile call and give a polyline figure. Point
 * cloud regions are handled differently: the polyline is widened into a closed band, a polygon
 * selection with that band is run in a plan view, and the coordinates and colors of the selected
 * clouds are collected. That point cloud path temporarily replaces the global selection and puts
 * the earlier selection back afterwards. No figures at all are produced when the scanning
 * workflows service cannot be resolved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    class SurfaceCrossSectionFigureHelper
    {
        /// <summary>
        /// A point paired with a display color, which stays black when the one-argument constructor
        /// is used.
        /// </summary>
        public class CoordinatesWithColor
        {
            public Point3D Coordinates;
            public Color Color = Color.Black;
            public CoordinatesWithColor(Point3D coordinates)
            {
                this.Coordinates = coordinates;
            }
            public CoordinatesWithColor(Point3D coordinates, Color color)
            {
                this.Coordinates = coordinates;
                this.Color = color;
            }
           
        }

        /// <summary>
        /// Holds either a cut polyline in Line or a list of colored points, as set up by the two
        /// constructors, together with the serial number of the target layer and the source
        /// object's name.
        /// </summary>
        public class CrossSectionFigure
        {
            /// <summary>
            /// Since &amp;&amp; binds tighter than ||, this is true when Line exists and has a
            /// first segment, or when at least one point is stored; a line-built figure has null
            /// Points, which the null check covers.
            /// </summary>
            public bool Valid => Line != null && Line.FirstSegment != null && Line.Length() >= 0 ||
                                 Points != null && Points.Count() > 0;
            public PolySeg Line { get; set; } = null;
            public IEnumerable<CoordinatesWithColor> Points => _points;
            public uint Layer { get => _layer; set => _layer = value; }
            public string LineName { get => _lineName; set => _lineName = value; }

            private List<CoordinatesWithColor> _points = null;
            private uint _layer;
            private string _lineName;

            public CrossSectionFigure(PolySeg crossSectionLine, uint layer, string lineName)
            {
                this.Line = crossSectionLine;
                this._layer = layer;
                _lineName = lineName;
            }
            public CrossSectionFigure(IEnumerable<CoordinatesWithColor> crossSectionPoints, uint layer, string lineName)
            {
                this.Line = null;
                _layer = layer;
                // The points are copied into a new list, so later changes to the caller's sequence
                // do not reach the figure.
                _points = new List<CoordinatesWithColor>(crossSectionPoints);
                _lineName = lineName;
            }
        }

        // Utils
        public static bool IsPointCloudRegionVisible(Project project, IExposedPointCloudRegion snapIn)
        {
            // Visibility is judged by the view filter of the plan view found by getPlanView; it is
            // false when there is no such view or the filter id does not resolve to a ViewFilter.
            var planView = getPlanView();
            if (planView == null)
            {
                return false;
            }
            var viewFilterCollection =
                             project.GetMemberContainer(MandatoryContainers.ViewFilterCollectionId) as ViewFilterCollection;
            ISnapIn viewFilter = viewFilterCollection?.Lookup(planView.ViewFilter);
            if (!(viewFilter is ViewFilter viewFilterObj))
            {
                return false;
            }
            return viewFilterObj.IsVisible(snapIn);
        }
        // This function offsets the polySeg to both sides and joins the offsets into a closed band.
        private static PolySeg getOffsetLine(PolySeg polySeg, double offSet)
        {
            PolySeg nodeOffset = null, lineOffset;
            // Each side is offset by half the width, so offSet is the full band width; offSet 2
            // gives 1 on the left and 1 on the right.
            polySeg.Offset(Side.LeftSide, offSet / 2, out lineOffset);
            polySeg.Offset(Side.RightSide, offSet / 2, out nodeOffset);
            // The right offset is reversed so that joining it after the left offset forms one
            // continuous loop before it is closed.
            nodeOffset.Reverse();
            lineOffset.Connect(false, nodeOffset);
            lineOffset.Close(true);

            // Every vertex of the band is given Z = 0.001, whatever its original height.
            lineOffset.Transform(FixZValue);
            return lineOffset;
        }

        private static void FixZValue(Point3D oldPoint, out Point3D newPoint)
        {
            newPoint = oldPoint;
            newPoint.Z = 0.001;
        }


        private static HoopsPlanView getPlanView()
        {
            // The active window is preferred when it is a 2D plan view that is neither a limit
            // slicer view nor has an Sde defined. Otherwise the first such view in the window list
            // is used, and null is returned when none qualifies.
            Hoops2dView active = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Hoops2dView;
            if (active != null && !active.IsLimitSlicerView() && !active.IsSdeDefined() && active.View is HoopsPlanView)
                return active.View as HoopsPlanView;

            foreach (IViewWindow i in BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views)
            {
                Hoops2dView hoops2DView = i as Hoops2dView;
                if (hoops2DView != null && !hoops2DView.IsLimitSlicerView() && !hoops2DView.IsSdeDefined() && hoops2DView.View is HoopsPlanView)
                    return hoops2DView.View as HoopsPlanView;
            }

            return null;
        }

        private static void SelectPolygon(HoopsPlanView planView, Point3D[] points)
        {
            planView.PolygonSelectionStarted = true;
            // The polygon is mapped through the inverse of the view cache transform before being
            // handed to the selection. PolygonSelectionStarted is kept true only while that call
            // runs.
            points = Matrix4D.Inverse(planView.ViewCache.Transform).TransformPoints(points).ToArray();
            planView.GetPolygonSelection(points);
            planView.PolygonSelectionStarted = false;
            planView.FireWindowViewChangedEvent();
        }

        public static List<CrossSectionFigure> GetCrossSectionWithLayer(Project project, PolySeg polySeg, double offSet, List<(ISnapIn, ILayer)> snapInsWithLayers)
        {
            var result = new List<CrossSectionFigure>();
            // Without the adapter service, an empty list is returned and not even models are
            // profiled.
            if (!Server.TheServer.TryResolveService(out IScanningWorkflowsAdapter scanningWorkflowsAdapter))
            {
                return result;
            }
            IPointCloudDatabase pointCloudDatabase = null;

            // The database is provided only when scanning workflows are enabled for the project;
            // when it stays null, every non-model snap-in is skipped below.
            if (scanningWorkflowsAdapter.Enabled(project))
            {
                pointCloudDatabase = scanningWorkflowsAdapter.Provide(project);
            }

            foreach (var snapInsWithLayer in snapInsWithLayers)
            {
                if (snapInsWithLayer.Item1 is IModel3D iModel3d)
                {
                    var profile = iModel3d.Profile(polySeg, false);
                    // Profiles of 0.001 length or shorter, and those without a first segment,
                    // produce no figure.
                    if (profile != null && profile.Length() > 0.001)
                    {
                        if (profile.FirstSegment != null)
                        {
                            result.Add(new CrossSectionFigure(profile, snapInsWithLayer.Item2.SerialNumber, iModel3d.Name));
                        }
                       
                    }
                   
                }
                else
                {
                    if (pointCloudDatabase == null)
                    {
                        continue;
                    }
                    if (snapInsWithLayer.Item1 is IExposedPointCloudRegion iExposedPointCloud)
                    {
                        // Regions reporting no points are skipped. The band is rebuilt for each
                        // region that gets through.
                        if (iExposedPointCloud.Integration.PointCount <= 0)
                        {
                            continue;
                        }
                        var offSetLine = getOffsetLine(polySeg, offSet);
                        result.Add(new CrossSectionFigure(GetCoordinates(project, offSetLine, iExposedPointCloud.SerialNumber), snapInsWithLayer.Item2.SerialNumber, iExposedPointCloud.Name));
                    }
                }
            }
            return result;
        }

        private static CoordinatesWithColor[] GetCoordinates(Project project, PolySeg offSetLine, uint snapInid)
        {
            // The adapter is resolved again here, and an empty array is returned when it is
            // missing.
            if (!Server.TheServer.TryResolveService(out IScanningWorkflowsAdapter scanningWorkflowsAdapter))
            {
                return new CoordinatesWithColor[0];
            }

            IPointCloudDatabase pointCloudDatabase = scanningWorkflowsAdapter.Provide(project);

            var planView = getPlanView();
            if (planView == null)
            {
                return new CoordinatesWithColor[0];
            }

            // The serial numbers of the current selection are saved because the polygon selection
            // below replaces the global selection.
            var oldSelectionIds = GlobalSelection.SelectedMembers(project).Cast<ISnapIn>().Select(x => x.SerialNumber).ToArray();
            // Select only Point Cloud Regions and select only cross section regions excluding 3D models.
            SelectPolygon(planView, offSetLine.Point3Ds().ToArray());

            // The cloud ids are read only after the polygon selection has run, so they reflect
            // what the band selected for this region.
            var regionCloudIds = PointCloudFeatureHelper.GetSelectedCloudIds(project, snapInid);

            var coordinatesWithColors = new LinkedList<CoordinatesWithColor>();

            foreach (var regionCloudId in regionCloudIds)
            {
                // Each point info reported for a cloud is appended through the callback, so the
                // result keeps cloud order and the order of arrival within each cloud.
                pointCloudDatabase.Integration.GetPointInfos(
                    regionCloudId,
                    x => { coordinatesWithColors.AddLast(new CoordinatesWithColor(x.Coordinates, x.Color)); });
            }

            // The saved selection is restored before returning.
            GlobalSelection.Items(project).Set(oldSelectionIds, true);

            return coordinatesWithColors.ToArray();
        }

    }
}
