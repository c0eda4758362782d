using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Takeoff.UI;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>027's elevate lines: the command on the host runner, and its elevation setter (UI.Takeoff.Elevate).</summary>
    [Collection("Host runner")]
    public class ElevateLinesTests
    {
        [Fact]
        public void TheRunnerStopsElevateLinesAtItsLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ElevateLines).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ELEVATE_LINES", new object[0]));
        }

        // Behind the licence: a plan line string gets one vertical element, so each of its points takes the elevation.
        [Fact]
        public void APlanLinestringIsElevatedToTheValue()
        {
            var line = new Linestring(3);
            line.Append(new PolySeg(new[] { new Point3D(0, 0), new Point3D(10, 0), new Point3D(10, 10) }));

            Assert.True(global::UI.Takeoff.Elevate.CanElevate(line));
            Assert.True(global::UI.Takeoff.Elevate.SetElevation(line, 12.25));

            Assert.All(line.ComputePolySeg().ToPoint3DArray(), p => Assert.Equal(12.25, p.Z, 9));
        }

        // A 3-D polyline may be elevated only where each vertex is within 1.0 of the one before it.
        [Fact]
        public void A3DPolylineThatStepsMoreThanOneIsNotElevatable()
        {
            var gentle = new Poly3D(4);
            gentle.Vertices.AddRange(new[] { new Point3D(0, 0, 10), new Point3D(1, 0, 10.8), new Point3D(2, 0, 11.6) });
            var steep = new Poly3D(5);
            steep.Vertices.AddRange(new[] { new Point3D(0, 0, 10), new Point3D(1, 0, 11.5) });

            Assert.True(global::UI.Takeoff.Elevate.CanElevate(gentle));
            Assert.False(global::UI.Takeoff.Elevate.CanElevate(steep));
            Assert.True(global::UI.Takeoff.Elevate.SetElevation(steep, 3));
            Assert.All(steep.Vertices, p => Assert.Equal(3, p.Z));
        }
    }
}
