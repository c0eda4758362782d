/*
 * Keeps a list of temporary shapes (points, columns, rectangles, arrows, lines, poly-segments) and
 * draws them only when the world view calls TransientGraphics. Callers queue shapes with the Add
 * methods, register the callback with AddTransientGraphics or EnsureGraphicsAdded, and then call
 * Refresh to get a redraw. Each shape goes either into the bag passed to the callback or, when
 * flagged for overlay, into an overlay sent to the 2D or 3D views, chosen by the kind of bag.
 * Nested viewers stored under string keys use the same repository and are cleared and disposed
 * along with their parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Data.Features;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Scenegraph;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.GE;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Services.Repositories;
using Brimeto.Vce.Utils;
using Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Interfaces.UI;
using IRenderingFilter = Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter;
using Brimeto.Vce.Core.Components;
using WorldViewTransientGraphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class TemporaryObjectsViewer : IDisposable, ITemporaryObjectsViewer
    {

        private readonly IUIProjectReadRepository _uiProjectRepo;
        /// <summary>
        /// The Add methods fill this list and only Clear empties it. Every TransientGraphics call
        /// reads it again, so the queued shapes are redrawn on each callback until they are
        /// cleared.
        /// </summary>
        private List<DrawAble> _objsToDraw = new List<DrawAble>();
        private readonly Dictionary<string, TemporaryObjectsViewer> _nestedViewers = new Dictionary<string, TemporaryObjectsViewer>();

        /// <summary>
        /// Each instance gets its own overlay ids, one for 2D slice views and one for 3D views, so
        /// replacing or removing this viewer's overlay geometry leaves other viewers' overlays
        /// alone.
        /// </summary>
        private readonly System.Guid _sliceOverlayGuid = System.Guid.NewGuid();
        private readonly System.Guid _3DOverlayGuid = System.Guid.NewGuid();

        /// <summary>
        /// These views receive the overlay whenever the bag being drawn is not a 2D view.
        /// </summary>
        private System.Guid[] _3DViews = new System.Guid[] {
            DisplayWindow.Hoops3DViewGUID,
            DisplayWindow.HoopsAerialStationViewGUID,
            DisplayWindow.HoopsStationViewGUID,
            DisplayWindow.HoopsRunViewGUID,
            DisplayWindow.HoopsRunViewMx7GUID
            };

            private System.Guid[] _2DViews = new System.Guid[] { DisplayWindow.HoopsPlanViewGUID };

        public TemporaryObjectsViewer(IUIProjectReadRepository uiProjectRepo)
        {
            _uiProjectRepo = uiProjectRepo;
        }

        /// <summary>
        /// Gets the repository from the server, then creates an empty nested viewer for each key.
        /// If a key appears twice, the second viewer replaces the first.
        /// </summary>
        public TemporaryObjectsViewer(string[] keys)
            : this(((IManageLifetimeScope)Server.TheServer).ResolveService<IUIProjectReadRepository>())
        {
            foreach (var key in keys)
            {
                InitializeNestedViewer(key);
            }
        }
    

        /// <summary>
        /// An unknown key throws KeyNotFoundException; it never returns null.
        /// </summary>
        public ITemporaryObjectsViewer this[string key] 
        { 
            get {
                if (_nestedViewers.ContainsKey(key))
                {
                    return _nestedViewers[key];

                }
                else
                {
                    throw new KeyNotFoundException("TemporaryObjectsViewer: Cannot find nested viewer with key: " + key);
                }
            } 
        }
        /// <summary>
        /// Initializes the nested viewer.
        /// </summary>
        /// <param name="key">Key.</param>
        public  void InitializeNestedViewer(string key)
        {
            // Assigning through the indexer replaces any viewer already stored under the key.
            _nestedViewers[key] = new TemporaryObjectsViewer(_uiProjectRepo);
        }

        public void AddTransientGraphics()
        {
            var project = _uiProjectRepo.CurrentProject;
            if (project == null)
                return;
            // Does nothing when no project is open. Otherwise it registers this instance's
            // TransientGraphics method with the project's world-view transient graphics.
            WorldViewTransientGraphics.Instance(project).EnsureAdded(TransientGraphics);
        }

        public void RefreshViews()
            { Refresh(); }

        /// <summary>
        /// This method is static, so it redraws the transient graphics of the current project no
        /// matter which viewer calls it.
        /// </summary>
        public static void Refresh()
        {
            var project = ((IManageLifetimeScope)Server.TheServer).ResolveService<IUIProjectReadRepository>().CurrentProject;
            if (project == null)
                return;
            // Overlay view updates are paused while the transient graphics are invalidated and
            // resumed right after.
            HoopsOverlay.PauseViewUpdate = true;
            WorldViewTransientGraphics.Instance(project).Invalidate(true);
            HoopsOverlay.PauseViewUpdate = false;
        }
        
        public void EnsureGraphicsAdded()
        {
            var project = _uiProjectRepo.CurrentProject;
            if (project == null)
                return;
            WorldViewTransientGraphics.Instance(project).EnsureAdded(TransientGraphics);
        }

        public void Dispose()
        {
            // Runs first and removes this viewer's overlays. Nested viewers are disposed next, and
            // the callback is unregistered last; that last step is skipped when no project is
            // open.
            Clear(true);

            _nestedViewers.Values.ForEach(x => x.Dispose());
            var project = _uiProjectRepo.CurrentProject;
            if (project == null)
                return;
            WorldViewTransientGraphics.Instance(project).EnsureRemoved(TransientGraphics);
        }

        /// <summary>
        /// The world view calls this with the bag to draw into. Shapes without the overlay flag go
        /// straight into that bag.
        /// </summary>
        public void TransientGraphics(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
        {
            // With nothing queued it returns early and leaves any existing overlay geometry as it
            // is; Clear is what removes it.
            if (_objsToDraw.Count == 0)
                return;

            (Guid overlayGuid, Guid[] viewGuids) = (bag is IHoopsBagControl2 && ((IHoopsBagControl2)bag).Is2DView) ?
                (_sliceOverlayGuid, _2DViews) : (_3DOverlayGuid, _3DViews);

            // The tuple above picks the slice overlay and the plan view only when the bag is an
            // IHoopsBagControl2 whose Is2DView is true. Any other bag gets the 3D overlay and the
            // 3D view list. The overlay bag is built new on every call.
            var overlay = new OverlayBag(overlayGuid);
            var anyDrawInOverlay = false;

            foreach (var obj in _objsToDraw)
            {
                if (obj.DrawInOverlay)
                {
                    obj.AddToOverlay(overlay);
                    anyDrawInOverlay = true;
                }
                else
                    obj.AddToBag(bag);
            }

            // The old geometry under the same id is removed before the new bag is added, so
            // repeated redraws replace it instead of stacking copies. If no shape is flagged for
            // overlay, the overlay views are not touched.
            if (anyDrawInOverlay)
            {
                TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayGuid);
                TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(viewGuids, overlay);
            }
        }

        /// <summary>
        /// The overloads that take drawInOverlay default to a thickness of 4; the ones without it
        /// default to 50.
        /// </summary>
        public void AddPoint(Point3D point, double markerSize, Color color, bool drawInOverlay, int markerThickness = 4, string label = null)
        {
            _objsToDraw.Add(new DrawAblePointMarker(point, markerSize, color, markerThickness, label) { DrawInOverlay = drawInOverlay });
        }

        public void AddPoint(Point3D point, double markerSize, Color color, int markerThickness = 50, string label = null)
        {
            _objsToDraw.Add(new DrawAblePointMarker(point, markerSize, color, markerThickness, label));
        }

        public void AddLabeledPoint(Point3D point, double markerSize, Color color, string label, int markerThickness = 50)
        {
            _objsToDraw.Add(new DrawAbleLabeledPointMarker(point, markerSize, color, markerThickness, label));
        }

        /// <summary>
        /// Adds the column.
        /// </summary>
        /// <param name="startPoint">The column's start point</param>
        /// <param name="endPoint">The column's end point (defines the length and direction of the column)</param>
        /// <param name="width">The columns width</param>
        /// <param name="color">The columns color</param>
        /// <param name="lineThickness">The line thickness of the lines drawn on the column (if it is not filled)</param>
        public void AddColumn(Point3D startPoint, Point3D endPoint, double width, Color color, int lineThickness = 50)
        {
            // When an endpoint is not defined by the rule set, or the width is zero or negative,
            // the column is silently dropped.
            if (!ExtractLineViewModel.RuleSet.AllPointsDefined(startPoint, endPoint) || width <= 0)
                return;

            _objsToDraw.Add(new DrawAbleColumn(startPoint, endPoint, width, color, lineThickness));
        }

        public void AddRectangle(Point3D startPoint, Point3D endPoint, double width, Color color, bool drawInOverlay, int lineThickness = 4)
        {
            if (!ExtractLineViewModel.RuleSet.AllPointsDefined(startPoint, endPoint) || width <= 0)
                return;

            _objsToDraw.Add(new DrawAbleRectangle(startPoint, endPoint, width, color, lineThickness) { DrawInOverlay = drawInOverlay });
        }

        public void AddRectangle(Point3D startPoint, Point3D endPoint, double width, Color color, int lineThickness = 50)
        {
            if (!ExtractLineViewModel.RuleSet.AllPointsDefined(startPoint, endPoint) || width <= 0)
                return;

            _objsToDraw.Add(new DrawAbleRectangle(startPoint, endPoint, width, color, lineThickness));
        }

        /// <summary>
        /// The endpoints become a midpoint and a direction. For example, start (0,0,0) and end
        /// (2,0,0) give the centre (1,0,0) and the direction of start minus end, which points along
        /// -x. The length comes from the length argument, not from the distance between the points.
        /// </summary>
        public void AddColumn(Point3D startPoint, Point3D endPoint, double length, double width, Color color, int lineThickness = 50)
        {
            if (!ExtractLineViewModel.RuleSet.AllPointsDefined(startPoint, endPoint) || width <= 0)
                return;

            _objsToDraw.Add(new DrawAbleColumn(((startPoint + endPoint).ToVector3D() / 2.0).ToPoint3D(),
                (startPoint - endPoint).Direction, length, width, color, lineThickness));
        }

        public void AddArrow(Point3D start, Point3D end, Color color, int lineThickness = 50)
        {
            _objsToDraw.Add(new DrawAbleArrow(start, end, color, lineThickness));
        }

        public void AddArrow(Point3D start, Point3D end, Color color, bool drawInOverlay, int lineThickness = 4)
        {
            _objsToDraw.Add(new DrawAbleArrow(start, end, color, lineThickness) { DrawInOverlay = drawInOverlay });
        }
        /// <summary>
        /// Only swaps the argument order and forwards to the overload below.
        /// </summary>
        public void AddLine(Point3D[] points, Color color, bool drawInOverlay, int lineThickness = 4)
            => AddLine(points, color, lineThickness, drawInOverlay);

        public void AddLine(Point3D[] points, Color color, int lineThickness = 50, bool drawInOverlay = false)
        {
            // One undefined point drops the whole line. An empty array has no undefined points, so
            // it is still queued.
            if (points.Select(x => ExtractLineViewModel.RuleSet.IsPointDefined(x))
                .Any(x => x == false))
                return;

            _objsToDraw.Add(new DrawAbleLine(points, color, lineThickness) { DrawInOverlay = drawInOverlay });
        }
        public void AddLines(IEnumerable<Point3D[]> lines, Color color, bool drawInOverlay, int lineThickness = 4) {
            AddLines(lines, color, lineThickness, drawInOverlay);
        }
        public void AddLines(IEnumerable<Point3D[]> lines, Color color, int lineThickness = 50, bool drawInOverlay = false)
        {
            // Each line is checked on its own, so invalid lines are skipped while the valid ones
            // are queued.
            foreach (var line in lines)
                AddLine(line, color, lineThickness, drawInOverlay);
        }

        public void AddCuttingPlaneLine(Point3D[] points, Color color, int lineThickness = 50)
        {
            // The points are not checked here. The line is flagged to draw in the slice view
            // rather than in the overlay.
            _objsToDraw.Add(new DrawAbleLine(points, color, lineThickness) { DrawInSliceView = true });
        }

        public void AddPolySeg(PolySeg polySeg, PolySeg verticalPolySeg, Color color, int lineThickness = 50)
        {
            _objsToDraw.Add(new DrawAblePolySeg(polySeg, verticalPolySeg, color, lineThickness));
        }

        /// <summary>
        /// Overlays are removed only if a shape still queued is flagged for overlay. Both ids are
        /// removed because the one that was used depended on the bag. Nested viewers are always
        /// cleared with removal, whatever removeOverlay is.
        /// </summary>
        public void Clear(bool removeOverlay = true)
        {
            if (removeOverlay)
            {
                if (_objsToDraw.Any(x => x.DrawInOverlay))
                {
                    TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(_sliceOverlayGuid);
                    TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(_3DOverlayGuid);
                }
            }
            _objsToDraw.Clear();

            foreach (var viewer in _nestedViewers)
            {
                viewer.Value.Clear(true);
            }
        }
    }
}
