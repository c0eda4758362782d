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

        // OK before any point is computed saves nothing and ends no undo mark it did not begin (here one left open around it).
        [Fact]
        public void HighestAndLowestOkWithNoPointComputedEndsNoMarkItDidNotBegin()
        {
            var marks = (TransactionCollector)runner.Project.VceCoreProject.TransactionManager;
            var ui = new CreateHighestLowestPointFromScanUI(new CreateHighestLowestPointFromScanCmd());
            marks.AddBeginMark(CommandGranularity.Command, "open");

            typeof(CreateHighestLowestPointFromScanUI).GetMethod("OkButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, EventArgs.Empty });

            Assert.Equal(1, marks.OpenMarks);
            marks.AddEndMark(CommandGranularity.Command);
        }

        // The sampling command's caption is a hidden string of the part's: this one names its undo step plainly.
        private class Sampling : PointCloudSamplingCmd
        {
            public override string Caption => "Sampling";
        }

        // A sampling that fails (the engine refuses a resolution of nought) leaves no undo mark open.
        [Fact]
        public void AFailedSamplingLeavesNoUndoMarkOpen()
        {
            var kerb = Region("Kerb", 1, 2, 3);

            Assert.Null(new Sampling().CreateSpatiallySampledRegion(new[] { kerb }, "Kerb", 10, 0));

            Assert.Equal(0, ((TransactionCollector)runner.Project.VceCoreProject.TransactionManager).OpenMarks);
        }

        // The number of points of a random sampling is a count of points: the default (the host's maximum) passes the check.
        [Fact]
        public void RandomSamplingTakesTheNumberOfPointsAsACount()
        {
            var ui = new PointCloudSamplingCmdUI(new PointCloudSamplingCmd());
            T Field<T>(string name) => (T)typeof(PointCloudSamplingCmdUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);
            var number = Field<Brimeto.Vce.UI.Controls.NumericEdit>("nedPointsNumber");

            typeof(PointCloudSamplingCmdUI).GetMethod("tbox_filter_Value_Number_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, EventArgs.Empty });

            Assert.Equal(Brimeto.Vce.UI.Controls.InputSettings.SdeMaxPointsRandomSampling, number.Value);
            Assert.Empty(Field<Brimeto.Vce.UI.Controls.StatusProvider>("errorProvider").GetError(number));
        }

        // The rendering group shows its whole table, down to the reset button.
        [Fact]
        public void TheRenderingSettingsPanelShowsItsResetButton()
        {
            var ui = new RenderingSettingsCmdUI(new RenderingSettingsCmd());
            T Field<T>(string name) => (T)typeof(RenderingSettingsCmdUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);
            var table = Field<System.Windows.Forms.TableLayoutPanel>("renderingTableLayoutPanel");
            var container = Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl>("renderingContainer");

            Assert.True(container.Height >= table.PreferredSize.Height);
        }

        private sealed class CoordinateRecord : Brimeto.Vce.Data.RawData.CoordEntityBase
        {
            public CoordinateRecord(uint serialNumber) : base(serialNumber) { }
        }

        // The conflicts dialog's highlight option keeps the coordinates of a known quality and disables the others; its
        // discard option (the default) disables them all.
        [Fact]
        public void CoordinateConflictsAreHighlightedOrDiscardedAsChosen()
        {
            Brimeto.Vce.Coordinates.EnabledStatus[] Resolve(string option)
            {
                var station = new Brimeto.Vce.Data.RawData.RDImageStation(1);
                var records = new[] { Brimeto.Vce.Coordinates.CoordQuality.Survey, Brimeto.Vce.Coordinates.CoordQuality.Unknown }
                    .Select((quality, i) => new CoordinateRecord((uint)(2 + i))
                    {
                        Coordinate = new Brimeto.Vce.Coordinates.KeyedIn(Brimeto.Vce.Coordinates.CoordSystem.Grid, 1, 2, quality, 3, quality, double.NaN,
                            Brimeto.Vce.Coordinates.CoordQuality.Unknown, Brimeto.Vce.Coordinates.EnabledStatus.Enabled, DateTime.Now),
                    }).ToArray();
                using (var dialog = new ResolveCoordinateConflictsDlg(records.Select(r => Tuple.Create(station, (Brimeto.Vce.Data.RawData.CoordEntityBase)r)).ToList()))
                {
                    if (option != null)
                        ((System.Windows.Forms.RadioButton)typeof(ResolveCoordinateConflictsDlg).GetField(option, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Checked = true;
                    typeof(ResolveCoordinateConflictsDlg).GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
                return records.Select(r => r.Status).ToArray();
            }

            Assert.Equal(new[] { Brimeto.Vce.Coordinates.EnabledStatus.Enabled, Brimeto.Vce.Coordinates.EnabledStatus.Disabled }, Resolve("highlightRadioButton"));
            Assert.Equal(new[] { Brimeto.Vce.Coordinates.EnabledStatus.Disabled, Brimeto.Vce.Coordinates.EnabledStatus.Disabled }, Resolve(null));
        }

        // The pole settings keep the measurement the operator picked, and show it again when they reopen.
        [Fact]
        public void PoleSettingsKeepTheClickElevationMeasurementPicked()
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            var settings = new Brimeto.Vce.UI.ScanningCommands.DataExtraction.ExtractPoleSettings();
            System.Windows.Forms.RadioButton Button(object form, string name) => (System.Windows.Forms.RadioButton)form.GetType().GetField(name, hidden).GetValue(form);
            Button(settings, "measureMaximumDiameterButton").Checked = false;
            Button(settings, "measureAtBottomButton").Checked = false;
            Button(settings, "measureAtClickElevationButton").Checked = true;
            settings.DialogResult = System.Windows.Forms.DialogResult.OK;
            settings.GetType().GetMethod("OnClosed", hidden).Invoke(settings, new object[] { EventArgs.Empty });

            Assert.True(Brimeto.Vce.UI.ScanningCommands.DataExtraction.ExtractPoleSettings.MeasureAtClickElevation);
            Assert.False(Brimeto.Vce.UI.ScanningCommands.DataExtraction.ExtractPoleSettings.MeasureMaximumDiameter);
            var reopened = new Brimeto.Vce.UI.ScanningCommands.DataExtraction.ExtractPoleSettings();
            reopened.GetType().GetMethod("OnLoad", hidden).Invoke(reopened, new object[] { EventArgs.Empty });
            Assert.True(Button(reopened, "measureAtClickElevationButton").Checked);
            Assert.False(Button(reopened, "measureMaximumDiameterButton").Checked);
        }

        [Fact]
        public void ALabeledPointMarkerShowsItsLabelOutsideTheSlicerViews()
        {
            var bag = new Brimeto.Vce.Graphics.RecordingBag();
            new DrawAbleLabeledPointMarker(new Brimeto.Vce.Geometry.Point3D(1, 2, 3), 0.5, System.Drawing.Color.Red, 2, "P1").AddToBag(bag);
            Assert.Equal("P1\u3000", bag.Markers.Single().Label);   // the base marker pads its label with a wide space
        }

        // One selected region is what the classification panel asks for: OK hands it to the classification, which stops at
        // the host's engine (a native library, not here).
        [Fact]
        public void TheClassificationPanelClassifiesOneSelectedRegion()
        {
            var reporter = new ConsoleAnalyticsReporter(new StringWriter());
            var kerb = Region("Kerb", 1, 2, 3);
            GlobalSelection.SelectedMembers(runner.Project).Add(kerb);
            var ui = new GenericClassifierCmdUI(new IndoorOutdoorClassifierCmd(reporter), Brimeto.Vce.Scanning.Classification.eAlgoClassificationType.CoreAlgo, reporter);
            ((System.Windows.Forms.CheckBox)typeof(GenericClassifierCmdUI).GetField("groundCheckBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui)).Checked = true;

            var run = Assert.Throws<TargetInvocationException>(() => typeof(GenericClassifierCmdUI).GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, EventArgs.Empty }));
            Assert.IsType<NotSupportedException>(run.InnerException);
            Assert.Contains("PointCloudClassificationCAJob", run.InnerException.Message);
        }

        private class ImporterCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public int Runs;
            public override string Key => Brimeto.Vce.UI.UIManager.CmdImporter.KEY;
            public override void Execute(params object[] parameters) => Runs++;
        }

        // The georeferencing panel's own button shows the importer's caption and icon: clicking it runs the importer.
        [Fact]
        public void TheGeoreferencingImporterButtonRunsTheImporter()
        {
            var importer = new ImporterCommand();
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(importer.Key, () => importer);
            var georeferencing = new GeoreferencingCmd();

            georeferencing.ToolClick(new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool(georeferencing.Key + "VCE")));
            Assert.Equal(1, importer.Runs);
        }

        // A shading command for the mode already shown keeps that mode (the switch steps to the next mode only when no mode
        // is named). The switch then stops at updating its tool's icon.
        [Fact]
        public void TheShadingSwitchKeepsTheModeNamedWhenItIsTheActiveOne()
        {
            var mode = Brimeto.Vce.Scanning.DataContract.ShadingMode.FrontLightNormalShading;
            Brimeto.Vce.UI.Controls.InputSettings.SdeShading = mode;
            var stop = Record.Exception(() => new NormalShadingSwitchCmd { Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Key_ModelDisplayNormalShadingSwitch") }.Execute((int)mode));
            Assert.Equal(mode, Brimeto.Vce.UI.Controls.InputSettings.SdeShading);
            Assert.IsType<NullReferenceException>(stop);   // the tool's icon, which the runner's commands lack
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
