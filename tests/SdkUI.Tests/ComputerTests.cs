using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Xunit;

namespace SdkUI.Tests
{
    // Set D: the computation manager that feeds the cursor computations (the values shown at the cursor of a view).
    [Collection("ComputationManager")]
    public class ComputerTests
    {
        private static readonly FakeGestureDispatcher Dispatcher = new FakeGestureDispatcher();

        /// <summary>
        /// Once per process, before any test here, the fake dispatcher replaces the server's
        /// registered one. The old one is removed first so the add does not meet an existing entry.
        /// </summary>
        static ComputerTests()
        {
            Server.TheServer.Services.RemoveService(typeof(IGestureDispatcher));
            Server.TheServer.Services.AddService(typeof(IGestureDispatcher), Dispatcher);
        }

        [Fact]
        public void ComputationShowsItsValuesForTheMousePositionInAPlanView()
        {
            var computation = new EastingComputation();
            EventHandler updated = (s, e) => { };
            ComputationManager.Updated += updated;
            // The computation is added to the static manager and removed in finally so it never
            // shows up in other tests.
            ComputationManager.AddCustomComputation(computation);
            try
            {
                var view = new FakePlanView();
                // Page (10, 20) becomes project (20, 40) in this view, so the easting is 20.
                Dispatcher.MoveMouse(view, new FakeMouseEventArgs(10, 20));

                string[][] values = ComputationManager.GetCurrentValues();

                // The page position is taken to the project (twice the page units) before it is computed on.
                Assert.Contains(values, v => v.SequenceEqual(new[] { "E", "20" }));
                Assert.Same(view, computation.LastView);

                // Leaving the view calls MouseLeft on each computation, forgets the position and
                // leaves every value list empty.
                Dispatcher.LeaveView(view);

                Assert.True(computation.Left);
                Assert.False(ComputationManager.HaveMousePosition());
                Assert.All(ComputationManager.GetCurrentValues(), v => Assert.Empty(v));
            }
            finally
            {
                ComputationManager.RemoveCustomComputation(computation);
                ComputationManager.Updated -= updated;
            }
        }

        [Fact]
        public void PropertyUnderAnAtomNeverAddedIsRefused()
        {
            // Atom 1000000 was never added. A null property is refused even under an atom that
            // AddAtom has just given.
            Assert.Throws<ArgumentOutOfRangeException>(() => ComputationManager.SetProperty(1000000, "surface"));
            Assert.Throws<ArgumentNullException>(() => ComputationManager.SetProperty(ComputationManager.AddAtom("ComputationManager.ActiveSurface"), null));
        }

        [Fact]
        public void ScanningAnAssemblyMakesItsMarkedComputationsAvailableOnce()
        {
            // The assembly is scanned twice, and the second scan must add nothing. An abstract
            // marked class cannot be created, and a marked class that is no IComputation is not
            // taken.
            ComputationManager.ScanAssembly(typeof(ComputerTests).Assembly);
            ComputationManager.ScanAssembly(typeof(ComputerTests).Assembly);

            IList available = ComputationManager.AvailableComputations;
            Assert.Single(available.OfType<ScannedComputation>());
            Assert.DoesNotContain(available.Cast<object>(), c => c is MarkedButNoComputation);
        }

        [Computation]
        public class ScannedComputation : EastingComputation
        {
        }

        [Computation]
        public abstract class AbstractComputation : EastingComputation
        {
        }

        [Computation]
        public class MarkedButNoComputation
        {
        }

        /// <summary>
        /// Records the view it computed for and whether the mouse left. The easting is the X it is
        /// handed, written with the invariant culture so the text does not change with the
        /// machine's decimal separator.
        /// </summary>
        public class EastingComputation : IComputation
        {
            public IViewSupportsCursor LastView { get; private set; }
            public bool Left { get; private set; }

            public string ItemText => "Easting";
            public int RelativeOrder => 5;
            /// <summary>
            /// Every property change is reported as relevant.
            /// </summary>
            public bool PropertyChanged(IDictionary properties, int key) => true;

            public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
            {
                LastView = sendingView;
                return new[] { "E", viewContainerPosition.X.ToString(System.Globalization.CultureInfo.InvariantCulture) };
            }

            public void MouseLeft() => Left = true;
        }

