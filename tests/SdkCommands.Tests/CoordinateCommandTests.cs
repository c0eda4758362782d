using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace SdkCommands.Tests
{
    // 094's point commands, their prompts answered as a user would: the transparent commands "bearing and distance" and
    // "northing and easting", and the command-line command CreatePoint.
    public class CoordinateCommandTests
    {
        private readonly Project project = new Project();
        private readonly List<string> prompts = new List<string>();
        private readonly Brimeto.Vce.Interfaces.CommandSettings settings = new Brimeto.Vce.Interfaces.CommandSettings();

        /// <summary>
        /// This answers one prompt. It builds a fake control whose value getters return value and
        /// whose IsValid is true. It then runs the prompt's configure action from args[configure]
        /// and, when validate is 0 or more, asserts that the prompt's check in args[validate]
        /// accepts the control. The indexes differ because each prompt method puts these arguments
        /// at different positions.
        /// </summary>
        internal static IPlatformResponse<TValue, TControl> Answer<TValue, TControl>(object[] args, int configure, int validate, TValue value, ResponseStatus status = ResponseStatus.Accept)
            where TControl : class, ICustomControl
        {
            var control = new Fake<TControl>((n, a) => n == "get_Value" || n == "get_SelectedName" || n == "get_Coordinate" || n == "get_Angle" ? (object)value : n == "get_IsValid" ? (object)true : null).Object;
            ((Action<TControl>)args[configure])?.Invoke(control);
            if (validate >= 0 && args[validate] != null)
                Assert.True(((Func<TControl, bool>)args[validate])(control));
            return new PlatformResponse<TValue, TControl> { Status = status, Value = value, Control = control };
        }

        private ICommandLineCommandPlatform Platform(Func<string, object[], object> prompt)
        {
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? project : null).Object;
            var client = new Fake<IClientSupport>((name, args) =>
                name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? (object)settings : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                switch (name)
                {
                    case "get_ClientSupport":
                    // Both settings routes return the same client fake, so both see the same
                    // project and CommandSettings.
                    case "get_SettingsController": return client;
                    case "get_SelectedProject": return project;
                    case "get_SelectedLayerSerialNumber": return null;
                    // The command reads as running, so the prompts keep being asked.
                    case "get_CommandRunning": return true;
                    // Console writes are recorded as "console" so their place among the prompts
                    // can be checked.
                    case "WriteToConsole": prompts.Add("console"); return null;
                    default:
                        // Every other call is recorded by name, so prompts lists the calls in the
                        // order they were asked.
                        prompts.Add(name);
                        return prompt(name, args);
                }
            }).Object;
        }

        private static ICommandLineControl<ICoordinateEditControl> ControlAnchoredAt(Point3D anchor)
        {
            var position = new MousePosition(null, anchor, Brimeto.Vce.Core.GridCoordinateSystem.Instance);
            // Direction and distance start at 0; the prompts supply the actual values.
            var values = new Dictionary<string, object> { { "Direction", 0.0 }, { "Distance", 0.0 } };
            var control = new Fake<ICoordinateEditControl>((name, args) =>
                name == "get_AnchorPoint" ? position : name == "get_Values" ? (object)values : null).Object;
            return new Fake<ICommandLineControl<ICoordinateEditControl>>((name, args) => name == "get_Control" ? control : null).Object;
        }

        [Fact]
        public async Task BearingInTheFirstQuadrantKeepsTheAngleAndGoesTheDistanceAlongIt()
        {
            // Quadrant 1 (north-east) keeps the angle the angle prompt gives; the point is the anchor gone 10 along it.
            var platform = Platform((name, args) =>
            {
                switch (name)
                {
                    // The quadrant answer is 1. The configure and validate actions sit at argument
                    // positions 3 and 4 for this prompt.
                    case "GetIntegerOrKeyword": return Task.FromResult(Answer<int, INumericEditControl>(args, 3, 4, 1));
                    case "GetAngle": return Task.FromResult(Answer<double, IAngularEditControl>(args, 1, 2, Math.PI / 6));
                    case "GetDistance": return Task.FromResult(Answer<double, IDistanceEditControl>(args, 1, 2, 10.0));
                    default: return null;
                }
            });

            var response = await new CoordinateFromBearingDistance().GetValue(platform, ControlAnchoredAt(new Point3D(100, 200, 5)));

            Assert.Equal(new[] { "GetIntegerOrKeyword", "GetAngle", "GetDistance" }, prompts);
            Assert.Equal(ResponseStatus.Accept, response.Status);
            Assert.Equal(100 + 10 * Math.Cos(Math.PI / 6), response.Value.X, 9);
            // 10 * sin(pi/6) = 5, so Y = 200 + 5. X = 100 + 10 * cos(pi/6), about 108.66.
            Assert.Equal(205, response.Value.Y, 9);
        }

        [Fact]
        public async Task NorthingThenEastingSetTheControlsCoordinateAndEscapingTheEastingCancels()
        {
            Point3D set = Point3D.Undefined;
            var control = new Fake<ICoordinateEditControl>((name, args) =>
            {
                if (name == "SetCoordinate") set = (Point3D)args[0];
                return name == "get_Coordinate" ? (object)set : null;
            }).Object;
            var configured = new Fake<ICommandLineControl<ICoordinateEditControl>>((name, args) => name == "get_Control" ? control : null).Object;
            var escape = false;
            project.Units.Coordinate.CoordinateOrder = Brimeto.Vce.Interfaces.Units.CoordinateOrder.NE;
            var platform = Platform((name, args) =>
            {
                // The first GetCoordinate gives the northing (Y = 500) and the second the easting
                // (X = 300). The parts a prompt does not set are NaN.
                bool north = prompts.Count(p => p == "GetCoordinate") == 1;
                var answer = north ? new Point3D(double.NaN, 500, double.NaN) : new Point3D(300, double.NaN, double.NaN);
                // escape cancels only the second (easting) answer.
                return Task.FromResult(Answer<Point3D, ICoordinateEditControl>(args, 1, -1, answer, !north && escape ? ResponseStatus.Cancel : ResponseStatus.Accept));
            });

            var response = await new CoordinateFromNorthingEasting().GetValue(platform, configured);

            // The project shows north first: northing, then easting.
            Assert.Equal(new[] { "GetCoordinate", "GetCoordinate", "console" }, prompts);
            Assert.Equal(ResponseStatus.Accept, response.Status);
            // Z comes back as 0 although both answers left it NaN.
            Assert.Equal(new Point3D(300, 500, 0), response.Value);

            prompts.Clear();
            escape = true;
            response = await new CoordinateFromNorthingEasting().GetValue(platform, configured);
            Assert.Equal(ResponseStatus.Cancel, response.Status);
            // A cancelled easting writes nothing to the console.
            Assert.Equal(new[] { "GetCoordinate", "GetCoordinate" }, prompts);
        }

        [Fact]
        public async Task CreatePointRefusesAnIdWithoutTrailingNumberThenMakesThePointWhereTyped()
        {
            // "ABC" has no trailing number and is refused. "7" is taken. "" answers the third name
            // prompt.
            var ids = new Queue<string>(new[] { "ABC", "7", "" });
            var platform = Platform((name, args) =>
            {
                switch (name)
                {
                    case "GetNameOrDefaultName": return Task.FromResult(Answer<string, INameEditControl>(args, 2, 3, ids.Dequeue()));
                    case "GetCoordinateOrKeyword": return Task.FromResult(Answer<Point3D, ICoordinateEditControl>(args, 3, 4, new Point3D(1000, 2000, 30)));
                    case "GetElevationOrDefaultElevationOrKeyword": return Task.FromResult(Answer<double, IElevationEditControl>(args, 3, 4, 12.5));
                    default: return null;
                }
            });

            var point = (Brimeto.Vce.Coordinates.Point)await new CreatePoint().Execute(platform, null);

            // The first ID is refused (the message is the hidden string table's, null here), the second taken; the feature code is
            // asked by name; the position (east 1000, north 2000) keeps the elevation typed next.
            Assert.Equal(new[] { "GetNameOrDefaultName", "console", "GetNameOrDefaultName", "GetNameOrDefaultName", "GetCoordinateOrKeyword",
                "GetElevationOrDefaultElevationOrKeyword", "GetElevationOrDefaultElevationOrKeyword" }, prompts);
            Assert.Equal("7", point.Name);
            Assert.Equal(new Point3D(1000, 2000, 12.5), point.Position);
            Assert.Same(point, Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project).OfType<Brimeto.Vce.Coordinates.Point>().Single());
            // After point "7", the next default ID is "8".
            Assert.Equal("8", CreatePoint.GetDefaultPointID(project, settings));
        }
    }
}
