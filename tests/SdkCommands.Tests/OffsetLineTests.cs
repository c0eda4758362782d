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
    // 094's OffsetLine command on the UI SDK's own action observer: a line, a distance and a side as a user answers them (null
    // cancels); the command repeats until its line prompt is cancelled.
    public class OffsetLineTests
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

        // The platform: each prompt takes the next answer (before it, `beforeAnswer` runs with the prompt's name).
        private ICommandLineCommandPlatform Platform(Action<string> beforeAnswer, params object[] answers)
        {
            int next = 0;
            var settings = new Fake<Brimeto.Vce.Interfaces.ICommandSettings>((name, args) => name.StartsWith("Get") && args.Length > 1 ? args[1] : null).Object;
            var inputSettings = new Fake<IInputSettings>((name, args) => name == "get_AssumedProject" ? project : null).Object;
            var client = new Fake<IClientSupport>((name, args) =>
                name == "get_InputSettings" ? inputSettings : name == "get_CommandSettings" ? (object)settings : null).Object;
            return new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                if (name == "get_ClientSupport") return client;
                if (name == "get_CommandRunning") return true;
                // Getters, setters and console writes are not recorded and take no answer.
                if (name.StartsWith("get_") || name.StartsWith("set_") || name == "WriteToConsole") return null;
                prompts.Add(name);
                // CancelCurrentInput is recorded as a prompt but consumes no answer.
                if (name == "CancelCurrentInput") return null;
                // The hook runs while the prompt is open and before its answer is taken, so the
                // model can change under the waiting prompt.
                beforeAnswer?.Invoke(name);
                object answer = answers[next++];
                var line = answer as Linestring;
                var configure = args.OfType<Delegate>().FirstOrDefault(d => d.GetType().IsGenericType && d.GetType().GetGenericTypeDefinition() == typeof(Action<>));
                var validate = args.OfType<Delegate>().FirstOrDefault(d => d.GetType().IsGenericType && d.GetType().GetGenericTypeDefinition() == typeof(Func<,>));
                object control = null;
                if (configure != null)
                {
                    var controlType = configure.GetType().GetGenericArguments()[0];
                    control = ((System.Runtime.Remoting.Proxies.RealProxy)Activator.CreateInstance(typeof(Fake<>).MakeGenericType(controlType),
                        new Func<string, object[], object>((n, a) => n == "get_Entity" ? line : n == "get_Offset" ? answer : null))).GetTransparentProxy();
                    configure.DynamicInvoke(control);
                    if (validate != null && answer != null)
                        Assert.True((bool)validate.DynamicInvoke(control));
                }
                // A real answer is given with status Value, and null cancels.
                return Response(name, answer == null ? ResponseStatus.Cancel : ResponseStatus.Value, answer, control);
            }).Object;
        }

        private static object Response(string prompt, ResponseStatus status, object value, object control)
        {
            var method = typeof(ICommandLineCommandPlatform).GetMethods().First(m => m.Name == prompt);
            var responseType = method.ReturnType.GetGenericArguments()[0];
            var args = responseType.GetGenericArguments();
            var response = Activator.CreateInstance(typeof(PlatformResponse<,>).MakeGenericType(args));
            response.GetType().GetProperty("Status").SetValue(response, status);
            if (value != null && args[0].IsInstanceOfType(value))
                response.GetType().GetProperty("Value").SetValue(response, value);
            response.GetType().GetProperty("Control").SetValue(response, control);
            return typeof(Task).GetMethod("FromResult").MakeGenericMethod(responseType).Invoke(null, new[] { response });
        }

        // The UI SDK's observer, each action run as the command line runs it.
        private static PlatformActionObserver Observer()
            => new PlatformActionObserver(System.Reactive.Observer.Create<(Action, string)>(a => a.Item1()));

        [Fact]
        public async Task OffsetsALineToTheLeftByTheDistanceGiven()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));

            // The answers are the line, distance 2, side Left, then null, which cancels the second
            // line prompt. The run ends with Restart.
            var result = await new OffsetLine().Execute(Platform(null, line, 2.0, Side.Left, null), Observer());

            Assert.Equal(new[] { "GetEntity", "GetOffsetOrKeyword", "GetSideOrDefaultSideOrKeyword", "GetEntity" }, prompts);
            Assert.Equal(ResponseStatus.Restart, result);
            var offset = Lines.Single(l => !ReferenceEquals(l, line)).Points;
            // Left of a line running east is +Y, so the offset lies 2 north at y = 2.
            Assert.Equal(new[] { (0.0, 2.0), (10.0, 2.0) }, offset.Select(p => (Math.Round(p.X, 9), Math.Round(p.Y, 9))));
        }

        [Fact]
        public async Task DeletingThePickedLineCancelsThePromptAndRestarts()
        {
            var line = Line(new Point3D(0, 0), new Point3D(10, 0));
            var observer = Observer();

            // While the distance is asked, the host deletes the picked line; after the command, deletions are no longer observed.
            var result = await new OffsetLine().Execute(Platform(prompt =>
            {
                if (prompt == "GetOffsetOrKeyword")
                    ModelEvents.RaiseEntityDeleted(project, new EntityEventArgs { Project = project, EntitySerialNumber = line.SerialNumber });
            }, line, null), observer);
            int seen = 0;
            // The handler is attached after the command has finished. A deletion raised now
            // reaching it would mean the observer still listens.
            observer.OnEntityDeleted += (s, e) => seen++;
            ModelEvents.RaiseEntityDeleted(project, new EntityEventArgs { Project = project, EntitySerialNumber = line.SerialNumber });

            Assert.Equal(new[] { "GetEntity", "GetOffsetOrKeyword", "CancelCurrentInput" }, prompts);
            Assert.Equal(ResponseStatus.Restart, result);
            // No offset line was made.
            Assert.Single(Lines);
            Assert.Equal(0, seen);
        }
    }
}