        private class FakeMouseEventArgs : IMouseEventArgsAdapter
        {
            public FakeMouseEventArgs(int x, int y) { X = x; Y = y; }
            public eMouseButtons Button => default(eMouseButtons);
            public int Clicks => 0;
            public int X { get; }
            public int Y { get; }
            public int Delta => 0;
            public Point Location => new Point(X, Y);
        }

        /// <summary>
        /// An empty view container in grid coordinates: it has no members, and adding one throws.
        /// </summary>
        internal class FakeContainer : IMemberManagement, ISpacialContainer
        {
            public ISnapIn this[uint serialNumber] => null;
            public ISnapIn Add(Guid typeGuid) => throw new NotSupportedException();
            public bool Contains(uint serialNumber) => false;
            public IEnumerator<ISnapIn> GetEnumerator() => Enumerable.Empty<ISnapIn>().GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
            public ICoordinateSystemDefinition CoordinateSystemDefinition => GridCoordinateSystem.Instance;
        }

        /// <summary>A plan view whose project units are twice its page units.</summary>
        internal class FakePlanView : IViewSupportsCursor, IViewBase, IRenderedModel
        {
            private readonly FakeContainer container = new FakeContainer();

            /// <summary>
            /// Page to project doubles x and y and drops z; ConvertProjectToPage halves them back.
            /// </summary>
            public Point3D ConvertPageToProject(Point3D point3D) => new Point3D(point3D.X * 2, point3D.Y * 2);
            public bool Supports2DProjection => true;
            public IMemberManagement ViewContainer => container;

            public Guid UniqueId { get; } = Guid.NewGuid();
            public IQueryCache QueryCache => null;
            public object UniqueDataForView { get; set; }
            /// <summary>
            /// PickLocation and the other screen conversions go through the same doubling.
            /// </summary>
            public Point3D PickLocation(Point mousePosition) => ConvertPageToProject(new Point3D(mousePosition.X, mousePosition.Y));
            public int Width => 100;
            public int Height => 100;
            public LeftMouseModeType LeftMouseOperation => LeftMouseModeType.PanMode;
            public bool LeftMouseSubSelectOperation => false;
            public bool PolygonSelectionStarted { get; set; }
            public IProject ProjectContainingView => null;
            public GraphicCacheType CacheType => null;
            public double VerticalExaggeration => 1.0;
            public Point3D ConvertProjectToPage(Point3D mouseStartModel, bool p1) => ConvertProjectToPage(mouseStartModel);
            public Point3D ConvertProjectToPage(Point3D projectCoordinate) => new Point3D(projectCoordinate.X / 2, projectCoordinate.Y / 2);
            public Point3D ConvertPageToLocal(Point3D point3D) => ConvertPageToProject(point3D);
            public Matrix4D UCSToWorld => new Matrix4D();
            public Matrix4D WorldToUCS => new Matrix4D();
            public ViewCursorType HostCursor { get; set; }
            public VceModifierKeys VceModifierKeys => VceModifierKeys.None;
            public CursorDisplayControl CursorDisplayControl => null;
            public bool LeftRightButtonsDown => false;
            public IReadOnlyDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> SubSelectedTriangles => null;
            public IReadOnlyDictionary<uint, IReadOnlyList<uint>> SubSelectedSourcedSnapIns => null;
            public bool SupportsVisualSnaps() => false;
            public Point3D TransformScreenToWorld(Point3D screenPoint) => ConvertPageToProject(screenPoint);
            public void SetSnapFromPoint(Point3D point) { }
            public void InvalidateSelectionForVisualSnaps(bool invalidate) { }
            /// <summary>
            /// No snap is ever found: the result is false, with an undefined point and serial 0.
            /// </summary>
            public bool GetSnapPoint(out Point3D snapPoint, out SnapMode snapMode, out uint snappedTo)
            {
                snapPoint = Point3D.Undefined; snapMode = default(SnapMode); snappedTo = 0;
                return false;
            }
            public void GetObjectSnapUnderCursor(Point screenPoint, SnapMode[] runningSnaps, SnappingFilterFuncDelegate snappingFilter) { }
            public IViewNativeDrawingInstructions NewDrawingControl(int penWidth, Color penColor, ReasonToDraw reason) => null;
            public void RemoveCadGrips() { }
            public void RemoveSnapsAndSnapPoints() { }
        }

