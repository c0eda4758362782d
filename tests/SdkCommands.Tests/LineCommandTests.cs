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
    // 094's command-line commands on line strings (join, divide, offset, break), their prompts answered as a user would: a line is
    // answered as (line, pick point), a number as itself, null cancels.
    public class LineCommandTests
    {
        private readonly Project project = new Project();
        private readonly List<string> prompts = new List<string>();

        private Linestring Line(params Point3D[] points)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            return line;
        }

        private IEnumerable<Linestring> Lines => project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>();

        private ICommandLineCommandPlatform Platform(params object[] answers) => Platform(ResponseStatus.Accept, answers);

        // ... the platform answering a value with the status given.
        private ICommandLineCommandPlatform Platform(ResponseStatus given, params object[] answers)
        {
            int next = 0;
            // Any Get... call with a default argument answers that default.
            var settings = new Fake<Brimeto.Vce.Interfaces.ICommandSettings>((name, args) => name.StartsWith("Get") && args.Length > 1 ? args[1] : null).Object;
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? project : null).Object;
            // The global selection is always an empty set of the project's entities.
            var selection = new Fake<IGlobalSelection>((name, args) => name == "get_SelectedMembers" || name == "get_Items" ? new SelectedEntities(project) : null).Object;
            var client = new Fake<IClientSupport>((name, args) =>
                name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? settings : name == "get_GlobalSelection" ? (object)selection : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                if (name == "get_ClientSupport") return client;
                if (name == "get_CommandRunning") return true;
                // Property reads and console writes are not prompts: they are not recorded and
                // take no answer.
                if (name.StartsWith("get_") || name == "WriteToConsole") return null;
                prompts.Add(name);
                // One answer per prompt, in order. Running out of answers throws.
                object answer = answers[next++];
                // A null answer cancels. Any other answer gets the given status: Accept by
                // default, Value where the command expects it.
                var status = answer == null ? ResponseStatus.Cancel : given;
                // Only a (line, point) tuple picks a line. Numbers and null leave the line null
                // and the pick undefined.
                var (line, pick) = answer is ValueTuple<Linestring, Point3D> p ? p : (null, Point3D.Undefined);
                var picks = new SelectedEntities(project);
                if (line != null) picks.Add(line);
                // The pick is the only crossing reported, keyed by the picked line's serial
                // number.
                var crossings = line == null ? new List<(uint, Intersections)>() : new List<(uint, Intersections)> { (line.SerialNumber, new Intersections { new Intersection(pick) }) };
                // The configure and validate delegates are found by their type, not their
                // position, since positions differ between prompts.
                var configure = args.OfType<Delegate>().FirstOrDefault(d => d.GetType().IsGenericType && d.GetType().GetGenericTypeDefinition() == typeof(Action<>));
                var validate = args.OfType<Delegate>().FirstOrDefault(d => d.GetType().IsGenericType && d.GetType().GetGenericTypeDefinition() == typeof(Func<,>));
                object controlObject = null;
                if (configure != null)
                {
                    // The control is faked as whatever type the configure action takes.
                    var controlType = configure.GetType().GetGenericArguments()[0];
                    controlObject = ((System.Runtime.Remoting.Proxies.RealProxy)Activator.CreateInstance(typeof(Fake<>).MakeGenericType(controlType),
                        new Func<string, object[], object>((n, a) => n == "get_Entity" ? line : n == "get_PickPointWorld" || n == "get_PickPointEntityUcs" ? (object)pick
                            : n == "get_MostRecentPickIntersections" ? crossings : n == "SelectedMembers" ? picks : n == "get_Value" || n == "get_Distance" ? answer : null))).GetTransparentProxy();
                    configure.DynamicInvoke(controlObject);
                    // Validation runs only for real answers. A cancel is never checked.
                    if (validate != null && answer != null)
                        Assert.True((bool)validate.DynamicInvoke(controlObject));
                }
                // Entity prompts get the line itself. A collection prompt gets the set holding it.
                // Other prompts get the answer unchanged.
                return Response(name, status, line != null ? (object)(name == "GetEntity" || name == "GetEntityOrKeyword" ? (object)line : picks) : answer, controlObject);
            }).Object;
        }

        // A finished task of the response type the prompt gives.
        private static object Response(string prompt, ResponseStatus status, object value, object control)
        {
            // The first method of that name is used, so overloads with different response types
            // would all get the first one's type.
            var method = typeof(ICommandLineCommandPlatform).GetMethods().First(m => m.Name == prompt);
            var responseType = method.ReturnType.GetGenericArguments()[0];
            var args = responseType.GetGenericArguments();
            var response = Activator.CreateInstance(typeof(PlatformResponse<,>).MakeGenericType(args));
            response.GetType().GetProperty("Status").SetValue(response, status);
            // A value of the wrong type is left unset, so the response keeps its default value.
            if (value != null && args[0].IsInstanceOfType(value))
                response.GetType().GetProperty("Value").SetValue(response, value);
            response.GetType().GetProperty("Control").SetValue(response, control);
            // FromResult is closed over the prompt's own response type, so the task is of the
            // exact type the command awaits.
            return typeof(Task).GetMethod("FromResult").MakeGenericMethod(responseType).Invoke(null, new[] { response });
        }

        private static IPlatformActionObserver RunsEachAction()
            => new Fake<IPlatformActionObserver>((name, args) => { if (name == "OnNext") ((Action)args[0])(); return null; }).Object;

        private static void AssertPoints(Linestring line, params double[] xy)
        {
            var points = line.Points;
            Assert.Equal(xy.Length / 2, points.Length);
            for (int i = 0; i < points.Length; i++)
                Assert.Equal((xy[2 * i], xy[2 * i + 1]), (Math.Round(points[i].X, 9), Math.Round(points[i].Y, 9)));
        }

        [Fact]
        public async Task JoinTwoLinesMeetingEndToEndMakesOne()
        {
            var first = Line(new Point3D(0, 0), new Point3D(10, 0));
            var second = Line(new Point3D(10, 5), new Point3D(10, 0));

            // The first line answers the collection prompt. The second line and its pick answer
            // the next prompt, and null cancels the third.
            await new JoinLines().Execute(Platform((first, new Point3D(2, 0)), (second, new Point3D(10, 4)), null), RunsEachAction());

            Assert.Equal(new[] { "GetEntityCollection", "GetEntity", "GetEntity" }, prompts);
            // The second line runs (10,5) to (10,0). It is joined at (10,0), so it is taken
            // reversed, and the joined points stay on the first line's object.
            AssertPoints(Lines.Single(), 0, 0, 10, 0, 10, 5);
            Assert.Same(first, Lines.Single());
        }
    
        [Fact]
        public async Task DivideALineIntoFour()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));

            // The line, then 4 parts; the message about it formats a text of the hidden string table, after the divide.
            await new DivideLine().Execute(Platform(ResponseStatus.Value, (line, new Point3D(3, 0)), 4), RunsEachAction());

            Assert.Equal(new[] { "GetEntityOrKeyword", "GetIntegerOrKeyword" }, prompts);
            var parts = Lines.OrderBy(l => l.Points[0].X).ToList();
            Assert.Equal(4, parts.Count);
            // 10 split into 4 gives parts of 2.5: 0–2.5, 2.5–5, 5–7.5, 7.5–10.
            for (int i = 0; i < 4; i++)
                AssertPoints(parts[i], 2.5 * i, 0, 2.5 * (i + 1), 0);
        }
    
        [Fact]
        public async Task BreakALineFourFromItsStart()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));

            // Station 4.0 on a line of length 10 splits it into 0–4, kept on the original line,
            // and 4–10, added as a new line.
            await new BreakLine().Execute(Platform((line, new Point3D(3, 0)), 4.0), RunsEachAction());

            Assert.Equal(new[] { "GetEntity", "GetStation" }, prompts);
            AssertPoints(line, 0, 0, 4, 0);
            AssertPoints(Lines.Single(l => l != line), 4, 0, 10, 0);
        }
    
        [Fact]
        public void ABreakPastTheEndIsRefusedAndLeavesTheLine()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));
            var written = new List<string>();

            // Station 12 lies past the length of 10: no pieces come back, one message is written,
            // and the line is left as it was.
            Assert.Empty(BreakLine.DoBreak(project, line, 12, written.Add, null));

            Assert.Single(written);
            AssertPoints(Lines.Single(), 0, 0, 10, 0);
        }
    
        [Fact]
        public void OffsetByTwoToTheRightKeepsTheHeights()
        {
            var line = Line(new Point3D(0, 0, 5), new Point3D(10, 0, 5), new Point3D(10, 10, 5));
            var container = (IMemberManagement)project.GetMemberContainer(MandatoryContainers.WorldView);

            // Right of a line running east then north: 2 south of the first leg, 2 east of the second, meeting at (12, -2).
            var offset = OffsetLineCalculator.ComputeOffsetPolyseg(line, 2, Side.Right, false, 0, 0, 0.01);
            var made = (Linestring)OffsetLineCalculator.CreateOffsetLinestring(container, line, false, null, false, 0, false, System.Drawing.Color.Empty, false, 0, offset, 0, false, 0, 0, 0.01);

            AssertPoints(made, 0, -2, 12, -2, 12, 10);
            Assert.All(made.Points, p => Assert.Equal(5, p.Z, 9));
            AssertPoints(line, 0, 0, 10, 0, 10, 10);
        }
    
        [Fact]
        public void ABoundaryByPolygonTakesItsPointsAndASecondProjectBoundaryIsRefused()
        {
            var container = (IMemberManagement)project.GetMemberContainer(MandatoryContainers.WorldView);
            // With no project boundary yet, the check answers false. Nothing is written, so a null
            // writer is enough.
            Assert.False(CreateBoubdary.ValidateBoundaryType(project, Brimeto.Vce.Data.Construction.BoundaryType.ProjectBoundary, null));

            var boundary = CreateBoubdary.Create(project, container, "Site", 0, System.Drawing.Color.Red, 0, Brimeto.Vce.Data.Construction.BoundaryType.ProjectBoundary, b =>
            {
                CreateBoubdary.CreateBoubdaryByPolygon(b, new Point3D(0, 0), new Point3D(10, 0));
                CreateBoubdary.AddPointToBoundary(b, new Point3D(10, 10));
            });

            // Only the first three points are compared.
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0), (10.0, 10.0) }, boundary.ComputePolySeg().ToPoint3DArray().Take(3).Select(p => (p.X, p.Y)));
            // The weight comes out 31 although 0 was passed in.
            Assert.Equal(("Site", 31, true), (boundary.Name, boundary.Weight, boundary.Visible));
            var written = new List<string>();
            // Once a project boundary exists, the check answers true and writes exactly one
            // message.
            Assert.True(CreateBoubdary.ValidateBoundaryType(project, Brimeto.Vce.Data.Construction.BoundaryType.ProjectBoundary, written.Add));
            Assert.Single(written);
        }
    }
}
