/*
 * Builds a sample command panel in code and shows it in the command stack. The constructor wires
 * up logging, the can-execute rule that follows the assumed project, the command's captions and
 * the selection menu items. Execute seeds a DynamicData source list with two records and asks the
 * command host for a view. That view's body comes from CommandControlsFunc, which stacks three
 * expanders inside a scroll viewer. The expanders' contents come from the builder methods of this
 * partial class, such as CreateLayerAndEditControls, which lays its sections out in a grid.
 */
using System;
using System.DoubleNumerics;
using System.Linq;
using System.Reactive.Disposables;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using DynamicData.Kernel;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Common;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Brimeto.Sdk;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.License;
using AlignmentLabel = Brimeto.Sdk.Alignment.AlignmentLabel;
using ElevationBySurfacePoint = Brimeto.Sdk.Data.ElevationBySurfacePoint;
using IMobileMappingAlignment = Brimeto.Sdk.Data.IMobileMappingAlignment;
using IMobileMappingAlignments = Brimeto.Sdk.Data.IMobileMappingAlignments;
using MobileMappingAlignment = Brimeto.Sdk.Data.MobileMappingAlignment;
using MobileMappingAlignmentNameException = Brimeto.Sdk.Data.MobileMappingAlignmentNameException;
using MobileMappingAlignments = Brimeto.Sdk.Data.MobileMappingAlignments;

