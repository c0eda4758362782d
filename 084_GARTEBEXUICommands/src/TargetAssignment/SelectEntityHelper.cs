/*
 * Locates a usable plan view and runs a polygon selection on it from given points. FindView looks
 * at the active view first, then scans every open view in order. In both cases it skips
 * limit-slicer views and views with an SDE defined, and returns the first plan view found, or
 * null. SelectSearchRange maps the points through the inverse of the view's cached transform, then
 * runs the selection and raises the view-changed event.
 */
namespace GARTEBEX.UI.Commands.TargetAssignment
{
    using System.Linq;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Hoops;
    using Brimeto.Vce.UI.HoopsControls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.UIManager;

    /// <summary>
    /// Static helper methods to support finding a plan view and selecting a search range
    /// </summary>
    public static class SelectEntityHelper
    {
        public static HoopsPlanView FindView()
        {
            Hoops2dView view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Hoops2dView;
            if (view != null && view.IsLimitSlicerView() == false && view.IsSdeDefined() == false)
            {
                HoopsPlanView planView = view.View as HoopsPlanView;
                if (planView != null)
                {
                    return planView;
                }
            }
            // Reached when the active view is unsuitable; the first qualifying view in the Views
            // array wins.
            IViewWindow[] views = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views;
            for (int i = 0; i < views.Length; i++)
            {
                Hoops2dView view2 = views[i] as Hoops2dView;
                if (view2 != null && view2.IsLimitSlicerView() == false && view2.IsSdeDefined() == false)
                {
                    HoopsPlanView planView = view2.View as HoopsPlanView;
                    if (planView != null)
                    {
                        return planView;
                    }
                }
            }
            // Callers must handle null, which means no open view qualified.
            return null;
        }

        public static void SelectSearchRange(HoopsPlanView view, params Point3D[] points)
        {
            view.PolygonSelectionStarted = true;
            // The inverse transform turns the points into the space the selection expects, and
            // ToArray is needed because the params array must be reassigned with a concrete array.
            points = Matrix4D.Inverse(view.ViewCache.Transform).TransformPoints(points).ToArray();
            view.GetPolygonSelection(points);
            // The flag is cleared right after the selection so it is raised only for the duration
            // of that call.
            view.PolygonSelectionStarted = false;
            view.FireWindowViewChangedEvent();
        }
    }
}
