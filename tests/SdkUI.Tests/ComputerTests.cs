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
    public class ComputerTests
    {
        private static readonly FakeGestureDispatcher Dispatcher = new FakeGestureDispatcher();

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
            ComputationManager.AddCustomComputation(computation);
            try
            {
                var view = new FakePlanView();
                Dispatcher.MoveMouse(view, new FakeMouseEventArgs(10, 20));

                string[][] values = ComputationManager.GetCurrentValues();

                // The page position is taken to the project (twice the page units) before it is computed on.
                Assert.Contains(values, v => v.SequenceEqual(new[] { "E", "20" }));
                Assert.Same(view, computation.LastView);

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
            Assert.Throws<ArgumentOutOfRangeException>(() => ComputationManager.SetProperty(1000000, "surface"));
            Assert.Throws<ArgumentNullException>(() => ComputationManager.SetProperty(ComputationManager.AddAtom("ComputationManager.ActiveSurface"), null));
        }

        [Fact]
        public void ScanningAnAssemblyMakesItsMarkedComputationsAvailableOnce()
        {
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

        public class EastingComputation : IComputation
        {
            public IViewSupportsCursor LastView { get; private set; }
            public bool Left { get; private set; }

            public string ItemText => "Easting";
            public int RelativeOrder => 5;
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

        private class FakeContainer : IMemberManagement, ISpacialContainer
        {
            public ISnapIn this[uint serialNumber] => null;
            public ISnapIn Add(Guid typeGuid) => throw new NotSupportedException();
            public bool Contains(uint serialNumber) => false;
            public IEnumerator<ISnapIn> GetEnumerator() => Enumerable.Empty<ISnapIn>().GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
            public ICoordinateSystemDefinition CoordinateSystemDefinition => GridCoordinateSystem.Instance;
        }

        /// <summary>A plan view whose project units are twice its page units.</summary>
        private class FakePlanView : IViewSupportsCursor, IViewBase, IRenderedModel
        {
            private readonly FakeContainer container = new FakeContainer();

            public Point3D ConvertPageToProject(Point3D point3D) => new Point3D(point3D.X * 2, point3D.Y * 2);
            public bool Supports2DProjection => true;
            public IMemberManagement ViewContainer => container;

            public Guid UniqueId { get; } = Guid.NewGuid();
            public IQueryCache QueryCache => null;
            public object UniqueDataForView { get; set; }
            public Point3D PickLocation(Point mousePosition) => ConvertPageToProject(new Point3D(mousePosition.X, mousePosition.Y));
            public int Width => 100;
            public int Height => 100;
            public LeftMouseModeType LeftMouseOperation => null;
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
            public event ViewMouseEventHandler MouseDown { add { } remove { } }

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
}