#nullable enable

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    [UiCommand]
    [Guid("AA69357D-FD49-42DC-B73E-BF199711C43A")]
    public partial class CreateCodeBasedUiSample : IUiCommand, ILicensedCommand
    {
        private readonly IClientSupport clientSupport;
        private readonly ILogger<CreateCodeBasedUiSample>? logger;
        
        /// <summary>
        /// These UI fields are declared non-null with null!, so they hold null until something
        /// assigns them; reading one before the controls are built yields null.
        /// </summary>
        private IUICustomControl<ICoordinateEditControl> coordEdit = null!;
        private IUICustomControl<IDistanceEditControl> distanceEdit = null!;
        private IUICustomControl<ILayerPickerControl> layerPickerControl = null!;
        private IUICustomControl<INumericEditControl> numericEdit = null!;
        private IUICustomControl<IColorPicker> colorPicker = null!;
        private IExpanderAdapter layerExpander = null!;
        private IExpanderAdapter controlSamplesExpander = null!;
        private IExpanderAdapter sampleDataExpander = null!;
        private readonly IHandleCanExecuteForICommands canExecuteImplementation;
        private UiCommandBaseImplementation commandBase = null!;
        private readonly IProvideSelectionMenuItems selectionMenuItemsProvider;
        private ITextBlockAdapter textBlockLayerLabel = null!;
        private IUICustomControl<IStationEditControl> station = null!;
        private ITextBlockAdapter textBlockCoordsLabel = null!;
        private ITextBlockAdapter textBlockDistanceLabel = null!;
        private ITextBlockAdapter textBlockNumericLabel = null!;
        private ITextBlockAdapter textStationLabel = null!;
        private ITextBlockAdapter textBlockColorLabel = null!;
        private readonly Feature[] licenseCodes;
        public string Caption { get; set; }
        public string Category { get; set; }
        public string CommandName { get; set; }
        public bool Hidden { get; set; }
        public string HelpTopic { get; set; }
        public string ImageName { get; set; }
        public string ShortCaption { get; }
        public string ToolTipTitle { get; }
        public string ToolTipText { get; }
        public string DescriptionOnMenu { get; }
        
        private IChartXYAdapter chartXyAdapter = null!;
         private ISourceList<Data> dataList = null!;
         private IStackLayoutAdapter stackLayout = null!;
         private string coordsAreGeodetic = Properties.Resources.DefaultCaption;

        public CreateCodeBasedUiSample(IClientSupport clientSupport, IExecuteCommandProcessor commandProcessor,ICommandResolver commandResolver,
            ILoggerFactory? loggerFactory)
        {
            this.clientSupport = clientSupport;
            // A null loggerFactory leaves logger null, and every later logging call is skipped
            // through the ?. operator.
            this.logger = loggerFactory?.CreateLogger<CreateCodeBasedUiSample>();
            this.logger?.LogInformation(nameof(CreateCodeBasedUiSample));
            // The can-execute state is built from the assumed-project observable, so CanExecute
            // and CanExecuteChanged track changes to that project.
            this.canExecuteImplementation = new ProjectNotNullCanExecuteImplementation(this, this.clientSupport.InputSettings.AssumedProjectObservable);
            this.commandBase = new UiCommandBaseImplementation("241971CC-B7CD-4557-ADB4-476AA0D306BE")
            {
                #region Properties

                Category = ToolCategoryStrings.Line,
                Caption = "CreateCodeBasedUI",
                Hidden = false,
                CommandName = "CreateCodeBasedUISample",
                ImageName = "MyCustomCommand",
                ShortCaption = "CCUI",
                ToolTipTitle = "MyTooltipTitle",
                ToolTipText = "MyTooltipText",
                DescriptionOnMenu = "MyDescription",
                HelpTopic = string.Empty,

                #endregion
            };
            // The lambda is a factory, so the two selection commands are produced each time the
            // provider calls it rather than once here.
            this.selectionMenuItemsProvider = new SelectionMenuItemsProvider(() => new[] {eMemberSelectionCommands.eMemberSelectionIncludedPlusPoints, eMemberSelectionCommands.eMemberSelectionIncluded}, commandProcessor, commandResolver );
            // The command declares a single license feature, which LicenseCodes exposes.
            this.licenseCodes = new[] {Feature.CivilSite};
        }

        public bool IsLicenseValid()
        {
            return true;
        }

        public Feature[] LicenseCodes => this.licenseCodes;

        public bool CanExecute(object parameter) => this.canExecuteImplementation.CanExecute(parameter);

        public void Execute(object parameter)
        {
            // Each run replaces the list with a new one, so records from an earlier run are not
            // carried over.
            dataList = new  DynamicData.SourceList<Data>();
            
            // Both records are added inside one Edit call, so subscribers get them as a single
            // batched change rather than two separate notifications.
            dataList.Edit(l =>
            {
                l.Add(new Data{Department = "Sales", Name= "Blake"});
                l.Add(new Data{Department = "B&T", Name = "David"});
            });
         
            // Create a command view from the UI commands factory
            var commandView = this.clientSupport.CommandHost.CreateCommandView(this, s => this.CommandControlsFunc(s),
                s => new[] { s.CreateAcceptButton(), s.CreateCancelButton() }, view =>
                {
                });
            commandView.ShowInStack();
        }

        /// <summary>
        /// Subscriptions are forwarded to the shared can-execute implementation, so handlers are
        /// raised by it and never by this class directly.
        /// </summary>
        public event EventHandler? CanExecuteChanged
        {
            add
            {
                this.canExecuteImplementation.CanExecuteChanged += value;
            }
            remove
            {
                this.canExecuteImplementation.CanExecuteChanged -= value;
            }
        }

        /// <summary>
        /// Each ExpanderDescription pairs a title and a content builder with an expander made from
        /// that same builder. The list stacks them in the order Layer and Edit Controls, Chart,
        /// then Sample Data, and both scroll bars are disabled.
        /// </summary>
        public IUIElementAdapter CommandControlsFunc(ICommandControlsService arg1) => arg1.CreateScrollViewer(s =>
        {
            var layerAndEditControls = new StackLayoutDescription[]
            {
                new ExpanderDescription("Layer and Edit Controls", this.CreateLayerAndEditControls, s.CreateExpander(CreateLayerAndEditControls)),
                new ExpanderDescription("Chart", this.CreateLineSymbology, s.CreateExpander(CreateLineSymbology)),
                new ExpanderDescription("Sample Data", this.CreateSampleData, s.CreateExpander(CreateSampleData)),
            };
           
            var list = s.CreateList(layerAndEditControls);
            return list;           
        }, CuiScrollBarVisibility.Disabled, CuiScrollBarVisibility.Disabled);

        /// <summary>
        /// Emits at most ten values, one about every second, and stops early once the token is
        /// cancelled. For example, an uncancelled run sends counts 0 through 9, each paired with
        /// the current time in universal full date/time format, and then completes.
        /// </summary>
        [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
        private async Task Produce(IObserver<(string, ushort)> observer, CancellationToken cancellationToken)
        {
            var count = 0;
            while (!cancellationToken.IsCancellationRequested && count < 10)
            {
                // The count never goes above 9 here, so the cast to ushort cannot overflow.
                observer.OnNext((DateTime.Now.ToString("U"), (ushort) count));
                // If the token is cancelled during this delay, Task.Delay throws and the method
                // exits without reaching OnCompleted. The loop condition only ends the run quietly
                // when cancellation is seen between iterations.
                await Task.Delay(1000, cancellationToken);
                count++;
            }

            observer.OnCompleted();
        }

        private IUIElementAdapter CreateExpander(ICommandControlsService a)
        {
            return a.CreateExpander("Layer And Edit Controls", this.CreateLayerAndEditControls);
        }
        
        /// <summary>
        /// Lays out a grid with one stretch-sized track on one axis and three on the other: two
        /// auto-sized tracks and one fixed at 10 units. The three cell entries place the layer,
        /// edit and numeric/colour builders at indices 0, 1 and 2 of the three-track axis, all at
        /// index 0 of the single stretch track.
        /// </summary>
        private IUIElementAdapter CreateLayerAndEditControls(ICommandControlsService a) => 
            a.CreateGrid(new[] { (1, CuiGridDistanceUnit.Stretch) },
                new[] { (1, CuiGridDistanceUnit.Auto), (1, CuiGridDistanceUnit.Auto), (10, CuiGridDistanceUnit.Absolute) },
                new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[] { (0, 0, s => CreateLayers(s)), (1, 0, s => CreateEditControls(s)), (2, 0, s => CreateNumericAndColorControls(s)) });
    }
}
