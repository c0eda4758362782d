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
    // 094's TRIM and EXTEND command-line commands, their prompts answered as a user would; the last prompt of each is cancelled,
    // which ends the command.
    public class TrimExtendTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with its own empty
        /// project and an empty prompt list.
        /// </summary>
        private readonly Project project = new Project();
        private readonly List<string> prompts = new List<string>();

        private Linestring Line(params Point3D[] points)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            return line;
        }

        // A platform whose method setting is "by bounding line" or not, and whose prompts the answers give in turn (null: cancel).
        private ICommandLineCommandPlatform Platform(bool byBoundingLine, params object[] answers)
        {
            int next = 0;
            // GetBoolean answers the method setting and GetDouble hands back its second argument;
            // every other settings call answers null.
            var settings = new Fake<Brimeto.Vce.Interfaces.ICommandSettings>((name, args) => name == "GetBoolean" ? byBoundingLine : name == "GetDouble" ? args[1] : null).Object;
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? project : null).Object;
            var selection = new Fake<IGlobalSelection>((name, args) => name == "get_SelectedMembers" ? new SelectedEntities(project) : null).Object;
            var client = new Fake<IClientSupport>((name, args) =>
                name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? settings : name == "get_GlobalSelection" ? (object)selection : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                if (name == "get_ClientSupport") return client;
                if (name == "get_CommandRunning") return true;
                // Other getters and console writes take no answer. Every remaining call counts as
                // a prompt and takes the next answer in order, so the answers must match the
                // prompts one for one.
                if (name.StartsWith("get_") || name == "WriteToConsole") return null;
                prompts.Add(name);
                object answer = answers[next++];
                if (name.StartsWith("GetDistance"))
                {
                    var control = new Fake<IDistanceEditControl>((n, a) => n == "get_Distance" ? answer : null).Object;
                    // The distance check the command passes must accept the answer, and a distance
                    // answer has to be a double for the cast below.
                    Assert.True(((Func<IDistanceEditControl, bool>)args[4])(control));
                    return Task.FromResult<IPlatformResponse<double, IDistanceEditControl>>(new PlatformResponse<double, IDistanceEditControl> { Status = ResponseStatus.Accept, Value = (double)answer, Control = control });
                }
                var picks = new SelectedEntities(project);
                var crossings = new List<(uint, Intersections)>();
                ResponseStatus status = ResponseStatus.Cancel;
                // Only a (line, point) pair is a pick; null or anything else cancels with an empty
                // selection.
                if (answer is ValueTuple<Linestring, Point3D> pick)
                {
                    picks.Add(pick.Item1);
                    // The picked point is the only crossing recorded for that line, under its
                    // serial number.
                    crossings.Add((pick.Item1.SerialNumber, new Intersections { new Intersection(pick.Item2) }));
                    status = ResponseStatus.Accept;
                }
                var selectControl = new Fake<IMemberSelectionControl>((n, a) => n == "get_MostRecentPickIntersections" ? crossings : n == "SelectedMembers" ? (object)picks : null).Object;
                ((Action<IMemberSelectionControl>)args[name == "GetEntityCollection" ? 1 : 2])?.Invoke(selectControl);
                return Task.FromResult<IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl>>(
                    new PlatformResponse<ICollectionOfEntities, IMemberSelectionControl> { Status = status, Value = picks, Control = selectControl });
            }).Object;
        }

        /// <summary>
        /// Each action runs as soon as it is posted, so the edits are done when Execute returns.
        /// </summary>
        private static IPlatformActionObserver RunsEachAction()
            => new Fake<IPlatformActionObserver>((name, args) => { if (name == "OnNext") ((Action)args[0])(); return null; }).Object;

        private static void AssertPoints(Linestring line, params double[] xy)
        {
            var points = line.Points;
            // The numbers are x, y pairs, one per point. Coordinates are rounded to 9 places so
            // floating-point noise does not fail a match.
            Assert.Equal(xy.Length / 2, points.Length);
            for (int i = 0; i < points.Length; i++)
                Assert.Equal((xy[2 * i], xy[2 * i + 1]), (Math.Round(points[i].X, 9), Math.Round(points[i].Y, 9)));
        }

        [Fact]
        public async Task TrimAtACrossingLineCutsAwayThePickedSide()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));
            var boundary = Line(new Point3D(5, -5), new Point3D(5, 5));

            // The boundary, then the line picked at (8, 0): the part beyond the crossing at x = 5 goes.
            await new TrimLines().Execute(Platform(true, (boundary, new Point3D(5, 0)), (line, new Point3D(8, 0)), null), RunsEachAction());

            Assert.Equal(new[] { "GetEntityCollectionOrKeyword", "GetEntityCollection", "GetEntityCollection" }, prompts);
            AssertPoints(line, 0, 0, 5, 0);
            AssertPoints(boundary, 5, -5, 5, 5);
        }

        [Fact]
        public async Task ExtendByTwoLengthensThePickedEnd()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));

            // No distance was used before, so none is offered: 2, then the line picked near its end at (9, 0).
            await new ExtendLines().Execute(Platform(false, 2.0, (line, new Point3D(9, 0)), 2.0, null), RunsEachAction());

            Assert.Equal(new[] { "GetDistanceOrKeyword", "GetEntityCollection", "GetDistanceOrDefaultDistanceOrKeyword", "GetEntityCollection" }, prompts);
            // The end nearer the pick, x = 10, moves out by 2 to 12; the start stays.
            AssertPoints(line, 0, 0, 12, 0);
        }

        [Fact]
        public async Task ALockedLineIsNotTakenAndTheLinesAreAskedForAgain()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));
            line.Editable = false;

            // When the method is not by bounding line, TRIM asks for a distance first. The refused
            // pick makes it ask for the lines again, and that prompt is cancelled.
            await new TrimLines().Execute(Platform(false, 2.0, (line, new Point3D(9, 0)), null), RunsEachAction());

            Assert.Equal(new[] { "GetDistanceOrKeyword", "GetEntityCollection", "GetEntityCollection" }, prompts);
            AssertPoints(line, 0, 0, 10, 0);
        }
    }
}
