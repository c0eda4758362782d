using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's scanning commands on the host runner's project, filled with small point clouds.</summary>
    public class ScanningCommandsTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly SegmentationManager segmentation;

        public ScanningCommandsTests()
        {
            runner.Start(typeof(AddToRegionCmd).Assembly.Location);
            // The project's segmentation service, from the runner's container.
            segmentation = (SegmentationManager)runner.Project.ResolveService<ISegmentationManager>();
        }

        public void Dispose() => GlobalSelection.SelectedMembers(runner.Project).Clear();

        private IExposedPointCloudRegion Region(string name, params double[] xs)
        {
            var database = ((IExternalObjectProvider)ScanningWorkflows.Provide(runner.Project).Integration).Provide<Database>();
            var region = ExposedPointCloudRegionContainer.GetInstance(runner.Project).Add();
            region.Name = name;
            if (xs.Length > 0)
                region.ExternalObjectId = database.AddCloudId(new Cloud(xs.Select(x => new SdeXYZ { X = x, Y = 1, Z = 2 }))).Id;
            return region;
        }

        [Fact]
        public void TheRunnerStopsTheScanningCommandsAtTheirLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("Region_Add", new object[0]));
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("VCE_CMD_SDE_CLIPIN", new object[0]));
        }

        [Fact]
        public void TheRunnerCreatesTheLineExtractionCommandWithItsServicesAndStopsItAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("vceExtractLine", new object[0]));
        }

        [Brimeto.Vce.UI.ViewWindow(false), System.Runtime.InteropServices.Guid("4D1C2B7E-8A35-4F0B-9C61-3E2A7B5D9F14")]
        public class PlanWindow : Brimeto.Vce.UI.Hoops.Hoops2dView { }

        // The line extraction opens only while the active plan (or 3-D) view shows a point cloud (its panel is WPF, which
        // does not run under Mono: the test follows the check it rests on).
        [Fact]
        public void ExtractionSeesAPointCloudOnlyWhileThePlanViewShowsARegion()
        {
            var window = (PlanWindow)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddViewWindow(typeof(PlanWindow).GUID);
            Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache shown = ((Brimeto.Vce.UI.HoopsControls.HoopsPlanView)window.View).ViewCache;
            var tools = new ExtractionTools();

            Assert.False(tools.IsPointCloudVisible());
            shown.VisibleRegions.Add((Region("Kerb", 1, 2), 0u));
            Assert.True(tools.IsPointCloudVisible());
            Assert.Equal("Kerb", tools.GetVisibleRegions().Single().Name);
        }

        // Past the licence check, both commands name their undo step by their caption, a hidden string of the part's
        // that stays hidden (reading it fails): the tests follow them up to there, through the mistakes they check for.

        [Fact]
        public void AddToRegionWithNoRegionPickedChangesNothing()
        {
            var kerb = Region("Kerb", 1, 2, 3);
            var road = Region("Road", 4, 5);
            GlobalSelection.SelectedMembers(runner.Project).Add(road);
            var ui = new AddToRegionCmdUI(new AddToRegionCmd());
            var picker = (Brimeto.Vce.UI.Controls.ComboBoxEntityPicker)typeof(AddToRegionCmdUI)
                .GetField("theExisitingRegionPicker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);

            typeof(AddToRegionCmdUI).GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, EventArgs.Empty });

            Assert.Equal(new[] { kerb.SerialNumber, road.SerialNumber }, picker.EntitySerialNumbers.Values);   // the regions offered
            Assert.Null(picker.SelectedEntity());
            Assert.Equal(3, kerb.Integration.PointCount);
            Assert.Equal(2, road.Integration.PointCount);
        }

        [Fact]
        public void ClipInLeavesAPreviewedRegionWithoutPointsAlone()
        {
            var empty = (PointCloudRegion)Region("Empty");
            segmentation.PreviewedRegions.Add(empty.SerialNumber);

            new ClipInCmd().Execute();

            Assert.False(empty.IsSegmented);
            Assert.Equal(new[] { empty.SerialNumber }, segmentation.GetPreviewedRegions());
        }
    
        [Fact]
        public void CadPointsFromScanKeepOnePointAResolutionCellAndNoneForAResolutionOfNought()
        {
            var cloud = Region("Kerb", 0, 0.1, 0.2, 1.5, 3);
            GlobalSelection.SelectedMembers(runner.Project).Add(cloud);
            var ui = new CreateCadPointsFromScanUI(new CreateCadPointsFromScan());
            T Field<T>(string name) => (T)typeof(CreateCadPointsFromScanUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);
            void Call(string name, params object[] args) => typeof(CreateCadPointsFromScanUI).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, args);
            int CadPoints() => Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(runner.Project).OfType<Brimeto.Vce.Coordinates.Point>().Count();
            Call("OnLoad", EventArgs.Empty);
            Field<System.Windows.Forms.ComboBox>("samplingTypeBox").SelectedIndex = (int)Brimeto.Vce.Interfaces.SamplingType.spatialSampling;
            var resolution = Field<Brimeto.Vce.UI.Controls.DistanceEdit>("resolutionBox");

            resolution.Text = "0";   // the mistake the panel checks for
            Call("OkBtn_Click", null, EventArgs.Empty);
            Assert.Equal(0, CadPoints());
            Assert.NotEmpty(Field<Brimeto.Vce.UI.Controls.StatusProvider>("ep").GetError(resolution));

            resolution.Text = 1.0.ToString(System.Globalization.CultureInfo.CurrentCulture);
            Call("OkBtn_Click", null, EventArgs.Empty);
            var xs = Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(runner.Project).OfType<Brimeto.Vce.Coordinates.Point>().Select(p => p.Position.X);
            Assert.Equal(new[] { 0, 1.5, 3 }, xs);
        }
    
        [Fact]
        public void OutdoorClassificationRefusesARegionWithoutPointsAndHandsOthersToTheCoreAlgorithm()
        {
            var classifier = new IndoorOutdoorClassifierCmd(new ConsoleAnalyticsReporter(new StringWriter()));
            var empty = Region("Empty");
            var kerb = Region("Kerb", 1, 2, 3);

            var refused = Assert.Throws<Exception>(() => classifier.Execute(Brimeto.Vce.Scanning.Classification.eAlgoClassificationType.Outdoor, new IPointCloudRegion[] { empty }));
            Assert.Equal("Generic Classifier UI Error Invalid Selection", refused.Message);   // the part's string table text

            // The classification engine is a native library of the host, not here: the run stops at it.
            var run = Assert.Throws<NotSupportedException>(() => classifier.Execute(Brimeto.Vce.Scanning.Classification.eAlgoClassificationType.Outdoor, new IPointCloudRegion[] { kerb }));
            Assert.Contains("PointCloudClassificationCAJob", run.Message);   // outdoor classes: the core algorithm
        }
    
        [Fact]
        public void HighestAndLowestPointsOfTheSelectedCloudAndNoneWithNothingSelected()
        {
            var database = ((IExternalObjectProvider)ScanningWorkflows.Provide(runner.Project).Integration).Provide<Database>();
            var region = ExposedPointCloudRegionContainer.GetInstance(runner.Project).Add();
            region.ExternalObjectId = database.AddCloudId(new Cloud(new[]
            {
                new SdeXYZ { X = 1, Y = 1, Z = 10.5 }, new SdeXYZ { X = 2, Y = 1, Z = 12.25 }, new SdeXYZ { X = 3, Y = 2, Z = 9.75 },
            })).Id;
            var command = new CreateHighestLowestPointFromScanCmd();
            Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities selection = GlobalSelection.SelectedMembers(runner.Project);

            command.ComputeHighestLowestPoints(ref selection, Brimeto.Vce.Scanning.FeatureExtraction.eHighestLowestType.BothHighestAndLowestPoint);
            Assert.False(command.IsHighestDefined || command.IsLowestDefined);   // nothing selected

            GlobalSelection.SelectedMembers(runner.Project).Add(region);
            command.ComputeHighestLowestPoints(ref selection, Brimeto.Vce.Scanning.FeatureExtraction.eHighestLowestType.BothHighestAndLowestPoint);
            Assert.Equal((2.0, 12.25), (command.HighestPt.X, command.HighestPt.Z));
            Assert.Equal((3.0, 9.75), (command.LowestPt.X, command.LowestPt.Z));
        }

        // A viewer made with its nested viewers' keys draws through the host's project too: the nested one's graphics go to
        // the world view and are taken off again when the viewer is disposed.
        [Fact]
        public void AViewerMadeWithKeysAddsAndRemovesItsNestedGraphics()
        {
            var viewer = new TemporaryObjectsViewer(new[] { "lines" });
            var graphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics.Instance(runner.Project);
            int before = graphics.Drawers.Count;

            viewer["lines"].AddTransientGraphics();
            Assert.Equal(before + 1, graphics.Drawers.Count);

            viewer.Dispose();
            Assert.Equal(before, graphics.Drawers.Count);
        }
    }
}
