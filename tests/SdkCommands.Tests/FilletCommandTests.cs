using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace SdkCommands.Tests
{
    // 094's FILLET command-line command, its prompts answered as a user would: pick the line along +X at (50, 0), then the line along
    // +Y at (0, 50).
    public class FilletCommandTests
    {
        private readonly Project project = new Project();
        private readonly List<string> prompts = new List<string>();

        private Linestring Line(params Point3D[] points)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            return line;
        }

        private ICommandLineCommandPlatform Platform(IProject assumedProject, params (ISnapIn line, Point3D pick)[] picks)
        {
            int picked = 0;
            // Any GetString key ending in "Trimmode" answers "TR". Every other GetString and every
            // GetDouble answers its own default, args[1]. All other members answer null.
            var settings = new Fake<Brimeto.Vce.Interfaces.ICommandSettings>((name, args) =>
                name == "GetString" ? (((string)args[0]).EndsWith("Trimmode") ? "TR" : args[1]) : name == "GetDouble" ? args[1] : null).Object;
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? assumedProject : null).Object;
            var events = new Fake<IModelEventsObservables>((name, args) => null).Object;
            var client = new Fake<IClientSupport>((name, args) =>
                name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? settings : name == "get_ModelEvents" ? (object)events : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                switch (name)
                {
                    case "get_ClientSupport": return client;
                    // The command is told it is still running at every check, so no prompt is cut
                    // short.
                    case "get_CommandRunning": return true;
                    case "WriteToConsole": prompts.Add((string)args[0]); return null;
                    case "GetEntity":
                    case "GetEntityOrKeyword":
                        prompts.Add(name);
                        // The picks are handed out in order, one per entity prompt. A prompt
                        // beyond the picks given indexes past the array and throws.
                        var (line, pick) = picks[picked++];
                        // AddTypeFilter must answer true itself. A null answer for its bool return
                        // would become false.
                        var control = new Fake<ISelectEntityControl>((n, a) => n == "get_Entity" ? line : n == "get_PickPointEntityUcs" ? (object)pick : n == "AddTypeFilter" ? (object)true : null).Object;
                        // The two prompts carry the configure and validate delegates at different
                        // positions: 1 and 2 for GetEntity, 3 and 4 for GetEntityOrKeyword.
                        var configure = (Action<ISelectEntityControl>)args[name == "GetEntity" ? 1 : 3];
                        var validate = (Func<ISelectEntityControl, bool>)args[name == "GetEntity" ? 2 : 4];
                        configure?.Invoke(control);
                        // A pick the command's own check refuses fails the test at that prompt.
                        Assert.True(validate(control));
                        return Task.FromResult<IPlatformResponse<ISnapIn, ISelectEntityControl>>(
                            new PlatformResponse<ISnapIn, ISelectEntityControl> { Status = ResponseStatus.Value, Value = line, Control = control });
                    default: return null;
                }
            }).Object;
        }

        private static IPlatformActionObserver RunsEachAction()
            => new Fake<IPlatformActionObserver>((name, args) => { if (name == "OnNext") ((Action)args[0])(); return null; }).Object;

        [Fact]
        public async Task FilletTakesBothLinesThenStopsAtTheRadiusRangeWhoseTextIsHidden()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var alongY = Line(new Point3D(0, 0, 0), new Point3D(0, 100, 0));

            // The command's target-type keywords all have the value "", so it always works on whole lines: after the second pick it
            // writes the valid radius range (0 to 100 here), a format string of the hidden string table, which has no text.
            var run = new Fillet().Execute(Platform(project, (alongX, new Point3D(50, 0, 0)), (alongY, new Point3D(0, 50, 0))), RunsEachAction());

            // The failure comes after both picks, so both entity prompts are already recorded.
            await Assert.ThrowsAsync<ArgumentNullException>(() => run);
            Assert.Equal(new[] { "GetEntityOrKeyword", "GetEntity" }, prompts);
        }

        [Fact]
        public async Task FilletWithNoProjectSaysSoAndAsksNothing()
        {
            // No picks are given, so any entity prompt here would throw rather than record.
            var result = await new Fillet().Execute(Platform(null), RunsEachAction());

            Assert.Null(result);
            Assert.DoesNotContain("GetEntityOrKeyword", prompts);
            // The one entry is the console message; no prompt was made.
            Assert.Single(prompts);
        }

        /// <summary>An interface answered by a proxy: each call goes to the answer function by its member name (get_X for a property).</summary>
        private class Fake<T> : RealProxy where T : class
        {
            private readonly Func<string, object[], object> answer;

            public Fake(Func<string, object[], object> answer) : base(typeof(T))
            {
                this.answer = answer;
            }

            public T Object => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                object result = answer(method.Name, call.Args);
                // A null answer for a value-type return would fail the unboxing at the caller, so
                // its default is used instead (false for bool, 0 for int). Void is left out
                // because it has no instance.
                if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    result = Activator.CreateInstance(method.ReturnType);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
