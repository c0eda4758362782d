// Stand-in for the host's client support (the UI SDK's IClientSupport), the odd bits of the host the UI SDK hands on: the
// host stand-in's input settings (the office's current project, the view the user works in), command settings and entity
// wrappers, the project's selection, the image service, scheduling on the runner's one thread, the runner's message boxes,
// highlighting (118's service over no views), gestures, model events, smart picking, the product name and the licence.
// The host's views, dialogs, digitizers, CAD service and the like are not here: those members give nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Concurrency;
using Brimeto.DiskIO.Interfaces;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.License;
using IMessageBoxService = Brimeto.Sdk.UserInterfaces.IMessageBoxService;

namespace Brimeto.Host.Runner
{
    public class RunnerClientSupport : IClientSupport
    {
        public RunnerClientSupport(IProductInfoModel productInfo, IMessageBoxService messageBoxService, IGlobalSelection globalSelection, IImageService imageService)
        {
            ProductName = productInfo.ProductName;
            MessageBoxService = messageBoxService;
            ImageService = imageService;
            InputSettings = new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter();
            GlobalSelection = globalSelection;
            Highlighting = new HighlightingService(new RunnerHighlightBags(), InputSettings);
            SchedulerProvider = new SchedulerProvider(() => CurrentThreadScheduler.Instance);
        }

        public IOptionsManagerAdapter OptionsManager => null;
        public IUiEvents UiEvents => null;
        public IFileDialogService FileDialogService => null;
        public IImageService ImageService { get; }
        public IUiCommandHost CommandHost => null;
        public ISchedulerProvider SchedulerProvider { get; }
        public ITextBoxInputService TextBoxInputService => null;
        public IMessageBoxService MessageBoxService { get; }
        public ICADService CADService => null;
        public IHighlightingService Highlighting { get; }
        public ICommandSettings CommandSettings { get; } = new CommandSettings();
        public IModelEventsObservables ModelEvents { get; } = new RunnerModelEvents();
        public ILeftMouseModeService LeftMouseMode => null;
        public IGestureDispatcher GestureDispatcher { get; } = new RunnerGestureDispatcher();
        public IInputSettings InputSettings { get; }
        public IGlobalSelection GlobalSelection { get; }
        public IEntityWrapperFactory EntityWrapperFactory { get; } = new RunnerEntityWrappers();
        public ISmartPickingUtilities SmartPickingUtilities { get; } = new RunnerSmartPicking();
        public IDisplayWindow DisplayWindow => null;
        public IDigitizerManager DigitizerManager => null;
        public ISinglePointCalculator SinglePointCalculator => null;
        public string ProductName { get; }
        public bool IsRunningTransparentCommand { get; set; }

        /// <summary>Layers are shown in the host's views; the runner shows none.</summary>
        public bool IsLayerVisibleInAnyView(uint layerId) => false;

        public ISelectPixelWithPick GetSelectPixelWithPick() => null;

        public IRasterBitmap CaptureScreenShot() => null;

        public void DoStationCursor(IStationCursor sc, Brimeto.Vce.Interfaces.Client.IStationComputation StationProvider,
            System.Collections.ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
        }

        public bool AdjustCursorPointByAnchorPosition(IViewSupportsCursor sendingView, Point3D prevAnchorPosition, Point3D anchorPosition,
            ref Point point, out AdjustedPointMode adjustedMode)
        {
            adjustedMode = AdjustedPointMode.None;
            return false;
        }

        public bool AdjustPositionByAnchorPosition(IViewSupportsCursor sendingView, Point3D previousAnchorPoint, Point3D anchorPointPosition,
            ref Point cursor, ref Point3D snappedPoint, out AdjustedPointMode adjustedPointMode)
        {
            adjustedPointMode = AdjustedPointMode.None;
            return false;
        }

        /// <summary>The host's licence service decides (the stand-in's answers "not licensed").</summary>
        public bool CanUseFeature(Feature scanning) => Brimeto.Vce.Core.Server.TheServer.CanUseFeature(scanning);

        public IEnumerable<IEngineHost> GetEngineHosts() => Enumerable.Empty<IEngineHost>();

        public void SuppressHoopsUpdate(bool suppress)
        {
        }
    }
}
