using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Xunit;

namespace SdkCommands.Tests
{
    // 094's line-string input (CreateLinestring, CreatePolygon and the segment helper they share), its prompts answered as a user
    // would: a point, a radius, a side, null cancels.
    public class LinestringCommandTests
    {
        private readonly Project project = new Project();
        private readonly List<string> prompts = new List<string>();
        private readonly List<string> console = new List<string>();

        // The plan view the new line goes into: the project's world view.
        private class PlanView : Brimeto.Vce.UI.HoopsControls.HoopsPlanView
        {
            private readonly IMemberManagement members;
            /// <summary>
            /// The base view is built from null. Only its members are used here: the world view, so
            /// the new line lands there.
            /// </summary>
            public PlanView(IMemberManagement members) : base(null) { this.members = members; }
            public IMemberManagement GetViewMemberManagement() => members;
        }

        private ICommandLineCommandPlatform Platform(bool withProject, params object[] answers)
        {
            int next = 0;
            var view = new PlanView(project.GetMemberContainer(MandatoryContainers.WorldView));
            var settings = new Fake<Brimeto.Vce.Interfaces.ICommandSettings>((name, args) => name.StartsWith("Get") && args.Length > 1 ? args[1] : null).Object;
            // Without a project, AssumedProject answers Nothing.Value, not null.
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? (withProject ? project : Nothing.Value)
                : name == "get_AssumedCursorSupportingView" ? view : null).Object;
            var client = new Fake<IClientSupport>((name, args) => name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? (object)settings : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                if (name == "get_ClientSupport") return client;
                if (name == "get_CommandRunning") return true;
                if (name == "WriteToConsole") { console.Add((string)args[0]); return null; }
                // Getters, setters and CancelCurrentInput are not prompts and take no answer.
                if (name.StartsWith("get_") || name.StartsWith("set_") || name == "CancelCurrentInput") return null;
                prompts.Add(name);
                object answer = answers[next++];
                // No control is set on these responses.
                return LineCommandTestsResponse(name, answer == null ? ResponseStatus.Cancel : ResponseStatus.Accept, answer);
            }).Object;
        }

        private static object LineCommandTestsResponse(string prompt, ResponseStatus status, object value)
        {
            var method = typeof(ICommandLineCommandPlatform).GetMethods().First(m => m.Name == prompt);
            var responseType = method.ReturnType.GetGenericArguments()[0];
            var response = Activator.CreateInstance(typeof(PlatformResponse<,>).MakeGenericType(responseType.GetGenericArguments()));
            response.GetType().GetProperty("Status").SetValue(response, status);
            // Unlike the other tests' responses, the value is set whatever its type, so an answer
            // of the wrong type throws here.
            if (value != null)
                response.GetType().GetProperty("Value").SetValue(response, value);
            return typeof(Task).GetMethod("FromResult").MakeGenericMethod(responseType).Invoke(null, new[] { response });
        }

        private static IPlatformActionObserver RunsEachAction()
            => new Fake<IPlatformActionObserver>((name, args) => { if (name == "OnNext") ((Action)args[0])(); return null; }).Object;

        [Fact]
        public async Task CreateLinestringMakesArcsOfTheRadiusAndSideGiven()
        {
            // The input starts in arc mode here (the string table's texts that name the line mode are hidden): each element asks a
            // radius, a side and its end point. From (0,0) an arc of radius 10 turning left to (10,10) (centre (0,10)), then one
            // turning right to (20,20) (centre (20,10)): two quarter circles, 5 pi each.
            var made = (Linestring)await new CreateLinestring().Execute(Platform(true,
                10.0, Side.Left, new Point3D(0, 0), 10.0, Side.Left, new Point3D(10, 10), 10.0, Side.Right, new Point3D(20, 20), null), RunsEachAction());

            Assert.Same(made, project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Single());
            Assert.Equal(new[] { "GetDistanceOrKeyword", "GetSideOrDefaultSideOrKeyword", "GetCoordinateOrKeyword" }, prompts.Take(3));
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 10.0), (20.0, 20.0) }, made.Points.Select(p => (p.X, p.Y)));
            Assert.Equal(5 * Math.PI, made.GetElementLength(1), 9);
            Assert.Equal(5 * Math.PI, made.GetElementLength(2), 9);
            Assert.Equal(10 * Math.PI, made.ComputePolySeg().Length(), 9);
            var arcs = made.ComputePolySeg().Segments.Cast<Brimeto.Vce.Geometry.PolySeg.Segment.Arc>().ToList();
            Assert.Equal(new[] { (0.0, 10.0), (20.0, 10.0) }, arcs.Select(a => (Math.Round(a.RadiusPoint.X, 9), Math.Round(a.RadiusPoint.Y, 9))));
            Assert.False(made.Closed);
        }

        [Fact]
        public async Task CreatePolygonMakesAClosedPolygonAndDropsOneOfASinglePoint()
        {
            // Three points give three elements on a closed polygon; the closing element counts as
            // the third.
            await new CreatePolygon().Execute(Platform(true, 5.0, Side.Left, new Point3D(0, 0), 10.0, Side.Left, new Point3D(10, 0), 10.0, Side.Left, new Point3D(10, 10), null), RunsEachAction());
            var polygon = project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Polygon>().Single();
            Assert.Equal(3, polygon.ElementCount);
            Assert.True(polygon.Closed);

            // A polygon answered with only one point is not kept, so the polygon count stays at
            // one.
            await new CreatePolygon().Execute(Platform(true, 5.0, Side.Left, new Point3D(50, 50), null), RunsEachAction());
            Assert.Single(project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Polygon>());
        }

        [Fact]
        public async Task CreateLinestringWithoutAProjectAsksNothing()
        {
            // Without a project, the command returns null after one console message and no prompt.
            Assert.Null(await new CreateLinestring().Execute(Platform(false), RunsEachAction()));
            Assert.Empty(prompts);
            Assert.Single(console);
        }
    }
}