        /// <summary>The host's gesture dispatcher as far as the computation manager uses it: mouse moves and leaves.</summary>
        private class FakeGestureDispatcher : IGestureDispatcher
        {
            public event ViewMouseEventHandler MouseMove;
            public event ViewEventHandler MouseLeave;
            /// <summary>
            /// MouseDown subscriptions are dropped, so it is never raised.
            /// </summary>
            public event ViewMouseEventHandler MouseDown { add { } remove { } }

            /// <summary>
            /// A move raised before anything subscribes is lost.
            /// </summary>
            public void MoveMouse(IViewSupportsCursor view, IMouseEventArgsAdapter e) => MouseMove?.Invoke(view, e);
            public void LeaveView(IViewSupportsCursor view) => MouseLeave?.Invoke(view, EventArgs.Empty);

            public void PushActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler) { }
            public void PushActiveShowCursorHandler(ShowCursorHandler showCursorHandler) { }
            public void PushActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler) { }
            public void PushActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler) { }
            public void PushActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler) { }
            public void RedisplayCursor() { }
            public void RemoveActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler) { }
            public void RemoveActiveShowCursorHandler(ShowCursorHandler showCursorHandler) { }
            public void RemoveActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler) { }
            public void RemoveActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler) { }
            public void RemoveActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler) { }
            public void PushActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
            public void PushActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
            public void PushActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
            public void PushActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
            public void PushActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
            public void PushActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler) { }
            public void RemoveActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
            public void RemoveActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
            public void RemoveActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
            public void RemoveActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
            public void RemoveActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
            public void RemoveActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler) { }
            public void PushVisibleCursor(ICursor show) { }
        }
    }
    // Set D: the SBET frame and epoch settings, read from the frame database in the coordinate library's data folder.
    public class FrameAndEpochSettingsTests
    {
        [Fact]
        public void ChosenFrameTakesItsFirstEpochAndGivesItsId_NoFrameIsAnError()
        {
            // A fresh temporary folder for each run, with the frame file under SbetFrames.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sdk118d-corex-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(folder, "SbetFrames"));
            System.IO.File.WriteAllLines(System.IO.Path.Combine(folder, "SbetFrames", "frames.csv"), new[]
            {
                "# ID,Realization,ReferenceEpoch",
                "12,ITRF2014,2010.0",
                "11,ITRF2014,2005.0",
                "20,NAD83(2011),2010.0"
            });
            // The coordinate library's data folder points at the temporary one before the settings
            // are created.
            Server.TheServer.GetConfiguration<Brimeto.Configuration.Configurations.CoreXConfiguration>().DirectoryPath = folder;
            try
            {
                var settings = new CSDFrameAndEpochProperties();
                // With no frame chosen, the settings report an error.
                Assert.True(settings.HasErrors());

                settings.SbetFrameName = "ITRF2014";

                // ITRF2014 has id 12 at 2010.0 and id 11 at 2005.0. The 2005.0 row with id 11 is
                // expected although the 2010.0 row comes first, so file order does not pick the
                // epoch.
                Assert.Equal("2005.0", settings.SbetFrameEpoch);
                Assert.Equal(11u, settings.RetrieveFrameId());
                Assert.False(settings.HasErrors());
            }
            finally
            {
                // The folder and its contents are deleted even when an assertion fails.
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
    // Set D: the cursor computers, on a surface and an alignment set active on the computation manager.
    [Collection("ComputationManager")]
    public class CursorComputerTests
    {
        private static readonly ICoordinateSystemDefinition WorldDefinition = new Brimeto.Vce.Core.Components.WorldView.CoordinateDefinition();

        [Fact]
        public void SlopeOfTheTriangleUnderTheCursorIsShownInTheProjectsVerticalAngles()
        {
            var project = new Brimeto.Vce.Core.Components.Project("Slope");
            var surface = project.GetMemberContainer(MandatoryContainers.WorldView).Add<PlaneSurface>();
            // Set on the static manager and unset in finally, so no other test in the collection
            // sees this surface.
            ComputationManager.SetActiveSurfaceProperty(surface);
            try
            {
                // The slope of z = 0.2 x is the same everywhere on the triangle, and (2, 3) lies
                // inside it.
                string[] values = new SlopeComputer().ComputeLabeledValues(ComputationManager.Properties, new PlanView(), new Point3D(2, 3), WorldDefinition);

                // z = 0.2 x: a rise of 0.2 over a run of 1.
                string expected = project.Units.VerticalAngle.Format(Brimeto.Vce.Interfaces.Units.VerticalAngleType.FlatUnit, 0.2);
                // The expected text comes from the project's own formatter, so the test holds
                // under any vertical angle unit.
                Assert.Equal(new[] { "Slope", expected }, values);
            }
            finally
            {
                ComputationManager.UnsetSetActiveSurfaceProperty();
            }
        }

        [Fact]
        public void ElevationOfTheSurfaceUnderTheCursorIsShown_OffTheSurfaceNothing()
        {
            var project = new Brimeto.Vce.Core.Components.Project("Elevation");
            var surface = project.GetMemberContainer(MandatoryContainers.WorldView).Add<PlaneSurface>();
            ComputationManager.SetActiveSurfaceProperty(surface);
            try
            {
                var computer = new ElevationComputer();

                // At (2, 3) the elevation is 0.2 × 2 = 0.4, shown to three places. (20, 30) is off
                // the triangle since 20 + 30 > 10, which gives two empty strings.
                Assert.Equal(new[] { "Elevation", "0.400" }, computer.ComputeLabeledValues(ComputationManager.Properties, new PlanView(), new Point3D(2, 3), WorldDefinition));
                Assert.Equal(new[] { string.Empty, string.Empty }, computer.ComputeLabeledValues(ComputationManager.Properties, new PlanView(), new Point3D(20, 30), WorldDefinition));
            }
            finally
            {
                ComputationManager.UnsetSetActiveSurfaceProperty();
            }
        }

        [Fact]
        public void StationAndOffsetOfTheCursorAlongTheActiveAlignmentAreShown()
        {
            var project = new Brimeto.Vce.Core.Components.Project("Alignment");
            var alignment = project.GetMemberContainer(MandatoryContainers.WorldView).Add<StraightAlignment>();
            ComputationManager.SetActiveAlignmentProperty(alignment);
            try
            {
                // Station 30 and offset -4 come from FindClosestPoint and are shown to three
                // places.
                string[] values = new StationOffsetComputer().ComputeLabeledValues(ComputationManager.Properties, new PlanView(), new Point3D(30, 4), WorldDefinition);

                // The point lies 30 along the line and 4 to its left.
                Assert.Equal(new[] { "Station", "30.000", "Offset", "-4.000" }, values);
            }
            finally
            {
                ComputationManager.UnsetSetActiveAlignmentProperty();
            }
        }

        /// <summary>One triangle, (0,0,0) (10,0,2) (0,10,0): the plane z = 0.2 x.</summary>
        public class PlaneSurface : Brimeto.Vce.Gem.Model3D, Brimeto.Vce.Gem.IModel3D
        {
            private static readonly Point3D[] Corners = { new Point3D(0, 0, 0), new Point3D(10, 0, 2), new Point3D(0, 10, 0) };

            public PlaneSurface(uint serialNumber) : base(serialNumber) { }

            public string Name => "Plane";
            public bool IsConstructed => true;
            public void ConstructSurface() { }

            public bool PickSurface(Point3D position, out Primitive primitive, out int triangleIndex, out byte vertex, out Point3D surfacePoint)
            {
                primitive = Primitive.None; triangleIndex = -1; vertex = 0; surfacePoint = Point3D.Undefined;
                // The triangle is x ≥ 0, y ≥ 0, x + y ≤ 10, with its edges included. Off it, the
                // outputs stay at None, -1, 0 and an undefined point.
                if (position.X < 0 || position.Y < 0 || position.X + position.Y > 10) return false;
                primitive = Primitive.Triangle; triangleIndex = 0;
                // The height comes from the plane equation: (4, 1) gives z = 0.8.
                surfacePoint = new Point3D(position.X, position.Y, 0.2 * position.X);
                return true;
            }

            public bool IsTriangleMaterialPresent(int triangleIndex) => true;
            public int GetTriangleMaterial(int triangleIndex) => 1;
            /// <summary>
            /// There is one triangle, so the index is ignored and corners 0 to 2 are their own
            /// vertex indices; any other corner throws.
            /// </summary>
            public void GetTriangleVertex(int triangleIndex, int corner, out int vertexIndex, out Point3D position) { vertexIndex = corner; position = Corners[corner]; }
            public int GetTriangleIVertex(int triangleIndex, byte corner) => corner;
            public void GetTriangleDrapeLine(int triangleIndex, byte edge, ref bool isDrape, ref bool isBreak) { }
            public void GetTriangleBreakLine(int triangleIndex, byte edge, ref bool isBreakDrape, ref bool isBreak, ref byte drapeVertex) { }
            public void GetTriangleLeftCorner(int triangleIndex, byte edge, ref int leftCorner, ref byte rightCorner) { }
        }

        /// <summary>A straight alignment from (0,0) to (100,0).</summary>
        public class StraightAlignment : Brimeto.Vce.Core.EntityBase, IPolyseg, IStationComputation
        {
            public StraightAlignment(uint serialNumber) : base(serialNumber) { }

            public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(100, 0, 0) });
            public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg(ICoordinateSystemDefinition csd) => ComputePolySeg();
            public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputeVerticalPolySeg() => null;
            public bool AreEquationsAllowed => false;
            /// <summary>
            /// Station is x and offset is -y, so a point with positive y gets a negative offset.
            /// Station is not limited to the line's 0 to 100: x = 150 gives 150.
            /// </summary>
            public Point3D FindClosestPoint(Point3D point, out double station, out double offset)
            {
                station = point.X; offset = -point.Y;
                return new Point3D(point.X, 0, 0);
            }
        }

        /// <summary>
        /// The fake plan view, marked as a plan view canvas; the marker brings no members of its
        /// own.
        /// </summary>
        private class PlanView : ComputerTests.FakePlanView, Brimeto.Sdk.UI.WPF.IPlanViewCanvas
        {
        }
    }
    // Set D: the bearing, station and elevation editors' values read from typed text.
    public class EditorValueTests
    {
        /// <summary>
        /// The status message expected after text is refused.
        /// </summary>
        private const string NotValid = "Error provider value is not valid";

        [Fact]
        public void BearingIsReadInTheDefaultUnit_TextThatIsNoAngleIsRefusedAndKept()
        {
            var project = new Brimeto.Vce.Core.Components.Project("Bearing");
            var data = new BearingEditController.BearingEditData();

            // 45.5° is 0.7941248 rad, compared to 9 places.
            Assert.Equal(45.5 * Math.PI / 180, data.Parse(project, "45.5", Brimeto.Vce.Interfaces.Units.AngularType.Deg), 9);
            // A good parse leaves no invalid text.
            Assert.Equal(string.Empty, data.InvalidText);

            // Text that is no angle throws and is then kept as the invalid text, with the status
            // message set.
            Assert.Throws<Brimeto.Vce.Interfaces.Units.UnitsException>(() => data.Parse(project, "north-east", Brimeto.Vce.Interfaces.Units.AngularType.Deg));
            Assert.Equal("north-east", data.InvalidText);
            Assert.Equal(NotValid, data.StatusMessage);
        }

        [Fact]
        public void StationIsReadInTheProjectsUnits_TextThatIsNoStationIsRefusedAndKept()
        {
            var project = new Brimeto.Vce.Core.Components.Project("Station");
            var data = new StationEditController.StationEditData();

            Assert.Equal(150.25, data.Parse(project, "150.25"), 9);

            Assert.Throws<Brimeto.Vce.Interfaces.Units.UnitsException>(() => data.Parse(project, "station"));
            Assert.Equal("station", data.InvalidText);
            Assert.Equal(NotValid, data.StatusMessage);
        }

        [Fact]
        public void ElevationIsRead_OneBelowTheLowestAllowedIsRefused()
        {
            var project = new Brimeto.Vce.Core.Components.Project("Elevation");
            // With MinElevation at 0, any value below it is refused.
            var data = new ElevationEditController.ElevationEditData { MinElevation = 0.0 };

            Assert.Equal(12.5, data.Parse("12.5", Brimeto.Vce.Coordinates.CoordType.GridE, Point3D.Undefined, project), 9);

            // Below the minimum, a FormatException is thrown and Elevation is left as NaN.
            Assert.Throws<FormatException>(() => data.Parse("-3", Brimeto.Vce.Coordinates.CoordType.GridE, Point3D.Undefined, project));
            Assert.True(double.IsNaN(data.Elevation));
        }
    }
}
