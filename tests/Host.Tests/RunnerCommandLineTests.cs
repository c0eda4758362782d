using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Host.Tests
{
    // The runner's command line: the UI SDK's command line with the part's command-line commands, typed into as a user does.
    public class RunnerCommandLineTests
    {
        private static string PartPath => typeof(MoveObjects).Assembly.Location;

        [Fact]
        public void TypedListCommandListsTheCommandLinesCommands_AnUnknownNameFails()
        {
            var output = new StringWriter();
            // Each name is matched with a trailing space, so only the whole command name counts.
            Assert.Equal(HostRunner.Ok, new HostRunner(output).Run(new[] { PartPath, "--no-window", "--type", "/?" }));
            Assert.Contains("MOVO ", output.ToString());
            Assert.Contains("FILLET ", output.ToString());

            output = new StringWriter();
            Assert.Equal(HostRunner.Failed, new HostRunner(output).Run(new[] { PartPath, "--no-window", "--type", "zz" }));
            // The error message shows the typed name upper-cased: zz becomes ZZ.
            Assert.Contains("'ZZ' is not a valid command", output.ToString());
        }

        /// <summary>The runner started on the part, with two lines the user drew and selected.</summary>
        private static HostRunner StartWithTwoSelectedLines(StringWriter output)
        {
            var runner = new HostRunner(output);
            runner.Start(PartPath);
            var view = runner.Project.GetMemberContainer(MandatoryContainers.WorldView);
            var lower = view.Add<Linestring>();
            lower.Append(new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0) }), null, false, true);
            var upper = view.Add<Linestring>();
            upper.Append(new PolySeg(new[] { new Point3D(0, 5, 0), new Point3D(10, 5, 0) }), null, false, true);
            Brimeto.Vce.Core.GlobalSelection.Items(runner.Project).Set(new[] { lower.SerialNumber, upper.SerialNumber }, false);
            return runner;
        }

        [Fact]
        public void DeleteRemovesTheTwoSelectedLines()
        {
            var output = new StringWriter();
            using (var runner = StartWithTwoSelectedLines(output))
            {
                // The full command key is accepted as typed input, as is the short name movo
                // below.
                Assert.Equal(HostRunner.Ok, runner.TypeIn(new[] { "Geomatics.Edit.Delete" }));

                Assert.Empty(runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>());
            }
        }

        [Fact]
        public void MoveOfTwoSelectedLinesRefusesTextThatIsNoPointAndTakesATypedPoint()
        {
            var output = new StringWriter();
            // movo first asks for the from point. The word north is no point and is refused, and
            // then 0,0 is taken.
            using (var runner = StartWithTwoSelectedLines(output))
                runner.TypeIn(new[] { "movo", "north", "0,0" });

            // The from point is taken (the to-point prompt's keywords are hidden texts, so the command stops there).
            Assert.Contains("refused: north", output.ToString());
            Assert.DoesNotContain("refused: 0,0", output.ToString());
        }
    }
}
