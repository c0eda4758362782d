// Stand-in for the host's client support (Brimeto.Sdk.UI.IClientSupport), the odd bits of the host the UI SDK hands on:
// the runner gives the input settings, selection, gesture dispatcher, image service, scheduling, command settings, message boxes, product
// name and licence of the host stand-in; it has no views, CAD service, digitizers or input devices, so those are null
// and view-only calls do nothing.
using System.Collections.Generic;
using System.Drawing;
using System.Reactive.Concurrency;
using Brimeto.DiskIO.Interfaces;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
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
            GlobalSelection = globalSelection;
            ImageService = imageService;
        }

        public IOptionsManagerAdapter OptionsManager => null;
        public IUiEvents UiEvents => null;
        public IFileDialogService FileDialogService => null;
        public IImageService ImageService { get; }
        public IUiCommandHost CommandHost => null;
        /// <summary>The runner works on one thread: the user interface's is the current one.</summary>
        public ISchedulerProvider SchedulerProvider { get; } = new SchedulerProvider(() => Scheduler.CurrentThread);
        public ITextBoxInputService TextBoxInputService => null;
        public IMessageBoxService MessageBoxService { get; }
        public ICADService CADService => null;
        public IHighlightingService Highlighting => null;
        public ICommandSettings CommandSettings { get; } = new CommandSettings();
        public IModelEventsObservables ModelEvents => null;
        public ILeftMouseModeService LeftMouseMode => null;
        public ISelectPixelWithPick GetSelectPixelWithPick() => null;
        public IGestureDispatcher GestureDispatcher { get; } = new RunnerGestureDispatcher();
        public IInputSettings InputSettings { get; } = new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter();
        public IGlobalSelection GlobalSelection { get; }
        public IEntityWrapperFactory EntityWrapperFactory => null;
        public ISmartPickingUtilities SmartPickingUtilities => null;
        public IDisplayWindow DisplayWindow => null;
        public IDigitizerManager DigitizerManager => null;
        public ISinglePointCalculator SinglePointCalculator => null;
        public string ProductName { get; }
        public bool IsRunningTransparentCommand { get; set; }

        /// <summary>No view shows a layer.</summary>
        public bool IsLayerVisibleInAnyView(uint layerId) => false;

        /// <summary>The runner's main window is drawn by no view: there is no screen shot.</summary>
        public IRasterBitmap CaptureScreenShot() => null;

        public void DoStationCursor(IStationCursor sc, Brimeto.Vce.Interfaces.Client.IStationComputation StationProvider, System.Collections.ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
        }

        public bool AdjustCursorPointByAnchorPosition(IViewSupportsCursor sendingView, Point3D prevAnchorPosition, Point3D anchorPosition, ref Point point, out AdjustedPointMode adjustedMode)
        {
            adjustedMode = default(AdjustedPointMode);
            return false;
        }

        public bool AdjustPositionByAnchorPosition(IViewSupportsCursor sendingView, Point3D previousAnchorPoint, Point3D anchorPointPosition, ref Point cursor, ref Point3D snappedPoint, out AdjustedPointMode adjustedPointMode)
        {
            adjustedPointMode = default(AdjustedPointMode);
            return false;
        }

        /// <summary>The host's licence service decides (the stand-in's answers "not licensed").</summary>
        public bool CanUseFeature(Feature scanning) => Brimeto.Vce.Core.Server.TheServer.CanUseFeature(scanning);

        public IEnumerable<IEngineHost> GetEngineHosts() => new IEngineHost[0];

        public void SuppressHoopsUpdate(bool suppress)
        {
        }
    }
}
