using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Scanning.CloudRegistration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's pairwise scan registration command on the host runner's project, holding scanner stations.</summary>
    public class PairwiseScanRegistrationTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly RawDataBlock block;

        public PairwiseScanRegistrationTests()
        {
            runner.Start(typeof(PairwiseScanRegistrationCmd).Assembly.Location);
            block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
        }

        private PointCloudStation Station(string name)
        {
            var station = block.Add<PointCloudStation>();
            station.Name = name;
            station.ScanRegistrationSet = Guid.NewGuid();
            station.AddScan(block.Add<PointCloudScan>());
            ((PointCloudDatabase)ScanningWorkflows.Provide(runner.Project.VceCoreProject)).Stations.Add(station);
            return station;
        }

        // Each registration set is offered as reference and (when it may move) as moving scans, a different one on each side;
        // linking puts the two in one set, which leaves nothing to move, and unlinking parts them again.
        [Fact]
        public void TheStationsAreOfferedOnBothSidesAndLinkedIntoOneSet()
        {
            var s2 = Station("S2");
            var s1 = Station("S1");

            var command = new PairwiseScanRegistrationCmd();

            Assert.Equal(new[] { "S1", "S2" }, command.ReferenceEntities.Select(e => e.Name));
            Assert.Equal(new[] { "S1", "S2" }, command.MovingEntities.Select(e => e.Name));
            Assert.NotEqual(command.ReferenceEntitySelection.Name, command.MovingEntitySelection.Name);

            command.Validate();
            Assert.Equal(s1.ScanRegistrationSet, s2.ScanRegistrationSet);
            Assert.Equal("Registration: S1 - S2...)", Assert.Single(command.ReferenceEntities).Name);
            Assert.Empty(command.MovingEntities);

            var both = new List<uint> { s1.SerialNumber, s2.SerialNumber };
            command.Unlink(ref both);
            Assert.Equal(2, command.ReferenceEntities.Count);
        }

        // A station tied to a survey network cannot move: it is offered only as reference. Registering scans on themselves is
        // refused with a warning; otherwise the moving scans' window shows the moving stations and the engine is run.
        [Fact]
        public void TiedStationsDoNotMoveAndScansAreNotRegisteredOnThemselves()
        {
            Station("S1");
            Station("S2").LinkedToZENTEVEL = true;
            Station("S3");

            var command = new PairwiseScanRegistrationCmd();
            Assert.Equal(new[] { "S1", "S2", "S3" }, command.ReferenceEntities.Select(e => e.Name));
            Assert.Equal(new[] { "S1", "S3" }, command.MovingEntities.Select(e => e.Name));

            command.UpdateViews(0, 0);
            Assert.Null(command.ApplyTransformation(new PickedPointList(), new PickedPointList()));
            Assert.Contains("Bad Input Selection", VceMessageBox.LastMessage);

            // With the panel's views open and two different selections the host's registration engine runs; it is not here,
            // so the transformation is reported failed.
            var panel = (PairwiseScanRegistrationCmdUI)command.CommandUI;
            panel.DisplayViews();
            command.UpdateViews(0, 1);
            Assert.Equal(new[] { command.MovingEntitySelection.PointCloudStations[0].SerialNumber }, panel.MovingScansWindow.StationList);
            Assert.Null(command.ApplyTransformation(new PickedPointList(), new PickedPointList()));
            Assert.Contains("Tranformation Failed", VceMessageBox.LastMessage);
            panel.HideViews();
        }
    }
}
