/*
 * Tests the vertical clearance command on a host runner, first at its licence check through the
 * runner. Its clearance computation is then run on hand-built regions. Each computing test sets
 * FromPickedPt and passes the region in a fresh SelectedEntities to ComputeVerticalClearance. It
 * then reads ToClearancePt or IsToClearancePtDefined. No global selection is touched, so nothing
 * needs clearing between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Scanning.FeatureExtraction;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's vertical clearance command on the host runner's project: the clearance above a picked point in the
    /// selected point cloud region.</summary>
    public class VerticalClearanceTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public VerticalClearanceTests()
        {
            runner.Start(typeof(CreateVerticalClearanceCmd).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsTheCommandAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("VerticalClearanceComputation", new object[0]));
        }

        // Above the picked point the clearance is the nearest point of the region close to the vertical (a point off to the
        // side does not count); with nothing above, the command says the computation is impossible and gives no point.
        [Fact]
        public void TheClearanceIsTheNearestPointAboveThePickedPoint()
        {
            var project = runner.Project.VceCoreProject;
            var database = ((IExternalObjectProvider)ScanningWorkflows.Provide(project).Integration).Provide<Database>();
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            // From the pick at the origin, (0.1, 0, 5) is 0.1 off the vertical and 5 above; (2, 0,
            // 3) is lower but 2 to the side; (0, 0.2, 8) is higher. The expected answer is the
            // first one.
            region.ExternalObjectId = database.AddCloudId(new Cloud(new[]
            {
                new SdeXYZ { X = 0.1, Y = 0, Z = 5 }, new SdeXYZ { X = 2, Y = 0, Z = 3 }, new SdeXYZ { X = 0, Y = 0.2, Z = 8 }
            })).Id;
            ICollectionOfEntities selected = new SelectedEntities(project) { region };
            var command = new CreateVerticalClearanceCmd();
            command.FromPickedPt = new ResultPoint { Coordinate = new Point3D(0, 0, 0) };

            command.ComputeVerticalClearance(ref selected, eVerticalClearanceType.eCentral);
            // Both coordinates are compared to nine decimal places.
            Assert.Equal(5, command.ToClearancePt.Coordinate.Z, 9);
            Assert.Equal(0.1, command.ToClearancePt.Coordinate.X, 9);

            // A pick at height 10 lies above all three points, so nothing is above it.
            command.FromPickedPt = new ResultPoint { Coordinate = new Point3D(0, 0, 10) };
            command.ComputeVerticalClearance(ref selected, eVerticalClearanceType.eCentral);
            Assert.Contains("Computation Impossible", VceMessageBox.LastMessage);
            // The failed computation leaves the earlier clearance point in place.
            Assert.Equal(5, command.ToClearancePt.Coordinate.Z, 9);
        }

        // With a clearance shown, Clear drops it and saves nothing: the panel waits for a new pick.
        [Fact]
        public void ClearDropsTheShownClearanceWithoutSavingIt()
        {
            var project = runner.Project.VceCoreProject;
            var database = ((IExternalObjectProvider)ScanningWorkflows.Provide(project).Integration).Provide<Database>();
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            region.ExternalObjectId = database.AddCloudId(new Cloud(new[] { new SdeXYZ { X = 0, Y = 0, Z = 5 } })).Id;
            ICollectionOfEntities selected = new SelectedEntities(project) { region };
            var command = new CreateVerticalClearanceCmd();
            var ui = new CreateVerticalClearanceCmdUI(command);
            var clear = (Button)typeof(CreateVerticalClearanceCmdUI).GetField("Clear", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);
            command.FromPickedPt = new ResultPoint { Coordinate = new Point3D(0, 0, 0) };
            command.ComputeVerticalClearance(ref selected, eVerticalClearanceType.eCentral);
            // The button is enabled by hand, as it would be with a clearance shown, so the test
            // can see Clear turn it off.
            clear.Enabled = true;
            Assert.True(command.IsToClearancePtDefined);

            // OnClick is protected; invoking it raises the button's Click as a real press would.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clear, new object[] { EventArgs.Empty });

            Assert.False(command.IsToClearancePtDefined);
            Assert.False(clear.Enabled);
            // An empty measure collection shows the dropped clearance was never saved.
            Assert.Empty(Brimeto.Vce.Data.Measure.MeasureCollection.ProvideMeasureCollection(project).OfType<object>());
        }
    }
}
