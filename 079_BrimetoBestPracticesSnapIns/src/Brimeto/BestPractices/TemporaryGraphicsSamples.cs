using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.SnapIn;
using static Brimeto.BestPractices.SnapIns.SnapInStrings;

namespace Brimeto.BestPractices
{
    /// <summary>
    /// Provides the temporary graphics samples.
    /// </summary>
    public static class TemporaryGraphicsSamples
    {
        private static PolyLine _polyLine;

        #region Provide Temporary Graphics

        /// <summary>
        /// The sample code to draw a polyline in temporary graphics.
        /// </summary>
        /// <param name="project">The project.</param>
        public static void SampleDrawPolyline(IProject project)
        {
            var tmpGraphics = TemporaryInteractiveGraphics.GetInstance(project);

            _polyLine = tmpGraphics.Add<PolyLine>(InteractivityLevel.DefaultInactive);

            _polyLine.AddNode(new PolyLine.PolyLineNode {X = X1, Y = X1});
            _polyLine.AddNode(new PolyLine.PolyLineNode {X = X2, Y = X2});
            _polyLine.AddNode(new PolyLine.PolyLineNode {X = X1, Y = 2.0});

            tmpGraphics.Invalidate(false);
        }

        /// <summary>
        /// The sample code to remove polyline from temporary graphics.
        /// </summary>
        /// <param name="project">The project.</param>
        public static void SampleRemovePolyline(IProject project)
        {
            if (_polyLine == null)
                return;

            TemporaryInteractiveGraphics.GetInstance(project).Remove(_polyLine);

            _polyLine = null;
        }

        /// <summary>
        /// This methods provides temporary graphics.
        /// </summary>
        /// <param name="project">The project.</param>
        public static void SampleAddPoint(IProject project)
        {
            var tmpGraphics = TemporaryInteractiveGraphics.GetInstance(project);

            tmpGraphics.RegisterContainer(prj => PointCollection.ProvidePointCollection(prj));

            var pointToVisualize = tmpGraphics.Add<Point, PointCollection>(InteractivityLevel.AlwaysActive);

            pointToVisualize.AddCoordinate(new ResultCoordinate(CoordSystem.System10, 0.0, 0.0,
                CoordQuality.PseudoRange, 0.0, CoordQuality.PseudoRange, CoordComponentType.System10));

            pointToVisualize.PointID = NotAvailable;

            tmpGraphics.Invalidate(false);
        }

        #endregion
    }
}
