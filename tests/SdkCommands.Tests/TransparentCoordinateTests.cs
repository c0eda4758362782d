using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands;
using Brimeto.Vce.Geometry;
using Xunit;

namespace SdkCommands.Tests
{
    // 094's transparent coordinate command "azimuth and distance", its two prompts answered as a user would.
    public class TransparentCoordinateTests
    {
        private readonly List<string> prompts = new List<string>();

        /// <summary>
        /// Unlike the other file's platform, this one records every call, getters included, so the
        /// prompt lists also prove no other member was touched.
        /// </summary>
        private ICommandLineCommandPlatform Platform(double azimuth, double distance, ResponseStatus distanceStatus = ResponseStatus.Accept)
            => new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                prompts.Add(name);
                switch (name)
                {
                    case "GetBearing":
                        var bearing = new Fake<IBearingEditControl>((n, a) => n == "get_Direction" ? (object)azimuth : null).Object;
                        ((Action<IBearingEditControl>)args[1])(bearing);
                        // The prompt's validator must take the answer the test gives.
                        Assert.True(((Func<IBearingEditControl, bool>)args[2])(bearing));
                        return Task.FromResult<IPlatformResponse<double, IBearingEditControl>>(
                            new PlatformResponse<double, IBearingEditControl> { Status = ResponseStatus.Accept, Value = azimuth, Control = bearing });
                    case "GetDistance":
                        var control = new Fake<IDistanceEditControl>((n, a) => n == "get_Distance" ? (object)distance : null).Object;
                        ((Action<IDistanceEditControl>)args[1])(control);
                        Assert.True(((Func<IDistanceEditControl, bool>)args[2])(control));
                        return Task.FromResult<IPlatformResponse<double, IDistanceEditControl>>(
                            new PlatformResponse<double, IDistanceEditControl> { Status = distanceStatus, Value = distance, Control = control });
                    default: return null;
                }
            }).Object;

        /// <summary>
        /// The control answers only AnchorPoint, the point the azimuth and distance are measured
        /// from.
        /// </summary>
        private static ICommandLineControl<ICoordinateEditControl> ControlAnchoredAt(Point3D anchor)
        {
            var position = new MousePosition(null, anchor, Brimeto.Vce.Core.GridCoordinateSystem.Instance);
            var control = new Fake<ICoordinateEditControl>((name, args) => name == "get_AnchorPoint" ? position : null).Object;
            return new Fake<ICommandLineControl<ICoordinateEditControl>>((name, args) => name == "get_Control" ? control : null).Object;
        }

        [Fact]
        public async Task AzimuthEastAndDistanceTenGoTenAlongXFromTheAnchor()
        {
            // Azimuth pi/2 and distance 10 from (100, 200) give (110, 200).
            var response = await new CoordinateFromAzimuthDistance().GetValue(Platform(Math.PI / 2, 10), ControlAnchoredAt(new Point3D(100, 200, 5)));

            Assert.Equal(new[] { "GetBearing", "GetDistance" }, prompts);
            Assert.Equal(ResponseStatus.Accept, response.Status);
            Assert.Equal(110, response.Value.X, 9);
            Assert.Equal(200, response.Value.Y, 9);
        }

        [Fact]
        public async Task EscapingTheDistancePromptFailsTheCommand()
        {
            var response = await new CoordinateFromAzimuthDistance().GetValue(Platform(0, 10, ResponseStatus.Cancel), ControlAnchoredAt(new Point3D(0, 0, 0)));

            Assert.Equal(new[] { "GetBearing", "GetDistance" }, prompts);
            // Escaping the second prompt gives Error, not Cancel.
            Assert.Equal(ResponseStatus.Error, response.Status);
        }

        [Fact]
        public async Task StationOffsetRefusesACadLineThatGivesNoStations()
        {
            // A user picks a CAD line (a polyseg without stations), then escapes when the pick is refused.
            var cadLine = new Brimeto.Vce.ForeignCad.Line(1) { StartPoint = new Point3D(0, 0, 0), EndPoint = new Point3D(10, 0, 0) };
            var platform = new Fake<ICommandLineCommandPlatform>((name, args) =>
            {
                prompts.Add(name);
                if (name != "GetEntity") return null;
                var control = new Fake<ISelectEntityControl>((n, a) => n == "get_Entity" ? cadLine : null).Object;
                // The command's own validator decides: refused gives Cancel, accepted gives
                // Accept.
                bool accepted = ((Func<ISelectEntityControl, bool>)args[2])(control);
                return Task.FromResult<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>>(new PlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>
                    { Status = accepted ? ResponseStatus.Accept : ResponseStatus.Cancel, Value = cadLine, Control = control });
            }).Object;
            var configured = new Fake<ICoordinateEditControl>((name, args) => null).Object;

            var data = await new StationOffsetDataGetter(platform).Get(configured, null);

            // Only one pick is asked for, so the cancel ends the command without asking again.
            Assert.Equal(new[] { "GetEntity" }, prompts);
            Assert.NotEqual(ResponseStatus.Accept, data.Status);
        }

        /// <summary>
        /// Stands in for an interface through remoting: every member call, getters as "get_Name",
        /// comes to Invoke with its name and arguments.
        /// </summary>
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
                // A null answer for a value-type return is replaced by that type's default,
                // because null cannot be unboxed to a value type; void is left out since it cannot
                // be instantiated.
                if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    result = Activator.CreateInstance(method.ReturnType);
                // Returns the answer with no out arguments.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
