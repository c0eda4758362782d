using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace SdkCommands.Tests
{
    // 094's object commands (move, rotate, copy, delete) on a line string the user selected first, their prompts answered as a user
    // would. The hidden string table holds no texts, so the count messages at the end of move, rotate and copy fail to format: the
    // commands have done their work by then.
    public class TransformCommandTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with an empty project and
        /// selection.
        /// </summary>
        private readonly Project project = new Project();
        private readonly List<string> prompts = new List<string>();
        private readonly SelectedEntities selection;

        public TransformCommandTests()
        {
            selection = new SelectedEntities(project);
        }

        /// <summary>
        /// Adds the line to the world view and selects it, so the commands act on it without a
        /// pick.
        /// </summary>
        private Linestring Line(params Point3D[] points)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            selection.Add(line);
            return line;
        }

        /// <summary>
        /// Getters not listed answer null (a value type gets its default) and are not recorded;
        /// every other call, a prompt or a console write, is recorded by name and answered by the
        /// test's prompt function.
        /// </summary>
        private ICommandLineCommandPlatform Platform(IProject assumedProject, Func<string, object[], object> prompt)
        {
            var settings = new Brimeto.Vce.Interfaces.CommandSettings();
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? assumedProject ?? Nothing.Value : null).Object;
            // Both members answer the one selection the test fills through Line.
            var globalSelection = new Fake<IGlobalSelection>((name, args) => name == "get_SelectedMembers" || name == "get_Items" ? selection : null).Object;
            var client = new Fake<IClientSupport>((name, args) =>
                name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? settings : name == "get_GlobalSelection" ? (object)globalSelection : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                if (name == "get_ClientSupport") return client;
                if (name == "get_CommandRunning") return true;
                if (name.StartsWith("get_")) return null;
                prompts.Add(name);
                return prompt(name, args);
            }).Object;
        }

        /// <summary>
        /// Runs each action handed to OnNext at once, so work a command posts is done before its
        /// task ends.
        /// </summary>
        private static IPlatformActionObserver RunsEachAction()
            => new Fake<IPlatformActionObserver>((name, args) => { if (name == "OnNext") ((Action)args[0])(); return null; }).Object;

        /// <summary>
        /// configure and validate are the positions, in the prompt's arguments, of its configure
        /// action and validator: 1 and 2 for GetCoordinate, 3 and 4 for GetCoordinateOrKeyword in
        /// these tests.
        /// </summary>
        private static Task<IPlatformResponse<Point3D, ICoordinateEditControl>> Point(object[] args, int configure, int validate, Point3D point)
            => Task.FromResult(CoordinateCommandTests.Answer<Point3D, ICoordinateEditControl>(args, configure, validate, point));

        /// <summary>
        /// xy holds flat pairs x0, y0, x1, y1; Z is not checked, and a trailing odd value is
        /// ignored.
        /// </summary>
        private static void AssertPoints(Linestring line, params double[] xy)
        {
            var points = line.Points;
            Assert.Equal(xy.Length / 2, points.Length);
            for (int i = 0; i < points.Length; i++)
            {
                Assert.Equal(xy[2 * i], points[i].X, 9);
                Assert.Equal(xy[2 * i + 1], points[i].Y, 9);
            }
        }

        [Fact]
        public async Task MoveFromTheOriginToOneTwoMovesTheLineByOneTwo()
        {
            var line = Line(new Point3D(0, 0, 5), new Point3D(10, 0, 5));
            var platform = Platform(project, (name, args) =>
                name == "GetCoordinate" ? Point(args, 1, 2, new Point3D(0, 0)) : name == "GetCoordinateOrKeyword" ? Point(args, 3, 4, new Point3D(1, 2)) : null);

            // The throw comes from the count message after the move, so the move is already done.
            await Assert.ThrowsAsync<ArgumentNullException>(() => new MoveObjects().Execute(platform, RunsEachAction()));

            Assert.Equal(new[] { "GetCoordinate", "GetCoordinateOrKeyword" }, prompts);
            // Base (0,0) to (1,2) shifts by (1,2): (0,0) and (10,0) become (1,2) and (11,2); Z
            // stays 5.
            AssertPoints(line, 1, 2, 11, 2);
            Assert.Equal(5, line.Points[0].Z, 9);
        }

        [Fact]
        public async Task MoveWithoutAProjectAsksNothingAndMovesNothing()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));

            // Without a project Execute returns null.
            Assert.Null(await new MoveObjects().Execute(Platform(null, (name, args) => null), RunsEachAction()));

            // It only writes that a project is needed.
            Assert.Equal(new[] { "WriteToConsole" }, prompts);
            AssertPoints(line, 0, 0, 10, 0);
        }

        [Fact]
        public async Task RotateStopsAtItsHiddenSettingKeyAndItsTransformTurnsTheLineClockwise()
        {
            var line = Line(new Point3D(1, 1), new Point3D(11, 1));
            var platform = Platform(project, (name, args) =>
                name == "GetCoordinate" ? Point(args, 1, 2, new Point3D(1, 1))
                : name == "GetAngleOrKeyword" ? Task.FromResult(CoordinateCommandTests.Answer<double, IAngularEditControl>(args, 3, 4, Math.PI / 2)) : (object)null);

            // After the angle the command reads its move-mode setting under a key of the hidden string table (null).
            await Assert.ThrowsAsync<ArgumentNullException>(() => new RotateObjects().Execute(platform, RunsEachAction()));
            Assert.Equal(new[] { "GetCoordinate", "GetAngleOrKeyword" }, prompts);
            // The throw comes before the transform, so the line is unchanged.
            AssertPoints(line, 1, 1, 11, 1);

            // What it would hand on: the angle, negated, about the origin picked.
            var turn = MoveObjectsCommandHelper.CreateTransformData(new Point3D(1, 1), new Point3D(1, 1), null, -Math.PI / 2, double.NaN, true, true);
            MoveObjectsCommandHelper.MoveObject(project, new ISnapIn[] { line }, turn, line.Layer, out int moved, out int ignored);
            // One entity moved, none ignored.
            Assert.Equal((1, 0), (moved, ignored));
            AssertPoints(line, 1, 1, 1, -9);
        }

        [Fact]
        public async Task CopyUpByFiveLeavesTheLineAndAddsAMovedCopy()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));
            var platform = Platform(project, (name, args) =>
                name == "GetCoordinate" ? Point(args, 1, 2, new Point3D(0, 0)) : name == "GetCoordinateOrKeyword" ? Point(args, 3, 4, new Point3D(0, 5)) : null);

            // Base (0,0) to (0,5) shifts the copy up by 5; the source stays.
            await Assert.ThrowsAsync<ArgumentNullException>(() => new CopyObjects().Execute(platform, RunsEachAction()));

            var lines = project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().ToList();
            Assert.Equal(2, lines.Count);
            AssertPoints(line, 0, 0, 10, 0);
            AssertPoints(lines.Single(l => l != line), 0, 5, 10, 5);
        }

        [Fact]
        public async Task MirrorAboutTheYAxisReplacesTheLineByItsMirrorImage()
        {
            var line = Line(new Point3D(1, 0), new Point3D(5, 2));
            var platform = Platform(project, (name, args) =>
                name == "GetCoordinate" ? Point(args, 1, 2, new Point3D(0, 0)) : name == "GetCoordinateOrKeyword" ? Point(args, 3, 4, new Point3D(0, 10)) : null);

            // Mirror does not throw, and its result is the serial numbers it made.
            var created = (uint[])await new MirrorObjects().Execute(platform, RunsEachAction());

            // The source is deleted by default; its copy is turned over about the line from (0,0) to (0,10).
            var mirrored = project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Single();
            Assert.NotSame(line, mirrored);
            Assert.Equal(new[] { mirrored.SerialNumber }, created);
            // About x = 0, (1,0) becomes (-1,0) and (5,2) becomes (-5,2).
            AssertPoints(mirrored, -1, 0, -5, 2);
        }

        [Fact]
        public async Task DeleteRemovesTheSelectedLineFromItsView()
        {
            var kept = Line(new Point3D(0, 0), new Point3D(1, 0));
            // Clearing after the first line leaves only the second selected, so only it is
            // deleted.
            selection.Clear();
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));

            var deleted = (uint[])await new Delete().Execute(Platform(project, (name, args) => null), RunsEachAction());

            Assert.Equal(new[] { line.SerialNumber }, deleted);
            Assert.Equal(new[] { kept }, project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>());
            // Delete asks nothing and writes nothing.
            Assert.Empty(prompts);
        }

        [Fact]
        public async Task MatchPropertiesGivesTheTargetTheSelectedSourcesLayerAndLineStyle()
        {
            var target = Line(new Point3D(0, 5), new Point3D(10, 5));
            // The target is added and then dropped from the selection, so only the source is
            // selected when the command starts.
            selection.Clear();
            var source = Line(new Point3D(0, 0), new Point3D(10, 0));
            source.Layer = 7;
            source.LineStyle = 3;
            int asked = 0;
            var platform = Platform(project, (name, args) =>
            {
                // The first selection gives the target; the second (after the hidden result text failed) is escaped.
                var targets = new SelectedEntities(project) { target };
                return Task.FromResult(CoordinateCommandTests.Answer<ICollectionOfEntities, IMemberSelectionControl>(args, 2, -1, targets,
                    asked++ == 0 ? ResponseStatus.Accept : ResponseStatus.Cancel));
            });

            await new MatchProperties().Execute(platform, RunsEachAction());

            Assert.Equal(new[] { "GetEntityCollectionOrKeyword", "GetEntityCollectionOrKeyword" }, prompts);
            // Layer 7 and line style 3 are copied from the source.
            Assert.Equal((7u, 3u), (target.Layer, target.LineStyle));
        }

        [Fact]
        public async Task CreatePolylineRefusesAPointOnTheLastOneThenClosesAfterThreePoints()
        {
            var view = new Brimeto.Sdk.UI.Testing.ViewFake(project);
            var points = new Queue<Point3D>(new[] { new Point3D(0, 0), new Point3D(10, 0), new Point3D(10, 5) });
            bool refused = false;
            var platform = Platform(project, (name, args) =>
            {
                if (!name.StartsWith("GetCoordinate"))
                    return null;
                // The configure action sits at 1 for GetCoordinate and at 3 for
                // GetCoordinateOrKeyword, its validator right after.
                int configure = name == "GetCoordinate" ? 1 : 3;
                // Once the three points are used, the close keyword is answered.
                if (points.Count == 0)
                    return Task.FromResult<IPlatformResponse<Point3D, ICoordinateEditControl>>(new PlatformResponse<Point3D, ICoordinateEditControl>
                        { Status = ResponseStatus.Keyword, Keyword = new Keyword("close") });
                var point = points.Dequeue();
                var control = new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)point : n == "get_ClickWindow" ? view : null).Object;
                ((Action<ICoordinateEditControl>)args[configure])(control);
                var validate = (Func<ICoordinateEditControl, bool>)args[configure + 1];
                if (point.X == 10 && point.Y == 0)
                {
                    // The same point as the one before is refused.
                    var again = new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)new Point3D(0, 0) : null).Object;
                    refused = !validate(again);
                }
                Assert.True(validate(control));
                return Task.FromResult<IPlatformResponse<Point3D, ICoordinateEditControl>>(new PlatformResponse<Point3D, ICoordinateEditControl>
                    { Status = ResponseStatus.Accept, Value = point, Control = control });
            });

            var polyline = (Brimeto.Vce.ForeignCad.PolyLine)await new CreatePolyline().Execute(platform, RunsEachAction());

            Assert.True(refused);
            // Two plain picks, then the third point and the close keyword both through
            // GetCoordinateOrKeyword.
            Assert.Equal(new[] { "GetCoordinate", "GetCoordinate", "WriteToConsole", "GetCoordinateOrKeyword", "GetCoordinateOrKeyword" }, prompts);
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0), (10.0, 5.0) }, polyline.Nodes.Select(n => (n.X, n.Y)));
            // Closing keeps three nodes and marks the polyline closed.
            Assert.True(polyline.Closed);
            Assert.Same(polyline, view.ViewContainer.OfType<Brimeto.Vce.ForeignCad.PolyLine>().Single());
        }

        [Fact]
        public async Task CreateRectangleRefusesAFlatFirstCornerAndItsDiagonalCornersGiveTheRectangle()
        {
            var view = new Brimeto.Sdk.UI.Testing.ViewFake(project);
            bool refused = false;
            var platform = Platform(project, (name, args) =>
            {
                if (!name.StartsWith("GetCoordinate"))
                    return null;
                int configure = name == "GetCoordinate" ? 1 : 3;
                // The first corner is asked with GetCoordinateOrKeyword and gets (0,0,0); the
                // second, with GetCoordinate, gets (4,3,0).
                var point = name == "GetCoordinate" ? new Point3D(4, 3, 0) : new Point3D(0, 0, 0);
                var control = new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)point : n == "get_ClickWindow" ? view : null).Object;
                ((Action<ICoordinateEditControl>)args[configure])?.Invoke(control);
                var validate = (Func<ICoordinateEditControl, bool>)args[configure + 1];
                if (name != "GetCoordinate")
                {
                    // A first corner without an elevation is refused.
                    var flat = new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)new Point3D(0, 0) : null).Object;
                    refused = !validate(flat);
                }
                Assert.True(validate(control));
                return Task.FromResult<IPlatformResponse<Point3D, ICoordinateEditControl>>(new PlatformResponse<Point3D, ICoordinateEditControl>
                    { Status = ResponseStatus.Accept, Value = point, Control = control });
            });

            // The corners the diagonal adds (the x of one end with the y of the other) have no elevation, and the command takes the
            // input only when all four corners have one: it makes nothing.
            Assert.Null(await new CreateRectangle().Execute(platform, RunsEachAction()));
            Assert.Equal(new[] { "GetCoordinateOrKeyword", "WriteToConsole", "GetCoordinate" }, prompts);
            Assert.True(refused);

            // Its own helpers, handed the two corners, give the rectangle.
            var data = new CreateRectangle.RectangleInputData { MemberManagement = view.ViewContainer };
            // Diagonal (0,0) to (4,3) gives the corners (0,0), (4,0), (4,3), (0,3), in that order.
            CreateRectangle.SetCornerByDiagonalPoints(data, new Point3D(0, 0, 0), new Point3D(4, 3, 0));
            var rectangle = CreateRectangle.Create(data);
            Assert.Equal(new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 3.0), (0.0, 3.0) }, rectangle.Nodes.Select(n => (n.X, n.Y)));
            Assert.True(rectangle.Closed);
            Assert.Same(rectangle, view.ViewContainer.OfType<Brimeto.Vce.ForeignCad.PolyLine>().Single());
        }

        [Fact]
        public async Task CreateCircleRefusesAnEmptyCentreThenMakesTheCircleOfCentreAndRadius()
        {
            var view = new Brimeto.Sdk.UI.Testing.ViewFake(project);
            bool refused = false;
            var platform = Platform(project, (name, args) =>
            {
                // The radius is answered with 5.
                if (name == "GetDistance")
                    return Task.FromResult(CoordinateCommandTests.Answer<double, IDistanceEditControl>(args, 1, -1, 5.0));
                if (name != "GetCoordinateOrKeyword")
                    return null;
                var centre = new Point3D(2, 3, 0);
                var control = new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)centre : n == "get_ClickWindow" ? view : null).Object;
                ((Action<ICoordinateEditControl>)args[3])(control);
                var validate = (Func<ICoordinateEditControl, bool>)args[4];
                // An undefined centre is refused.
                refused = !validate(new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)Point3D.Undefined : null).Object);
                Assert.True(validate(control));
                return Task.FromResult<IPlatformResponse<Point3D, ICoordinateEditControl>>(new PlatformResponse<Point3D, ICoordinateEditControl>
                    { Status = ResponseStatus.Accept, Value = centre, Control = control });
            });

            var circle = (Brimeto.Vce.ForeignCad.Circle)await new CreateCircle().Execute(platform, RunsEachAction());

            Assert.True(refused);
            Assert.Equal(new[] { "GetCoordinateOrKeyword", "WriteToConsole", "GetDistance" }, prompts);
            Assert.Equal(new Point3D(2, 3, 0), circle.CenterPoint);
            Assert.Equal(5, circle.Radius);
            Assert.Same(circle, view.ViewContainer.OfType<Brimeto.Vce.ForeignCad.Circle>().Single());
        }

        [Fact]
        public async Task CreateArcThroughThreePointsFindsCentreAndRadiusAndRefusesThreePointsOnALine()
        {
            var view = new Brimeto.Sdk.UI.Testing.ViewFake(project);
            // All three lie on the circle of radius 10 about the origin, so the arc's centre is
            // (0,0) and its radius 10.
            var points = new Queue<Point3D>(new[] { new Point3D(10, 0, 0), new Point3D(0, 10, 0), new Point3D(-10, 0, 0) });
            var platform = Platform(project, (name, args) =>
            {
                if (!name.StartsWith("GetCoordinate"))
                    return null;
                var point = points.Dequeue();
                var control = new Fake<ICoordinateEditControl>((n, a) => n == "get_Coordinate" ? (object)point : n == "get_ClickWindow" ? view : null).Object;
                ((Action<ICoordinateEditControl>)args[name == "GetCoordinate" ? 1 : 3])?.Invoke(control);
                return Task.FromResult<IPlatformResponse<Point3D, ICoordinateEditControl>>(new PlatformResponse<Point3D, ICoordinateEditControl>
                    { Status = ResponseStatus.Accept, Value = point, Control = control });
            });

            var arc = (Brimeto.Vce.ForeignCad.Arc)await new CreateArc().Execute(platform, RunsEachAction());

            // Start through GetCoordinateOrKeyword, then middle and end through GetCoordinate.
            Assert.Equal(new[] { "GetCoordinateOrKeyword", "GetCoordinate", "GetCoordinate" }, prompts);
            Assert.Equal(0, arc.CenterPoint.X, 9);
            Assert.Equal(0, arc.CenterPoint.Y, 9);
            Assert.Equal(10, arc.Radius, 9);
            Assert.Same(arc, view.ViewContainer.OfType<Brimeto.Vce.ForeignCad.Arc>().Single());
            Assert.True(CreateArc.ValidateStartMiddleEnd(new Point3D(10, 0), new Point3D(0, 10), new Point3D(-10, 0), null, null));
            // Three points on one line, here y = x, have no circle through them and are refused.
            Assert.False(CreateArc.ValidateStartMiddleEnd(new Point3D(0, 0), new Point3D(5, 5), new Point3D(10, 10), null, null));
        }
    }
}
