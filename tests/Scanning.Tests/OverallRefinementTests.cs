using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's overall refinement of scan stations on a reference, on the host runner's project.</summary>
    public class OverallRefinementTests
    {
        /// <summary>
        /// xUnit builds a new instance, and so a new started runner, for each test.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public OverallRefinementTests()
        {
            runner.Start(typeof(OverallRefinementCmd).Assembly.Location);
        }

        // A refinement needs a reference and at least one other station; with both it reads its progress text, a hidden
        // string (AssemblyContext), and stops there.
        [Fact]
        public void ARefinementNeedsAReferenceAndAStationToMove()
        {
            var block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
            var stations = new List<IPointCloudStation>();
            // Two stations, each with one scan and its own registration set, are registered in the
            // project's point cloud database.
            foreach (var name in new[] { "S1", "S2" })
            {
                var station = block.Add<PointCloudStation>();
                station.Name = name;
                station.ScanRegistrationSet = Guid.NewGuid();
                station.AddScan(block.Add<PointCloudScan>());
                ((PointCloudDatabase)ScanningWorkflows.Provide(runner.Project.VceCoreProject)).Stations.Add(station);
                stations.Add(station);
            }
            var command = new OverallRefinementCmd();
            var none = new List<IPointCloudStation>();
            var all = stations.ToList();
            // The second list is the reference set: none gives "No Reference", and all leaves no
            // station to move. first makes S1 the reference and S2 the one to move.
            var first = new List<IPointCloudStation> { stations[0] };

            // The command's panel is disposed when the test ends, whatever it throws.
            using (command.CommandUI)
            {
                Assert.False(command.DoRefinement(ref stations, ref none, true));
                Assert.Contains("No Reference", VceMessageBox.LastMessage);
                Assert.False(command.DoRefinement(ref stations, ref all, true));
                Assert.Contains("No Moving", VceMessageBox.LastMessage);
                Assert.Throws<TypeInitializationException>(() => command.DoRefinement(ref stations, ref first, true));
            }
        }
    }
}
